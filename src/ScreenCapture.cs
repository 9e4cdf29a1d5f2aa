using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace DSR3
{
    /// <summary>
    /// Grabs pictures of the screen for the guide forms, and of the video window for the exposure
    /// calibration, the mosaic snapshots and the screenshots.
    /// </summary>
    public class ScreenCapture
    {
        /// <summary>
        /// The whole primary screen as a 24bpp bitmap.
        /// </summary>
        public Image CaptureScreen()
        {
            Rectangle bounds = Screen.PrimaryScreen.Bounds;
            Bitmap bm = new Bitmap(bounds.Width, bounds.Height, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(bm))
            {
                g.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
            }
            return bm;
        }

        /// <summary>
        /// The current picture of one window. A control of this program paints itself into the
        /// bitmap, so the video window gives its latest frame even when covered. Any other handle
        /// gives the whole screen, since only a control of this program knows its bounds here.
        /// </summary>
        public Image CaptureWindow(IntPtr handle)
        {
            Control control = Control.FromHandle(handle);
            if (control == null)
                return CaptureScreen();
            Bitmap bm = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bm, new Rectangle(0, 0, control.Width, control.Height));
            return bm;
        }
    }
}
