// Stand-in for the webcam, a device this machine lacks. It is opened like the real capture, with
// the window that owns it and the frame size, and each grab hands back a plain frame of that size
// with the grab time written on it, so a running feed is seen to change.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace EasyImages
{
    /// <summary>
    /// Stand-in for the webcam capture.
    /// </summary>
    public class WebCam
    {
        /// <summary>
        /// The colour of the stand-in's plain frame.
        /// </summary>
        public static readonly Color Background = Color.DarkSlateGray;

        private int width;
        private int height;

        public WebCam(Control owner, int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        /// <summary>
        /// Grabs a frame: the plain background with the time of the grab on it.
        /// </summary>
        public Bitmap Grab()
        {
            Bitmap frame = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(frame))
            using (Font font = new Font(FontFamily.GenericSansSerif, 12))
            {
                g.Clear(Background);
                g.DrawString(DateTime.Now.ToString("HH:mm:ss.fff"), font, Brushes.White, 4, 4);
            }
            return frame;
        }

        /// <summary>
        /// Closes the capture.
        /// </summary>
        public void Close()
        {
        }
    }
}
