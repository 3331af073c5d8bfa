/*
 * Requirement levels 1 to 3: required, optional and not allowed, with no named member for zero.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF_MEDIAKEYS_REQUIREMENT : int 
{
    MF_MEDIAKEYS_REQUIREMENT_REQUIRED = 1,
    MF_MEDIAKEYS_REQUIREMENT_OPTIONAL = 2,
    MF_MEDIAKEYS_REQUIREMENT_NOT_ALLOWED = 3,
}
