using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DSR3.Tests
{
    /// <summary>
    /// Both guiders on a star of the stand-in camera's sky, started as the target choosers start
    /// them: the star's screen position in xOriginal and yOriginal.
    /// </summary>
    [Collection("Program")]
    public class GuidingTests
    {
        private ProgramFixture program;
        private Form1 form;

        public GuidingTests(ProgramFixture fixture)
        {
            program = fixture;
            form = fixture.Form;
            program.OpenCamera();
            program.ConnectMount();
            program.UI(() =>
            {
                foreach (Form window in form.OwnedForms)
                    window.Hide();
                form.scopeForm.scope.Tracking = true;
                form.scopeForm.scope.RightAscensionRate = 0;
            });
        }

        /// <summary>
        /// The screen position of the brightest star in the left half of the video, clear of its
        /// edges by the margin.
        /// </summary>
        private Point brightestStar(int margin)
        {
            return program.UI(() =>
            {
                Point best = Point.Empty;
                int bestLevel = -1;
                using (Bitmap video = (Bitmap)form.sc.CaptureWindow(form.pictureBoxVideo.Handle))
                {
                    for (int x = margin; x < video.Width / 2; x++)
                        for (int y = margin; y < video.Height - margin; y++)
                        {
                            Color c = video.GetPixel(x, y);
                            if (c.R + c.G + c.B > bestLevel)
                            {
                                bestLevel = c.R + c.G + c.B;
                                best = new Point(x, y);
                            }
                        }
                }
                return form.pictureBoxVideo.PointToScreen(best);
            });
        }

        [Fact]
        public void LoupeKeyMMonitorsTheStarUnderThePointerWithoutMovingTheMount()
        {
            GuideForm2 guide = form.guideForm2;
            Point star = brightestStar(80);
            double ra = 0;
            program.UI(() =>
            {
                guide.meanDH.Clear();
                ra = form.scopeForm.scope.RightAscension;
                guide.loupe2.Show();
                Cursor.Position = star;
                guide.loupe2.Activate();
            });
            Thread.Sleep(500);
            Process.Start("xdotool", "key m").WaitForExit();
            try
            {
                Assert.True(program.WaitFor(() => guide.meanDH.Count >= 2, 20000));
                Assert.True(guide.monitoring);
                Assert.Equal(star, new Point(guide.xOriginal, guide.yOriginal));
                Assert.Equal(ra, program.UI(() => form.scopeForm.scope.RightAscension), 6);
            }
            finally
            {
                program.UI(() => guide.toolStripButtonStopGuiding_Click(null, null));
            }
        }

        [Theory]
        [InlineData(false, "W:")]
        [InlineData(true, "E:")]
        public void PulseGuidingPulsesAgainstTheDriftUnlessFlipped(bool flipH, string pulse)
        {
            GuideForm2 guide = form.guideForm2;
            Point star = brightestStar(80);
            program.UI(() =>
            {
                guide.toolStripComboBoxMethod.SelectedIndex = 0;
                guide.checkBoxSmartTrak.Checked = false;
                guide.checkBoxFlipH.Checked = flipH;
                guide.StatusLabelPX.Text = "";
                guide.xOriginal = star.X;
                guide.yOriginal = star.Y;
                guide.monitoring = false;
                guide.startGuiding();
                // East in RA: the stars drift to the right of the video.
                form.scopeForm.scope.RightAscensionRate = 2;
            });
            try
            {
                Assert.True(program.WaitFor(() => guide.StatusLabelPX.Text.StartsWith("E:") || guide.StatusLabelPX.Text.StartsWith("W:"), 20000));
                Assert.StartsWith(pulse, guide.StatusLabelPX.Text);
                Assert.True(program.UI(() => HasGreen((Bitmap)((PictureBox)guide.Controls.Find("pictureBox1", true).Single()).Image)));
            }
            finally
            {
                program.UI(() =>
                {
                    form.scopeForm.scope.RightAscensionRate = 0;
                    guide.toolStripButtonStopGuiding_Click(null, null);
                    guide.checkBoxFlipH.Checked = false;
                });
            }
        }

        private static bool HasGreen(Bitmap image)
        {
            for (int x = 0; x < image.Width; x++)
                for (int y = 0; y < image.Height; y++)
                    if (image.GetPixel(x, y).ToArgb() == Color.Green.ToArgb())
                        return true;
            return false;
        }

        [Fact]
        public void RateButtonsStepByTheChosenAmountWhateverTheCulture()
        {
            GuideForm2 guide = form.guideForm2;
            ComboBox step = (ComboBox)guide.Controls.Find("comboBoxH", true).Single();
            Button faster = (Button)guide.Controls.Find("buttonHFaster", true).Single();
            Button slower = (Button)guide.Controls.Find("buttonHSlow", true).Single();
            System.Globalization.CultureInfo culture = program.UI(() => Thread.CurrentThread.CurrentCulture);
            double before = 0;
            object chosen = program.UI(() => step.SelectedItem);
            program.UI(() =>
            {
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                // A button clicks only while its window and tab show.
                guide.Show();
                ((TabControl)guide.Controls.Find("tabControl1", true).Single()).SelectedTab = (TabPage)faster.Parent;
                step.SelectedItem = "0.001";
                faster.PerformClick();
                before = form.scopeForm.scope.RightAscensionRate;
                faster.PerformClick();
            });
            try
            {
                // 0.001 degrees a second more is 0.24 seconds of RA a second.
                Assert.Equal(0.24, program.UI(() => form.scopeForm.scope.RightAscensionRate) - before, 6);
            }
            finally
            {
                program.UI(() =>
                {
                    slower.PerformClick();
                    slower.PerformClick();
                    step.SelectedItem = chosen;
                    Thread.CurrentThread.CurrentCulture = culture;
                    form.scopeForm.scope.RightAscensionRate = 0;
                    guide.Hide();
                });
                // Mono on X leaves the video shifted on the screen for a moment after a window
                // shows; the next test reads the screen once the video has painted again.
                Thread.Sleep(1000);
            }
        }

        [Fact]
        public void MotorGuidingHoldsTheStarOnTheAltAzMount()
        {
            GuideForm2 guide = form.guideForm2;
            ChooseMount("Celestron.Telescope");
            try
            {
                // On the meridian, where the altitude axis barely moves while tracking.
                program.UI(() => form.scopeForm.gotoCoordinates(form.scopeForm.scope.SiderealTime, 30));
                // The screen shows the new field once the preview paints again.
                Thread.Sleep(1000);
                Point star = brightestStar(80);
                double ra = 0, dec = 0, azimuthRate = 0, firstRate = 0;
                program.UI(() =>
                {
                    ra = form.scopeForm.scope.RightAscension;
                    dec = form.scopeForm.scope.Declination;
                    guide.toolStripComboBoxMethod.SelectedIndex = 0;
                    guide.checkBoxSmartTrak.Checked = false;
                    // As the calibration recommends for the stand-in camera's sky.
                    guide.checkBoxFlipV.Checked = true;
                    guide.xOriginal = star.X;
                    guide.yOriginal = star.Y;
                    guide.monitoring = false;
                    guide.meanDH.Clear();
                    guide.meanDV.Clear();
                    guide.foundHistory.Clear();
                    guide.startGuiding();
                    // A slow drift in RA, as from a mount's tracking error.
                    form.scopeForm.scope.RightAscensionRate = 0.05;
                    // The mount's own azimuth rate while it tracks, before the first cycle ends.
                    double azimuth = form.scopeForm.scope.Azimuth;
                    Stopwatch watch = Stopwatch.StartNew();
                    Thread.Sleep(200);
                    azimuthRate = (form.scopeForm.scope.Azimuth - azimuth) / watch.Elapsed.TotalSeconds;
                });
                // Pulse guiding gives way to motor guiding on an alt-az mount.
                Assert.Equal(1, program.UI(() => guide.toolStripComboBoxMethod.SelectedIndex));
                // The first cycle measures the azimuth rate from the position and the time guiding started at.
                FieldInfo rateHI = typeof(GuideForm2).GetField("rateHI", BindingFlags.NonPublic | BindingFlags.Instance);
                Assert.True(program.WaitFor(() => (firstRate = (double)rateHI.GetValue(guide)) != 0, 30000));
                Assert.InRange(firstRate / azimuthRate, 0.95, 1.05);
                // Each cycle measures the axis rates while tracking, drives the axes until the
                // offset changes sign, and tracks again.
                Assert.True(program.WaitFor(() => guide.meanDH.Count >= 5, 90000));
                Assert.True(program.UI(() => guide.foundHistory.All(found => found)));
                // The mount still points at the star, give or take the swing of its corrections: 0.05 degrees is 64 pixels.
                Assert.InRange(program.UI(() => (form.scopeForm.scope.RightAscension - ra) * 15 * Math.Cos(dec * Math.PI / 180)), -0.05, 0.05);
                Assert.InRange(program.UI(() => form.scopeForm.scope.Declination - dec), -0.05, 0.05);
            }
            finally
            {
                program.UI(() =>
                {
                    form.scopeForm.scope.RightAscensionRate = 0;
                    guide.toolStripButtonStopGuiding_Click(null, null);
                });
                // A stop within a correction ends it first: the last rates reach this mount.
                program.WaitFor(() => guide.Text == "Guiding stopped.");
                program.UI(() =>
                {
                    guide.toolStripComboBoxMethod.SelectedIndex = 0;
                    guide.checkBoxFlipV.Checked = false;
                });
                ChooseMount("Simulator.Telescope");
            }
        }

        /// <summary>
        /// Chooses and connects another of the stand-in mounts through the scope window's Choose button.
        /// </summary>
        private void ChooseMount(string id)
        {
            program.UI(() => form.scopeForm.scopeName = id);
            program.Click(form.scopeForm, "toolStripButtonChoose");
            Assert.True(program.Answer(DialogResult.OK));
            Assert.True(program.WaitFor(() => form.scopeForm.scope.Connected && form.scopeForm.altAz == (id == "Celestron.Telescope")));
        }

        [Fact]
        public void CalibrationFindsTheCamerasFieldOfView()
        {
            GuideForm2 guide = form.guideForm2;
            Point star = brightestStar(80);
            program.UI(() =>
            {
                guide.xOriginal = star.X;
                guide.yOriginal = star.Y;
                form.BeginInvoke((Action)guide.calibrate);
            });
            // The results come in a message box that offers to apply them.
            Assert.True(program.Answer(DialogResult.Yes, 120000));
            Assert.True(program.WaitFor(() => guide.Text == "Finished calibration routine."));
            // The drift is timed up to the end of the last sample's search, after its capture, so
            // the field reads high by the search's share of the drift: 0.53 to 0.58 here for 0.5.
            Assert.InRange(double.Parse(program.UI(() => form.scopeForm.textBoxFOVH.Text)), 0.45, 0.62);
            program.UI(() =>
            {
                form.scopeForm.textBoxFOVH.Text = "0.200";
                form.scopeForm.textBoxFOVV.Text = "0.150";
                guide.checkBoxFlipH.Checked = guide.checkBoxFlipV.Checked = false;
            });
        }

        [Fact]
        public void GuideFormStopsWhenTheStarLeavesTheSearchSquare()
        {
            GuideForm guide = form.guideForm;
            Point star = brightestStar(80);
            program.UI(() =>
            {
                guide.numericUpDownTarget.Value = 16;
                guide.numericUpDownBox.Value = 10;
                guide.xOriginal = star.X;
                guide.yOriginal = star.Y;
                // Guiding runs its loop on the UI thread until it stops.
                form.BeginInvoke((Action)guide.startGuiding);
            });
            try
            {
                Assert.True(program.WaitFor(() => form.guiding && guide.statusLabel.Text.StartsWith("Sample")));
                // The search square on show frames the match in green.
                Assert.True(program.UI(() => HasGreen((Bitmap)guide.pictureBoxNew.Image)));
                program.UI(() => form.scopeForm.gotoCoordinates(form.scopeForm.scope.RightAscension, form.scopeForm.scope.Declination + 0.1));
                Assert.True(program.WaitFor(() => !form.guiding, 20000));
                Assert.Equal("Lost guide target - autoguiding stopped.", program.UI(() => form.toolStripStatusLabelMessage.Text));
            }
            finally
            {
                program.UI(() =>
                {
                    guide.toolStripButtonStopGuiding_Click(null, null);
                    guide.numericUpDownTarget.Value = 50;
                    guide.numericUpDownBox.Value = 25;
                });
            }
        }
    }
}
