/*
 * Shows a live chart of the guide history stored in owner.guideForm2: the meanDH and meanDV lists
 * are plotted as lines around a zero center, between +maxDrift and -maxDrift. Colors, line widths
 * and the number of samples across the chart are all read from guideForm2 controls each time
 * updateGraph runs, so every toolbar action first changes that shared state or maxDrift and then
 * calls updateGraph. A resize calls redraw to lay out the picture box before updateGraph, because
 * the bitmap is sized from the picture box. Toolbar handlers report errors through
 * owner.errorMessage and owner.log.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace DSR3
{
    public class FormGraph : Form
    {
        /// <summary>
        /// Main form that owns this window; its guideForm2 holds the data, colors and settings that
        /// drive every drawing.
        /// </summary>
        private Form1 owner;
        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1Hide;
        private ToolStripButton toolStripButtonSTOP;
        private PictureBox pictureBoxGraph;
        public ToolStripComboBox toolStripComboBoxGraph;
        private ToolStripButton toolStripButtonClear;
        private ToolStripButton toolStripButtonExpand;
        private ToolStripButton toolStripButtonShrink;

        /// <summary>
        /// Set to false after the first Shown event, so the starting position is applied only once.
        /// </summary>
        bool firstShow = true;
        /// <summary>
        /// Gap in pixels between the picture box and the client area edges, used on every side by
        /// redraw.
        /// </summary>
        int graphBorder = 2;
        /// <summary>
        /// Half the vertical range of the chart: values of +maxDrift and -maxDrift land on the top
        /// and bottom edges. The shrink handler keeps it at 1 or more, which keeps the divisor 2 *
        /// maxDrift above zero.
        /// </summary>
        public int maxDrift = 5;

        public FormGraph(Form1 Form1)
        {
            try
            {
                owner = Form1;
                this.Owner = owner;
                InitializeComponent();
                // Index 2 is "Both" in the item list built by InitializeComponent. It must be set
                // before updateGraph, because that method picks the series to draw by matching
                // this combo's text.
                toolStripComboBoxGraph.SelectedIndex = 2;
                redraw();
                updateGraph();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void toolStripButton1Hide_Click(object sender, EventArgs e)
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

        /// <summary>
        /// Gives the form focus as soon as the pointer enters the toolbar, so a toolbar click does
        /// not first have to activate the window.
        /// </summary>
        private void toolStrip1_MouseEnter(object sender, EventArgs e)
        {
            this.Focus();
        }

        private void FormGraph_MouseEnter(object sender, EventArgs e)
        {
            this.Focus();
        }

        /// <summary>
        /// Each of the four color handlers stores the chosen color as the BackColor of a button on
        /// guideForm2, and updateGraph reads its colors from those buttons. Cancel plays a warning
        /// sound and leaves the color unchanged.
        /// </summary>
        public void toolStripButtonBackColor_Click(object sender, EventArgs e)
        {
            try
            {
                ColorDialog d = new ColorDialog();
                if (d.ShowDialog() == DialogResult.Cancel)
                {
                    System.Media.SystemSounds.Exclamation.Play();
                    return;
                }
                owner.guideForm2.buttonBackColor.BackColor = d.Color;
                updateGraph();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        public void toolStripButtonColorGrid_Click(object sender, EventArgs e)
        {
            try
            {
                ColorDialog d = new ColorDialog();
                if (d.ShowDialog() == DialogResult.Cancel)
                {
                    System.Media.SystemSounds.Exclamation.Play();
                    return;
                }
                owner.guideForm2.buttonForeColor.BackColor = d.Color;
                updateGraph();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        public void toolStripButtonColormDH_Click(object sender, EventArgs e)
        {
            try
            {
                ColorDialog d = new ColorDialog();
                if (d.ShowDialog() == DialogResult.Cancel)
                {
                    System.Media.SystemSounds.Exclamation.Play();
                    return;
                }
                owner.guideForm2.buttonmDHColor.BackColor = d.Color;
                updateGraph();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        public void toolStripButtonColormDV_Click(object sender, EventArgs e)
        {
            try
            {
                ColorDialog d = new ColorDialog();
                if (d.ShowDialog() == DialogResult.Cancel)
                {
                    System.Media.SystemSounds.Exclamation.Play();
                    return;
                }
                owner.guideForm2.buttonmDVColor.BackColor = d.Color;
                updateGraph();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void FormGraph_Shown(object sender, EventArgs e)
        {
            try
            {
                if (firstShow)
                {
                    // Puts the window 40 pixels inside the owner's right edge, 100 pixels from the
                    // top of the screen; later shows keep wherever the user moved it.
                    this.Left = owner.Right - this.Width - 40;
                    this.Top = 100;
                    this.Refresh();
                    firstShow = false;
                }
                updateGraph();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Fits the picture box to the client area below the toolbar. With a 542x262 client, a
        /// 25-pixel toolbar and a border of 2, it gives Left 2, Top 27, Width 538 and Height 233.
        /// Clearing Image first removes any previously assigned picture.
        /// </summary>
        public void redraw()
        {
            try
            {
                pictureBoxGraph.Image = null;
                pictureBoxGraph.Left = graphBorder;
                pictureBoxGraph.Width = this.ClientRectangle.Width - 2 * graphBorder;
                pictureBoxGraph.Top = toolStrip1.Height + graphBorder;
                pictureBoxGraph.Height = this.ClientRectangle.Height - 2 * graphBorder - toolStrip1.Height;
                this.Refresh();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Draws the whole chart off-screen into a bitmap, then copies it once onto the picture box
        /// surface through CreateGraphics. The bitmap is disposed afterwards and is not kept as the
        /// Image. Errors here are only logged and never shown in a message box.
        /// </summary>
        public void updateGraph()
        {
            try
            {
                Bitmap bitmap = new Bitmap(pictureBoxGraph.Width, pictureBoxGraph.Height);
                Graphics graphics = Graphics.FromImage(bitmap);
                Graphics graphics1 = pictureBoxGraph.CreateGraphics();
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                graphics.Clear(owner.guideForm2.buttonBackColor.BackColor);
                Pen penmDH = new Pen(owner.guideForm2.buttonmDHColor.BackColor);
                Pen penmDV = new Pen(owner.guideForm2.buttonmDVColor.BackColor);
                Pen penGrid = new Pen(owner.guideForm2.buttonForeColor.BackColor);
                penGrid.Width = (int)owner.guideForm2.numericUpDownLineFixed.Value;
                penGrid.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                SolidBrush brushGrid = new SolidBrush(owner.guideForm2.buttonForeColor.BackColor);
                SolidBrush brushmDH = new SolidBrush(owner.guideForm2.buttonmDHColor.BackColor);
                SolidBrush brushmDV = new SolidBrush(owner.guideForm2.buttonmDVColor.BackColor);

                penmDH.Width = (int)owner.guideForm2.numericUpDownLineGraph.Value;
                penmDH.StartCap = System.Drawing.Drawing2D.LineCap.NoAnchor;
                penmDH.EndCap = System.Drawing.Drawing2D.LineCap.NoAnchor;

                penmDV.Width = (int)owner.guideForm2.numericUpDownLineGraph.Value;
                penmDV.StartCap = System.Drawing.Drawing2D.LineCap.NoAnchor;
                penmDV.EndCap = System.Drawing.Drawing2D.LineCap.NoAnchor;

                float div = 0.0F;
                // With maxDrift 5, n runs from 0 to 9 and div is n/10, giving dashed lines at 0,
                // 0.1 and up to 0.9 of the height. n equal to maxDrift is the center line, skipped
                // here and drawn solid just below.
                for (int n = 0; n < 2 * maxDrift; n++)
                {
                    if (n != maxDrift)
                    {
                        div = n / (2F * maxDrift);
                        graphics.DrawLine(penGrid, 0F, pictureBoxGraph.Height * div, pictureBoxGraph.Width, pictureBoxGraph.Height * div);
                    }
                }
                penGrid.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                graphics.DrawLine(penGrid, 0F, pictureBoxGraph.Height * 0.5F, pictureBoxGraph.Width, pictureBoxGraph.Height * 0.5F);
                // Scale labels sit at fixed fractions of the height: +maxDrift near the top, 0 at
                // 46% and -maxDrift at 94%. The two series names follow in their own colors as a
                // legend.
                string text = "+" + maxDrift.ToString();
                graphics.DrawString(text, SystemFonts.DefaultFont, brushGrid, new RectangleF(pictureBoxGraph.Width * 0.01f, pictureBoxGraph.Height * 0.01f, pictureBoxGraph.Width * 0.1f, pictureBoxGraph.Height * 0.1f));
                text = "0";
                graphics.DrawString(text, SystemFonts.DefaultFont, brushGrid, new RectangleF(pictureBoxGraph.Width * 0.01f, pictureBoxGraph.Height * 0.46f, pictureBoxGraph.Width * 0.1f, pictureBoxGraph.Height * 0.1f));
                text = (-maxDrift).ToString();
                graphics.DrawString(text, SystemFonts.DefaultFont, brushGrid, new RectangleF(pictureBoxGraph.Width * 0.01f, pictureBoxGraph.Height * 0.94f, pictureBoxGraph.Width * 0.1f, pictureBoxGraph.Height * 0.1f));

                text = "mDH";
                graphics.DrawString(text, SystemFonts.DefaultFont, brushmDH, new RectangleF(pictureBoxGraph.Width * 0.01f, pictureBoxGraph.Height * 0.14f, pictureBoxGraph.Width * 0.1f, pictureBoxGraph.Height * 0.1f));
                text = "mDV";
                graphics.DrawString(text, SystemFonts.DefaultFont, brushmDV, new RectangleF(pictureBoxGraph.Width * 0.01f, pictureBoxGraph.Height * 0.24f, pictureBoxGraph.Width * 0.1f, pictureBoxGraph.Height * 0.1f));
                // DrawLines needs at least two points, so nothing is plotted until meanDH holds
                // two values.
                if (owner.guideForm2.meanDH.Count > 1)
                {
                    Point[] pointmDH = new Point[owner.guideForm2.meanDH.Count];
                    Point[] pointmDV = new Point[owner.guideForm2.meanDV.Count];
                    int n = 0;
                    foreach (double d in owner.guideForm2.meanDH)
                    {
                        // Sample n sits at n * Width / (setting - 1), with integer division. With
                        // Width 538 and a setting of 101, sample 50 lands at x = 269 and sample
                        // 100 at the right edge.
                        pointmDH[n].X = n * pictureBoxGraph.Width / ((int)owner.guideForm2.numericUpDownGraph.Value - 1);
                        // Positive values go above center. With Height 233, maxDrift 5 and d =
                        // 2.5: 233 * 2.5 / 10 = 58.25, truncated to 58, so Y = 116 - 58 = 58.
                        pointmDH[n].Y = pictureBoxGraph.Height / 2 - (int)(pictureBoxGraph.Height * d / (2.0 * maxDrift));
                        n++;
                    }
                    n = 0;
                    foreach (double d in owner.guideForm2.meanDV)
                    {
                        pointmDV[n].X = n * pictureBoxGraph.Width / ((int)owner.guideForm2.numericUpDownGraph.Value - 1);
                        pointmDV[n].Y = pictureBoxGraph.Height / 2 - (int)(pictureBoxGraph.Height * d / (2.0 * maxDrift));
                        n++;
                    }
                    // The combo text picks the series to draw; "Both" draws each series with its
                    // own pen.
                    if (toolStripComboBoxGraph.Text == "mDH" || toolStripComboBoxGraph.Text == "Both")
                        graphics.DrawLines(penmDH, pointmDH);
                    if (toolStripComboBoxGraph.Text == "mDV" || toolStripComboBoxGraph.Text == "Both")
                        graphics.DrawLines(penmDV, pointmDV);
                }
                graphics1.DrawImage(bitmap, 0, 0);

                penmDH.Dispose();
                penmDV.Dispose();
                penGrid.Dispose();
                brushGrid.Dispose();
                brushmDH.Dispose();
                brushmDV.Dispose();
                graphics.Dispose();
                graphics1.Dispose();
                bitmap.Dispose();
            }
            catch (Exception ex)
            {
                owner.log("Graph: " + ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void FormGraph_Resize(object sender, EventArgs e)
        {
            try
            {
                redraw();
                updateGraph();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Empties both shared history lists on guideForm2, so the next draw shows only the grid
        /// and labels until two new samples arrive.
        /// </summary>
        public void toolStripButtonClear_Click(object sender, EventArgs e)
        {
            try
            {
                owner.guideForm2.meanDH.Clear();
                owner.guideForm2.meanDV.Clear();
                updateGraph();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Raising maxDrift widens the range shown, which is why this button is labelled "Zoom-".
        /// </summary>
        private void toolStripButtonExpand_Click(object sender, EventArgs e)
        {
            try
            {
                maxDrift++;
                updateGraph();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void toolStripButtonShrink_Click(object sender, EventArgs e)
        {
            try
            {
                // Lowering maxDrift narrows the range ("Zoom+"). The floor of 1 keeps the scale
                // divisor in updateGraph from reaching zero.
                maxDrift--;
                if (maxDrift < 1)
                {
                    maxDrift = 1;
                }
                updateGraph();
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

        /// <summary>
        /// Builds a toolbar with Hide, Clear, zoom and All Stop buttons plus the series selector,
        /// adds a picture box below it, and wires the Shown, MouseEnter and Resize handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGraph));
            this.toolStrip1 = new ToolStrip();
            this.toolStripButton1Hide = new ToolStripButton();
            this.toolStripButtonClear = new ToolStripButton();
            this.toolStripButtonShrink = new ToolStripButton();
            this.toolStripButtonExpand = new ToolStripButton();
            this.toolStripButtonSTOP = new ToolStripButton();
            this.toolStripComboBoxGraph = new ToolStripComboBox();
            this.pictureBoxGraph = new PictureBox();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGraph)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.toolStripButton1Hide,
                this.toolStripButtonClear,
                this.toolStripButtonShrink,
                this.toolStripButtonExpand,
                this.toolStripButtonSTOP,
                this.toolStripComboBoxGraph});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(542, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.MouseEnter += new EventHandler(this.toolStrip1_MouseEnter);
            // 
            // toolStripButton1Hide
            // 
            this.toolStripButton1Hide.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButton1Hide.Image = ((Image)(resources.GetObject("toolStripButton1Hide.Image")));
            this.toolStripButton1Hide.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1Hide.Name = "toolStripButton1Hide";
            this.toolStripButton1Hide.Size = new Size(36, 22);
            this.toolStripButton1Hide.Text = "Hide";
            this.toolStripButton1Hide.ToolTipText = "Hide this window";
            this.toolStripButton1Hide.Click += new EventHandler(this.toolStripButton1Hide_Click);
            // 
            // toolStripButtonClear
            // 
            this.toolStripButtonClear.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonClear.Image = ((Image)(resources.GetObject("toolStripButtonClear.Image")));
            this.toolStripButtonClear.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonClear.Name = "toolStripButtonClear";
            this.toolStripButtonClear.Size = new Size(38, 22);
            this.toolStripButtonClear.Text = "Clear";
            this.toolStripButtonClear.ToolTipText = "Clear graph history.";
            this.toolStripButtonClear.Click += new EventHandler(this.toolStripButtonClear_Click);
            // 
            // toolStripButtonShrink
            // 
            this.toolStripButtonShrink.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonShrink.Image = ((Image)(resources.GetObject("toolStripButtonShrink.Image")));
            this.toolStripButtonShrink.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonShrink.Name = "toolStripButtonShrink";
            this.toolStripButtonShrink.Size = new Size(51, 22);
            this.toolStripButtonShrink.Text = "Zoom+";
            this.toolStripButtonShrink.ToolTipText = "Decrease maximum drift shown.";
            this.toolStripButtonShrink.Click += new EventHandler(this.toolStripButtonShrink_Click);
            // 
            // toolStripButtonExpand
            // 
            this.toolStripButtonExpand.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonExpand.Image = ((Image)(resources.GetObject("toolStripButtonExpand.Image")));
            this.toolStripButtonExpand.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonExpand.Name = "toolStripButtonExpand";
            this.toolStripButtonExpand.Size = new Size(48, 22);
            this.toolStripButtonExpand.Text = "Zoom-";
            this.toolStripButtonExpand.ToolTipText = "Increase maximum drift shown.";
            this.toolStripButtonExpand.Click += new EventHandler(this.toolStripButtonExpand_Click);
            // 
            // toolStripButtonSTOP
            // 
            this.toolStripButtonSTOP.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSTOP.ForeColor = Color.Red;
            this.toolStripButtonSTOP.Image = ((Image)(resources.GetObject("toolStripButtonSTOP.Image")));
            this.toolStripButtonSTOP.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonSTOP.Name = "toolStripButtonSTOP";
            this.toolStripButtonSTOP.Size = new Size(52, 22);
            this.toolStripButtonSTOP.Text = "All Stop";
            this.toolStripButtonSTOP.ToolTipText = "Immediately stop slewing, guiding and capture";
            this.toolStripButtonSTOP.Click += new EventHandler(this.toolStripButtonSTOP_Click);
            // 
            // toolStripComboBoxGraph
            // 
            this.toolStripComboBoxGraph.DropDownStyle = ComboBoxStyle.DropDownList;
            this.toolStripComboBoxGraph.Items.AddRange(new object[] {
                "mDH",
                "mDV",
                "Both"});
            this.toolStripComboBoxGraph.Name = "toolStripComboBoxGraph";
            this.toolStripComboBoxGraph.Size = new Size(75, 25);
            this.toolStripComboBoxGraph.ToolTipText = "Select display option.";
            // 
            // pictureBoxGraph
            // 
            this.pictureBoxGraph.Dock = DockStyle.Fill;
            this.pictureBoxGraph.Location = new Point(0, 25);
            this.pictureBoxGraph.Name = "pictureBoxGraph";
            this.pictureBoxGraph.Size = new Size(542, 237);
            this.pictureBoxGraph.TabIndex = 3;
            this.pictureBoxGraph.TabStop = false;
            // 
            // FormGraph
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(542, 262);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBoxGraph);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FormGraph";
            this.Text = "Guiding History";
            this.Shown += new EventHandler(this.FormGraph_Shown);
            this.MouseEnter += new EventHandler(this.FormGraph_MouseEnter);
            this.Resize += new EventHandler(this.FormGraph_Resize);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGraph)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
