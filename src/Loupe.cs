using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;

namespace DSR3
{
    /// <summary>
    /// Target chooser for GuideForm, shown by its WinTrak button, and the base of GuideForm2's
    /// Loupe2. While shown it magnifies the screen round the mouse pointer and marks the target
    /// square (numericUpDownTarget) and the search square (the target plus numericUpDownBox on each
    /// side) that guiding would use there. With the loupe focused, G locks the pointer's screen
    /// position into the guide form's xOriginal and yOriginal, hides the loupe and starts guiding;
    /// Esc hides it.
    /// </summary>
    public class Loupe : Form
    {
        /// <summary>
        /// Side of the magnified picture in loupe pixels.
        /// </summary>
        private const int side = 400;
        private GuideForm guideForm;
        /// <summary>
        /// Sides of the target square and of the drift margin round it, from the guide form.
        /// </summary>
        protected virtual int target { get { return (int)guideForm.numericUpDownTarget.Value; } }
        protected virtual int drift { get { return (int)guideForm.numericUpDownBox.Value; } }
        private ScreenCapture sc = new ScreenCapture();
        /// <summary>
        /// The unmagnified square of the screen round the pointer, 32bpp because Mono draws that
        /// format reliably.
        /// </summary>
        private Bitmap view;
        /// <summary>
        /// The largest magnification from 4 down to 1 at which the search square fits.
        /// </summary>
        private int zoom = 4;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timerView;
        private Label labelKeys;

        public Loupe(GuideForm guideForm) : this("Point at the star: G guide, Esc hide")
        {
            this.guideForm = guideForm;
        }

        protected Loupe(string keys)
        {
            InitializeComponent();
            labelKeys.Text = keys;
            Location = new Point(Screen.PrimaryScreen.WorkingArea.Right - Width, 0);
        }

        /// <summary>
        /// Reports an error through the guide form.
        /// </summary>
        protected virtual void report(Exception ex)
        {
            guideForm.errorMessage(ex);
        }

        /// <summary>
        /// Locks the screen position into the guide form and starts the job of the key; false for
        /// a key that starts nothing. G starts guiding, which returns only when guiding stops.
        /// </summary>
        protected virtual bool start(Keys key, Point p)
        {
            if (key != Keys.G) return false;
            guideForm.xOriginal = p.X;
            guideForm.yOriginal = p.Y;
            hideForGrab();
            guideForm.startGuiding();
            return true;
        }

        /// <summary>
        /// Hides the loupe and gives the screen time to repaint before the guide form grabs its
        /// template.
        /// </summary>
        protected void hideForGrab()
        {
            Hide();
            Application.DoEvents();
            Thread.Sleep(100);
            Application.DoEvents();
        }

        /// <summary>
        /// Repaints the squares at the guide form's current target and drift sizes, choosing the
        /// magnification so that the search square fits. Does nothing while the loupe is hidden.
        /// </summary>
        public void reDraw()
        {
            try
            {
                if (!Visible) return;
                int search = target + 2 * drift;
                zoom = Math.Max(1, Math.Min(4, side / (search + 8)));
                Invalidate();
            }
            catch (Exception ex)
            {
                report(ex);
            }
        }

        /// <summary>
        /// Copies the square of the screen round the pointer into view. The loupe moves to the
        /// other side of the screen when it would cover that square. A whole-screen grab takes
        /// about 0.2 s under Mono, so the timer waits at least as long as the last tick took,
        /// counted from its end, which leaves the window time for keys and painting. After an
        /// error it stays stopped until the loupe is shown again, rather than repeat the error.
        /// </summary>
        private void timerView_Tick(object sender, EventArgs e)
        {
            try
            {
                timerView.Stop();
                DateTime start = DateTime.Now;
                Point p = Control.MousePosition;
                int n = side / zoom;
                Rectangle src = new Rectangle(p.X - n / 2, p.Y - n / 2, n, n);
                Rectangle screen = Screen.PrimaryScreen.Bounds;
                if (Bounds.IntersectsWith(src))
                    Location = new Point(p.X < screen.Width / 2 ? screen.Right - Width : screen.Left, Top);
                if (view == null || view.Width != n)
                {
                    if (view != null) view.Dispose();
                    view = new Bitmap(n, n, PixelFormat.Format32bppArgb);
                }
                using (Bitmap shot = (Bitmap)sc.CaptureScreen())
                using (Graphics g = Graphics.FromImage(view))
                {
                    Rectangle part = Rectangle.Intersect(src, new Rectangle(0, 0, shot.Width, shot.Height));
                    g.Clear(Color.Black);
                    if (!part.IsEmpty)
                        g.DrawImage(shot, new Rectangle(part.X - src.X, part.Y - src.Y, part.Width, part.Height), part, GraphicsUnit.Pixel);
                }
                Text = "Loupe x" + zoom + ": X " + p.X + ", Y " + p.Y;
                Invalidate();
                timerView.Interval = Math.Max(100, (int)(DateTime.Now - start).TotalMilliseconds);
                timerView.Enabled = Visible;
            }
            catch (Exception ex)
            {
                report(ex);
            }
        }

        /// <summary>
        /// Draws view magnified, nearest-neighbour, with the target square in green and the search
        /// square in red, both centred on the pointer's pixel as createTemplate and findTemplate
        /// place them.
        /// </summary>
        private void Loupe_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (view == null) return;
                int n = view.Width;
                int t = target;
                int d = drift;
                e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                e.Graphics.PixelOffsetMode = PixelOffsetMode.Half;
                e.Graphics.DrawImage(view, 0, 0, n * zoom, n * zoom);
                e.Graphics.PixelOffsetMode = PixelOffsetMode.Default;
                e.Graphics.DrawRectangle(Pens.Lime, (n / 2 - t / 2) * zoom, (n / 2 - t / 2) * zoom, t * zoom, t * zoom);
                e.Graphics.DrawRectangle(Pens.Red, (n / 2 - t / 2 - d) * zoom, (n / 2 - t / 2 - d) * zoom, (t + 2 * d) * zoom, (t + 2 * d) * zoom);
            }
            catch (Exception ex)
            {
                report(ex);
            }
        }

        /// <summary>
        /// With the pointer on the target, a key starts its job; Esc hides the loupe.
        /// </summary>
        private void Loupe_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape) Hide();
                e.Handled = start(e.KeyCode, Control.MousePosition);
            }
            catch (Exception ex)
            {
                report(ex);
            }
        }

        /// <summary>
        /// Runs the magnifier only while the loupe is shown.
        /// </summary>
        private void Loupe_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                timerView.Enabled = Visible;
                reDraw();
            }
            catch (Exception ex)
            {
                report(ex);
            }
        }

        /// <summary>
        /// Closing only hides the loupe, so the guide form can show it again.
        /// </summary>
        private void Loupe_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (e.CloseReason != CloseReason.UserClosing) return;
                e.Cancel = true;
                Hide();
            }
            catch (Exception ex)
            {
                report(ex);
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
            this.components = new System.ComponentModel.Container();
            this.timerView = new System.Windows.Forms.Timer(this.components);
            this.labelKeys = new Label();
            this.SuspendLayout();
            // 
            // timerView
            // 
            this.timerView.Interval = 100;
            this.timerView.Tick += new EventHandler(this.timerView_Tick);
            // 
            // labelKeys
            // 
            this.labelKeys.Dock = DockStyle.Bottom;
            this.labelKeys.Height = 20;
            this.labelKeys.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Loupe
            // 
            this.BackColor = Color.Black;
            this.ClientSize = new Size(side, side + 20);
            this.Controls.Add(this.labelKeys);
            this.DoubleBuffered = true;
            this.ForeColor = Color.White;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "Loupe";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Loupe";
            this.TopMost = true;
            this.Paint += new PaintEventHandler(this.Loupe_Paint);
            this.KeyDown += new KeyEventHandler(this.Loupe_KeyDown);
            this.VisibleChanged += new EventHandler(this.Loupe_VisibleChanged);
            this.FormClosing += new FormClosingEventHandler(this.Loupe_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
