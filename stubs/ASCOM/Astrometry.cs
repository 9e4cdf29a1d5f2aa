// Stand-in for the telescope platform's astrometry library: real low-precision work for the Sun
// and the Moon, only what the program calls.
using System;

namespace ASCOM.Astrometry
{
    /// <summary>Solar system bodies, by their platform numbers.</summary>
    public enum Body
    {
        Sun = 10,
        Moon = 11
    }

    /// <summary>Kinds of object.</summary>
    public enum ObjectType
    {
        MajorPlanetSunOrMoon = 0
    }

    /// <summary>Requested accuracy (the series used here have one accuracy).</summary>
    public enum Accuracy
    {
        Full = 0
    }

    /// <summary>A celestial object.</summary>
    public struct Object3
    {
        public string Name;
        public Body Number;
        public ObjectType Type;
    }

    /// <summary>An observer on the Earth's surface: degrees (east longitude positive), metres, mbar, °C.</summary>
    public struct OnSurface
    {
        public double Latitude;
        public double Longitude;
        public double Height;
        public double Pressure;
        public double Temperature;
    }
}

namespace ASCOM.Astrometry.NOVAS
{
    /// <summary>
    /// Delta T and topocentric places of the Sun and Moon.
    /// </summary>
    public class NOVAS3
    {
        private const double D = Math.PI / 180;
        private const double AuInEarthRadii = 149597870.7 / 6378.14;

        /// <summary>
        /// TT - UT in seconds for a Julian date: the Espenak and Meeus polynomials for 1986-2005,
        /// 2005-2050 and 2050-2150 (the last one also used outside its range).
        /// </summary>
        public double DeltaT(double tjd)
        {
            double y = 2000 + (tjd - 2451545.0) / 365.25, t = y - 2000, u = (y - 1820) / 100;
            if (y < 2005)
            {
                return 63.86 + t * (0.3345 + t * (-0.060374 + t * (0.0017275 + t * (0.000651814 + t * 0.00002373599))));
            }
            if (y < 2050)
            {
                return 62.92 + t * (0.32217 + t * 0.005589);
            }
            return -20 + 32 * u * u - 0.5628 * (2150 - y);
        }

        /// <summary>
        /// Topocentric RA (hours) and declination (degrees), of the date's equinox, and distance
        /// (AU) of the Sun or the Moon seen from position at the UT Julian date tjd. The Sun comes
        /// from the Astronomical Almanac's low-precision formulas (about 0.01°), the Moon from its
        /// low-precision lunar series (about 0.3°) with the parallax for the observer's place.
        /// Returns 0.
        /// </summary>
        public int LocalPlanet(double tjd, Object3 ssBody, double deltat, OnSurface position, Accuracy accuracy, ref double ra, ref double dec, ref double dis)
        {
            double n = tjd + deltat / 86400 - 2451545.0, T = n / 36525, eps = 23.439 - 0.0000004 * n;
            double lon, lat, r; // ecliptic degrees, geocentric distance in Earth radii
            if (ssBody.Number == Body.Moon)
            {
                lon = 218.32 + 481267.881 * T + 6.29 * Sin(135.0 + 477198.87 * T) - 1.27 * Sin(259.3 - 413335.36 * T)
                    + 0.66 * Sin(235.7 + 890534.22 * T) + 0.21 * Sin(269.9 + 954397.74 * T)
                    - 0.19 * Sin(357.5 + 35999.05 * T) - 0.11 * Sin(186.5 + 966404.03 * T);
                lat = 5.13 * Sin(93.3 + 483202.02 * T) + 0.28 * Sin(228.0 + 960400.89 * T)
                    - 0.28 * Sin(318.3 + 6003.15 * T) - 0.17 * Sin(217.6 - 407332.21 * T);
                double parallax = 0.9508 + 0.0518 * Cos(135.0 + 477198.87 * T) + 0.0095 * Cos(259.3 - 413335.36 * T)
                    + 0.0078 * Cos(235.7 + 890534.22 * T) + 0.0028 * Cos(269.9 + 954397.74 * T);
                r = 1 / Sin(parallax);
            }
            else
            {
                double g = 357.528 + 0.9856003 * n;
                lon = 280.460 + 0.9856474 * n + 1.915 * Sin(g) + 0.020 * Sin(2 * g);
                lat = 0;
                r = (1.00014 - 0.01671 * Cos(g) - 0.00014 * Cos(2 * g)) * AuInEarthRadii;
            }
            // Geocentric equatorial rectangular place, in Earth radii.
            double xe = r * Cos(lat) * Cos(lon), ye = r * Cos(lat) * Sin(lon), ze = r * Sin(lat);
            double x = xe, y = ye * Cos(eps) - ze * Sin(eps), z = ye * Sin(eps) + ze * Cos(eps);
            // Less the observer's place on the rotating Earth (WGS-84-like flattening).
            double lst = Lst(tjd, position.Longitude) * 15, u = Math.Atan(0.99664719 * Math.Tan(position.Latitude * D)) / D;
            double h = position.Height / 6378140;
            double rhoCos = Cos(u) + h * Cos(position.Latitude), rhoSin = 0.99664719 * Sin(u) + h * Sin(position.Latitude);
            x -= rhoCos * Cos(lst);
            y -= rhoCos * Sin(lst);
            z -= rhoSin;
            ra = Hours(Math.Atan2(y, x) / D / 15);
            dec = Math.Atan2(z, Math.Sqrt(x * x + y * y)) / D;
            dis = Math.Sqrt(x * x + y * y + z * z) / AuInEarthRadii;
            return 0;
        }

        /// <summary>Local mean sidereal time in hours, for a UT Julian date and east longitude.</summary>
        internal static double Lst(double jdUt, double longitude)
        {
            return Hours(18.697374558 + 24.06570982441908 * (jdUt - 2451545.0) + longitude / 15);
        }

        internal static double Hours(double hours)
        {
            return (hours % 24 + 24) % 24;
        }

        private static double Sin(double degrees)
        {
            return Math.Sin(degrees * D);
        }

        private static double Cos(double degrees)
        {
            return Math.Cos(degrees * D);
        }
    }
}
