// Stand-in (not the telescope platform itself): where the simulated mount points, for the stand-in
// camera in stubs/DirectShowLib, which draws the sky round it. The two stand-ins meet only here.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("DirectShowLib")]

namespace ASCOM.DriverAccess
{
    internal static class SkyPointing
    {
        /// <summary>
        /// How far the simulated mount now points from where it pointed at its first connection, in
        /// degrees on the sky: east (RA, scaled by the cosine of the declination) and north. False,
        /// with zero offsets, while no mount has connected.
        /// </summary>
        internal static bool Offset(out double east, out double north)
        {
            double[] p = Mount.Pointing();
            east = Mount.Started ? Mount.Wrap(p[0] - Mount.Ra0) * 15 * System.Math.Cos(p[1] * System.Math.PI / 180) : 0;
            north = Mount.Started ? p[1] - Mount.Dec0 : 0;
            return Mount.Started;
        }
    }
}
