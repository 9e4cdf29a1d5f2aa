/*
 * Runs a screen-capture autoguider that steers a telescope mount through ASCOM pulse-guide calls.
 * startGuiding copies the screen, cuts a square template around xOriginal/yOriginal, and hands
 * control to gemTrak, which loops until owner.guiding goes false. In each pass getSamples captures
 * the screen a set number of times, findTemplate locates the template inside a search box around
 * the original centre, and guidePulseGEM turns the mean pixel offset into timed east/west and
 * north/south pulses. All of this runs on the UI thread; Application.DoEvents keeps the window
 * responsive, which is how the stop button, form close and settings controls get through while
 * guiding. Trackbars set the guide rates that convert angles into pulse lengths, and the numeric
 * controls set the target size, drift margin, match threshold, sample count and aggression.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ASCOM.Utilities;
using ASCOM.Astrometry;
using ASCOM.DriverAccess;
using ASCOM.DeviceInterface;

using AForge;
using AForge.Imaging;
using AForge.Imaging.Filters;
using AForge.Math;
using AForge.Controls;

using System.Security.Permissions;




namespace DSR3
{
    /// <summary>
    /// Holds all guiding state in fields shared by the loop methods and the event handlers. All of
    /// them run on the UI thread, and they interleave only where DoEvents lets a handler run in the
    /// middle of a loop.
    /// </summary>
    public class GuideForm : Form
    {
        /// <summary>
        /// Main form that holds the guiding flag, the telescope form, the video size, the zoom and
        /// the logging calls; almost every catch block reports through it.
        /// </summary>
        public Form1 owner;
        /// <summary>
        /// Full 24bpp screen copy made when guiding starts; createTemplate cuts the template out of
        /// it.
        /// </summary>
        public Bitmap original;
        /// <summary>
        /// Square patch searched for in every sample; replaced by match when the swap interval has
        /// passed and Swap is ticked.
        /// </summary>
        public Bitmap template;
        /// <summary>
        /// Latest matched patch cut from a snapshot. After a swap it is the same object as
        /// template, so findTemplate disposes it only when the two differ.
        /// </summary>
        public Bitmap match;
        /// <summary>
        /// Most recent screen copy. getSamples disposes the previous one before storing a new one,
        /// and findTemplate draws the green match box into it.
        /// </summary>
        Bitmap snapshot;
        /// <summary>
        /// Clip of the search box shown in pictureBoxNew; the old clip is disposed only after the
        /// picture box points at the new one.
        /// </summary>
        Bitmap found;
        /// <summary>
        /// Centre of the guide target in screen pixels. Every offset is measured from this point,
        /// and the search box stays centred on it even after a template swap.
        /// </summary>
        public int xOriginal;
        public int yOriginal;
        /// <summary>
        /// Centre of the latest match, written by findTemplate and read by getSamples.
        /// </summary>
        int xNew;
        int yNew;
        public bool guidingPaused;
        /// <summary>
        /// Set to 1 whenever a new round of samples begins; the sampling loop counts with its own
        /// index.
        /// </summary>
        int sample = 0;
        /// <summary>
        /// Mean offsets over the last completed round of samples, in pixels; guidePulseGEM converts
        /// them to angles.
        /// </summary>
        double meanDeltaX = 0;
        double meanDeltaY = 0;
        /// <summary>
        /// Running sums of per-sample offsets. startGuiding and guidePulseGEM clear them, not
        /// getSamples, so a round that ends early by exception leaves its partial sums for the next
        /// round.
        /// </summary>
        double totalDeltaX = 0;
        double totalDeltaY = 0;
        /// <summary>
        /// Guide rates used as divisors in the pulse length. They are set by the trackbar handlers,
        /// which startGuiding calls so they hold current values before the first pulse.
        /// </summary>
        public double pulseRateRA = 0.0;
        public double pulseRateDECL = 0.0;
        /// <summary>
        /// Field of view per pixel, recomputed from the telescope form's text boxes on every pulse.
        /// </summary>
        private double pixelAngleX;
        private double pixelAngleY;
        /// <summary>
        /// Accumulated correction angles with aggression and zoom applied;
        /// toolStripButtonReset_Click clears them.
        /// </summary>
        private double smartRATotal = 0;
        private double smartDECLTotal = 0;
        /// <summary>
        /// Lets GuideForm_Shown place the window only the first time it appears.
        /// </summary>
        private bool firstShow = true;
        private double smartRAStep;
        private double smartDECLStep;
        /// <summary>
        /// Signed pulse lengths in ms used by the SmartTrak pulse methods: positive RA pulses east,
        /// negative west; negative DECL pulses north, positive south; zero sends nothing.
        /// </summary>
        private int smartPulseRA;
        private int smartPulseDECL;
        /// <summary>
        /// Set by the history reset so that the next startGuiding keeps the reset's smartStart
        /// instead of restarting it.
        /// </summary>
        private bool smartReset = false;
        private bool smartTracking = false;
        int totalTime = 1;
        /// <summary>
        /// Number of the current template: 1 at start, plus one per swap, shown in label4.
        /// </summary>
        int target = 2;
        double maxPulseRateRA = 0.004167;         // 360 degrees every 24 hours
        double maxPulseRateDecl = 0.004167;       // 360 degrees every 24 hours
        /// <summary>
        /// Loupe window built with this form passed in; the target size and drift handlers ask it
        /// to redraw.
        /// </summary>
        public Loupe loupe;
        /// <summary>
        /// Screen grabber used for the starting image and for every sample.
        /// </summary>
        ScreenCapture sc;
        /// <summary>
        /// Time of the last template swap; findTemplate compares whole elapsed seconds since then
        /// with the interval setting.
        /// </summary>
        DateTime thenSwap;
        /// <summary>
        /// Start and end stamps for the sample and pulse timings shown in the status bar.
        /// </summary>
        DateTime nowSample;
        DateTime thenSample;
        TimeSpan tsSample;
        DateTime nowPulse;
        DateTime thenPulse;
        TimeSpan tsPulse;
        DateTime nowGuide;
        DateTime thenGuide;
        TimeSpan tsGuide;
        /// <summary>
        /// Start of the total guiding history, set at the first start or by a history reset.
        /// </summary>
        DateTime smartStart;
        TimeSpan tsSmart;


        /// <summary>
        /// Default constructor
        /// </summary>
        public GuideForm(Form1 Form1)
        {
            try
            {
                // owner is assigned before anything that can throw, because the catch block
                // reports through it. Setting Owner also makes this window an owned form of the
                // main form.
                this.owner = Form1;
                this.Owner = owner;
                InitializeComponent();
                // Each status strip gets a right padding equal to its left padding; the top and
                // bottom stay as they were.
                this.statusStrip1.Padding = new Padding(this.statusStrip1.Padding.Left, this.statusStrip1.Padding.Top, this.statusStrip1.Padding.Left, this.statusStrip1.Padding.Bottom);
                this.statusStrip2.Padding = new Padding(this.statusStrip2.Padding.Left, this.statusStrip2.Padding.Top, this.statusStrip2.Padding.Left, this.statusStrip2.Padding.Bottom);
                this.statusStrip3.Padding = new Padding(this.statusStrip3.Padding.Left, this.statusStrip3.Padding.Top, this.statusStrip3.Padding.Left, this.statusStrip3.Padding.Bottom);
                // The loupe and the screen grabber are built after InitializeComponent, so the
                // controls already exist when the loupe receives this form.
                loupe = new Loupe(this);
                sc = new ScreenCapture();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        } // end default constructor



        /// <summary>
        /// pauseGuiding currently not in use
        /// </summary>
        public void pauseGuiding()
        {
            try
            {
                if (!owner.guiding) return;
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        } // end pauseGuiding



        /// <summary>
        /// restartGuiding currently not in use
        /// </summary>
        public void restartGuiding()
        {
            try
            {
                if (!owner.guiding) return;
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        } // end restartGuiding




        /// <summary>
        /// Starts guiding and does not return until guiding stops. The checks, the screen copy and
        /// the template all happen here, and then gemTrak holds the call in its loop. A failed
        /// check shows a message and returns before owner.guiding is touched.
        /// </summary>
        public void startGuiding()
        {
            try
            {
                // The checks run in order: null scope, then connection, then pulse-guide support.
                // Each later property read is therefore made on a connected driver.
                if (owner.scopeForm.scope == null)
                {
                    owner.warningMessage("No telescope has been selected.");
                    this.Refresh();
                    return;
                }
                if (!owner.scopeForm.scope.Connected)
                {
                    owner.warningMessage("Telescope is not connected to ASCOM.");
                    this.Refresh();
                    return;
                }
                // Every correction is a pulse, so a mount without pulse-guide support cannot guide.
                if (!owner.scopeForm.scope.CanPulseGuide)
                {
                    owner.errorMessage(" Sorry - this telescope mount cannot pulse guide!");
                    this.Refresh();
                    return;
                }
                // stop pulsing before doing a local autoguide run, otherwise confusion will reign
                owner.log("toolStripButtonStopGuiding_Click activated - waiting for pulsing to stop.");
                // Clears owner.guiding and stops the three timers, so any guiding loop already
                // running ends after its current step.
                toolStripButtonStopGuiding_Click(this, null);
                // Busy-waits, pumping messages, until the mount reports no pulse in progress. A
                // mount that never clears IsPulseGuiding keeps the call here.
                do Application.DoEvents(); while (owner.scopeForm.scope.IsPulseGuiding);
                owner.log("Pulsing stopped.");
                System.Media.SystemSounds.Exclamation.Play();

                // Set before the rate handlers and the capture run; gemTrak keeps looping while it
                // stays true.
                owner.guiding = true;
                // Calling the scroll handlers directly pushes the trackbar settings to the mount,
                // or to the alt-az rates, before any pulse length is computed.
                trackBarRA_Scroll(this, null);
                trackBarDecl_Scroll(this, null);

                // The capture is redrawn into a 24bpp RGB bitmap. The template cut from it then
                // shares its pixel format with every later snapshot made the same way, which the
                // AForge matcher needs.
                Bitmap snapShot1 = (Bitmap)sc.CaptureScreen();
                Bitmap test = new Bitmap(snapShot1.Size.Width, snapShot1.Size.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                Graphics g = Graphics.FromImage(test);
                g.DrawImage(snapShot1, new Point(0, 0));
                g.Dispose();
                this.original = test;

                // The template is cut around xOriginal/yOriginal, which must already hold the
                // target centre. The layout is then refreshed, and that overrides the
                // template-sized preview box createTemplate sets.
                createTemplate();
                this.updateGUI();

                sample = 1;       // start guiding with sample 1
                meanDeltaX = 0;
                meanDeltaY = 0;
                totalDeltaX = 0;
                totalDeltaY = 0;
                // start total guiding logging if it is the first time
                if (!smartReset) smartStart = DateTime.Now;
                // set timers
                thenSwap = DateTime.Now;
                thenGuide = DateTime.Now;
                owner.statusMessage("Guiding started on target centre: X " + xOriginal + ", Y " + yOriginal);
                // The target count restarts at 1; findTemplate adds one per swap.
                target = 1;
                label4.Text = "Target " + target.ToString();

                // Blocks here until guiding stops.
                gemTrak();

            } catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }   // end startGuiding


        /// <summary>
        /// Each pass samples and, on success, pulses the mount. If sampling fails and SmartTrak is
        /// ticked, the SmartTrak pulse is sent instead. Sampling returns false when guiding was
        /// stopped, when the target is lost (which also clears owner.guiding), or on an exception.
        /// Only the exception case leaves the loop running, and stopping relies on DoEvents letting
        /// the stop button or the form close clear the flag.
        /// </summary>
        private void gemTrak()
        {
            try
            {
                do
                {
                    if (getSamples()) {
                        Application.DoEvents();
                        guidePulseGEM();
                    } else if (checkBoxSmartTrak.Checked) {
                        Application.DoEvents();
                        pseudoGuidePulseGEM();
                    }
                } while (owner.guiding);
                // Reached once the loop exits, whatever stopped it.
                statusLabel.Text = "Guiding stopped.";
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        } // end gemTrak




        /// <summary>
        /// Performs a pseudo GEM pulse so the guiding status panel can 
        /// be used to observe imaginary guide movements in Smartrak mode. 
        /// </summary>
        private void pseudoGuidePulseGEM()
        {
            try
            {
                String buffer;
                // Stamped before the pulses, so the time displayed afterwards includes waiting for
                // the mount to finish.
                DateTime then = DateTime.Now;

                // The RA and DECL pulses are issued back to back. Whether they overlap is up to
                // the driver; the wait below covers both.
                if (smartPulseRA > 0)
                {
                    owner.scopeForm.scope.PulseGuide(GuideDirections.guideEast, Math.Abs(smartPulseRA));
                    buffer = "E:" + Math.Abs(smartPulseRA).ToString() + "ms";
                    StatusLabelPX.Text = buffer;
                    owner.log(buffer);
                }
                else if (smartPulseRA < 0)
                {
                    owner.scopeForm.scope.PulseGuide(GuideDirections.guideWest, Math.Abs(smartPulseRA));
                    buffer = "W:" + Math.Abs(smartPulseRA).ToString() + "ms";
                    StatusLabelPX.Text = buffer;
                    owner.log(buffer);
                }
                if (smartPulseDECL < 0)
                {
                    owner.scopeForm.scope.PulseGuide(GuideDirections.guideNorth, Math.Abs(smartPulseDECL));
                    buffer = "N:" + Math.Abs(smartPulseDECL).ToString() + "ms";
                    StatusLabelPY.Text = buffer;
                    owner.log(buffer);
                }
                else if (smartPulseDECL > 0)
                {
                    owner.scopeForm.scope.PulseGuide(GuideDirections.guideSouth, Math.Abs(smartPulseDECL));
                    buffer = "S:" + Math.Abs(smartPulseDECL).ToString() + "ms";
                    StatusLabelPY.Text = buffer;
                    owner.log(buffer);
                }
                if (smartPulseRA == 0 && smartPulseDECL == 0)
                {
                    buffer = "No pulse...";
                    statusLabel.Text = buffer;
                    owner.log(buffer);
                    StatusLabelPX.Text = "0ms";
                    StatusLabelPY.Text = "0ms";
                }
                // Waits out the pulse while pumping messages, so guiding can be stopped during it.
                do
                {
                    Application.DoEvents();
                } while (owner.scopeForm.scope.IsPulseGuiding);

                DateTime now = DateTime.Now;
                TimeSpan interval = now - then;
                buffer = "pseudoPulse = " + interval.TotalMilliseconds.ToString("0") + "ms";
                StatusLabelSpare.Text = buffer;
                owner.log(buffer);
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        } // end pseudoGuidePulseGEM



        private void startSmartTrak()
        {
        } // end startSmartTrack



        private void stopSmartTrak()
        {
        } // end stopSmartTrak



        /// <summary>
        /// Timer function for doing SmartTrak moves.
        /// </summary>
        private void timerSmartTrak_Tick(object sender, EventArgs e)
        {
            // Sends the same signed SmartTrak pulses as pseudoGuidePulseGEM, with the same
            // direction mapping, but does not time them.
            try
            {
                String buffer;

                if (smartPulseRA > 0)
                {
                    owner.scopeForm.scope.PulseGuide(GuideDirections.guideEast, Math.Abs(smartPulseRA));
                    buffer = "E:" + Math.Abs(smartPulseRA).ToString() + "ms";
                    StatusLabelPX.Text = buffer;
                    owner.log(buffer);
                }
                else if (smartPulseRA < 0)
                {
                    owner.scopeForm.scope.PulseGuide(GuideDirections.guideWest, Math.Abs(smartPulseRA));
                    buffer = "W:" + Math.Abs(smartPulseRA).ToString() + "ms";
                    StatusLabelPX.Text = buffer;
                    owner.log(buffer);
                }
                if (smartPulseDECL < 0)
                {
                    owner.scopeForm.scope.PulseGuide(GuideDirections.guideNorth, Math.Abs(smartPulseDECL));
                    buffer = "N:" + Math.Abs(smartPulseDECL).ToString() + "ms";
                    StatusLabelPY.Text = buffer;
                    owner.log(buffer);
                }
                else if (smartPulseDECL > 0)
                {
                    owner.scopeForm.scope.PulseGuide(GuideDirections.guideSouth, Math.Abs(smartPulseDECL));
                    buffer = "S:" + Math.Abs(smartPulseDECL).ToString() + "ms";
                    StatusLabelPY.Text = buffer;
                    owner.log(buffer);
                }
                if (smartPulseRA == 0 && smartPulseDECL == 0)
                {
                    buffer = "No pulse...";
                    statusLabel.Text = buffer;
                    owner.log(buffer);
                    StatusLabelPX.Text = "0ms";
                    StatusLabelPY.Text = "0ms";
                }
                // The tick handler stays in this wait, pumping messages, until the mount reports
                // the pulse finished.
                do
                {
                    Application.DoEvents();
                } while (owner.scopeForm.scope.IsPulseGuiding);
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        } // end timerSmartTrak_Tick



        /// <summary>
        /// Resets the SmartTrak guiding history.
        /// </summary>
        private void toolStripButtonReset_Click(object sender, EventArgs e)
        {
            try
            {
                // Only warns when smartTracking is set; the reset below runs either way.
                if (smartTracking == true) owner.errorMessage("Un-tick the SmartTrak box first.");
                smartRATotal = 0;
                smartDECLTotal = 0;
                // smartStart restarts now, and smartReset tells the next startGuiding not to
                // overwrite it.
                smartStart = DateTime.Now;
                totalTime = 1;
                statusLabel.Text = "Guiding history reset.";
                smartReset = true;
            } catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        } // end toolStripButtonReset_Click



        /// <summary>
        /// The 'Enable SmartTrak' checkBox has been ticked or un-ticked.
        /// </summary>
        private void checkBoxSmartTrak_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Both checks only return early, and the handler changes no state in any case.
                // gemTrak reads the checkbox directly on each pass.
                if (checkBoxSmartTrak.Checked && smartTracking) return;      // timer is already running
                if (owner.guiding) return;      // ignore if in the middle of guiding
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        } // end checkBoxSmartTrak_CheckedChanged



        /// <summary>
        /// GEM pulse guide
        /// </summary>
        private void guidePulseGEM()
        {
            try
            {
                string buffer = null;

                thenPulse = DateTime.Now;

                // Angle per pixel is the field-of-view text divided by the video width. Text that
                // is not a number throws FormatException; the pulse is then skipped and the sums
                // are not cleared. Dividing by the cosine of the declination scales the horizontal
                // offset up. For example, FOV 0.5 over 640 pixels gives 0.00078125 per pixel, and
                // a mean offset of 4 at declination 60 gives 4 × 0.00078125 / 0.5 = 0.00625. Near
                // the pole the cosine approaches zero and angleX grows without bound.
                pixelAngleX = double.Parse(owner.scopeForm.textBoxFOVH.Text) / owner.videoWidth;
                double angleX = meanDeltaX * pixelAngleX / Math.Cos(Math.PI * owner.scopeForm.scope.Declination / 180.0);

                // Vertical offsets use the plain per-pixel angle, with no declination term.
                pixelAngleY = double.Parse(owner.scopeForm.textBoxFOVV.Text) / owner.videoHeight;
                double angleY = meanDeltaY * pixelAngleY;

                owner.log("PixelAngleX = " + pixelAngleX.ToString("0.00000000") + ", angleX = " + angleX.ToString("0.00000000") + ", PixelAngleY = " + pixelAngleY.ToString("0.00000000") + ", angleY = " + angleY.ToString("0.00000000"));
                owner.log("PulseRateRA: " + pulseRateRA.ToString("0.00000000") + ", PulseRateDECL: " + pulseRateDECL.ToString("0.00000000"));

                // calculate pulse time
                int pulseTimeX = (int)(1000 * (angleX) / (owner.zoom * pulseRateRA));
                // Each length in milliseconds is 1000 × angle / (zoom × rate). Continuing the
                // example with zoom 1 and a rate of 0.0020835 (trackbar at 50): pulseTimeX =
                // (int)(1000 × 0.00625 / 0.0020835) = 2999. The int cast truncates toward zero, so
                // an offset worth under 1 ms gives no pulse.
                int pulseTimeY = (int)(1000 * (angleY) / (owner.zoom * pulseRateDECL));
                owner.log("pulseTimeX = " + pulseTimeX.ToString() + ", pulseTimeY = " + pulseTimeY.ToString()+" (original)");
                
                // apply aggression factor
                pulseTimeX = (int)(pulseTimeX * (double)numericUpDownAggression.Value / 100); // factor in aggression
                // Aggression is a percentage from 1 to 1000. At 50 the 2999 ms example becomes
                // (int)1499.5 = 1499; at 200 it becomes 5998.
                pulseTimeY = (int)(pulseTimeY * (double)numericUpDownAggression.Value / 100); // factor in aggression
                owner.log("pulseTimeX = " + pulseTimeX.ToString() + ", pulseTimeY = " + pulseTimeY.ToString()+" (aggression)");

                // apply any inversion
                if (checkBoxFlipH.Checked)
                {
                    // Flipping negates the angle as well as the pulse, so the SmartTrak totals
                    // keep the same sign as the correction actually sent.
                    pulseTimeX *= -1;
                    angleX *= -1;
                }
                if (checkBoxFlipV.Checked)
                {
                    pulseTimeY *= -1;
                    angleY *= -1;
                }
                owner.log("pulseTimeX = " + pulseTimeX.ToString() + ", pulseTimeY = " + pulseTimeY.ToString()+" (flips)");

                // The totals add the angle with aggression and zoom applied: 0.00625 at 100% and
                // zoom 1 adds 0.00625, and at 50% it adds half that. They therefore track
                // corrections sent rather than raw offsets.
                smartRATotal += (angleX * (double)numericUpDownAggression.Value / (owner.zoom * 100));
                smartDECLTotal += (angleY * (double)numericUpDownAggression.Value / (owner.zoom * 100));
                owner.log("smartRATotal: " + smartRATotal.ToString("0.00000000") + ", smartDECLTotal: " + smartDECLTotal.ToString("0.00000000"));

                statusLabel.Text = "Pulsing... ";
                owner.log("Pulsing... ");
                // Positive X pulses east and negative X pulses west. The offset is original minus
                // new, so a target that drifted left (smaller x) gives a positive offset and an
                // east pulse, unless Flip H is ticked. For Y, negative pulses north and positive
                // pulses south.
                if (pulseTimeX > 0)
                {
                    owner.scopeForm.scope.PulseGuide(GuideDirections.guideEast, Math.Abs(pulseTimeX));
                    buffer = "E:" + Math.Abs(pulseTimeX).ToString() + "ms";
                    StatusLabelPX.Text = buffer;
                    owner.log(buffer);
                }
                else if (pulseTimeX < 0)
                {
                    owner.scopeForm.scope.PulseGuide(GuideDirections.guideWest, Math.Abs(pulseTimeX));
                    buffer = "W:" + Math.Abs(pulseTimeX).ToString() + "ms";
                    StatusLabelPX.Text = buffer;
                    owner.log(buffer);
                }
                if (pulseTimeY < 0)
                {
                    owner.scopeForm.scope.PulseGuide(GuideDirections.guideNorth, Math.Abs(pulseTimeY));
                    buffer = "N:" + Math.Abs(pulseTimeY).ToString() + "ms";
                    StatusLabelPY.Text = buffer;
                    owner.log(buffer);
                }
                else if (pulseTimeY > 0)
                {
                    owner.scopeForm.scope.PulseGuide(GuideDirections.guideSouth, Math.Abs(pulseTimeY));
                    buffer = "S:" + Math.Abs(pulseTimeY).ToString() + "ms";
                    StatusLabelPY.Text = buffer;
                    owner.log(buffer);
                }
                if (pulseTimeX == 0 && pulseTimeY == 0)
                {
                    buffer = "No pulse...";
                    statusLabel.Text = buffer;
                    owner.log(buffer);
                    StatusLabelPX.Text = "0ms";
                    StatusLabelPY.Text = "0ms";
                }
                // Waits, pumping messages, until the mount finishes pulsing, so the next samples
                // see the corrected position.
                do
                {
                    Application.DoEvents();
                } while (owner.scopeForm.scope.IsPulseGuiding);

                nowPulse = DateTime.Now;
                tsPulse = nowPulse - thenPulse;
                buffer = "Pulse = " + tsPulse.TotalMilliseconds.ToString("0") + "ms";
                StatusLabelSpare.Text = buffer;
                owner.log(buffer);

                // The sums are cleared only after a completed pulse, so each round averages only
                // offsets measured since the last correction.
                sample = 1;       // restart guiding sampling
                meanDeltaX = 0;
                meanDeltaY = 0;
                totalDeltaX = 0;
                totalDeltaY = 0;

                Refresh();
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        } // end guidePulseGEM



        /// <summary>
        /// Get sample over recordTime seconds
        /// </summary>
        private bool getSamples()
        {
            try
            {
                int deltaX = 0;
                int deltaY = 0;
                string buffer = null;
                owner.log("Sampling");
                thenSample = DateTime.Now;
                // numericUpDownSamples has a minimum of 1, so the mean below never divides by
                // zero.
                for (int i = 1; i <= numericUpDownSamples.Value; i++)
                {
                    // capture new screen
                    Bitmap snapShot1 = (Bitmap)(sc.CaptureScreen());
                    // Each capture is redrawn into 24bpp so its format matches the template. The
                    // raw capture is disposed at once, and the previous snapshot only when it is
                    // replaced.
                    Bitmap test = new Bitmap(snapShot1.Size.Width, snapShot1.Size.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                    Graphics g = Graphics.FromImage(test);
                    g.DrawImage(snapShot1, new Point(0, 0));
                    g.Dispose();
                    snapShot1.Dispose();
                    if (this.snapshot != null) this.snapshot.Dispose();
                    this.snapshot = test;

                    // findTemplate sets xNew/yNew on success. The offsets are original minus new,
                    // so a target that moved right and down gives negative dH and dV.
                    if (findTemplate(snapshot))
                    {
                        statusLabel.Text = "Sample " + i.ToString();
                        deltaX = xOriginal - xNew;
                        deltaY = yOriginal - yNew;

                        totalDeltaX += deltaX;
                        totalDeltaY += deltaY;

                        buffer = "dH = " + deltaX.ToString();
                        statusLabelDX.Text = buffer;
                        buffer = "dV = " + deltaY.ToString();
                        StatusLabelDY.Text = buffer;
                        owner.log("Sample " + i.ToString() + ", dH = " + deltaX.ToString() + ", dV = " + deltaY.ToString());
                        // Pumping messages between samples lets Stop Guiding take effect
                        // mid-round. The round then ends without a mean, and no pulse is sent.
                        Application.DoEvents();
                        if (!owner.guiding)
                        {
                            statusLabel.Text = "Guiding stopped.";
                            return false;
                        }
                    } else
                    {
                        // A lost target clears owner.guiding here, so gemTrak leaves its loop
                        // after this pass.
                        statusLabel.Text = "Guiding stopped.";
                        owner.errorMessage("Lost guide target - autoguiding stopped.");
                        owner.guiding = false;
                        return false;
                    }
                }
                // calculate displacements
                meanDeltaX = totalDeltaX / (double)numericUpDownSamples.Value;
                meanDeltaY = totalDeltaY / (double)numericUpDownSamples.Value;
                StatusLabelMDX.Text = "mDH = " + meanDeltaX.ToString("0.0");
                StatusLabelMDY.Text = "mDV = " + meanDeltaY.ToString("0.0");
                owner.log("mDH = " + meanDeltaX.ToString("0.0") + ", mDV = " + meanDeltaY.ToString("0.0"));

                nowSample = DateTime.Now;
                tsSample = nowSample - thenSample;
                buffer = "Search = " + tsSample.TotalMilliseconds.ToString("0") + "ms";
                StatusLabelSearch.Text = buffer;
                owner.log(buffer);

                Refresh();

                return true;
            }
            catch (Exception ex)
            {
                // On any exception the round returns false while owner.guiding stays as it was, so
                // gemTrak keeps looping.
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
                return false;
            }
        } // end getSamples



        /// <summary>
        /// Find the template image within the snapshot
        /// </summary>
        /// <param name="snapshot"></param>
        /// <returns>truth value indicating whether the target was found in the current frame</returns>
        public bool findTemplate(Bitmap snapshot)
        {
            try
            {
                owner.log("Searching for guide target");
                DateTime thenFind = DateTime.Now;

                // The search box is the target square widened by the drift margin on every side.
                // With target 50, drift 25 and xOriginal 400, it spans x 350 to 450 and is 100
                // pixels wide.
                Rectangle boundingBox = new Rectangle(xOriginal - ((int)numericUpDownTarget.Value / 2) - (int)numericUpDownBox.Value,
                                                        yOriginal - ((int)numericUpDownTarget.Value / 2) - (int)numericUpDownBox.Value,
                                                        (int)numericUpDownTarget.Value + 2 * (int)numericUpDownBox.Value,
                                                        (int)numericUpDownTarget.Value + 2 * (int)numericUpDownBox.Value);

                // The threshold is the similarity setting over 1000, so the default of 950 accepts
                // matches of 0.95 or better.
                ExhaustiveTemplateMatching etm = new ExhaustiveTemplateMatching((float)numericUpDownSimilarity.Value / 1000);

                myTemplateMatch mtm = new myTemplateMatch((float)numericUpDownSimilarity.Value / 1000);
                // Matches are sought only inside boundingBox. The first entry is taken as the hit,
                // and it is the one the label reports as the best match.
                TemplateMatch[] tm = etm.ProcessImage(snapshot, template, boundingBox);                   // find template in the screen snapshot
                string buffer = null;
                if (tm.Length == 0)
                {
                    buffer = "No match found";
                    labelMatch.Text = buffer;
                    owner.log(buffer);
                    // Zero width and height hide the match preview when nothing matched.
                    pictureBoxNew.Width = pictureBoxNew.Height = 0;
                    return false;
                }
                else
                {
                    // The green rectangle is drawn straight into the snapshot's locked pixels. A
                    // bitmap cannot be cloned while locked, so the match is cut out before the lock
                    // and the preview clone, taken after UnlockBits, shows where the match was
                    // found.
                    Rectangle r = new Rectangle(tm[0].Rectangle.Left, tm[0].Rectangle.Top, (int)numericUpDownTarget.Value, (int)numericUpDownTarget.Value);
                    // After a swap, match and template are one object; disposing match in that
                    // state would destroy the live template.
                    if (match != null && match != template) match.Dispose();
                    match = snapshot.Clone(r, snapshot.PixelFormat);
                    System.Drawing.Imaging.BitmapData img_data = snapshot.LockBits(new Rectangle(0, 0, snapshot.Width, snapshot.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, snapshot.PixelFormat);
                    Drawing.Rectangle(img_data, tm[0].Rectangle, System.Drawing.Color.Green);
                    snapshot.UnlockBits(img_data);
                    Bitmap oldFound = found;
                    found = snapshot.Clone(boundingBox, snapshot.PixelFormat);
                    // The new centre is the match's left/top plus half its size. A hit at left 372
                    // with width 50 gives xNew = 372 + 25 = 397, which is 3 pixels left of an
                    // xOriginal of 400.
                    xNew = tm[0].Rectangle.Left + tm[0].Rectangle.Width / 2;
                    yNew = tm[0].Rectangle.Top + tm[0].Rectangle.Height / 2;

                    // Similarity is shown on the same 0 to 1000 scale as the threshold, so 0.9734
                    // displays as 973.4.
                    buffer = "Best match = " + (1000 * tm[0].Similarity).ToString("000.0");
                    labelMatch.Text = buffer;
                    owner.log(buffer);

                    pictureBoxNew.Image = found;
                    if (oldFound != null) oldFound.Dispose();
                    DateTime now = DateTime.Now;
                    TimeSpan interval = now - thenSwap;
                    // Whole seconds since the last swap must exceed the interval setting (600 by
                    // default), and Swap must be ticked. The template is then replaced by this
                    // match, so later samples follow the target's current appearance while offsets
                    // are still measured from xOriginal/yOriginal.
                    if ((int)interval.TotalSeconds > numericUpDownInterval.Value && checkBoxSwap.Checked)
                    {
                        // The old template is disposed and match becomes template, so both fields
                        // share one bitmap until the next match is cut.
                        template.Dispose();
                        template = match;
                        thenSwap = DateTime.Now;
                        target += 1;
                        label4.Text = "Target " + target.ToString();
                        pictureBoxOriginal.Width = template.Width;
                        pictureBoxOriginal.Height = template.Height;
                        pictureBoxOriginal.Image = template;
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
                return false;
            }
        } // end findTemplate



        /// <summary>
        /// Create a guide target template from the original image.
        /// </summary>
        public void createTemplate()
        {
            try
            {
                // The template is the target-size square placed around the original point. Size 50
                // at (400, 300) cuts x 375–424 and y 275–324; with an even size there is one more
                // column left of the centre than right of it. A square that leaves the image makes
                // Clone throw, which is reported and leaves template unchanged.
                Rectangle boundingBox = new Rectangle(xOriginal - ((int)numericUpDownTarget.Value / 2),
                                                        yOriginal - ((int)numericUpDownTarget.Value / 2),
                                                        (int)numericUpDownTarget.Value,
                                                        (int)numericUpDownTarget.Value);
                template = original.Clone(boundingBox, original.PixelFormat);
                pictureBoxOriginal.Width = template.Width;
                pictureBoxOriginal.Height = template.Height;
                pictureBoxOriginal.Image = template;
            } catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        } // end createTemplate




        /// <summary>
        /// Similarity factor changed
        /// </summary>
        private void numericUpDownSimilarity_ValueChanged(object sender, EventArgs e)
        {
            owner.log("Similarity set to " + this.numericUpDownSimilarity.Value);
        } // end numericUpDownSimilarity_ValueChanged



        /// <summary>
        /// Both size handlers log the new value and have the loupe redraw, so its display reflects
        /// the setting.
        /// </summary>
        private void numericUpDownTarget_ValueChanged(object sender, EventArgs e)
        {
            owner.log("Guide target size set to " + numericUpDownTarget.Value);
            loupe.reDraw();
        } // end numericUpDownTarget_ValueChanged




        private void numericUpDownBox_ValueChanged(object sender, EventArgs e)
        {
            owner.log("Maximum drift set to " + numericUpDownBox.Value);
            loupe.reDraw();
        } // end numericUpDownBox_ValueChanged



        /// <summary>
        /// Number of samples per test changed.
        /// </summary>
        private void numericUpDownSamples_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The timer interval is the swap interval divided by the sample count, truncated:
                // 600 over 4 gives 150. A count larger than the interval makes it 0, which
                // Timer.Interval rejects with an exception that is caught and reported.
                timerGuide.Interval = (int)(numericUpDownInterval.Value / numericUpDownSamples.Value);
                owner.log("Sample rate set to " + numericUpDownSamples.Value);
            } catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        } // end numericUpDownSamples_ValueChanged



        /// <summary>
        /// The horizontal flip checkbox has been ticked or un-ticked
        /// </summary>
        private void checkBoxFlipH_CheckedChanged(object sender, EventArgs e)
        {
            owner.log("Horizontal guide flip set to " + checkBoxFlipH.Checked);
        } // end flipH_CheckedChanged



        /// <summary>
        /// The vertical flip checkbox has been ticked or un-ticked
        /// </summary>
        private void checkBoxFlipV_CheckedChanged(object sender, EventArgs e)
        {
            owner.log("Vertical guide flip set to " + checkBoxFlipV.Checked);
        } // end flipV_CheckedChanged



        /// <summary>
        /// Hides the guide form window
        /// </summary>
        private void toolStripButtonHide_Click(object sender, EventArgs e)
        {
            try
            {
                // Hiding keeps the form and all its state, so a running guiding loop carries on
                // and the form can be shown again.
                this.Hide();
            } catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        } // end toolStripButtonHide_Click



        /// <summary>
        /// Shows the loupe window
        /// </summary>
        private void toolStripButtonChooser_Click(object sender, EventArgs e)
        {
            try
            {
                loupe.Show();
            } catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        } // enf toolStripButtonChooser_Click




        /// <summary>
        /// Stops the autoguider
        /// </summary>
        public void toolStripButtonStopGuiding_Click(object sender, EventArgs e)
        {
            // Clearing owner.guiding ends the gemTrak and sampling loops at their next check. The
            // form stays open and the settings are kept.
            try
            {
                owner.guiding = false;
                timerGuide.Stop();
                timerDoEvents.Stop();
                timerSmartTrak.Stop();
                statusLabel.Text = "Guiding stopped.";
                owner.log("Guiding stopped.");
            } catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        } // end toolStripButtonStopGuiding_Click
        


        /// <summary>
        /// Resets locations and displacements to zero
        /// </summary>
        public void resetVariables()
        {
            try
            {
                // The chained assignment zeroes all four centre coordinates. createTemplate should
                // not run again until xOriginal and yOriginal hold a real target centre.
                xOriginal = xNew = yOriginal = yNew = 0;
            } catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        } // end resetVariables



        /// <summary>
        /// Both this button and allStop pass straight through to the owner's all-stop and report
        /// any failure the usual way.
        /// </summary>
        public void toolStripButtonSTOP_Click(object sender, EventArgs e)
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
        }// end toolStripButtonSTOP_Click


        // Gracefully let all operations stop
        public void allStop()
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
        /// Change the pulse rate for horizontal movements
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void trackBarRA_Scroll(object sender, EventArgs e)
        {
            try
            {
                string buffer;
                // On an equatorial mount the rate is written to the driver: trackbar 50 asks for
                // 0.004167 × 0.5 = 0.0020835. pulseRateRA then reads back whatever value the
                // driver stored.
                if (!owner.scopeForm.altAz)
                {
                    // A mount that cannot set guide rates pulses at its own rate, which pulseRateRA
                    // takes.
                    if (!owner.scopeForm.scope.CanSetGuideRates)
                    {
                        pulseRateRA = owner.scopeForm.scope.GuideRateRightAscension;
                        owner.errorMessage("Unable to adjust guide rates!");
                        return;
                    }
                    owner.scopeForm.scope.GuideRateRightAscension = (maxPulseRateRA * (trackBarRA.Value / 100.0));
                    pulseRateRA = owner.scopeForm.scope.GuideRateRightAscension;
                    buffer = "Horiz rate = " + owner.scopeForm.scope.GuideRateRightAscension.ToString("0.00000000");
                    StatusLabelRA.Text = buffer;
                    owner.log(buffer);
                }
                else
                {
                    // On an alt-az mount the rate is kept locally only, with 0.01 at full travel:
                    // trackbar 50 gives 0.005, and the minimum of 1 gives 0.0001.
                    pulseRateRA = (0.01 * (trackBarRA.Value / 100.0));
                    buffer = "Horiz rate = " + pulseRateRA.ToString("0.00000000");
                    StatusLabelRA.Text = buffer;
                    owner.log(buffer);
                }
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        } // end RATrackBar_Scroll



        /// <summary>
        /// Change the pulse rate for vertical movements
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void trackBarDecl_Scroll(object sender, EventArgs e)
        {
            try
            {
                string buffer;
                // Uses the same scheme as the RA handler: it writes the declination guide rate, or
                // keeps the local alt-az rate.
                if (!owner.scopeForm.altAz)
                {
                    if (!owner.scopeForm.scope.CanSetGuideRates)
                    {
                        pulseRateDECL = owner.scopeForm.scope.GuideRateDeclination;
                        owner.errorMessage("Unable to adjust guide rates!");
                        return;
                    }
                    owner.scopeForm.scope.GuideRateDeclination = (maxPulseRateDecl * (trackBarDecl.Value / 100.0));
                    pulseRateDECL = owner.scopeForm.scope.GuideRateDeclination;
                    buffer = "Vert rate = " + owner.scopeForm.scope.GuideRateDeclination.ToString("0.00000000");
                    StatusLabelDecl.Text = buffer;
                    owner.log(buffer);
                }
                else
                {
                    pulseRateDECL = (0.01 * (trackBarDecl.Value / 100.0));
                    buffer = "Vert rate = " + pulseRateDECL.ToString("0.00000000");
                    StatusLabelDecl.Text = buffer;
                    owner.log(buffer);
                }
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        } // end AngularDeclTrackBar_Scroll


        // my first attempt at azimuthal guiding
        private void pulseAz(int direction, int time)
        {
            try
            {
                string buffer = null;
                // The current tracking rate is saved and tracking turned off before the move; both
                // are restored at the end. An exception on the way skips the restore.
                DriveRates trackingRate = owner.scopeForm.scope.TrackingRate;
                owner.scopeForm.scope.Tracking = false;
                // The rate becomes 4 × rate × 3600. It is split into a high part (value / 256,
                // with the fraction cut off) and a low part (whole value mod 256). A rate of
                // 0.0020835 gives 30.006, so high is 0 and low is 30.
                int high = (int)(4 * pulseRateRA * 3600.0 / (256.0));
                int low = (int)(4 * pulseRateRA * 3600.0) % 256;
                owner.log("AZ: High = " + high.ToString() + ", low = " + low.ToString());
                // A positive direction uses one command code and anything else uses the other.
                // Each move sends a raw command carrying the rate bytes, sleeps for time ms, then
                // sends the same command with zeros in the rate bytes.
                if (direction > 0)
                {
                    buffer = "P" + (char)3 + (char)16 + (char)6 + (char)high + (char)low + (char)0 + (char)0;
                    owner.scopeForm.scope.CommandString(buffer, true);
                    owner.log("Command " + buffer);
                    // Thread.Sleep blocks the UI thread for the whole move, so the form does not
                    // respond during it.
                    System.Threading.Thread.Sleep(time);
                    buffer = "P" + (char)3 + (char)16 + (char)6 + (char)0 + (char)0 + (char)0 + (char)0;
                    owner.scopeForm.scope.CommandString(buffer, true);
                    owner.log("Command " + buffer);
                }
                else
                {
                    buffer = "P" + (char)3 + (char)16 + (char)7 + (char)high + (char)low + (char)0 + (char)0;
                    owner.scopeForm.scope.CommandString(buffer, true);
                    owner.log("Command " + buffer);
                    System.Threading.Thread.Sleep(time);
                    buffer = "P" + (char)3 + (char)16 + (char)7 + (char)0 + (char)0 + (char)0 + (char)0;
                    owner.scopeForm.scope.CommandString(buffer, true);
                    owner.log("Command " + buffer);
                }
                owner.scopeForm.scope.TrackingRate = trackingRate;
                owner.scopeForm.scope.Tracking = true;
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        } // end pulseAz



        // my first attempt at altitude guiding
        private void pulseAlt(int direction, int time)
        {
            try
            {
                string buffer = null;
                // Follows the same sequence as pulseAz, using the declination rate and the other
                // axis code.
                DriveRates trackingRate = owner.scopeForm.scope.TrackingRate;
                owner.scopeForm.scope.Tracking = false;
                int high = (int)(4 * pulseRateDECL * 3600.0 / (256.0));
                int low = (int)(4 * pulseRateDECL * 3600.0) % 256;
                owner.log("ALT: High = " + high.ToString() + ", low = " + low.ToString());
                if (direction > 0)
                {
                    buffer = "P" + (char)3 + (char)17 + (char)6 + (char)high + (char)low + (char)0 + (char)0;
                    owner.scopeForm.scope.CommandString(buffer, true);
                    owner.log("Command " + buffer);
                    System.Threading.Thread.Sleep(time);
                    buffer = "P" + (char)3 + (char)17 + (char)6 + (char)0 + (char)0 + (char)0 + (char)0;
                    owner.scopeForm.scope.CommandString(buffer, true);
                    owner.log("Command " + buffer);
                }
                else
                {
                    buffer = "P" + (char)3 + (char)17 + (char)7 + (char)high + (char)low + (char)0 + (char)0;
                    owner.scopeForm.scope.CommandString(buffer, true);
                    owner.log("Command " + buffer);
                    System.Threading.Thread.Sleep(time);
                    buffer = "P" + (char)3 + (char)17 + (char)7 + (char)0 + (char)0 + (char)0 + (char)0;
                    owner.scopeForm.scope.CommandString(buffer, true);
                    owner.log("Command " + buffer);
                }
                owner.scopeForm.scope.TrackingRate = trackingRate;
                owner.scopeForm.scope.Tracking = true;
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        } // end pulseAlt

        /// <summary>
        /// Logs azimuth and altitude before and after each of four one-second moves: azimuth
        /// forward and back, then altitude forward and back. The designer settings keep this button
        /// hidden.
        /// </summary>
        private void toolStripButtonTest_Click(object sender, EventArgs e)
        {
            string buffer = "Az: " + owner.scopeForm.scope.Azimuth.ToString("00.000000") + ", Alt: " + owner.scopeForm.scope.Altitude.ToString("000.000000");
            owner.log(buffer);
            owner.log("test 1");
            pulseAz(1, 1000);
            buffer = "Az: " + owner.scopeForm.scope.Azimuth.ToString("00.000000") + ", Alt: " + owner.scopeForm.scope.Altitude.ToString("000.000000");
            owner.log(buffer);
            owner.log("test 2");
            pulseAz(-1, 1000);
            buffer = "Az: " + owner.scopeForm.scope.Azimuth.ToString("00.000000") + ", Alt: " + owner.scopeForm.scope.Altitude.ToString("000.000000");
            owner.log(buffer);
            owner.log("test 3");
            pulseAlt(1, 1000);
            buffer = "Az: " + owner.scopeForm.scope.Azimuth.ToString("00.000000") + ", Alt: " + owner.scopeForm.scope.Altitude.ToString("000.000000");
            owner.log(buffer);
            owner.log("test 4");
            pulseAlt(-1, 1000);
            buffer = "Az: " + owner.scopeForm.scope.Azimuth.ToString("00.000000") + ", Alt: " + owner.scopeForm.scope.Altitude.ToString("000.000000");
            owner.log(buffer);
        } // end toolStripButtonTest_Click

        /// <summary>
        /// The form and its toolbar take focus as soon as the pointer enters them.
        /// </summary>
        private void GuideForm_MouseEnter(object sender, EventArgs e)
        {
            this.Focus();
        }

        private void toolStrip1_MouseEnter(object sender, EventArgs e)
        {
            this.Focus();
        }

        /// <summary>
        /// Pumps pending messages every 500 ms while the timer runs. The designer enables it, and
        /// the stop-guiding handler and the form close stop it.
        /// </summary>
        private void timerDoEvents_Tick(object sender, EventArgs e)
        {
            Application.DoEvents();
        }


        // generic error message handler
        public void errorMessage(Exception loupeEx)
        {
            try
            {
                owner.errorMessage(loupeEx.Message);
                owner.log(loupeEx.ToString());
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        } // end errorMessage


        private void toolStripButtonTarget_Click(object sender, EventArgs e)
        {
            try
            {
                // this function not yet working
                owner.errorMessage("This function is not yet available.");
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        } // end toolStripButtonTarget_Click

        /// <summary>
        /// Closing runs the stop handler and then repeats its timer stops and flag clear, so any
        /// guiding loop still on the stack sees owner.guiding false and unwinds.
        /// </summary>
        private void GuideForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                toolStripButtonStopGuiding_Click(this, null);
                timerDoEvents.Stop();
                timerGuide.Stop();
                timerSmartTrak.Stop();
                owner.guiding = false;
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        } // end GuideForm_FormClosed

        private void GuideForm_Shown(object sender, EventArgs e)
        {
            try
            {
                // Places the window only on the first show, 40 pixels in from the owner's right
                // edge and 100 from the top; later shows keep wherever the user moved it.
                if (firstShow)
                {
                    this.Left = owner.Right-this.Width-40;
                    this.Top = 100;
                    Refresh();
                    firstShow = false;
                }
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        } // end GuideForm_Shown

        public void updateGUI()
        {
            try
            {
                // With label4 ending at 92 and labelMatch starting at 353, the boxes are (353 − 92
                // − 15) / 2 = 123 pixels square. The template box spans 97–220 and the match box
                // 225–348, which leaves 5 pixels above labelMatch.
                int padding = 5;
                // top of pictureBoxOriginal
                pictureBoxOriginal.Top = label4.Bottom + padding;
                // left of both picturesBoxes
                pictureBoxOriginal.Left = pictureBoxNew.Left = padding;
                // PictureBoxes height = half the distance between label4 and labelMatch
                pictureBoxOriginal.Height = (labelMatch.Top - label4.Bottom - 3*padding) / 2;
                // PictureBoxes width
                pictureBoxOriginal.Width = pictureBoxNew.Width = pictureBoxNew.Height = pictureBoxOriginal.Height;
                // top of pictureBoxNew
                pictureBoxNew.Top = pictureBoxOriginal.Bottom + padding;
                // align labels against left boundary
                label4.Left = labelMatch.Left = padding;
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }  
        } // end updateGUI

        /// <summary>
        /// Every resize reruns the layout, so the two preview boxes always fill the gap between the
        /// labels.
        /// </summary>
        private void GuideForm_Resize(object sender, EventArgs e)
        {
            try
            {
                this.updateGUI();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        } // end GuideForm_Resize


        /// <summary>
        /// Container for the three timers, so disposing the form disposes them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.NumericUpDown numericUpDownSimilarity;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.NumericUpDown numericUpDownBox;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.NumericUpDown numericUpDownTarget;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.NumericUpDown numericUpDownInterval;
        public System.Windows.Forms.Timer timerGuide;
        public System.Windows.Forms.CheckBox checkBoxFlipH;
        public System.Windows.Forms.CheckBox checkBoxFlipV;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.NumericUpDown numericUpDownSamples;
        private System.Windows.Forms.ToolStripButton toolStripButtonHide;
        private System.Windows.Forms.ToolStripButton toolStripButtonChooser;
        private System.Windows.Forms.ToolStripButton toolStripButtonReset;
        private System.Windows.Forms.ToolStripButton toolStripButtonSTOP;
        public System.Windows.Forms.TrackBar trackBarRA;
        public System.Windows.Forms.TrackBar trackBarDecl;
        public System.Windows.Forms.CheckBox checkBoxSmartTrak;
        private System.Windows.Forms.ToolStripButton toolStripButtonStopGuiding;
        public System.Windows.Forms.CheckBox checkBoxSwap;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ToolStripButton toolStripButtonTest;
        public System.Windows.Forms.NumericUpDown numericUpDownAggression;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Timer timerDoEvents;
        private System.Windows.Forms.Timer timerSmartTrak;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolStripButton toolStripButtonTarget;
        public System.Windows.Forms.ToolStripStatusLabel statusLabelDX;
        public System.Windows.Forms.ToolStripStatusLabel StatusLabelDY;
        public System.Windows.Forms.ToolStripStatusLabel StatusLabelMDX;
        public System.Windows.Forms.ToolStripStatusLabel StatusLabelMDY;
        public System.Windows.Forms.ToolStripStatusLabel StatusLabelPX;
        public System.Windows.Forms.ToolStripStatusLabel StatusLabelPY;
        public System.Windows.Forms.ToolStripStatusLabel statusLabel;
        public System.Windows.Forms.ToolStripStatusLabel StatusLabelSearch;
        public System.Windows.Forms.ToolStripStatusLabel StatusLabelSpare;
        public System.Windows.Forms.PictureBox pictureBoxOriginal;
        public System.Windows.Forms.PictureBox pictureBoxNew;
        public System.Windows.Forms.ToolStrip toolStrip1;
        public System.Windows.Forms.StatusStrip statusStrip3;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label labelMatch;
        public System.Windows.Forms.StatusStrip statusStrip1;
        public System.Windows.Forms.StatusStrip statusStrip2;
        public System.Windows.Forms.ToolStripStatusLabel StatusLabelRA;
        public System.Windows.Forms.ToolStripStatusLabel StatusLabelDecl;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, and with it the timers, only on an explicit
            // dispose; the base class then releases the window.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Sets the starting values that the guiding code reads: similarity 950 (range 1–1000),
        /// drift 25, target 50, samples 1, swap interval 600 seconds (minimum 10, step 10) and
        /// aggression 100% (range 1–1000). Both rate trackbars run 1–100 from 50. timerDoEvents
        /// starts enabled at 500 ms, the other two timers start stopped, and the Test button is
        /// hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GuideForm));
            this.pictureBoxOriginal = new System.Windows.Forms.PictureBox();
            this.numericUpDownSimilarity = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownBox = new System.Windows.Forms.NumericUpDown();
            this.pictureBoxNew = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDownTarget = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.labelMatch = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.numericUpDownInterval = new System.Windows.Forms.NumericUpDown();
            this.timerGuide = new System.Windows.Forms.Timer(this.components);
            this.checkBoxFlipH = new System.Windows.Forms.CheckBox();
            this.checkBoxFlipV = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.numericUpDownSamples = new System.Windows.Forms.NumericUpDown();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabelDX = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelDY = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelMDX = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelMDY = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelPX = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelPY = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonHide = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonChooser = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonStopGuiding = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonReset = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonTarget = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSTOP = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonTest = new System.Windows.Forms.ToolStripButton();
            this.statusStrip2 = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelSearch = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelSpare = new System.Windows.Forms.ToolStripStatusLabel();
            this.trackBarRA = new System.Windows.Forms.TrackBar();
            this.statusStrip3 = new System.Windows.Forms.StatusStrip();
            this.StatusLabelRA = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelDecl = new System.Windows.Forms.ToolStripStatusLabel();
            this.trackBarDecl = new System.Windows.Forms.TrackBar();
            this.checkBoxSmartTrak = new System.Windows.Forms.CheckBox();
            this.checkBoxSwap = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDownAggression = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.timerDoEvents = new System.Windows.Forms.Timer(this.components);
            this.timerSmartTrak = new System.Windows.Forms.Timer(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOriginal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSimilarity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTarget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSamples)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRA)).BeginInit();
            this.statusStrip3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDecl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAggression)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBoxOriginal
            // 
            this.pictureBoxOriginal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxOriginal.Cursor = System.Windows.Forms.Cursors.Cross;
            this.pictureBoxOriginal.Location = new System.Drawing.Point(12, 95);
            this.pictureBoxOriginal.Name = "pictureBoxOriginal";
            this.pictureBoxOriginal.Size = new System.Drawing.Size(64, 64);
            this.pictureBoxOriginal.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxOriginal.TabIndex = 2;
            this.pictureBoxOriginal.TabStop = false;
            // 
            // numericUpDownSimilarity
            // 
            this.numericUpDownSimilarity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownSimilarity.Location = new System.Drawing.Point(338, 60);
            this.numericUpDownSimilarity.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownSimilarity.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownSimilarity.Name = "numericUpDownSimilarity";
            this.numericUpDownSimilarity.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownSimilarity.TabIndex = 3;
            this.numericUpDownSimilarity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownSimilarity.Value = new decimal(new int[] { 950, 0, 0, 0 });
            this.numericUpDownSimilarity.ValueChanged += new System.EventHandler(this.numericUpDownSimilarity_ValueChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(242, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Minimum similarity";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(259, 116);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Maximum drift";
            // 
            // numericUpDownBox
            // 
            this.numericUpDownBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownBox.Location = new System.Drawing.Point(338, 114);
            this.numericUpDownBox.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownBox.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownBox.Name = "numericUpDownBox";
            this.numericUpDownBox.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownBox.TabIndex = 5;
            this.numericUpDownBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownBox.Value = new decimal(new int[] { 25, 0, 0, 0 });
            this.numericUpDownBox.ValueChanged += new System.EventHandler(this.numericUpDownBox_ValueChanged);
            // 
            // pictureBoxNew
            // 
            this.pictureBoxNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBoxNew.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxNew.Cursor = System.Windows.Forms.Cursors.Cross;
            this.pictureBoxNew.Location = new System.Drawing.Point(12, 286);
            this.pictureBoxNew.Name = "pictureBoxNew";
            this.pictureBoxNew.Size = new System.Drawing.Size(64, 64);
            this.pictureBoxNew.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxNew.TabIndex = 7;
            this.pictureBoxNew.TabStop = false;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(272, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Target box";
            // 
            // numericUpDownTarget
            // 
            this.numericUpDownTarget.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownTarget.Location = new System.Drawing.Point(338, 88);
            this.numericUpDownTarget.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownTarget.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownTarget.Name = "numericUpDownTarget";
            this.numericUpDownTarget.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownTarget.TabIndex = 8;
            this.numericUpDownTarget.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownTarget.Value = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDownTarget.ValueChanged += new System.EventHandler(this.numericUpDownTarget_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 79);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(38, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Target";
            // 
            // labelMatch
            // 
            this.labelMatch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelMatch.AutoSize = true;
            this.labelMatch.Location = new System.Drawing.Point(9, 353);
            this.labelMatch.Name = "labelMatch";
            this.labelMatch.Size = new System.Drawing.Size(60, 13);
            this.labelMatch.TabIndex = 11;
            this.labelMatch.Text = "Best match";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(262, 33);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "seconds";
            // 
            // numericUpDownInterval
            // 
            this.numericUpDownInterval.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDownInterval.Location = new System.Drawing.Point(200, 31);
            this.numericUpDownInterval.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDownInterval.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDownInterval.Name = "numericUpDownInterval";
            this.numericUpDownInterval.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownInterval.TabIndex = 13;
            this.numericUpDownInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownInterval.ThousandsSeparator = true;
            this.numericUpDownInterval.Value = new decimal(new int[] { 600, 0, 0, 0 });
            // 
            // timerGuide
            // 
            this.timerGuide.Interval = 1000;
            // 
            // checkBoxFlipH
            // 
            this.checkBoxFlipH.AutoSize = true;
            this.checkBoxFlipH.Location = new System.Drawing.Point(78, 37);
            this.checkBoxFlipH.Name = "checkBoxFlipH";
            this.checkBoxFlipH.Size = new System.Drawing.Size(53, 17);
            this.checkBoxFlipH.TabIndex = 16;
            this.checkBoxFlipH.Text = "Flip H";
            this.checkBoxFlipH.UseVisualStyleBackColor = true;
            this.checkBoxFlipH.CheckedChanged += new System.EventHandler(this.checkBoxFlipH_CheckedChanged);
            // 
            // checkBoxFlipV
            // 
            this.checkBoxFlipV.AutoSize = true;
            this.checkBoxFlipV.Location = new System.Drawing.Point(78, 60);
            this.checkBoxFlipV.Name = "checkBoxFlipV";
            this.checkBoxFlipV.Size = new System.Drawing.Size(52, 17);
            this.checkBoxFlipV.TabIndex = 17;
            this.checkBoxFlipV.Text = "Flip V";
            this.checkBoxFlipV.UseVisualStyleBackColor = true;
            this.checkBoxFlipV.CheckedChanged += new System.EventHandler(this.checkBoxFlipV_CheckedChanged);
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(267, 142);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 13);
            this.label7.TabIndex = 18;
            this.label7.Text = "Sample rate";
            // 
            // numericUpDownSamples
            // 
            this.numericUpDownSamples.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownSamples.Location = new System.Drawing.Point(338, 140);
            this.numericUpDownSamples.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownSamples.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownSamples.Name = "numericUpDownSamples";
            this.numericUpDownSamples.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownSamples.TabIndex = 19;
            this.numericUpDownSamples.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownSamples.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownSamples.ValueChanged += new System.EventHandler(this.numericUpDownSamples_ValueChanged);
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
            this.statusStrip1.Location = new System.Drawing.Point(0, 415);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(406, 24);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 20;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusLabelDX
            // 
            this.statusLabelDX.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.statusLabelDX.Name = "statusLabelDX";
            this.statusLabelDX.Size = new System.Drawing.Size(65, 19);
            this.statusLabelDX.Spring = true;
            this.statusLabelDX.Text = "DH";
            // 
            // StatusLabelDY
            // 
            this.StatusLabelDY.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusLabelDY.Name = "StatusLabelDY";
            this.StatusLabelDY.Size = new System.Drawing.Size(65, 19);
            this.StatusLabelDY.Spring = true;
            this.StatusLabelDY.Text = "DV";
            // 
            // StatusLabelMDX
            // 
            this.StatusLabelMDX.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusLabelMDX.Name = "StatusLabelMDX";
            this.StatusLabelMDX.Size = new System.Drawing.Size(65, 19);
            this.StatusLabelMDX.Spring = true;
            this.StatusLabelMDX.Text = "~DH";
            // 
            // StatusLabelMDY
            // 
            this.StatusLabelMDY.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusLabelMDY.Name = "StatusLabelMDY";
            this.StatusLabelMDY.Size = new System.Drawing.Size(65, 19);
            this.StatusLabelMDY.Spring = true;
            this.StatusLabelMDY.Text = "~DV";
            // 
            // StatusLabelPX
            // 
            this.StatusLabelPX.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusLabelPX.Name = "StatusLabelPX";
            this.StatusLabelPX.Size = new System.Drawing.Size(65, 19);
            this.StatusLabelPX.Spring = true;
            this.StatusLabelPX.Text = "PH";
            // 
            // StatusLabelPY
            // 
            this.StatusLabelPY.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusLabelPY.Name = "StatusLabelPY";
            this.StatusLabelPY.Size = new System.Drawing.Size(65, 19);
            this.StatusLabelPY.Spring = true;
            this.StatusLabelPY.Text = "PV";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonHide,
            this.toolStripButtonChooser,
            this.toolStripButtonStopGuiding,
            this.toolStripButtonReset,
            this.toolStripButtonTarget,
            this.toolStripButtonSTOP,
            this.toolStripButtonTest});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(406, 25);
            this.toolStrip1.TabIndex = 23;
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
            // toolStripButtonChooser
            // 
            this.toolStripButtonChooser.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonChooser.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonChooser.Image")));
            this.toolStripButtonChooser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonChooser.Name = "toolStripButtonChooser";
            this.toolStripButtonChooser.Size = new System.Drawing.Size(55, 22);
            this.toolStripButtonChooser.Text = "WinTrak";
            this.toolStripButtonChooser.ToolTipText = "Choose the guide target on another video window";
            this.toolStripButtonChooser.Click += new System.EventHandler(this.toolStripButtonChooser_Click);
            // 
            // toolStripButtonStopGuiding
            // 
            this.toolStripButtonStopGuiding.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonStopGuiding.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonStopGuiding.Image")));
            this.toolStripButtonStopGuiding.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonStopGuiding.Name = "toolStripButtonStopGuiding";
            this.toolStripButtonStopGuiding.Size = new System.Drawing.Size(80, 22);
            this.toolStripButtonStopGuiding.Text = "Stop Guiding";
            this.toolStripButtonStopGuiding.ToolTipText = "Stop guiding";
            this.toolStripButtonStopGuiding.Click += new System.EventHandler(this.toolStripButtonStopGuiding_Click);
            // 
            // toolStripButtonReset
            // 
            this.toolStripButtonReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonReset.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonReset.Image")));
            this.toolStripButtonReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonReset.Name = "toolStripButtonReset";
            this.toolStripButtonReset.Size = new System.Drawing.Size(80, 22);
            this.toolStripButtonReset.Text = "Reset History";
            this.toolStripButtonReset.ToolTipText = "Reset SmartTrak guiding history logs";
            this.toolStripButtonReset.Click += new System.EventHandler(this.toolStripButtonReset_Click);
            // 
            // toolStripButtonTarget
            // 
            this.toolStripButtonTarget.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonTarget.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonTarget.Image")));
            this.toolStripButtonTarget.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonTarget.Name = "toolStripButtonTarget";
            this.toolStripButtonTarget.Size = new System.Drawing.Size(45, 22);
            this.toolStripButtonTarget.Text = "Target";
            this.toolStripButtonTarget.ToolTipText = "Toggle display of guide target on video window.";
            this.toolStripButtonTarget.Click += new System.EventHandler(this.toolStripButtonTarget_Click);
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
            // toolStripButtonTest
            // 
            this.toolStripButtonTest.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonTest.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonTest.Image")));
            this.toolStripButtonTest.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonTest.Name = "toolStripButtonTest";
            this.toolStripButtonTest.Size = new System.Drawing.Size(33, 22);
            this.toolStripButtonTest.Text = "Test";
            this.toolStripButtonTest.ToolTipText = "Do not press!";
            this.toolStripButtonTest.Visible = false;
            this.toolStripButtonTest.Click += new System.EventHandler(this.toolStripButtonTest_Click);
            // 
            // statusStrip2
            // 
            this.statusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel,
            this.StatusLabelSearch,
            this.StatusLabelSpare});
            this.statusStrip2.Location = new System.Drawing.Point(0, 391);
            this.statusStrip2.Name = "statusStrip2";
            this.statusStrip2.Size = new System.Drawing.Size(406, 24);
            this.statusStrip2.SizingGrip = false;
            this.statusStrip2.TabIndex = 24;
            this.statusStrip2.Text = "statusStrip2";
            // 
            // statusLabel
            // 
            this.statusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(130, 19);
            this.statusLabel.Spring = true;
            this.statusLabel.Text = "Status";
            // 
            // StatusLabelSearch
            // 
            this.StatusLabelSearch.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusLabelSearch.Name = "StatusLabelSearch";
            this.StatusLabelSearch.Size = new System.Drawing.Size(130, 19);
            this.StatusLabelSearch.Spring = true;
            this.StatusLabelSearch.Text = "Sample time";
            // 
            // StatusLabelSpare
            // 
            this.StatusLabelSpare.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusLabelSpare.Name = "StatusLabelSpare";
            this.StatusLabelSpare.Size = new System.Drawing.Size(130, 19);
            this.StatusLabelSpare.Spring = true;
            this.StatusLabelSpare.Text = "Pulse time";
            // 
            // trackBarRA
            // 
            this.trackBarRA.Location = new System.Drawing.Point(38, 115);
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
            // statusStrip3
            // 
            this.statusStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabelRA,
            this.StatusLabelDecl});
            this.statusStrip3.Location = new System.Drawing.Point(0, 367);
            this.statusStrip3.Name = "statusStrip3";
            this.statusStrip3.Size = new System.Drawing.Size(406, 24);
            this.statusStrip3.SizingGrip = false;
            this.statusStrip3.TabIndex = 26;
            this.statusStrip3.Text = "statusStrip3";
            // 
            // StatusLabelRA
            // 
            this.StatusLabelRA.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusLabelRA.Name = "StatusLabelRA";
            this.StatusLabelRA.Size = new System.Drawing.Size(195, 19);
            this.StatusLabelRA.Spring = true;
            this.StatusLabelRA.Text = "Horiz rate";
            // 
            // StatusLabelDecl
            // 
            this.StatusLabelDecl.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusLabelDecl.Name = "StatusLabelDecl";
            this.StatusLabelDecl.Size = new System.Drawing.Size(195, 19);
            this.StatusLabelDecl.Spring = true;
            this.StatusLabelDecl.Text = "Vert rate";
            // 
            // trackBarDecl
            // 
            this.trackBarDecl.Location = new System.Drawing.Point(10, 18);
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
            // checkBoxSmartTrak
            // 
            this.checkBoxSmartTrak.AutoSize = true;
            this.checkBoxSmartTrak.Location = new System.Drawing.Point(12, 55);
            this.checkBoxSmartTrak.Name = "checkBoxSmartTrak";
            this.checkBoxSmartTrak.Size = new System.Drawing.Size(111, 17);
            this.checkBoxSmartTrak.TabIndex = 28;
            this.checkBoxSmartTrak.Text = "Enable SmartTrak";
            this.checkBoxSmartTrak.UseVisualStyleBackColor = true;
            this.checkBoxSmartTrak.CheckedChanged += new System.EventHandler(this.checkBoxSmartTrak_CheckedChanged);
            // 
            // checkBoxSwap
            // 
            this.checkBoxSwap.AutoSize = true;
            this.checkBoxSwap.Location = new System.Drawing.Point(12, 32);
            this.checkBoxSwap.Name = "checkBoxSwap";
            this.checkBoxSwap.Size = new System.Drawing.Size(182, 17);
            this.checkBoxSwap.TabIndex = 29;
            this.checkBoxSwap.Text = "Swap target for best match every";
            this.checkBoxSwap.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(21, 125);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(13, 13);
            this.label5.TabIndex = 32;
            this.label5.Text = "0";
            // 
            // numericUpDownAggression
            // 
            this.numericUpDownAggression.Location = new System.Drawing.Point(91, 161);
            this.numericUpDownAggression.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownAggression.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownAggression.Name = "numericUpDownAggression";
            this.numericUpDownAggression.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownAggression.TabIndex = 34;
            this.numericUpDownAggression.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownAggression.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 163);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(76, 13);
            this.label8.TabIndex = 33;
            this.label8.Text = "Aggression (%)";
            // 
            // timerDoEvents
            // 
            this.timerDoEvents.Enabled = true;
            this.timerDoEvents.Interval = 500;
            this.timerDoEvents.Tick += new System.EventHandler(this.timerDoEvents_Tick);
            // 
            // timerSmartTrak
            // 
            this.timerSmartTrak.Interval = 1000;
            this.timerSmartTrak.Tick += new System.EventHandler(this.timerSmartTrak_Tick);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.trackBarDecl);
            this.groupBox1.Controls.Add(this.numericUpDownAggression);
            this.groupBox1.Controls.Add(this.checkBoxFlipH);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.checkBoxFlipV);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.trackBarRA);
            this.groupBox1.Location = new System.Drawing.Point(236, 170);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(158, 191);
            this.groupBox1.TabIndex = 35;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Telescope Guide Settings";
            // 
            // GuideForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(406, 439);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.checkBoxSwap);
            this.Controls.Add(this.checkBoxSmartTrak);
            this.Controls.Add(this.statusStrip3);
            this.Controls.Add(this.statusStrip2);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.numericUpDownSamples);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.numericUpDownInterval);
            this.Controls.Add(this.labelMatch);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numericUpDownTarget);
            this.Controls.Add(this.pictureBoxNew);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericUpDownBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDownSimilarity);
            this.Controls.Add(this.pictureBoxOriginal);
            this.Name = "GuideForm";
            this.Text = "AutoGuide Control Panel v1";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.GuideForm_FormClosed);
            this.Shown += new System.EventHandler(this.GuideForm_Shown);
            this.MouseEnter += new System.EventHandler(this.GuideForm_MouseEnter);
            this.Resize += new System.EventHandler(this.GuideForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOriginal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSimilarity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTarget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSamples)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip2.ResumeLayout(false);
            this.statusStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRA)).EndInit();
            this.statusStrip3.ResumeLayout(false);
            this.statusStrip3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDecl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAggression)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    } // end class

} // end DSR3
