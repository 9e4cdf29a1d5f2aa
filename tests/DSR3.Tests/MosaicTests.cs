using System;
using System.IO;
using System.Linq;
using Xunit;

namespace DSR3.Tests
{
    [Collection("Program")]
    public class MosaicTests
    {
        private ProgramFixture program;
        private Form1 form;

        public MosaicTests(ProgramFixture fixture)
        {
            program = fixture;
            form = fixture.Form;
            program.OpenCamera();
            program.ConnectMount();
        }

        [Fact]
        public void TwoByTwoMosaicLeavesSnapshotsVideosAndPreview()
        {
            Mosaic mosaic = form.mosaicSettings;
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            program.UI(() =>
            {
                form.topFolderCapture = folder;
                form.settingsForm.checkBoxSnapshots.Checked = true;
                form.settingsForm.checkBoxVideos.Checked = false;
                form.scopeForm.textBoxFOVH.Text = "0.2";
                form.scopeForm.textBoxFOVV.Text = "0.15";
                // 0.15 by 0.1 degrees with 20% overlap needs two columns and two rows.
                mosaic.numericUpDownWidth.Value = 150;
                mosaic.numericUpDownHeight.Value = 100;
                mosaic.numericUpDownVideoLength.Value = 1;
                mosaic.numericUpDownMosaics.Value = 1;
            });
            program.Click(mosaic, "toolStripButtonStart");
            Assert.True(program.WaitFor(() => mosaic.mosaicking));
            Assert.True(program.WaitFor(() => !mosaic.mosaicking, 60000));

            string mosaicFolder = Directory.GetDirectories(folder, "Mosaic *").Single();
            string[] snapshots = Directory.GetFiles(Path.Combine(mosaicFolder, "Images"), "*.png");
            Assert.Equal(4, snapshots.Length);
            // Each tile is its own field of the sky.
            Assert.Equal(4, snapshots.Select(f => Convert.ToBase64String(File.ReadAllBytes(f))).Distinct().Count());
            string[] videos = Directory.GetFiles(Path.Combine(mosaicFolder, "Videos"), "*.avi");
            Assert.Equal(4, videos.Length);
            Assert.All(videos, v => Assert.Equal("RIFF", new string(File.ReadAllText(v).Take(4).ToArray())));
            Assert.Single(Directory.GetFiles(mosaicFolder, "* X1 preview.png"));
        }
    }
}
