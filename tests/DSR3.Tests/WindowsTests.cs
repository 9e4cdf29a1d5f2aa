/*
 * Checks how the main form ties its tool windows together: profiles saved and loaded across the
 * scope, guide, mosaic, video, histogram and reticle windows, mount moves, the Sun's computed
 * position, the drift graph and the reticle's guide box. Each test works through the shared
 * fixture, changing values on the UI thread and reading them back or capturing the screen. The
 * profile tests reload the default settings file at the end, and the screen tests hide the window
 * they showed. The mount tests connect it first through the fixture.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DSR3.Tests
{
    /// <summary>
    /// The tool windows as Form1 joins them: settings profiles, the scope, the graph and the reticle.
    /// </summary>
    [Collection("Program")]
    public class WindowsTests
    {
        private ProgramFixture program;
        private Form1 form;

        public WindowsTests(ProgramFixture fixture)
        {
            program = fixture;
            form = fixture.Form;
        }

        [Fact]
        public void SavedProfileLoadsBackIntoTheOtherWindows()
        {
            // The profile goes in userFilePath, and its name without ".txt" is what the status
            // label is expected to show after loading.
            string file = Path.Combine(form.userFilePath, "Profile test.txt");
            program.UI(() =>
            {
                form.scopeForm.textBoxFOVH.Text = "0.345";
                form.guideForm2.numericUpDownTarget.Value = 37;
                form.mosaicSettings.numericUpDownWidth.Value = 777;
                form.videoSettings.textBoxPrefix.Text = "Jupiter";
                form.histogram.toolStripButtonTest.Text = "Logarithmic";
                form.recticle.colorLine = Color.Lime;
                // Each value is changed after the save, so the asserts below prove
                // loadSettingsFile put them back rather than leaving them alone.
                form.settingsForm.saveSettingsFile(file, false);
                form.scopeForm.textBoxFOVH.Text = "0.2";
                form.guideForm2.numericUpDownTarget.Value = 50;
                form.mosaicSettings.numericUpDownWidth.Value = 600;
                form.videoSettings.textBoxPrefix.Text = "Video";
                form.histogram.toolStripButtonTest.Text = "Linear";
                form.recticle.colorLine = Color.Red;
                form.settingsForm.loadSettingsFile(file);
            });
            Assert.Equal("0.345", form.scopeForm.textBoxFOVH.Text);
            Assert.Equal(37, form.guideForm2.numericUpDownTarget.Value);
            Assert.Equal(777, form.mosaicSettings.numericUpDownWidth.Value);
            Assert.Equal("Jupiter", form.videoSettings.textBoxPrefix.Text);
            Assert.Equal("Logarithmic", form.histogram.toolStripButtonTest.Text);
            Assert.Equal(Color.Lime.ToArgb(), form.recticle.colorLine.ToArgb());
            Assert.Equal("Profile test", program.UI(() => form.toolStripStatusLabelSettings.Text));
            // Reloading the default profile returns every window to its usual values for later
            // tests.
            program.UI(() => form.settingsForm.loadSettingsFile(Path.Combine(form.userFilePath, "DSSR_DefaultSettings.txt")));
        }

        [Fact]
        public void ProfileSavedWhileMinimizedLoadsBack()
        {
            string file = Path.Combine(form.userFilePath, "Minimized test.txt");
            program.UI(() =>
            {
                form.mosaicSettings.checkBoxInvertCols.Checked = true;
                form.settingsForm.saveSettingsFile(file, false);
                form.mosaicSettings.checkBoxInvertCols.Checked = false;
            });
            // As a minimized main window writes it: the state, with no position or size after it.
            // Mono on a bare X display does not minimize, so the file is changed to that.
            List<string> lines = File.ReadAllLines(file).ToList();
            // IndexOf gives -1 when no line reads exactly "Normal", and the indexing below would
            // then throw, so the saved state must sit on a line of its own.
            int state = lines.IndexOf("Normal");
            lines[state] = "Minimized";
            lines.RemoveRange(state + 1, 4);
            File.WriteAllLines(file, lines);
            // The load is posted with BeginInvoke so UI returns at once. A message box from a
            // failed load would then block the form's thread where Answer can still find it.
            // Exceptions are swallowed so the test judges only by the box and the checkbox.
            program.UI(() => form.BeginInvoke((Action)(() => { try { form.settingsForm.loadSettingsFile(file); } catch (Exception) { } })));
            // A load that fails says so in a message box.
            Assert.False(program.Answer(DialogResult.OK, 3000));
            // InvertCols back to true shows the settings saved after the window state still
            // loaded.
            Assert.True(program.UI(() => form.mosaicSettings.checkBoxInvertCols.Checked));
            program.UI(() => form.settingsForm.loadSettingsFile(Path.Combine(form.userFilePath, "DSSR_DefaultSettings.txt")));
        }

        [Fact]
        public void ScopeConnectsAndGoesToCoordinates()
        {
            program.ConnectMount();
            ScopeForm scope = form.scopeForm;
            // Adding 0.1 hours modulo 24 keeps the target in range; for example, 23.95 becomes
            // 0.05.
            double ra = program.UI(() => (scope.scope.RightAscension + 0.1) % 24);
            program.UI(() => scope.gotoCoordinates(ra, 35.5));
            // The position is read straight after gotoCoordinates returns with no wait, so the
            // slew must be complete by then, to four decimal places.
            Assert.Equal(ra, program.UI(() => scope.scope.RightAscension), 4);
            Assert.Equal(35.5, program.UI(() => scope.scope.Declination), 4);
            // 35.5 degrees is 35 degrees 30 minutes, the text the status label should reach.
            Assert.True(program.WaitFor(() => form.statusLabelDecl.Text == "Decl: 35° 30' 00\""));
        }

        [Fact]
        public void SunLiesOnTheEclipticForToday()
        {
            program.ConnectMount();
            program.UI(() => form.scopeForm.calculateSunCoordinates());
            double eps = 23.44 * Math.PI / 180;
            // sunRA is in hours, and times 15 gives degrees; 23.44 degrees above is the ecliptic's
            // obliquity.
            double ra = form.scopeForm.sunRA * 15 * Math.PI / 180;
            double dec = form.scopeForm.sunDECL * Math.PI / 180;
            // A point on the ecliptic has tan(dec) = sin(ra)·tan(eps), and the declination must
            // match that within 0.05 degrees.
            Assert.InRange(Math.Abs(Math.Atan(Math.Sin(ra) * Math.Tan(eps)) - dec) * 180 / Math.PI, 0, 0.05);
            // The longitude is the mean Sun's for today, give or take the equation of centre.
            double longitude = Math.Atan2(Math.Sin(ra) * Math.Cos(eps) + Math.Tan(dec) * Math.Sin(eps), Math.Cos(ra)) * 180 / Math.PI;
            // The mean longitude starts at 280.46 degrees and grows 0.9856474 degrees for each day
            // counted from the epoch given here.
            double mean = 280.46 + 0.9856474 * (DateTime.UtcNow - new DateTime(2000, 1, 1, 12, 0, 0)).TotalDays;
            // Adding 540, taking modulo 360 and subtracting 180 folds the difference into
            // -180..180; for example, 359 becomes -1, so wraparound at 0/360 is not an error.
            Assert.InRange(Math.Abs(((longitude - mean) % 360 + 540) % 360 - 180), 0, 2.5);
        }

        [Fact]
        public void GraphPlotsTheGuideHistory()
        {
            GuideForm2 guide = form.guideForm2;
            FormGraph graph = form.graphForm;
            // The first PictureBox on the graph window is where updateGraph draws.
            PictureBox box = graph.Controls.OfType<PictureBox>().First();
            Rectangle area = Rectangle.Empty;
            Bitmap shot = program.UI(() =>
            {
                // Clearing and then filling both queues with ten equal values gives flat traces at
                // +2.5 and -2.5.
                guide.meanDH.Clear();
                guide.meanDV.Clear();
                for (int i = 0; i < 10; i++)
                {
                    guide.meanDH.Enqueue(2.5);
                    guide.meanDV.Enqueue(-2.5);
                }
                // maxDrift 5 makes the plot span -5 to +5 from top to bottom.
                graph.maxDrift = 5;
                graph.Show();
                graph.BringToFront();
                graph.updateGraph();
                // The box's screen rectangle and the full-screen capture are taken in the same UI
                // call, right after drawing, before anything can move the window.
                area = box.RectangleToScreen(box.ClientRectangle);
                return (Bitmap)form.sc.CaptureScreen();
            });
            program.UI(() => graph.Hide());
            // +2.5 of +-5 is a quarter down the plot, -2.5 three quarters; the points run 1/99 of
            // the width apart, for a history of 100.
            int x = area.X + 5 * area.Width / 99;
            // near checks seven rows, 3 above and 3 below y, in column x for the colour, allowing
            // for line width and rounding.
            Func<int, Func<Color, bool>, bool> near = (y, colour) => Enumerable.Range(y - 3, 7).Any(v => colour(shot.GetPixel(x, v)));
            Func<Color, bool> red = c => c.R > 200 && c.G < 90 && c.B < 90;
            Func<Color, bool> yellow = c => c.R > 200 && c.G > 200 && c.B < 90;
            // Red a quarter down is the +2.5 horizontal trace and yellow three quarters down is
            // the -2.5 vertical trace. Red must be absent there, so the traces are drawn in
            // different places.
            Assert.True(near(area.Y + area.Height / 4, red));
            Assert.True(near(area.Y + 3 * area.Height / 4, yellow));
            Assert.False(near(area.Y + 3 * area.Height / 4, red));
        }

        [Fact]
        public void ReticleGuideBoxIsTargetPlusDriftOnEachSideWide()
        {
            GuideForm2 guide = form.guideForm2;
            // The centre is (200, 200) in the video box, converted to screen coordinates because
            // xOriginal and yOriginal are compared against a screen capture.
            Point centre = program.UI(() => form.pictureBoxVideo.PointToScreen(new Point(200, 200)));
            Bitmap shot = program.UI(() =>
            {
                guide.numericUpDownTarget.Value = 20;
                guide.numericUpDownDrift.Value = 5;
                guide.xOriginal = centre.X;
                guide.yOriginal = centre.Y;
                form.recticle.display = 2;
                form.recticle.Show();
                form.recticle.BringToFront();
                form.recticle.reDraw();
                return (Bitmap)form.sc.CaptureScreen();
            });
            // Target and drift are set back to 50 after the capture.
            program.UI(() => { form.recticle.Hide(); guide.numericUpDownTarget.Value = 50; guide.numericUpDownDrift.Value = 50; });
            // These are the columns within 40 px of the centre that hold any pixel exactly in the
            // reticle's line colour.
            int[] columns = Enumerable.Range(centre.X - 40, 80).Where(x => Enumerable.Range(centre.Y - 40, 80).Any(y => shot.GetPixel(x, y).ToArgb() == form.recticle.colorLine.ToArgb())).ToArray();
            // Target 20 plus drift 5 on each side spans 30 px between the outer edges, which is 31
            // columns counting both edges.
            Assert.Equal(31, columns.Max() - columns.Min() + 1);
        }
    }
}
