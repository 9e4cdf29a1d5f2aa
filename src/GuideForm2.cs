/*
 * Runs a screen-capture autoguider for a telescope. A square template is cut around a chosen
 * screen point. Each timer cycle searches fresh screen captures for it with AForge template
 * matching, and the mean pixel offset is turned into mount corrections. toolStripComboBoxMethod
 * picks the correction: ASCOM pulse guiding, temporary motor-rate changes, a goto to shifted
 * coordinates, or a rate measurement, with SmartTrak replaying recent pulses when the target is
 * lost. startGuiding must run first, since it records rates, baselines and the template before
 * starting timerGuide. getSamples writes meanDeltaX, meanDeltaY and targetFound, which the pulse,
 * motor and goto corrections then read, and calibrate measures field of view and axis flips by
 * letting the target drift.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Media;
using AForge.Imaging;
using AForge.Imaging.Filters;
using AForge.Imaging.Textures;
using ASCOM.DeviceInterface;
using ASCOM.DriverAccess;
using ASCOM.Utilities;
using ASCOM.Astrometry;
using ASCOM.Astrometry.AstroUtils;
using System.Collections.Generic;

namespace DSR3
{
    /// <summary>
    /// All guide work runs on the UI thread. Waits and sampling loops call Application.DoEvents so
    /// the form stays responsive and the stop buttons can be pressed mid-cycle.
    /// </summary>
    public class GuideForm2 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Main form that supplies the scope form, logging, messages, zoom, video size and the
        /// shared guiding flag; nearly every method dereferences it.
        /// </summary>
        public Form1 owner;
        public Loupe2 loupe2;
        /// <summary>
        /// Screen grabber. Every capture is repainted into a 24bpp bitmap before matching.
        /// </summary>
        private ScreenCapture sc;
        /// <summary>
        /// Current search pattern, cut by createTemplate and later replaced by a recent match in
        /// findTemplate once the swap interval has passed.
        /// </summary>
        private Bitmap template;
        /// <summary>
        /// Latest best match, cut at template size. It may become the template, so it is disposed
        /// only when it is not the same object.
        /// </summary>
        public Bitmap match;
        /// <summary>
        /// Latest 24bpp capture being searched; getSamples disposes the previous one before
        /// replacing it.
        /// </summary>
        private Bitmap snapshot;
        /// <summary>
        /// Crop of the search window with the match box drawn on it, shown in pictureBox1.
        /// </summary>
        private Bitmap found;
        /// <summary>
        /// Guide point in capture pixels. The template and the search window are centred here, and
        /// every sample offset is measured from it. calibrate moves it to the last found position.
        /// </summary>
        public int xOriginal;
        public int yOriginal;
        /// <summary>
        /// Centre of the latest accepted match, written by findTemplate.
        /// </summary>
        private int xNew;
        private int yNew;
        /// <summary>
        /// Start of the current template swap interval.
        /// </summary>
        private DateTime thenSwap;
        private DateTime thenGuide;
        private DateTime thenSample;
        private DateTime nowSample;
        /// <summary>
        /// Set at the end of each tick's corrections. pulseGuide and smartPulseGuide measure from
        /// it the pause plus the sampling time of the current cycle.
        /// </summary>
        private DateTime thenpausePlusSample;
        private DateTime nowpausePlusSample;
        private TimeSpan tsSample;
        /// <summary>
        /// Whether the last getSamples call matched at least once. It keeps its previous value when
        /// getSamples returns early on a stop.
        /// </summary>
        private bool targetFound;
        /// <summary>
        /// Mean offset of the target from the guide point (original minus new), after the skew
        /// rotation; zero when no sample matched.
        /// </summary>
        private double meanDeltaX;
        private double meanDeltaY;
        private double totalDeltaX;
        private double totalDeltaY;
        private double totalPulseGuideTime;
        /// <summary>
        /// Horizontal rate in deg/s, written to the mount by setRateH; rateV likewise goes through
        /// setRateV.
        /// </summary>
        private double rateH;
        private double rateV;
        /// <summary>
        /// Baseline rates. Motor guiding adds or subtracts its step from these and returns to them
        /// after a correction.
        /// </summary>
        private double rateHI;
        private double rateVI;
        private int timeSample;
        /// <summary>
        /// Guide rates read from the driver in pulseGuide and written by the sliders; they are the
        /// divisor when an angle is turned into a pulse length.
        /// </summary>
        public double pulseRateRA;
        public double pulseRateDECL;
        /// <summary>
        /// When set, cycles only sample and feed the graph queues: no correction is sent, and
        /// startGuiding allows a missing scope.
        /// </summary>
        public bool monitoring;
        /// <summary>
        /// Alt-az position and time at the last baseline. adjustRates measures the actual motor
        /// rates from the drift since then.
        /// </summary>
        private double azThen;
        private double altThen;
        private DateTime thenAltAz;
        private double coarseH;
        private double mediumH;
        private double fineH;
        private bool directCalibrated;
        private bool firstShow = true;
        private bool firstSetRate = true;
        /// <summary>
        /// Counter shown in label3; startGuiding sets it to 1 and each template swap adds one.
        /// </summary>
        private int target = 2;
        /// <summary>
        /// SmartTrak history: the signed pulse lengths in ms for each axis, and the
        /// pause-plus-sample seconds of the same cycles. pulseGuide caps each queue at
        /// numericUpDownHistory entries.
        /// </summary>
        private Queue<double> historyX = new Queue<double>();
        private Queue<double> historyY = new Queue<double>();
        private Queue<double> historyTime = new Queue<double>();
        /// <summary>
        /// One entry per timer cycle, capped at numericUpDownGraph entries; public so that other
        /// forms can read the guiding history.
        /// </summary>
        public Queue<double> meanDH = new Queue<double>();
        public Queue<double> meanDV = new Queue<double>();
        public Queue<bool> foundHistory = new Queue<bool>();

        /// <summary>
        /// Builds the loupe and the screen grabber before InitializeComponent, then sets the
        /// defaults. owner is assigned first because the catch reports through it.
        /// </summary>
        public GuideForm2(Form1 Form1)
        {
            try
            {
                owner = Form1;
                Owner = owner;
                loupe2 = new Loupe2(this);
                sc = new ScreenCapture();
                InitializeComponent();

                // Makes each status strip's right padding equal to its left padding; the three
                // blocks differ only in which strip they touch.
                this.statusStrip1.Padding = new Padding(this.statusStrip1.Padding.Left,
                                                    this.statusStrip1.Padding.Top,
                                                    this.statusStrip1.Padding.Left,
                                                    this.statusStrip1.Padding.Bottom);
                this.statusStrip2.Padding = new Padding(this.statusStrip2.Padding.Left,
                                                    this.statusStrip2.Padding.Top,
                                                    this.statusStrip2.Padding.Left,
                                                    this.statusStrip2.Padding.Bottom);
                this.statusStrip3.Padding = new Padding(this.statusStrip3.Padding.Left,
                                   this.statusStrip3.Padding.Top,
                                   this.statusStrip3.Padding.Left,
                                   this.statusStrip3.Padding.Bottom);
                
                // Index 0 is Pulse guide. Setting it fires the method handler, which enables the
                // SmartTrak box.
                toolStripComboBoxMethod.SelectedIndex = 0;
                // Index 5 of both step lists is 0.00001, so each manual rate button click starts
                // by moving the rate 0.00001 deg/s.
                this.comboBoxH.SelectedIndex = 5;
                this.comboBoxV.SelectedIndex = 5;
                updateGUI();
            }
            catch (Exception ex)
            { 
                owner.errorMessage("setRateH: " + ex.Message);
                owner.log(ex.ToString()); owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Sends rateH to the mount according to the scope form's scope type: a raw command for
        /// Celestron, an ASCOM RightAscensionRate offset for GEM, and nothing for Meade. Errors are
        /// reported rather than thrown, so callers carry on as if the rate had been set.
        /// </summary>
        private void setRateH()
        {
            try
            {
                switch (owner.scopeForm.scopeType)
                {
                    case ScopeForm.scopeTypeEnum.scopeCelestron:
                        string straCommand = null;

                        //calculate H rate
                        double raRMod = Math.Abs(rateH);
                        // The magnitude times 4*3600 is split into a part divided by 256 and a
                        // remainder mod 256, and the sign goes into the direction byte instead.
                        // For rateH = 0.004178: 4*0.004178*3600 = 60.16, so raR1 = 0 and raR2 =
                        // 60.
                        int raR1 = (int)(4.0 * (raRMod) * 3600.0 / 256.0);
                        int raR2 = (int)(4.0 * (raRMod) * 3600.0) % 256;
                        owner.log("AZ: High = " + raR1.ToString() + ", low = " + raR2.ToString());

                        // A zero rateH takes the West branch and sends a zero magnitude.
                        if (rateH > 0)  // East
                        {
                            // CommandString with raw set to true hands the char sequence to the
                            // driver as is.
                            straCommand = "P" + (char)3 + (char)16 + (char)6 + (char)raR1 + (char)raR2 + (char)0 + (char)0;
                            owner.scopeForm.scope.CommandString(straCommand, true);
                        }
                        else // West
                        {
                            straCommand = "P" + (char)3 + (char)16 + (char)7 + (char)raR1 + (char)raR2 + (char)0 + (char)0;
                            owner.scopeForm.scope.CommandString(straCommand, true);
                        }
                        break;

                    case ScopeForm.scopeTypeEnum.scopeGEM:
                        if (owner.scopeForm.scope.CanSetRightAscensionRate)
                        {
                            // ASCOM RightAscensionRate is an offset from the sidereal rate, so
                            // only the part above 0.004178 deg/s is sent, converted by ×3600/15.
                            // For example, rateH = 0.004278 gives 0.0001 × 240 = 0.024. The log
                            // line reverses the conversion on the value the driver reports back.
                            owner.scopeForm.scope.RightAscensionRate = (rateH - 0.004178) * 3600 / 15;
                            owner.log("RA actual = " + (0.004178 + owner.scopeForm.scope.RightAscensionRate * 15 / 3600).ToString("0.000000"));
                        }
                        else
                            owner.errorMessage("Unable to set RA rate for this mount.");

                        break;

                    case ScopeForm.scopeTypeEnum.scopeMeade:
                        break;

                }

                // Logged for every scope type, including Meade, where nothing is sent.
                owner.log("RateH set to " + rateH.ToString("0.000000"));
            }
            catch (Exception ex)
            {
                owner.errorMessage("setRateH: " + ex.Message);
                owner.log(ex.ToString());
            }

        }

        /// <summary>
        /// Vertical counterpart of setRateH; it also shows rateV in labelDeclRate, which the Dec
        /// guide-rate slider writes too.
        /// </summary>
        private void setRateV()
        {
            try
            {
                switch (owner.scopeForm.scopeType)
                {
                    case ScopeForm.scopeTypeEnum.scopeCelestron:
                        string declCommand = null;

                        //calculate V rate
                        double declRMod = Math.Abs(rateV);
                        // Same split as setRateH: rateV = 0.01 gives 4*0.01*3600 = 144, so decR1 =
                        // 0 and decR2 = 144.
                        int decR1 = (int)(4.0 * (declRMod) * 3600.0f / 256.0f);
                        int decR2 = (int)(4.0 * (declRMod) * 3600.0f) % 256;
                        owner.log("Alt: High = " + decR1.ToString() + ", low = " + decR2.ToString());

                        if (rateV > 0)
                        {
                            declCommand = "P" + (char)3 + (char)17 + (char)6 + (char)decR1 + (char)decR2 + (char)0 + (char)0;
                            owner.scopeForm.scope.CommandString(declCommand, true);
                        }
                        else
                        {
                            declCommand = "P" + (char)3 + (char)17 + (char)7 + (char)decR1 + (char)decR2 + (char)0 + (char)0;
                            owner.scopeForm.scope.CommandString(declCommand, true);
                        }

                        break;


                    case ScopeForm.scopeTypeEnum.scopeGEM:
                        if (owner.scopeForm.scope.CanSetDeclinationRate)
                        {
                            // ASCOM DeclinationRate takes arcseconds per second, hence the ×3600:
                            // rateV = 0.01 deg/s becomes 36.
                            owner.scopeForm.scope.DeclinationRate = rateV * 3600.0;
                            owner.log("DECL actual = " + owner.scopeForm.scope.DeclinationRate.ToString("0.000000"));
                        }
                        else
                            owner.errorMessage("Unable to set Decl rate for this mount.");


                        break;

                    case ScopeForm.scopeTypeEnum.scopeMeade:
                        break;

                }
                labelDeclRate.Text = rateV.ToString("0.000000");
                owner.log("RateV set to " + rateV.ToString("0.000000"));
            }
            catch (Exception ex)
            {
                owner.errorMessage("setRateV: " + ex.Message);
                owner.log(ex.ToString());
                owner.log("RateV set to " + rateV.ToString("0.000000"));
           }
        }

        private void toolStripButtonHide_Click(object sender, EventArgs e)
        {
            try
            {
                this.Hide();
            }
            catch (Exception ex)
            { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }
        }

        private void GuideForm2_MouseEnter(object sender, EventArgs e)
        {
            this.Focus();
        }

        private void toolStrip1_MouseEnter(object sender, EventArgs e)
        {
            this.Focus();
        }

        private void trackBarH_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void trackBarH_ValueChanged(object sender, EventArgs e)
        {
        }

        private void comboBoxH_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void numericUpDownRateH_ValueChanged(object sender, EventArgs e)
        {
        }

        private void trackBarV_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void trackBarV_ValueChanged(object sender, EventArgs e)
        {
        }

        private void numericUpDownRateV_ValueChanged(object sender, EventArgs e)
        {
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reports an exception through owner's message and log. A failure while reporting is
        /// itself reported once.
        /// </summary>
        public void errorMessage(Exception loupeEx)
        {
            try
            {
                owner.errorMessage(loupeEx.Message);
                owner.log(loupeEx.ToString());
            }
            catch (Exception innerEx)
            {
                owner.errorMessage(innerEx.Message);
                owner.log(innerEx.ToString());
            }
        }


/// <summary>
/// Shows the loupe window, which the button's tooltip describes as choosing the guide target.
/// </summary>
private void toolStripButtonChooser_Click(object sender, EventArgs e)
{
    try
    {
        loupe2.Show();
    }
    catch (Exception ex)
    { owner.errorMessage(ex.Message);owner.log(ex.ToString()); }

}
/// <summary>
/// The timer is halted first, so no tick starts while this waits. In pulse mode it spins until the
/// mount reports no pulse in progress, then switches tracking back on. Clearing owner.guiding also
/// makes getSamples and the motor-guiding loops return.
/// </summary>
public void toolStripButtonStopGuiding_Click(object sender, EventArgs e)
{
    try
    {
        timerGuide.Stop();


        if (monitoring)
        {
        this.Text = "Monitoring stopped.";
        owner.statusMessage("Monitoring stopped.");
        }
        else
        {
            this.Text = "Please standby. Stopping guiding.";
            if (toolStripComboBoxMethod.SelectedIndex == 0)
            {


                owner.log("toolStripButtonStopGuiding activated - waiting for pulsing to stop.");
                // Busy-waits with DoEvents, so the form keeps repainting while the last pulse
                // finishes.
                do
                {
                    Application.DoEvents();
                }
                while (owner.scopeForm.scope.IsPulseGuiding == true);
                owner.log("Pulsing stopped.");
            }

            this.Text = "Guiding stopped by user.";
            // Restores tracking, which motor guiding and calibration switch off while they drive
            // the rates.
            owner.scopeForm.scope.Tracking = true;
        }

        owner.guiding = false;
        monitoring = false;


    }
    catch (Exception ex)
    { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }

}

/// <summary>
/// Clears only the SmartTrak histories; the graph queues keep their entries.
/// </summary>
private void toolStripButtonReset_Click(object sender, EventArgs e)
{
    try
    {
        resetVariables();
        owner.statusMessage("Guide variables have been reset.");
        this.Text = "Guide variables have been reset.";
    }
    catch (Exception ex)
    { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }

}

private void toolStripButtonTarget_Click(object sender, EventArgs e)
{

}

private void toolStripButtonSTOP_Click(object sender, EventArgs e)
{
    try
    {
        owner.allStop();
        
    }
    catch (Exception ex)
    { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }

}

private void toolStripButtonTest_Click(object sender, EventArgs e)
{
    try
    {
        this.Cursor = Cursors.Cross;

    }
    catch (Exception ex)
    { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }

}

/// <summary>
/// Checks the mount, records rates and baselines, cuts the template around the guide point and
/// starts the timer. The first correction comes one interval later. Monitoring skips all mount
/// checks and rate setup.
/// </summary>
internal void startGuiding()
{
    try
    {

        // A null scope is rejected only when guiding, since monitoring sends no corrections.
        if ((owner.scopeForm.scope == null) && (monitoring == false))
        {
            owner.warningMessage("No telescope has been selected.");
            Refresh();
            return;
        }

        SystemSounds.Exclamation.Play();

        // Set before the checks below, each of which clears it again on failure.
        owner.guiding = true;


        if (!monitoring)
        {
            if (!owner.scopeForm.scope.Connected)
            {
                owner.warningMessage("Telescope is not connected to ASCOM.");
                owner.guiding = false;
                Refresh();
                return;
            }


            if (!owner.scopeForm.scope.Tracking)
            {
                owner.warningMessage("Please turn on scope tracking first.");
                owner.guiding = false;
                Refresh();
                return;
            }

            // Pulse guiding is refused for alt-az mounts. Switching to index 1 also disables and
            // unchecks SmartTrak through the method handler.
            if (owner.scopeForm.altAz && (toolStripComboBoxMethod.SelectedIndex == 0))
            {
                owner.warningMessage("Motor guiding must be used for Alt-Az scopes. The correct method has been selected.");
                toolStripComboBoxMethod.SelectedIndex = 1;
            }


            // Presets only. An alt-az mount starts from zero rates, and adjustRates later measures
            // the real rates from the baseline taken next.
            getInitialTrackRates();

            altThen = owner.scopeForm.scope.Altitude;
            azThen = owner.scopeForm.scope.Azimuth;
            thenAltAz = DateTime.Now;
            owner.statusMessage("Guiding started on target centre: X " + this.xOriginal + ", Y " + this.yOriginal);

            // The template cut below is the first one of this run, so the swap counter restarts.
            target = 1;
            owner.recticle.reDraw();//if recticle is not re-drawn, target seems to disappear one it has moved out of the recticle window,

        }
        else
        {
            owner.statusMessage("Monitoring started on target centre: X " + this.xOriginal + ", Y " + this.yOriginal);
        }
        // get target image
        Bitmap screenref = (Bitmap)sc.CaptureScreen();
        Bitmap screen2ref = new Bitmap(screenref.Size.Width, screenref.Size.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
        Graphics graphics2ref = Graphics.FromImage(screen2ref);
        //paint current screen capture onto the buffer (screen2) so we can process it
        graphics2ref.DrawImage(screenref, new Point(0, 0));
        graphics2ref.Dispose();
        createTemplate(screen2ref);

        updateGUI();
        // reset guiding variables
        resetVariables();
        thenSwap = DateTime.Now;
        thenGuide = DateTime.Now;
        thenpausePlusSample = DateTime.Now;

        // numericUpDownTimer is in seconds, so 1.5 gives a 1500 ms interval. The tick re-reads it
        // each cycle, so later edits take effect at the next pause.
        timerGuide.Interval = (int)(1000.0 * (double)numericUpDownTimer.Value);
        timerGuide.Start();
this.Text = "Paused for " + numericUpDownTimer.Value.ToString() + " seconds between samples.";
    label3.Text = "Target 1";
    }
    catch (Exception ex)
    {
        owner.errorMessage("Guider2 startGuiding:" + ex.Message);
        owner.log(ex.ToString());
    }

}

/// <summary>
/// Sets rateH, rateV and their baselines without touching the mount. For an equatorial mount, rateH
/// comes from the preset picked by the scope form's rate list index (any index other than 0 to 2
/// uses the last value) and rateV is zero. For alt-az, both are zero.
/// </summary>
private void getInitialTrackRates()
{
    try
    {
        if (!owner.scopeForm.altAz)
        {
            owner.log("GEM");

            switch (owner.scopeForm.comboBoxRates.SelectedIndex)
            {
                case 0:
                    rateH = 0.004178;
                    break;

                case 1:
                    rateH = 0.004079;
                    break;

                case 2:
                    rateH = 0.004167;
                    break;

                default:
                    rateH = 0.004177;
                    break;

            }

            rateV =  0.0;
        }
        else
        {
            rateH = rateV = 0;
        }

        rateHI = rateH;
        rateVI = rateV;

        owner.log("IrH = " + rateH.ToString("0.00000000") + ", IrV = " + rateV.ToString("0.00000000"));

    }
    catch (Exception ex)
    {
        owner.errorMessage(ex.Message);
        owner.log(ex.ToString());
    }

}


/// <summary>
/// Like getInitialTrackRates, but for alt-az mounts it measures the rates: it reads altitude and
/// azimuth, waits numericUpDownInitial seconds and divides the change by that time. Azimuth moving
/// from 180.00 to 180.05 over 10 s gives rateH = 0.005 deg/s.
/// </summary>
private void setInitialTrackRates()
{
    try
    {
        this.Text = "Please standby. Checking current motor rates.";
        if (!owner.scopeForm.altAz)
        {
            owner.log("GEM");

            switch (owner.scopeForm.comboBoxRates.SelectedIndex)
            {
                case 0:
                    rateH = 0.004178;
                    break;

                case 1:
                    rateH = 0.004079;
                    break;

                case 2:
                    rateH = 0.004167;
                    break;

                default:
                    rateH = 0.004177;
                    break;

            }

            rateV = 0;
        }
        else
        {
            owner.log("AltAz");


            altThen = owner.scopeForm.scope.Altitude;
            azThen = owner.scopeForm.scope.Azimuth;

            // Thread.Sleep blocks the UI thread for the whole measurement.
            Thread.Sleep(1000 * (int)numericUpDownInitial.Value);

            rateH = (owner.scopeForm.scope.Azimuth - azThen) / (double)numericUpDownInitial.Value;
            rateV = (owner.scopeForm.scope.Altitude - altThen) / (double)numericUpDownInitial.Value;

            labelRARate.Text= rateH.ToString("0.000000");
            owner.log("RateH measured at " + rateH.ToString("0.000000"));

            labelDeclRate.Text = rateV.ToString("0.000000");
            owner.log("RateV measured at " + rateV.ToString("0.000000"));
        }

        rateHI = rateH;
        rateVI = rateV;

     this.Text="RateH = "+rateH.ToString("0.00000000")+", RateV = "+rateV.ToString("0.00000000");

        owner.log("IrH = " + rateH.ToString("0.00000000") + ", IrV = " + rateV.ToString("0.00000000"));

    }
    catch (Exception ex)
    {
        owner.errorMessage(ex.Message);
        owner.log(ex.ToString());
    }

}

/// <summary>
/// Cuts a square of side numericUpDownTarget centred on the guide point, optionally turns it black
/// and white, and shows it. Target 50 at x = 400 gives Left = 375 and width 50, so columns 375 to
/// 424. If the square reaches past the capture, Clone throws, the catch reports it, and template
/// keeps its previous bitmap.
/// </summary>
private void createTemplate(Bitmap b2)
{
    try
    {
        Rectangle r = new Rectangle(xOriginal - (int)numericUpDownTarget.Value / 2, yOriginal - (int)numericUpDownTarget.Value / 2, (int)numericUpDownTarget.Value, (int)numericUpDownTarget.Value);
        template = b2.Clone(r, b2.PixelFormat);


        // getSamples runs the same grayscale, threshold and back-to-RGB chain on each snapshot, so
        // template and snapshot stay comparable and in the same 24bpp format. Pixels at or above
        // the threshold become white and the rest black.
        if (checkBoxThreshold.Checked)
        {
            // create grayscale filter (BT709)
            Grayscale filter = new Grayscale(0.2125, 0.7154, 0.0721);

            // apply the filter
            Bitmap grayImage = filter.Apply(template);


            // create filter
            Threshold filter2 = new Threshold((int)numericUpDownThreshold.Value);
            // apply the filter
            filter2.ApplyInPlace(grayImage);
            // create filter
            GrayscaleToRGB filter3 = new GrayscaleToRGB();
            // apply the filter
            template = filter3.Apply(grayImage);


        }

        pictureBox1.Image = template;
    }

    catch (Exception ex)
    { owner.errorMessage (ex.Message); owner.log(ex.ToString()); }

}

internal void resetVariables()
{
    try
    {
        historyX.Clear();
        historyY.Clear();
        historyTime.Clear();
        totalPulseGuideTime = 0.0;
    }
    catch (Exception ex)
    { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }

}

/// <summary>
/// One guide cycle: stop the timer, take samples, push the means and the found flag into the graph
/// queues, then correct the mount by the chosen method or fall back to SmartTrak, and restart the
/// timer. Because the timer stays stopped for the whole cycle, a slow correction stretches the
/// cycle rather than overlapping the next tick.
/// </summary>
private void timerGuide_Tick(object sender, EventArgs e)

{
    try
    {
        // Ends the loop once the stop button has cleared both flags; a tick that was already
        // queued lands here.
        if ((!owner.guiding) && (!monitoring))
        {
            timerGuide.Stop();
            this.Text = statusLabel.Text = "Guiding stopped.";
            owner.scopeForm.scope.Tracking = true;
            return;
        }

        timerGuide.Stop();

        owner.log("Start sampling.");

        DateTime then = DateTime.Now;
        this.Text = "Taking target samples.";
        getSamples();

        DateTime now = DateTime.Now;
        timeSample = (int) (now - then).TotalMilliseconds;
        StatusLabelSearch.Text = "Samples = " + timeSample.ToString()+"ms";
        owner.log("Start adjustments.");

        meanDH.Enqueue(meanDeltaX);
        // Trims the queue to numericUpDownGraph entries; lowering that value drops the oldest
        // entries on the next cycle.
        while (meanDH.Count > (double)numericUpDownGraph.Value)
            meanDH.Dequeue();

        meanDV.Enqueue(meanDeltaY);
        while (meanDV.Count > (double)numericUpDownGraph.Value)
            meanDV.Dequeue();

        foundHistory.Enqueue(targetFound);
        while (foundHistory.Count > (double)numericUpDownGraph.Value)
            foundHistory.Dequeue();

        owner.graphForm.updateGraph();

        if (targetFound && (!monitoring)) //got the target so update scope position accordingly
        {
            owner.log("Autoguide target found.");
            this.Text = "Autoguide target found.";

            // Indexes follow the combo list: 0 Pulse guide, 1 Motor guide, 2 GoTo guide, 3 Direct
            // guide.
            switch (toolStripComboBoxMethod.SelectedIndex)
            {
                case 0:
                    pulseGuide();
                    break;
                case 1:
                    adjustRates();
                    break;

                case 2:
                    gotoGuide();
                    break;

                case 3:
                    directGuide();
                    break;

                default:
                    break;
            }
        }
        else
        {
            // SmartTrak acts only with pulse guiding, and the method handler unchecks the box for
            // every other method.
            if ((checkBoxSmartTrak.Checked) && (!monitoring)) //target lost but smart track is engaged so work out where target is
            {
                if (toolStripComboBoxMethod.SelectedIndex == 0)
                {
                    owner.warningMessage("Autoguide target not found. SmartTrack engaged.");
                    smartPulseGuide();
                }
                else
                {
                    owner.log("Unable to find autoguide target. No tracking corrections were made.");
                    this.Text = "Unable to find autoguide target.";

                }

            }
            else
            {
                // This branch is also reached when monitoring; the test keeps monitoring silent.
                if ((!targetFound) && (!checkBoxSmartTrak.Checked) && (!monitoring))
                {
                    owner.warningMessage("Autoguide target not found.");
                    this.Text = "Autoguide target not found.";
                }

            }
        }


        // Taken after the corrections, so the next pulseGuide measures the pause plus that cycle's
        // sampling.
        thenpausePlusSample = DateTime.Now;
        owner.log("Start pause.");
        // pause then loop
        if (monitoring)
        {
            this.Text = "Paused for " + numericUpDownTimer.Value.ToString() + " seconds between samples - monitoring.";
        }
        timerGuide.Interval = (int)(1000.0 * (double)numericUpDownTimer.Value);
        timerGuide.Start();
        Application.DoEvents();
    }
    catch (Exception ex)
    { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }
}

/// <summary>
/// While directCalibrated is false, this runs the rate setup; no correction is sent from the
/// samples. directCalibrate calls setInitialTrackRates as well, so an alt-az mount is measured
/// twice, each time blocking for numericUpDownInitial seconds.
/// </summary>
private void directGuide()
{
    try
    {
        owner.statusMessage("Direct guide");

        if (!directCalibrated)
        {
            setInitialTrackRates();
            directCalibrate();
        }
    }
    catch (Exception ex)
    { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }
}
private void directCalibrate()
{
    try
    {
        owner.statusMessage("Direct guide calibrate");

        setInitialTrackRates();
    }
    catch (Exception ex)
    { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }
}

/// <summary>
/// Turns the mean offset plus the GoTo offsets into an RA/Dec shift and slews there. Pixel size is
/// the FOV in degrees over the video pixels; the RA part is divided by cos(Dec) and by 15 to go
/// from degrees to hours. With FOVH 0.5 over 500 px, a 4 px mean, zero offset and Dec 0, the shift
/// is 0.004 deg; at 100% and zoom 1, RA grows by 0.004/15 = 0.000267 h.
/// </summary>
private void gotoGuide()
{
    try
    {
        string straResult = null;

        //calculate ra shift from mean dither x
        double pixelAngleX = double.Parse(owner.scopeForm.textBoxFOVH.Text) / (double)owner.videoWidth;
        double angleX = (meanDeltaX + (double)numericUpDownOffsetH.Value) * pixelAngleX / Math.Cos(Math.PI * owner.scopeForm.scope.Declination / 180);

        //calculate dec shift from mean dither x
        double pixelAngleY = double.Parse(owner.scopeForm.textBoxFOVV.Text) / (double)owner.videoHeight;
        // Dec needs no cosine term; a positive angleY lowers the target Dec.
        double angleY = (meanDeltaY + (double)numericUpDownOffsetV.Value) * pixelAngleY;

        owner.log("PixelAngleX = " + (pixelAngleX).ToString("0.00000000") + ", angleX = " + (angleX).ToString("0.00000000") + ", PixelAngleY = " + (pixelAngleY).ToString("0.00000000") + ", angleY = " + (angleY).ToString("0.00000000"));

        //flip pulse times if required
        if (checkBoxFlipH.Checked)
        {
            angleX *= -1;
        }

        if (checkBoxFlipV.Checked)
        {
            angleY *= -1;
        }
        // Here the zoom scales the angle after the flips, so the result stays signed.
        angleX *= (double)numericUpDownFactorH.Value / (100 * owner.zoom);
        angleY *= (double)numericUpDownFactorV.Value / (100 * owner.zoom);

        owner.log("Scope pre-correction position =  " + owner.scopeForm.scope.RightAscension.ToString("0.000000") + ", " + owner.scopeForm.scope.Declination.ToString("0.000000"));


        statusLabel.Text = "GoToing. ";
        owner.log("GoToing... ");
        

        // Exactly zero only when the means and offsets are zero or cancel on both axes.
        if ((angleX == 0) && (angleY == 0))
        {
            straResult = "No correction.";
            Text = straResult;
            statusLabel.Text = straResult;
            owner.log(straResult);
        }
        else
        {
            straResult = "Moving scope to guide target location at " + (owner.scopeForm.scope.RightAscension + angleX / 15).ToString("0.000000") + ", " + (owner.scopeForm.scope.Declination - angleY).ToString("0.000000");
            owner.log(straResult);
            Text = straResult;

            owner.scopeForm.gotoCoordinates(owner.scopeForm.scope.RightAscension + angleX / 15, owner.scopeForm.scope.Declination - angleY);
            owner.log("Scope post-correction position =  " + owner.scopeForm.scope.RightAscension.ToString("0.000000") + ", " + owner.scopeForm.scope.Declination.ToString("0.000000"));
        }

        StatusLabelPX.Text = angleX.ToString("0.000000");
        StatusLabelPY.Text = angleY.ToString("0.000000");

        this.Text = "Paused for " + numericUpDownTimer.Value.ToString() + " seconds between samples - goto guiding";
        statusLabel.Text = "Paused... ";

    }
    catch (Exception ex)
    { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }
}

/// <summary>
/// Converts the mean offset into timed ASCOM pulses: degrees per pixel from the FOV, the RA part
/// divided by cos(Dec), then ms = 1000 × angle / (zoom × guide rate). With 0.001 deg/px, a 4 px
/// mean at Dec 0 and a guide rate of 0.002 deg/s, X is 0.004 deg and 2000 ms, and 50% aggression
/// makes it 1000 ms. It then waits for the pulses to end, flags slow pulses and records the cycle
/// for SmartTrak.
/// </summary>
private void pulseGuide()
{
    try
    {
        string straResult = null;

        DateTime thenPG = DateTime.Now;
        // Read every cycle, so changes made by the sliders or by the driver apply to the next
        // pulse.
        pulseRateRA = owner.scopeForm.scope.GuideRateRightAscension;
        pulseRateDECL = owner.scopeForm.scope.GuideRateDeclination;

        //calculate ra shift from mean dither x
        double pixelAngleX = double.Parse(owner.scopeForm.textBoxFOVH.Text) / (double)owner.videoWidth;
        double angleX = meanDeltaX * pixelAngleX / Math.Cos(Math.PI * owner.scopeForm.scope.Declination / 180);

        //calculate dec shift from mean dither x
        double pixelAngleY = double.Parse(owner.scopeForm.textBoxFOVV.Text) / (double)owner.videoHeight;
        double angleY = meanDeltaY * pixelAngleY;

        owner.log("PixelAngleX = " + pixelAngleX.ToString("0.00000000") + ", angleX = " + angleX.ToString("0.00000000") + ", PixelAngleY = " + pixelAngleY.ToString("0.00000000") + ", angleY = " + angleY.ToString("0.00000000"));

        owner.log("PulseRateRA: " + pulseRateRA.ToString("0.00000000") + ", PulseRateDECL: " + pulseRateDECL.ToString("0.00000000"));

        // The cast truncates toward zero, so a shift under 1 ms gives no pulse on that axis.
        int pulseTimeX = (int)(1000.0 * angleX / (owner.zoom * pulseRateRA));
        int pulseTimeY = (int)(1000.0 * angleY / (owner.zoom * pulseRateDECL));

        owner.log("pulseTimeX = " + pulseTimeX.ToString() + ", pulseTimeY = " + pulseTimeY.ToString() + " (original)");

        //pulse aggression
        pulseTimeX = (int)((double)pulseTimeX * (double)numericUpDownFactorH.Value / 100);
        pulseTimeY = (int)((double)pulseTimeY * (double)numericUpDownFactorV.Value / 100);

        owner.log("pulseTimeX = " + pulseTimeX.ToString() + ", pulseTimeY = " + pulseTimeY.ToString() + " (aggression)");


        //flip pulse times if required
        if (checkBoxFlipH.Checked)
        {
            // A flip reverses the sign, and with it the direction chosen below.
            pulseTimeX *= -1;
            angleX *= -1;
        }

        if (checkBoxFlipV.Checked)
        {
            pulseTimeY *= -1;
            angleY *= -1;
        }

        owner.log("pulseTimeX = " + pulseTimeX.ToString() + ", pulseTimeY = " + pulseTimeY.ToString() + " (flips)");

        //check how long we paused between dither
        nowpausePlusSample = DateTime.Now;
        // Time since the previous cycle's corrections ended: the timer pause plus this cycle's
        // sampling. It is stored for SmartTrak.
        TimeSpan tspausePlusSample = nowpausePlusSample - thenpausePlusSample;

        double pausePlusSample = tspausePlusSample.TotalSeconds;
        owner.log("pausePlusSample = " + pausePlusSample.ToString());

        statusLabel.Text = "Pulsing... ";
        owner.log("Pulsing... ");

        // Positive X pulses east and negative X west; negative Y pulses north and positive Y
        // south. A zero sends nothing on that axis.
        if (pulseTimeX > 0)
        {

            // With an asynchronous driver both axes may run at once; the wait loop below covers
            // them together.
            owner.scopeForm.scope.PulseGuide(GuideDirections.guideEast, Math.Abs(pulseTimeX));
            straResult = "E:" + (Math.Abs(pulseTimeX)).ToString() + "ms";
            StatusLabelPX.Text = straResult;
            owner.log(straResult);
        }
        else if (pulseTimeX < 0)
        {

            owner.scopeForm.scope.PulseGuide(GuideDirections.guideWest, Math.Abs(pulseTimeX));
            straResult = "W:" + (Math.Abs(pulseTimeX)).ToString() + "ms";
            StatusLabelPX.Text = straResult;
            owner.log(straResult);
        }


        if (pulseTimeY < 0)
        {

            owner.scopeForm.scope.PulseGuide(GuideDirections.guideNorth, Math.Abs(pulseTimeY));
            straResult = "N:" + (Math.Abs(pulseTimeY)).ToString() + "ms";
            StatusLabelPY.Text = straResult;
            owner.log(straResult);
        }
        else if (pulseTimeY > 0)
        {

            owner.scopeForm.scope.PulseGuide(GuideDirections.guideSouth, Math.Abs(pulseTimeY));
            straResult = "S:" + (Math.Abs(pulseTimeY)).ToString() + "ms";
            StatusLabelPY.Text = straResult;
            owner.log(straResult);

        }



        if ((pulseTimeX == 0) && (pulseTimeY == 0))
        {
            straResult = "No pulse...";
            statusLabel.Text = straResult;
            owner.log(straResult);
            StatusLabelPX.Text = "0ms";
            StatusLabelPY.Text = "0ms";
        }

        if (pulseTimeX == 0)
            StatusLabelPX.Text = "0ms";
        if (pulseTimeY == 0)
            StatusLabelPY.Text = "0ms";

        // Polls every 100 ms with Thread.Sleep, so the form does not repaint during this wait,
        // unlike the DoEvents loops elsewhere.
        do
        {
            Thread.Sleep(100);
            owner.log("Waiting for IsPulseGuiding to turn false.");
        }
        while (owner.scopeForm.scope.IsPulseGuiding == true);

        owner.log("Pulsing stopped");

        DateTime now = DateTime.Now;
        // Covers the whole pulse step from reading the guide rates onward, not just the pulses.
        TimeSpan ts = now - thenPG;

        straResult = "Pulse = " + ts.TotalMilliseconds.ToString("0") + "ms";
        StatusLabelSpare.Text = straResult;
        owner.log(straResult);

        // Flags a hang when the pulses took more than 2 s beyond their combined length. Example:
        // 500 + 300 ms pulses that took over 2800 ms are reported. The check runs only when
        // a pulse was sent, in any direction.
        if (((Math.Abs(pulseTimeX) + Math.Abs(pulseTimeY)) > 0) && (ts.TotalMilliseconds > 2000 + Math.Abs(pulseTimeX) + Math.Abs(pulseTimeY)))  //if the pulse took longer than 2+dpulse seconds to complete, report it as a possible error
        {
            straResult = "HANG !!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!! " + (Math.Abs(pulseTimeX) + Math.Abs(pulseTimeY)).ToString() + "(" + ts.TotalMilliseconds.ToString("0") + ")";
            owner.log(straResult);
            owner.errorMessage(straResult);
        }

        //remember this dither in history
        double realAngleX = pulseTimeX * pulseRateRA / 1000;

        //history log for SmartTrak
        historyX.Enqueue(pulseTimeX);
        while (historyX.Count > (double)numericUpDownHistory.Value)
            historyX.Dequeue();

        double realAngleY = pulseTimeY * pulseRateDECL / 1000;
        historyY.Enqueue(pulseTimeY);
        while (historyY.Count > (double)numericUpDownHistory.Value)
            historyY.Dequeue();

        // Each cycle adds one entry to all three queues, all capped by the same value, so they
        // stay the same length.
        historyTime.Enqueue(pausePlusSample);
        while (historyTime.Count > (double)numericUpDownHistory.Value)
            historyTime.Dequeue();

        owner.log("History time average = " + historyTime.Average().ToString("0.00") + "s");


        owner.log("realAngleX = " + realAngleX.ToString("0.00000000") + ", realAngleY = " + realAngleY.ToString("0.00000000") + ", totalPulseGuideTime: " + totalPulseGuideTime.ToString("0.00000000"));


        this.Text = "Paused for " + numericUpDownTimer.Value.ToString() + " seconds between samples - pulse guiding";

        statusLabel.Text = "Paused... ";
        Refresh();
        Application.DoEvents();
    }
    catch (Exception ex)
    { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }
}

/// <summary>
/// Replays the recent average correction when the target is lost: the average pulse is scaled by
/// how long this cycle took against the average cycle time. An average of 300 ms over an average of
/// 2 s, with 3 s elapsed now, gives 450 ms. Nothing is added to the history, so repeated losses
/// keep reusing the last found cycles. With no history yet, Average throws, the catch reports it
/// and no pulse is sent.
/// </summary>
private void smartPulseGuide()
{
    try
    {
        nowpausePlusSample = DateTime.Now;
        TimeSpan tspausePlusSample = nowpausePlusSample - thenpausePlusSample;
        owner.log("pausePlusSmartSample = " + tspausePlusSample.TotalSeconds.ToString());

        string straResult = null;
        this.Text = "Target lost - SmartTracking.";

        DateTime thenSmart = DateTime.Now;

        owner.log("historyTime.Average() = " + historyTime.Average().ToString());
        owner.log("historyX.Average() = " + historyX.Average().ToString());
        owner.log("historyY.Average() = " + historyY.Average().ToString());

        int pulseTimeX = (int)(historyX.Average() * tspausePlusSample.TotalSeconds / historyTime.Average());
        int pulseTimeY = (int)(historyY.Average() * tspausePlusSample.TotalSeconds / historyTime.Average());

        owner.log("pulseTimeX = " + pulseTimeX.ToString() + ", pulseTimeY = " + pulseTimeY.ToString());


        statusLabel.Text = "Pulsing... ";
        owner.log("Pulsing... ");

        if (pulseTimeX > 0)
        {

            owner.scopeForm.scope.PulseGuide(GuideDirections.guideEast, Math.Abs(pulseTimeX));

            straResult = "E:" + Math.Abs(pulseTimeX).ToString() + "ms";
            StatusLabelPX.Text = straResult;
            owner.log(straResult);
        }
        else if (pulseTimeX < 0)
        {

            owner.scopeForm.scope.PulseGuide(GuideDirections.guideWest, Math.Abs(pulseTimeX));
            straResult = "W:" + Math.Abs(pulseTimeX).ToString() + "ms";
            StatusLabelPX.Text = straResult;
            owner.log(straResult);
        }


        if (pulseTimeY < 0)
        {

            owner.scopeForm.scope.PulseGuide(GuideDirections.guideNorth, Math.Abs(pulseTimeY));
            straResult = "N:" + Math.Abs(pulseTimeY).ToString() + "ms";
            StatusLabelPY.Text = straResult;
            owner.log(straResult);
        }
        else if (pulseTimeY > 0)
        {

            owner.scopeForm.scope.PulseGuide(GuideDirections.guideSouth, Math.Abs(pulseTimeY));
            straResult = "S:" + Math.Abs(pulseTimeY).ToString() + "ms";
            StatusLabelPY.Text = straResult;
            owner.log(straResult);
        }



        if ((pulseTimeX == 0) && (pulseTimeY == 0))
        {
            straResult = "No pulse...";
            statusLabel.Text = straResult;
            owner.log(straResult);
            StatusLabelPX.Text = "0ms";
            StatusLabelPY.Text = "0ms";
        }

        // Spins on DoEvents rather than sleeping, which keeps the form live while the pulse runs.
        do
        {
            Application.DoEvents();
        }
        while (owner.scopeForm.scope.IsPulseGuiding == true);

        DateTime now = DateTime.Now;
        TimeSpan ts = now - thenSmart;

        straResult = "Pulse = " + ts.TotalMilliseconds.ToString("0") + "ms";
        StatusLabelSpare.Text = straResult;
        owner.log(straResult);

        statusLabel.Text = "Paused... ";
        this.Text = "Paused for " + numericUpDownTimer.Value.ToString() + " seconds between samples - SmartTraking";
        Refresh();
    }
    catch (Exception ex)
    { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }
}

/// <summary>
/// Motor guiding. For alt-az mounts it first re-measures the true rates from the drift since the
/// last baseline. Then, for each axis, it runs the motor faster or slower by a fixed step and keeps
/// sampling until the offset changes sign or the target is lost. The step is numericUpDownMaxRate ×
/// aggression, with its sign set by the flip box, so 0.004 at 100% stays 0.004.
/// </summary>
private void adjustRates()
{
    try
    {
        //calculate the sampling period
        TimeSpan ts = DateTime.Now - thenAltAz;

        owner.log("azNow = " + owner.scopeForm.scope.Azimuth.ToString("0.00000000"));
        owner.log("azThen = " + azThen.ToString("0.00000000"));
        owner.log("ts = " + ts.TotalSeconds.ToString("0.00000000"));
        //calculate initial motor rates
        if (owner.scopeForm.altAz)
        {
            // Alt-az only: azimuth moving from 180.00 to 180.01 over 2 s gives rateHI = 0.005
            // deg/s. An equatorial mount keeps its presets.
            rateHI = (owner.scopeForm.scope.Azimuth - azThen)/ts.TotalSeconds;
            rateVI = (owner.scopeForm.scope.Altitude - altThen) / ts.TotalSeconds;

            owner.log("rateHI = " + rateHI.ToString("0.00000000")+", rateVI = " + rateVI.ToString("0.00000000"));
        }

        // Both means are zero only when the target sat exactly on the guide point; only the
        // baseline below changes then.
        if ((meanDeltaX == 0) && (meanDeltaY == 0))
        {
            owner.log("No target movement: no adjustment necessary.");
        }
        else
        {
            // Tracking is switched off so that the rates set below drive the motors; it is turned
            // back on once both axes are done.
            owner.scopeForm.scope.Tracking = false;


            double factorH = 0.01 * (double)numericUpDownFactorH.Value;
            double factorV = 0.01 * (double)numericUpDownFactorV.Value;

            owner.log("Aggression H,V = " + factorH.ToString("0.000000") + ", " + factorV.ToString("0.000000"));

            double hFlip = 1.0;
            double vFlip = 1.0;

            if (checkBoxFlipH.Checked)
            {
                hFlip = -1.0;

            }
            if (checkBoxFlipV.Checked)
            {
                vFlip = -1.0;

            }
            owner.log("Flips H,V = " + hFlip.ToString("0.000000") + ", " + vFlip.ToString("0.000000"));

            double adjustH = (double)numericUpDownMaxRate.Value * hFlip * factorH;
            double adjustV = (double)numericUpDownMaxRate.Value * vFlip * factorV;

            rateV = rateVI;//need this to keep set rates in parallel with ra
            setRateH();

            // A negative mean X speeds the motor up by adjustH, and sampling repeats for as long
            // as the drift takes to cross zero. A stop ends the loop, because getSamples then
            // returns with a zero mean.
            if ((meanDeltaX < 0) && targetFound)
            {

                this.Text = "Making horizontal corrections";
                rateH = rateHI + adjustH;
                setRateH();
                do
                {
                    getSamples();
                }
                while ((meanDeltaX < 0) && targetFound);

                // Back to the baseline once the offset has crossed zero.
                rateH = rateHI;
                setRateH();
            }
            else
                if ((meanDeltaX > 0) && targetFound)
                {
                    this.Text = "Making horizontal corrections";
                    rateH = rateHI - adjustH;
                    setRateH();
                    do
                    {
                        getSamples();
                    }
                    while ((meanDeltaX > 0) && targetFound);

                    rateH = rateHI;
                    setRateH();

                }
                else
                {
                    owner.log("No horizontal target movement: no adjustment necessary.");
                    rateH = rateHI;
                    setRateH();
                }

            // Vertical uses the same scheme with adjustV. The loop tests the sign inside and exits
            // on the crossing or when the target is lost.
            if ((meanDeltaY < 0) && targetFound)
            {
                this.Text = "Making vertical corrections";
                rateV = rateVI + adjustV;
                setRateV();
                do
                {
                    getSamples();
                    if (meanDeltaY >= 0)
                    {
                        break;
                    }
                }

                while (targetFound);
            }
            else
                if ((meanDeltaY > 0) && targetFound)
                {
                    this.Text = "Making vertical corrections";
                    rateV = rateVI - adjustV;
                    setRateV();
                    do
                    {
                        getSamples();
                        if (meanDeltaY <= 0)
                        {
                            break;
                        }

                    }
                    while (targetFound);
                }
                else
                {
                    owner.log("No vertical target movement: no adjustment necessary.");
                }
            owner.log("rateH = " + rateH.ToString("0.00000000") + ", rateV = " + rateV.ToString("0.00000000"));
            owner.scopeForm.scope.Tracking = true;

            this.Text = "Paused for " + numericUpDownTimer.Value.ToString() + " seconds between samples - motor guiding";
            statusLabel.Text = "Paused... ";
        }

        // New baseline for the next alt-az rate measurement, taken whether or not a correction
        // ran.
        altThen = owner.scopeForm.scope.Altitude;
        azThen = owner.scopeForm.scope.Azimuth;
        thenAltAz = DateTime.Now;
    }
    catch (Exception ex)
    { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }
}

/// <summary>
/// Single-step variant: picks each rate from the sign of the mean offset (baseline plus the step,
/// minus the step, or unchanged) and sends both rates at once, without sampling until the crossing.
/// </summary>
private void adjustRatesOLD1()
{
    try
    {
        owner.log("OLD rH = " + rateH.ToString("0.00000000") + ", rV = " + rateV.ToString("0.00000000"));


        if ((meanDeltaX == 0) && (meanDeltaY == 0))
        {
            owner.log("No target movement: no adjustment necessary.");
            return;

        }

        double factorH = 0.01 * (double)numericUpDownFactorH.Value;
        double factorV = 0.01 * (double)numericUpDownFactorV.Value;

        owner.log("Aggression H,V = " + factorH.ToString("0.000000") + ", " + factorV.ToString("0.000000"));


        double hFlip = 1.0;
        double vFlip = 1.0;

        if (checkBoxFlipH.Checked)
        {
            hFlip = -1.0;
            
        }
        if (checkBoxFlipV.Checked)
        {
            vFlip = -1.0;
           
        }
        owner.log("Flips H,V = " + hFlip.ToString("0.000000") + ", " + vFlip.ToString("0.000000"));

        double adjustH = (double)numericUpDownMaxRate.Value * hFlip * factorH;
        double adjustV = (double)numericUpDownMaxRate.Value * vFlip * factorV;

        if (meanDeltaX < 0)
        {
            rateH = rateHI + adjustH;
        }
        else if (meanDeltaX > 0)
        {
            rateH = rateHI - adjustH;
        }
        else
        {
            rateH = rateHI;
        }

        if (meanDeltaY < 0)
        {
            rateV = rateVI + adjustV;
        }
        else if (meanDeltaY > 0)
        {
            rateV = rateVI - adjustV;
        }
        else
        {
            rateV = rateVI;
        }


        setRateH();
        setRateV();

        owner.log("NEW rH = " + rateH.ToString("0.00000000") + ", rV = " + rateV.ToString("0.00000000"));
    }
    catch (Exception ex)
    { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }



}

/// <summary>
/// Takes numericUpDownSamples captures, searches each one for the template and averages the offsets
/// of the hits only. An offset is original minus new, so a match centred at 396 with the guide
/// point at 400 gives dH = 4. The mean is then rotated by the skew angle. With no hit, both means
/// are 0 and targetFound is false.
/// </summary>
public void getSamples()
{
    try
    {
      
        int dhT;
        int dvT;
        string message;
        int successes = 0;

        // Reset first, so an early return below leaves zero means and the previous targetFound.
        meanDeltaX = 0;
        meanDeltaY = 0;
        totalDeltaX = 0;
        totalDeltaY = 0;

        owner.log("Sampling");
        thenSample = DateTime.Now;//check how long to get n samples


        for (int i = 1; i <= (int)numericUpDownSamples.Value; i++)
        {
            // Capture comes back with a pixel format of 32bpp
            Bitmap screen1 = (Bitmap)sc.CaptureScreen();
            // 1st we make a copy of the screen capture in the same format as the video render
            Bitmap screen2 = new Bitmap(screen1.Size.Width, screen1.Size.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics graphics2 = Graphics.FromImage(screen2);
            //paint current screen capture onto the buffer (screen2) so we can process it
            graphics2.DrawImage(screen1, new Point(0, 0));
            graphics2.Dispose();
            screen1.Dispose();
            // The previous snapshot is no longer displayed, since pictureBox1 shows the separate
            // found clone.
            if (snapshot != null) snapshot.Dispose();
            snapshot = screen2;

            // threshold if required
            if (checkBoxThreshold.Checked)
            {
                // create grayscale filter (BT709)
                Grayscale filter = new Grayscale(0.2125, 0.7154, 0.0721);

                // apply the filter
                Bitmap grayImage = filter.Apply(snapshot);

                // create filter
                Threshold filter2 = new Threshold((int)numericUpDownThreshold.Value);
                // apply the filter
                filter2.ApplyInPlace(grayImage);


                // create filter
                GrayscaleToRGB filter3 = new GrayscaleToRGB();
                // apply the filter
                snapshot = filter3.Apply(grayImage);
                grayImage.Dispose();
                // In the thresholded path snapshot is a new bitmap, so the 24bpp copy is disposed
                // here; otherwise that copy is the snapshot.
                screen2.Dispose();

            }


            // findTemplate searches the snapshot field rather than its argument; the two are the
            // same bitmap here.
            if (findTemplate(snapshot))
            {
                statusLabel.Text = "Sample " + i.ToString();

                successes += 1;

                dhT = xOriginal - xNew;
                dvT = yOriginal - yNew;

                totalDeltaX += dhT;
                statusLabelDX.Text = "dH = " + dhT.ToString();
                totalDeltaY += dvT;
                StatusLabelDY.Text = "dV = " + dvT.ToString();
                owner.log("Sample " + i.ToString() + ", dH = " + dhT.ToString() + ", dV = " + dvT.ToString());
                Application.DoEvents();
                // The stop check runs only after a hit. The stop button clears owner.guiding, and
                // this return leaves zero means for the caller.
                if (!owner.guiding == true)
                {
                    owner.log("Guiding == false in getSamples.");
                    return;
                }
            }
        }


owner.log("Successes = " + successes.ToString());

        if (successes == 0)
        {
            meanDeltaX = 0;
            meanDeltaY = 0;
            StatusLabelMDX.Text = "mDH = " + meanDeltaX.ToString("0.0");
            StatusLabelMDY.Text = "mDV = " + meanDeltaY.ToString("0.0");
            owner.log("No target matches.");
            targetFound = false;

        }
        else
        {
            // Dividing by the hits rather than by the samples keeps missed captures out of the
            // mean: hits of 4, 6 and 5 give 5.
            meanDeltaX = totalDeltaX / successes;
            meanDeltaY = totalDeltaY / successes;

            //rotate camera axis
            double rA = Math.Sqrt((meanDeltaX) * (meanDeltaX) + (meanDeltaY) * (meanDeltaY));   /* Convert meanDeltaX, meanDeltaY to polar coords */
            // Rotation by the skew angle: a mean of (10, 0) with skew 90 gives rC = −90°, so the
            // result is (0, −10).
            double rB = Math.Atan2(meanDeltaY, meanDeltaX);

            double camRotateA = (double)numericUpDownSkew.Value * Math.PI / 180;
            double rC = rB - camRotateA;

            meanDeltaX = rA * Math.Cos(rC);   /* Convert to rectangular coords */
            meanDeltaY = rA * Math.Sin(rC);

            StatusLabelMDX.Text = "mDH = " + meanDeltaX.ToString("0.0");
            StatusLabelMDY.Text = "mDV = " + meanDeltaY.ToString("0.0");
            owner.log("mDH = " + meanDeltaX.ToString("0.0") + ", mDV = " + meanDeltaY.ToString("0.0"));
            targetFound = true;
        }



        nowSample = DateTime.Now;
        tsSample = nowSample - thenSample;
        message = "Search = " + tsSample.TotalMilliseconds.ToString("0") + "ms";

        StatusLabelSearch.Text = message;
        owner.log(message);

        Refresh();
    }
    catch (Exception ex)
    { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }

}

/// <summary>
/// Searches the window around the guide point for the template and rejects the best match if its
/// brightness strays from the template's. It then records the match centre and shows the window
/// with the match boxed. It returns true only when both tests pass; any exception returns false.
/// </summary>
private bool findTemplate(System.Drawing.Bitmap b2)
{
    try
    {
        owner.log("Searching for guide target");

        DateTime thenSampleInternal = DateTime.Now;//check how long to get find

        // The search window is the template square grown by numericUpDownDrift on each side:
        // target 50 and drift 50 at (400, 300) give a 150 × 150 square starting at (325, 225).
        Rectangle r = new Rectangle(xOriginal - (int)numericUpDownTarget.Value / 2 - (int)numericUpDownDrift.Value, yOriginal - (int)numericUpDownTarget.Value / 2 - (int)numericUpDownDrift.Value, (int)numericUpDownTarget.Value + 2 * (int)numericUpDownDrift.Value, (int)numericUpDownTarget.Value + 2 * (int)numericUpDownDrift.Value);

        float similarityThreashold;
        ExhaustiveTemplateMatching tm;
        myTemplateMatch tmc;
        TemplateMatch[] m;
        string message;
        System.Drawing.Imaging.BitmapData dataSep;
        Rectangle rc;

        
        // Similarity is entered in thousandths, so 950 becomes 0.95; matches below that are not
        // returned.
        similarityThreashold = (float)numericUpDownSimilarity.Value / 1000;
        tm = new ExhaustiveTemplateMatching(similarityThreashold);
        tmc = new myTemplateMatch(similarityThreashold);


        // One core uses AForge's matcher; any other value passes the core count to
        // myTemplateMatch.
        if (owner.settingsForm.numericUpDownCores.Value == 1)
        {
            m = tm.ProcessImage(snapshot, template, r);//search for target bitmap (template) in current bitmap (snapshot)
        }
        else
        {
            m = tmc.ProcessImage(snapshot, template, r, (int)owner.settingsForm.numericUpDownCores.Value);//search for target bitmap (template) in current bitmap (snapshot)

        }

        message = null;

        // m[0] is taken below as the best match, and m[1], when present, as the runner-up.
        if (m.Length == 0)  // Check for equality
        {
            message = "No match (M)";
            toolStripStatusLabelSimilarity.Text = message;
            owner.log(message);
            return false;
        }

          // Lock image
        dataSep =snapshot.LockBits(new Rectangle(0, 0, snapshot.Width, snapshot.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, snapshot.PixelFormat);

        // extract match area

         rc=m[0].Rectangle ;
        // The match is cut out at template size from the best match's top-left corner, for the
        // brightness check and for a later template swap. A locked bitmap cannot be cloned, so
        // the cut comes after the unlock.
        rc = new Rectangle(rc.Left, rc.Top, (int)numericUpDownTarget.Value, (int)numericUpDownTarget.Value);
         




        // Unlock image
        snapshot.UnlockBits(dataSep);
        // After a swap, match is the template itself, so it must not be disposed then.
        if (match != null && match != template) match.Dispose();
        match = snapshot.Clone(rc, snapshot.PixelFormat);



        //check levels

            double levelTemplate = owner.histogram.getMean(template);
            double levelMatch = owner.histogram.getMean(match);

            // check levels
            double levelRatio = levelMatch / levelTemplate;
            // Level tolerance in percent: 20 accepts a mean ratio from 0.8 to 1.2, so a match at
            // 125 against a template at 100 is rejected.
            double deltaLevel = (double)numericUpDownLevelDelta.Value / 100;

            StatusLabelLevels.Text = "Levels: " + (100 * levelRatio).ToString("0.0") + "%";

            if ((levelRatio < 1 - deltaLevel) || (levelRatio > 1 + deltaLevel))    // Check for equality
            {
                message = "No match (L)";
                toolStripStatusLabelSimilarity.Text = message;
                owner.log(message);
                return false;
            }



            // update guide params
            xNew = m[0].Rectangle.Left + m[0].Rectangle.Width / 2;
            yNew = m[0].Rectangle.Top + m[0].Rectangle.Height / 2;

            message = "Best match = " + (1000 * m[0].Similarity).ToString("000.0");


        // Lock image
        dataSep = snapshot.LockBits(new Rectangle(0, 0, snapshot.Width, snapshot.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, snapshot.PixelFormat);

        // The box is drawn into the snapshot itself, so the crop taken next shows it.
        Drawing.Rectangle( dataSep, m[0].Rectangle, Color.Green );




       

        // Unlock image
        snapshot.UnlockBits(dataSep);
        // The old crop is kept until the picture box points at the new one and is disposed only
        // then, so the box never holds a disposed image.
        Bitmap oldFound = found;
        found = snapshot.Clone(r,snapshot.PixelFormat);

        message = "Sim: " + (1000 * m[0].Similarity).ToString("000.0");

        if (m.Count() > 1)
        {
            message += " (" + (1000 * m[1].Similarity).ToString("000.0") + ")";
        }
        else
        {
            message += " (0)";

        }


            toolStripStatusLabelSimilarity.Text = message;
            owner.log(message);
            pictureBox1.Image = found;
            if (oldFound != null) oldFound.Dispose();


            // possibly swap target for speed
            DateTime now = DateTime.Now;
              TimeSpan ts = now - thenSwap;
            // The whole seconds since the last swap must exceed numericUpDownSwap, so with 300 the
            // swap happens at 301 s. The guide point stays put, so the new template is still
            // measured against the original position.
            if ((int)ts.TotalSeconds > (double)numericUpDownSwap.Value)
            {
                template.Dispose();
                template = match;
                thenSwap = DateTime.Now;
                target += 1;
                label3.Text = "Target "+target.ToString();
            }
            return true;
        }
    catch (Exception ex)
    { owner.errorMessage(ex.Message); owner.log(ex.ToString()); return false; }

}

/// <summary>
/// Sizes pictureBox1 as a square. The height formula reduces to numericUpDownLevelDelta.Top minus
/// twice the offset, so a level box at 204 gives 194.
/// </summary>
public void updateGUI()
{
    try
    {

        int offset = 5;
        pictureBox1.Top = offset;
        pictureBox1.Left = offset;
        pictureBox1.Height =tabPage1.ClientSize.Height-(tabPage1.ClientSize.Height-this.numericUpDownLevelDelta.Top)-2*offset;
        pictureBox1.Width = pictureBox1.Height;

        groupBox2.Top = offset;
    }
    catch (Exception ex)
    { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }

}


private void GuideForm2_Resize(object sender, EventArgs e)
{
    try
    { updateGUI(); }
    catch (Exception ex)

    { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }

}

/// <summary>
/// Asks the loupe to redraw whenever the target size changes; the search margin handler below does
/// the same.
/// </summary>
private void numericUpDownTarget_ValueChanged(object sender, EventArgs e)
{
    try
    {

        loupe2.reDraw();
    }
    catch (Exception ex)

    { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }

}

private void numericUpDownDrift_ValueChanged(object sender, EventArgs e)
{
    try
    {

        loupe2.reDraw();
    }
    catch (Exception ex)

    { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }

}

/// <summary>
/// Measures or presets the rates and shows them. For an alt-az mount it then switches tracking off.
/// </summary>
private void buttonRates_Click(object sender, EventArgs e)
{
    try
    {
        setInitialTrackRates();
        labelRARate.Text = "RA: "+rateH.ToString("0.000000");
        labelDeclRate.Text ="Decl: "+ rateV.ToString("0.000000");

        if (owner.scopeForm.altAz)
        {
            owner.scopeForm.scope.Tracking = false;
        }

    }
    catch (Exception ex)

    { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }
}

/// <summary>
/// Places the form near owner's right edge the first time only; later shows keep the position the
/// user chose.
/// </summary>
private void GuideForm2_Shown(object sender, EventArgs e)
{
    try
    {
        if (firstShow)
        {
            this.Left = owner.Right-this.Width-40;
            this.Top = 100;
            Refresh();
            firstShow = false;
        }
            
    }
    catch (Exception ex)
    { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }
}

/// <summary>
/// Measures the field of view and the axis flips by watching the target move. The first phase has
/// tracking off; the second drives Dec at 0.01 deg/s. Each phase samples until the offset reaches
/// 80% of the search margin or the target is lost. The mount then returns to its start coordinates,
/// and the user may apply the results. The guide point is left at the last found position.
/// </summary>
public void calibrate()
{
    try
    {
        if (owner.scopeForm.scope == null)
        {
            owner.warningMessage("No telescope has been selected.");
            Refresh();
            return;
        }

        if (!owner.scopeForm.scope.Connected)
        {
            owner.warningMessage("Telescope is not connected to ASCOM.");
            Refresh();
            return;
        }


        if (!owner.scopeForm.scope.Tracking)
        {
            owner.warningMessage("Please turn on scope tracking before calibration.");
            Refresh();
            return;
        }

        Bitmap screen1 = (Bitmap)sc.CaptureScreen();
        // 1st we make a copy of the screen capture in the same format as the video render
        Bitmap screen2 = new Bitmap(screen1.Size.Width, screen1.Size.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
        Graphics graphics2 = Graphics.FromImage(screen2);
        //paint current screen capture onto the buffer (screen2) so we can process it
        graphics2.DrawImage(screen1, new Point(0, 0));
        graphics2.Dispose();
        createTemplate(screen2);
        updateGUI();

        double initialScopeRA = owner.scopeForm.scope.RightAscension;
        double initialScopeDEC = owner.scopeForm.scope.Declination;

        owner.statusMessage("Starting calibration routine for fields of view and FOV-H.");
        Text = "Starting calibration routine.";

        owner.guiding = true;
        owner.scopeForm.scope.Tracking = false;
        decimal savedSamples = numericUpDownSamples.Value;
        DateTime now = DateTime.Now;

        double finalOffset = 0;
        double movement = 0;
        double timeDuration = 0;
        // With drift 50, the loop stops once either mean offset reaches 40 px, which keeps the
        // target inside the search window.
        do
        {


            getSamples();
            if (targetFound)
            {

                movement = Math.Sqrt(meanDeltaX * meanDeltaX + meanDeltaY * meanDeltaY);
                finalOffset = meanDeltaX;

                TimeSpan ts = DateTime.Now - now;
                timeDuration = ts.TotalSeconds;

                Text = "Target movement = " + movement.ToString("0.000000");
                owner.log("Target movement = " + movement.ToString("0.000000"));
                owner.log("eT = " + timeDuration.ToString("0.000000"));
            }
            else
            {
                break;
            }

        }

        while ((Math.Abs(meanDeltaX) < 0.8 * (double)numericUpDownDrift.Value) && (Math.Abs(meanDeltaY) < 0.8 * (double)numericUpDownDrift.Value));

        //calculate H fov
        double siderealRate = 0.004166666666666666666;//15.041 arcsec per second at equator - earth
        // Angle the sky moved in the first phase: sidereal rate × time × cos(Dec). 9.6 s at Dec 0
        // gives 0.04 deg; over 40 px that is 0.001 deg/px. A 640 px wide video at zoom 1 then
        // gives FOVH 0.64, and at 480 px high FOVV 0.48 by the aspect ratio.
        double angleX = siderealRate * timeDuration * Math.Cos(Math.PI * owner.scopeForm.scope.Declination / 180);
        owner.log("aPS = " + siderealRate.ToString("0.000000") + ", aH = " + angleX.ToString("0.000000"));
        double pixelAngleX = angleX / movement;
        double deltaScopeFOVH = (double)owner.videoWidth * pixelAngleX * owner.zoom;
        double deltaScopeFOVV = deltaScopeFOVH * (double)owner.videoHeight / (double)owner.videoWidth;

        numericUpDownSamples.Value = savedSamples;

        bool calculatedFlipH = false;
        if (finalOffset > 0)
        {
            calculatedFlipH = true;
            owner.log("Flip H true.");
        }

        owner.statusMessage("Starting calibration routine for FOV-V.");

        // The second phase starts where the target now is, with a fresh template. The guide point
        // keeps this new value after calibration.
        xOriginal = xNew;
        yOriginal = yNew;
        screen1 = (Bitmap)sc.CaptureScreen();
        // 1st we make a copy of the screen capture in the same format as the video render
        screen2 = new Bitmap(screen1.Size.Width, screen1.Size.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
        graphics2 = Graphics.FromImage(screen2);
        //paint current screen capture onto the buffer (screen2) so we can process it
        graphics2.DrawImage(screen1, new Point(0, 0));
        graphics2.Dispose();
        createTemplate(screen2);
        updateGUI();

        owner.guiding = true;


        finalOffset = 0;
        // Drives Dec at 0.01 deg/s (36 arcsec/s through the GEM path) while tracking stays off.
        rateV = 0.01;
        setRateV();
        do
        {

            getSamples();
            if (targetFound)
            {

                movement = Math.Sqrt(meanDeltaX * meanDeltaX + meanDeltaY * meanDeltaY);
                finalOffset = meanDeltaY;


                Text = "Target movement = " + movement.ToString("0.000000");
                owner.log("Target movement = " + movement.ToString("0.000000"));
            }
            else
            {
                break;
            }

        }
        while ((Math.Abs(meanDeltaX) < 0.8 * (double)numericUpDownDrift.Value) && (Math.Abs(meanDeltaY) < 0.8 * (double)numericUpDownDrift.Value));

        owner.guiding = false;

        bool calculatedFlipV = false;

        if (finalOffset < 0)
        {
            calculatedFlipV = true;
            owner.log("Flip V checked.");
        }

        // Stops the Dec drive before tracking resumes and the mount returns to the recorded
        // RA/Dec.
        rateV = 0;
        setRateV();

        owner.scopeForm.scope.Tracking = true;



        owner.scopeForm.gotoCoordinates(initialScopeRA, initialScopeDEC);

        string statStr = null;

        statStr = "RESULTS (current settings in brackets)\r\n\r\n";

        statStr += "Horizontal field of view = " + deltaScopeFOVH.ToString("0.00000") + " (" + owner.scopeForm.textBoxFOVH.Text + ") degrees\r\n";
        statStr += "Vertical field of view = " + deltaScopeFOVV.ToString("0.00000") + " (" + owner.scopeForm.textBoxFOVV.Text + ") degrees\r\n";
        statStr += "FlipH = " + calculatedFlipH.ToString() + " (" + checkBoxFlipH.Checked.ToString() + ")\r\n";
        statStr += "FlipV = " + calculatedFlipV.ToString() + " (" + checkBoxFlipV.Checked.ToString() + ")\r\n";


        statStr += "\r\nDo you want to apply these settings?";
        // Nothing is written unless the user answers Yes; the FOV text boxes belong to the scope
        // form.
        if (MessageBox.Show(statStr, "Calibration Results", MessageBoxButtons.YesNo) == DialogResult.Yes)
        {
            owner.scopeForm.textBoxFOVH.Text = deltaScopeFOVH.ToString("0.00000");
            owner.scopeForm.textBoxFOVV.Text = deltaScopeFOVV.ToString("0.00000");
            checkBoxFlipH.Checked = calculatedFlipH;
            checkBoxFlipV.Checked = calculatedFlipV;

            owner.statusMessage("Fields of view (degrees) set to H = " + deltaScopeFOVH.ToString("0.00000") + ", V = " + deltaScopeFOVV.ToString("0.00000") + ". FlipH = " + calculatedFlipH.ToString() + ", FlipV = " + calculatedFlipV.ToString() + ". You may want to save these settings.");
        }
        else
        {

            owner.statusMessage("Fields of view (degrees) calculated at H = " + deltaScopeFOVH.ToString("0.00000") + ", V = " + deltaScopeFOVV.ToString("0.00000") + ". FlipH = " + calculatedFlipH.ToString() + ", FlipV = " + calculatedFlipV.ToString());

        }

        Text = "Finished calibration routine.";
    }
    catch (Exception ex)
    { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }
}


/// <summary>
/// Sets the RA guide rate to the slider's percentage of 0.004167 deg/s, so the default of 50 gives
/// 0.0020835. pulseRateRA takes the value read back from the driver, not the computed one.
/// </summary>
public void trackBarRA_Scroll(object sender, EventArgs e)
{
    try
    {

        if (!owner.scopeForm.scope.CanSetGuideRates)
        {
            owner.errorMessage("Unable to adjust guide rates!");
            return;
        }

        owner.scopeForm.scope.GuideRateRightAscension = 0.004167 * (trackBarRA.Value / 100.0);
        pulseRateRA = owner.scopeForm.scope.GuideRateRightAscension;
        string straResult = "RA = " + owner.scopeForm.scope.GuideRateRightAscension.ToString("0.00000000");
        labelRARate.Text = straResult;
        owner.log(straResult);

    }
    catch (Exception ex)
    { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }
}

/// <summary>
/// Same as the RA slider, for Dec. labelDeclRate is shared with setRateV, which also writes it.
/// </summary>
public void trackBarDecl_Scroll(object sender, EventArgs e)
{
    try
    {

        if (!owner.scopeForm.scope.CanSetGuideRates)
        {
            owner.errorMessage("Unable to adjust guide rates!");
            return;
        }

        owner.scopeForm.scope.GuideRateDeclination = 0.004167 * (trackBarDecl.Value / 100.0);
        pulseRateDECL = owner.scopeForm.scope.GuideRateDeclination;
        string straResult = "Decl = " + owner.scopeForm.scope.GuideRateDeclination.ToString("0.00000000");
        labelDeclRate.Text =straResult;
        owner.log(straResult);

    }
    catch (Exception ex)
    { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }
}

private void buttonHSlow_Click(object sender, EventArgs e)
{

    try
    {
        // The step comes from the combo text, 1.0 down to 0.000001 deg/s, written with a dot
        // whatever the culture.
        rateH -= double.Parse(comboBoxH.Text, System.Globalization.CultureInfo.InvariantCulture);
        setRateH();
        Text = "Horizontal rate set to " + rateH.ToString("0.000000") + "deg/s";
    }
    catch (Exception ex)
    { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }
}

private void buttonHFaster_Click(object sender, EventArgs e)
{
    try
    {
        rateH += double.Parse(comboBoxH.Text, System.Globalization.CultureInfo.InvariantCulture);
        setRateH();
        Text = "Horizontal rate set to " + rateH.ToString("0.000000") + "deg/s";
    }
    catch (Exception ex)
    { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }
}

private void buttonVSlow_Click(object sender, EventArgs e)
{
    try
    {
        rateV -= double.Parse(comboBoxV.Text, System.Globalization.CultureInfo.InvariantCulture);
        setRateV();
        Text = "Vertical rate set to " + rateV.ToString("0.000000") + "deg/s";
    }
    catch (Exception ex)
    { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }

}

private void buttonVFaster_Click(object sender, EventArgs e)
{

    try
    {
        rateV += double.Parse(comboBoxV.Text, System.Globalization.CultureInfo.InvariantCulture);
        setRateV();
        Text = "Vertical rate set to " + rateV.ToString("0.000000") + "deg/s";
    }
    catch (Exception ex)
    { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }
}

/// <summary>
/// Turns tracking on and resets rateH and rateV to the presets without sending them; both labels
/// show 0.0 whatever the presets are.
/// </summary>
private void buttonTrack_Click(object sender, EventArgs e)
{
    try
    {
        owner.scopeForm.scope.Tracking = true;
        Text = "Tracking turned back on.";
        getInitialTrackRates();
        labelRARate.Text = "0.0";
        labelDeclRate.Text = "0.0";
    }
    catch (Exception ex)
    { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }
}

private void toolStripButtonGraph_Click(object sender, EventArgs e)
{
    try
    {
        owner.graphForm.Show();
    }
    catch (Exception ex)
    { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }
}

private void buttonBackColor_Click(object sender, EventArgs e)
{
    try
    {
        // Each colour button hands the click to the graph form's own handler, passing this form as
        // the sender.
        owner.graphForm.toolStripButtonBackColor_Click(this, null);
    }
    catch (Exception ex)
    { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }
}

private void buttonForeColor_Click(object sender, EventArgs e)
{
    try
    {
        owner.graphForm.toolStripButtonColorGrid_Click(this,null);
    }
    catch (Exception ex)
    { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }
}

private void buttonmDHColor_Click(object sender, EventArgs e)
{
    try
    {
        owner.graphForm.toolStripButtonColormDH_Click(this, null);
    }
    catch (Exception ex)
    { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }
}

private void buttonmDVColor_Click(object sender, EventArgs e)
{
    try
    {
        owner.graphForm.toolStripButtonColormDV_Click(this, null);
    }
    catch (Exception ex)
    { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }
}

/// <summary>
/// SmartTrak replays pulse history, so it is offered only for Pulse guide and is unchecked for
/// every other method.
/// </summary>
private void toolStripComboBoxMethod_SelectedIndexChanged(object sender, EventArgs e)
{
    try
    {

        if (toolStripComboBoxMethod.SelectedIndex == 0)
        {
            checkBoxSmartTrak.Enabled = true;
        }
        else
        {
            checkBoxSmartTrak.Enabled = false;
            checkBoxSmartTrak.Checked = false;
        }

    }
    catch (Exception ex)
    { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }
}

/// <summary>
/// A click while the reticle is shown hides it. Otherwise the left button shows display 2 and any
/// other button shows display 1.
/// </summary>
private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
{
    try
    {
        if (owner.recticle.Visible)
        {
            owner.recticle.Visible = false;
            return;

        }
       if ( e.Button== MouseButtons.Left)
        {
            owner.recticle.display = 2; //show guiding recticle
            owner.recticle.Visible = true;
        }
       else
       {
           owner.recticle.display = 1; //show center recticle
           owner.recticle.Visible = true;

       }
    }
    catch (Exception ex)
    { owner.errorMessage(ex.Message); owner.log(ex.ToString()); }

}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer layout: four tabs, three status strips and the tool strip. It also wires the
        /// event handlers and sets the control defaults and ranges that the guide code reads.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GuideForm2));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonHide = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonChooser = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonStopGuiding = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonGraph = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonReset = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSTOP = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonTest = new System.Windows.Forms.ToolStripButton();
            this.toolStripComboBoxMethod = new System.Windows.Forms.ToolStripComboBox();
            this.timerGuide = new System.Windows.Forms.Timer(this.components);
            this.statusStrip3 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelSimilarity = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelLevels = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelDecl = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip2 = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelSearch = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelSpare = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabelDX = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelDY = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelMDX = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelMDY = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelPX = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelPY = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label23 = new System.Windows.Forms.Label();
            this.numericUpDownLevelDelta = new System.Windows.Forms.NumericUpDown();
            this.label21 = new System.Windows.Forms.Label();
            this.numericUpDownThreshold = new System.Windows.Forms.NumericUpDown();
            this.checkBoxThreshold = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label22 = new System.Windows.Forms.Label();
            this.numericUpDownSkew = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownFactorV = new System.Windows.Forms.NumericUpDown();
            this.checkBoxSmartTrak = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.checkBoxFlipH = new System.Windows.Forms.CheckBox();
            this.checkBoxFlipV = new System.Windows.Forms.CheckBox();
            this.numericUpDownFactorH = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.numericUpDownSwap = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.numericUpDownSamples = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDownSimilarity = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDownDrift = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.numericUpDownTarget = new System.Windows.Forms.NumericUpDown();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label17 = new System.Windows.Forms.Label();
            this.numericUpDownOffsetV = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.numericUpDownOffsetH = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.numericUpDownHistory = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelDeclRate = new System.Windows.Forms.Label();
            this.labelRARate = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.trackBarRA = new System.Windows.Forms.TrackBar();
            this.trackBarDecl = new System.Windows.Forms.TrackBar();
            this.label11 = new System.Windows.Forms.Label();
            this.numericUpDownTimer = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownInitial = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMaxRate = new System.Windows.Forms.NumericUpDown();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.buttonTrack = new System.Windows.Forms.Button();
            this.buttonVFaster = new System.Windows.Forms.Button();
            this.buttonVSlow = new System.Windows.Forms.Button();
            this.comboBoxV = new System.Windows.Forms.ComboBox();
            this.buttonHFaster = new System.Windows.Forms.Button();
            this.buttonHSlow = new System.Windows.Forms.Button();
            this.comboBoxH = new System.Windows.Forms.ComboBox();
            this.buttonRates = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.buttonBackColor = new System.Windows.Forms.Button();
            this.buttonForeColor = new System.Windows.Forms.Button();
            this.buttonmDVColor = new System.Windows.Forms.Button();
            this.buttonmDHColor = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.numericUpDownGraph = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.numericUpDownLineFixed = new System.Windows.Forms.NumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.numericUpDownLineGraph = new System.Windows.Forms.NumericUpDown();
            this.toolStrip1.SuspendLayout();
            this.statusStrip3.SuspendLayout();
            this.statusStrip2.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLevelDelta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreshold)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSkew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFactorV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFactorH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSwap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSamples)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSimilarity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDrift)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTarget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOffsetV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOffsetH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHistory)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDecl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInitial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxRate)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLineFixed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLineGraph)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonHide,
            this.toolStripButtonChooser,
            this.toolStripButtonStopGuiding,
            this.toolStripButtonGraph,
            this.toolStripButtonReset,
            this.toolStripButtonSTOP,
            this.toolStripButtonTest,
            this.toolStripComboBoxMethod});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(392, 27);
            this.toolStrip1.TabIndex = 24;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.MouseEnter += new System.EventHandler(this.toolStrip1_MouseEnter);
            // 
            // toolStripButtonHide
            // 
            this.toolStripButtonHide.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonHide.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonHide.Image")));
            this.toolStripButtonHide.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonHide.Name = "toolStripButtonHide";
            this.toolStripButtonHide.Size = new System.Drawing.Size(36, 24);
            this.toolStripButtonHide.Text = "Hide";
            this.toolStripButtonHide.ToolTipText = "Hide this window";
            this.toolStripButtonHide.Click += new System.EventHandler(this.toolStripButtonHide_Click);
            // 
            // toolStripButtonChooser
            // 
            this.toolStripButtonChooser.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonChooser.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonChooser.Image")));
            this.toolStripButtonChooser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonChooser.Name = "toolStripButtonChooser";
            this.toolStripButtonChooser.Size = new System.Drawing.Size(45, 24);
            this.toolStripButtonChooser.Text = "Target";
            this.toolStripButtonChooser.ToolTipText = "Choose the guide target on a video window";
            this.toolStripButtonChooser.Click += new System.EventHandler(this.toolStripButtonChooser_Click);
            // 
            // toolStripButtonStopGuiding
            // 
            this.toolStripButtonStopGuiding.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonStopGuiding.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonStopGuiding.Image")));
            this.toolStripButtonStopGuiding.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonStopGuiding.Name = "toolStripButtonStopGuiding";
            this.toolStripButtonStopGuiding.Size = new System.Drawing.Size(35, 24);
            this.toolStripButtonStopGuiding.Text = "Stop";
            this.toolStripButtonStopGuiding.ToolTipText = "Stop guiding or monitoring";
            this.toolStripButtonStopGuiding.Click += new System.EventHandler(this.toolStripButtonStopGuiding_Click);
            // 
            // toolStripButtonGraph
            // 
            this.toolStripButtonGraph.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonGraph.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonGraph.Image")));
            this.toolStripButtonGraph.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonGraph.Name = "toolStripButtonGraph";
            this.toolStripButtonGraph.Size = new System.Drawing.Size(43, 24);
            this.toolStripButtonGraph.Text = "Graph";
            this.toolStripButtonGraph.ToolTipText = "Show guiding history graphs";
            this.toolStripButtonGraph.Click += new System.EventHandler(this.toolStripButtonGraph_Click);
            // 
            // toolStripButtonReset
            // 
            this.toolStripButtonReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonReset.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonReset.Image")));
            this.toolStripButtonReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonReset.Name = "toolStripButtonReset";
            this.toolStripButtonReset.Size = new System.Drawing.Size(39, 24);
            this.toolStripButtonReset.Text = "Reset";
            this.toolStripButtonReset.ToolTipText = "Reset SmartTrak guiding history logs";
            this.toolStripButtonReset.Click += new System.EventHandler(this.toolStripButtonReset_Click);
            // 
            // toolStripButtonSTOP
            // 
            this.toolStripButtonSTOP.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSTOP.ForeColor = System.Drawing.Color.Red;
            this.toolStripButtonSTOP.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSTOP.Image")));
            this.toolStripButtonSTOP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSTOP.Name = "toolStripButtonSTOP";
            this.toolStripButtonSTOP.Size = new System.Drawing.Size(52, 24);
            this.toolStripButtonSTOP.Text = "All Stop";
            this.toolStripButtonSTOP.ToolTipText = "Immediately stop slewing, guiding and capture";
            this.toolStripButtonSTOP.Click += new System.EventHandler(this.toolStripButtonSTOP_Click);
            // 
            // toolStripButtonTest
            // 
            this.toolStripButtonTest.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonTest.Enabled = false;
            this.toolStripButtonTest.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonTest.Image")));
            this.toolStripButtonTest.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonTest.Name = "toolStripButtonTest";
            this.toolStripButtonTest.Size = new System.Drawing.Size(33, 24);
            this.toolStripButtonTest.Text = "Test";
            this.toolStripButtonTest.Visible = false;
            this.toolStripButtonTest.Click += new System.EventHandler(this.toolStripButtonTest_Click);
            // 
            // toolStripComboBoxMethod
            // 
            this.toolStripComboBoxMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxMethod.Items.AddRange(new object[] {
            "Pulse guide",
            "Motor guide",
            "GoTo guide",
            "Direct guide"});
            this.toolStripComboBoxMethod.Name = "toolStripComboBoxMethod";
            this.toolStripComboBoxMethod.Size = new System.Drawing.Size(100, 23);
            this.toolStripComboBoxMethod.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxMethod_SelectedIndexChanged);
            // 
            // timerGuide
            // 
            this.timerGuide.Interval = 1000;
            this.timerGuide.Tick += new System.EventHandler(this.timerGuide_Tick);
            // 
            // statusStrip3
            // 
            this.statusStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelSimilarity,
            this.StatusLabelLevels,
            this.StatusLabelDecl});
            this.statusStrip3.Location = new System.Drawing.Point(0, 302);
            this.statusStrip3.Name = "statusStrip3";
            this.statusStrip3.Size = new System.Drawing.Size(392, 24);
            this.statusStrip3.SizingGrip = false;
            this.statusStrip3.TabIndex = 34;
            this.statusStrip3.Text = "statusStrip3";
            // 
            // toolStripStatusLabelSimilarity
            // 
            this.toolStripStatusLabelSimilarity.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelSimilarity.Name = "toolStripStatusLabelSimilarity";
            this.toolStripStatusLabelSimilarity.Size = new System.Drawing.Size(125, 19);
            this.toolStripStatusLabelSimilarity.Spring = true;
            this.toolStripStatusLabelSimilarity.Text = "Similarity";
            // 
            // StatusLabelLevels
            // 
            this.StatusLabelLevels.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusLabelLevels.Name = "StatusLabelLevels";
            this.StatusLabelLevels.Size = new System.Drawing.Size(125, 19);
            this.StatusLabelLevels.Spring = true;
            this.StatusLabelLevels.Text = "Levels";
            // 
            // StatusLabelDecl
            // 
            this.StatusLabelDecl.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusLabelDecl.Name = "StatusLabelDecl";
            this.StatusLabelDecl.Size = new System.Drawing.Size(125, 19);
            this.StatusLabelDecl.Spring = true;
            this.StatusLabelDecl.Text = "Spare";
            // 
            // statusStrip2
            // 
            this.statusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel,
            this.StatusLabelSearch,
            this.StatusLabelSpare});
            this.statusStrip2.Location = new System.Drawing.Point(0, 326);
            this.statusStrip2.Name = "statusStrip2";
            this.statusStrip2.Size = new System.Drawing.Size(392, 24);
            this.statusStrip2.SizingGrip = false;
            this.statusStrip2.TabIndex = 33;
            this.statusStrip2.Text = "statusStrip2";
            // 
            // statusLabel
            // 
            this.statusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(125, 19);
            this.statusLabel.Spring = true;
            this.statusLabel.Text = "Status";
            // 
            // StatusLabelSearch
            // 
            this.StatusLabelSearch.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusLabelSearch.Name = "StatusLabelSearch";
            this.StatusLabelSearch.Size = new System.Drawing.Size(125, 19);
            this.StatusLabelSearch.Spring = true;
            this.StatusLabelSearch.Text = "Sample time";
            // 
            // StatusLabelSpare
            // 
            this.StatusLabelSpare.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusLabelSpare.Name = "StatusLabelSpare";
            this.StatusLabelSpare.Size = new System.Drawing.Size(125, 19);
            this.StatusLabelSpare.Spring = true;
            this.StatusLabelSpare.Text = "Pulse time";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabelDX,
            this.StatusLabelDY,
            this.StatusLabelMDX,
            this.StatusLabelMDY,
            this.StatusLabelPX,
            this.StatusLabelPY});
            this.statusStrip1.Location = new System.Drawing.Point(0, 350);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(392, 24);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 32;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusLabelDX
            // 
            this.statusLabelDX.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.statusLabelDX.Name = "statusLabelDX";
            this.statusLabelDX.Size = new System.Drawing.Size(62, 19);
            this.statusLabelDX.Spring = true;
            this.statusLabelDX.Text = "DH";
            // 
            // StatusLabelDY
            // 
            this.StatusLabelDY.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusLabelDY.Name = "StatusLabelDY";
            this.StatusLabelDY.Size = new System.Drawing.Size(62, 19);
            this.StatusLabelDY.Spring = true;
            this.StatusLabelDY.Text = "DV";
            // 
            // StatusLabelMDX
            // 
            this.StatusLabelMDX.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusLabelMDX.Name = "StatusLabelMDX";
            this.StatusLabelMDX.Size = new System.Drawing.Size(62, 19);
            this.StatusLabelMDX.Spring = true;
            this.StatusLabelMDX.Text = "~DH";
            // 
            // StatusLabelMDY
            // 
            this.StatusLabelMDY.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusLabelMDY.Name = "StatusLabelMDY";
            this.StatusLabelMDY.Size = new System.Drawing.Size(62, 19);
            this.StatusLabelMDY.Spring = true;
            this.StatusLabelMDY.Text = "~DV";
            // 
            // StatusLabelPX
            // 
            this.StatusLabelPX.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusLabelPX.Name = "StatusLabelPX";
            this.StatusLabelPX.Size = new System.Drawing.Size(62, 19);
            this.StatusLabelPX.Spring = true;
            this.StatusLabelPX.Text = "PH";
            // 
            // StatusLabelPY
            // 
            this.StatusLabelPY.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusLabelPY.Name = "StatusLabelPY";
            this.StatusLabelPY.Size = new System.Drawing.Size(62, 19);
            this.StatusLabelPY.Spring = true;
            this.StatusLabelPY.Text = "PV";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 27);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(392, 275);
            this.tabControl1.TabIndex = 35;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.label23);
            this.tabPage1.Controls.Add(this.numericUpDownLevelDelta);
            this.tabPage1.Controls.Add(this.label21);
            this.tabPage1.Controls.Add(this.numericUpDownThreshold);
            this.tabPage1.Controls.Add(this.checkBoxThreshold);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.pictureBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(384, 249);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Guiding";
            // 
            // label23
            // 
            this.label23.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(28, 206);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(82, 13);
            this.label23.TabIndex = 52;
            this.label23.Text = "Delta level +/-%";
            // 
            // numericUpDownLevelDelta
            // 
            this.numericUpDownLevelDelta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.numericUpDownLevelDelta.Location = new System.Drawing.Point(128, 204);
            this.numericUpDownLevelDelta.Name = "numericUpDownLevelDelta";
            this.numericUpDownLevelDelta.Size = new System.Drawing.Size(53, 20);
            this.numericUpDownLevelDelta.TabIndex = 51;
            this.numericUpDownLevelDelta.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownLevelDelta.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // label21
            // 
            this.label21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(70, 230);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(54, 13);
            this.label21.TabIndex = 47;
            this.label21.Text = "Threshold";
            // 
            // numericUpDownThreshold
            // 
            this.numericUpDownThreshold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.numericUpDownThreshold.Location = new System.Drawing.Point(127, 227);
            this.numericUpDownThreshold.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownThreshold.Name = "numericUpDownThreshold";
            this.numericUpDownThreshold.Size = new System.Drawing.Size(54, 20);
            this.numericUpDownThreshold.TabIndex = 46;
            this.numericUpDownThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownThreshold.Value = new decimal(new int[] {
            120,
            0,
            0,
            0});
            // 
            // checkBoxThreshold
            // 
            this.checkBoxThreshold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxThreshold.AutoSize = true;
            this.checkBoxThreshold.Location = new System.Drawing.Point(9, 229);
            this.checkBoxThreshold.Name = "checkBoxThreshold";
            this.checkBoxThreshold.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxThreshold.Size = new System.Drawing.Size(49, 17);
            this.checkBoxThreshold.TabIndex = 45;
            this.checkBoxThreshold.Text = "B/W";
            this.checkBoxThreshold.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.numericUpDownSkew);
            this.groupBox2.Controls.Add(this.numericUpDownFactorV);
            this.groupBox2.Controls.Add(this.checkBoxSmartTrak);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.checkBoxFlipH);
            this.groupBox2.Controls.Add(this.checkBoxFlipV);
            this.groupBox2.Controls.Add(this.numericUpDownFactorH);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.numericUpDownSwap);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.numericUpDownSamples);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.numericUpDownSimilarity);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.numericUpDownDrift);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.numericUpDownTarget);
            this.groupBox2.Location = new System.Drawing.Point(224, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(147, 240);
            this.groupBox2.TabIndex = 44;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Guide variables";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(13, 193);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(63, 13);
            this.label22.TabIndex = 49;
            this.label22.Text = "Skew angle";
            // 
            // numericUpDownSkew
            // 
            this.numericUpDownSkew.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownSkew.Location = new System.Drawing.Point(83, 191);
            this.numericUpDownSkew.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.numericUpDownSkew.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.numericUpDownSkew.Name = "numericUpDownSkew";
            this.numericUpDownSkew.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownSkew.TabIndex = 48;
            this.numericUpDownSkew.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // numericUpDownFactorV
            // 
            this.numericUpDownFactorV.Location = new System.Drawing.Point(83, 145);
            this.numericUpDownFactorV.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericUpDownFactorV.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownFactorV.Name = "numericUpDownFactorV";
            this.numericUpDownFactorV.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownFactorV.TabIndex = 47;
            this.numericUpDownFactorV.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownFactorV.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // checkBoxSmartTrak
            // 
            this.checkBoxSmartTrak.AutoSize = true;
            this.checkBoxSmartTrak.Location = new System.Drawing.Point(20, 218);
            this.checkBoxSmartTrak.Name = "checkBoxSmartTrak";
            this.checkBoxSmartTrak.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxSmartTrak.Size = new System.Drawing.Size(111, 17);
            this.checkBoxSmartTrak.TabIndex = 42;
            this.checkBoxSmartTrak.Text = "Enable SmartTrak";
            this.checkBoxSmartTrak.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(9, 147);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 13);
            this.label10.TabIndex = 46;
            this.label10.Text = "Aggr V (%)";
            // 
            // checkBoxFlipH
            // 
            this.checkBoxFlipH.AutoSize = true;
            this.checkBoxFlipH.Location = new System.Drawing.Point(12, 168);
            this.checkBoxFlipH.Name = "checkBoxFlipH";
            this.checkBoxFlipH.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxFlipH.Size = new System.Drawing.Size(53, 17);
            this.checkBoxFlipH.TabIndex = 30;
            this.checkBoxFlipH.Text = "Flip H";
            this.checkBoxFlipH.UseVisualStyleBackColor = true;
            // 
            // checkBoxFlipV
            // 
            this.checkBoxFlipV.AutoSize = true;
            this.checkBoxFlipV.Location = new System.Drawing.Point(87, 168);
            this.checkBoxFlipV.Name = "checkBoxFlipV";
            this.checkBoxFlipV.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxFlipV.Size = new System.Drawing.Size(52, 17);
            this.checkBoxFlipV.TabIndex = 31;
            this.checkBoxFlipV.Text = "Flip V";
            this.checkBoxFlipV.UseVisualStyleBackColor = true;
            // 
            // numericUpDownFactorH
            // 
            this.numericUpDownFactorH.Location = new System.Drawing.Point(83, 124);
            this.numericUpDownFactorH.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericUpDownFactorH.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownFactorH.Name = "numericUpDownFactorH";
            this.numericUpDownFactorH.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownFactorH.TabIndex = 45;
            this.numericUpDownFactorH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownFactorH.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 126);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 13);
            this.label8.TabIndex = 44;
            this.label8.Text = "Aggr H (%)";
            // 
            // numericUpDownSwap
            // 
            this.numericUpDownSwap.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownSwap.Location = new System.Drawing.Point(83, 19);
            this.numericUpDownSwap.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownSwap.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownSwap.Name = "numericUpDownSwap";
            this.numericUpDownSwap.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownSwap.TabIndex = 40;
            this.numericUpDownSwap.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownSwap.ThousandsSeparator = true;
            this.numericUpDownSwap.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 21);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 13);
            this.label9.TabIndex = 43;
            this.label9.Text = "Swap time (s)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 105);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(47, 13);
            this.label7.TabIndex = 38;
            this.label7.Text = "Samples";
            // 
            // numericUpDownSamples
            // 
            this.numericUpDownSamples.Location = new System.Drawing.Point(83, 103);
            this.numericUpDownSamples.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownSamples.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSamples.Name = "numericUpDownSamples";
            this.numericUpDownSamples.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownSamples.TabIndex = 39;
            this.numericUpDownSamples.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownSamples.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 37;
            this.label3.Text = "Target";
            // 
            // numericUpDownSimilarity
            // 
            this.numericUpDownSimilarity.Location = new System.Drawing.Point(83, 40);
            this.numericUpDownSimilarity.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownSimilarity.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSimilarity.Name = "numericUpDownSimilarity";
            this.numericUpDownSimilarity.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownSimilarity.TabIndex = 32;
            this.numericUpDownSimilarity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownSimilarity.Value = new decimal(new int[] {
            950,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 84);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 13);
            this.label4.TabIndex = 35;
            this.label4.Text = "Max search";
            // 
            // numericUpDownDrift
            // 
            this.numericUpDownDrift.Location = new System.Drawing.Point(83, 82);
            this.numericUpDownDrift.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownDrift.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownDrift.Name = "numericUpDownDrift";
            this.numericUpDownDrift.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownDrift.TabIndex = 34;
            this.numericUpDownDrift.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownDrift.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDownDrift.ValueChanged += new System.EventHandler(this.numericUpDownDrift_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 42);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 13);
            this.label6.TabIndex = 33;
            this.label6.Text = "Min similarity";
            // 
            // numericUpDownTarget
            // 
            this.numericUpDownTarget.Location = new System.Drawing.Point(83, 61);
            this.numericUpDownTarget.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownTarget.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownTarget.Name = "numericUpDownTarget";
            this.numericUpDownTarget.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownTarget.TabIndex = 36;
            this.numericUpDownTarget.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownTarget.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDownTarget.ValueChanged += new System.EventHandler(this.numericUpDownTarget_ValueChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Location = new System.Drawing.Point(5, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(200, 200);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 29;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.label17);
            this.tabPage2.Controls.Add(this.numericUpDownOffsetV);
            this.tabPage2.Controls.Add(this.label16);
            this.tabPage2.Controls.Add(this.numericUpDownOffsetH);
            this.tabPage2.Controls.Add(this.label15);
            this.tabPage2.Controls.Add(this.numericUpDownHistory);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.numericUpDownTimer);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.numericUpDownInitial);
            this.tabPage2.Controls.Add(this.numericUpDownMaxRate);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(384, 251);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Advanced";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(212, 122);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(75, 13);
            this.label17.TabIndex = 48;
            this.label17.Text = "GoTo Offset V";
            // 
            // numericUpDownOffsetV
            // 
            this.numericUpDownOffsetV.DecimalPlaces = 3;
            this.numericUpDownOffsetV.Location = new System.Drawing.Point(297, 120);
            this.numericUpDownOffsetV.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownOffsetV.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.numericUpDownOffsetV.Name = "numericUpDownOffsetV";
            this.numericUpDownOffsetV.Size = new System.Drawing.Size(75, 20);
            this.numericUpDownOffsetV.TabIndex = 47;
            this.numericUpDownOffsetV.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(212, 96);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(76, 13);
            this.label16.TabIndex = 46;
            this.label16.Text = "GoTo Offset H";
            // 
            // numericUpDownOffsetH
            // 
            this.numericUpDownOffsetH.DecimalPlaces = 3;
            this.numericUpDownOffsetH.Location = new System.Drawing.Point(297, 94);
            this.numericUpDownOffsetH.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownOffsetH.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.numericUpDownOffsetH.Name = "numericUpDownOffsetH";
            this.numericUpDownOffsetH.Size = new System.Drawing.Size(75, 20);
            this.numericUpDownOffsetH.TabIndex = 45;
            this.numericUpDownOffsetH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(274, 8);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(104, 26);
            this.label15.TabIndex = 44;
            this.label15.Text = "Points to record\r\nfor SmartTrak history";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numericUpDownHistory
            // 
            this.numericUpDownHistory.Location = new System.Drawing.Point(290, 37);
            this.numericUpDownHistory.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownHistory.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDownHistory.Name = "numericUpDownHistory";
            this.numericUpDownHistory.Size = new System.Drawing.Size(75, 20);
            this.numericUpDownHistory.TabIndex = 43;
            this.numericUpDownHistory.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownHistory.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelDeclRate);
            this.groupBox1.Controls.Add(this.labelRARate);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.trackBarRA);
            this.groupBox1.Controls.Add(this.trackBarDecl);
            this.groupBox1.Location = new System.Drawing.Point(9, 89);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(195, 156);
            this.groupBox1.TabIndex = 42;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Pulse guider";
            // 
            // labelDeclRate
            // 
            this.labelDeclRate.AutoSize = true;
            this.labelDeclRate.Location = new System.Drawing.Point(12, 136);
            this.labelDeclRate.Name = "labelDeclRate";
            this.labelDeclRate.Size = new System.Drawing.Size(41, 13);
            this.labelDeclRate.TabIndex = 52;
            this.labelDeclRate.Text = "Decl = ";
            // 
            // labelRARate
            // 
            this.labelRARate.AutoSize = true;
            this.labelRARate.Location = new System.Drawing.Point(12, 120);
            this.labelRARate.Name = "labelRARate";
            this.labelRARate.Size = new System.Drawing.Size(34, 13);
            this.labelRARate.TabIndex = 51;
            this.labelRARate.Text = "RA = ";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(134, 52);
            this.label5.TabIndex = 32;
            this.label5.Text = "Use these sliders to set\r\nthe rates for pulse guiding. \r\nThe horizontal slider is for\r\nRA. the vertical for DECL.";
            // 
            // trackBarRA
            // 
            this.trackBarRA.Location = new System.Drawing.Point(15, 75);
            this.trackBarRA.Maximum = 100;
            this.trackBarRA.Minimum = 1;
            this.trackBarRA.Name = "trackBarRA";
            this.trackBarRA.Size = new System.Drawing.Size(104, 45);
            this.trackBarRA.TabIndex = 25;
            this.trackBarRA.TickFrequency = 10;
            this.trackBarRA.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.trackBarRA.Value = 50;
            this.trackBarRA.Scroll += new System.EventHandler(this.trackBarRA_Scroll);
            // 
            // trackBarDecl
            // 
            this.trackBarDecl.Location = new System.Drawing.Point(142, 11);
            this.trackBarDecl.Maximum = 100;
            this.trackBarDecl.Minimum = 1;
            this.trackBarDecl.Name = "trackBarDecl";
            this.trackBarDecl.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarDecl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.trackBarDecl.Size = new System.Drawing.Size(45, 104);
            this.trackBarDecl.TabIndex = 27;
            this.trackBarDecl.TickFrequency = 10;
            this.trackBarDecl.Value = 50;
            this.trackBarDecl.Scroll += new System.EventHandler(this.trackBarDecl_Scroll);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 55);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(172, 13);
            this.label11.TabIndex = 41;
            this.label11.Text = "Time between guide corrections (s)";
            // 
            // numericUpDownTimer
            // 
            this.numericUpDownTimer.DecimalPlaces = 3;
            this.numericUpDownTimer.Location = new System.Drawing.Point(185, 53);
            this.numericUpDownTimer.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDownTimer.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.numericUpDownTimer.Name = "numericUpDownTimer";
            this.numericUpDownTimer.Size = new System.Drawing.Size(75, 20);
            this.numericUpDownTimer.TabIndex = 40;
            this.numericUpDownTimer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownTimer.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(146, 13);
            this.label1.TabIndex = 36;
            this.label1.Text = "Motor rate adjustment (deg/s)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(144, 13);
            this.label2.TabIndex = 39;
            this.label2.Text = "Time to check motor rates (s)";
            // 
            // numericUpDownInitial
            // 
            this.numericUpDownInitial.Location = new System.Drawing.Point(185, 30);
            this.numericUpDownInitial.Maximum = new decimal(new int[] {
            900,
            0,
            0,
            0});
            this.numericUpDownInitial.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownInitial.Name = "numericUpDownInitial";
            this.numericUpDownInitial.Size = new System.Drawing.Size(75, 20);
            this.numericUpDownInitial.TabIndex = 38;
            this.numericUpDownInitial.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownInitial.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // numericUpDownMaxRate
            // 
            this.numericUpDownMaxRate.DecimalPlaces = 6;
            this.numericUpDownMaxRate.Increment = new decimal(new int[] {
            1,
            0,
            0,
            393216});
            this.numericUpDownMaxRate.Location = new System.Drawing.Point(185, 6);
            this.numericUpDownMaxRate.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDownMaxRate.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            393216});
            this.numericUpDownMaxRate.Name = "numericUpDownMaxRate";
            this.numericUpDownMaxRate.Size = new System.Drawing.Size(75, 20);
            this.numericUpDownMaxRate.TabIndex = 37;
            this.numericUpDownMaxRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownMaxRate.Value = new decimal(new int[] {
            4,
            0,
            0,
            196608});
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage3.Controls.Add(this.buttonTrack);
            this.tabPage3.Controls.Add(this.buttonVFaster);
            this.tabPage3.Controls.Add(this.buttonVSlow);
            this.tabPage3.Controls.Add(this.comboBoxV);
            this.tabPage3.Controls.Add(this.buttonHFaster);
            this.tabPage3.Controls.Add(this.buttonHSlow);
            this.tabPage3.Controls.Add(this.comboBoxH);
            this.tabPage3.Controls.Add(this.buttonRates);
            this.tabPage3.Controls.Add(this.label14);
            this.tabPage3.Controls.Add(this.label13);
            this.tabPage3.Controls.Add(this.label12);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(384, 251);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Manual guiding";
            // 
            // buttonTrack
            // 
            this.buttonTrack.Location = new System.Drawing.Point(29, 187);
            this.buttonTrack.Name = "buttonTrack";
            this.buttonTrack.Size = new System.Drawing.Size(208, 23);
            this.buttonTrack.TabIndex = 57;
            this.buttonTrack.Text = "Switch to standard tracking rates";
            this.buttonTrack.UseVisualStyleBackColor = true;
            this.buttonTrack.Click += new System.EventHandler(this.buttonTrack_Click);
            // 
            // buttonVFaster
            // 
            this.buttonVFaster.Location = new System.Drawing.Point(176, 130);
            this.buttonVFaster.Name = "buttonVFaster";
            this.buttonVFaster.Size = new System.Drawing.Size(75, 23);
            this.buttonVFaster.TabIndex = 56;
            this.buttonVFaster.Text = "plus";
            this.buttonVFaster.UseVisualStyleBackColor = true;
            this.buttonVFaster.Click += new System.EventHandler(this.buttonVFaster_Click);
            // 
            // buttonVSlow
            // 
            this.buttonVSlow.Location = new System.Drawing.Point(10, 130);
            this.buttonVSlow.Name = "buttonVSlow";
            this.buttonVSlow.Size = new System.Drawing.Size(75, 23);
            this.buttonVSlow.TabIndex = 55;
            this.buttonVSlow.Text = "minus";
            this.buttonVSlow.UseVisualStyleBackColor = true;
            this.buttonVSlow.Click += new System.EventHandler(this.buttonVSlow_Click);
            // 
            // comboBoxV
            // 
            this.comboBoxV.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxV.FormattingEnabled = true;
            this.comboBoxV.Items.AddRange(new object[] {
            "1.0",
            "0.1",
            "0.01",
            "0.001",
            "0.0001",
            "0.00001",
            "0.000001"});
            this.comboBoxV.Location = new System.Drawing.Point(91, 131);
            this.comboBoxV.Name = "comboBoxV";
            this.comboBoxV.Size = new System.Drawing.Size(79, 21);
            this.comboBoxV.TabIndex = 54;
            // 
            // buttonHFaster
            // 
            this.buttonHFaster.Location = new System.Drawing.Point(176, 104);
            this.buttonHFaster.Name = "buttonHFaster";
            this.buttonHFaster.Size = new System.Drawing.Size(75, 23);
            this.buttonHFaster.TabIndex = 53;
            this.buttonHFaster.Text = "plus";
            this.buttonHFaster.UseVisualStyleBackColor = true;
            this.buttonHFaster.Click += new System.EventHandler(this.buttonHFaster_Click);
            // 
            // buttonHSlow
            // 
            this.buttonHSlow.Location = new System.Drawing.Point(10, 104);
            this.buttonHSlow.Name = "buttonHSlow";
            this.buttonHSlow.Size = new System.Drawing.Size(75, 23);
            this.buttonHSlow.TabIndex = 52;
            this.buttonHSlow.Text = "minus";
            this.buttonHSlow.UseVisualStyleBackColor = true;
            this.buttonHSlow.Click += new System.EventHandler(this.buttonHSlow_Click);
            // 
            // comboBoxH
            // 
            this.comboBoxH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxH.FormattingEnabled = true;
            this.comboBoxH.Items.AddRange(new object[] {
            "1.0",
            "0.1",
            "0.01",
            "0.001",
            "0.0001",
            "0.00001",
            "0.000001"});
            this.comboBoxH.Location = new System.Drawing.Point(91, 105);
            this.comboBoxH.Name = "comboBoxH";
            this.comboBoxH.Size = new System.Drawing.Size(79, 21);
            this.comboBoxH.TabIndex = 50;
            this.comboBoxH.SelectedIndexChanged += new System.EventHandler(this.comboBoxH_SelectedIndexChanged);
            // 
            // buttonRates
            // 
            this.buttonRates.Location = new System.Drawing.Point(60, 10);
            this.buttonRates.Name = "buttonRates";
            this.buttonRates.Size = new System.Drawing.Size(158, 23);
            this.buttonRates.TabIndex = 49;
            this.buttonRates.Text = "Get current motor rates";
            this.buttonRates.UseVisualStyleBackColor = true;
            this.buttonRates.Click += new System.EventHandler(this.buttonRates_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(44, 157);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(175, 13);
            this.label14.TabIndex = 48;
            this.label14.Text = "Vertical rate (Altitude or Declination)";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(25, 87);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(213, 13);
            this.label13.TabIndex = 47;
            this.label13.Text = "Horizontal rate (Azimuth or Right Ascension)";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(30, 46);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(220, 26);
            this.label12.TabIndex = 46;
            this.label12.Text = "Use these buttons to adjust the motor rates in\r\nfractions of degrees per second.";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage4.Controls.Add(this.groupBox3);
            this.tabPage4.Controls.Add(this.groupBox4);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(384, 251);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Graphs";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.buttonBackColor);
            this.groupBox3.Controls.Add(this.buttonForeColor);
            this.groupBox3.Controls.Add(this.buttonmDVColor);
            this.groupBox3.Controls.Add(this.buttonmDHColor);
            this.groupBox3.Location = new System.Drawing.Point(23, 152);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(340, 61);
            this.groupBox3.TabIndex = 17;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Colors";
            // 
            // buttonBackColor
            // 
            this.buttonBackColor.BackColor = System.Drawing.Color.Black;
            this.buttonBackColor.ForeColor = System.Drawing.Color.Silver;
            this.buttonBackColor.Location = new System.Drawing.Point(6, 14);
            this.buttonBackColor.Name = "buttonBackColor";
            this.buttonBackColor.Size = new System.Drawing.Size(75, 36);
            this.buttonBackColor.TabIndex = 0;
            this.buttonBackColor.Text = "Background";
            this.buttonBackColor.UseVisualStyleBackColor = false;
            this.buttonBackColor.Click += new System.EventHandler(this.buttonBackColor_Click);
            // 
            // buttonForeColor
            // 
            this.buttonForeColor.BackColor = System.Drawing.Color.Silver;
            this.buttonForeColor.Location = new System.Drawing.Point(90, 14);
            this.buttonForeColor.Name = "buttonForeColor";
            this.buttonForeColor.Size = new System.Drawing.Size(75, 36);
            this.buttonForeColor.TabIndex = 1;
            this.buttonForeColor.Text = "Foreground";
            this.buttonForeColor.UseVisualStyleBackColor = false;
            this.buttonForeColor.Click += new System.EventHandler(this.buttonForeColor_Click);
            // 
            // buttonmDVColor
            // 
            this.buttonmDVColor.BackColor = System.Drawing.Color.Yellow;
            this.buttonmDVColor.Location = new System.Drawing.Point(258, 14);
            this.buttonmDVColor.Name = "buttonmDVColor";
            this.buttonmDVColor.Size = new System.Drawing.Size(75, 36);
            this.buttonmDVColor.TabIndex = 3;
            this.buttonmDVColor.Text = "mDV";
            this.buttonmDVColor.UseVisualStyleBackColor = false;
            this.buttonmDVColor.Click += new System.EventHandler(this.buttonmDVColor_Click);
            // 
            // buttonmDHColor
            // 
            this.buttonmDHColor.BackColor = System.Drawing.Color.Red;
            this.buttonmDHColor.Location = new System.Drawing.Point(174, 14);
            this.buttonmDHColor.Name = "buttonmDHColor";
            this.buttonmDHColor.Size = new System.Drawing.Size(75, 36);
            this.buttonmDHColor.TabIndex = 2;
            this.buttonmDHColor.Text = "mDH";
            this.buttonmDHColor.UseVisualStyleBackColor = false;
            this.buttonmDHColor.Click += new System.EventHandler(this.buttonmDHColor_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label20);
            this.groupBox4.Controls.Add(this.numericUpDownGraph);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Controls.Add(this.numericUpDownLineFixed);
            this.groupBox4.Controls.Add(this.label19);
            this.groupBox4.Controls.Add(this.numericUpDownLineGraph);
            this.groupBox4.Location = new System.Drawing.Point(22, 16);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(341, 120);
            this.groupBox4.TabIndex = 16;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Line widths";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(35, 84);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(192, 13);
            this.label20.TabIndex = 40;
            this.label20.Text = "Number of points for each history graph";
            // 
            // numericUpDownGraph
            // 
            this.numericUpDownGraph.Location = new System.Drawing.Point(247, 82);
            this.numericUpDownGraph.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericUpDownGraph.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownGraph.Name = "numericUpDownGraph";
            this.numericUpDownGraph.Size = new System.Drawing.Size(61, 20);
            this.numericUpDownGraph.TabIndex = 39;
            this.numericUpDownGraph.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownGraph.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(35, 32);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(124, 13);
            this.label18.TabIndex = 13;
            this.label18.Text = "Line width for graph data";
            // 
            // numericUpDownLineFixed
            // 
            this.numericUpDownLineFixed.Location = new System.Drawing.Point(247, 55);
            this.numericUpDownLineFixed.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownLineFixed.Name = "numericUpDownLineFixed";
            this.numericUpDownLineFixed.Size = new System.Drawing.Size(61, 20);
            this.numericUpDownLineFixed.TabIndex = 2;
            this.numericUpDownLineFixed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownLineFixed.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(35, 57);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(119, 13);
            this.label19.TabIndex = 11;
            this.label19.Text = "Line width for fixed lines";
            // 
            // numericUpDownLineGraph
            // 
            this.numericUpDownLineGraph.Location = new System.Drawing.Point(247, 30);
            this.numericUpDownLineGraph.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownLineGraph.Name = "numericUpDownLineGraph";
            this.numericUpDownLineGraph.Size = new System.Drawing.Size(61, 20);
            this.numericUpDownLineGraph.TabIndex = 1;
            this.numericUpDownLineGraph.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownLineGraph.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // GuideForm2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 374);
            this.ControlBox = false;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip3);
            this.Controls.Add(this.statusStrip2);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "GuideForm2";
            this.Text = "AutoGuide Control Panel v2";
            this.Shown += new System.EventHandler(this.GuideForm2_Shown);
            this.MouseEnter += new System.EventHandler(this.GuideForm2_MouseEnter);
            this.Resize += new System.EventHandler(this.GuideForm2_Resize);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip3.ResumeLayout(false);
            this.statusStrip3.PerformLayout();
            this.statusStrip2.ResumeLayout(false);
            this.statusStrip2.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLevelDelta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreshold)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSkew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFactorV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFactorH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSwap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSamples)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSimilarity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDrift)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTarget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOffsetV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOffsetH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHistory)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDecl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInitial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxRate)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLineFixed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLineGraph)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonHide;
        private System.Windows.Forms.ToolStripButton toolStripButtonChooser;
        private System.Windows.Forms.ToolStripButton toolStripButtonStopGuiding;
        private System.Windows.Forms.ToolStripButton toolStripButtonReset;
        private System.Windows.Forms.ToolStripButton toolStripButtonSTOP;
        private System.Windows.Forms.ToolStripButton toolStripButtonTest;
        /// <summary>
        /// Drives the guide cycle; its interval is rewritten from numericUpDownTimer before each
        /// start.
        /// </summary>
        private System.Windows.Forms.Timer timerGuide;
        public System.Windows.Forms.StatusStrip statusStrip3;
        public System.Windows.Forms.ToolStripStatusLabel StatusLabelLevels;
        public System.Windows.Forms.ToolStripStatusLabel StatusLabelDecl;
        public System.Windows.Forms.StatusStrip statusStrip2;
        public System.Windows.Forms.ToolStripStatusLabel statusLabel;
        public System.Windows.Forms.ToolStripStatusLabel StatusLabelSearch;
        public System.Windows.Forms.ToolStripStatusLabel StatusLabelSpare;
        public System.Windows.Forms.StatusStrip statusStrip1;
        public System.Windows.Forms.ToolStripStatusLabel statusLabelDX;
        public System.Windows.Forms.ToolStripStatusLabel StatusLabelDY;
        public System.Windows.Forms.ToolStripStatusLabel StatusLabelMDX;
        public System.Windows.Forms.ToolStripStatusLabel StatusLabelMDY;
        public System.Windows.Forms.ToolStripStatusLabel StatusLabelPX;
        public System.Windows.Forms.ToolStripStatusLabel StatusLabelPY;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TrackBar trackBarDecl;
        public System.Windows.Forms.TrackBar trackBarRA;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// Pause between cycles, in seconds, with three decimal places.
        /// </summary>
        public System.Windows.Forms.NumericUpDown numericUpDownTimer;
        /// <summary>
        /// Measuring time, in seconds, for the alt-az rate measurement in setInitialTrackRates.
        /// </summary>
        public System.Windows.Forms.NumericUpDown numericUpDownInitial;
        /// <summary>
        /// Motor guiding step in deg/s, before aggression and flip.
        /// </summary>
        public System.Windows.Forms.NumericUpDown numericUpDownMaxRate;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelSimilarity;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button buttonRates;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// Cap on each SmartTrak queue.
        /// </summary>
        public System.Windows.Forms.NumericUpDown numericUpDownHistory;
        /// <summary>
        /// Guide method by index: 0 pulse, 1 motor, 2 goto, 3 direct.
        /// </summary>
        public System.Windows.Forms.ToolStripComboBox toolStripComboBoxMethod;
        private System.Windows.Forms.ComboBox comboBoxH;
        private System.Windows.Forms.Button buttonHFaster;
        private System.Windows.Forms.Button buttonHSlow;
        private System.Windows.Forms.Button buttonVFaster;
        private System.Windows.Forms.Button buttonVSlow;
        private System.Windows.Forms.ComboBox comboBoxV;
        private System.Windows.Forms.Button buttonTrack;
        private System.Windows.Forms.Label label17;
        /// <summary>
        /// Pixel offset that gotoGuide alone adds to the mean vertical offset.
        /// </summary>
        public System.Windows.Forms.NumericUpDown numericUpDownOffsetV;
        private System.Windows.Forms.Label label16;
        public System.Windows.Forms.NumericUpDown numericUpDownOffsetH;
        private System.Windows.Forms.ToolStripButton toolStripButtonGraph;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.GroupBox groupBox3;
        public System.Windows.Forms.Button buttonBackColor;
        public System.Windows.Forms.Button buttonForeColor;
        public System.Windows.Forms.Button buttonmDVColor;
        public System.Windows.Forms.Button buttonmDHColor;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label18;
        public System.Windows.Forms.NumericUpDown numericUpDownLineFixed;
        private System.Windows.Forms.Label label19;
        public System.Windows.Forms.NumericUpDown numericUpDownLineGraph;
        private System.Windows.Forms.Label label20;
        /// <summary>
        /// Cap on the graph queues meanDH, meanDV and foundHistory.
        /// </summary>
        public System.Windows.Forms.NumericUpDown numericUpDownGraph;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label22;
        /// <summary>
        /// Camera rotation, in degrees, applied to the mean offset in getSamples.
        /// </summary>
        public System.Windows.Forms.NumericUpDown numericUpDownSkew;
        /// <summary>
        /// Vertical aggression in percent; it scales the pulse length, the goto angle and the motor
        /// step.
        /// </summary>
        public System.Windows.Forms.NumericUpDown numericUpDownFactorV;
        public System.Windows.Forms.CheckBox checkBoxSmartTrak;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Reverses the horizontal correction sign in the pulse, motor and goto methods; calibrate
        /// proposes a value for it.
        /// </summary>
        public System.Windows.Forms.CheckBox checkBoxFlipH;
        public System.Windows.Forms.CheckBox checkBoxFlipV;
        public System.Windows.Forms.NumericUpDown numericUpDownFactorH;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Seconds before the template is replaced by the latest match.
        /// </summary>
        public System.Windows.Forms.NumericUpDown numericUpDownSwap;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Captures per cycle; only the ones that match count toward the mean.
        /// </summary>
        public System.Windows.Forms.NumericUpDown numericUpDownSamples;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Minimum similarity in thousandths.
        /// </summary>
        public System.Windows.Forms.NumericUpDown numericUpDownSimilarity;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Search margin in pixels around the template; it also sets the 80% stop point in
        /// calibrate.
        /// </summary>
        public System.Windows.Forms.NumericUpDown numericUpDownDrift;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Template side in pixels.
        /// </summary>
        public System.Windows.Forms.NumericUpDown numericUpDownTarget;
        public System.Windows.Forms.Label labelDeclRate;
        public System.Windows.Forms.Label labelRARate;
        private System.Windows.Forms.Label label23;
        /// <summary>
        /// Allowed brightness difference in percent; its Top also sizes pictureBox1.
        /// </summary>
        public System.Windows.Forms.NumericUpDown numericUpDownLevelDelta;
        /// <summary>
        /// Cut level for the black-and-white option, applied to both the template and the
        /// snapshots.
        /// </summary>
        public System.Windows.Forms.NumericUpDown numericUpDownThreshold;
        public System.Windows.Forms.CheckBox checkBoxThreshold;
}
}
