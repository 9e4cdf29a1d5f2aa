// Stand-in for the telescope platform's driver access: a simulated mount, not a driver. One mount,
// whose state lasts while the program runs, computes its position from the clock whenever asked
// and runs no threads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using ASCOM.Astrometry.NOVAS;
using ASCOM.DeviceInterface;
using ASCOM.Utilities;

namespace ASCOM.DriverAccess
{
    /// <summary>
    /// What every device has: the connection and the command passthrough.
    /// </summary>
    public class AscomDriver
    {
        /// <summary>Releases the driver; the simulated mount holds nothing to release.</summary>
        public void Dispose()
        {
        }

        public bool Connected
        {
            get { return Mount.Connected; }
            set { Mount.Change(() => Mount.Connect(value)); }
        }

        /// <summary>Sends a raw command; this device supports none.</summary>
        public virtual string CommandString(string command, bool raw)
        {
            throw new NotSupportedException("CommandString is not supported by this mount.");
        }
    }

    /// <summary>
    /// The simulated mount: "Simulator.Telescope" is a German equatorial mount and
    /// "Celestron.Telescope" an alt-az one that also takes the axis-rate passthrough.
    /// </summary>
    public class Telescope : AscomDriver
    {
        private readonly bool altAz;

        public Telescope(string id)
        {
            if (Array.IndexOf(Chooser.Ids, id) < 0)
            {
                throw new Exception("Unable to create the driver for '" + id + "'.");
            }
            altAz = id == "Celestron.Telescope";
        }

        public AlignmentModes AlignmentMode { get { return altAz ? AlignmentModes.algAltAz : AlignmentModes.algGermanPolar; } }
        public string Name { get { return altAz ? "Simulated alt-az mount" : "Simulated German mount"; } }
        public string Description { get { return Name + " (stand-in, no hardware)"; } }
        public string DriverInfo { get { return "Stand-in simulated mount"; } }
        public string DriverVersion { get { return "1.0"; } }
        public short InterfaceVersion { get { return 3; } }
        public EquatorialCoordinateType EquatorialSystem { get { return EquatorialCoordinateType.equTopocentric; } }
        public double FocalLength { get { return 0.8; } }
        public double ApertureDiameter { get { return 0.1; } }
        public double ApertureArea { get { return Math.PI * 0.05 * 0.05; } }
        public bool AtHome { get { return false; } }
        public bool AtPark { get { return false; } }
        public bool DoesRefraction { get { return false; } }
        public PierSide SideOfPier { get { return altAz ? PierSide.pierUnknown : PierSide.pierEast; } }
        public short SlewSettleTime { get { return 0; } }
        public ArrayList SupportedActions { get { return new ArrayList(); } }
        public ITrackingRates TrackingRates { get { return new AllRates(); } }

        /// <summary>Every drive rate, numbered from one as the platform's collection is.</summary>
        private class AllRates : ITrackingRates
        {
            private readonly DriveRates[] rates = (DriveRates[])Enum.GetValues(typeof(DriveRates));
            public int Count { get { return rates.Length; } }
            public DriveRates this[int index] { get { return rates[index - 1]; } }
        }

        public bool CanFindHome { get { return false; } }
        public bool CanPark { get { return false; } }
        public bool CanPulseGuide { get { return true; } }
        public bool CanSetDeclinationRate { get { return true; } }
        public bool CanSetGuideRates { get { return true; } }
        public bool CanSetPark { get { return false; } }
        public bool CanSetPierSide { get { return false; } }
        public bool CanSetRightAscensionRate { get { return true; } }
        public bool CanSetTracking { get { return true; } }
        public bool CanSlew { get { return true; } }
        public bool CanSlewAltAz { get { return false; } }
        public bool CanSlewAltAzAsync { get { return false; } }
        public bool CanSlewAsync { get { return false; } }
        public bool CanSync { get { return true; } }
        public bool CanSyncAltAz { get { return false; } }
        public bool CanUnpark { get { return false; } }

        public double RightAscension { get { return Mount.Pointing()[0]; } }
        public double Declination { get { return Mount.Pointing()[1]; } }
        public double Altitude { get { return Mount.Pointing()[2]; } }
        public double Azimuth { get { return Mount.Pointing()[3]; } }
        public double SiderealTime { get { return Mount.Lst(DateTime.UtcNow); } }
        public bool Slewing { get { return Mount.Slewing; } }
        public bool IsPulseGuiding { get { return DateTime.UtcNow < Mount.PulseRaEnd || DateTime.UtcNow < Mount.PulseDecEnd; } }

        /// <summary>Offset from the tracking rate, in seconds of RA per second.</summary>
        public double RightAscensionRate
        {
            get { return Mount.RaRate; }
            set { Mount.Change(() => Mount.RaRate = value); }
        }

        /// <summary>Arcseconds per second.</summary>
        public double DeclinationRate
        {
            get { return Mount.DecRate; }
            set { Mount.Change(() => Mount.DecRate = value); }
        }

        /// <summary>Degrees per second.</summary>
        public double GuideRateRightAscension
        {
            get { return Mount.GuideRa; }
            set { Mount.GuideRa = value; }
        }

        /// <summary>Degrees per second.</summary>
        public double GuideRateDeclination
        {
            get { return Mount.GuideDec; }
            set { Mount.GuideDec = value; }
        }

        /// <summary>Turning tracking on ends the alt-az axis moves; turning it off keeps them.</summary>
        public bool Tracking
        {
            get { return Mount.Tracking; }
            set { Mount.Change(() => { Mount.Tracking = value; if (value) { Mount.AzRate = Mount.AltRate = 0; } }); }
        }

        public DriveRates TrackingRate
        {
            get { return Mount.Rate; }
            set { Mount.Rate = value; }
        }

        public DateTime UTCDate
        {
            get { return DateTime.UtcNow + Mount.ClockOffset; }
            set { Mount.ClockOffset = value.ToUniversalTime() - DateTime.UtcNow; }
        }

        public double SiteLatitude
        {
            get { return Mount.Latitude; }
            set { Mount.Change(() => Mount.Latitude = value); }
        }

        public double SiteLongitude
        {
            get { return Mount.Longitude; }
            set { Mount.Change(() => Mount.Longitude = value); }
        }

        public double SiteElevation
        {
            get { return Mount.Elevation; }
            set { Mount.Elevation = value; }
        }

        /// <summary>Moves at the guide rate for duration milliseconds; returns at once.</summary>
        public void PulseGuide(GuideDirections direction, int duration)
        {
            Mount.Change(() =>
            {
                DateTime end = Mount.T.AddMilliseconds(duration);
                if (direction == GuideDirections.guideEast || direction == GuideDirections.guideWest)
                {
                    Mount.PulseRa = direction == GuideDirections.guideEast ? Mount.GuideRa : -Mount.GuideRa;
                    Mount.PulseRaEnd = end;
                }
                else
                {
                    Mount.PulseDec = direction == GuideDirections.guideNorth ? Mount.GuideDec : -Mount.GuideDec;
                    Mount.PulseDecEnd = end;
                }
            });
        }

        /// <summary>Slews to RA (hours) and declination (degrees) and returns once there.</summary>
        public void SlewToCoordinates(double rightAscension, double declination)
        {
            double ms = 0;
            Mount.Change(() =>
            {
                Mount.FromRa = Mount.Ra;
                Mount.FromDec = Mount.Dec;
                Mount.Ra = NOVAS3.Hours(rightAscension);
                Mount.Dec = declination;
                double distance = Math.Max(Math.Abs(Mount.Wrap(Mount.Ra - Mount.FromRa)) * 15, Math.Abs(Mount.Dec - Mount.FromDec));
                ms = Mount.SlewMs = Math.Min(1000, 100 + 10 * distance);
                Mount.SlewStart = Mount.T;
                Mount.Slewing = true;
            });
            while (Mount.Slewing && (DateTime.UtcNow - Mount.SlewStart).TotalMilliseconds < ms)
            {
                Thread.Sleep(10);
            }
            Mount.Change(() => Mount.Slewing = false);
        }

        /// <summary>Stops a slew where the mount then is.</summary>
        public void AbortSlew()
        {
            Mount.Change(() => Mount.StopSlew());
        }

        /// <summary>Sets the pointing without moving.</summary>
        public void SyncToCoordinates(double rightAscension, double declination)
        {
            Mount.Change(() =>
            {
                Mount.Ra = NOVAS3.Hours(rightAscension);
                Mount.Dec = declination;
            });
        }

        /// <summary>
        /// The alt-az mount takes the axis-rate passthrough "P", 3, axis (16 azimuth, 17 altitude),
        /// direction (6 positive, 7 negative), rate high and low bytes in quarter arcseconds per
        /// second, 0, 0; the rate holds until a zero rate arrives. Anything else throws.
        /// </summary>
        public override string CommandString(string command, bool raw)
        {
            if (!altAz || command.Length != 8 || command[0] != 'P' || command[1] != 3 || command[2] < 16 || command[2] > 17 || command[3] < 6 || command[3] > 7)
            {
                return base.CommandString(command, raw);
            }
            double rate = (command[3] == 6 ? 1 : -1) * (command[4] * 256 + command[5]) / 4.0 / 3600;
            Mount.Change(() =>
            {
                if (command[2] == 16)
                {
                    Mount.AzRate = rate;
                }
                else
                {
                    Mount.AltRate = rate;
                }
            });
            return "#";
        }

        /// <summary>A small modal dialog that edits the site.</summary>
        public void SetupDialog()
        {
            using (SmallDialog dialog = new SmallDialog("Simulated mount site", 80))
            {
                NumericUpDown latitude = dialog.AddField("Latitude (°)", 0, -90, 90, Mount.Latitude);
                NumericUpDown longitude = dialog.AddField("Longitude (° east)", 1, -180, 180, Mount.Longitude);
                NumericUpDown elevation = dialog.AddField("Elevation (m)", 2, -500, 9000, Mount.Elevation);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    SiteLatitude = (double)latitude.Value;
                    SiteLongitude = (double)longitude.Value;
                    SiteElevation = (double)elevation.Value;
                }
            }
        }
    }

    /// <summary>
    /// The one simulated mount's state. The pointing (Ra, Dec) holds at time T; Pointing adds the
    /// motion since T, and Change folds that motion in before any state changes. During a slew,
    /// Ra and Dec hold the target and the pointing runs from FromRa and FromDec towards it.
    /// </summary>
    internal static class Mount
    {
        private const double D = Math.PI / 180;
        private const double SiderealPerSolar = 1.00273790935;
        private static readonly object Sync = new object();

        internal static bool Connected, Started, Tracking = true, Slewing;
        internal static double Ra0, Dec0, Ra, Dec, FromRa, FromDec, SlewMs;
        internal static DateTime T, SlewStart;
        internal static DriveRates Rate = DriveRates.driveSidereal;
        internal static double RaRate, DecRate, AzRate, AltRate, PulseRa, PulseDec;
        internal static DateTime PulseRaEnd, PulseDecEnd;
        internal static double GuideRa = 0.5 * 0.004178, GuideDec = 0.5 * 0.004178;
        internal static double Latitude = 51.5, Longitude = 0, Elevation = 50;
        internal static TimeSpan ClockOffset;

        /// <summary>Folds the motion up to now into Ra and Dec, then applies change.</summary>
        internal static void Change(Action change)
        {
            lock (Sync)
            {
                DateTime now = DateTime.UtcNow;
                double[] p = At(now);
                if (!Slewing)
                {
                    Ra = p[0];
                    Dec = p[1];
                }
                T = now;
                change();
            }
        }

        internal static void Connect(bool value)
        {
            if (value && !Started)
            {
                Started = true;
                Ra = Ra0 = Lst(T);
                Dec = Dec0 = 30;
            }
            Connected = value;
        }

        internal static void StopSlew()
        {
            if (Slewing)
            {
                double[] p = At(T);
                Ra = p[0];
                Dec = p[1];
                Slewing = false;
            }
        }

        /// <summary>RA (hours), declination, altitude and azimuth (degrees) now.</summary>
        internal static double[] Pointing()
        {
            lock (Sync)
            {
                return At(DateTime.UtcNow);
            }
        }

        internal static double Lst(DateTime utc)
        {
            return NOVAS3.Lst(Util.Julian(utc + ClockOffset), Longitude);
        }

        /// <summary>Hours wrapped to ±12.</summary>
        internal static double Wrap(double hours)
        {
            return hours - 24 * Math.Round(hours / 24);
        }

        private static double[] At(DateTime t)
        {
            double dt = (t - T).TotalSeconds, lst = Lst(t), ra, dec;
            if (Slewing)
            {
                double f = Math.Min(1, (t - SlewStart).TotalMilliseconds / SlewMs);
                ra = FromRa + f * Wrap(Ra - FromRa);
                dec = FromDec + f * (Dec - FromDec);
            }
            else
            {
                ra = Ra + ((Tracking ? 0 : dt * SiderealPerSolar) + RaRate * dt) / 3600 + PulseRa * Overlap(PulseRaEnd, t) / 15;
                dec = Dec + DecRate * dt / 3600 + PulseDec * Overlap(PulseDecEnd, t);
            }
            double h = (lst - ra) * 15 * D, d = dec * D, p = Latitude * D;
            double alt = Math.Asin(Math.Sin(p) * Math.Sin(d) + Math.Cos(p) * Math.Cos(d) * Math.Cos(h));
            double az = Math.Atan2(-Math.Cos(d) * Math.Sin(h), Math.Sin(d) * Math.Cos(p) - Math.Cos(d) * Math.Cos(h) * Math.Sin(p));
            if (!Slewing && (AzRate != 0 || AltRate != 0))
            {
                // The alt-az axes move on top of the equatorial motion; back to RA and Dec.
                alt += AltRate * dt * D;
                az += AzRate * dt * D;
                d = Math.Asin(Math.Sin(p) * Math.Sin(alt) + Math.Cos(p) * Math.Cos(alt) * Math.Cos(az));
                h = Math.Atan2(-Math.Sin(az) * Math.Cos(alt), Math.Sin(alt) * Math.Cos(p) - Math.Cos(alt) * Math.Sin(p) * Math.Cos(az));
                ra = lst - h / D / 15;
                dec = d / D;
            }
            return new[] { NOVAS3.Hours(ra), dec, alt / D, (az / D % 360 + 360) % 360 };
        }

        // Seconds of a pulse ending at end that fall between T and t (pulses start at a T).
        private static double Overlap(DateTime end, DateTime t)
        {
            return Math.Max(0, ((end < t ? end : t) - T).TotalSeconds);
        }
    }
}
