using System.Drawing;
using System.Windows.Forms;

namespace DSR3
{
    /// <summary>
    /// Target chooser for GuideForm2, shown by its Target button: the loupe with the search square
    /// widened by numericUpDownDrift, and three keys. G guides and M monitors; C calibrates.
    /// </summary>
    public class Loupe2 : Loupe
    {
        private GuideForm2 guideForm2;

        protected override int target { get { return (int)guideForm2.numericUpDownTarget.Value; } }
        protected override int drift { get { return (int)guideForm2.numericUpDownDrift.Value; } }

        public Loupe2(GuideForm2 guideForm2) : base("Point at the star: G guide, M monitor, C calibrate, Esc hide")
        {
            this.guideForm2 = guideForm2;
        }

        protected override void report(System.Exception ex)
        {
            guideForm2.errorMessage(ex);
        }

        /// <summary>
        /// Monitoring must be set before startGuiding, which reads it to skip the telescope checks;
        /// the guide timer reads it on every tick to leave the mount alone. Only Stop clears it,
        /// so G clears it too.
        /// </summary>
        protected override bool start(Keys key, Point p)
        {
            if (key != Keys.G && key != Keys.M && key != Keys.C) return false;
            guideForm2.xOriginal = p.X;
            guideForm2.yOriginal = p.Y;
            hideForGrab();
            if (key == Keys.C)
            {
                guideForm2.calibrate();
                return true;
            }
            guideForm2.monitoring = key == Keys.M;
            guideForm2.startGuiding();
            return true;
        }
    }
}
