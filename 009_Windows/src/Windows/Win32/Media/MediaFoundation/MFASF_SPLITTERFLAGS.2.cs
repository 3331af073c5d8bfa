/*
 * Two distinct bits, 1 and 2, so both together read as 3.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MFASF_SPLITTERFLAGS : int
{
    MFASF_SPLITTER_REVERSE = 1,
    MFASF_SPLITTER_WMDRM = 2,
}
