/*
 * Distinct bits 1, 2 and 4, so any mix is one int from 0 to 7.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MFNetCredentialOptions : int
{
    MFNET_CREDENTIAL_SAVE = 1,
    MFNET_CREDENTIAL_DONT_CACHE = 2,
    MFNET_CREDENTIAL_ALLOW_CLEAR_TEXT = 4,
}
