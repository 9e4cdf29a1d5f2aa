/*
 * Saves and restores the application's user settings as a plain text file with one value per line,
 * reading controls and fields on the owning main form and its child forms. saveSettingsFile writes
 * the values in a fixed order under section header lines, and loadSettingsFile reads them back in
 * exactly that order, skipping each header, so the two methods must always be changed together. On
 * construction the form makes sure a default settings file exists in the owner's user folder,
 * writing one from the current control state if needed, and then loads it. Tool strip buttons load
 * or save named or default files, delete the default file, pick the capture folder and stop
 * everything. The core count and screenshot period controls push their values straight into the
 * owner, and every handler reports errors through the owner's errorMessage and log instead of
 * letting them escape.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace DSR3
{
    public partial class SettingsForm : Form
    {
        /// <summary>
        /// Builds the form, ensures the default settings file exists, applies it, and then caps the
        /// core count at this machine's processor count.
        /// </summary>
        public SettingsForm(Form1 Form1)
        {
            try
            {                
                // owner is set before InitializeComponent so that the catch block below can report
                // through it even if building the controls throws.
                owner = Form1;
                this.Owner = owner;
                
                InitializeComponent();
                // Copies the left padding into the right-hand slot of the status strip's padding,
                // so both sides get the same inset.
                statusStrip1.Padding = new Padding(statusStrip1.Padding.Left, statusStrip1.Padding.Top, statusStrip1.Padding.Left, statusStrip1.Padding.Bottom);                

                // When no default file exists yet, one is written from whatever the controls on
                // all forms hold at this moment, so the load that follows always has a file to
                // read.
                string f = Path.Combine(owner.userFilePath, "DSSR_DefaultSettings.txt");
                if (!File.Exists(f))
                    saveSettingsFile(f, false);
                // Going through the click handler means a failed load is caught and reported
                // there, and construction carries on with whatever controls were already set. The
                // field e is never assigned, so null is passed.
                toolStripButtonLoadDefault_Click(this, e);

                // This runs after the load, so the first load still sees the designer's default
                // maximum. If the loaded core count is above the processor count, NumericUpDown
                // lowers Value to the new Maximum.
                numericUpDownCores.Maximum = System.Environment.ProcessorCount;
                // Called directly so the owner's cores status label is filled in even when Value
                // did not change.
                numericUpDownCores_ValueChanged(this, null);                
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }       

        /// <summary>
        /// Base name, without folder or extension, of the last file that loaded completely. It is
        /// set only at the end of a successful load.
        /// </summary>
        public string settingsFileName;

        /// <summary>
        /// Main form whose fields and child forms supply every saved value and receive every loaded
        /// one.
        /// </summary>
        private Form1 owner;
        /// <summary>
        /// Never assigned in this class, so it is always null.
        /// </summary>
        private EventArgs e;

        #region startup

        /// <summary>
        /// Writes every setting, one per line, in the order loadSettingsFile reads them. With
        /// append false it creates or overwrites settingsFile. With append true it ignores
        /// settingsFile and writes the same block into the owner's open log between two dashed
        /// lines.
        /// </summary>
        public void saveSettingsFile(string settingsFile, bool append)
        {
            try
            {
                // In append mode the writer is the owner's log, which this method does not own.
                // That is why only the writer opened here is closed at the end.
                StreamWriter sw = null;
                if (!append)
                    sw = new StreamWriter(settingsFile);
                else
                {
                    sw = owner.logFile;
                    sw.WriteLine("-------------------------------------------------------------------------");
                }
                // Each section starts with a header line that the loader reads and discards
                // without checking, so a header's text can change but it cannot be removed.
                sw.WriteLine("// settings form ---------------------------");
                sw.WriteLine(owner.topFolderCapture);
                // bool values are written as "True" or "False". Boolean.Parse ignores case, so the
                // lowercase histogram flag further down parses the same way.
                sw.WriteLine(checkBoxVideos.Checked);
                sw.WriteLine(checkBoxSnapshots.Checked);
                sw.WriteLine(checkBoxLog.Checked);

                sw.WriteLine("// recticle ---------------------------");
                // Colors are stored as a signed ARGB integer. Opaque colors have alpha 255, which
                // sets the top bit, so they come out negative, for example opaque white is -1.
                // Int32.Parse reads them back unchanged.
                sw.WriteLine(owner.recticle.colorLine.ToArgb());

                sw.WriteLine("// scope form ---------------------------");
                sw.WriteLine(owner.scopeForm.checkBoxPortrait.Checked);
                sw.WriteLine(owner.scopeForm.textBoxFOVH.Text);
                sw.WriteLine(owner.scopeForm.textBoxFOVV.Text);
                // Decimal values are written as they are, but the loader reads this one and most
                // others with Int32.Parse. A line holding a fraction such as 2.5 would throw there
                // and abort the whole load.
                sw.WriteLine(owner.scopeForm.numericUpDownSettleTime.Value);

                sw.WriteLine("// guide form ---------------------------");
                sw.WriteLine(owner.guideForm.checkBoxSwap.Checked);
                sw.WriteLine(owner.guideForm.numericUpDownInterval.Value);
                sw.WriteLine(owner.guideForm.checkBoxSmartTrak.Checked);
                sw.WriteLine(owner.guideForm.numericUpDownSimilarity.Value);
                sw.WriteLine(owner.guideForm.numericUpDownTarget.Value);
                sw.WriteLine(owner.guideForm.numericUpDownBox.Value);
                sw.WriteLine(owner.guideForm.numericUpDownSamples.Value);
                sw.WriteLine(owner.guideForm.checkBoxFlipH.Checked);
                sw.WriteLine(owner.guideForm.checkBoxFlipV.Checked);
                sw.WriteLine(owner.guideForm.trackBarRA.Value);
                sw.WriteLine(owner.guideForm.trackBarDecl.Value);
                sw.WriteLine(owner.guideForm.numericUpDownAggression.Value);

                sw.WriteLine("// exposures ---------------------------");
                sw.WriteLine(owner.exposureForm.numericUpDownSkipLo.Value);
                sw.WriteLine(owner.exposureForm.numericUpDownSkipHi.Value);
                sw.WriteLine(owner.exposureForm.numericUpDownAutoMax.Value);
                sw.WriteLine(owner.exposureForm.numericUpDownExpSettle.Value);

                sw.WriteLine("// video settings ---------------------------");
                sw.WriteLine(owner.videoSettings.numericUpDownVideoLength.Value);
                sw.WriteLine(owner.videoSettings.numericUpDownVideoPause.Value);
                sw.WriteLine(owner.videoSettings.numericUpDownClips.Value);
                sw.WriteLine(owner.videoSettings.numericUpDownTime.Value);
                sw.WriteLine(owner.videoSettings.checkBoxIndex.Checked);
                sw.WriteLine(owner.videoSettings.checkBoxExposure.Checked);
                sw.WriteLine(owner.videoSettings.textBoxPrefix.Text);

                sw.WriteLine("// mosaic ---------------------------");
                sw.WriteLine(owner.mosaicSettings.numericUpDownMosaics.Value);
                sw.WriteLine(owner.mosaicSettings.numericUpDownPause.Value);
                sw.WriteLine(owner.mosaicSettings.numericUpDownWidth.Value);
                sw.WriteLine(owner.mosaicSettings.numericUpDownHeight.Value);
                sw.WriteLine(owner.mosaicSettings.numericUpDownOverlapH.Value);
                sw.WriteLine(owner.mosaicSettings.numericUpDownOverlapV.Value);
                sw.WriteLine(owner.mosaicSettings.numericUpDownVideoLength.Value);
                sw.WriteLine(owner.mosaicSettings.checkBoxExposure.Checked);
                sw.WriteLine(owner.mosaicSettings.checkBoxInvert.Checked);
                
                sw.WriteLine("// zoom ---------------------------");
                // The zoom float is written with the current culture and read back with
                // float.Parse in the same culture, so a file moved between cultures with different
                // decimal separators may not load.
                sw.WriteLine(owner.zoom.ToString());

                sw.WriteLine("// main window ---------------------------");
                // The enum is written by name, e.g. "Maximized" or "Normal". The four position and
                // size lines follow only for Normal, and the loader reads them only then.
                sw.WriteLine(owner.WindowState);
                if (owner.WindowState == FormWindowState.Normal)
                {
                    sw.WriteLine(owner.Left);
                    sw.WriteLine(owner.Top);
                    sw.WriteLine(owner.Width);
                    sw.WriteLine(owner.Height);
                }

                sw.WriteLine("// miscellaneous ---------------------------");
                sw.WriteLine(owner.mosaicSettings.checkBoxRotate.Checked);
                sw.WriteLine(checkBoxCapture.Checked);
                sw.WriteLine(owner.scopeForm.comboBoxRates.SelectedIndex);
                // The flag is true exactly when the histogram button currently reads
                // "Logarithmic".
                if (owner.histogram.toolStripButtonTest.Text == "Logarithmic")
                    sw.WriteLine("true");
                else sw.WriteLine("false");
                sw.WriteLine(numericUpDownCores.Value);
                sw.WriteLine(owner.scopeForm.scopeName);
                sw.WriteLine(numericUpDownGuider.Value);

                sw.WriteLine("// guide form v2---------------------------");
                // SelectedIndex is -1 when nothing is selected, and the loader assigns that value
                // back as it is.
                sw.WriteLine(owner.guideForm2.toolStripComboBoxMethod.SelectedIndex.ToString());
                sw.WriteLine(owner.guideForm2.numericUpDownSwap.Value);
                sw.WriteLine(owner.guideForm2.numericUpDownSimilarity.Value);
                sw.WriteLine(owner.guideForm2.numericUpDownTarget.Value);
                sw.WriteLine(owner.guideForm2.numericUpDownDrift.Value);
                sw.WriteLine(owner.guideForm2.numericUpDownSamples.Value);
                sw.WriteLine(owner.guideForm2.numericUpDownFactorH.Value);
                sw.WriteLine(owner.guideForm2.numericUpDownFactorV.Value);
                sw.WriteLine(owner.guideForm2.checkBoxFlipH.Checked);
                sw.WriteLine(owner.guideForm2.checkBoxFlipV.Checked);
                sw.WriteLine(owner.guideForm2.checkBoxSmartTrak.Checked);
                sw.WriteLine(owner.guideForm2.trackBarRA.Value);
                sw.WriteLine(owner.guideForm2.trackBarDecl.Value);
                sw.WriteLine(owner.guideForm2.numericUpDownHistory.Value);
                sw.WriteLine(owner.guideForm2.numericUpDownMaxRate.Value);
                sw.WriteLine(owner.guideForm2.numericUpDownInitial.Value);
                sw.WriteLine(owner.guideForm2.numericUpDownTimer.Value);
                sw.WriteLine(owner.guideForm2.numericUpDownOffsetH.Value);
                sw.WriteLine(owner.guideForm2.numericUpDownOffsetV.Value);

                sw.WriteLine("// graph ---------------------------");
                sw.WriteLine(owner.graphForm.maxDrift.ToString());
                sw.WriteLine(owner.guideForm2.numericUpDownLineGraph.Value.ToString());
                sw.WriteLine(owner.guideForm2.numericUpDownLineFixed.Value.ToString());
                sw.WriteLine(owner.guideForm2.numericUpDownGraph.Value.ToString());
                sw.WriteLine(owner.guideForm2.buttonBackColor.BackColor.ToArgb().ToString());
                sw.WriteLine(owner.guideForm2.buttonForeColor.BackColor.ToArgb().ToString());
                sw.WriteLine(owner.guideForm2.buttonmDHColor.BackColor.ToArgb().ToString());
                sw.WriteLine(owner.guideForm2.buttonmDVColor.BackColor.ToArgb().ToString());

                sw.WriteLine("// various ---------------------------");
                // The screenshot period may carry decimal places, so the loader reads it with
                // Decimal.Parse rather than Int32.Parse.
                sw.WriteLine(numericUpDownScreenSave.Value);
                sw.WriteLine(owner.guideForm2.numericUpDownSkew.Value);
                sw.WriteLine(owner.guideForm2.numericUpDownLevelDelta.Value);
                sw.WriteLine(owner.guideForm2.checkBoxThreshold.Checked);
                sw.WriteLine(owner.guideForm2.numericUpDownThreshold.Value);
                sw.WriteLine(owner.mosaicSettings.checkBoxInvertCols.Checked);

                // The dashed line closes the block inside the log. The log writer itself stays
                // open for the owner.
                if (append)
                    sw.WriteLine("-------------------------------------------------------------------------");
                if (!append)
                    sw.Close();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
                // The caller reports the failure instead of a successful save.
                throw;
            }
        }

        /// <summary>
        /// Reads the lines written by saveSettingsFile, in the same order, and pushes each value
        /// into its control or field as it goes. Nothing is staged, so a failure partway leaves the
        /// earlier settings applied and the later ones unchanged.
        /// </summary>
        public void loadSettingsFile(string settingsFile)
        {
            try
            {
                // The using block closes the reader even when a parse in the middle throws.
                using (StreamReader sr = new StreamReader(settingsFile))
                {
                    // A bare ReadLine skips a section header. Since headers are never checked, a
                    // file that is out of step only fails where a value does not parse, and may
                    // load wrong values where it happens to parse.
                    sr.ReadLine();
                    // At the end of the file ReadLine returns null. A short file therefore fails
                    // at the next Parse call, or leaves a text value such as this folder set to
                    // null.
                    owner.topFolderCapture = sr.ReadLine();
                    statusLabelFolder.Text = owner.topFolderCapture;
                    checkBoxVideos.Checked = Boolean.Parse(sr.ReadLine());
                    checkBoxSnapshots.Checked = Boolean.Parse(sr.ReadLine());
                    checkBoxLog.Checked = Boolean.Parse(sr.ReadLine());

                    sr.ReadLine();
                    // The reticle is redrawn at once so the new line color shows without waiting
                    // for another event.
                    owner.recticle.colorLine = System.Drawing.Color.FromArgb(Int32.Parse(sr.ReadLine()));
                    owner.recticle.reDraw();
                   
                    sr.ReadLine();                    
                    owner.scopeForm.checkBoxPortrait.Checked = Boolean.Parse(sr.ReadLine());
                    owner.scopeForm.textBoxFOVH.Text = sr.ReadLine();
                    owner.scopeForm.textBoxFOVV.Text = sr.ReadLine();
                    // Assigning a NumericUpDown Value outside the control's Minimum and Maximum
                    // throws ArgumentOutOfRangeException. TrackBar values and SelectedIndex values
                    // out of range also throw, so a file from differently configured controls
                    // stops the load at that line.
                    owner.scopeForm.numericUpDownSettleTime.Value = Int32.Parse(sr.ReadLine());

                    sr.ReadLine();
                    owner.guideForm.checkBoxSwap.Checked = Boolean.Parse(sr.ReadLine());
                    owner.guideForm.numericUpDownInterval.Value = Int32.Parse(sr.ReadLine());
                    owner.guideForm.checkBoxSmartTrak.Checked = Boolean.Parse(sr.ReadLine());
                    owner.guideForm.numericUpDownSimilarity.Value = Int32.Parse(sr.ReadLine());
                    owner.guideForm.numericUpDownTarget.Value = Int32.Parse(sr.ReadLine());
                    owner.guideForm.numericUpDownBox.Value = Int32.Parse(sr.ReadLine());
                    owner.guideForm.numericUpDownSamples.Value = Int32.Parse(sr.ReadLine());
                    owner.guideForm.checkBoxFlipH.Checked = Boolean.Parse(sr.ReadLine());
                    owner.guideForm.checkBoxFlipV.Checked = Boolean.Parse(sr.ReadLine());
                    owner.guideForm.trackBarRA.Value = Int32.Parse(sr.ReadLine());
                    owner.guideForm.trackBarDecl.Value = Int32.Parse(sr.ReadLine());
                    owner.guideForm.numericUpDownAggression.Value = Int32.Parse(sr.ReadLine());

                    sr.ReadLine();
                    owner.exposureForm.numericUpDownSkipLo.Value = Int32.Parse(sr.ReadLine());
                    owner.exposureForm.numericUpDownSkipHi.Value = Int32.Parse(sr.ReadLine());
                    owner.exposureForm.numericUpDownAutoMax.Value = Int32.Parse(sr.ReadLine());
                    owner.exposureForm.numericUpDownExpSettle.Value = Int32.Parse(sr.ReadLine());

                    sr.ReadLine();
                    owner.videoSettings.numericUpDownVideoLength.Value = Int32.Parse(sr.ReadLine());
                    owner.videoSettings.numericUpDownVideoPause.Value = Int32.Parse(sr.ReadLine());
                    owner.videoSettings.numericUpDownClips.Value = Int32.Parse(sr.ReadLine());
                    owner.videoSettings.numericUpDownTime.Value = Int32.Parse(sr.ReadLine());
                    owner.videoSettings.checkBoxIndex.Checked = Boolean.Parse(sr.ReadLine());
                    owner.videoSettings.checkBoxExposure.Checked = Boolean.Parse(sr.ReadLine());
                    owner.videoSettings.textBoxPrefix.Text = sr.ReadLine();                    

                    sr.ReadLine();
                    owner.mosaicSettings.numericUpDownMosaics.Value = Int32.Parse(sr.ReadLine());
                    owner.mosaicSettings.numericUpDownPause.Value = Int32.Parse(sr.ReadLine());
                    owner.mosaicSettings.numericUpDownWidth.Value = Int32.Parse(sr.ReadLine());
                    owner.mosaicSettings.numericUpDownHeight.Value = Int32.Parse(sr.ReadLine());
                    owner.mosaicSettings.numericUpDownOverlapH.Value = Int32.Parse(sr.ReadLine());
                    owner.mosaicSettings.numericUpDownOverlapV.Value = Int32.Parse(sr.ReadLine());
                    owner.mosaicSettings.numericUpDownVideoLength.Value = Int32.Parse(sr.ReadLine());
                    owner.mosaicSettings.checkBoxExposure.Checked = Boolean.Parse(sr.ReadLine());
                    owner.mosaicSettings.checkBoxInvert.Checked = Boolean.Parse(sr.ReadLine());

                    sr.ReadLine();
                    // updateGUI runs right after the zoom is set, so the new zoom is applied
                    // before the window state and size are restored.
                    owner.zoom = float.Parse(sr.ReadLine());
                    owner.updateGUI();

                    sr.ReadLine();
                    // Only "Normal" is followed by the four position and size lines; a window saved
                    // while minimized keeps its current state and place.
                    string windowState = sr.ReadLine();
                    if (windowState == "Maximized")
                        owner.WindowState = FormWindowState.Maximized;
                    else if (windowState == "Normal")
                    {
                        owner.WindowState = FormWindowState.Normal;
                        owner.Left = Int32.Parse(sr.ReadLine());
                        owner.Top = Int32.Parse(sr.ReadLine());
                        owner.Width = Int32.Parse(sr.ReadLine());
                        owner.Height = Int32.Parse(sr.ReadLine());
                    }

                    sr.ReadLine();
                    owner.mosaicSettings.checkBoxRotate.Checked = Boolean.Parse(sr.ReadLine());
                    checkBoxCapture.Checked = Boolean.Parse(sr.ReadLine());
                    owner.scopeForm.comboBoxRates.SelectedIndex = Int32.Parse(sr.ReadLine());
                    // The saved flag is true when the button read "Logarithmic". The button text
                    // is preset to the other label, "Linear" for true, before its click handler is
                    // called with a null argument.
                    if (Boolean.Parse(sr.ReadLine()))
                    {
                        owner.histogram.toolStripButtonTest.Text = "Linear";
                        owner.histogram.toolStripButtonTest_Click(this, null);
                    }
                    else
                    {
                        owner.histogram.toolStripButtonTest.Text = "Logarithmic";
                        owner.histogram.toolStripButtonTest_Click(this, null);
                    }
                    // From the second load onward, Maximum equals this machine's processor count.
                    // A file saved with more cores than that throws here. A value above 1 also
                    // raises the multi-core warning through the ValueChanged handler.
                    numericUpDownCores.Value = Int32.Parse(sr.ReadLine());
                    owner.scopeForm.scopeName = sr.ReadLine();
                    numericUpDownGuider.Value = Int32.Parse(sr.ReadLine());

                    sr.ReadLine();
                    owner.guideForm2.toolStripComboBoxMethod.SelectedIndex = Int32.Parse(sr.ReadLine());
                    owner.guideForm2.numericUpDownSwap.Value = Int32.Parse(sr.ReadLine());
                    owner.guideForm2.numericUpDownSimilarity.Value = Int32.Parse(sr.ReadLine());
                    owner.guideForm2.numericUpDownTarget.Value = Int32.Parse(sr.ReadLine());
                    owner.guideForm2.numericUpDownDrift.Value = Int32.Parse(sr.ReadLine());
                    owner.guideForm2.numericUpDownSamples.Value = Int32.Parse(sr.ReadLine());
                    owner.guideForm2.numericUpDownFactorH.Value = Int32.Parse(sr.ReadLine());
                    owner.guideForm2.numericUpDownFactorV.Value = Int32.Parse(sr.ReadLine());
                    owner.guideForm2.checkBoxFlipH.Checked = Boolean.Parse(sr.ReadLine());
                    owner.guideForm2.checkBoxFlipV.Checked = Boolean.Parse(sr.ReadLine());
                    owner.guideForm2.checkBoxSmartTrak.Checked = Boolean.Parse(sr.ReadLine());
                    owner.guideForm2.trackBarRA.Value = Int32.Parse(sr.ReadLine());
                    owner.guideForm2.trackBarDecl.Value = Int32.Parse(sr.ReadLine());
                    owner.guideForm2.numericUpDownHistory.Value = Int32.Parse(sr.ReadLine());
                    // Within guide form v2, only the max rate, timer and the two offsets are
                    // parsed as decimals. Every other numeric line must hold a whole number.
                    owner.guideForm2.numericUpDownMaxRate.Value = Decimal.Parse(sr.ReadLine());
                    owner.guideForm2.numericUpDownInitial.Value = Int32.Parse(sr.ReadLine());
                    owner.guideForm2.numericUpDownTimer.Value = Decimal.Parse(sr.ReadLine());
                    owner.guideForm2.numericUpDownOffsetH.Value = Decimal.Parse(sr.ReadLine());
                    owner.guideForm2.numericUpDownOffsetV.Value = Decimal.Parse(sr.ReadLine());

                    sr.ReadLine();
                    owner.graphForm.maxDrift = Int32.Parse(sr.ReadLine());
                    owner.guideForm2.numericUpDownLineGraph.Value = Int32.Parse(sr.ReadLine());
                    owner.guideForm2.numericUpDownLineFixed.Value = Int32.Parse(sr.ReadLine());
                    owner.guideForm2.numericUpDownGraph.Value = Int32.Parse(sr.ReadLine());
                    owner.guideForm2.buttonBackColor.BackColor = System.Drawing.Color.FromArgb(Int32.Parse(sr.ReadLine()));
                    owner.guideForm2.buttonForeColor.BackColor = System.Drawing.Color.FromArgb(Int32.Parse(sr.ReadLine()));
                    owner.guideForm2.buttonmDHColor.BackColor = System.Drawing.Color.FromArgb(Int32.Parse(sr.ReadLine()));
                    owner.guideForm2.buttonmDVColor.BackColor = System.Drawing.Color.FromArgb(Int32.Parse(sr.ReadLine()));

                    sr.ReadLine();
                    // Setting this value raises numericUpDownScreenSave_ValueChanged and retimes
                    // the owner's screenshot timer, but only if the value differs from the current
                    // one.
                    numericUpDownScreenSave.Value = Decimal.Parse(sr.ReadLine());
                    owner.guideForm2.numericUpDownSkew.Value = Decimal.Parse(sr.ReadLine());
                    owner.guideForm2.numericUpDownLevelDelta.Value = Decimal.Parse(sr.ReadLine());
                    owner.guideForm2.checkBoxThreshold.Checked = Boolean.Parse(sr.ReadLine());
                    owner.guideForm2.numericUpDownThreshold.Value = Decimal.Parse(sr.ReadLine());
                    owner.mosaicSettings.checkBoxInvertCols.Checked = Boolean.Parse(sr.ReadLine());

                    // The name labels change only after every line has been read, so a failed load
                    // leaves the previous file's name on show.
                    settingsFileName = Path.GetFileNameWithoutExtension(settingsFile);
                    toolStripStatusLabelSettings.Text = settingsFileName;
                    owner.toolStripStatusLabelSettings.Text = settingsFileName;
                    owner.BringToFront();
                }
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
                // The box is shown on top of the owner's error message and log entry, and names
                // the file without its extension.
                MessageBox.Show("You probably need to re-save this settings file using the Settings Manager:\n\n" + Path.GetFileNameWithoutExtension(settingsFile), "Problem loading settings file - it may be from an old version of DSSR.");
                // The caller reports the failure instead of a successful load.
                throw;
            }
        }        

        #endregion startup

        #region buttons

        /// <summary>
        /// Toggles this form's visibility and then hands focus back to the owning form.
        /// </summary>
        private void toolStripButtonHide_Click(object sender, EventArgs e)
        {
            try
            {
                this.Visible = !(this.Visible);
                Owner.Focus();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Passes straight to the owner's allStop. Its errors are shown and logged here.
        /// </summary>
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
        /// Overwrites the default file in the owner's user folder with the current state of every
        /// control. The constructor and the Load Default button both read this file.
        /// </summary>
        private void toolStripButtonSaveDefault_Click(object sender, EventArgs e)
        {
            try
            {
                string settingsFile = Path.Combine(owner.userFilePath, "DSSR_DefaultSettings.txt");
                saveSettingsFile(settingsFile,false);
                owner.statusMessage("Default settings saved at: " + settingsFile);
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Reloads the fixed default file. Failures, including a missing file after Reset, are
        /// caught and reported here, and earlier settings from a partial load stay applied.
        /// </summary>
        private void toolStripButtonLoadDefault_Click(object sender, EventArgs e)
        {
            try
            {
                string settingsFile = Path.Combine(owner.userFilePath, "DSSR_DefaultSettings.txt");            
                loadSettingsFile(settingsFile);
                owner.statusMessage("Loaded default settings from: " + settingsFile);
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Lets the user pick any .txt file in the owner's user folder and loads it. Only Cancel
        /// stops the load.
        /// </summary>
        private void toolStripButtonLoad_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.FileName = "DSSR_Settings";
                ofd.Filter = "Settings files|*.txt";
                ofd.Title = "Select settings file to load";
                ofd.InitialDirectory = owner.userFilePath;
                // Any dialog result other than Cancel goes on to load the chosen file name.
                if (ofd.ShowDialog() == DialogResult.Cancel)
                {
                    owner.errorMessage("User did not select file.");
                    return;
                }

                string settingsFile = ofd.FileName;
                loadSettingsFile(settingsFile);
                owner.statusMessage("Loaded settings from: " + settingsFile);
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Asks for a file name and writes the current settings to it, replacing the file if it
        /// exists.
        /// </summary>
        private void toolStripButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.FileName = "DSSR_Settings";
                sfd.Filter = "Settings files|*.txt";
                sfd.Title = "Name settings file to save";
                sfd.InitialDirectory = owner.userFilePath;
                if (sfd.ShowDialog() == DialogResult.Cancel)
                {
                    owner.errorMessage("User did not select file.");
                    return;
                }

                string settingsFile = sfd.FileName;
                // append is false, so a new file is written and closed rather than a block added
                // to the log.
                saveSettingsFile(settingsFile,false);
                owner.statusMessage("Saved current settings at: " + settingsFile);
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Lets the owner choose the capture folder, then shows the result in this form's status
        /// strip.
        /// </summary>
        private void toolStripButtonFolder_Click(object sender, EventArgs e)
        {
            try
            {
                owner.toolStripButtonFolder_Click(this, null);
                statusLabelFolder.Text = owner.topFolderCapture;
                // Sets the owner's screenshot field back to 1 after the folder has been chosen.
                owner.screenshot = 1;
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }       

        #endregion buttons

        #region form

        private bool firstShow = true;

        /// <summary>
        /// Positions the form only the first time it is shown. Later shows keep wherever the user
        /// has moved it.
        /// </summary>
        private void SettingsForm_Shown(object sender, EventArgs e)
        {
            try
            {
                if (firstShow)
                {
                    // Right-aligns the form 40 pixels inside the owner's right edge. For example,
                    // with owner.Right 1200 and Width 440, Left becomes 720.
                    Left = owner.Right - Width - 40;
                    Top = 100;
                    Refresh();
                    firstShow = false;
                }
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void toolStripButtonLog_Click(object sender, EventArgs e)
        {
            try
            {
                owner.toolStripButtonLog_Click(this, null);
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Deletes the default settings file after confirmation. The next constructor run finds it
        /// missing and writes a fresh one from the controls' state at that moment.
        /// </summary>
        private void toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Only an explicit No cancels. Closing the box with Yes goes ahead.
                if (MessageBox.Show("This will delete your DSSR default settings." + "\n\nAre you really sure you want to do this?", "Please confirm this Command", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                {
                    owner.statusMessage("Delete default settings command cancelled.");
                    return;
                }
                string settingsFile = Path.Combine(owner.userFilePath, "DSSR_DefaultSettings.txt");
                // File.Delete does not throw when the file is already gone, so a second Reset
                // still reports success.
                File.Delete(settingsFile);
                owner.statusMessage("Default settings file deleted.");
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Activates this form whenever the pointer enters it. The same is done for the tool strip
        /// below.
        /// </summary>
        private void SettingsForm_MouseEnter(object sender, EventArgs e)
        {
            Focus();
        }

        private void toolStrip1_MouseEnter(object sender, EventArgs e)
        {
            Focus();
        }

        /// <summary>
        /// Warns when more than one core is chosen, logs the new value and updates the owner's
        /// cores status label. The constructor also calls it with null arguments.
        /// </summary>
        private void numericUpDownCores_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (numericUpDownCores.Value  > 1)
                    owner.warningMessage("Using multiple CPU cores may damage your computer!");
                owner.log("Cores changed to " + numericUpDownCores.Value.ToString());
                // The label reads "<chosen> of <processor count>". For example, 2 cores chosen on
                // an 8-core machine shows "2 of 8".
                owner.toolStripStatusLabelCores.Text = numericUpDownCores.Value.ToString() + " of " + System.Environment.ProcessorCount;
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }
             

        /// <summary>
        /// Converts the screenshot period from seconds to whole milliseconds for the owner's timer.
        /// </summary>
        private void numericUpDownScreenSave_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The fraction below a millisecond is truncated. For example, 0.5 s gives 500 and
                // 60 s gives 60000. The largest allowed value, 1000000 s, gives 1000000000 ms,
                // which still fits in an int.
                owner.timerScreenShot.Interval = (int)(1000d * (double)numericUpDownScreenSave.Value);
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        #endregion form

    }
}
