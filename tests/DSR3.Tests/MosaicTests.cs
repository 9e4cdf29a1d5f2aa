/*
 * Runs mosaic capture end to end through the shared program, with the camera open and the mount
 * connected, and checks the files it leaves. RecordTwoByTwo sets the fields of view and mosaic
 * size so that a 2x2 grid results. It starts the run by clicking the mosaic window's Start button,
 * waits for mosaicking to go on and then off, and asserts four AVI files and one preview before
 * returning the new Mosaic folder. Each test builds on that folder, and Difference compares a
 * preview tile with a snapshot scaled to it, straight or turned.
 */
using System;
using System.Drawing;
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
            // ConnectMount returns at once when the scope is already set, so only the first test
            // waits on the chooser dialog.
            program.ConnectMount();
        }

        /// <summary>
        /// Records one 2x2 mosaic of one-second clips with snapshots and returns its folder.
        /// </summary>
        private string RecordTwoByTwo(bool rotate, int mosaics = 1)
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
                // With more than one mosaic, the three-second pause set below comes between them,
                // which the abort test relies on.
                mosaic.numericUpDownMosaics.Value = mosaics;
                mosaic.numericUpDownPause.Value = 3;
                mosaic.checkBoxRotate.Checked = rotate;
            });
            // Click only posts the click, so the run starts asynchronously. The next lines wait
            // for mosaicking to turn on, then up to 60 s for it to turn off.
            program.Click(mosaic, "toolStripButtonStart");
            Assert.True(program.WaitFor(() => mosaic.mosaicking));
            Assert.True(program.WaitFor(() => !mosaic.mosaicking, 60000));
            // Rotation is turned back off so later tests record straight tiles.
            program.UI(() => mosaic.checkBoxRotate.Checked = false);

            // Single requires the run to have made exactly one Mosaic folder under the fresh temp
            // folder.
            string mosaicFolder = Directory.GetDirectories(folder, "Mosaic *").Single();
            string[] videos = Directory.GetFiles(Path.Combine(mosaicFolder, "Videos"), "*.avi");
            Assert.Equal(4, videos.Length);
            // The first four characters of each file must be the RIFF tag that every AVI file
            // starts with.
            Assert.All(videos, v => Assert.Equal("RIFF", new string(File.ReadAllText(v).Take(4).ToArray())));
            Assert.Single(Directory.GetFiles(mosaicFolder, "* X1 preview.png"));
            return mosaicFolder;
        }

        [Fact]
        public void TwoByTwoMosaicLeavesSnapshotsVideosAndPreview()
        {
            string mosaicFolder = RecordTwoByTwo(false);
            string[] snapshots = Directory.GetFiles(Path.Combine(mosaicFolder, "Images"), "*.png");
            Assert.Equal(4, snapshots.Length);
            // Each tile is its own field of the sky.
            Assert.Equal(4, snapshots.Select(f => Convert.ToBase64String(File.ReadAllBytes(f))).Distinct().Count());
        }

        [Fact]
        public void RotatedTilesAreTurnedInThePreview()
        {
            string mosaicFolder = RecordTwoByTwo(true);
            using (Bitmap preview = new Bitmap(Directory.GetFiles(mosaicFolder, "* X1 preview.png").Single()))
            // Column 1, row 1 is the bottom right tile of the 1280 by 960 preview, 630 by 470 inside its gap.
            using (Bitmap snapshot = new Bitmap(Directory.GetFiles(Path.Combine(mosaicFolder, "Images"), "* c01r01 .png").Single()))
            {
                // The tile starts 5 px past the preview's centre (640+5, 480+5) and ends at 1275,
                // 955, which is 5 px short of the right and bottom edges.
                Rectangle tile = new Rectangle(645, 485, 630, 470);
                // The turned comparison must be more than three times closer than the straight
                // one, showing the tile was drawn rotated 180 degrees.
                Assert.True(Difference(preview, tile, snapshot, true) * 3 < Difference(preview, tile, snapshot, false));
            }
        }

        [Fact]
        public void AbortInThePauseBetweenMosaicsEndsTheRun()
        {
            Mosaic mosaic = form.mosaicSettings;
            string mosaicFolder = RecordTwoByTwo(false, 2);
            // The wait inside RecordTwoByTwo ends after the first mosaic, so this abort lands in
            // the pause before the second.
            program.Click(mosaic, "toolStripButtonAbort");
            Assert.True(program.WaitFor(() => form.toolStripStatusLabelMessage.Text == "Mosaic capture aborted."));
            // Past the three seconds' pause, no second mosaic has begun.
            System.Threading.Thread.Sleep(3000);
            Assert.False(program.UI(() => mosaic.mosaicking));
            // The folder still holds four videos, so nothing further was recorded into it after
            // the abort.
            Assert.Equal(4, Directory.GetFiles(Path.Combine(mosaicFolder, "Videos"), "*.avi").Length);
        }

        /// <summary>
        /// The mean difference in brightness between a tile of the preview and the snapshot drawn
        /// to the tile's size, straight or turned by 180 degrees.
        /// </summary>
        private static double Difference(Bitmap preview, Rectangle tile, Bitmap snapshot, bool turned)
        {
            using (Bitmap drawn = new Bitmap(tile.Width, tile.Height))
            {
                using (Graphics g = Graphics.FromImage(drawn))
                {
                    if (turned)
                    {
                        // Translating by the tile size and then rotating 180 degrees maps the
                        // rectangle (0,0)-(w,h) onto itself upside down, so DrawImage into that
                        // rectangle draws the snapshot turned.
                        g.TranslateTransform(tile.Width, tile.Height);
                        g.RotateTransform(180);
                    }
                    g.DrawImage(snapshot, new Rectangle(0, 0, tile.Width, tile.Height));
                }
                double sum = 0;
                // Every second pixel in each direction samples a quarter of the tile: 315 x 235 =
                // 74025 samples for 630x470, the divisor below. GetBrightness lies in 0..1, so the
                // result does too.
                for (int x = 0; x < tile.Width; x += 2)
                    for (int y = 0; y < tile.Height; y += 2)
                        sum += Math.Abs(drawn.GetPixel(x, y).GetBrightness() - preview.GetPixel(tile.X + x, tile.Y + y).GetBrightness());
                return sum / (tile.Width * tile.Height / 4);
            }
        }
    }
}
