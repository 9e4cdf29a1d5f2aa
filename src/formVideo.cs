/*
 * Holds the video capture settings as public controls that code outside the form reads and sets
 * directly. The form itself only lays them out, hides itself from its toolbar, calls the owner's
 * all-stop, and places itself beside the owner's right edge the first time it is shown. Caught
 * errors go to the owner's error message and log.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DSR3
{
    /// <summary>
    /// Video capture settings, saved and loaded with the settings profiles.
    /// </summary>
    public class formVideo : Form
    {
        private Form1 owner;
        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButtonHide;
        private ToolStripButton toolStripButtonSTOP;
        /// <summary>
        /// These boxes accept 0 to 100000, with the default minimum of 0; length starts at 10,
        /// clips at 1 and the others at 0.
        /// </summary>
        public NumericUpDown numericUpDownVideoLength;
        public NumericUpDown numericUpDownVideoPause;
        public NumericUpDown numericUpDownClips;
        public NumericUpDown numericUpDownTime;
        public CheckBox checkBoxIndex;
        public CheckBox checkBoxExposure;
        public TextBox textBoxPrefix;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;

        /// <summary>
        /// Cleared after the first Shown, so the window is placed beside the owner only once.
        /// </summary>
        bool firstShow = true;

        public formVideo(Form1 Form1)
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

        private void toolStripButtonHide_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void toolStripButtonSTOP_Click(object sender, EventArgs e)
        {
            try
            {
                // Stopping is left to the owner; this form only forwards the click and reports
                // anything thrown.
                owner.allStop();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void formVideo_Shown(object sender, EventArgs e)
        {
            try
            {
                if (firstShow)
                {
                    // Sits 40 pixels in from the owner's right edge and 100 pixels from the top of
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
            this.toolStripButtonSTOP = new ToolStripButton();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.numericUpDownVideoLength = new NumericUpDown();
            this.numericUpDownVideoPause = new NumericUpDown();
            this.numericUpDownClips = new NumericUpDown();
            this.numericUpDownTime = new NumericUpDown();
            this.checkBoxIndex = new CheckBox();
            this.checkBoxExposure = new CheckBox();
            this.textBoxPrefix = new TextBox();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.toolStripButtonHide,
                this.toolStripButtonSTOP});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(280, 25);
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
            // toolStripButtonSTOP
            // 
            this.toolStripButtonSTOP.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSTOP.ForeColor = Color.Red;
            this.toolStripButtonSTOP.Name = "toolStripButtonSTOP";
            this.toolStripButtonSTOP.Text = "All Stop";
            this.toolStripButtonSTOP.ToolTipText = "Immediately stop slewing, guiding and capture";
            this.toolStripButtonSTOP.Click += new EventHandler(this.toolStripButtonSTOP_Click);
            // 
            // labels
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(5, 35);
            this.label1.Text = "Video length (seconds)";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(5, 61);
            this.label2.Text = "Pause between videos (seconds)";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(5, 87);
            this.label3.Text = "Number of clips";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(5, 113);
            this.label4.Text = "Total time (minutes)";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(5, 191);
            this.label5.Text = "File name prefix";
            // 
            // numericUpDownVideoLength
            // 
            this.numericUpDownVideoLength.Location = new Point(200, 33);
            this.numericUpDownVideoLength.Maximum = new decimal(100000);
            this.numericUpDownVideoLength.Name = "numericUpDownVideoLength";
            this.numericUpDownVideoLength.Size = new Size(70, 20);
            this.numericUpDownVideoLength.TabIndex = 1;
            this.numericUpDownVideoLength.Value = new decimal(10);
            // 
            // numericUpDownVideoPause
            // 
            this.numericUpDownVideoPause.Location = new Point(200, 59);
            this.numericUpDownVideoPause.Maximum = new decimal(100000);
            this.numericUpDownVideoPause.Name = "numericUpDownVideoPause";
            this.numericUpDownVideoPause.Size = new Size(70, 20);
            this.numericUpDownVideoPause.TabIndex = 2;
            // 
            // numericUpDownClips
            // 
            this.numericUpDownClips.Location = new Point(200, 85);
            this.numericUpDownClips.Maximum = new decimal(100000);
            this.numericUpDownClips.Name = "numericUpDownClips";
            this.numericUpDownClips.Size = new Size(70, 20);
            this.numericUpDownClips.TabIndex = 3;
            this.numericUpDownClips.Value = new decimal(1);
            // 
            // numericUpDownTime
            // 
            this.numericUpDownTime.Location = new Point(200, 111);
            this.numericUpDownTime.Maximum = new decimal(100000);
            this.numericUpDownTime.Name = "numericUpDownTime";
            this.numericUpDownTime.Size = new Size(70, 20);
            this.numericUpDownTime.TabIndex = 4;
            // 
            // checkBoxIndex
            // 
            this.checkBoxIndex.AutoSize = true;
            this.checkBoxIndex.Location = new Point(8, 137);
            this.checkBoxIndex.Name = "checkBoxIndex";
            this.checkBoxIndex.TabIndex = 5;
            this.checkBoxIndex.Text = "Number the video files?";
            // 
            // checkBoxExposure
            // 
            this.checkBoxExposure.AutoSize = true;
            this.checkBoxExposure.Location = new Point(8, 163);
            this.checkBoxExposure.Name = "checkBoxExposure";
            this.checkBoxExposure.TabIndex = 6;
            this.checkBoxExposure.Text = "Record each exposure preset?";
            // 
            // textBoxPrefix
            // 
            this.textBoxPrefix.Location = new Point(120, 189);
            this.textBoxPrefix.Name = "textBoxPrefix";
            this.textBoxPrefix.Size = new Size(150, 20);
            this.textBoxPrefix.TabIndex = 7;
            this.textBoxPrefix.Text = "Video";
            // 
            // formVideo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(280, 220);
            this.ControlBox = false;
            this.Controls.AddRange(new Control[] { this.toolStrip1, this.label1, this.label2, this.label3, this.label4, this.label5,
                this.numericUpDownVideoLength, this.numericUpDownVideoPause, this.numericUpDownClips, this.numericUpDownTime,
                this.checkBoxIndex, this.checkBoxExposure, this.textBoxPrefix });
            this.Name = "formVideo";
            this.Text = "Video Settings";
            this.Shown += new EventHandler(this.formVideo_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
