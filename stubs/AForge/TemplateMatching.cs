// Replacement for the image library that GuideForm, GuideForm2 and Mosaic call: exhaustive template
// matching by sum of absolute differences. Own code, only what the program calls. The program's
// myTemplateMatch (assembly DSR3) reuses TemplateSearch to score rows on several threads.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("DSR3")]

namespace AForge.Imaging
{
    /// <summary>
    /// Where a template was found and how alike the two were.
    /// </summary>
    public class TemplateMatch
    {
        internal TemplateMatch(Rectangle rectangle, float similarity)
        {
            Rectangle = rectangle;
            Similarity = similarity;
        }

        /// <summary>
        /// The template-sized rectangle at the match.
        /// </summary>
        public Rectangle Rectangle { get; }

        /// <summary>
        /// 1 for identical pixels, down to 0.
        /// </summary>
        public float Similarity { get; }
    }

    /// <summary>
    /// Tries the template at every position of a search zone.
    /// </summary>
    public class ExhaustiveTemplateMatching
    {
        private readonly float similarityThreshold;

        /// <summary>
        /// Matches below similarityThreshold (0 to 1) are left out.
        /// </summary>
        public ExhaustiveTemplateMatching(float similarityThreshold)
        {
            this.similarityThreshold = similarityThreshold;
        }

        /// <summary>
        /// Finds template in the searchZone of image (same format, 24bpp or 8bpp). Returns the
        /// matches at or above the threshold, each the best of its neighbourhood, best first;
        /// empty when none.
        /// </summary>
        public TemplateMatch[] ProcessImage(Bitmap image, Bitmap template, Rectangle searchZone)
        {
            TemplateSearch search = new TemplateSearch(image, template, searchZone);
            search.ScoreRows(0, search.Rows);
            return search.Select(similarityThreshold);
        }
    }

    /// <summary>
    /// One search: the pixels, the similarity of every candidate position and the choice of
    /// matches. Rows of positions can be scored on separate threads before Select.
    /// </summary>
    internal sealed class TemplateSearch
    {
        private readonly byte[] zonePixels, templatePixels;
        private readonly Rectangle zone;
        private readonly int bytesPerPixel, templateWidth, templateHeight;
        private readonly float[] similarity;

        /// <summary>Positions across, where the whole template fits in the zone.</summary>
        internal readonly int Columns;

        /// <summary>Positions down.</summary>
        internal readonly int Rows;

        /// <summary>
        /// Copies the search zone, clipped to the image, and the template.
        /// </summary>
        internal TemplateSearch(Bitmap image, Bitmap template, Rectangle searchZone)
        {
            zone = Rectangle.Intersect(searchZone, new Rectangle(0, 0, image.Width, image.Height));
            bytesPerPixel = Image.GetPixelFormatSize(image.PixelFormat) / 8;
            templateWidth = template.Width;
            templateHeight = template.Height;
            // System.Math in full: inside namespace AForge, Math means AForge.Math.
            Columns = System.Math.Max(0, zone.Width - templateWidth + 1);
            Rows = System.Math.Max(0, zone.Height - templateHeight + 1);
            similarity = new float[Columns * Rows];
            if (similarity.Length > 0)
            {
                zonePixels = Pixels.Read(image, zone);
                templatePixels = Pixels.Read(template, new Rectangle(0, 0, templateWidth, templateHeight));
            }
        }

        /// <summary>
        /// Scores the positions of rows from (inclusive) to to (exclusive):
        /// 1 - sum of absolute differences / (255 x pixels x channels).
        /// </summary>
        internal void ScoreRows(int from, int to)
        {
            int zoneRow = zone.Width * bytesPerPixel, templateRow = templateWidth * bytesPerPixel;
            double worst = 255.0 * templateRow * templateHeight;
            for (int y = from; y < to; y++)
            {
                for (int x = 0; x < Columns; x++)
                {
                    long sum = 0;
                    for (int j = 0; j < templateHeight; j++)
                    {
                        int p = (y + j) * zoneRow + x * bytesPerPixel, q = j * templateRow;
                        for (int k = 0; k < templateRow; k++)
                        {
                            int d = zonePixels[p + k] - templatePixels[q + k];
                            sum += d < 0 ? -d : d;
                        }
                    }
                    similarity[y * Columns + x] = (float)(1 - sum / worst);
                }
            }
        }

        /// <summary>
        /// Keeps the positions at or above threshold that beat every other position within half a
        /// template each way (an equal score earlier in row order wins), sorted best first.
        /// </summary>
        internal TemplateMatch[] Select(float threshold)
        {
            List<TemplateMatch> matches = new List<TemplateMatch>();
            for (int i = 0; i < similarity.Length; i++)
            {
                float s = similarity[i];
                if (s < threshold)
                {
                    continue;
                }
                int x = i % Columns, y = i / Columns;
                int left = System.Math.Max(0, x - templateWidth / 2), right = System.Math.Min(Columns - 1, x + templateWidth / 2);
                int top = System.Math.Max(0, y - templateHeight / 2), bottom = System.Math.Min(Rows - 1, y + templateHeight / 2);
                bool best = true;
                for (int v = top; best && v <= bottom; v++)
                {
                    for (int u = left; u <= right; u++)
                    {
                        int n = v * Columns + u;
                        if (similarity[n] > s || (similarity[n] == s && n < i))
                        {
                            best = false;
                            break;
                        }
                    }
                }
                if (best)
                {
                    matches.Add(new TemplateMatch(new Rectangle(zone.X + x, zone.Y + y, templateWidth, templateHeight), s));
                }
            }
            return matches.OrderByDescending(m => m.Similarity).ToArray();
        }
    }
}
