/*
 * Two distinct bits, 1 and 2; the default 0 is unnamed, and ToString prints it as "0".
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MFASF_STREAMSELECTOR_FLAGS : int
{
    MFASF_STREAMSELECTOR_DISABLE_THINNING = 1,
    MFASF_STREAMSELECTOR_USE_AVERAGE_BITRATE = 2,
}
