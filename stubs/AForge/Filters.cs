// Replacement for the image library that GuideForm, GuideForm2 and Mosaic call: the greyscale,
// threshold and greyscale-to-colour filters GuideForm2 runs before matching. Own code, only what
// the program calls.
using System.Drawing;
using System.Drawing.Imaging;

namespace AForge.Imaging.Filters
{
    /// <summary>
    /// Turns a 24bpp colour image into an 8bpp greyscale one.
    /// </summary>
    public class Grayscale
    {
        private readonly double cr, cg, cb;

        /// <summary>
        /// Each grey value will be cr * R + cg * G + cb * B.
        /// </summary>
        public Grayscale(double cr, double cg, double cb)
        {
            this.cr = cr;
            this.cg = cg;
            this.cb = cb;
        }

        /// <summary>
        /// Returns a new 8bpp image with a grey palette, rounded to the nearest level.
        /// </summary>
        public Bitmap Apply(Bitmap image)
        {
            byte[] bgr = Pixels.Read(image, new Rectangle(0, 0, image.Width, image.Height));
            byte[] grey = new byte[bgr.Length / 3];
            for (int i = 0; i < grey.Length; i++)
            {
                grey[i] = (byte)System.Math.Min(255, cr * bgr[3 * i + 2] + cg * bgr[3 * i + 1] + cb * bgr[3 * i] + 0.5);
            }
            Bitmap result = new Bitmap(image.Width, image.Height, PixelFormat.Format8bppIndexed);
            ColorPalette palette = result.Palette;
            for (int i = 0; i < 256; i++)
            {
                palette.Entries[i] = Color.FromArgb(i, i, i);
            }
            result.Palette = palette;
            Pixels.Write(result, grey);
            return result;
        }
    }

    /// <summary>
    /// Makes an 8bpp image black and white.
    /// </summary>
    public class Threshold
    {
        private readonly int threshold;

        /// <summary>
        /// Levels at or above threshold will become 255, the others 0.
        /// </summary>
        public Threshold(int threshold)
        {
            this.threshold = threshold;
        }

        /// <summary>
        /// Changes the 8bpp image itself.
        /// </summary>
        public void ApplyInPlace(Bitmap image)
        {
            byte[] grey = Pixels.Read(image, new Rectangle(0, 0, image.Width, image.Height));
            for (int i = 0; i < grey.Length; i++)
            {
                grey[i] = grey[i] >= threshold ? (byte)255 : (byte)0;
            }
            Pixels.Write(image, grey);
        }
    }

    /// <summary>
    /// Turns an 8bpp greyscale image back into 24bpp colour.
    /// </summary>
    public class GrayscaleToRGB
    {
        /// <summary>
        /// Returns a new 24bpp image with R, G and B all equal to the grey level.
        /// </summary>
        public Bitmap Apply(Bitmap image)
        {
            byte[] grey = Pixels.Read(image, new Rectangle(0, 0, image.Width, image.Height));
            byte[] bgr = new byte[grey.Length * 3];
            for (int i = 0; i < grey.Length; i++)
            {
                bgr[3 * i] = bgr[3 * i + 1] = bgr[3 * i + 2] = grey[i];
            }
            Bitmap result = new Bitmap(image.Width, image.Height, PixelFormat.Format24bppRgb);
            Pixels.Write(result, bgr);
            return result;
        }
    }
}
