using System.Drawing;
using System.Threading.Tasks;

using AForge.Imaging;

namespace DSR3
{
    /// <summary>
    /// Exhaustive template matching with the candidate positions shared among several threads.
    /// For the same inputs it returns the same matches as AForge's ExhaustiveTemplateMatching,
    /// whose scoring and selection (TemplateSearch, visible to this assembly) it reuses.
    /// GuideForm2 takes it when the settings ask for more than one core.
    /// </summary>
    public class myTemplateMatch
    {
        private readonly float similarityThreshold;

        /// <summary>
        /// Matches below similarityThreshold (0 to 1) are left out.
        /// </summary>
        public myTemplateMatch(float similarityThreshold)
        {
            this.similarityThreshold = similarityThreshold;
        }

        /// <summary>
        /// Finds template in the searchZone of image. The rows of candidate positions are cut
        /// into cores bands, each scored on its own task; the matches are then chosen once, best
        /// first. A failing band's exception propagates to the caller.
        /// </summary>
        public TemplateMatch[] ProcessImage(Bitmap image, Bitmap template, Rectangle searchZone, int cores)
        {
            TemplateSearch search = new TemplateSearch(image, template, searchZone);
            Task[] bands = new Task[cores];
            for (int i = 0; i < cores; i++)
            {
                int from = search.Rows * i / cores, to = search.Rows * (i + 1) / cores;
                bands[i] = Task.Run(() => search.ScoreRows(from, to));
            }
            Task.WaitAll(bands);
            return search.Select(similarityThreshold);
        }
    }
}
