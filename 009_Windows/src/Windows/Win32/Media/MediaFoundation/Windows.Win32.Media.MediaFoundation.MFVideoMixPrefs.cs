/*
 * Bit flags for video mixing choices about interlacing, bob and rotation, combined with bitwise
 * OR.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MFVideoMixPrefs : int 
{
    MFVideoMixPrefs_ForceHalfInterlace = 1,
    MFVideoMixPrefs_AllowDropToHalfInterlace = 2,
    MFVideoMixPrefs_AllowDropToBob = 4,
    MFVideoMixPrefs_ForceBob = 8,
    MFVideoMixPrefs_EnableRotation = 16,
    /// <summary>
    /// 31 is 1|2|4|8|16, the union of all five flags, so ANDing with it keeps only known bits.
    /// </summary>
    MFVideoMixPrefs_Mask = 31,
}
