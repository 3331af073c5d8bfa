/*
 * Values 0 and 1; an unset field reads as MFNETSOURCE_UDP, not as unknown.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MFNETSOURCE_TRANSPORT_TYPE : int
{
    MFNETSOURCE_UDP = 0,
    MFNETSOURCE_TCP = 1,
}
