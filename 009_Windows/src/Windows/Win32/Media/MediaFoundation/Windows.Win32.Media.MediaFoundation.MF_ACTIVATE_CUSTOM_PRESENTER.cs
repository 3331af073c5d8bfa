/*
 * Defines only ALLOWFAIL at 1, so default(MF_ACTIVATE_CUSTOM_PRESENTER) matches no named member.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF_ACTIVATE_CUSTOM_PRESENTER : int 
{
    MF_ACTIVATE_CUSTOM_PRESENTER_ALLOWFAIL = 1,
}
