// Stand-in for the telescope platform: the namespaces the program imports but uses nothing from.

namespace ASCOM.Utilities.Exceptions
{
    // Only makes the namespace exist for the program's using lines.
    internal static class ExceptionsNamespace { }
}

namespace ASCOM.Astrometry.AstroUtils
{
    // Only makes the namespace exist for the program's using lines.
    internal static class AstroUtilsNamespace { }
}
