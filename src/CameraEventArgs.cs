using System;
using System.Drawing;

namespace EasyImages
{
    /// <summary>
    /// Carries one frame of a camera feed to the handlers of CameraClient.ReceivedFrame.
    /// </summary>
    public class CameraEventArgs : EventArgs
    {
        public CameraEventArgs(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        /// <summary>
        /// The feed's latest frame, at the feed's size.
        /// </summary>
        public Bitmap Bitmap { get; private set; }
    }
}
