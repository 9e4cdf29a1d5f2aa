using System;
using System.Drawing;
using System.Drawing.Imaging;
using AForge.Imaging;
using Xunit;

namespace DSR3.Tests
{
    /// <summary>
    /// myTemplateMatch on two cores, with a star cut from one frame and looked for in the next.
    /// </summary>
    public class TemplateMatchTests
    {
        // The template is 21 x 21 around a star at (50, 40); the search zone adds 15 px each side.
        private static readonly Rectangle TemplateBox = new Rectangle(40, 30, 21, 21);
        private static readonly Rectangle SearchZone = new Rectangle(25, 15, 51, 51);

        /// <summary>
        /// A dark 24bpp frame with a Gaussian star of the given peak centred on (x, y).
        /// </summary>
        private static Bitmap Frame(int x, int y, int peak)
        {
            Bitmap frame = new Bitmap(120, 100, PixelFormat.Format24bppRgb);
            for (int v = 0; v < frame.Height; v++)
            {
                for (int u = 0; u < frame.Width; u++)
                {
                    int level = 10 + (int)(peak * Math.Exp(-((u - x) * (u - x) + (v - y) * (v - y)) / 18.0));
                    frame.SetPixel(u, v, Color.FromArgb(level, level, level * 9 / 10));
                }
            }
            return frame;
        }

        [Fact]
        public void FindsTheStarAtItsOffset()
        {
            Bitmap template = Frame(50, 40, 240).Clone(TemplateBox, PixelFormat.Format24bppRgb);
            TemplateMatch[] m = new myTemplateMatch(0.9f).ProcessImage(Frame(57, 36, 240), template, SearchZone, 2);

            Assert.NotEmpty(m);
            Assert.Equal(new Point(TemplateBox.X + 7, TemplateBox.Y - 4), m[0].Rectangle.Location);
            Assert.Equal(TemplateBox.Size, m[0].Rectangle.Size);
        }

        [Fact]
        public void FindsNothingAboveTheBestSimilarity()
        {
            // The moved star is dimmer, so no position is an exact copy of the template.
            Bitmap template = Frame(50, 40, 240).Clone(TemplateBox, PixelFormat.Format24bppRgb);
            TemplateMatch[] m = new myTemplateMatch(1.0f).ProcessImage(Frame(57, 36, 200), template, SearchZone, 2);

            Assert.Empty(m);
        }
    }
}
