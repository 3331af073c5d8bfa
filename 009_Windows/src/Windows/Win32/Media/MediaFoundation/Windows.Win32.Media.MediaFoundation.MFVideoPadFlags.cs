/*
 * Lists padding targets as int values: none at 0, 4x3 at 1 and 16x9 at 2.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MFVideoPadFlags : int 
{
    MFVideoPadFlag_PAD_TO_None = 0,
    MFVideoPadFlag_PAD_TO_4x3 = 1,
    MFVideoPadFlag_PAD_TO_16x9 = 2,
}
