using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO.MemoryMappedFiles;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EasyImages
{
    /// <summary>
    /// Publishes a camera feed under a name in shared memory: a memory-mapped file that holds the
    /// frame's width and height, then its 32-bit ARGB pixels. The frames come from the webcam or
    /// from a test pattern that the camera draws itself.
    /// </summary>
    public class Camera
    {
        /// <summary>
        /// Bytes before the pixels: the frame's width and height.
        /// </summary>
        public const int HeaderSize = 8;

        private Control owner;
        private float framesPerSecond = 10.0f;
        private Timer timer = new Timer();
        private WebCam webcam;
        private Func<Bitmap> source;
        private MemoryMappedFile file;
        private MemoryMappedViewAccessor view;

        /// <param name="owner">The window that the webcam's capture belongs to.</param>
        public Camera(Control owner)
        {
            this.owner = owner;
            Width = 320;
            Height = 240;
            timer.Tick += (sender, e) => WriteFrame();
        }

        public int Width { get; set; }

        public int Height { get; set; }

        /// <summary>
        /// How many frames a second are published; only a rate above 0 is taken.
        /// </summary>
        public float FramesPerSecond
        {
            get { return framesPerSecond; }
            set { framesPerSecond = CheckRate(value); }
        }

        /// <summary>
        /// Refuses a rate that no timer can run at.
        /// </summary>
        internal static float CheckRate(float value)
        {
            if (!(value > 0))
            {
                throw new ArgumentOutOfRangeException("value", value, "The frame rate must be above 0.");
            }
            return value;
        }

        /// <summary>
        /// The timer interval in milliseconds for a rate.
        /// </summary>
        internal static int Interval(float framesPerSecond)
        {
            return (int)Math.Max(1, Math.Min(int.MaxValue, 1000.0 / framesPerSecond));
        }

        /// <summary>
        /// Publishes the webcam's frames under the name until Stop.
        /// </summary>
        public void StartFileMapping(string name)
        {
            webcam = new WebCam(owner, Width, Height);
            Start(name, webcam.Grab);
        }

        /// <summary>
        /// Publishes a test pattern of vertical colour bars under the name until Stop.
        /// </summary>
        public void StartMappedTestPattern(string name)
        {
            Start(name, DrawTestPattern);
        }

        /// <summary>
        /// Stops the feed, closes the webcam and releases the name, so it can be started again.
        /// </summary>
        public void Stop()
        {
            timer.Stop();
            if (webcam != null)
            {
                webcam.Close();
                webcam = null;
            }
            if (view != null)
            {
                view.Dispose();
                file.Dispose();
                view = null;
                file = null;
            }
        }

        private void Start(string name, Func<Bitmap> frames)
        {
            source = frames;
            file = MemoryMappedFile.CreateNew(name, HeaderSize + Width * Height * 4);
            view = file.CreateViewAccessor();
            WriteFrame();
            timer.Interval = Interval(framesPerSecond);
            timer.Start();
        }

        /// <summary>
        /// Writes the source's next frame into the feed.
        /// </summary>
        private void WriteFrame()
        {
            using (Bitmap frame = source())
            {
                BitmapData data = frame.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                byte[] pixels = new byte[Width * Height * 4];
                Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
                frame.UnlockBits(data);
                view.Write(0, Width);
                view.Write(4, Height);
                view.WriteArray(HeaderSize, pixels, 0, pixels.Length);
            }
        }

        /// <summary>
        /// Draws eight vertical colour bars across a frame of the camera's size.
        /// </summary>
        private Bitmap DrawTestPattern()
        {
            Color[] bars = { Color.White, Color.Yellow, Color.Cyan, Color.Lime, Color.Magenta, Color.Red, Color.Blue, Color.Black };
            Bitmap frame = new Bitmap(Width, Height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(frame))
            {
                for (int i = 0; i < bars.Length; i++)
                {
                    int left = i * Width / bars.Length;
                    int right = (i + 1) * Width / bars.Length;
                    using (Brush brush = new SolidBrush(bars[i]))
                    {
                        g.FillRectangle(brush, left, 0, right - left, Height);
                    }
                }
            }
            return frame;
        }
    }
}
