/*
 * Each member's value equals its rotation in degrees, so 90 is stored as 90 rather than as an
 * ordinal index.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MFVideoRotationFormat : int 
{
    MFVideoRotationFormat_0 = 0,
    MFVideoRotationFormat_90 = 90,
    MFVideoRotationFormat_180 = 180,
    MFVideoRotationFormat_270 = 270,
}
