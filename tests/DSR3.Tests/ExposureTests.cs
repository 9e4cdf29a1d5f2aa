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

        public ExposureTests(ProgramFixture fixture)
        {
            program = fixture;
            form = fixture.Form;
            exposure = form.exposureForm;
            program.OpenCamera();
        }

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

        private void set(int exposureValue, int gain, int gamma)
        {
            exposure.numericUpDownExposure.Value = exposureValue;
            exposure.numericUpDownGain.Value = gain;
            exposure.numericUpDownGamma.Value = gamma;
        }

        [Fact]
        public void PresetsRoundTripThroughTheCamera()
        {
            Button setButton = (Button)exposure.Controls.Find("buttonSetExp", true).Single();
            program.UI(() =>
            {
                exposure.Show();
                set(-9, 60, 120);
                setButton.PerformClick();
                set(-5, 10, 90);
                setButton.PerformClick();
                exposure.numericUpDownExpNo.Value = exposure.exposureZ - 1;
            });
            Assert.Equal(-9, program.UI(() => camera(CameraControlProperty.Exposure)));
            Assert.Equal(60, program.UI(() => camera(VideoProcAmpProperty.Gain)));
            Assert.Equal(120, program.UI(() => camera(VideoProcAmpProperty.Gamma)));
            program.UI(() => exposure.numericUpDownExpNo.Value = exposure.exposureZ);
            Assert.Equal(-5, program.UI(() => camera(CameraControlProperty.Exposure)));
            program.UI(() => { set(-7, 32, 100); exposure.Hide(); });
        }

        [Fact]
        public void CalibrationFindsTheGainOfOneExposureStepAndAutoExposureFollowsIt()
        {
            program.UI(() => set(-7, 32, 100));
            program.Click(exposure, "toolStripButtonCalibrate");
            Assert.True(program.WaitFor(() => exposure.calibrated, 60000));
            Match delta = Regex.Match(program.UI(() => form.toolStripStatusLabelMessage.Text), @"Delta gain = (\d+)");
            // The stand-in camera doubles its brightness every 20 gain steps.
            Assert.InRange(int.Parse(delta.Groups[1].Value), 19, 21);

            program.UI(() => exposure.checkBoxAuto.Checked = true);
            try
            {
                // Twelve gain steps make the picture brighter than at switch-on by half; auto
                // exposure takes the gain back down.
                program.UI(() => exposure.numericUpDownGain.Value = 44);
                Assert.True(program.WaitFor(() => exposure.numericUpDownGain.Value <= 34, 20000));
            }
            finally
            {
                program.UI(() => { exposure.checkBoxAuto.Checked = false; set(-7, 32, 100); });
            }
        }
    }
}
