/*
 * Tests that drive the fixture's exposure window against the simulated camera: storing and
 * recalling presets, copying the camera's own settings into the boxes, and calibrating the gain
 * for one exposure step, which auto exposure then uses. All tests share one program through the
 * "Program" collection, so each puts back exposure -7, gain 32 and gamma 100, and undoes any
 * change to a box's limits, step or the auto checkbox. Every read or change of the window or the
 * camera goes through program.UI.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DirectShowLib;
using Xunit;

namespace DSR3.Tests
{
    /// <summary>
    /// The exposure window on the stand-in camera: presets, calibration and auto exposure.
    /// </summary>
    [Collection("Program")]
    public class ExposureTests
    {
        private ProgramFixture program;
        private Form1 form;
        private formExposure exposure;

        /// <summary>
        /// xUnit builds a new instance for each test, so the camera is opened before every test.
        /// </summary>
        public ExposureTests(ProgramFixture fixture)
        {
            program = fixture;
            form = fixture.Form;
            exposure = form.exposureForm;
            program.OpenCamera();
        }

        /// <summary>
        /// Reads the value from the device itself rather than from the window's boxes, so an
        /// assertion shows what actually reached the camera.
        /// </summary>
        private int camera(CameraControlProperty property)
        {
            int value;
            CameraControlFlags flags;
            ((IAMCameraControl)form.m_Previewer.pfDevice).Get(property, out value, out flags);
            return value;
        }

        private int camera(VideoProcAmpProperty property)
        {
            int value;
            VideoProcAmpFlags flags;
            ((IAMVideoProcAmp)form.m_Previewer.pfDevice).Get(property, out value, out flags);
            return value;
        }

        /// <summary>
        /// NumericUpDown throws when a value lies outside its Minimum and Maximum, so each value
        /// must fit its box.
        /// </summary>
        private void set(int exposureValue, int gain, int gamma)
        {
            exposure.numericUpDownExposure.Value = exposureValue;
            exposure.numericUpDownGain.Value = gain;
            exposure.numericUpDownGamma.Value = gamma;
        }

        [Fact]
        public void PresetsRoundTripThroughTheCamera()
        {
            // Single throws unless exactly one control in the window's tree has this name.
            Button setButton = (Button)exposure.Controls.Find("buttonSetExp", true).Single();
            program.UI(() =>
            {
                exposure.Show();
                set(-9, 60, 120);
                setButton.PerformClick();
                set(-5, 10, 90);
                setButton.PerformClick();
                // After two stored presets, exposureS - 1 is expected to recall the first one (-9,
                // 60, 120), as the asserts below check on the camera.
                exposure.numericUpDownExpNo.Value = exposure.exposureS - 1;
            });
            Assert.Equal(-9, program.UI(() => camera(CameraControlProperty.Exposure)));
            Assert.Equal(60, program.UI(() => camera(VideoProcAmpProperty.Gain)));
            Assert.Equal(120, program.UI(() => camera(VideoProcAmpProperty.Gamma)));
            // The last preset (-5, 10, 90) replaces the first, so its exposure must reach the
            // camera.
            program.UI(() => exposure.numericUpDownExpNo.Value = exposure.exposureS);
            Assert.Equal(-5, program.UI(() => camera(CameraControlProperty.Exposure)));
            program.UI(() => { set(-7, 32, 100); exposure.Hide(); });
        }

        [Fact]
        public void SetupTakesTheCamerasOwnSettingsIntoTheBoxes()
        {
            program.UI(() =>
            {
                set(-7, 32, 100);
                ((IAMCameraControl)form.m_Previewer.pfDevice).Set(CameraControlProperty.Exposure, -9, CameraControlFlags.Manual);
                ((IAMVideoProcAmp)form.m_Previewer.pfDevice).Set(VideoProcAmpProperty.Gain, 0, VideoProcAmpFlags.Manual);
                ((IAMVideoProcAmp)form.m_Previewer.pfDevice).Set(VideoProcAmpProperty.Gamma, 120, VideoProcAmpFlags.Manual);
                // The gain box as the window first has it, above the camera's gain.
                exposure.numericUpDownGain.Minimum = 1;
                // The camera holds -9, 0 and 120 while the boxes hold -7, 32 and 100, and a gain
                // of 0 is below the box's Minimum of 1. The test expects setup to copy all three
                // camera values into the boxes and to leave the camera unchanged.
                exposure.setupCameraBoxes();
            });
            try
            {
                Assert.Equal(new[] { -9, 0, 120 }, program.UI(() => new[] { camera(CameraControlProperty.Exposure), camera(VideoProcAmpProperty.Gain), camera(VideoProcAmpProperty.Gamma) }));
                Assert.Equal(new decimal[] { -9, 0, 120 }, program.UI(() => new[] { exposure.numericUpDownExposure.Value, exposure.numericUpDownGain.Value, exposure.numericUpDownGamma.Value }));
            }
            finally
            {
                // Minimum goes back to 0 first, so that set() can store the default gain.
                program.UI(() => { exposure.numericUpDownGain.Minimum = 0; set(-7, 32, 100); });
            }
        }

        [Fact]
        public void CalibrationSteppingTheGainByTwoStopsAtTheOriginalLevel()
        {
            program.UI(() =>
            {
                set(-7, 32, 100);
                // Clearing the flag makes the wait below see this calibration and not an earlier
                // one.
                exposure.calibrated = false;
                exposure.numericUpDownGain.Increment = 2;
            });
            try
            {
                program.Click(exposure, "toolStripButtonCalibrate");
                // A status starting with "Unable" also ends the wait, so a failed calibration does
                // not block for the full 60 s; the next assert tells the two outcomes apart.
                Assert.True(program.WaitFor(() => exposure.calibrated || form.toolStripStatusLabelMessage.Text.StartsWith("Unable"), 60000));
                Assert.True(program.UI(() => exposure.calibrated));
                // With steps of two the found delta can miss 20 by more than one step, hence 18 to
                // 22 rather than 19 to 21. If the status lacks the pattern, Groups[1].Value is
                // empty and int.Parse throws.
                Assert.InRange(int.Parse(Regex.Match(program.UI(() => form.toolStripStatusLabelMessage.Text), @"Delta gain = (\d+)").Groups[1].Value), 18, 22);
            }
            finally
            {
                program.UI(() => { exposure.numericUpDownGain.Increment = 1; set(-7, 32, 100); });
            }
        }

        [Fact]
        public void CalibrationFindsTheGainOfOneExposureStepAndAutoExposureFollowsIt()
        {
            program.UI(() => { set(-7, 32, 100); exposure.calibrated = false; });
            program.Click(exposure, "toolStripButtonCalibrate");
            Assert.True(program.WaitFor(() => exposure.calibrated, 60000));
            // Calibration reports its result only in the status text, so the number is parsed from
            // there.
            Match delta = Regex.Match(program.UI(() => form.toolStripStatusLabelMessage.Text), @"Delta gain = (\d+)");
            // The stand-in camera doubles its brightness every 20 gain steps.
            Assert.InRange(int.Parse(delta.Groups[1].Value), 19, 21);

            // Auto exposure starts from the calibrated delta gain of about 20.
            program.UI(() => exposure.checkBoxAuto.Checked = true);
            try
            {
                // Twelve gain steps make the picture brighter than at switch-on by half; auto
                // exposure takes the gain back down.
                program.UI(() => exposure.numericUpDownGain.Value = 44);
                // A gain of 44 is 12 steps above 32; at one doubling per 20 steps that is
                // 2^(12/20), about 1.52 times brighter. The wait passes once auto exposure brings
                // the gain to 34 or lower within 20 s.
                Assert.True(program.WaitFor(() => exposure.numericUpDownGain.Value <= 34, 20000));
            }
            finally
            {
                // Auto exposure is switched off before the defaults are set, so that it cannot
                // move the gain again afterwards.
                program.UI(() => { exposure.checkBoxAuto.Checked = false; set(-7, 32, 100); });
            }
        }
    }
}
