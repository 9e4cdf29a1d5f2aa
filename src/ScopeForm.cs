/*
 * Connects one ASCOM telescope driver, polls it and exposes it, plus solar and lunar positions, to
 * the owning main form and its other forms. chooseScope picks and connects a mount and then sets
 * up its tracking rate, the guide form's rates, the alignment type and the site labels. From then
 * on timerScope_Tick reads the mount each second and writes its position and status here and into
 * the owner's status labels. calculateSunCoordinates and calculateMoonCoordinates compute
 * positions for the mount's site and store them in public fields, which
 * calculateInitialCoordinates and calculateDeltaCoordinates turn into a start point and a later
 * offset, so the initial call must come first. Almost every handler returns early while no scope
 * is chosen and reports errors through the owner's errorMessage and log.
 */
using System;
using System.Windows.Forms;

using ASCOM.DeviceInterface;

using ASCOM.DriverAccess;
using ASCOM.Utilities;
using ASCOM.Utilities.Exceptions;
using ASCOM.Astrometry;
using ASCOM.Astrometry.AstroUtils;
using ASCOM.Astrometry.NOVAS;

namespace DSR3
{
    /// <summary>
    /// Scope control form
    /// </summary>
    public partial class ScopeForm : Form
    {
        /// <summary>
        /// Null until chooseScope succeeds, and set back to null by the timer when the connection
        /// times out, so most methods test it before use.
        /// </summary>
        public Telescope scope;
        /// <summary>
        /// The driver ID from the last Chooser run, passed back to the Chooser so the same driver
        /// is preselected next time.
        /// </summary>
        public string scopeName = "";
        Form1 owner;
        /// <summary>
        /// Lets ScopeForm_Shown place the form only the first time it is shown, so a position the
        /// user picked later is kept.
        /// </summary>
        private bool firstShow = true;
        /// <summary>
        /// True when the mount reports alt-az alignment, false for any other alignment mode.
        /// </summary>
        public bool altAz;
        /// <summary>
        /// Filled by calculateSunCoordinates: right ascension in hours and declination in degrees,
        /// as NOVAS LocalPlanet returns them.
        /// </summary>
        public double sunRA, sunDECL;
        /// <summary>
        /// Distance written by whichever of the Sun or Moon calculations ran last, so it does not
        /// say which body it belongs to.
        /// </summary>
        public double distance;
        public double moonRA, moonDECL;
        /// <summary>
        /// Start position recorded by calculateInitialCoordinates for the Sun or Moon. It is only
        /// written while the solar or lunar rate is selected.
        /// </summary>
        public double initialRA, initialDECL;
        /// <summary>
        /// Offset from the start position to the current Sun or Moon position, in the same units as
        /// the start values. It is zero for the other rates.
        /// </summary>
        public double deltaRA, deltaDECL;
        Util util;
        NOVAS3 novas3;


        /// <summary>
        /// Supported scope types
        /// </summary>
        public enum scopeTypeEnum { scopeGEM, scopeCelestron, scopeMeade };

        /// <summary>
        /// Set by chooseScope: scopeGEM for non-alt-az mounts and scopeCelestron for an alt-az
        /// mount whose driver ID matches exactly. Any other alt-az mount keeps its earlier value,
        /// which starts as scopeGEM, the enum default.
        /// </summary>
        public scopeTypeEnum scopeType;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Form1"></param>
        public ScopeForm(Form1 Form1)
        {
            try
            {
                // The owner is assigned before anything that can throw, so the catch block can
                // report through it.
                owner = Form1;
                // Making the main form the Owner keeps this panel above it, and it is minimized
                // and restored together with it.
                this.Owner = owner;
                InitializeComponent();
                // Each strip's right padding is set to its left padding, so both sides of the
                // strip have the same inset.
                statusStrip1.Padding = new Padding(statusStrip1.Padding.Left, statusStrip1.Padding.Top, statusStrip1.Padding.Left, statusStrip1.Padding.Bottom);
                statusStrip2.Padding = new Padding(statusStrip2.Padding.Left, statusStrip2.Padding.Top, statusStrip2.Padding.Left, statusStrip2.Padding.Bottom);
                statusStrip3.Padding = new Padding(statusStrip3.Padding.Left, statusStrip3.Padding.Top, statusStrip3.Padding.Left, statusStrip3.Padding.Bottom);

                util = new Util();
                novas3 = new NOVAS3();

                // The items are boxed DriveRates values. Their ToString gives the enum names that
                // the handlers later pass to Enum.Parse. Any SelectedIndexChanged raised by this
                // binding returns early because scope is still null.
                comboBoxRates.DataSource = Enum.GetValues(typeof(DriveRates));

            }

            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Gives the Sun or Moon motion since calculateInitialCoordinates ran. Example: a start RA
        /// of 10.000000 h and a current RA of 10.004000 h give deltaRA = 0.004000 h. If the
        /// position calculation fails, its own catch reports the error and the position fields keep
        /// their old values, so the delta is worked out from those.
        /// </summary>
        public void calculateDeltaCoordinates()
        {
            try
            {
                // SelectedIndex is -1 when nothing is selected. Indexing Items with it throws, and
                // the catch below reports that.
                DriveRates driveRate = (DriveRates)Enum.Parse(typeof(DriveRates), comboBoxRates.Items[comboBoxRates.SelectedIndex].ToString());

                switch (driveRate)
                {
                    case DriveRates.driveSolar:
                        // The Sun position is recalculated first, so the subtraction below uses
                        // the current position rather than a stored one.
                        calculateSunCoordinates(); // These also set the global RA and Decl of the moon or Sun
                        deltaRA = sunRA - initialRA;
                        deltaDECL = sunDECL - initialDECL;
                        break;
                    case DriveRates.driveLunar:  
                        calculateMoonCoordinates();
                        deltaRA = moonRA - initialRA;
                        deltaDECL = moonDECL - initialDECL;
                        break;
                    // Sidereal and any other rates need no body-following correction, so the
                    // offset is zero.
                    default:
                        deltaRA = 0.0;
                        deltaDECL = 0.0;
                        break;
                }
                owner.log("Delta RA, DECL = " + deltaRA.ToString("0.00000000") + ", " + deltaDECL.ToString("0.00000000"));
            }


            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Sets the initial coordinates for the camera to follow the current tracking mode
        /// </summary>
        public void calculateInitialCoordinates()
        {
            try
            {
                // Uses the same rate lookup as calculateDeltaCoordinates. Both must run with the
                // same rate selected, or the delta compares positions of different bodies.
                DriveRates driveRate = (DriveRates)Enum.Parse(typeof(DriveRates), comboBoxRates.Items[comboBoxRates.SelectedIndex].ToString());
                switch (driveRate)
                {
                    case DriveRates.driveSolar:
                        calculateSunCoordinates(); // These also set the global RA and Decl of the moon or Sun
                        initialRA = sunRA;
                        initialDECL = sunDECL;
                        break;
                    case DriveRates.driveLunar: 
                        calculateMoonCoordinates(); 
                        initialRA = moonRA;
                        initialDECL = moonDECL;
                        break;
                    // For rates other than solar and lunar, no start point is stored and the
                    // offset is cleared.
                    default:
                        deltaRA = 0.0;
                        deltaDECL = 0.0;
                        break;
                }
                owner.log("Initial RA, DECL = " + initialRA.ToString("0.00000000") + ", " + initialDECL.ToString("0.00000000"));
            }


            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }

        }

        /// <summary>
        /// Go to commanded coordinates
        /// </summary>
        /// <param name="ra">Right ascension in hours</param>
        /// <param name="decl">Decliantion in degrees</param>
        public void gotoCoordinates(double ra, double decl)
        {

            try
            {
                // Without a chosen mount the call does nothing, and the timers are left as they
                // are.
                if (scope == null) { return; }

                // Both timers are stopped so that their ticks neither query the mount nor act on
                // it while the slew call runs.
                timerScope.Stop();
                owner.timerPause.Stop();
                owner.statusMessage("Slewing to RA " + ra.ToString("00.000000") + ", DECL " + decl.ToString("00.000000"));
                // ASCOM SlewToCoordinates is synchronous and returns only after the slew has
                // finished, so the "Finished" message is shown after the mount arrives.
                scope.SlewToCoordinates(ra, decl);
                owner.statusMessage("Finished slewing to RA " + ra.ToString("00.000000") + ", DECL " + decl.ToString("00.000000"));
                timerScope.Start();
                owner.timerPause.Start();
            }

            catch (Exception ex)
            {
                // A failed slew ends here, so the timers stopped for it run again.
                timerScope.Start();
                owner.timerPause.Start();
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }

        }

        /// <summary>
        /// Choose the telescope
        /// </summary>
        private void chooseScope()
        {
            try
            {
                // The ASCOM Chooser is the standard dialog that lists installed drivers.
                Chooser chooser = null;
                chooser = new Chooser();

                // Set device type so this form shows only telescopes
                chooser.DeviceType = "Telescope";

                // Show the form and obtain the results
                scopeName = chooser.Choose(scopeName);
                owner.log("Telescope chosen: " + scopeName);

                // The new driver object is created before the old one is released. If creation
                // throws, the catch runs with the previous scope still in place and still
                // connected.
                Telescope newScope = new Telescope(scopeName);
                // The mount chosen before is let go once another has been created.
                if (scope != null) { scope.Connected = false; scope.Dispose(); }
                scope = newScope;

                // Connect the chosen telescope
                scope.Connected = true;

                // The Track button's checked state is set to match the mount's current tracking
                // state.
                toolStripButtonTrack.Checked = scope.Tracking;
                // Calling the handler directly sends the rate already selected in the combo box to
                // the mount, now that scope is not null.
                comboBoxRates_SelectedIndexChanged(this, null);
                timerScope.Start();
   
                // When the mount cannot accept guide rates, the guide form's sliders are disabled
                // and its pulse rates are taken from the mount. Otherwise the slider handlers are
                // run so that the slider values are written to the mount.
                if (scope.CanSetGuideRates == false)
                {
                    owner.guideForm2.trackBarRA.Enabled = false;
                    owner.guideForm2.trackBarDecl.Enabled = false;
                    owner.guideForm2.pulseRateRA = scope.GuideRateRightAscension;
                    owner.guideForm2.pulseRateDECL = scope.GuideRateDeclination;
                }
                else
                {
                    owner.guideForm2.trackBarRA_Scroll(this, null);
                    owner.guideForm2.trackBarDecl_Scroll(this, null);
                }
                owner.log("PulseRateRA = " + owner.guideForm2.pulseRateRA.ToString() + ", pulseRateDECL = " + owner.guideForm2.pulseRateDECL.ToString());

                owner.statusMessage("Telescope chosen = " + scope.Name);

                // With guide method index 0 selected, the mount's own guide rates are shown on the
                // guide form to eight decimals.
                if (owner.guideForm2.toolStripComboBoxMethod.SelectedIndex == 0)
                {
                    owner.guideForm2.labelRARate.Text = "RA = " + owner.scopeForm.scope.GuideRateRightAscension.ToString("0.00000000");
                    owner.guideForm2.labelDeclRate.Text = "Decl = " + owner.scopeForm.scope.GuideRateDeclination.ToString("0.00000000");
                }
                // Only alt-az mounts go through the driver-name check. All other alignment modes
                // are treated as German equatorial.
                if (scope.AlignmentMode == AlignmentModes.algAltAz)
                {
                    altAz = true;
                    if (scopeName == "Celestron.Telescope") 
                    {
                        scopeType = scopeTypeEnum.scopeCelestron; 
                    }
                }
                else 
                { 
                    altAz = false;
                    scopeType = scopeTypeEnum.scopeGEM; 
                }
                owner.log("Scope type = " + scopeType.ToString());
                // Declinations beyond ±80° or exactly 0.0 trigger a warning. For example, 85° or
                // 0.0 shows it and 45° does not. The dialog only warns, and setup then continues.
                if (scope.Declination > 80 || scope.Declination < -80 || scope.Declination == 0.0)
                {
                    string message = "Your mount's declination angle is " + scope.Declination.ToString("0.000000") + " degrees\r\n";
                    message += "This suggests it may not be aligned properly.\r\n";
                    message += "If this is the case, close DSSR, align your mount and re-start DSSR\r\n";
                    MessageBox.Show(message, "Is your telescope mount properly aligned?");

                }
                // The site values are read from the mount and formatted as degrees, minutes and
                // seconds by ASCOM Util.
                toolStripStatusLabelLat.Text = " Lat: " + util.DegreesToDMS(scope.SiteLatitude) + " ";
                toolStripStatusLabelLong.Text = " Lon: " + util.DegreesToDMS(scope.SiteLongitude) + " ";
                toolStripStatusLabelElevation.Text = " Elv: " + scope.SiteElevation.ToString() + "m ";

            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Update telescope coordinates and status every timer tick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerScope_Tick(object sender, EventArgs e)
        {
            // Runs every 1000 ms, the Interval set in the designer. It is started by chooseScope,
            // gotoCoordinates and reconnecting, and stopped by disconnecting or a timeout.
            try
            {
                // Once the scope has been cleared after a timeout, the remaining ticks return at
                // once.
                if (scope == null) { return; }

                owner.log("RA: " + scope.RightAscension.ToString("00.000000") + ", DECL: " + scope.Declination.ToString("000.000000") + ", ");
                owner.toolStripStatusLabelAz.Text = "Az: " + util.DegreesToDM(scope.Azimuth);
                // owner.displayRA is flipped by clicking either coordinate label. Both this form's
                // labels and the owner's labels receive the same text through the chained
                // assignment.
                if (owner.displayRA)
                {
                    statusLabelRA.Text = owner.statusLabelRA.Text = "RA: " + util.HoursToHMS(scope.RightAscension);
                    statusLabelDecl.Text = owner.statusLabelDecl.Text = "Decl: " + util.DegreesToDMS(scope.Declination);
                }
                else
                {
                    statusLabelRA.Text = owner.statusLabelRA.Text = "Alt: " + util.DegreesToDMS(scope.Altitude);
                    statusLabelDecl.Text = owner.statusLabelDecl.Text = "Az: " + util.DegreesToDMS(scope.Azimuth);
                }
            
                // The mount's UTC clock is converted to PC local time for display, so the label
                // shows the mount's time, not the PC's.
                toolStripStatusLabelTime.Text = scope.UTCDate.ToLocalTime().ToString();

                if (scope.Connected)
                {
                    statusLabelConnected.Text = "Connected";
                }
                else
                {
                    statusLabelConnected.Text = "Not connected";
                }

                // The states are checked in priority order: slewing, then tracking, then guiding,
                // then not tracking. Guiding is therefore shown only when the mount is not slewing
                // and not tracking.
                if (scope.Slewing)
                {
                    statusLabelRate.Text = "Slewing";
                }

                else if (scope.Tracking)
                {
                    statusLabelRate.Text = "Tracking";
                }

                else if (scope.CanPulseGuide && scope.IsPulseGuiding)
                {
                    statusLabelRate.Text = "Guiding";
                }

                else if (!scope.Tracking)
                {
                    statusLabelRate.Text = "Not tracking";
                }
            }

            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
                // The message text is compared exactly. Only a match drops the scope and stops the
                // timer. Any other error leaves the timer running, so a lasting fault is reported
                // again every second.
                if (ex.Message == "Timed out waiting for received data")
                {
                    scope = null;
                    owner.errorMessage("Connection with scope has been lost.");
                    timerScope.Stop();
                }
            }

        }

        /// <summary>
        /// Updates the camera drive rates when drop down list is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxRates_SelectedIndexChanged(object sender, EventArgs e)
        {

            try
            {
                // Returns early while no mount is chosen, for example when the combo box is bound
                // in the constructor.
                if (scope == null) { return; }

                // The selected item's name is parsed back to a DriveRates value. A driver that
                // does not support the rate throws when TrackingRate is set, and the catch reports
                // it with a "scopeForm:" prefix.
                DriveRates newRate = (DriveRates)Enum.Parse(typeof(DriveRates), comboBoxRates.Items[comboBoxRates.SelectedIndex].ToString());
                owner.statusMessage("Drive rate changed to " + newRate.ToString());
                scope.TrackingRate = newRate;
            }
            catch (Exception ex)
            {
                owner.errorMessage("scopeForm: " + ex.Message);
                owner.log(ex.ToString());
            }

        }

        /// <summary>
        /// Store the telescope settle time selection in the log file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownSettleTime_ValueChanged(object sender, EventArgs e)
        {
            // This handler only logs the new settle time.
            owner.log("Scope settle time set to " + numericUpDownSettleTime.Value);
        }

        /// <summary>
        /// Store the camera orientation selection in the log file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxPortrait_CheckedChanged(object sender, EventArgs e)
        {
            // This handler only logs the checkbox state. The checkbox is disabled and hidden in
            // the designer.
            owner.log("Portrait set to " + checkBoxPortrait.Checked);
        }

        /// <summary>
        /// Store the horizontal FOV input in the log file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxFOVH_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The text is logged before parsing, so text that fails to parse still appears in
                // the log.
                owner.log("FOV-H set to " + textBoxFOVH.Text);
                // Parsing uses the current culture. Text that is not a number, such as "0.2x",
                // throws, so the status message and the mosaic refresh below are skipped for that
                // keystroke.
                double fov = double.Parse(textBoxFOVH.Text);
                owner.statusMessage("Horizontal field of view set to " + textBoxFOVH.Text + " degrees");
                // The mosaic settings are recalculated through their width handler, so they pick
                // up the new field of view.
                owner.mosaicSettings.numericUpDownWidth_ValueChanged(this, null);
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }

        }

        /// <summary>
        /// Store the vertical FOV input in the log file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxFOVV_TextChanged(object sender, EventArgs e)
        {
            try
            {
                owner.log("FOV-V set to " + textBoxFOVV.Text);
                double fov = double.Parse(textBoxFOVV.Text);
                owner.statusMessage("Vertical field of view set to " + textBoxFOVV.Text + " degrees");
                // Same as the horizontal case: the mosaic's width handler is called to recalculate
                // after a valid vertical value.
                owner.mosaicSettings.numericUpDownWidth_ValueChanged(this, null);
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }

        }

        /// <summary>
        /// Hide the main telescope control panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonHide_Click(object sender, EventArgs e)
        {
            try
            {
                // The form is only hidden, not closed, so the scope connection and the timer keep
                // running.
                this.Hide();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Choose the telescope
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonChoose_Click(object sender, EventArgs e)
        {
            try
            {
                chooseScope();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Shpow the scope setup dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonSetup_Click(object sender, EventArgs e)
        {
            try
            {
                if (scope == null) { return; }
                scope.SetupDialog();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// Connect or diconnect the telescope
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonDisconnect_Click(object sender, EventArgs e)
        {
            try
            {
                // The button toggles the connection in both directions, and its text is changed to
                // name the next action.
                if (scope == null) { return; }
                if (scope.Connected)
                {
                    scope.Connected = false;
                    toolStripButtonDisconnect.Text = "Connect";
                    owner.statusMessage("Telescope disconnected.");
                    statusLabelConnected.Text = "Not connected";
                    statusLabelRate.Text = "Not tracking";
                    // The poll timer is stopped so that ticks do not query a mount that is
                    // disconnected.
                    timerScope.Stop();
                }
                else
                {
                    scope.Connected = true;
                    toolStripButtonDisconnect.Text = "Disconnect";
                    owner.statusMessage("Telescope connected.");
                    statusLabelConnected.Text = "Connected";
                    timerScope.Start();
                }
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }

        }

        private void toolStripButtonAbort_Click(object sender, EventArgs e)
        {
            try
            {
                if (scope == null) { return; }
                // Stops a slew in progress through the driver. The designer makes this button
                // invisible.
                scope.AbortSlew();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void toolStripButtonSTOP_Click(object sender, EventArgs e)
        {
            try
            {
                // Stopping everything is handled by the owner, which covers more than this form's
                // mount.
                owner.allStop();
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void toolStripButtonTest_Click(object sender, EventArgs e)
        {
            try
            {
                // If the Sun calculation throws, for example with no scope chosen, it reports the
                // error and keeps the old values. gotoCoordinates then returns at once if the
                // scope is null.
                calculateSunCoordinates(); // These also set the global RA and Decl of the moon or Sun
                gotoCoordinates(sunRA, sunDECL);

            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void ScopeForm_MouseEnter(object sender, EventArgs e)
        {
            // Moving the pointer over the form, its tool strip or its first status strip gives
            // this form the keyboard focus.
            this.Focus();
        }

        private void toolStrip1_MouseEnter(object sender, EventArgs e)
        {
            this.Focus();
        }

        /// <summary>
        /// Computes the Sun's topocentric place for the current time at the mount's site using
        /// NOVAS3 LocalPlanet, and stores RA, declination and distance in the shared fields. A
        /// mount must be chosen, because the site values are read from it. Pressure (1000 mbar) and
        /// temperature (15 °C) are fixed values.
        /// </summary>
        public void calculateSunCoordinates()
        {

            try
            {

                Object3 sun = new Object3();
                sun.Name = "Sun";
                sun.Number = Body.Sun; // 10 is the ASCOM Sun reference
                sun.Type = ObjectType.MajorPlanetSunOrMoon; // 0 =  ASCOM Major Planet or Sun reference

                // Set up the environment first
                double julianDay = util.DateLocalToJulian(DateTime.Now);
                // DeltaT is the TT minus UT1 difference, in seconds, for this Julian date.
                // LocalPlanet needs it to convert between the two time scales.
                double deltaT = novas3.DeltaT(julianDay);

                OnSurface location = new OnSurface();
                location.Latitude = scope.SiteLatitude;
                location.Longitude = scope.SiteLongitude;
                location.Height = scope.SiteElevation;
                location.Pressure = 1000;
                location.Temperature = 15;

                // Call normal LocalPlanet that takes a structure for observer location
                int ret = novas3.LocalPlanet(julianDay, sun, deltaT, location, Accuracy.Full, ref sunRA, ref sunDECL, ref distance);
                owner.log(ret.ToString() + " Sun RA = " + sunRA.ToString("0.00000000") + ", DECL = " + sunDECL.ToString("0.00000000"));
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        /// <summary>
        /// The same calculation as for the Sun, but for the Moon, and it fills moonRA, moonDECL and
        /// the shared distance field.
        /// </summary>
        public void calculateMoonCoordinates()
        {

            try
            {

                Object3 moon = new Object3();
                moon.Name = "Moon";
                moon.Number = Body.Moon; // 11 is the ASCOM Moon number
                moon.Type = ObjectType.MajorPlanetSunOrMoon; // 0 =  ASCOM Major Planet or Sun reference

                // Set up the environment first
                double julianDay = util.DateLocalToJulian(DateTime.Now);
                double deltaT = novas3.DeltaT(julianDay);

                OnSurface location = new OnSurface();
                location.Latitude = scope.SiteLatitude;
                location.Longitude = scope.SiteLongitude;
                location.Height = scope.SiteElevation;
                location.Pressure = 1000;
                location.Temperature = 15;

                // Call normal LocalPlanet that takes a structure for observer location
                int ret = novas3.LocalPlanet(julianDay, moon, deltaT, location, Accuracy.Full, ref moonRA, ref moonDECL, ref distance);
                owner.log(ret.ToString() + " Moon RA = " + moonRA.ToString("0.00000000") + ", DECL = " + moonDECL.ToString("0.00000000"));
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void toolStripButtonSync_Click(object sender, EventArgs e)
        {
            try
            {
                if (scope == null) { return; }

                // The PC's local time is converted to UTC before it is written, because the ASCOM
                // UTCDate property holds UTC.
                scope.UTCDate = util.DateLocalToUTC(System.DateTime.Now);
                owner.statusMessage("Telescope mount date and time set to " + System.DateTime.Now.ToLocalTime());
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void ScopeForm_Shown(object sender, EventArgs e)
        {
            // When the form is first shown move it to the right of the main form
            try
            {
                if (firstShow)
                {
                    // The form's right edge is placed 40 pixels inside the owner's right edge.
                    // Example: with owner.Right = 1000 and Width = 360, Left becomes 600. Top is
                    // fixed at 100 screen pixels.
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

        private void toolStripButtonDiagnose_Click(object sender, EventArgs e)
        {

            try
            {

                if (scope == null) { return; }

                // Logging is refused until the mount is connected and owner logging is on, because
                // otherwise the property reads would fail or the output would be lost.
                if (!scope.Connected)
                {
                    owner.errorMessage("Please connect scope first.");
                    return;
                }
                if (!owner.logging)
                {
                    owner.errorMessage("Please turn on logging first.");
                    return;
                }
                // Every property is read and logged in order. The first one the driver does not
                // implement throws, which ends the dump and sends the error to the catch.
                owner.log("Start of scope parameters.--------------------------------------------");
                owner.log("AlignmentMode = " + scope.AlignmentMode.ToString());
                owner.log("Altitude = " + scope.Altitude.ToString());
                owner.log("ApertureArea = " + scope.ApertureArea.ToString());
                owner.log("ApertureDiameter = " + scope.ApertureDiameter.ToString());
                owner.log("AtHome = " + scope.AtHome.ToString());
                owner.log("AtPark = " + scope.AtPark.ToString());
                owner.log("Azimuth = " + scope.Azimuth.ToString());
                owner.log("CanFindHome = " + scope.CanFindHome.ToString());
                owner.log("CanPark = " + scope.CanPark.ToString());
                owner.log("CanPulseGuide = " + scope.CanPulseGuide.ToString());
                owner.log("CanSetDeclinationRate = " + scope.CanSetDeclinationRate.ToString());
                owner.log("CanSetDeclinationRate = " + scope.CanSetDeclinationRate.ToString());
                owner.log("CanSetGuideRates = " + scope.CanSetGuideRates.ToString());
                owner.log("CanSetPark = " + scope.CanSetPark.ToString());
                owner.log("CanSetPierSide = " + scope.CanSetPierSide.ToString());
                owner.log("CanSetRightAscensionRate = " + scope.CanSetRightAscensionRate.ToString());
                owner.log("CanSetTracking = " + scope.CanSetTracking.ToString());
                owner.log("CanSlew = " + scope.CanSlew.ToString());
                owner.log("CanSlewAltAz = " + scope.CanSlewAltAz.ToString());
                owner.log("CanSlewAltAzAsync = " + scope.CanSlewAltAzAsync.ToString());
                owner.log("CanSlewAsync = " + scope.CanSlewAsync.ToString());
                owner.log("CanSync = " + scope.CanSync.ToString());
                owner.log("CanSyncAltAz = " + scope.CanSyncAltAz.ToString());
                owner.log("CanUnpark = " + scope.CanUnpark.ToString());
                owner.log("Connected = " + scope.Connected.ToString());
                owner.log("Declination = " + scope.Declination.ToString());
                owner.log("DeclinationRate = " + scope.DeclinationRate.ToString());
                owner.log("Description = " + scope.Description.ToString());
                owner.log("DoesRefraction = " + scope.DoesRefraction.ToString());
                owner.log("DriverInfo = " + scope.DriverInfo.ToString());
                owner.log("DriverVersion = " + scope.DriverVersion.ToString());
                owner.log("EquatorialSystem = " + scope.EquatorialSystem.ToString());
                owner.log("FocalLength = " + scope.FocalLength.ToString());
                owner.log("GuideRateDeclination = " + scope.GuideRateDeclination.ToString());
                owner.log("GuideRateRightAscension = " + scope.GuideRateRightAscension.ToString());
                owner.log("InterfaceVersion = " + scope.InterfaceVersion.ToString());
                owner.log("IsPulseGuiding = " + scope.IsPulseGuiding.ToString());
                owner.log("Name = " + scope.Name.ToString());
                owner.log("RightAscension = " + scope.RightAscension.ToString());
                owner.log("RightAscensionRate = " + scope.RightAscensionRate.ToString());
                owner.log("SideOfPier = " + scope.SideOfPier.ToString());
                owner.log("SiderealTime = " + scope.SiderealTime.ToString());
                owner.log("SiteElevation = " + scope.SiteElevation.ToString());
                owner.log("SiteLatitude = " + scope.SiteLatitude.ToString());
                owner.log("SiteLongitude = " + scope.SiteLongitude.ToString());
                owner.log("Slewing = " + scope.Slewing.ToString());
                owner.log("SlewSettleTime = " + scope.SlewSettleTime.ToString());
                owner.log("Supported actions = " + scope.SupportedActions.Count.ToString());
                // Each action name the driver reports is logged on its own line.
                foreach (string s in scope.SupportedActions)
                {
                    owner.log(s.ToString());
                }
                // TrackingRates is an ASCOM collection indexed from 1.
                owner.log("Tracking = " + scope.Tracking.ToString());
                owner.log("TrackingRate = " + scope.TrackingRate.ToString());
                owner.log("Tracking rates = " + scope.TrackingRates.Count.ToString());
                // The collection is one-based, so "Rate 1" is the first rate the driver lists.
                for (int i = 1; i <= scope.TrackingRates.Count; i++)
                {
                    owner.log("Rate " + i.ToString() + " = " + scope.TrackingRates[i].ToString());
                }
                owner.log("UTCDate = " + scope.UTCDate.ToString());
                owner.log("End of scope parameters.--------------------------------------------");
                owner.statusMessage("Telescope parameters have been logged.");

            }

            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void toolStripButtonTrack_CheckedChanged(object sender, EventArgs e)
        {
       
            
        }

        private void buttonTest_Click(object sender, EventArgs e)
        {
            try
            {
                if (scope == null) { return; }
                owner.log("Drive Solar button pressed.");
                // Sets the solar rate on the mount directly, without changing the combo box
                // selection.
                scope.TrackingRate = DriveRates.driveSolar;
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void toolStripButtonTrack_Click(object sender, EventArgs e)
        {
            try
            {
                if (scope == null) { return; }

                    // Tracking is flipped on the mount. The button's Checked state is not changed
                    // here. The status label shows the new state on the next tick.
                    scope.Tracking = !scope.Tracking;
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }

        }

        private void statusLabelRA_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only the flag is flipped here. The labels switch between RA/Dec and Alt/Az on
                // the next timer tick.
                owner.displayRA = !owner.displayRA;
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void statusLabelDecl_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Does the same as clicking the RA label, so either label switches the display.
                owner.displayRA = !owner.displayRA;
            }
            catch (Exception ex)
            {
                owner.errorMessage(ex.Message);
                owner.log(ex.ToString());
            }
        }

        private void statusStrip1_MouseEnter(object sender, EventArgs e)
        {
            // Entering the first status strip also gives this form the focus.
            this.Focus();
        }
    }

}
