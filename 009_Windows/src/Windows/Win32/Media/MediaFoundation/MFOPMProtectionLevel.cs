/*
 * Int enums of output protection levels named ACP and CGMSA, with zero meaning off in both.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF_OPM_ACP_PROTECTION_LEVEL : int
{
    MF_OPM_ACP_OFF = 0,
    MF_OPM_ACP_LEVEL_ONE = 1,
    MF_OPM_ACP_LEVEL_TWO = 2,
    MF_OPM_ACP_LEVEL_THREE = 3,
}

/// <summary>
/// Values run 0 to 4 and then skip to 8, so REDISTRIBUTION_CONTROL_REQUIRED is a bit that does not
/// overlap any of the lower values 1 through 4.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF_OPM_CGMSA_PROTECTION_LEVEL : int
{
    MF_OPM_CGMSA_OFF = 0,
    MF_OPM_CGMSA_COPY_FREELY = 1,
    MF_OPM_CGMSA_COPY_NO_MORE = 2,
    MF_OPM_CGMSA_COPY_ONE_GENERATION = 3,
    MF_OPM_CGMSA_COPY_NEVER = 4,
    MF_OPM_CGMSA_REDISTRIBUTION_CONTROL_REQUIRED = 8,
}
