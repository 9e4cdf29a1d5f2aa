using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DSR3
{
    public partial class SettingsForm : Form
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (SettingsForm));
            this.toolStrip1 = new ToolStrip ();
            this.toolStripButtonHide = new ToolStripButton ();
            this.toolStripButtonLoad = new ToolStripButton ();
            this.toolStripButtonLoadDefault = new ToolStripButton ();
            this.toolStripButtonSave = new ToolStripButton ();
            this.toolStripButtonSaveDefault = new ToolStripButton ();
            this.toolStripButtonFolder = new ToolStripButton ();
            this.toolStripButtonDelete = new ToolStripButton ();
            this.toolStripButtonSTOP = new ToolStripButton ();
            this.toolStripButtonLog = new ToolStripButton ();
            this.statusStrip1 = new StatusStrip ();
            this.statusLabelFolder = new ToolStripStatusLabel ();
            this.toolStripStatusLabelSettings = new ToolStripStatusLabel ();
            this.checkBoxVideos = new CheckBox ();
            this.checkBoxSnapshots = new CheckBox ();
            this.checkBoxLog = new CheckBox ();
            this.checkBoxCapture = new CheckBox ();
            this.numericUpDownCores = new NumericUpDown ();
            this.label1 = new Label ();
            this.numericUpDownGuider = new NumericUpDown ();
            this.label2 = new Label ();
            this.numericUpDownScreenSave = new NumericUpDown ();
            this.label3 = new Label ();
            this.label4 = new Label ();
            this.toolStrip1.SuspendLayout ();
            this.statusStrip1.SuspendLayout ();
            this.numericUpDownCores.BeginInit ();
            this.numericUpDownGuider.BeginInit ();
            this.numericUpDownScreenSave.BeginInit ();
            this.SuspendLayout ();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange (new ToolStripItem[] {
            this.toolStripButtonHide,
            this.toolStripButtonLoad,
            this.toolStripButtonLoadDefault,
            this.toolStripButtonSave,
            this.toolStripButtonSaveDefault,
            this.toolStripButtonFolder,
            this.toolStripButtonDelete,
            this.toolStripButtonSTOP,
            this.toolStripButtonLog});
            this.toolStrip1.Location = new System.Drawing.Point (0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size (425, 25);
            this.toolStrip1.TabIndex = 8;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.MouseEnter += new System.EventHandler (this.toolStrip1_MouseEnter);
            // 
            // toolStripButtonHide
            // 
            this.toolStripButtonHide.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonHide.Image = ((System.Drawing.Image) (resources.GetObject ("toolStripButtonHide.Image")));
            this.toolStripButtonHide.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonHide.Name = "toolStripButtonHide";
            this.toolStripButtonHide.Size = new System.Drawing.Size (36, 22);
            this.toolStripButtonHide.Text = "Hide";
            this.toolStripButtonHide.ToolTipText = "Hide this window";
            this.toolStripButtonHide.Click += new System.EventHandler (this.toolStripButtonHide_Click);
            // 
            // toolStripButtonLoad
            // 
            this.toolStripButtonLoad.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonLoad.Image = ((System.Drawing.Image) (resources.GetObject ("toolStripButtonLoad.Image")));
            this.toolStripButtonLoad.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLoad.Name = "toolStripButtonLoad";
            this.toolStripButtonLoad.Size = new System.Drawing.Size (37, 22);
            this.toolStripButtonLoad.Text = "Load";
            this.toolStripButtonLoad.ToolTipText = "Load settings from file";
            this.toolStripButtonLoad.Click += new System.EventHandler (this.toolStripButtonLoad_Click);
            // 
            // toolStripButtonLoadDefault
            // 
            this.toolStripButtonLoadDefault.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonLoadDefault.Image = ((System.Drawing.Image) (resources.GetObject ("toolStripButtonLoadDefault.Image")));
            this.toolStripButtonLoadDefault.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLoadDefault.Name = "toolStripButtonLoadDefault";
            this.toolStripButtonLoadDefault.Size = new System.Drawing.Size (78, 22);
            this.toolStripButtonLoadDefault.Text = "Load Default";
            this.toolStripButtonLoadDefault.ToolTipText = "Load default settings";
            this.toolStripButtonLoadDefault.Click += new System.EventHandler (this.toolStripButtonLoadDefault_Click);
            // 
            // toolStripButtonSave
            // 
            this.toolStripButtonSave.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSave.Image = ((System.Drawing.Image) (resources.GetObject ("toolStripButtonSave.Image")));
            this.toolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSave.Name = "toolStripButtonSave";
            this.toolStripButtonSave.Size = new System.Drawing.Size (51, 22);
            this.toolStripButtonSave.Text = "Save As";
            this.toolStripButtonSave.ToolTipText = "Save current settings to disk";
            this.toolStripButtonSave.Click += new System.EventHandler (this.toolStripButtonSave_Click);
            // 
            // toolStripButtonSaveDefault
            // 
            this.toolStripButtonSaveDefault.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSaveDefault.Image = ((System.Drawing.Image) (resources.GetObject ("toolStripButtonSaveDefault.Image")));
            this.toolStripButtonSaveDefault.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSaveDefault.Name = "toolStripButtonSaveDefault";
            this.toolStripButtonSaveDefault.Size = new System.Drawing.Size (90, 22);
            this.toolStripButtonSaveDefault.Text = "Save as Default";
            this.toolStripButtonSaveDefault.ToolTipText = "Save current settings as default";
            this.toolStripButtonSaveDefault.Click += new System.EventHandler (this.toolStripButtonSaveDefault_Click);
            // 
            // toolStripButtonFolder
            // 
            this.toolStripButtonFolder.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonFolder.Image = ((System.Drawing.Image) (resources.GetObject ("toolStripButtonFolder.Image")));
            this.toolStripButtonFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFolder.Name = "toolStripButtonFolder";
            this.toolStripButtonFolder.Size = new System.Drawing.Size (44, 22);
            this.toolStripButtonFolder.Text = "Folder";
            this.toolStripButtonFolder.ToolTipText = "Specify filder for video capture";
            this.toolStripButtonFolder.Click += new System.EventHandler (this.toolStripButtonFolder_Click);
            // 
            // toolStripButtonDelete
            // 
            this.toolStripButtonDelete.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonDelete.Image = ((System.Drawing.Image) (resources.GetObject ("toolStripButtonDelete.Image")));
            this.toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            this.toolStripButtonDelete.Size = new System.Drawing.Size (39, 22);
            this.toolStripButtonDelete.Text = "Reset";
            this.toolStripButtonDelete.ToolTipText = "Delete default settings file.\r\nFactory settings will be applied when DSSR next s" +
    "tarts.";
            this.toolStripButtonDelete.Click += new System.EventHandler (this.toolStripButtonDelete_Click);
            // 
            // toolStripButtonSTOP
            // 
            this.toolStripButtonSTOP.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSTOP.Image = ((System.Drawing.Image) (resources.GetObject ("toolStripButtonSTOP.Image")));
            this.toolStripButtonSTOP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSTOP.Name = "toolStripButtonSTOP";
            this.toolStripButtonSTOP.Size = new System.Drawing.Size (52, 19);
            this.toolStripButtonSTOP.Text = "All Stop";
            this.toolStripButtonSTOP.ToolTipText = "Immediately stop slewing, guiding and capture";
            this.toolStripButtonSTOP.Click += new System.EventHandler (this.toolStripButtonSTOP_Click);
            // 
            // toolStripButtonLog
            // 
            this.toolStripButtonLog.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonLog.Image = ((System.Drawing.Image) (resources.GetObject ("toolStripButtonLog.Image")));
            this.toolStripButtonLog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLog.Name = "toolStripButtonLog";
            this.toolStripButtonLog.Size = new System.Drawing.Size (55, 19);
            this.toolStripButtonLog.Text = "Start log";
            this.toolStripButtonLog.ToolTipText = "Start logging DSSR actions";
            this.toolStripButtonLog.Visible = false;
            this.toolStripButtonLog.Click += new System.EventHandler (this.toolStripButtonLog_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange (new ToolStripItem[] {
            this.statusLabelFolder,
            this.toolStripStatusLabelSettings});
            this.statusStrip1.Location = new System.Drawing.Point (0, 133);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size (425, 24);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 9;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusLabelFolder
            // 
            this.statusLabelFolder.BorderSides = ((ToolStripStatusLabelBorderSides) ((((ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Top)
            | ToolStripStatusLabelBorderSides.Right)
            | ToolStripStatusLabelBorderSides.Bottom)));
            this.statusLabelFolder.Name = "statusLabelFolder";
            this.statusLabelFolder.Size = new System.Drawing.Size (357, 19);
            this.statusLabelFolder.Spring = true;
            this.statusLabelFolder.Text = "Capture folder";
            this.statusLabelFolder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabelSettings
            // 
            this.toolStripStatusLabelSettings.BorderSides = ((ToolStripStatusLabelBorderSides) ((((ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Top)
            | ToolStripStatusLabelBorderSides.Right)
            | ToolStripStatusLabelBorderSides.Bottom)));
            this.toolStripStatusLabelSettings.Name = "toolStripStatusLabelSettings";
            this.toolStripStatusLabelSettings.Size = new System.Drawing.Size (53, 19);
            this.toolStripStatusLabelSettings.Text = "Settings";
            // 
            // checkBoxVideos
            // 
            this.checkBoxVideos.AutoSize = true;
            this.checkBoxVideos.Checked = true;
            this.checkBoxVideos.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxVideos.Location = new System.Drawing.Point (8, 31);
            this.checkBoxVideos.Name = "checkBoxVideos";
            this.checkBoxVideos.Size = new System.Drawing.Size (217, 17);
            this.checkBoxVideos.TabIndex = 12;
            this.checkBoxVideos.Text = "Capture all videos into a common folder?";
            this.checkBoxVideos.UseVisualStyleBackColor = true;
            // 
            // checkBoxSnapshots
            // 
            this.checkBoxSnapshots.AutoSize = true;
            this.checkBoxSnapshots.Checked = true;
            this.checkBoxSnapshots.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSnapshots.Location = new System.Drawing.Point (229, 31);
            this.checkBoxSnapshots.Name = "checkBoxSnapshots";
            this.checkBoxSnapshots.Size = new System.Drawing.Size (174, 17);
            this.checkBoxSnapshots.TabIndex = 13;
            this.checkBoxSnapshots.Text = "Save snapshot for each video?";
            this.checkBoxSnapshots.UseVisualStyleBackColor = true;
            // 
            // checkBoxLog
            // 
            this.checkBoxLog.AutoSize = true;
            this.checkBoxLog.Checked = true;
            this.checkBoxLog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLog.Location = new System.Drawing.Point (8, 54);
            this.checkBoxLog.Name = "checkBoxLog";
            this.checkBoxLog.Size = new System.Drawing.Size (154, 17);
            this.checkBoxLog.TabIndex = 14;
            this.checkBoxLog.Text = "Start DSSR log on startup?";
            this.checkBoxLog.UseVisualStyleBackColor = true;
            // 
            // checkBoxCapture
            // 
            this.checkBoxCapture.AutoSize = true;
            this.checkBoxCapture.Checked = true;
            this.checkBoxCapture.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCapture.Location = new System.Drawing.Point (229, 54);
            this.checkBoxCapture.Name = "checkBoxCapture";
            this.checkBoxCapture.Size = new System.Drawing.Size (183, 17);
            this.checkBoxCapture.TabIndex = 15;
            this.checkBoxCapture.Text = "Choose capture folder at startup?";
            this.checkBoxCapture.UseVisualStyleBackColor = true;
            // 
            // numericUpDownCores
            // 
            this.numericUpDownCores.Location = new System.Drawing.Point (180, 78);
            this.numericUpDownCores.Minimum = new decimal (new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownCores.Name = "numericUpDownCores";
            this.numericUpDownCores.Size = new System.Drawing.Size (54, 20);
            this.numericUpDownCores.TabIndex = 16;
            this.numericUpDownCores.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownCores.Value = new decimal (new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownCores.ValueChanged += new System.EventHandler (this.numericUpDownCores_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point (7, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size (166, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "Number of processor cores to use";
            // 
            // numericUpDownGuider
            // 
            this.numericUpDownGuider.Location = new System.Drawing.Point (359, 77);
            this.numericUpDownGuider.Maximum = new decimal (new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDownGuider.Minimum = new decimal (new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownGuider.Name = "numericUpDownGuider";
            this.numericUpDownGuider.Size = new System.Drawing.Size (54, 20);
            this.numericUpDownGuider.TabIndex = 18;
            this.numericUpDownGuider.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownGuider.Value = new decimal (new int[] {
            2,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point (257, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size (95, 13);
            this.label2.TabIndex = 19;
            this.label2.Text = "Autoguider version";
            // 
            // numericUpDownScreenSave
            // 
            this.numericUpDownScreenSave.DecimalPlaces = 3;
            this.numericUpDownScreenSave.Location = new System.Drawing.Point (137, 104);
            this.numericUpDownScreenSave.Maximum = new decimal (new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownScreenSave.Minimum = new decimal (new int[] {
            1,
            0,
            0,
            196608});
            this.numericUpDownScreenSave.Name = "numericUpDownScreenSave";
            this.numericUpDownScreenSave.Size = new System.Drawing.Size (97, 20);
            this.numericUpDownScreenSave.TabIndex = 20;
            this.numericUpDownScreenSave.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownScreenSave.Value = new decimal (new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDownScreenSave.ValueChanged += new System.EventHandler (this.numericUpDownScreenSave_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point (8, 106);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size (116, 13);
            this.label3.TabIndex = 21;
            this.label3.Text = "Save screenshot every";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point (240, 106);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size (47, 13);
            this.label4.TabIndex = 22;
            this.label4.Text = "seconds";
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size (425, 157);
            this.ControlBox = false;
            this.Controls.Add (this.label4);
            this.Controls.Add (this.label3);
            this.Controls.Add (this.numericUpDownScreenSave);
            this.Controls.Add (this.label2);
            this.Controls.Add (this.numericUpDownGuider);
            this.Controls.Add (this.label1);
            this.Controls.Add (this.numericUpDownCores);
            this.Controls.Add (this.checkBoxCapture);
            this.Controls.Add (this.checkBoxLog);
            this.Controls.Add (this.checkBoxSnapshots);
            this.Controls.Add (this.checkBoxVideos);
            this.Controls.Add (this.statusStrip1);
            this.Controls.Add (this.toolStrip1);
            this.Name = "SettingsForm";
            this.Text = "DSSR Settings Manager";
            this.Shown += new System.EventHandler (this.SettingsForm_Shown);
            this.MouseEnter += new System.EventHandler (this.SettingsForm_MouseEnter);
            this.toolStrip1.ResumeLayout (false);
            this.toolStrip1.PerformLayout ();
            this.statusStrip1.ResumeLayout (false);
            this.statusStrip1.PerformLayout ();
            this.numericUpDownCores.EndInit ();
            this.numericUpDownGuider.EndInit ();
            this.numericUpDownScreenSave.EndInit ();
            this.ResumeLayout (false);
            this.PerformLayout ();

        }
        #endregion

        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButtonHide;
        private ToolStripButton toolStripButtonSTOP;
        private StatusStrip statusStrip1;
        private ToolStripButton toolStripButtonSaveDefault;
        private ToolStripButton toolStripButtonLoadDefault;
        private ToolStripButton toolStripButtonLoad;
        private ToolStripButton toolStripButtonSave;
        private ToolStripButton toolStripButtonFolder;
        private ToolStripStatusLabel statusLabelFolder;
        private ToolStripStatusLabel toolStripStatusLabelSettings;
        public ToolStripButton toolStripButtonLog;
        public CheckBox checkBoxVideos;
        public CheckBox checkBoxSnapshots;
        public CheckBox checkBoxLog;
        private ToolStripButton toolStripButtonDelete;
        public CheckBox checkBoxCapture;
        private Label label1;
        public NumericUpDown numericUpDownCores;
        public NumericUpDown numericUpDownGuider;
        private Label label2;
        public NumericUpDown numericUpDownScreenSave;
        private Label label3;
        private Label label4;
    }
}
