// Replacement for the image library that GuideForm, GuideForm2 and Mosaic call: the namespaces
// they import but use nothing from. Own code, only what the program calls.

namespace AForge.Imaging.Textures
{
    // Only makes the namespace exist for the program's using lines.
    internal static class TexturesNamespace { }
}

namespace AForge.Math
{
    // Only makes the namespace exist for the program's using lines.
    internal static class MathNamespace { }
}

namespace AForge.Controls
{
    // Only makes the namespace exist for the program's using lines.
    internal static class ControlsNamespace { }
}
