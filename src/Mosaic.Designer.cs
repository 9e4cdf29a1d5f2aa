namespace DSR3
{
    partial class Mosaic
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Mosaic));
            this.numericUpDownMosaics = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownWidth = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownHeight = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDownOverlapH = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDownOverlapV = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownVideoLength = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonHide = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCentreH = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCentreV = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSetCentre = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonGotoCentre = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPreview = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonStart = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonStopMosaic = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPause = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAbort = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSTOP = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusMosaic = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelRow = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelCol = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelVideo = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelExp = new System.Windows.Forms.ToolStripStatusLabel();
            this.timerMosaic = new System.Windows.Forms.Timer(this.components);
            this.statusStrip2 = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBarLevel = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabelLevel = new System.Windows.Forms.ToolStripStatusLabel();
            this.label7 = new System.Windows.Forms.Label();
            this.numericUpDownPause = new System.Windows.Forms.NumericUpDown();
            this.checkBoxExposure = new System.Windows.Forms.CheckBox();
            this.timerPause = new System.Windows.Forms.Timer(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.checkBoxInvert = new System.Windows.Forms.CheckBox();
            this.checkBoxRotate = new System.Windows.Forms.CheckBox();
            this.checkBoxInvertCols = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMosaics)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOverlapH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOverlapV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVideoLength)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.statusStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPause)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // numericUpDownMosaics
            // 
            this.numericUpDownMosaics.Location = new System.Drawing.Point(129, 34);
            this.numericUpDownMosaics.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDownMosaics.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownMosaics.Name = "numericUpDownMosaics";
            this.numericUpDownMosaics.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownMosaics.TabIndex = 1;
            this.numericUpDownMosaics.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownMosaics.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownMosaics.ValueChanged += new System.EventHandler(this.numericUpDownMosaics_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Mosaics to capture";
            // 
            // numericUpDownWidth
            // 
            this.numericUpDownWidth.Location = new System.Drawing.Point(129, 86);
            this.numericUpDownWidth.Maximum = new decimal(new int[] { 180000, 0, 0, 0 });
            this.numericUpDownWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownWidth.Name = "numericUpDownWidth";
            this.numericUpDownWidth.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownWidth.TabIndex = 3;
            this.numericUpDownWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownWidth.Value = new decimal(new int[] { 600, 0, 0, 0 });
            this.numericUpDownWidth.ValueChanged += new System.EventHandler(this.numericUpDownWidth_ValueChanged);
            // 
            // numericUpDownHeight
            // 
            this.numericUpDownHeight.Location = new System.Drawing.Point(129, 112);
            this.numericUpDownHeight.Maximum = new decimal(new int[] { 180000, 0, 0, 0 });
            this.numericUpDownHeight.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownHeight.Name = "numericUpDownHeight";
            this.numericUpDownHeight.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownHeight.TabIndex = 4;
            this.numericUpDownHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownHeight.Value = new decimal(new int[] { 600, 0, 0, 0 });
            this.numericUpDownHeight.ValueChanged += new System.EventHandler(this.numericUpDownHeight_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Width (deg/1000)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 114);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Height (deg/1000)";
            // 
            // numericUpDownOverlapH
            // 
            this.numericUpDownOverlapH.Location = new System.Drawing.Point(129, 138);
            this.numericUpDownOverlapH.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.numericUpDownOverlapH.Name = "numericUpDownOverlapH";
            this.numericUpDownOverlapH.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownOverlapH.TabIndex = 7;
            this.numericUpDownOverlapH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownOverlapH.Value = new decimal(new int[] { 20, 0, 0, 0 });
            this.numericUpDownOverlapH.ValueChanged += new System.EventHandler(this.numericUpDownOverlapH_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 140);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(109, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Overlap horizontal (%)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 166);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(98, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Overlap vertical (%)";
            // 
            // numericUpDownOverlapV
            // 
            this.numericUpDownOverlapV.Location = new System.Drawing.Point(129, 164);
            this.numericUpDownOverlapV.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.numericUpDownOverlapV.Name = "numericUpDownOverlapV";
            this.numericUpDownOverlapV.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownOverlapV.TabIndex = 9;
            this.numericUpDownOverlapV.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownOverlapV.Value = new decimal(new int[] { 20, 0, 0, 0 });
            this.numericUpDownOverlapV.ValueChanged += new System.EventHandler(this.numericUpDownOverlapV_ValueChanged);
            // 
            // numericUpDownVideoLength
            // 
            this.numericUpDownVideoLength.Location = new System.Drawing.Point(129, 190);
            this.numericUpDownVideoLength.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericUpDownVideoLength.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownVideoLength.Name = "numericUpDownVideoLength";
            this.numericUpDownVideoLength.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownVideoLength.TabIndex = 14;
            this.numericUpDownVideoLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownVideoLength.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDownVideoLength.ValueChanged += new System.EventHandler(this.numericUpDownVideoLength_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 192);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(99, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "Video clip length (s)";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonHide,
            this.toolStripButtonCentreH,
            this.toolStripButtonCentreV,
            this.toolStripButtonSetCentre,
            this.toolStripButtonGotoCentre,
            this.toolStripButtonPreview,
            this.toolStripButtonStart,
            this.toolStripButtonStopMosaic,
            this.toolStripButtonPause,
            this.toolStripButtonAbort,
            this.toolStripButtonSTOP});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(409, 25);
            this.toolStrip1.TabIndex = 17;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.MouseEnter += new System.EventHandler(this.toolStrip1_MouseEnter);
            // 
            // toolStripButtonHide
            // 
            this.toolStripButtonHide.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonHide.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonHide.Image")));
            this.toolStripButtonHide.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonHide.Name = "toolStripButtonHide";
            this.toolStripButtonHide.Size = new System.Drawing.Size(36, 22);
            this.toolStripButtonHide.Text = "Hide";
            this.toolStripButtonHide.ToolTipText = "Hide this window";
            this.toolStripButtonHide.Click += new System.EventHandler(this.toolStripButtonHide_Click);
            // 
            // toolStripButtonCentreH
            // 
            this.toolStripButtonCentreH.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonCentreH.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCentreH.Image")));
            this.toolStripButtonCentreH.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCentreH.Name = "toolStripButtonCentreH";
            this.toolStripButtonCentreH.Size = new System.Drawing.Size(58, 22);
            this.toolStripButtonCentreH.Text = "Corner A";
            this.toolStripButtonCentreH.ToolTipText = "Set diagonal corners of mosaic";
            this.toolStripButtonCentreH.Click += new System.EventHandler(this.toolStripButtonCentreH_Click);
            // 
            // toolStripButtonCentreV
            // 
            this.toolStripButtonCentreV.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonCentreV.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCentreV.Image")));
            this.toolStripButtonCentreV.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCentreV.Name = "toolStripButtonCentreV";
            this.toolStripButtonCentreV.Size = new System.Drawing.Size(40, 22);
            this.toolStripButtonCentreV.Text = "3 or 9";
            this.toolStripButtonCentreV.ToolTipText = "Identify solar or lunar disk clock positions";
            this.toolStripButtonCentreV.Click += new System.EventHandler(this.toolStripButtonCentreV_Click);
            // 
            // toolStripButtonSetCentre
            // 
            this.toolStripButtonSetCentre.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSetCentre.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSetCentre.Image")));
            this.toolStripButtonSetCentre.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSetCentre.Name = "toolStripButtonSetCentre";
            this.toolStripButtonSetCentre.Size = new System.Drawing.Size(65, 22);
            this.toolStripButtonSetCentre.Text = "Set Centre";
            this.toolStripButtonSetCentre.ToolTipText = "Set current position as mosaic centre";
            this.toolStripButtonSetCentre.Click += new System.EventHandler(this.toolStripButtonSetCentre_Click);
            // 
            // toolStripButtonGotoCentre
            // 
            this.toolStripButtonGotoCentre.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonGotoCentre.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonGotoCentre.Image")));
            this.toolStripButtonGotoCentre.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonGotoCentre.Name = "toolStripButtonGotoCentre";
            this.toolStripButtonGotoCentre.Size = new System.Drawing.Size(78, 22);
            this.toolStripButtonGotoCentre.Text = "GoTo Centre";
            this.toolStripButtonGotoCentre.ToolTipText = "Go to mosaic centre";
            this.toolStripButtonGotoCentre.Click += new System.EventHandler(this.toolStripButtonGotoCentre_Click);
            // 
            // toolStripButtonPreview
            // 
            this.toolStripButtonPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonPreview.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPreview.Image")));
            this.toolStripButtonPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPreview.Name = "toolStripButtonPreview";
            this.toolStripButtonPreview.Size = new System.Drawing.Size(33, 22);
            this.toolStripButtonPreview.Text = "Test";
            this.toolStripButtonPreview.Visible = false;
            // 
            // toolStripButtonStart
            // 
            this.toolStripButtonStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonStart.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonStart.Image")));
            this.toolStripButtonStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonStart.Name = "toolStripButtonStart";
            this.toolStripButtonStart.Size = new System.Drawing.Size(35, 22);
            this.toolStripButtonStart.Text = "Start";
            this.toolStripButtonStart.ToolTipText = "Start recording mosaic video tiles";
            this.toolStripButtonStart.Click += new System.EventHandler(this.toolStripButtonStart_Click);
            // 
            // toolStripButtonStopMosaic
            // 
            this.toolStripButtonStopMosaic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonStopMosaic.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonStopMosaic.Image")));
            this.toolStripButtonStopMosaic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonStopMosaic.Name = "toolStripButtonStopMosaic";
            this.toolStripButtonStopMosaic.Size = new System.Drawing.Size(35, 22);
            this.toolStripButtonStopMosaic.Text = "Stop";
            this.toolStripButtonStopMosaic.ToolTipText = "Stop recording mosaic video tiles.";
            this.toolStripButtonStopMosaic.Visible = false;
            this.toolStripButtonStopMosaic.Click += new System.EventHandler(this.toolStripButtonStopMosaic_Click);
            // 
            // toolStripButtonPause
            // 
            this.toolStripButtonPause.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonPause.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPause.Image")));
            this.toolStripButtonPause.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPause.Name = "toolStripButtonPause";
            this.toolStripButtonPause.Size = new System.Drawing.Size(33, 22);
            this.toolStripButtonPause.Text = "Test";
            this.toolStripButtonPause.ToolTipText = "sync";
            this.toolStripButtonPause.Visible = false;
            this.toolStripButtonPause.Click += new System.EventHandler(this.toolStripButtonPause_Click);
            // 
            // toolStripButtonAbort
            // 
            this.toolStripButtonAbort.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonAbort.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonAbort.Image")));
            this.toolStripButtonAbort.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAbort.Name = "toolStripButtonAbort";
            this.toolStripButtonAbort.Size = new System.Drawing.Size(35, 22);
            this.toolStripButtonAbort.Text = "Stop";
            this.toolStripButtonAbort.ToolTipText = "Stop capturing mosaic.";
            this.toolStripButtonAbort.Click += new System.EventHandler(this.toolStripButtonAbort_Click);
            // 
            // toolStripButtonSTOP
            // 
            this.toolStripButtonSTOP.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSTOP.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSTOP.Image")));
            this.toolStripButtonSTOP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSTOP.Name = "toolStripButtonSTOP";
            this.toolStripButtonSTOP.Size = new System.Drawing.Size(52, 22);
            this.toolStripButtonSTOP.Text = "All Stop";
            this.toolStripButtonSTOP.ToolTipText = "Immediately stop slewing, guiding and capture";
            this.toolStripButtonSTOP.Click += new System.EventHandler(this.toolStripButtonSTOP_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusMosaic,
            this.statusLabelRow,
            this.toolStripStatusLabelCol,
            this.StatusLabelVideo,
            this.toolStripStatusLabelExp});
            this.statusStrip1.Location = new System.Drawing.Point(0, 323);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(409, 24);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 18;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusMosaic
            // 
            this.toolStripStatusMosaic.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusMosaic.Name = "toolStripStatusMosaic";
            this.toolStripStatusMosaic.Size = new System.Drawing.Size(78, 19);
            this.toolStripStatusMosaic.Spring = true;
            this.toolStripStatusMosaic.Text = "Mosaic";
            // 
            // statusLabelRow
            // 
            this.statusLabelRow.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.statusLabelRow.Name = "statusLabelRow";
            this.statusLabelRow.Size = new System.Drawing.Size(78, 19);
            this.statusLabelRow.Spring = true;
            this.statusLabelRow.Text = "Row";
            // 
            // toolStripStatusLabelCol
            // 
            this.toolStripStatusLabelCol.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelCol.Name = "toolStripStatusLabelCol";
            this.toolStripStatusLabelCol.Size = new System.Drawing.Size(78, 19);
            this.toolStripStatusLabelCol.Spring = true;
            this.toolStripStatusLabelCol.Text = "Column";
            // 
            // StatusLabelVideo
            // 
            this.StatusLabelVideo.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusLabelVideo.Name = "StatusLabelVideo";
            this.StatusLabelVideo.Size = new System.Drawing.Size(78, 19);
            this.StatusLabelVideo.Spring = true;
            this.StatusLabelVideo.Text = "Video";
            // 
            // toolStripStatusLabelExp
            // 
            this.toolStripStatusLabelExp.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelExp.Name = "toolStripStatusLabelExp";
            this.toolStripStatusLabelExp.Size = new System.Drawing.Size(78, 19);
            this.toolStripStatusLabelExp.Spring = true;
            this.toolStripStatusLabelExp.Text = "Exposure";
            // 
            // timerMosaic
            // 
            this.timerMosaic.Interval = 1000;
            this.timerMosaic.Tick += new System.EventHandler(this.timerMosaic_Tick);
            // 
            // statusStrip2
            // 
            this.statusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBarLevel,
            this.toolStripStatusLabelLevel});
            this.statusStrip2.Location = new System.Drawing.Point(0, 301);
            this.statusStrip2.Name = "statusStrip2";
            this.statusStrip2.Size = new System.Drawing.Size(409, 22);
            this.statusStrip2.SizingGrip = false;
            this.statusStrip2.TabIndex = 19;
            this.statusStrip2.Text = "statusStrip2";
            // 
            // toolStripProgressBarLevel
            // 
            this.toolStripProgressBarLevel.AutoSize = false;
            this.toolStripProgressBarLevel.Maximum = 255;
            this.toolStripProgressBarLevel.Name = "toolStripProgressBarLevel";
            this.toolStripProgressBarLevel.Size = new System.Drawing.Size(300, 16);
            this.toolStripProgressBarLevel.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // toolStripStatusLabelLevel
            // 
            this.toolStripStatusLabelLevel.Name = "toolStripStatusLabelLevel";
            this.toolStripStatusLabelLevel.Size = new System.Drawing.Size(34, 17);
            this.toolStripStatusLabelLevel.Text = "Level";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 62);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(86, 13);
            this.label7.TabIndex = 22;
            this.label7.Text = "Pause (seconds)";
            // 
            // numericUpDownPause
            // 
            this.numericUpDownPause.Location = new System.Drawing.Point(129, 60);
            this.numericUpDownPause.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDownPause.Name = "numericUpDownPause";
            this.numericUpDownPause.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownPause.TabIndex = 21;
            this.numericUpDownPause.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // checkBoxExposure
            // 
            this.checkBoxExposure.AutoSize = true;
            this.checkBoxExposure.Location = new System.Drawing.Point(15, 220);
            this.checkBoxExposure.Name = "checkBoxExposure";
            this.checkBoxExposure.Size = new System.Drawing.Size(145, 30);
            this.checkBoxExposure.TabIndex = 23;
            this.checkBoxExposure.Text = "Apply options on \r\nexposure settings dialog?";
            this.checkBoxExposure.UseVisualStyleBackColor = true;
            // 
            // timerPause
            // 
            this.timerPause.Interval = 1000;
            this.timerPause.Tick += new System.EventHandler(this.timerPause_Tick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox1.Location = new System.Drawing.Point(196, 34);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(200, 200);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 24;
            this.pictureBox1.TabStop = false;
            // 
            // checkBoxInvert
            // 
            this.checkBoxInvert.AutoSize = true;
            this.checkBoxInvert.Location = new System.Drawing.Point(15, 247);
            this.checkBoxInvert.Name = "checkBoxInvert";
            this.checkBoxInvert.Size = new System.Drawing.Size(84, 17);
            this.checkBoxInvert.TabIndex = 25;
            this.checkBoxInvert.Text = "Invert rows?";
            this.checkBoxInvert.UseVisualStyleBackColor = true;
            // 
            // checkBoxRotate
            // 
            this.checkBoxRotate.AutoSize = true;
            this.checkBoxRotate.Location = new System.Drawing.Point(15, 281);
            this.checkBoxRotate.Name = "checkBoxRotate";
            this.checkBoxRotate.Size = new System.Drawing.Size(125, 17);
            this.checkBoxRotate.TabIndex = 26;
            this.checkBoxRotate.Text = "Rotate preview tiles?";
            this.checkBoxRotate.UseVisualStyleBackColor = true;
            // 
            // checkBoxInvertCols
            // 
            this.checkBoxInvertCols.AutoSize = true;
            this.checkBoxInvertCols.Location = new System.Drawing.Point(15, 263);
            this.checkBoxInvertCols.Name = "checkBoxInvertCols";
            this.checkBoxInvertCols.Size = new System.Drawing.Size(101, 17);
            this.checkBoxInvertCols.TabIndex = 27;
            this.checkBoxInvertCols.Text = "Invert columns?";
            this.checkBoxInvertCols.UseVisualStyleBackColor = true;
            // 
            // Mosaic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(409, 347);
            this.ControlBox = false;
            this.Controls.Add(this.checkBoxInvertCols);
            this.Controls.Add(this.checkBoxRotate);
            this.Controls.Add(this.checkBoxInvert);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.checkBoxExposure);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.numericUpDownPause);
            this.Controls.Add(this.statusStrip2);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.numericUpDownVideoLength);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numericUpDownOverlapV);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numericUpDownOverlapH);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericUpDownHeight);
            this.Controls.Add(this.numericUpDownWidth);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDownMosaics);
            this.Name = "Mosaic";
            this.Text = "GEM Mosaic Control Panel";
            this.Load += new System.EventHandler(this.Mosaic_Load);
            this.Shown += new System.EventHandler(this.Mosaic_Shown);
            this.MouseEnter += new System.EventHandler(this.Mosaic_MouseEnter);
            this.Resize += new System.EventHandler(this.Mosaic_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMosaics)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOverlapH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOverlapV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVideoLength)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.statusStrip2.ResumeLayout(false);
            this.statusStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPause)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.NumericUpDown numericUpDownWidth;
        public System.Windows.Forms.NumericUpDown numericUpDownHeight;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.NumericUpDown numericUpDownOverlapH;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.NumericUpDown numericUpDownOverlapV;
        public System.Windows.Forms.NumericUpDown numericUpDownMosaics;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.NumericUpDown numericUpDownVideoLength;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonHide;
        private System.Windows.Forms.ToolStripButton toolStripButtonSTOP;
        private System.Windows.Forms.ToolStripButton toolStripButtonCentreH;
        private System.Windows.Forms.ToolStripButton toolStripButtonCentreV;
        private System.Windows.Forms.ToolStripButton toolStripButtonGotoCentre;
        private System.Windows.Forms.ToolStripButton toolStripButtonAbort;
        private System.Windows.Forms.ToolStripStatusLabel statusLabelRow;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelCol;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabelVideo;
        public System.Windows.Forms.ToolStripButton toolStripButtonStart;
        public System.Windows.Forms.Timer timerMosaic;
        private System.Windows.Forms.StatusStrip statusStrip2;
        public System.Windows.Forms.ToolStripProgressBar toolStripProgressBarLevel;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelLevel;
        public System.Windows.Forms.ToolStripButton toolStripButtonPause;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.NumericUpDown numericUpDownPause;
        public System.Windows.Forms.ToolStripButton toolStripButtonPreview;
        public System.Windows.Forms.CheckBox checkBoxExposure;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusMosaic;
        private System.Windows.Forms.ToolStripButton toolStripButtonSetCentre;
        private System.Windows.Forms.Timer timerPause;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelExp;
        public System.Windows.Forms.CheckBox checkBoxInvert;
        public System.Windows.Forms.ToolStripButton toolStripButtonStopMosaic;
        public System.Windows.Forms.CheckBox checkBoxRotate;
        public System.Windows.Forms.CheckBox checkBoxInvertCols;
    }
}
