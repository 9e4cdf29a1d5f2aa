using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DirectShowLib;

namespace DSR3
{
    /// <summary>
    /// Live preview and recording for the chosen camera. The picture box paints the camera's
    /// current frame whenever it paints, and a timer repaints it at the camera's frame rate, so a
    /// capture of the window always shows the field as it is now.
    /// </summary>
    public class VideoPreview : IDisposable
    {
        public IBaseFilter pfDevice;
        /// <summary>
        /// The frame painted last, for the level and histogram readings.
        /// </summary>
        public Bitmap frame;
        private SkyCamera camera;
        private PictureBox pictureBox;
        private Timer timerFrame;
        private string fileName;

        public VideoPreview(DsDevice device, PictureBox pictureBoxVideo)
        {
            pfDevice = device.CreateFilter();
            camera = (SkyCamera)pfDevice;
            pictureBox = pictureBoxVideo;
            pictureBox.Paint += pictureBox_Paint;
            timerFrame = new Timer();
            timerFrame.Interval = 1000 / camera.FrameRate;
            timerFrame.Tick += timerFrame_Tick;
            timerFrame.Start();
        }

        public Size FrameSize
        {
            get { return camera.FrameSize; }
        }

        private void timerFrame_Tick(object sender, EventArgs e)
        {
            pictureBox.Invalidate();
        }

        private void pictureBox_Paint(object sender, PaintEventArgs e)
        {
            if (frame != null)
                frame.Dispose();
            frame = camera.GrabFrame();
            // The frame is stretched to the zoomed picture box, with each video pixel a square block.
            e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
            e.Graphics.PixelOffsetMode = PixelOffsetMode.Half;
            e.Graphics.DrawImage(frame, new Rectangle(0, 0, pictureBox.Width, pictureBox.Height));
        }

        /// <summary>
        /// Names the AVI file that the next StartCapture writes.
        /// </summary>
        public void SetNextFilename(string name)
        {
            fileName = name;
        }

        public void StartCapture()
        {
            camera.StartFile(fileName);
        }

        public void StopCapture()
        {
            camera.StopFile();
        }

        public void Dispose()
        {
            StopCapture();
            timerFrame.Dispose();
            pictureBox.Paint -= pictureBox_Paint;
            pictureBox.Invalidate();
        }
    }
}
