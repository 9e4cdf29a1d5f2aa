namespace DSR3
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripDropDownButtonCamera = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripButtonFolder = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLog = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonScreenshots = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonZoomIn = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonZoomOut = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSTOP = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonGraph = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSettings = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonReticle = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonScope = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonGuide = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExposure = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMosaic = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonVideo = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonHistogram = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabelSettings = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelCores = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelAz = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelRA = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelDecl = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelVideo = new System.Windows.Forms.Panel();
            this.pictureBoxVideo = new System.Windows.Forms.PictureBox();
            this.timerScreenShot = new System.Windows.Forms.Timer(this.components);
            this.timerPause = new System.Windows.Forms.Timer(this.components);
            this.timerLevel = new System.Windows.Forms.Timer(this.components);
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panelVideo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVideo)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButtonCamera,
            this.toolStripButtonFolder,
            this.toolStripButtonLog,
            this.toolStripButtonScreenshots,
            this.toolStripButtonZoomIn,
            this.toolStripButtonZoomOut,
            this.toolStripButtonScope,
            this.toolStripButtonGuide,
            this.toolStripButtonExposure,
            this.toolStripButtonMosaic,
            this.toolStripButtonVideo,
            this.toolStripButtonHistogram,
            this.toolStripButtonGraph,
            this.toolStripButtonSettings,
            this.toolStripButtonReticle,
            this.toolStripButtonSTOP});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(800, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // toolStripDropDownButtonCamera
            // 
            this.toolStripDropDownButtonCamera.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButtonCamera.Name = "toolStripDropDownButtonCamera";
            this.toolStripDropDownButtonCamera.Text = "Camera";
            this.toolStripDropDownButtonCamera.ToolTipText = "Choose the video camera";
            this.toolStripDropDownButtonCamera.DropDownOpening += new System.EventHandler(this.toolStripDropDownButtonCamera_DropDownOpening);
            // 
            // toolStripButtonFolder
            // 
            this.toolStripButtonFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonFolder.Name = "toolStripButtonFolder";
            this.toolStripButtonFolder.Text = "Folder";
            this.toolStripButtonFolder.ToolTipText = "Choose the capture folder";
            this.toolStripButtonFolder.Click += new System.EventHandler(this.toolStripButtonFolder_Click);
            // 
            // toolStripButtonLog
            // 
            this.toolStripButtonLog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonLog.Name = "toolStripButtonLog";
            this.toolStripButtonLog.Text = "Log";
            this.toolStripButtonLog.ToolTipText = "Start or stop the log file";
            this.toolStripButtonLog.Click += new System.EventHandler(this.toolStripButtonLog_Click);
            // 
            // toolStripButtonScreenshots
            // 
            this.toolStripButtonScreenshots.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonScreenshots.Name = "toolStripButtonScreenshots";
            this.toolStripButtonScreenshots.Text = "Screenshots";
            this.toolStripButtonScreenshots.ToolTipText = "Start or stop timed screenshots of the video";
            this.toolStripButtonScreenshots.Click += new System.EventHandler(this.toolStripButtonScreenshots_Click);
            // 
            // toolStripButtonZoomIn
            // 
            this.toolStripButtonZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonZoomIn.Name = "toolStripButtonZoomIn";
            this.toolStripButtonZoomIn.Text = "Zoom+";
            this.toolStripButtonZoomIn.Click += new System.EventHandler(this.toolStripButtonZoomIn_Click);
            // 
            // toolStripButtonZoomOut
            // 
            this.toolStripButtonZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonZoomOut.Name = "toolStripButtonZoomOut";
            this.toolStripButtonZoomOut.Text = "Zoom-";
            this.toolStripButtonZoomOut.Click += new System.EventHandler(this.toolStripButtonZoomOut_Click);
            // 
            // toolStripButtonSTOP
            // 
            this.toolStripButtonSTOP.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSTOP.ForeColor = System.Drawing.Color.Red;
            this.toolStripButtonSTOP.Name = "toolStripButtonSTOP";
            this.toolStripButtonSTOP.Text = "All Stop";
            this.toolStripButtonSTOP.ToolTipText = "Immediately stop slewing, guiding and capture";
            this.toolStripButtonSTOP.Click += new System.EventHandler(this.toolStripButtonSTOP_Click);
            // 
            // toolStripButtonHistogram
            // 
            this.toolStripButtonHistogram.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonHistogram.Name = "toolStripButtonHistogram";
            this.toolStripButtonHistogram.Text = "Histogram";
            this.toolStripButtonHistogram.ToolTipText = "Show the histogram window";
            this.toolStripButtonHistogram.Click += new System.EventHandler(this.toolStripButtonHistogram_Click);
            // 
            // toolStripButtonVideo
            // 
            this.toolStripButtonVideo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonVideo.Name = "toolStripButtonVideo";
            this.toolStripButtonVideo.Text = "Video";
            this.toolStripButtonVideo.ToolTipText = "Show the video settings window";
            this.toolStripButtonVideo.Click += new System.EventHandler(this.toolStripButtonVideo_Click);
            // 
            // toolStripButtonMosaic
            // 
            this.toolStripButtonMosaic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonMosaic.Name = "toolStripButtonMosaic";
            this.toolStripButtonMosaic.Text = "Mosaic";
            this.toolStripButtonMosaic.ToolTipText = "Show the mosaic window";
            this.toolStripButtonMosaic.Click += new System.EventHandler(this.toolStripButtonMosaic_Click);
            // 
            // toolStripButtonExposure
            // 
            this.toolStripButtonExposure.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonExposure.Name = "toolStripButtonExposure";
            this.toolStripButtonExposure.Text = "Exposure";
            this.toolStripButtonExposure.ToolTipText = "Show the exposure window";
            this.toolStripButtonExposure.Click += new System.EventHandler(this.toolStripButtonExposure_Click);
            // 
            // toolStripButtonGuide
            // 
            this.toolStripButtonGuide.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonGuide.Name = "toolStripButtonGuide";
            this.toolStripButtonGuide.Text = "Guide";
            this.toolStripButtonGuide.ToolTipText = "Show the autoguider window";
            this.toolStripButtonGuide.Click += new System.EventHandler(this.toolStripButtonGuide_Click);
            // 
            // toolStripButtonScope
            // 
            this.toolStripButtonScope.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonScope.Name = "toolStripButtonScope";
            this.toolStripButtonScope.Text = "Scope";
            this.toolStripButtonScope.ToolTipText = "Show the telescope window";
            this.toolStripButtonScope.Click += new System.EventHandler(this.toolStripButtonScope_Click);
            // 
            // toolStripButtonReticle
            // 
            this.toolStripButtonReticle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonReticle.Name = "toolStripButtonReticle";
            this.toolStripButtonReticle.Text = "Reticle";
            this.toolStripButtonReticle.ToolTipText = "Show or hide the reticle over the video";
            this.toolStripButtonReticle.Click += new System.EventHandler(this.toolStripButtonReticle_Click);
            // 
            // toolStripButtonSettings
            // 
            this.toolStripButtonSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSettings.Name = "toolStripButtonSettings";
            this.toolStripButtonSettings.Text = "Settings";
            this.toolStripButtonSettings.ToolTipText = "Show the settings window";
            this.toolStripButtonSettings.Click += new System.EventHandler(this.toolStripButtonSettings_Click);
            // 
            // toolStripButtonGraph
            // 
            this.toolStripButtonGraph.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonGraph.Name = "toolStripButtonGraph";
            this.toolStripButtonGraph.Text = "Graph";
            this.toolStripButtonGraph.ToolTipText = "Show the guiding history graph";
            this.toolStripButtonGraph.Click += new System.EventHandler(this.toolStripButtonGraph_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelMessage,
            this.toolStripProgressBar1,
            this.toolStripStatusLabelSettings,
            this.toolStripStatusLabelCores,
            this.toolStripStatusLabelAz,
            this.statusLabelRA,
            this.statusLabelDecl});
            this.statusStrip1.Location = new System.Drawing.Point(0, 578);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(800, 22);
            this.statusStrip1.TabIndex = 1;
            // 
            // toolStripStatusLabelMessage
            // 
            this.toolStripStatusLabelMessage.Name = "toolStripStatusLabelMessage";
            this.toolStripStatusLabelMessage.Spring = true;
            this.toolStripStatusLabelMessage.Text = "Ready";
            this.toolStripStatusLabelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
            // 
            // toolStripStatusLabelSettings
            // 
            this.toolStripStatusLabelSettings.Name = "toolStripStatusLabelSettings";
            this.toolStripStatusLabelSettings.Text = "Settings";
            // 
            // toolStripStatusLabelCores
            // 
            this.toolStripStatusLabelCores.Name = "toolStripStatusLabelCores";
            this.toolStripStatusLabelCores.Text = "Cores";
            // 
            // toolStripStatusLabelAz
            // 
            this.toolStripStatusLabelAz.Name = "toolStripStatusLabelAz";
            this.toolStripStatusLabelAz.Text = "Az";
            // 
            // statusLabelRA
            // 
            this.statusLabelRA.Name = "statusLabelRA";
            this.statusLabelRA.Text = "RA";
            // 
            // statusLabelDecl
            // 
            this.statusLabelDecl.Name = "statusLabelDecl";
            this.statusLabelDecl.Text = "Decl";
            // 
            // panelVideo
            // 
            this.panelVideo.AutoScroll = true;
            this.panelVideo.BackColor = System.Drawing.Color.Black;
            this.panelVideo.Controls.Add(this.pictureBoxVideo);
            this.panelVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelVideo.Location = new System.Drawing.Point(0, 25);
            this.panelVideo.Name = "panelVideo";
            this.panelVideo.Size = new System.Drawing.Size(800, 553);
            this.panelVideo.TabIndex = 2;
            // 
            // pictureBoxVideo
            // 
            this.pictureBoxVideo.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxVideo.Name = "pictureBoxVideo";
            this.pictureBoxVideo.Size = new System.Drawing.Size(640, 480);
            this.pictureBoxVideo.TabIndex = 0;
            this.pictureBoxVideo.TabStop = false;
            // 
            // timerScreenShot
            // 
            this.timerScreenShot.Interval = 60000;
            this.timerScreenShot.Tick += new System.EventHandler(this.timerScreenShot_Tick);
            // 
            // timerPause
            // 
            this.timerPause.Interval = 1000;
            // 
            // timerLevel
            // 
            this.timerLevel.Enabled = true;
            this.timerLevel.Interval = 100;
            this.timerLevel.Tick += new System.EventHandler(this.timerLevel_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1060, 640);
            this.Controls.Add(this.panelVideo);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "Form1";
            this.Text = "DSR3 video astronomy";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panelVideo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVideo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonCamera;
        private System.Windows.Forms.ToolStripButton toolStripButtonFolder;
        private System.Windows.Forms.ToolStripButton toolStripButtonLog;
        private System.Windows.Forms.ToolStripButton toolStripButtonScreenshots;
        private System.Windows.Forms.ToolStripButton toolStripButtonZoomIn;
        private System.Windows.Forms.ToolStripButton toolStripButtonZoomOut;
        private System.Windows.Forms.ToolStripButton toolStripButtonSTOP;
        private System.Windows.Forms.ToolStripButton toolStripButtonGraph;
        private System.Windows.Forms.ToolStripButton toolStripButtonSettings;
        private System.Windows.Forms.ToolStripButton toolStripButtonReticle;
        private System.Windows.Forms.ToolStripButton toolStripButtonScope;
        private System.Windows.Forms.ToolStripButton toolStripButtonGuide;
        private System.Windows.Forms.ToolStripButton toolStripButtonExposure;
        private System.Windows.Forms.ToolStripButton toolStripButtonMosaic;
        private System.Windows.Forms.ToolStripButton toolStripButtonVideo;
        private System.Windows.Forms.ToolStripButton toolStripButtonHistogram;
        private System.Windows.Forms.StatusStrip statusStrip1;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelMessage;
        public System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelSettings;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelCores;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelAz;
        public System.Windows.Forms.ToolStripStatusLabel statusLabelRA;
        public System.Windows.Forms.ToolStripStatusLabel statusLabelDecl;
        public System.Windows.Forms.Panel panelVideo;
        public System.Windows.Forms.PictureBox pictureBoxVideo;
        public System.Windows.Forms.Timer timerScreenShot;
        public System.Windows.Forms.Timer timerPause;
        private System.Windows.Forms.Timer timerLevel;
    }
}
