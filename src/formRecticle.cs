/*
 * Draws guide marks in a borderless overlay window placed over the owner's video panel. The form's
 * TransparencyKey is white and every reDraw clears to white, so only the drawn lines show above
 * the video. reDraw first moves and sizes the overlay to the visible part of the video, then draws
 * the pattern chosen by display. Positions are converted with the owner's zoom and the panel's
 * scroll offsets. It runs on Shown, on every Paint and on a mouse click.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace DSR3
{
    public class formRecticle : Form
    {
        private Form1 owner;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Pen color for every pattern; it defaults to red.
        /// </summary>
        public Color colorLine = Color.Red;
        /// <summary>
        /// Selects the pattern: 0 is a center crosshair with ticks, 1 is a target box with
        /// diagonals, and 2 is a box widened by the drift margin. Any other value draws nothing
        /// after clearing.
        /// </summary>
        public int display;

        public formRecticle(Form1 Form1)
        {
            try
            {
                owner = Form1;
                this.Owner = owner;
                InitializeComponent();
                this.FormBorderStyle = FormBorderStyle.None;
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        public void reDraw()
        {
            try
            {
                Point p = new Point(owner.panelVideo.Left, owner.panelVideo.Top - owner.toolStrip1.Height);
                Point pScreen = owner.panelVideo.PointToScreen(p);
                // The overlay covers only the part of the video that is both present and visible
                // inside the panel, whichever is smaller on each axis.
                int w = Math.Min(owner.pictureBoxVideo.Width, owner.panelVideo.ClientSize.Width);
                int h = Math.Min(owner.pictureBoxVideo.Height, owner.panelVideo.ClientSize.Height);

                this.Location = pScreen;
                this.Width = w;
                this.Height = h;

                Graphics g = this.CreateGraphics();
                g.Clear(Color.White);

                Pen pen = new Pen(colorLine);

                int xScrollValue = owner.panelVideo.HorizontalScroll.Value;
                int yScrollValue = owner.panelVideo.VerticalScroll.Value;

                switch (display)
                {
                    case 0:
                        g.DrawLine(pen, (int)(owner.zoom * (owner.videoWidth / 2) - xScrollValue), 0, (int)(owner.zoom * (owner.videoWidth / 2) - xScrollValue), h);
                        // Ticks on the vertical line are placed every 10 video pixels and
                        // multiplied by zoom. They run down from the top and up from the bottom,
                        // each side stopping before the center. For a height of 480, the top ticks
                        // fall at 0 to 230 and the bottom ticks at 480 to 250. Each tick spans 5
                        // video pixels either side of the center.
                        for (int n = 0; n < owner.videoHeight / 2; n += 10)
                            g.DrawLine(pen, (int)(owner.zoom * (owner.videoWidth / 2 - 5) - xScrollValue), n * owner.zoom - yScrollValue, (int)(owner.zoom * (owner.videoWidth / 2 + 5) - xScrollValue), n * owner.zoom - yScrollValue);
                        for (int n = owner.videoHeight; n > owner.videoHeight / 2; n -= 10)
                            g.DrawLine(pen, (int)(owner.zoom * (owner.videoWidth / 2 - 5) - xScrollValue), n * owner.zoom - yScrollValue, (int)(owner.zoom * (owner.videoWidth / 2 + 5) - xScrollValue), n * owner.zoom - yScrollValue);

                        g.DrawLine(pen, 0, (int)(owner.zoom * (owner.videoHeight / 2) - yScrollValue), w, (int)(owner.zoom * (owner.videoHeight / 2) - yScrollValue));
                        for (int n = 0; n < owner.videoWidth / 2; n += 10)
                            g.DrawLine(pen, n * owner.zoom - xScrollValue, (int)(owner.zoom * (owner.videoHeight / 2 - 5) - yScrollValue), n * owner.zoom - xScrollValue, (int)(owner.zoom * (owner.videoHeight / 2 + 5) - yScrollValue));
                        for (int n = owner.videoWidth; n > owner.videoWidth / 2; n -= 10)
                            g.DrawLine(pen, n * owner.zoom - xScrollValue, (int)(owner.zoom * (owner.videoHeight / 2 - 5) - yScrollValue), n * owner.zoom - xScrollValue, (int)(owner.zoom * (owner.videoHeight / 2 + 5) - yScrollValue));
                        break;

                    case 1:
                        Rectangle r = new Rectangle();
                        // The square uses guideForm2's target size and is centered on xOriginal
                        // and yOriginal, converted to overlay coordinates by subtracting the
                        // form's Left and Top.
                        r.Width = r.Height = (int)owner.guideForm2.numericUpDownTarget.Value;
                        r.X = owner.guideForm2.xOriginal - this.Left - r.Width / 2;
                        r.Y = owner.guideForm2.yOriginal - this.Top - r.Height / 2;
                        g.DrawRectangle(pen, r);
                        g.DrawLine(pen, r.X, r.Y, r.X + r.Width, r.Y + r.Height);
                        g.DrawLine(pen, r.X + r.Width, r.Y, r.X, r.Y + r.Height);
                        break;

                    case 2:
                        r = new Rectangle();
                        // The side grows by twice the drift value: a target of 20 with a drift of
                        // 5 gives 30, so X = xOriginal - Left - 15.
                        r.Width = r.Height = (int)owner.guideForm2.numericUpDownTarget.Value + 2 * (int)owner.guideForm2.numericUpDownDrift.Value;
                        r.X = owner.guideForm2.xOriginal - this.Left - r.Width / 2;
                        r.Y = owner.guideForm2.yOriginal - this.Top - r.Height / 2;
                        g.DrawRectangle(pen, r);
                        break;
                }
                pen.Dispose();
                g.Dispose();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        public void reSize()
        {
        }

        private void formRecticle_MouseDown(object sender, MouseEventArgs e)
        {
            reDraw();
        }

        private void formRecticle_Shown(object sender, EventArgs e)
        {
            try
            {
                reDraw();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void formRecticle_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                reDraw();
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
            this.SuspendLayout();
            // 
            // formRecticle
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(546, 377);
            this.ControlBox = false;
            this.Name = "formRecticle";
            this.Text = "formRecticle";
            this.TransparencyKey = Color.White;
            this.Shown += new EventHandler(this.formRecticle_Shown);
            this.Paint += new PaintEventHandler(this.formRecticle_Paint);
            this.MouseDown += new MouseEventHandler(this.formRecticle_MouseDown);
            this.ResumeLayout(false);
        }
    }
}
