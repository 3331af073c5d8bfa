/*
 * Key status values 0 to 7, where USABLE is 0 and the default, and the others report expiry,
 * output limits, pending, error or release.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF_MEDIAKEY_STATUS : int 
{
    MF_MEDIAKEY_STATUS_USABLE = 0,
    MF_MEDIAKEY_STATUS_EXPIRED = 1,
    MF_MEDIAKEY_STATUS_OUTPUT_DOWNSCALED = 2,
    MF_MEDIAKEY_STATUS_OUTPUT_NOT_ALLOWED = 3,
    MF_MEDIAKEY_STATUS_STATUS_PENDING = 4,
    MF_MEDIAKEY_STATUS_INTERNAL_ERROR = 5,
    MF_MEDIAKEY_STATUS_RELEASED = 6,
    MF_MEDIAKEY_STATUS_OUTPUT_RESTRICTED = 7,
}
