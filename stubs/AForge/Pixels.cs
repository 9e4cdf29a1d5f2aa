// Replacement for the image library that GuideForm, GuideForm2 and Mosaic call: copying of locked
// pixels to and from byte arrays, shared by the filters and the template matching. Own code, only
// what the program calls.
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace AForge.Imaging
{
    /// <summary>
    /// Moves pixels between a bitmap and a byte array whose rows follow each other with no padding.
    /// </summary>
    internal static class Pixels
    {
        /// <summary>
        /// Copies the pixels of the area r of b, row after row.
        /// </summary>
        internal static byte[] Read(Bitmap b, Rectangle r)
        {
            // libgdiplus misplaces rows when it unlocks part of an 8bpp indexed image, so that
            // format is locked whole.
            Rectangle locked = b.PixelFormat == PixelFormat.Format8bppIndexed ? new Rectangle(0, 0, b.Width, b.Height) : r;
            BitmapData d = b.LockBits(locked, ImageLockMode.ReadOnly, b.PixelFormat);
            int bpp = Image.GetPixelFormatSize(b.PixelFormat) / 8, row = r.Width * bpp;
            byte[] a = new byte[row * r.Height];
            for (int y = 0; y < r.Height; y++)
            {
                Marshal.Copy(d.Scan0 + (r.Y - locked.Y + y) * d.Stride + (r.X - locked.X) * bpp, a, y * row, row);
            }
            b.UnlockBits(d);
            return a;
        }

        /// <summary>
        /// Writes the rows in a over the whole of b.
        /// </summary>
        internal static void Write(Bitmap b, byte[] a)
        {
            BitmapData d = b.LockBits(new Rectangle(0, 0, b.Width, b.Height), ImageLockMode.WriteOnly, b.PixelFormat);
            int row = a.Length / b.Height;
            for (int y = 0; y < b.Height; y++)
            {
                Marshal.Copy(a, y * row, d.Scan0 + y * d.Stride, row);
            }
            b.UnlockBits(d);
        }
    }
}
