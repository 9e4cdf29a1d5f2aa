// Replacement for the image library that GuideForm, GuideForm2 and Mosaic call: filled and outlined
// rectangles drawn into locked 24bpp bitmap data. Own code, only what the program calls.
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace AForge.Imaging
{
    /// <summary>
    /// Draws into 24bpp bitmap data that the caller has locked, clipped to the image.
    /// </summary>
    public static class Drawing
    {
        /// <summary>
        /// Fills the part of rectangle that lies inside the image with color.
        /// </summary>
        public static void FillRectangle(BitmapData imageData, Rectangle rectangle, Color color)
        {
            // The method named Rectangle below hides the type in expressions, hence the full name.
            Rectangle r = System.Drawing.Rectangle.Intersect(rectangle, new Rectangle(0, 0, imageData.Width, imageData.Height));
            byte[] row = new byte[r.Width * 3];
            for (int i = 0; i < row.Length; i += 3)
            {
                row[i] = color.B;
                row[i + 1] = color.G;
                row[i + 2] = color.R;
            }
            for (int y = r.Top; y < r.Bottom; y++)
            {
                Marshal.Copy(row, 0, imageData.Scan0 + y * imageData.Stride + r.X * 3, row.Length);
            }
        }

        /// <summary>
        /// Draws the one-pixel outline of rectangle with color.
        /// </summary>
        public static void Rectangle(BitmapData imageData, Rectangle rectangle, Color color)
        {
            int x = rectangle.X, y = rectangle.Y, w = rectangle.Width, h = rectangle.Height;
            FillRectangle(imageData, new Rectangle(x, y, w, 1), color);
            FillRectangle(imageData, new Rectangle(x, y + h - 1, w, 1), color);
            FillRectangle(imageData, new Rectangle(x, y, 1, h), color);
            FillRectangle(imageData, new Rectangle(x + w - 1, y, 1, h), color);
        }
    }
}
