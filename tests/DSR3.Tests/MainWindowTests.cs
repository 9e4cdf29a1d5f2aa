/*
 * Drives the running main window through the shared program fixture to check its video preview,
 * message log, timed screenshots and brightness mean against a live camera. The constructor opens
 * the camera before each test. Every read or write of form state goes through program.UI, so it
 * happens on the form's own thread, and program.WaitFor polls such reads until frames or timer
 * ticks catch up. Tests restore the screenshot interval and camera exposure they change, and leave
 * zoom at 1.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using DirectShowLib;
using Xunit;

namespace DSR3.Tests
{
    /// <summary>
    /// Sharing the "Program" collection means one fixture, and so one Form1, serves every test
    /// class in it, one test at a time.
    /// </summary>
    [Collection("Program")]
    public class MainWindowTests
    {
        private ProgramFixture program;

        public MainWindowTests(ProgramFixture fixture)
        {
            program = fixture;
            // OpenCamera opens a device only while m_dev is null, so after the first test this
            // call does nothing.
            program.OpenCamera();
        }

        [Fact]
        public void PreviewPaintsCameraFramesAtTheZoom()
        {
            Form1 form = program.Form;
            // The frame size is read before zooming, so the expected box size is frame times zoom;
            // for example, a 640x480 frame at zoom 2 gives 1280x960.
            Size frame = program.UI(() => form.m_Previewer.FrameSize);
            program.UI(() => { form.zoom = 2; form.updateGUI(); });
            // Waiting for a frame of the reported size ensures painting has begun before the box
            // size is checked.
            Assert.True(program.WaitFor(() => form.m_Previewer.frame != null && form.m_Previewer.frame.Size == frame));
            Assert.Equal(new Size(frame.Width * 2, frame.Height * 2), program.UI(() => form.pictureBoxVideo.Size));
            program.UI(() => { form.zoom = 1; form.updateGUI(); });
            // At zoom 1 the captured picture box should match the frame exactly. A mean above 1
            // shows it shows more than near-black.
            using (Bitmap shot = program.UI(() => (Bitmap)form.sc.CaptureWindow(form.pictureBoxVideo.Handle)))
            {
                Assert.Equal(frame, shot.Size);
                Assert.True(program.UI(() => form.histogram.getMean(shot)) > 1);
            }
        }

        [Fact]
        public void LogRecordsMessagesOnlyWhileOn()
        {
            Form1 form = program.Form;
            string[] before = Directory.GetFiles(form.userFilePath, "*log*");
            System.Threading.Thread.Sleep(1000);
            program.UI(() =>
            {
                // If logging is already on, the first click turns it off, so the next click starts
                // a log whose file is new to this test.
                if (form.logging)
                    form.toolStripButtonLog_Click(null, null);
                form.toolStripButtonLog_Click(null, null);
                form.errorMessage("first message");
                form.toolStripButtonLog_Click(null, null);
                form.statusMessage("after the log stopped");
            });
            // Except(before) leaves only files created during this test, and Single fails if
            // logging made none or several.
            string file = Directory.GetFiles(form.userFilePath, "*log*").Except(before).Single();
            string text = File.ReadAllText(file);
            Assert.Contains("first message", text);
            Assert.DoesNotContain("after the log stopped", text);
            Assert.False(form.logging);
        }

        [Fact]
        public void ScreenshotsAreNumberedPngsOfTheVideo()
        {
            Form1 form = program.Form;
            // A fresh GUID folder keeps this run's numbered files apart from any others.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            // At start the timer saves at the interval that the Settings window shows.
            int interval = program.UI(() => form.timerScreenShot.Interval);
            Assert.Equal(program.UI(() => (int)(1000 * form.settingsForm.numericUpDownScreenSave.Value)), interval);
            // Setting screenshot to 1 makes the first file number 00001, and the 200 ms interval
            // gets two saves quickly.
            program.UI(() => { form.topFolderCapture = folder; form.screenshot = 1; form.timerScreenShot.Interval = 200; form.timerScreenShot.Start(); });
            // A counter above 2 means two ticks have run, so files 00001 and 00002 are expected.
            Assert.True(program.WaitFor(() => form.screenshot > 2));
            program.UI(() => { form.timerScreenShot.Stop(); form.timerScreenShot.Interval = interval; });
            using (Bitmap first = new Bitmap(Path.Combine(folder, "Screenshot 00001.png")))
                Assert.Equal(program.UI(() => form.pictureBoxVideo.Size), first.Size);
            Assert.True(File.Exists(Path.Combine(folder, "Screenshot 00002.png")));
        }

        [Fact]
        public void MeanLevelFollowsTheCameraFrame()
        {
            Form1 form = program.Form;
            using (Bitmap known = new Bitmap(4, 2))
            {
                // The top row is (30,60,90) and the bottom row is black. Averaging R, G and B over
                // all eight pixels gives 60 for half of them and 0 for the rest, so the mean is
                // 30.
                for (int x = 0; x < 4; x++)
                    for (int y = 0; y < 2; y++)
                        known.SetPixel(x, y, y == 0 ? Color.FromArgb(30, 60, 90) : Color.FromArgb(0, 0, 0));
                Assert.Equal(30.0, program.UI(() => form.histogram.getMean(known)), 6);
            }
            // The exposure is read before it is changed, so the finally block can put it back.
            IAMCameraControl camera = program.UI(() => (IAMCameraControl)form.m_Previewer.pfDevice);
            int exposure;
            CameraControlFlags flags;
            camera.Get(CameraControlProperty.Exposure, out exposure, out flags);
            // A nonzero mean ensures the histogram has processed frames before the baseline is
            // taken.
            Assert.True(program.WaitFor(() => form.histogram.meanRGB > 0));
            double before = program.UI(() => form.histogram.meanRGB);
            // IAMCameraControl exposure is a base-2 logarithm of seconds, so +1 doubles the
            // exposure time. That is why a rise above 1.5 times the baseline is expected.
            program.UI(() => camera.Set(CameraControlProperty.Exposure, exposure + 1, CameraControlFlags.Manual));
            try
            {
                Assert.True(program.WaitFor(() => form.histogram.meanRGB > 1.5 * before));
            }
            finally
            {
                program.UI(() => camera.Set(CameraControlProperty.Exposure, exposure, CameraControlFlags.Manual));
            }
        }
    }
}
