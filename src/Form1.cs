/*
 * Runs the main window of a video astronomy program. It opens a DirectShow camera into a preview
 * drawn in pictureBoxVideo, and its constructor creates each tool window once, passing each a
 * reference back to this form. Status, warning and error text all go through one status label that
 * also feeds the log. Shared state lives in public fields: the previewer, the zoom and frame size
 * that updateGUI turns into the picture size, and the logging flag that log checks before each
 * write. Two designer timers drive the periodic work: one saves screenshots, and the other,
 * enabled from the start at 100 ms, reads the video level.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using DirectShowLib;

namespace DSR3
{
    /// <summary>
    /// Main window: the live video, the toolbar that opens the tool windows, the status strip and
    /// the log.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// Scale from frame pixels to screen pixels; the zoom buttons double or halve it, so
        /// presses go 1 → 2 → 4 or 1 → 0.5 → 0.25.
        /// </summary>
        public float zoom = 1;
        /// <summary>
        /// Frame size used before any camera is opened; openCamera overwrites both with the
        /// previewer's frame size.
        /// </summary>
        public int videoWidth = 640;
        public int videoHeight = 480;
        /// <summary>
        /// Number of the next screenshot file.
        /// </summary>
        public int screenshot = 1;
        public bool displayRA = true;
        public bool guiding;
        public bool logging;
        /// <summary>
        /// Open only while logging is true; log never touches it otherwise.
        /// </summary>
        public StreamWriter logFile;
        public string userFilePath;
        /// <summary>
        /// Where screenshots are saved; starts as the user folder and changes only when the folder
        /// dialog returns OK.
        /// </summary>
        public string topFolderCapture;
        public string videoFolder;
        public VideoPreview m_Previewer;
        /// <summary>
        /// The chosen camera, null until one is chosen.
        /// </summary>
        public DsDevice m_dev;
        public ScreenCapture sc = new ScreenCapture();
        public ScopeForm scopeForm;
        public GuideForm guideForm;
        public GuideForm2 guideForm2;
        public formExposure exposureForm;
        public Mosaic mosaicSettings;
        public formVideo videoSettings;
        public formHistogram histogram;
        public FormGraph graphForm;
        public formRecticle recticle;
        public SettingsForm settingsForm;

        public Form1()
        {
            InitializeComponent();
            try
            {
                // The user folder is Documents\DSR3; CreateDirectory leaves an existing folder as
                // it is, so repeat starts need no check.
                userFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "DSR3");
                Directory.CreateDirectory(userFilePath);
                topFolderCapture = userFilePath;
                // Each window's constructor finds the windows made before it. The settings window
                // comes last: it loads the default profile into all the others.
                scopeForm = new ScopeForm(this);
                guideForm = new GuideForm(this);
                guideForm2 = new GuideForm2(this);
                exposureForm = new formExposure(this);
                mosaicSettings = new Mosaic(this);
                videoSettings = new formVideo(this);
                histogram = new formHistogram(this);
                graphForm = new FormGraph(this);
                recticle = new formRecticle(this);
                settingsForm = new SettingsForm(this);
                // Saved startup options act like pressing the buttons: a checked log box opens a
                // log at once, and a checked capture box puts up the folder dialog during
                // construction.
                if (settingsForm.checkBoxLog.Checked)
                    toolStripButtonLog_Click(this, null);
                if (settingsForm.checkBoxCapture.Checked)
                    toolStripButtonFolder_Click(this, null);
            }
            catch (Exception ex)
            {
                // If a window constructor throws, the windows after it are not created; the error
                // shows in the status strip, and log writes nothing unless logging was already on.
                errorMessage(ex.Message);
                log(ex.ToString());
            }
        }

        #region messages

        /// <summary>
        /// Appends a time-stamped line to the log file while logging, and does nothing otherwise.
        /// </summary>
        public void log(string text)
        {
            // Messages raised before a log is started, or after it stops, are dropped rather than
            // kept for later.
            if (!logging) return;
            logFile.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + text);
        }

        public void statusMessage(string text)
        {
            showMessage(text, SystemColors.ControlText);
        }

        public void warningMessage(string text)
        {
            showMessage(text, Color.Orange);
        }

        public void errorMessage(string text)
        {
            showMessage(text, Color.Red);
        }

        /// <summary>
        /// Status, warning and error messages all pass through here, so while logging is on each of
        /// them is recorded with its time stamp.
        /// </summary>
        private void showMessage(string text, Color color)
        {
            toolStripStatusLabelMessage.ForeColor = color;
            toolStripStatusLabelMessage.Text = text;
            log(text);
        }

        #endregion messages

        /// <summary>
        /// Sizes the video to the camera's frame at the current zoom.
        /// </summary>
        public void updateGUI()
        {
            try
            {
                // Example: a 640×480 frame at zoom 2 gives a 1280×960 picture, which the
                // auto-scrolling panel lets the user scroll; at zoom 0.5 it gives 320×240. The int
                // cast drops any fraction.
                pictureBoxVideo.Size = new Size((int)(videoWidth * zoom), (int)(videoHeight * zoom));
                pictureBoxVideo.Invalidate();
                recticle.reDraw();
            }
            catch (Exception ex)
            {
                errorMessage(ex.Message);
                log(ex.ToString());
            }
        }

        /// <summary>
        /// Immediately stop slewing, guiding and capture.
        /// </summary>
        public void allStop()
        {
            // The steps share one try block, so a throw in any step skips the steps after it and
            // is reported as an error instead of the "All stop." warning.
            try
            {
                if (scopeForm.scope != null)
                    scopeForm.scope.AbortSlew();
                // Both guider windows get their stop call whenever either the guiding flag or the
                // second guider's monitoring flag is set.
                if (guiding || guideForm2.monitoring)
                {
                    guideForm.toolStripButtonStopGuiding_Click(this, null);
                    guideForm2.toolStripButtonStopGuiding_Click(this, null);
                }
                mosaicSettings.toolStripButtonAbort_Click(this, null);
                if (m_Previewer != null)
                    m_Previewer.StopCapture();
                timerScreenShot.Stop();
                toolStripButtonScreenshots.Checked = false;
                warningMessage("All stop.");
            }
            catch (Exception ex)
            {
                errorMessage(ex.Message);
                log(ex.ToString());
            }
        }

        #region buttons

        private void toolStripDropDownButtonCamera_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                // The list is rebuilt on each opening, so cameras plugged in since the last
                // opening appear and earlier items are not duplicated.
                toolStripDropDownButtonCamera.DropDownItems.Clear();
                foreach (DsDevice device in DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice))
                {
                    ToolStripItem item = toolStripDropDownButtonCamera.DropDownItems.Add(device.Name);
                    // The device rides in the item's Tag; cameraItem_Click casts it back and
                    // passes it to openCamera.
                    item.Tag = device;
                    item.Click += cameraItem_Click;
                }
            }
            catch (Exception ex)
            {
                errorMessage(ex.Message);
                log(ex.ToString());
            }
        }

        private void cameraItem_Click(object sender, EventArgs e)
        {
            try
            {
                openCamera((DsDevice)((ToolStripItem)sender).Tag);
            }
            catch (Exception ex)
            {
                errorMessage(ex.Message);
                log(ex.ToString());
            }
        }

        /// <summary>
        /// Starts the live preview of the chosen camera and sizes the video to its frames.
        /// </summary>
        public void openCamera(DsDevice device)
        {
            // Only one previewer is kept: the old one is disposed before the new one takes over
            // the picture box.
            if (m_Previewer != null)
                m_Previewer.Dispose();
            m_dev = device;
            m_Previewer = new VideoPreview(device, pictureBoxVideo);
            // The picture box is sized from the camera's own frame size rather than the 640×480
            // default.
            videoWidth = m_Previewer.FrameSize.Width;
            videoHeight = m_Previewer.FrameSize.Height;
            updateGUI();
            // The exposure window reads the camera type first, then builds its camera controls.
            exposureForm.getCameraType();
            exposureForm.setupCameraBoxes();
            statusMessage("Camera chosen: " + device.Name);
        }

        /// <summary>
        /// Asks for the folder that captures go to.
        /// </summary>
        public void toolStripButtonFolder_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                fbd.Description = "Choose the capture folder";
                // The dialog opens at the current folder; cancelling leaves topFolderCapture
                // unchanged.
                fbd.SelectedPath = topFolderCapture;
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    topFolderCapture = fbd.SelectedPath;
                    statusMessage("Capture folder: " + topFolderCapture);
                }
            }
            catch (Exception ex)
            {
                errorMessage(ex.Message);
                log(ex.ToString());
            }
        }

        /// <summary>
        /// Starts a new time-stamped log file, or stops and closes the open one.
        /// </summary>
        public void toolStripButtonLog_Click(object sender, EventArgs e)
        {
            try
            {
                if (!logging)
                {
                    // The name carries a fourteen-digit year-to-second stamp, so two starts within
                    // the same second share one name; the append flag then adds to that file
                    // instead of replacing it.
                    logFile = new StreamWriter(Path.Combine(userFilePath, "DSR3 log " + DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt"), true);
                    // AutoFlush writes each line through at once, so the file holds every line
                    // logged so far even if the program stops abruptly.
                    logFile.AutoFlush = true;
                    logging = true;
                    statusMessage("Log started.");
                }
                else
                {
                    // The message goes out while logging is still true, so "Log stopped." is the
                    // last line written before the file closes.
                    statusMessage("Log stopped.");
                    logging = false;
                    logFile.Close();
                }
                toolStripButtonLog.Checked = logging;
            }
            catch (Exception ex)
            {
                errorMessage(ex.Message);
                log(ex.ToString());
            }
        }

        private void toolStripButtonScreenshots_Click(object sender, EventArgs e)
        {
            try
            {
                // The button's check mark and the message both follow the timer's new state; with
                // the designer interval the message reads "Screenshots every 60000 ms."
                timerScreenShot.Enabled = !timerScreenShot.Enabled;
                toolStripButtonScreenshots.Checked = timerScreenShot.Enabled;
                statusMessage(timerScreenShot.Enabled ? "Screenshots every " + timerScreenShot.Interval + " ms." : "Screenshots stopped.");
            }
            catch (Exception ex)
            {
                errorMessage(ex.Message);
                log(ex.ToString());
            }
        }

        /// <summary>
        /// Saves a numbered PNG of the video window into the capture folder.
        /// </summary>
        private void timerScreenShot_Tick(object sender, EventArgs e)
        {
            try
            {
                // The counter is padded to five digits, so screenshot 7 is saved as "Screenshot
                // 00007.png"; from 100000 on the name simply grows a digit.
                string file = Path.Combine(topFolderCapture, "Screenshot " + screenshot.ToString("00000") + ".png");
                using (Image bm = sc.CaptureWindow(pictureBoxVideo.Handle))
                {
                    bm.Save(file, ImageFormat.Png);
                }
                // The counter advances only after a successful save, so a failed tick retries the
                // same number next time.
                screenshot++;
                statusMessage("Saved " + file);
            }
            catch (Exception ex)
            {
                errorMessage(ex.Message);
                log(ex.ToString());
            }
        }

        /// <summary>
        /// Takes the level and histogram of the video while a camera runs, and shows the level in the
        /// exposure and mosaic windows.
        /// </summary>
        private void timerLevel_Tick(object sender, EventArgs e)
        {
            try
            {
                // This runs every 100 ms from startup, so it returns quietly until a camera is
                // open and has delivered a frame.
                if (m_Previewer == null || m_Previewer.frame == null) return;
                histogram.update(m_Previewer.frame);
                // The chained assignment sets the mosaic bar first and gives the exposure bar the
                // same value; a value outside a bar's Minimum to Maximum makes the setter throw,
                // and the catch below reports it.
                exposureForm.toolStripProgressBarLevel.Value = mosaicSettings.toolStripProgressBarLevel.Value = (int)histogram.meanRGB;
            }
            catch (Exception ex)
            {
                errorMessage(ex.Message);
                log(ex.ToString());
            }
        }

        private void toolStripButtonScope_Click(object sender, EventArgs e)
        {
            scopeForm.Show();
        }

        /// <summary>
        /// Shows the autoguider version that the settings window chooses.
        /// </summary>
        private void toolStripButtonGuide_Click(object sender, EventArgs e)
        {
            // A guider setting of exactly 1 opens the first autoguider window; any other value
            // opens the second.
            if (settingsForm.numericUpDownGuider.Value == 1)
                guideForm.Show();
            else
                guideForm2.Show();
        }

        private void toolStripButtonExposure_Click(object sender, EventArgs e)
        {
            exposureForm.Show();
        }

        private void toolStripButtonMosaic_Click(object sender, EventArgs e)
        {
            mosaicSettings.Show();
        }

        private void toolStripButtonGraph_Click(object sender, EventArgs e)
        {
            graphForm.Show();
        }

        private void toolStripButtonSettings_Click(object sender, EventArgs e)
        {
            settingsForm.Show();
        }

        /// <summary>
        /// Shows or hides the centre cross over the video.
        /// </summary>
        private void toolStripButtonReticle_Click(object sender, EventArgs e)
        {
            // display is reset to 0 on every press, before the visibility flips.
            recticle.display = 0;
            recticle.Visible = !recticle.Visible;
        }

        private void toolStripButtonVideo_Click(object sender, EventArgs e)
        {
            videoSettings.Show();
        }

        private void toolStripButtonHistogram_Click(object sender, EventArgs e)
        {
            histogram.Show();
        }

        private void toolStripButtonZoomIn_Click(object sender, EventArgs e)
        {
            // Each press doubles zoom; updateGUI then resizes the picture to match.
            zoom *= 2;
            updateGUI();
        }

        private void toolStripButtonZoomOut_Click(object sender, EventArgs e)
        {
            // Each press halves zoom, e.g. 1 → 0.5 → 0.25, and the picture shrinks with it.
            zoom /= 2;
            updateGUI();
        }

        private void toolStripButtonSTOP_Click(object sender, EventArgs e)
        {
            allStop();
        }

        #endregion buttons

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The previewer is released first, then an open log is closed through the toggle
                // so that its closing line is written.
                if (m_Previewer != null)
                    m_Previewer.Dispose();
                if (logging)
                    toolStripButtonLog_Click(this, null);
            }
            catch (Exception ex)
            {
                // Errors here only reach the status strip.
                errorMessage(ex.Message);
            }
        }
    }
}
