/*
 * Connects the exposure window to the main window's capture device through the DirectShow
 * camera-control and video-proc-amp interfaces. getCameraType must run first, because camType
 * picks the branch in every device method: a basic device is read and written, and an unknown one
 * gets a warning. Any change to the exposure, gain or gamma box writes all three boxes to the
 * device. Presets are kept in three parallel lists and applied by loadExposure. Calibration then
 * finds a gain span for one exposure step, and autoExpose, run by timer1, uses it to walk gain and
 * exposure toward a target mean level.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using ASCOM.DeviceInterface;
using DirectShowLib;
using System.Threading;
using System.IO;
using System.Runtime.InteropServices;

namespace DSR3
{
    public partial class formExposure : Form
    {
        /// <summary>
        /// A negative result means the high-order bit is set, so the key is down. The drag loops
        /// below poll virtual key 0x01, the left mouse button, this way.
        /// </summary>
        [DllImport("user32.dll")]
        internal static extern short GetKeyState(int virtualKeyCode);

        /// <summary>
        /// camType holds none until getCameraType runs, so before that the device methods take
        /// their default branch and warn instead of touching the device.
        /// </summary>
        private enum cameraType { none, basic, uvc }
        
        /// <summary>
        /// The main window supplies the capture device (m_Previewer.pfDevice), the screen capture
        /// of its video box, the histogram and the message and log calls used throughout.
        /// </summary>
        private Form1 owner;
        private bool firstShow = true;
        /// <summary>
        /// Set by the Calibrate button, and cleared when calibration fails; checkBoxAuto refuses to
        /// turn on while this is false.
        /// </summary>
        public bool calibrated;
        /// <summary>
        /// Both interface fields are re-cast from the device at each use, so they only hold the
        /// latest cast.
        /// </summary>
        private IAMCameraControl iamCamCon;
        private IAMVideoProcAmp iamVidProcAmp;
        private cameraType camType;
        
        /// <summary>
        /// Follows checkBoxAuto; checkBoxAuto_CheckedChanged copies it into timer1.Enabled.
        /// </summary>
        public bool autoExposure = true;
        // multiple exposures
        public int exposureS;
        /// <summary>
        /// Filled through out parameters by getCurrentExposure and setupCameraBoxes.
        /// </summary>
        private int currentExposure, currentGain, currentGamma;
        /// <summary>
        /// The three lists are parallel: index i holds the exposure, gain and gamma of preset i.
        /// Index 0 is a placeholder, so preset numbers shown in numericUpDownExpNo run from 1 to
        /// exposureS.
        /// </summary>
        public ArrayList exposureList, gainList, gammaList;
        // AutoExpose variables
        private int origGain, origExposure, upperGain;
        /// <summary>
        /// Dead band for autoExpose, which acts only when |1 - level/autoLevel| exceeds it.
        /// Calibration sets it to levelGraph[origGain] / (origLevel * (upperGain - origGain)); with
        /// 90, 120 and a gain span of 30 that is 90 / 3600 = 0.025, so the level must be off by
        /// more than 2.5%. origGain and upperGain bound the gain walk in autoExpose.
        /// </summary>
        private double deltaLevel;
        /// <summary>
        /// Target mean level, taken from owner.histogram.meanRGB at the moment auto exposure is
        /// switched on.
        /// </summary>
        public double autoLevel;
        /// <summary>
        /// Indexed by raw gain value and sized Maximum + 1, so each gain the calibration scan
        /// reaches up to the maximum has a slot.
        /// </summary>
        private double[] levelGraph;
        
        
        /// <summary>
        /// Owner is set before the controls are built, so this window stays in front of the main
        /// window as an owned form.
        /// </summary>
        public formExposure(Form1 Form1)
        {
            owner = Form1;
            this.Owner = owner;

            InitializeComponent();

            // Makes the right padding equal to the left padding, which keeps the width arithmetic
            // in reDraw predictable.
            statusStrip1.Padding = new Padding(statusStrip1.Padding.Left, statusStrip1.Padding.Top, statusStrip1.Padding.Left, statusStrip1.Padding.Bottom);
            reDraw();
            
            // multiple exposures
            exposureList = new ArrayList();
            gainList = new ArrayList();
            gammaList = new ArrayList();
            // The placeholder at index 0 of each list lets a preset number be used directly as a
            // list index.
            exposureList.Add(0);
            gainList.Add(0);
            gammaList.Add(0);
                    
        }

        private void toolStripButton1Hide_Click(object sender, EventArgs e)
        {
            try
            {
                // Toggles the window and hands focus back to the main window.
                this.Visible = !this.Visible;
                owner.Focus();
            }
            catch (Exception ex) { owner.errorMessage(ex.Message);  owner.log(ex.ToString()); }
        }

        private void toolStripButtonSTOP_Click(object sender, EventArgs e)
        {
            try
            { owner.allStop(); }
            catch (Exception ex) { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }
        }

        /// <summary>
        /// Focus follows the mouse into the window and into its tool strip.
        /// </summary>
        private void formExposure_MouseEnter(object sender, EventArgs e)
        {
            this.Focus();
        }

        private void toolStrip1_MouseEnter(object sender, EventArgs e)
        {
            this.Focus();
        }

        private void formExposure_Resize(object sender, EventArgs e)
        {
            reDraw();
        }

        private void reDraw()
        {
            try
            { toolStripProgressBarLevel.Width = statusStrip1.Width - toolStripStatusLabelLevel.Width - 15; }
            catch (Exception ex) { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }
        }
        
        private void numericUpDownExposures_ValueChanged(object sender, EventArgs e)
        {
            
        }
        
        private void buttonLoadExp_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Stores the values read back from the device, not the box contents, as a new preset.
        /// </summary>
        private void buttonSetExp_Click(object sender, EventArgs e)
        {
            try
            {
                if (getCurrentExposure())
                {
                    owner.statusMessage("Exposure set to " + currentExposure.ToString());
                    exposureList.Add(currentExposure);
                    gainList.Add(currentGain);
                    gammaList.Add(currentGamma);
                    exposureS++;
                    // Maximum is raised before Value is set so the new number is in range. The
                    // Value change fires numericUpDownExpNo_ValueChanged, which applies the preset
                    // just stored and waits the settle time. Minimum becomes 1 only afterward,
                    // because with no presets both limits are 0.
                    numericUpDownExpNo.Maximum = exposureS;
                    numericUpDownExpNo.Value = exposureS;
                    numericUpDownExpNo.Minimum = 1;
                    label1.Text = "Number of exposures " + exposureS.ToString();
                    this.Refresh();
                }
            }
            catch (Exception ex)
            { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }
        }

        /// <summary>
        /// Writes all three boxes to the device in manual mode, whichever box changed. A failing
        /// HRESULT is raised by DsError.ThrowExceptionForHR, reported and turned into false; an
        /// unknown camera shows the warning on every call.
        /// </summary>
        private bool setCurrentExposureBoxes()
        {
            try
            {
                bool success = false;
                int hr;
                switch (camType)
                {
                    case cameraType.uvc:
                        success = true;
                        break;
                    case cameraType.basic:
                        // An as-cast yields null when the device lacks the interface; the Set call
                        // then throws, and the catch reports it and returns false.
                        iamCamCon = owner.m_Previewer.pfDevice as IAMCameraControl;
                        hr = iamCamCon.Set(CameraControlProperty.Exposure, (int)numericUpDownExposure.Value, CameraControlFlags.Manual);
                        DsError.ThrowExceptionForHR(hr);
                        iamVidProcAmp = owner.m_Previewer.pfDevice as IAMVideoProcAmp;
                        hr = iamVidProcAmp.Set(VideoProcAmpProperty.Gain, (int)numericUpDownGain.Value, VideoProcAmpFlags.Manual);
                        DsError.ThrowExceptionForHR(hr);
                        hr = iamVidProcAmp.Set(VideoProcAmpProperty.Gamma, (int)numericUpDownGamma.Value, VideoProcAmpFlags.Manual);
                        DsError.ThrowExceptionForHR(hr);
                        success = true;
                        break;
                    default:  // unknown, none 
                        owner.warningMessage("You cannot use the Exposures>Multiple exposures feature on this camera.");
                        success = false;
                        break;
                }//switch
                return success;
            }
            catch (Exception ex) { owner.errorMessage(ex.Message); owner.log(ex.ToString()); return false; }
        }

        /// <summary>
        /// Reads the device's live exposure, gain and gamma into the current* fields for
        /// buttonSetExp; the returned flags are dropped.
        /// </summary>
        private bool getCurrentExposure()
        {
            try
            {
                bool success = false;
                int hr;
                switch (camType)
                {
                    case cameraType.uvc:
                        success = true;
                        break;
                    case cameraType.basic:
                        iamCamCon = owner.m_Previewer.pfDevice as IAMCameraControl;
                        CameraControlFlags flags;
                        hr = iamCamCon.Get(CameraControlProperty.Exposure, out currentExposure, out flags);
                        DsError.ThrowExceptionForHR(hr);
                        iamVidProcAmp = owner.m_Previewer.pfDevice as IAMVideoProcAmp;
                        VideoProcAmpFlags flags2;
                        hr = iamVidProcAmp.Get(VideoProcAmpProperty.Gain, out currentGain, out flags2);
                        DsError.ThrowExceptionForHR(hr);
                        hr = iamVidProcAmp.Get(VideoProcAmpProperty.Gamma, out currentGamma, out flags2);
                        DsError.ThrowExceptionForHR(hr);
                        success = true;
                        break;
                    default:  // unknown, none 
                        owner.warningMessage("You cannot use the Exposures>Multiple exposures feature on this camera.");
                        success = false;
                        break;
                }//switch
                return success;
            }
            catch (Exception ex) { owner.errorMessage(ex.Message); owner.log(ex.ToString()); return false; }
        }

        /// <summary>
        /// Applies preset number exp from the lists, then blocks the UI thread for the settle time
        /// so later frames reflect the new settings. exp must be from 1 to exposureS; 0 is the
        /// placeholder.
        /// </summary>
        public bool loadExposure(int exp)
        {
            try
            {
                bool success = false;
                int hr;
                switch (camType)
                {
                    case cameraType.uvc:
                        success = true;
                        break;
                    case cameraType.basic:
                        owner.statusMessage("Camera settling");
                        iamCamCon = owner.m_Previewer.pfDevice as IAMCameraControl;
                        // The lists hold boxed ints, so the cast unboxes. An exp outside
                        // 0..Count-1 throws, which the catch reports as false.
                        hr = iamCamCon.Set(CameraControlProperty.Exposure, (int)exposureList[exp], CameraControlFlags.Manual);
                        DsError.ThrowExceptionForHR(hr);
                        iamVidProcAmp = owner.m_Previewer.pfDevice as IAMVideoProcAmp;
                        hr = iamVidProcAmp.Set(VideoProcAmpProperty.Gain, (int)gainList[exp], VideoProcAmpFlags.Manual);
                        DsError.ThrowExceptionForHR(hr);
                        hr = iamVidProcAmp.Set(VideoProcAmpProperty.Gamma, (int)gammaList[exp], VideoProcAmpFlags.Manual);
                        DsError.ThrowExceptionForHR(hr);
                        Thread.Sleep((int)numericUpDownExpSettle.Value);
                        owner.statusMessage("Exposure #" + exp.ToString() + " loaded");
                        success = true;
                        break;
                    default:  // unknown, none 
                        owner.errorMessage("You cannot use the Exposures>Multiple exposures feature on this camera.");
                        success = false;
                        break;
                }//switch
                return success;
            }
            catch (Exception ex) { owner.errorMessage(ex.Message); owner.log(ex.ToString()); return false; }
        }

        /// <summary>
        /// Clears this form's references to the device's interfaces. They are casts of the main
        /// window's device, which the main window releases, so they are not released here.
        /// </summary>
        private void formExposure_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (iamCamCon != null)
                {
                    iamCamCon = null;
                }
                if (iamVidProcAmp != null)
                {
                    iamVidProcAmp = null;
                }
            }
            catch (Exception ex) { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }
        }

        private void buttonExpDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // A count of 1 means only the placeholder is left.
                if (exposureList.Count == 1)
                {
                    owner.warningMessage("No exposures have been added yet.");
                    return;
                }
                // The same index is removed from all three lists so they stay parallel and later
                // presets shift down by one.
                exposureList.RemoveAt((int)numericUpDownExpNo.Value);
                gainList.RemoveAt((int)numericUpDownExpNo.Value);
                gammaList.RemoveAt((int)numericUpDownExpNo.Value);
                owner.statusMessage("Exposure number " + ((int)numericUpDownExpNo.Value).ToString() + " deleted."); 
                numericUpDownExpNo.Minimum = 1;
                exposureS--;
                // Lowering Maximum clamps Value and can fire numericUpDownExpNo_ValueChanged.
                // Example: with 3 presets and #3 selected, Maximum and Value become 2 and preset 2
                // is applied. Deleting the only preset sets Maximum to 0, which also pulls Minimum
                // and Value down to 0; the list then has only the placeholder, so nothing is
                // loaded.
                numericUpDownExpNo.Maximum = exposureS;
                if (exposureS>0)
                    loadExposure((int)numericUpDownExpNo.Value);
                label1.Text = "Number of exposures = " + exposureS.ToString();
                owner.statusMessage("Number of exposures = " + exposureS.ToString());
                this.Refresh();
            }
            catch (Exception ex) { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }
        }

        private void numericUpDownExpNo_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Guards against applying the placeholder when no preset exists.
                if (exposureList.Count>1)
                    loadExposure((int)numericUpDownExpNo.Value);
            }
            catch (Exception ex) { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }
        }

        /// <summary>
        /// Measures the mean level of the captured video, drops exposure one step, then raises gain
        /// one increment at a time until the level at the last measured gain reaches the original
        /// level. upperGain is the gain after that step. Example: origGain 500, increment 1, level
        /// catches up at 530; the loop records 530, moves to 531 and stops, so upperGain is 531.
        /// Exposure and gain are restored afterward.
        /// </summary>
        private void toolStripButtonCalibrate_Click(object sender, EventArgs e)
        {
            try
            {
                switch (camType)
                {
                    case cameraType.uvc:
                        calibrated = true;
                        break;
                    case cameraType.basic:
                        levelGraph = new double[(int)numericUpDownGain.Maximum + 1];
                        origExposure = (int)numericUpDownExposure.Value;
                        origGain = (int)numericUpDownGain.Value;
                        Bitmap bm1 = (Bitmap)owner.sc.CaptureWindow(owner.pictureBoxVideo.Handle);
                        double origLevel = owner.histogram.getMean(bm1);
                        // Falls below the exposure Minimum when the box already sits there;
                        // NumericUpDown then throws, and the catch clears calibrated.
                        numericUpDownExposure.Value = origExposure - numericUpDownExposure.Increment;
                        // The handler is also called directly, so the device is written even when
                        // assigning Value raises no change event.
                        numericUpDownExposure_ValueChanged(this, null);
                        Thread.Sleep((int)numericUpDownExpSettle.Value);
                        owner.log("Original level = " + origLevel.ToString("0.0"));
                        do
                        {
                            // Reaching the gain maximum before the level catches up restores both
                            // settings and gives up.
                            if (numericUpDownGain.Value == numericUpDownGain.Maximum)
                            {
                                numericUpDownExposure.Value = origExposure;
                                numericUpDownExposure_ValueChanged(this, null);
                                numericUpDownGain.Value = origGain;
                                numericUpDownGain_ValueChanged(this, null);
                                owner.errorMessage("Unable to calibrate camera. Please select a lower starting gain.");
                                calibrated = false;
                                return;
                            }
                            // Pending window messages are processed before each screen capture of
                            // the video box.
                            Application.DoEvents();
                            bm1 = (Bitmap)owner.sc.CaptureWindow(owner.pictureBoxVideo.Handle);
                            // The first pass runs at origGain, so levelGraph[origGain] holds the
                            // level at the reduced exposure and the original gain, which
                            // deltaLevel uses.
                            levelGraph[(int)numericUpDownGain.Value] = owner.histogram.getMean(bm1);
                            owner.statusMessage("Performing camera calibration- please wait. Gain = " + numericUpDownGain.Value.ToString() + ", calibration level = " + levelGraph[(int)numericUpDownGain.Value].ToString("0.0"));
                            numericUpDownGain.Value = numericUpDownGain.Value + (int)numericUpDownGain.Increment;
                            numericUpDownGain_ValueChanged(this, null);
                        }
                        while (levelGraph[(int)(numericUpDownGain.Value - numericUpDownGain.Increment)] < origLevel);
                        upperGain = (int)numericUpDownGain.Value;
                        numericUpDownExposure.Value = origExposure;
                        numericUpDownExposure_ValueChanged(this, null);
                        numericUpDownGain.Value = origGain;
                        numericUpDownGain_ValueChanged(this, null);
                        // The ratio is the reduced-exposure level over the original level, spread
                        // over the gain span. Example: 90 / 120 = 0.75 over 31 steps gives about
                        // 0.0242.
                        deltaLevel = levelGraph[origGain] / (origLevel * (upperGain - origGain));
                        owner.statusMessage("Camera successfully calibrated. Delta gain = " + (upperGain - origGain).ToString() + " , deltaLevel = " + deltaLevel.ToString("0.00000000"));
                        calibrated = true;
                        break;
                    default:  // unknown, none 
                        owner.errorMessage("You cannot use the Exposures>Multiple exposures feature on this camera.");
                        calibrated = false;
                        break;
                }//switch
            }
            catch (Exception ex) { owner.errorMessage(ex.Message); owner.log(ex.ToString()); calibrated = false; }
        }

        /// <summary>
        /// Runs only for a basic camera. It reads the current values and supported ranges from the
        /// device and loads them into the boxes, then writes the boxes back. numericUpDownAutoMax
        /// takes the exposure range but keeps its own value unless the new limits clamp it.
        /// </summary>
        public void setupCameraBoxes()
        {
            try
            {
                switch (camType)
                {
                    case cameraType.basic:
                        int min = 0, max = 0, step = 0, defaultValue = 0, hr;
                        iamCamCon = owner.m_Previewer.pfDevice as IAMCameraControl;
                        CameraControlFlags controlFlags;
                        hr = iamCamCon.Get(CameraControlProperty.Exposure, out currentExposure, out controlFlags);
                        DsError.ThrowExceptionForHR(hr);
                        hr = iamCamCon.GetRange(CameraControlProperty.Exposure, out min, out max, out step, out defaultValue, out controlFlags);
                        
                        DsError.ThrowExceptionForHR(hr);
                        // Every box change pushes all three boxes to the camera, so the gain and
                        // gamma are read before the first box is set.
                        iamVidProcAmp = owner.m_Previewer.pfDevice as IAMVideoProcAmp;
                        VideoProcAmpFlags flags;
                        hr = iamVidProcAmp.Get(VideoProcAmpProperty.Gain, out currentGain, out flags);
                        DsError.ThrowExceptionForHR(hr);
                        hr = iamVidProcAmp.Get(VideoProcAmpProperty.Gamma, out currentGamma, out flags);
                        DsError.ThrowExceptionForHR(hr);
                        // The range is set before the value, which may lie outside the box's old range.
                        numericUpDownExposure.Minimum = min;
                        numericUpDownExposure.Maximum = max;
                        numericUpDownExposure.Value = currentExposure;
                        // Increment is the device's step, which the drag labels, calibration and
                        // autoExpose use as one exposure step.
                        numericUpDownExposure.Increment = step;
                        numericUpDownAutoMax.Minimum = min;
                        numericUpDownAutoMax.Maximum = max;
                        numericUpDownAutoMax.Increment = step;
                        hr = iamVidProcAmp.GetRange(VideoProcAmpProperty.Gain, out min, out max, out step, out defaultValue, out flags);
                        DsError.ThrowExceptionForHR(hr);
                        numericUpDownGain.Minimum = min;
                        numericUpDownGain.Maximum = max;
                        numericUpDownGain.Value = currentGain;
                        numericUpDownGain.Increment = step;
                        hr = iamVidProcAmp.GetRange(VideoProcAmpProperty.Gamma, out min, out max, out step, out defaultValue, out flags);
                        DsError.ThrowExceptionForHR(hr);
                        numericUpDownGamma.Minimum = min;
                        numericUpDownGamma.Maximum = max;
                        numericUpDownGamma.Value = currentGamma;
                        numericUpDownGamma.Increment = step;
                        // The direct calls write the boxes to the device even if no Value
                        // assignment changed anything.
                        numericUpDownExposure_ValueChanged(this, null);
                        numericUpDownGain_ValueChanged(this, null);
                        numericUpDownGamma_ValueChanged(this, null);
                        break;
                    case cameraType.uvc:
                        break;
                    default:  // unknown, none 
                        owner.warningMessage("You cannot use the Exposures>Multiple exposures feature on this camera.");
                        break;
                }//switch
            }
            catch (Exception ex) { owner.warningMessage("SetupCameraBoxes: " + ex.Message); owner.log(ex.ToString()); }
        }

        /// <summary>
        /// All three value handlers call setCurrentExposureBoxes, so the drag loops, calibration,
        /// the curve log and autoExpose write the device through each box assignment.
        /// </summary>
        private void numericUpDownExposure_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                setCurrentExposureBoxes();
            }
            catch (Exception ex) { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }
        }

        private void numericUpDownGain_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                setCurrentExposureBoxes();
            }
            catch (Exception ex) { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }
        }

        private void numericUpDownGamma_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                setCurrentExposureBoxes();
            }
            catch (Exception ex) { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }
        }

        private void formExposure_Shown(object sender, EventArgs e)
        {
            try
            {
                // Only the first showing places the window 40 pixels inside the main window's
                // right edge and 100 pixels from the top; later showings keep wherever the user
                // moved it.
                if (firstShow)
                {
                    this.Left = owner.Right - this.Width - 40;
                    this.Top = 100;
                    Refresh();
                    firstShow = false;
                }
            }
            catch (Exception ex) { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }
        }

        /// <summary>
        /// While the left button is held, the exposure becomes the starting value plus pixels moved
        /// times Increment, clamped to the box limits. Example: start -7, increment 1, mouse 3
        /// pixels right gives -4. Each assignment writes the device, and DoEvents keeps the window
        /// responsive during the loop.
        /// </summary>
        private void label2_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int xcurrent, xorigin, value;
                
                
                xorigin = Control.MousePosition.X;
                xcurrent = (int)numericUpDownExposure.Value;
                value = 0;
                do
                {
                    value = xcurrent + (Control.MousePosition.X - xorigin) * (int)numericUpDownExposure.Increment;
                    if (value >= numericUpDownExposure.Minimum && value <= numericUpDownExposure.Maximum)
                        numericUpDownExposure.Value = value;
                    if (value < numericUpDownExposure.Minimum)
                        numericUpDownExposure.Value = numericUpDownExposure.Minimum;
                    if (value > numericUpDownExposure.Maximum)
                        numericUpDownExposure.Value = numericUpDownExposure.Maximum;
                    Application.DoEvents();
                }
                while ((GetKeyState(0x01) < 0));
            }
            catch (Exception ex) { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }
        }

        /// <summary>
        /// Same drag behaviour as label2, for gain.
        /// </summary>
        private void label4_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int xcurrent, xorigin, value;
                xorigin = Control.MousePosition.X;
                xcurrent = (int)numericUpDownGain.Value;
                value = 0;
                do
                {
                    value = xcurrent + (Control.MousePosition.X - xorigin) * (int)numericUpDownGain.Increment;
                    if (value >= numericUpDownGain.Minimum && value <= numericUpDownGain.Maximum)
                        numericUpDownGain.Value = value;
                    if (value < numericUpDownGain.Minimum)
                        numericUpDownGain.Value = numericUpDownGain.Minimum;
                    if (value > numericUpDownGain.Maximum)
                        numericUpDownGain.Value = numericUpDownGain.Maximum;
                    Application.DoEvents();
                }
                while ((GetKeyState(0x01) < 0));
            }
            catch (Exception ex) { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }
        }

        /// <summary>
        /// Same drag behaviour as label2, for gamma.
        /// </summary>
        private void label5_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int xcurrent, xorigin, value;
                xorigin = Control.MousePosition.X;
                xcurrent = (int)numericUpDownGamma.Value;
                value = 0;
                do
                {
                    value = xcurrent + (Control.MousePosition.X - xorigin) * (int)numericUpDownGamma.Increment;
                    if (value >= numericUpDownGamma.Minimum && value <= numericUpDownGamma.Maximum)
                        numericUpDownGamma.Value = value;
                    if (value < numericUpDownGamma.Minimum)
                        numericUpDownGamma.Value = numericUpDownGamma.Minimum;
                    if (value > numericUpDownGamma.Maximum)
                        numericUpDownGamma.Value = numericUpDownGamma.Maximum;
                    Application.DoEvents();
                }
                while ((GetKeyState(0x01) < 0));
            }
            catch (Exception ex) { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }
        }


        private void label2_MouseUp(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Compares the histogram's current mean with autoLevel through x = 1 - current/target.
        /// Example: target 100 and level 110 give x = -0.1, too bright, so gain drops by 1, not by
        /// Increment. Gain walks between origGain and upperGain; passing either end moves exposure
        /// one step and restarts gain at the other end. Exposure stays within its Minimum and
        /// numericUpDownAutoMax.
        /// </summary>
        public void autoExpose()
        {
            try
            {

                switch (camType)
                {
                    
                    case cameraType.uvc:
                        calibrated = true;
                        break;
                    case cameraType.basic:
                        double currentLevel = owner.histogram.meanRGB;
                        double x = 1 - currentLevel / autoLevel;
                        int exposure = 0;
                        int gain = 1;
                        // Brighter than the target by more than the dead band: darken.
                        if (x < 0 && Math.Abs(x) > (deltaLevel))
                        {
                            gain = (int)numericUpDownGain.Value - 1;
                            // Example: origGain 500, upperGain 531, gain 500 gives 499 < 500, so
                            // exposure goes down a step and gain jumps to 531.
                            if (gain < origGain)
                            {
                                exposure = (int)numericUpDownExposure.Value - (int)numericUpDownExposure.Increment;
                                gain = upperGain;
                                if (exposure >= numericUpDownExposure.Minimum && exposure <= numericUpDownAutoMax.Value)
                                    numericUpDownExposure.Value = exposure;
                                else
                                {
                                    // The exposure cannot drop, so the gain stays where it is.
                                    gain = (int)numericUpDownGain.Value;
                                    owner.errorMessage("AutoExposure out of limits.");
                                }

                            }
                            if (gain >= numericUpDownGain.Minimum && gain <= numericUpDownGain.Maximum)
                                numericUpDownGain.Value = gain;
                            else
                                owner.errorMessage("AutoExposure out of limits.");
                        }
                        // expose for brighter picture
                        else if (x > 0 && Math.Abs(x) > (deltaLevel))
                        {
                            gain = (int)numericUpDownGain.Value + 1;
                            // Example with the same span: gain 531 gives 532 > 531, so exposure
                            // goes up a step and gain returns to 500.
                            if (gain > upperGain)
                            {
                                exposure = (int)numericUpDownExposure.Value + (int)numericUpDownExposure.Increment;
                                gain = origGain;
                                if (exposure >= numericUpDownExposure.Minimum && exposure <= numericUpDownAutoMax.Value)
                                    numericUpDownExposure.Value = exposure;
                                else
                                {
                                    // The exposure cannot rise, so the gain stays where it is.
                                    gain = (int)numericUpDownGain.Value;
                                    owner.errorMessage("AutoExposure out of limits.");
                                }

                            }
                            if (gain >= numericUpDownGain.Minimum && gain <= numericUpDownGain.Maximum)
                                numericUpDownGain.Value = gain;
                            else
                                owner.errorMessage("AutoExposure out of limits.");
                        }
                        break;
                    default:  // unknown, none 
                        owner.errorMessage("You cannot use the Exposures>Multiple exposures feature on this camera.");
                        calibrated = false;
                        break;
                }//switch
            }
            catch (Exception ex) { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }
        }

        private double getIAMtime(int exposure)
        {
            try
            {
                if (exposure < 0)
                    return 1 / Math.Pow(2.0, Math.Abs(exposure));
                else
                    return Math.Pow(2.0, exposure);
            }
            catch (Exception ex) { owner.errorMessage(ex.Message); owner.log(ex.ToString()); return 0; }
        }

        /// <summary>
        /// Must run before the other device methods. The device counts as basic when it exposes
        /// IAMCameraControl, otherwise as none; if reaching the device throws, camType keeps its
        /// old value.
        /// </summary>
        public void getCameraType()
        {
            try
            {
                iamCamCon = owner.m_Previewer.pfDevice as IAMCameraControl;
                if (iamCamCon !=null)
                    camType = cameraType.basic;
                else
                    camType=cameraType.none;
                owner.log("Camera type = " + camType.ToString());
            }
            catch (Exception ex) { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }
        }

        /// <summary>
        /// timer1 has no Interval set, so it ticks at the WinForms default of 100 ms while auto
        /// exposure is on.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            { autoExpose(); }
            catch (Exception ex) { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }
        }
        
        /// <summary>
        /// Logs gain against mean video level as "gain,level" lines to a text file in the capture
        /// folder. Exposure is dropped one step and gain starts at Minimum, with the increment
        /// applied before each capture, so the first row is Minimum + Increment. The scan runs
        /// until gain reaches Maximum, then both settings are restored.
        /// </summary>
        private void toolStripButtonCurve_Click(object sender, EventArgs e)
        {
            try
            {
                // Year, month, day, hour, minute and second, zero-padded, give a 14-digit stamp,
                // so each run gets its own file name.
                string timestamp = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00") + DateTime.Now.Hour.ToString("00") + DateTime.Now.Minute.ToString("00") + DateTime.Now.Second.ToString("00");
                string fileFullPath = owner.topFolderCapture + "\\Gain curve " + timestamp + ".txt";
                // The file is opened before the camera type is checked, so it is created, and left
                // empty, for a none or uvc camera too.
                StreamWriter writer = new StreamWriter(fileFullPath);
                string line;
                Bitmap bm1;
                double level = 0;

                switch (camType)
                {
                    case cameraType.basic:
                        origExposure = (int)numericUpDownExposure.Value;
                        origGain = (int)numericUpDownGain.Value;
                        bm1 = (Bitmap)owner.sc.CaptureWindow(owner.pictureBoxVideo.Handle);
                        double origLevel = owner.histogram.getMean(bm1);
                        level = 0;
                        numericUpDownExposure.Value = origExposure - numericUpDownExposure.Increment;
                        numericUpDownExposure_ValueChanged(this, null);
                        numericUpDownGain.Value = numericUpDownGain.Minimum;
                        numericUpDownGain_ValueChanged(this, null);
                        Thread.Sleep((int)numericUpDownExpSettle.Value);
                        owner.log("Start of camera curve..................");
                        do
                        {
                            numericUpDownGain.Value = numericUpDownGain.Value + (int)numericUpDownGain.Increment;
                            numericUpDownGain_ValueChanged(this, null);
                            Application.DoEvents();
                            bm1 = (Bitmap)owner.sc.CaptureWindow(owner.pictureBoxVideo.Handle);
                            level = owner.histogram.getMean(bm1);
                            line = numericUpDownGain.Value.ToString() + "," + level.ToString("0.0");
                            owner.statusMessage("Logging camera gain curve - please wait. " + line);
                            writer.WriteLine(line);
                        }
                        while (numericUpDownGain.Value < numericUpDownGain.Maximum);
                        owner.log("End of camera curve..................");
                        numericUpDownExposure.Value = origExposure;
                        numericUpDownExposure_ValueChanged(this, null);
                        numericUpDownGain.Value = origGain;
                        numericUpDownGain_ValueChanged(this, null);
                        owner.statusMessage("Camera gain curve successfully saved to file.");
                        break;
                    case cameraType.uvc:
                        break;
                    default:  // unknown, none 
                        owner.errorMessage("You cannot use the Exposures>Multiple exposures feature on this camera.");
                        calibrated = false;
                        break;
                }//switch
                writer.Close();
            }
            catch (Exception ex) { owner.errorMessage(ex.Message); owner.log(ex.ToString()); calibrated = false; }
        }

        /// <summary>
        /// Turning auto on needs calibration and takes the current mean level as the target.
        /// Unchecking inside the refusal fires this handler again with the box clear, which sets
        /// autoExposure to false and stops the timer before the outer call returns.
        /// </summary>
        private void checkBoxAuto_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (checkBoxAuto.Checked)
                {
                    if (!calibrated)
                    {
                        owner.errorMessage("Camera is not yet calibrated.");
                        checkBoxAuto.Checked = false;
                        return;
                    }
                    autoExposure = true;
                    autoLevel = owner.histogram.meanRGB;
                }
                else
                    autoExposure = false;
                timer1.Enabled = autoExposure;
            }
            catch (Exception ex) { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }

        }

        private void toolStripButtonTest_Click(object sender, EventArgs e)
        {
            try
            {
                IKsPropertySet iKsproperty = owner.m_Previewer.pfDevice as IKsPropertySet;
                KSPropertySupport ksfstatus = 0;
                int hr = iKsproperty.QuerySupported(typeof(IAMCameraControl).GUID, 1, out ksfstatus);
                owner.statusMessage(hr.ToString() + ", " + ksfstatus.ToString());

           }
            catch (Exception ex) { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }
        }
    }
}
