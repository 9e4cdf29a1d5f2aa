/*
 * Runs a grid of telescope video captures ("tiles") and shows their progress in a preview picture.
 * The mosaic size and overlap inputs, together with the field of view typed into the scope form,
 * give the column and row counts. Start stores the scope's current position as the centre, and a
 * one-second timer then works as a state machine over the shared fields clip, capture and
 * recordedTime. Each clip that starts a tile slews to that tile, takes a snapshot into the
 * preview, and records a clip for the set length. When every clip is done the scope returns to the
 * centre, the previews are saved as PNG, and the next mosaic starts at once or after a pause.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Media;
using System.Threading;

using AForge.Controls;
using AForge.Imaging;
using AForge.Imaging.Filters;  //Namespace to add image layers.


namespace DSR3
{
    public partial class Mosaic : Form
    {
        /// <summary>
        /// Main form that supplies logging, messages, the camera previewer, the scope, guiding,
        /// exposure and settings forms; every method here goes through it.
        /// </summary>
        private Form1 owner;
        /// <summary>
        /// True from startCaptureMosaic until the last clip finishes or Abort runs; Start does
        /// nothing while it is set.
        /// </summary>
        public bool mosaicking = new bool();
        private string mosaicFolder;
        private string imageFolder;
        private string mosaicBaseName;
        /// <summary>
        /// Column and row of the current tile, both 1-based; colS and rowS are the counts worked
        /// out from the size, overlap and field of view.
        /// </summary>
        private int col = new int();
        private int row = new int();
        private int colS = new int();
        private int rowS = new int();
        /// <summary>
        /// Current tile number and the number of tiles (colS × rowS).
        /// </summary>
        private int tile = new int();
        private int tileS = new int();
        /// <summary>
        /// Clip counter, 0 before the first clip, and clipS, the total number of clips (tiles ×
        /// exposures).
        /// </summary>
        private int clip = new int();
        private int clipS = new int();
        /// <summary>
        /// Current exposure index, 1-based; exposureS starts at 1 so the preview bitmaps can be
        /// built on Load before any exposure set has been read.
        /// </summary>
        private int exposure = new int();
        private int exposureS = 1;
        /// <summary>
        /// 1-based number of the mosaic in a run of numericUpDownMosaics mosaics.
        /// </summary>
        private int mosaic = new int();
        /// <summary>
        /// Seconds counted by timerPause between mosaics.
        /// </summary>
        private int pausedTime = new int();
        /// <summary>
        /// Seconds counted for the clip in progress; startVideo sets it to 1.
        /// </summary>
        private int recordedTime = new int();
        /// <summary>
        /// Centre the tiles are laid out around, taken from the scope when a run starts. RA is in
        /// hours (widths are divided by 15000) and declination in degrees.
        /// </summary>
        private double centreRA = new double();
        private double centreDECL = new double();
        /// <summary>
        /// Target for GoTo Centre, set by the corner, clock-position and Set Centre buttons. Tiles
        /// are not placed from it; Start uses the scope's position at that moment.
        /// </summary>
        private double centreH = new double();
        /// <summary>
        /// Temporary coordinates from the first click of the clock-position button, read on the
        /// second click.
        /// </summary>
        private double centreHTemp = new double();
        private double centreV = new double();
        private double centreVTemp = new double();
        /// <summary>
        /// The two diagonal corners stored by the Corner A / CornerB button.
        /// </summary>
        private double cornerARA = new double();
        private double cornerADECL = new double();
        private double cornerBRA = new double();
        private double cornerBDECL = new double();
        /// <summary>
        /// Mosaic width in RA hours and height in degrees.
        /// </summary>
        private double mosaicWidth = new double();
        private double mosaicHeight = new double();
        /// <summary>
        /// True while a clip is being recorded.
        /// </summary>
        private bool capture = new bool();
        private bool preview = new bool();
        private bool firstShow = true;
        /// <summary>
        /// Pixel gap between neighbouring tiles in the preview.
        /// </summary>
        private int gap = 10;
        /// <summary>
        /// One preview bitmap per exposure, indexed 1..exposureS; index 0 is never filled.
        /// </summary>
        private Bitmap[] mosPrev;


        //Constructor
        public Mosaic(Form1 Form1)
        {
            // Exceptions are reported through owner, so owner is assigned first.
            try
            {
                owner = Form1;
                // Setting Owner keeps this panel above the main form.
                this.Owner = owner;
                InitializeComponent();
                // Right padding of the status strip is set equal to its left padding.
                statusStrip1.Padding = new Padding(statusStrip1.Padding.Left, statusStrip1.Padding.Top, statusStrip1.Padding.Left, statusStrip1.Padding.Bottom);

                this.Refresh();
            }
            catch (Exception e)
            {
                owner.errorMessage(e.Message);
                owner.log(e.ToString());
            }
        }


        /// <summary>
        /// Rebuilds the preview bitmaps for the current size and overlap: one purple sheet per
        /// exposure with a green square for each tile.
        /// </summary>
        private void createBitmaps()
        {
            try
            {
                //Create the mosaic bitmaps
                mosaicWidth = (double)numericUpDownWidth.Value / 15000;
                // Height stays in degrees: 600 thousandths gives 0.6.
                mosaicHeight = (double)numericUpDownHeight.Value / 1000;
                // Counts are 1 plus the span divided by the field step. Width 600 gives 0.04 h,
                // ×15 = 0.6; with 20% overlap and a field width of 0.3 the step is 0.8 × 0.3, so
                // ceil(60 / 24) = 3 and colS = 4. Because the width is at least 1 the ceiling is
                // at least 1, so colS and rowS are at least 2.
                colS = 1 + (int)Math.Ceiling(mosaicWidth * 100 * 15 / ((100 - (double)numericUpDownOverlapH.Value) * (double.Parse(owner.scopeForm.textBoxFOVH.Text))));
                rowS = 1 + (int)Math.Ceiling(mosaicHeight * 100 / ((100 - (double)numericUpDownOverlapV.Value) * (double.Parse(owner.scopeForm.textBoxFOVV.Text))));
                int W = 1280;
                // Sheet height follows the mosaic's aspect in video frames. For 4 columns, 3 rows
                // and 640×480 video: 1280 × 3 × 480 / (4 × 640) = 720.
                int H = W * rowS * owner.videoHeight / (colS * owner.videoWidth);
                Bitmap[] oldPrev = mosPrev;
                // One extra slot, so the 1-based exposure numbers index the array directly.
                mosPrev = new Bitmap[1 + exposureS];

                //First make a purple sheet of the correct size
                for (int i = 1; i <= exposureS; i++)
                {
                    mosPrev[i] = new Bitmap(W, H, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                    BitmapData data = mosPrev[i].LockBits(new Rectangle(0, 0, mosPrev[i].Width, mosPrev[i].Height), ImageLockMode.ReadWrite, mosPrev[i].PixelFormat);
                    Rectangle rect = new Rectangle(0, 0, mosPrev[i].Width, mosPrev[i].Height);
                    AForge.Imaging.Drawing.FillRectangle(data, rect, Color.Purple);
                    mosPrev[i].UnlockBits(data);
                }

                //Now draw on it the empty squares
                for (int exp = 1; exp <= exposureS; exp++)
                {
                    for (int j = 1; j <= colS; j++)
                    {
                        for (int i = 1; i <= rowS; i++)
                        {
                            // Arguments are passed as (column, row), matching drawTile's (i, j).
                            drawTile(exp, j, i, Color.Green);
                        }
                    }
                }

                //Show the empty mosaic
                pictureBox1.Image = mosPrev[1];
                // The old bitmaps are disposed only after the picture box has been given the new
                // one, so it never shows a disposed image.
                if (oldPrev != null) { foreach (Bitmap b in oldPrev) { if (b != null) b.Dispose(); } }
            }
            catch (Exception e)
            {
                owner.errorMessage(e.Message);
                owner.log(e.ToString());
            }
        }


        /// <summary>
        /// Fills tile (column i, row j) of preview exp with a solid colour: green for pending,
        /// yellow or blue for skipped.
        /// </summary>
        private void drawTile(int exp, int i, int j, Color color)
        {
            try
            {
                //Find the locations to be drawn       
                if (checkBoxInvert.Checked) { j = rowS - j + 1; }
                // The optional mirroring reverses the numbering, so with 4 columns column 1 is
                // drawn where column 4 would be.
                if (checkBoxInvertCols.Checked) { i = colS - i + 1; }
                BitmapData data = mosPrev[exp].LockBits(new Rectangle(0, 0, mosPrev[exp].Width, mosPrev[exp].Height), ImageLockMode.ReadWrite, mosPrev[exp].PixelFormat);
                // Without mirroring, column 1 lands at the right and row 1 at the bottom. With W
                // 1280 and colS 4, column 1 is centred at 1280 − 320 + 160 = 1120.
                int x = mosPrev[exp].Width - mosPrev[exp].Width * i / colS + mosPrev[exp].Width / (2 * colS);
                int y = mosPrev[exp].Height - mosPrev[exp].Height * j / rowS + mosPrev[exp].Height / (2 * rowS);
                // Tiles shrink by gap so a coloured border stays between them: 320 − 10 = 310
                // pixels.
                int w = mosPrev[exp].Width / colS - gap;
                int h = mosPrev[exp].Height / rowS - gap;
                Rectangle rect = new Rectangle(x - w / 2, y - h / 2, w, h);
                AForge.Imaging.Drawing.FillRectangle(data, rect, color);
                mosPrev[exp].UnlockBits(data);
            }
            catch (Exception e)
            {
                owner.errorMessage("drawTile " + e.Message);
                owner.log(e.ToString());
            }
        }


        /// <summary>
        /// Scales a snapshot into the same cell drawTile would fill, using the same mirroring and
        /// placement.
        /// </summary>
        private void drawBitmap(int exp, int i, int j, Bitmap snapShot)
        {
            try
            {
                //Mirror the rows if requested
                if (checkBoxInvert.Checked) { j = rowS - j + 1; }
                if (checkBoxInvertCols.Checked) { i = colS - i + 1; }
                // Rotates the caller's bitmap in place, so startVideo's later brightness test sees
                // the rotated image.
                if (checkBoxRotate.Checked) { snapShot.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipNone); }
                int x = mosPrev[exp].Width - mosPrev[exp].Width * i / colS + mosPrev[exp].Width / (2 * colS);
                int y = mosPrev[exp].Height - mosPrev[exp].Height * j / rowS + mosPrev[exp].Height / (2 * rowS);
                int w = mosPrev[exp].Width / colS - gap;
                int h = mosPrev[exp].Height / rowS - gap;
                Rectangle rect = new Rectangle(x - w / 2, y - h / 2, w, h);

                //Create bitmap with the snapshot
                Graphics g = Graphics.FromImage(mosPrev[exp]);
                // DrawImage stretches the whole snapshot into the cell rectangle.
                g.DrawImage(snapShot, rect);
                g.Dispose();
            }
            catch (Exception e)
            {
                owner.errorMessage("drawTile " + e.Message);
                owner.log(e.ToString());
            }
        }




        private void numericUpDownMosaics_ValueChanged(object sender, EventArgs e)
        {
            owner.log("Mosaics number set to " + numericUpDownMosaics.Value);
        }


        /// <summary>
        /// Width, height and both overlaps change the tile counts, so each of these handlers
        /// rebuilds the preview and refits the picture box.
        /// </summary>
        public void numericUpDownWidth_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                //Log and redraw
                owner.log("Mosaic width set to " + numericUpDownWidth.Value);
                // createBitmaps reads the field of view from the scope form, so these handlers
                // need owner.scopeForm to be set.
                createBitmaps();
                reDraw();
            }
            catch (Exception f)
            {
                owner.errorMessage(f.Message);
                owner.log(f.ToString());
            }
        }


        private void numericUpDownHeight_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                //Log and redraw
                owner.log("Mosaic height set to " + numericUpDownHeight.Value);
                createBitmaps();
                reDraw();
            }
            catch (Exception f)
            {
                owner.errorMessage(f.Message);
                owner.log(f.ToString());
            }
        }


        private void numericUpDownOverlapH_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                owner.log("Mosaic horizontal overlap set to " + numericUpDownOverlapH.Value);
                createBitmaps();
                reDraw();
            }
            catch (Exception f)
            {
                owner.errorMessage(f.Message);
                owner.log(f.ToString());
            }
        }


        private void numericUpDownOverlapV_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                owner.log("Mosaic vertical overlap set to " + numericUpDownOverlapV.Value);
                createBitmaps();
                reDraw();
            }
            catch (Exception f)
            {
                owner.errorMessage(f.Message);
                owner.log(f.ToString());
            }
        }


        private void numericUpDownVideoLength_ValueChanged(object sender, EventArgs e)
        {
            owner.log("Mosaic video length set to " + numericUpDownVideoLength.Value);
        }


        private void toolStripButtonHide_Click(object sender, EventArgs e)
        {
            try
            {
                this.Hide();
                this.Owner.Focus();
            }
            catch (Exception f)
            {
                owner.errorMessage(f.Message);
                owner.log(f.ToString());
            }
        }


        /// <summary>
        /// Two-click button. The first click stores Corner A, the second stores Corner B and
        /// derives centre and size. The label switches between "Corner A" and "CornerB", and the
        /// comparison only matches the former.
        /// </summary>
        private void toolStripButtonCentreH_Click(object sender, EventArgs e)
        {
            //Get the current scope coordinates as mosaic corners
            try
            {
                // In alt/az mode the stored corners are left as they were, but the messages and
                // the centre calculation still run on those values.
                if (toolStripButtonCentreH.Text == "Corner A")
                {
                    //Ignore if alt/az object has been chosen
                    if (!owner.scopeForm.altAz)
                    {
                        cornerADECL = owner.scopeForm.scope.Declination;
                        cornerARA = owner.scopeForm.scope.RightAscension;
                    }
                    owner.statusMessage("Corner A has been set at RA " + cornerARA.ToString("00.000000") + ", DECL " + cornerADECL.ToString("00.000000"));
                    toolStripButtonCentreH.Text = "CornerB";
                }
                else
                {
                    //Ignore if alt/az object has been chosen
                    if (!owner.scopeForm.altAz)
                    {
                        cornerBDECL = owner.scopeForm.scope.Declination;
                        cornerBRA = owner.scopeForm.scope.RightAscension;
                    }
                    owner.statusMessage("Corner B has been set at RA " + cornerBRA.ToString("00.000000") + ", DECL " + cornerBDECL.ToString("000.000000"));
                    toolStripButtonCentreH.Text = "Corner A";
                    // Centre is the midpoint of the two corners in RA and in declination.
                    centreH = cornerARA - 0.5 * (cornerARA - cornerBRA);
                    centreV = cornerADECL - 0.5 * (cornerADECL - cornerBDECL);
                    // The width below is ΔRA hours × 15 × 1000, scaled by cos(declination). For
                    // example 0.02 h at dec 60°: 15000 × 0.02 × 0.5 = 150.
                    owner.log("Centre from corners set at RA" + centreH.ToString("00.000000") + ", DECL " + centreV.ToString("000.000000"));

                    //Width and height calculated with proper spherical geometry
                    numericUpDownWidth.Value = (int)(15000 * Math.Abs(cornerARA - cornerBRA) * Math.Cos(Math.PI * centreV / 180));
                    // Setting these Values raises their ValueChanged handlers, which rebuild the
                    // preview. A value beyond 180000 makes NumericUpDown throw, which ends in the
                    // catch below.
                    numericUpDownHeight.Value = (int)(1000 * Math.Abs(cornerADECL - cornerBDECL));
                    this.Refresh();

                    //Drive to the new centre
                    toolStripButtonGotoCentre_Click(this, null);
                }
            }
            catch (Exception f)
            {
                owner.errorMessage(f.Message);
                owner.log(f.ToString());
            }
        }


        private void toolStripButtonCentreV_Click(object sender, EventArgs e)
        {
            //Get the current scope coordinates as h / v centre
            try
            {
                // Two clicks on points of the disk edge. At 3 or 9 o'clock the declination matches
                // the centre; at 6 or 12 the RA matches the centre. Each click also keeps the
                // other coordinate to measure half of the disk.
                if (toolStripButtonCentreV.Text == "3 or 9")
                {
                    //Ignore if alt/az object has been chosen
                    if (!owner.scopeForm.altAz)
                    {
                        //Record the current locations
                        centreV = owner.scopeForm.scope.Declination;
                        // RA of the edge point, used with the second click's centre RA to get the
                        // half-width.
                        centreHTemp = owner.scopeForm.scope.RightAscension;
                    }
                    owner.statusMessage("Vertical centre (3 or 9) set to " + centreV.ToString("000.000000"));
                    // Label switch moves the button to its second step.
                    toolStripButtonCentreV.Text = "6 or 12";
                }
                else
                {
                    //Ignore if alt/az object has been chosen
                    if (!owner.scopeForm.altAz)
                    {
                        //Record the current locations
                        centreH = owner.scopeForm.scope.RightAscension;
                        // Declination of the 6 or 12 point, used with the first click's centre
                        // declination to get the half-height.
                        centreVTemp = owner.scopeForm.scope.Declination;
                    }
                    owner.statusMessage("Horizontal centre (6 or 12) set to " + centreH.ToString("00.000000"));
                    // Label returns to "3 or 9" so the next click starts a new pair.
                    toolStripButtonCentreV.Text = "3 or 9";
                    //Width and height calculated with proper spherical geometry
                    numericUpDownWidth.Value = (int)(30000 * Math.Abs(centreH - centreHTemp) * Math.Cos(Math.PI * centreV / 180));  //x2 because the half length was worked out
                    numericUpDownHeight.Value = (int)(2000 * Math.Abs(centreV - centreVTemp));  //x2 because the half length was worked out
                    this.Refresh();

                    //Drive to the new centre
                    toolStripButtonGotoCentre_Click(this, null);

                }
            }
            catch (Exception f)
            {
                owner.errorMessage(f.Message);
                owner.log(f.ToString());
            }
        }



        //Sets coordinates to be used when calling telescope slew command. 
        private void toolStripButtonSetCentre_Click(object sender, EventArgs e)
        {
            try
            {
                // In alt/az mode the centre becomes azimuth/altitude, but GoTo Centre does not
                // slew in that mode.
                if (!owner.scopeForm.altAz)
                {
                    centreH = owner.scopeForm.scope.RightAscension;
                    centreV = owner.scopeForm.scope.Declination;
                }
                else
                {
                    //I am not sure this makes much sense as potentially Alt/Az keeps changing
                    centreH = owner.scopeForm.scope.Azimuth;
                    centreV = owner.scopeForm.scope.Altitude;
                }
                owner.statusMessage("Mosaic centre set at " + centreH.ToString("000.000000") + ", " + centreV.ToString("000.000000"));
            }
            catch (Exception f)
            {
                owner.errorMessage(f.Message);
                owner.log(f.ToString());
            }
        }


        private void toolStripButtonGotoCentre_Click(object sender, EventArgs e)
        {
            //Move the scope to the stored h/v centre
            try
            {
                owner.statusMessage("Moving to mosaic centre at " + centreH.ToString("000.000000") + ", " + centreV.ToString("000.000000"));
                // The slew only happens in equatorial mode, yet both status messages are shown
                // either way.
                if (!owner.scopeForm.altAz) { owner.scopeForm.gotoCoordinates(centreH, centreV); }
                owner.statusMessage("Finished moving to mosaic centre at " + centreH.ToString("000.000000") + ", " + centreV.ToString("000.000000"));
            }
            catch (Exception f)
            {
                owner.errorMessage(f.Message);
                owner.log(f.ToString());
            }
        }


        private void toolStripButtonStart_Click(object sender, EventArgs e)
        {
            try
            {
                // Start is ignored while a mosaic runs. mosaic = 1 makes startCaptureMosaic take
                // the current scope position as the centre.
                if (!mosaicking)
                {
                    owner.log("Started mosaic");
                    mosaic = 1;
                    startCaptureMosaic();
                }
            }
            catch (Exception f)
            {
                owner.errorMessage(f.Message);
                owner.log(f.ToString());
            }
        }


        /// <summary>
        /// Prepares one mosaic and starts its clip timer. It is called by Start, by the end of a
        /// mosaic when no pause is set, and by timerPause.
        /// </summary>
        public void startCaptureMosaic()
        {
            try
            {
                //Check to see if a video device had been selected
                if (owner.m_dev == null)
                {
                    // Returns without touching mosaicking or the timers, so nothing is left half
                    // started.
                    owner.warningMessage("No camera has been selected.");
                    return;
                }

                //Check to see if a telescope has been selected
                if (owner.scopeForm.scope == null)
                {
                    owner.warningMessage("No telescope has been selected.");
                    return;
                }

                //Create a folder for the mosaic
                mosaicFolder = createMosaicFolder();

                //Create a folder for the snapshot bitmaps
                if (owner.settingsForm.checkBoxSnapshots.Checked)
                {
                    // If createMosaicFolder failed it returned null, and Path.Combine then throws
                    // into the catch below.
                    imageFolder = Path.Combine(mosaicFolder, "Images");
                    Directory.CreateDirectory(imageFolder);
                }
                // Base name is "M " followed by the local date and time as digits; it prefixes
                // every preview, snapshot and clip of this mosaic.
                this.mosaicBaseName = "M " + DateTime.Now.Year + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00") + DateTime.Now.Hour.ToString("00") + DateTime.Now.Minute.ToString("00") + DateTime.Now.Second.ToString("00");
                owner.log("Mosaic folder created at " + mosaicFolder);

                //Store the current location if this is the first mosaic capture - otherwise restore position before move
                if (mosaic == 1)
                {
                    // The first mosaic of a run is laid out around where the scope is now, which
                    // is why GoTo Centre comes before Start.
                    centreRA = owner.scopeForm.scope.RightAscension;
                    centreDECL = owner.scopeForm.scope.Declination;
                    owner.scopeForm.calculateInitialCoordinates();
                }
                else
                {
                    // Later mosaics shift the stored centre by the deltas the scope form
                    // calculates, rather than reading the scope again.
                    owner.scopeForm.calculateDeltaCoordinates();
                    centreRA = centreRA + owner.scopeForm.deltaRA;
                    centreDECL = centreDECL + owner.scopeForm.deltaDECL;
                }

                //Display status before capturing starts
                toolStripButtonStart.ForeColor = System.Drawing.Color.Red;
                // Set before the first tick so the tick and Abort see a running mosaic.
                this.mosaicking = true;

                // Width is stored in thousandths of a degree; dividing by 15000 converts it to RA
                // hours (600 → 0.04).
                mosaicWidth = (double)numericUpDownWidth.Value / 15000;
                mosaicHeight = (double)numericUpDownHeight.Value / 1000;
                colS = 1 + (int)Math.Ceiling(mosaicWidth * 100 * 15 / ((100 - (double)numericUpDownOverlapH.Value) * (double.Parse(owner.scopeForm.textBoxFOVH.Text))));
                rowS = 1 + (int)Math.Ceiling(mosaicHeight * 100 / ((100 - (double)numericUpDownOverlapV.Value) * (double.Parse(owner.scopeForm.textBoxFOVV.Text))));
                // tileS and clipS set when the state machine reaches its end branch.
                tileS = colS * rowS;
                if (checkBoxExposure.Checked)
                {
                    // An exposure set of 0 is raised to 1, since clipS would be 0 and the first
                    // tick would end the mosaic at once.
                    exposureS = owner.exposureForm.exposureS;
                    if (exposureS == 0) exposureS = 1; //The mosaic will not start otherwise!
                    // Each tile is recorded once per exposure: 12 tiles × 3 exposures = 36 clips.
                    clipS = tileS * exposureS;
                }
                else
                {
                    clipS = tileS;
                    exposureS = 1;
                }
                owner.log("Width: " + mosaicWidth.ToString("0.000000") + ", Height: " + mosaicHeight.ToString("0.000000") + ", Cols: " + colS + ", Rows: " + rowS + " Tiles: " + tileS + ", Clips: " + clipS + ", Exposures: " + exposureS);
                // Rebuilt after exposureS is known, so there is one preview per exposure.
                createBitmaps();

                // Guiding is paused for the whole mosaic; both the end branch of the tick and
                // Abort restart it.
                owner.guideForm.pauseGuiding();
                // Resetting clip and capture makes the immediate tick take the "start next clip"
                // branch.
                clip = 0;
                capture = false;
                // The first clip starts now instead of one interval later.
                timerMosaic_Tick(this, null);
                timerMosaic.Start();
                owner.log("Mosaic timer started.");
            }
            catch (Exception e)
            {
                owner.errorMessage(e.Message);
                owner.log(e.ToString());
            }
        }


        private string createMosaicFolder()
        {
            //Create a specific folder for mosaic
            try
            {
                // Folder name is "Mosaic " followed by the local date and time as digits, under
                // the capture root.
                string folder = Path.Combine(owner.topFolderCapture, "Mosaic " + DateTime.Now.Year + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00") + DateTime.Now.Hour.ToString("00") + DateTime.Now.Minute.ToString("00") + DateTime.Now.Second.ToString("00"));
                Directory.CreateDirectory(folder);
                // Clips go either to a shared Videos folder under the capture root or to one
                // inside this mosaic's folder; owner.videoFolder is set either way and startVideo
                // uses it.
                if (owner.settingsForm.checkBoxVideos.Checked) 
                {
                    owner.videoFolder = owner.topFolderCapture + @"\Videos";
                    Directory.CreateDirectory(owner.videoFolder);
                }
                else
                {
                    owner.videoFolder = folder + @"\Videos";
                    Directory.CreateDirectory(owner.videoFolder);
                }
                return folder;
            }
            catch (Exception e)
            {
                owner.errorMessage(e.Message);
                owner.log(e.ToString());
                // Null is the failure result; the caller does not check it.
                return null;
            }
        }


        /// <summary>
        /// Runs once a second. Branches are tried in order: all clips done; recording still short
        /// of the clip length (count a second); not recording (start the next clip); recording long
        /// enough (stop the clip).
        /// </summary>
        private void timerMosaic_Tick(object sender, EventArgs e)
        {
            //this timer controls video clips segmentation only; notice that the scope slewing happens before video
            //capture so it does not need to be clipped.
            try
            {
                //Check if we have arrived at the end and the last clip has been completed or skipped
                if (((clip >= clipS) && (recordedTime >= numericUpDownVideoLength.Value) && capture) || ((clip >= clipS) && !capture))
                {
                    // Reached when the last clip has run its full length, or when clip has reached
                    // clipS with nothing recording, such as a skipped last clip.
                    owner.m_Previewer.StopCapture();
                    capture = false; //indicates that the current capture has finished

                    //Display the progress bar position
                    owner.toolStripProgressBar1.Value = 0;
                    timerMosaic.Stop();

                    //Slew to the next position ready to start again    
                    owner.statusMessage("Slewing telescope to mosaic centre....");
                    this.Refresh();
                    owner.scopeForm.calculateDeltaCoordinates();
                    // Returns to the mosaic centre, shifted by the scope form's current deltas.
                    owner.scopeForm.scope.SlewToCoordinates(centreRA + owner.scopeForm.deltaRA, centreDECL + owner.scopeForm.deltaDECL);

                    toolStripButtonStart.ForeColor = System.Drawing.Color.Green;
                    owner.statusMessage("Mosaic " + mosaic + " capture completed.");
                    // Cleared before the next start, so startCaptureMosaic or timerPause can start
                    // the next mosaic.
                    mosaicking = false;
                    owner.guideForm.restartGuiding();

                    //Save the current mosaicBitmap
                    for (int exp = 1; exp <= exposureS; exp++)
                    {
                        // One PNG per exposure, named with " X" and the exposure number.
                        string pngFile = Path.Combine(mosaicFolder, mosaicBaseName + " X" + exp + " preview.png");
                        mosPrev[exp].Save(pngFile, ImageFormat.Png);
                    }

                    // Number of the mosaic about to start; none starts once it passes the
                    // requested count.
                    mosaic++;
                    if (mosaic <= numericUpDownMosaics.Value)
                    {
                        // The pause timer is only started when the pause is above zero, which
                        // keeps its tick from dividing by zero.
                        if (numericUpDownPause.Value > 0)
                        {
                            pausedTime = 0;
                            timerPause.Start();
                        }
                        else
                        {
                            //Start another mosaic straight away
                            startCaptureMosaic();
                        }
                    }
                }

                //Count the number of seconds we have recorded
                else if ((recordedTime < numericUpDownVideoLength.Value) && capture)
                {
                    // recordedTime runs from 1 up to the clip length. With length 10 this branch
                    // runs nine times, showing 1 to 9, and the tenth tick stops the clip.
                    recordedTime++;
                    owner.statusMessage("Recorded " + (recordedTime - 1).ToString() + " seconds of " + numericUpDownVideoLength.Value);
                    // Progress as a fraction of the clip length; integer maths keeps the value
                    // within 0..Maximum.
                    owner.toolStripProgressBar1.Value = owner.toolStripProgressBar1.Maximum * (recordedTime - 1) / (int)numericUpDownVideoLength.Value;
                }

                //If we are not capturing, start the next clip
                //The timer enabled property will toggle every delay seconds, to prevent simultaneous capture events
                else if (!capture)
                {
                    // Clips count exposures fastest. With 3 exposures, clip 5 gives tile ceil(5/3)
                    // = 2 and exposure 5 − 3 = 2.
                    clip++;
                    if (checkBoxExposure.Checked)
                    {
                        // Integer division here would truncate, so the values are converted to
                        // double first.
                        tile = (int)Math.Ceiling((double)clip / (double)exposureS);
                        exposure = clip - (tile - 1) * exposureS;
                    }
                    else
                    {
                        tile = clip;
                        exposure = 1;
                    }
                    // Tiles go up a column first: with 3 rows, tile 5 gives column ceil(5/3) = 2
                    // and row 5 − 3 = 2.
                    col = (int)Math.Ceiling((double)tile / (double)rowS);
                    row = tile - (col - 1) * rowS;

                    owner.log("V" + clip + " E" + exposure + " T" + tile + " C" + col + " R" + row);

                    // startVideo stops and restarts the timer itself and decides whether the clip
                    // is recorded or skipped.
                    startVideo(clip);
                    toolStripStatusMosaic.Text = "Mos " + mosaic + " of " + numericUpDownMosaics.Value;
                    statusLabelRow.Text = "Row " + row + " of " + rowS;
                    toolStripStatusLabelCol.Text = "Col " + col + " of " + colS;
                    StatusLabelVideo.Text = "Vid " + clip + " of " + clipS;
                    toolStripStatusLabelExp.Text = "Exp " + exposure + " of " + exposureS;
                    this.Refresh();
                }

                //The current clip has been recorded, so stop it
                else if (capture)
                {
                    // Clip length reached on a clip that is not the last; the next tick starts the
                    // following clip.
                    owner.m_Previewer.StopCapture();
                    capture = false;
                    owner.toolStripProgressBar1.Value = 0;
                    // Only when mosaicking has been cleared while this clip was recording does the
                    // sequence end here, with previews saved.
                    if (!mosaicking)
                    {
                        //User has stopped it
                        timerMosaic.Stop();
                        toolStripButtonStart.ForeColor = System.Drawing.Color.Green;
                        owner.statusMessage("Mosaic capture terminated by user.");
                        for (int exp = 1; exp <= exposureS; exp++)
                        {
                            string pngFile = Path.Combine(mosaicFolder, mosaicBaseName + " X" + exp + " preview.png");
                            mosPrev[exp].Save(pngFile, ImageFormat.Png);
                        }
                    }
                }
            }

            catch (Exception f)
            {
                owner.errorMessage("timerMosaic "+f.Message);
                owner.log(f.ToString());
            }
        }


        /// <summary>
        /// Sets up one clip: on a tile's first exposure it slews and waits for the scope to settle,
        /// then snapshots the video into the preview. If the brightness is outside the limits the
        /// clip is skipped; otherwise recording starts.
        /// </summary>
        private void startVideo(int clip)
        {
            try
            {
                // Slew, settle and capture all block the UI thread; each normal exit restarts the
                // timer.
                timerMosaic.Stop();

                //Get the new exposure values
                if (checkBoxExposure.Checked && exposureS > 1)
                {
                    // Loads this exposure's camera settings and shows its own preview bitmap.
                    owner.exposureForm.loadExposure(exposure);
                    pictureBox1.Image = mosPrev[exposure];
                }

                //Slew to the new centre if this is the first in the exposure set
                if (exposure == 1)
                {
                    // Only exposure 1 moves the scope; later exposures of a tile reuse the same
                    // position.
                    owner.scopeForm.calculateDeltaCoordinates();

                    // Spacing puts the first and last tile centres on the mosaic edges: 0.04 h
                    // over 4 columns gives 0.04 / 3. colS and rowS are at least 2, so the divisor
                    // is never 0.
                    double tileWidth = mosaicWidth / (colS - 1);
                    double tileHeight = mosaicHeight / (rowS - 1);
                    owner.log("tileWidth, tileHeight = " + tileWidth.ToString("0.000000") + ", " + tileHeight.ToString("0.000000"));

                    //Get the RA and DEC for the required tile
                    double tileRA = centreRA;
                    double tileDECL = centreDECL;

                    // In the RA line below, column 1 sits half a width before the centre and
                    // column colS half a width after it, stretched by 1/cos(dec). Column 2 of 4:
                    // 0.02 − 0.01333 = 0.00667 h, and at dec 60° the result is centre − 0.01333 h.
                    owner.log("Tile centre raw = " + tileRA.ToString("0.00000000") + ", " + tileDECL.ToString("0.00000000"));

                    //First divide by the cosine of the centre declination to correct for spherical distortions
                    tileRA = tileRA - ((0.5 * mosaicWidth - ((col - 1) * tileWidth)) / Math.Cos(Math.PI * centreDECL / 180));
                    // Row 1 is at the low-declination edge and each row adds one tileHeight.
                    tileDECL = tileDECL - (0.5 * mosaicHeight) + ((row - 1) * tileHeight);

                    owner.log("Tile centre cos = " + tileRA.ToString("0.00000000") + ", " + tileDECL.ToString("0.00000000"));

                    //Then correct for drift due to clock 
                    tileRA = tileRA + owner.scopeForm.deltaRA;
                    // The scope form's deltas, calculated just above, are added after the
                    // spherical correction.
                    tileDECL = tileDECL + owner.scopeForm.deltaDECL;

                    owner.log("Tile centre drift = " + tileRA.ToString("0.00000000") + ", " + tileDECL.ToString("0.00000000"));

                    //Slew the telescope to the tile position and wait for it to settle
                    owner.statusMessage("Slewing telescope to next tile....");
                    this.Refresh();
                    // The settle time is passed to Thread.Sleep, so it is taken as milliseconds.
                    owner.scopeForm.gotoCoordinates(tileRA, tileDECL);
                    owner.statusMessage("Finished slewing telescope - scope settling.");
                    this.Refresh();
                    System.Threading.Thread.Sleep((int)owner.scopeForm.numericUpDownSettleTime.Value);
                    owner.statusMessage("Finished settling telescope.");
                    this.Refresh();
                }

                //Take a snapshot prior to recording 
                Bitmap snapShot = (Bitmap)owner.sc.CaptureWindow(owner.pictureBoxVideo.Handle);

                //Optionally store it as PNG?
                if (owner.settingsForm.checkBoxSnapshots.Checked == true)
                {
                    //Don't think jpg has enough colour depth
                    string picFile = Path.Combine(imageFolder, this.mosaicBaseName + " X" + exposure + " c" + col.ToString("00") + "r" + row.ToString("00") + " .png");
                    // Snapshot name carries exposure, column and row as two digits, so files sort
                    // by tile.
                    snapShot.Save(picFile, ImageFormat.Png);
                }

                //Add the snapshot to the mosaic preview
                drawBitmap(exposure, col, row, snapShot);

                //Extra testing if this is an exposure set - skip colour capture if too dark or bright
                if (checkBoxExposure.Checked && owner.histogram.getMean(snapShot) > (double)owner.exposureForm.numericUpDownSkipHi.Value)
                {
                    // Brightness limits apply only when exposure sets are enabled. A skipped clip
                    // leaves capture false, so the next tick moves on, or ends the mosaic if it
                    // was the last clip.
                    owner.warningMessage("Video is brighter than high cutoff level - no capture.");
                    // Yellow tile marks too bright and blue too dark, painted over the snapshot
                    // just drawn.
                    drawTile(exposure, col, row, Color.Yellow);
                    snapShot.Dispose();
                    // No clip is recorded, and recordedTime keeps its old value.
                    capture = false;
                    timerMosaic.Start();
                    return;
                }

                else if (checkBoxExposure.Checked && owner.histogram.getMean(snapShot) < (double)owner.exposureForm.numericUpDownSkipLo.Value)
                {
                    owner.warningMessage("Video is darker than low cutoff level - no capture.");
                    drawTile(exposure, col, row, Color.Blue);
                    snapShot.Dispose();
                    capture = false;
                    timerMosaic.Start();
                    return;
                }

                // The snapshot has been copied into the preview, so it can be released before
                // recording.
                snapShot.Dispose();

                //Now set up the filenames and start the video clip            
                string aviFile = owner.videoFolder + "\\" + mosaicBaseName + " X" + exposure + " c" + col.ToString("00") + "r" + row.ToString("00") + ".avi";

                owner.log("Video folder = " + owner.videoFolder);
                // The AVI name matches the snapshot name and goes into the folder chosen by
                // createMosaicFolder.
                owner.m_Previewer.SetNextFilename(aviFile);
                owner.statusMessage("Capturing " + aviFile);
                owner.m_Previewer.StartCapture();
                // Starts at 1 so the clip stops when it reaches the length, as traced in the tick.
                recordedTime = 1; //indicates that the recording time may be counting
                // The Forms timer ticks on this UI thread, so capture is set before any tick can
                // run.
                timerMosaic.Start();
                capture = true; //indicates recording

            }
            catch (Exception f)
            {
                owner.errorMessage("Mosaic startVideo: "+ f.Message);
                owner.log(f.ToString());
            }
        }


        private void toolStripButtonSTOP_Click(object sender, EventArgs e)
        {
            try
            {
                owner.allStop();
            }
            catch (Exception f)
            {
                owner.errorMessage(f.Message);
                owner.log(f.ToString());
            }
        }


        private void Mosaic_MouseEnter(object sender, EventArgs e)
        {
            // Both mouse-enter handlers give this panel focus when the pointer moves onto it.
            this.Focus();
        }


        private void toolStrip1_MouseEnter(object sender, EventArgs e)
        {
            this.Focus();
        }


        private void reDraw()
        {
            try
            {
                // Progress bar fills the strip beside its label with a 15-pixel margin.
                toolStripProgressBarLevel.Width = statusStrip2.Width - toolStripStatusLabelLevel.Width - 15;
                pictureBox1.Width = this.ClientSize.Width - numericUpDownHeight.Right - 15;
                // Keeps the picture box at the same aspect as the preview bitmap: for 4 columns, 3
                // rows and 640×480 video, height is 0.5625 of width.
                pictureBox1.Height = pictureBox1.Width * owner.videoHeight * rowS / (colS * owner.videoWidth);
                this.Refresh();
            }
            catch (Exception e)
            {
                owner.errorMessage("reDraw " + e.Message);
                owner.log(e.ToString());
            }

        }


        private void timerPause_Tick(object sender, EventArgs e)
        {
            try
            {
                // With a 5-second pause, ticks 1–5 count down 5 to 1 and tick 6 starts the next
                // mosaic.
                pausedTime++;
                // The comparison is strict, so the wait lasts one tick longer than the set value.
                if (pausedTime > numericUpDownPause.Value)
                {
                    //Finished waiting
                    owner.toolStripProgressBar1.Value = 0;
                    timerPause.Stop();
                    pausedTime = 0;
                    startCaptureMosaic();
                }
                else
                {
                    //Still waiting
                    owner.statusMessage("Paused between mosaics, " + ((int)numericUpDownPause.Value - pausedTime + 1) + " seconds before start of next mosaic.");
                    // The bar starts full at tick 1 and shrinks each second.
                    owner.toolStripProgressBar1.Value = owner.toolStripProgressBar1.Maximum * ((int)numericUpDownPause.Value - pausedTime + 1) / (int)numericUpDownPause.Value;
                }
            }
            catch (Exception f)
            {
                owner.errorMessage(f.Message);
                owner.log(f.ToString());
            }
        }


        private void Mosaic_Resize(object sender, EventArgs e)
        {
            try
            {
                reDraw();
            }
            catch (Exception f)
            {
                owner.errorMessage(f.Message);
                owner.log(f.ToString());
            }
        }


        private void Mosaic_Load(object sender, EventArgs e)
        {
            try
            {
                createBitmaps();
                reDraw();
            }
            catch (Exception f)
            {
                owner.errorMessage(f.Message);
                owner.log(f.ToString());
            }
        }


        /// <summary>
        /// Stops a running mosaic, or the wait before the next one: aborts the slew and capture,
        /// clears both timers, saves the previews and restarts guiding.
        /// </summary>
        public void toolStripButtonAbort_Click(object sender, EventArgs e)
        {
            try
            {
                // Does nothing when no mosaic is running or waiting for the next one.
                if (!mosaicking && !timerPause.Enabled) return;

                //Stop mosaic capture
                SystemSounds.Beep.Play();
                owner.warningMessage("Mosaic aborted - please touch nothing until this message disappears!");
                this.Refresh();
                // scope is used without a null check; an exception ends in the catch below.
                owner.scopeForm.scope.AbortSlew();
                owner.m_Previewer.StopCapture();

                //Stop this video
                mosaicking = false;
                // Both timers are stopped so neither a pending clip nor a pending mosaic can
                // start.
                timerMosaic.Stop();
                timerPause.Stop();

                //Save the temporary mosaicBitmap using non-lossy compression
                for (int i = 1; i <= exposureS; i++)
                {
                    // Saved under the current base name, so during a pause between mosaics this
                    // rewrites the finished mosaic's previews.
                    string pngFile = Path.Combine(mosaicFolder, mosaicBaseName + " X" + i + " preview.png");
                    mosPrev[i].Save(pngFile, ImageFormat.Png);
                }

                // Blocks the UI for two seconds while the warning is shown.
                System.Threading.Thread.Sleep(2000);
                toolStripButtonStart.ForeColor = System.Drawing.Color.Green;
                owner.statusMessage("Mosaic capture aborted.");
                owner.guideForm.restartGuiding();
                this.Refresh();
            }
            catch (Exception f)
            {
                owner.errorMessage(f.Message);
                owner.log(f.ToString());
            }
        }


        private void Mosaic_Shown(object sender, EventArgs e)
        {
            try
            {
                if (firstShow)
                {
                    // Only the first showing places the panel near the main form's right edge;
                    // later shows keep the user's position.
                    this.Left = owner.Right - this.Width - 40;
                    this.Top = 100;
                    this.Refresh();
                    firstShow = false;
                }
            }
            catch (Exception f)
            {
                owner.errorMessage(f.Message);
                owner.log(f.ToString());
            }
        }


        private void toolStripButtonPause_Click(object sender, EventArgs e)
        {
            try
            {
                if (owner.scopeForm.scope != null)
                {
                    // Syncs the mount to RA 10, Dec 0 when a scope is connected.
                    owner.scopeForm.scope.SyncToCoordinates(10,0);
                    owner.statusMessage("Synced to 10, 0");
                }
            }
            catch (Exception f)
            {
                owner.errorMessage(f.Message);
                owner.log(f.ToString());
            }
        }


        private void toolStripButtonStopMosaic_Click(object sender, EventArgs e)
        {

        }


    }
}
