// Stand-in for the telescope platform's device interface enums: only the members the program uses,
// plus those the simulated mount reports.

namespace ASCOM.DeviceInterface
{
    /// <summary>Tracking rates, in the order the mount lists them.</summary>
    public enum DriveRates
    {
        driveSidereal,
        driveLunar,
        driveSolar,
        driveKing
    }

    /// <summary>How the mount's axes are laid out.</summary>
    public enum AlignmentModes
    {
        algAltAz,
        algGermanPolar
    }

    /// <summary>Directions of a guide pulse.</summary>
    public enum GuideDirections
    {
        guideNorth,
        guideSouth,
        guideEast,
        guideWest
    }

    /// <summary>Which side of the pier a German mount is on.</summary>
    public enum PierSide
    {
        pierUnknown = -1,
        pierEast = 0
    }

    /// <summary>The rates a mount can track at, numbered from one.</summary>
    public interface ITrackingRates
    {
        int Count { get; }
        DriveRates this[int index] { get; }
    }

    /// <summary>The equinox the mount's coordinates refer to.</summary>
    public enum EquatorialCoordinateType
    {
        equOther,
        equTopocentric
    }
}
