/*
 * Signed 32-bit point and rectangle used by the display structures. Signed coordinates let
 * positions lie left of or above the primary display, for example x = -1920.
 */
namespace Windows.Win32.Foundation;

[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0046:'if' statement can be simplified")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Preserving Windows native type name")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
internal struct POINTL
{
#pragma warning disable CS0649
    internal int x;

    internal int y;
#pragma warning restore CS0649
}

/// <summary>
/// Stores edges rather than an origin and a size: width is right minus left and height is bottom
/// minus top, so left = -1920 and right = 0 give a width of 1920.
/// </summary>
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0046:'if' statement can be simplified")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Preserving Windows native type name")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
internal struct RECTL
{
#pragma warning disable CS0649
    internal int left;

    internal int top;

    internal int right;

    internal int bottom;
#pragma warning restore CS0649
}
