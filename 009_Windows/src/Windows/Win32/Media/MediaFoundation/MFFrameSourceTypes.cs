/*
 * Distinct bits 1, 2, 4, 8 and 128, leaving 16 to 64 unused; without [Flags], Color | Depth prints
 * as "5".
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MFFrameSourceTypes : int
{
    MFFrameSourceTypes_Color = 1,
    MFFrameSourceTypes_Infrared = 2,
    MFFrameSourceTypes_Depth = 4,
    MFFrameSourceTypes_Image = 8,
    MFFrameSourceTypes_Custom = 128,
}
