/*
 * Measures video frames and draws their histogram. measure makes one pass over the 24bpp rows of a
 * bitmap, summing every channel byte for the mean level and, when given bins, counting each byte
 * into a per-channel histogram. update stores a new frame's counts and mean in fields that the
 * paint handler then draws as three curves, scaled linearly or logarithmically according to the
 * scale button's text. getMean takes the same mean of any bitmap without touching those fields, so
 * the shown histogram is left alone. Caught errors go to the owner's error message and log.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DSR3
{
    /// <summary>
    /// The R, G and B histogram of the video, and the mean level that the exposure and mosaic
    /// windows read.
    /// </summary>
    public class formHistogram : Form
    {
        private Form1 owner;
        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButtonHide;
        public ToolStripButton toolStripButtonTest;
        private ToolStripButton toolStripButtonSTOP;
        private PictureBox pictureBoxHistogram;

        /// <summary>
        /// Cleared after the first Shown, so the window is placed beside the owner only once.
        /// </summary>
        bool firstShow = true;
        /// <summary>
        /// Mean of R, G and B over the current video frame, 0 to 255.
        /// </summary>
        public double meanRGB;
        /// <summary>
        /// Pixel counts of the current frame per channel (blue, green, red) and level.
        /// </summary>
        private int[,] counts = new int[3, 256];

        public formHistogram(Form1 Form1)
        {
            try
            {
                owner = Form1;
                this.Owner = owner;
                InitializeComponent();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// The mean of R, G and B over every pixel of the bitmap, 0 to 255.
        /// </summary>
        public double getMean(Bitmap bm)
        {
            return measure(bm, null);
        }

        /// <summary>
        /// Takes the mean level and histogram of a new video frame, and redraws while shown.
        /// </summary>
        public void update(Bitmap frame)
        {
            try
            {
                // A fresh array for each frame keeps the last frame's counts from adding to this
                // one; paint always reads whichever array is current.
                counts = new int[3, 256];
                meanRGB = measure(frame, counts);
                // While the window is hidden the numbers are still taken, so meanRGB stays current
                // for its readers, but no repaint is asked for.
                if (Visible)
                    pictureBoxHistogram.Invalidate();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Returns the mean over all channels and, when bins is given, counts each channel's levels
        /// into it.
        /// </summary>
        private double measure(Bitmap bm, int[,] bins)
        {
            // Locking as Format24bppRgb gives three bytes per pixel, in blue, green, red order,
            // whatever the bitmap's own format.
            BitmapData data = bm.LockBits(new Rectangle(0, 0, bm.Width, bm.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            // The buffer holds only the pixel bytes, while a row in memory may run longer to its
            // stride; copying from Scan0 plus y times Stride skips that padding, e.g. width 5
            // gives 15 bytes per row inside a 16-byte stride.
            byte[] row = new byte[bm.Width * 3];
            long sum = 0;
            for (int y = 0; y < bm.Height; y++)
            {
                Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, row.Length);
                for (int i = 0; i < row.Length; i++)
                {
                    sum += row[i];
                    // Bytes repeat blue, green, red, so i % 3 gives channel 0 for blue, 1 for
                    // green and 2 for red, matching the colours array in paint.
                    if (bins != null)
                        bins[i % 3, row[i]]++;
                }
            }
            bm.UnlockBits(data);
            // The divisor counts every channel byte, e.g. a 2 by 1 bitmap of one black and one
            // white pixel sums 765 over 6 bytes, giving 127.5.
            return sum / (3.0 * bm.Width * bm.Height);
        }

        private void pictureBoxHistogram_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                bool logarithmic = toolStripButtonTest.Text == "Logarithmic";
                Color[] colors = { Color.Blue, Color.Lime, Color.Red };
                int w = pictureBoxHistogram.Width, h = pictureBoxHistogram.Height;
                // Starting at 1 keeps the scale from dividing by zero when no counts exist yet,
                // and one maximum across all three channels puts the curves on a shared scale.
                int max = 1;
                foreach (int n in counts)
                    max = Math.Max(max, n);
                for (int c = 0; c < 3; c++)
                {
                    PointF[] points = new PointF[256];
                    for (int level = 0; level < 256; level++)
                    {
                        // Both scales map a count of 0 to 0 and max to 1; logarithmic lifts small
                        // counts, e.g. with max 1000, a count of 9 gives about 0.33 instead of
                        // 0.009.
                        double f = logarithmic ? Math.Log(1 + counts[c, level]) / Math.Log(1 + max) : (double)counts[c, level] / max;
                        // Levels 0 to 255 spread across the full width, and y is flipped so that f
                        // of 1 reaches the top row.
                        points[level] = new PointF(level * (w - 1) / 255f, (float)((h - 1) * (1 - f)));
                    }
                    using (Pen pen = new Pen(colors[c]))
                        e.Graphics.DrawLines(pen, points);
                }
                e.Graphics.DrawString("Mean " + meanRGB.ToString("0.0"), Font, Brushes.White, 2, 2);
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Switches the vertical scale between linear and logarithmic. The button names the scale
        /// now shown.
        /// </summary>
        public void toolStripButtonTest_Click(object sender, EventArgs e)
        {
            try
            {
                // The button's text is the only record of the scale, and paint reads it.
                toolStripButtonTest.Text = toolStripButtonTest.Text == "Linear" ? "Logarithmic" : "Linear";
                pictureBoxHistogram.Invalidate();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void toolStripButtonHide_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void toolStripButtonSTOP_Click(object sender, EventArgs e)
        {
            try
            {
                owner.allStop();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void formHistogram_Shown(object sender, EventArgs e)
        {
            try
            {
                if (firstShow)
                {
                    // Sits 40 pixels in from the owner's right edge, 100 pixels from the top of
                    // the screen.
                    this.Left = owner.Right - this.Width - 40;
                    this.Top = 100;
                    this.Refresh();
                    firstShow = false;
                }
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.toolStripButtonHide = new ToolStripButton();
            this.toolStripButtonTest = new ToolStripButton();
            this.toolStripButtonSTOP = new ToolStripButton();
            this.pictureBoxHistogram = new PictureBox();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHistogram)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.toolStripButtonHide,
                this.toolStripButtonTest,
                this.toolStripButtonSTOP});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(300, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // toolStripButtonHide
            // 
            this.toolStripButtonHide.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonHide.Name = "toolStripButtonHide";
            this.toolStripButtonHide.Text = "Hide";
            this.toolStripButtonHide.ToolTipText = "Hide this window";
            this.toolStripButtonHide.Click += new EventHandler(this.toolStripButtonHide_Click);
            // 
            // toolStripButtonTest
            // 
            this.toolStripButtonTest.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonTest.Name = "toolStripButtonTest";
            this.toolStripButtonTest.Text = "Linear";
            this.toolStripButtonTest.ToolTipText = "Switch the vertical scale between linear and logarithmic";
            this.toolStripButtonTest.Click += new EventHandler(this.toolStripButtonTest_Click);
            // 
            // toolStripButtonSTOP
            // 
            this.toolStripButtonSTOP.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSTOP.ForeColor = Color.Red;
            this.toolStripButtonSTOP.Name = "toolStripButtonSTOP";
            this.toolStripButtonSTOP.Text = "All Stop";
            this.toolStripButtonSTOP.ToolTipText = "Immediately stop slewing, guiding and capture";
            this.toolStripButtonSTOP.Click += new EventHandler(this.toolStripButtonSTOP_Click);
            // 
            // pictureBoxHistogram
            // 
            this.pictureBoxHistogram.BackColor = Color.Black;
            this.pictureBoxHistogram.Dock = DockStyle.Fill;
            this.pictureBoxHistogram.Location = new Point(0, 25);
            this.pictureBoxHistogram.Name = "pictureBoxHistogram";
            this.pictureBoxHistogram.Size = new Size(300, 175);
            this.pictureBoxHistogram.TabIndex = 1;
            this.pictureBoxHistogram.TabStop = false;
            this.pictureBoxHistogram.Paint += new PaintEventHandler(this.pictureBoxHistogram_Paint);
            // 
            // formHistogram
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(300, 200);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBoxHistogram);
            this.Controls.Add(this.toolStrip1);
            this.Name = "formHistogram";
            this.Text = "Histogram";
            this.Shown += new EventHandler(this.formHistogram_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHistogram)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
