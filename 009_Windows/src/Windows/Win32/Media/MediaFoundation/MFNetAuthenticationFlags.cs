/*
 * Distinct bits 1, 2 and 4; all three together make 7, and 0 has no name.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MFNetAuthenticationFlags : int
{
    MFNET_AUTHENTICATION_PROXY = 1,
    MFNET_AUTHENTICATION_CLEAR_TEXT = 2,
    MFNET_AUTHENTICATION_LOGGED_ON_USER = 4,
}
