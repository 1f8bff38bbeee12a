using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO.MemoryMappedFiles;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EasyImages
{
    /// <summary>
    /// Reads a camera feed that a Camera publishes under a name, and raises ReceivedFrame with each
    /// frame on the UI thread.
    /// </summary>
    public class CameraClient
    {
        private string name;
        private float framesPerSecond = 10.0f;
        private Timer timer = new Timer();
        private MemoryMappedFile file;
        private MemoryMappedViewAccessor view;

        /// <summary>
        /// Raised with a new Bitmap of the feed's latest frame, about FramesPerSecond times a second.
        /// </summary>
        public event EventHandler<CameraEventArgs> ReceivedFrame;

        /// <param name="name">The name that the feed is published under.</param>
        public CameraClient(string name)
        {
            this.name = name;
            timer.Tick += (sender, e) => ReadFrame();
        }

        /// <summary>
        /// Whether a server should be started for the feed; the form sets it false.
        /// </summary>
        public bool SpawnServer { get; set; }

        /// <summary>
        /// How many frames a second are read; only a rate above 0 is taken.
        /// </summary>
        public float FramesPerSecond
        {
            get { return framesPerSecond; }
            set { framesPerSecond = Camera.CheckRate(value); }
        }

        /// <summary>
        /// Opens the existing feed and starts reading frames from it.
        /// </summary>
        public void Start()
        {
            file = MemoryMappedFile.OpenExisting(name);
            view = file.CreateViewAccessor();
            timer.Interval = Camera.Interval(framesPerSecond);
            timer.Start();
        }

        /// <summary>
        /// Stops reading and releases the feed.
        /// </summary>
        public void Stop()
        {
            timer.Stop();
            if (view != null)
            {
                view.Dispose();
                file.Dispose();
                view = null;
                file = null;
            }
        }

        /// <summary>
        /// Copies the feed's frame into a new Bitmap and hands it to ReceivedFrame.
        /// </summary>
        private void ReadFrame()
        {
            int width = view.ReadInt32(0);
            int height = view.ReadInt32(4);
            byte[] pixels = new byte[width * height * 4];
            view.ReadArray(Camera.HeaderSize, pixels, 0, pixels.Length);
            Bitmap frame = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            BitmapData data = frame.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
            frame.UnlockBits(data);
            if (ReceivedFrame != null)
            {
                ReceivedFrame(this, new CameraEventArgs(frame));
            }
        }
    }
}
