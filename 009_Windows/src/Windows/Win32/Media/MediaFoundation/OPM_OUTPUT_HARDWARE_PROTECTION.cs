using System.CodeDom.Compiler;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum OPM_OUTPUT_HARDWARE_PROTECTION : int
{
    OPM_OUTPUT_HARDWARE_PROTECTION_NOT_SUPPORTED = 0,
    OPM_OUTPUT_HARDWARE_PROTECTION_SUPPORTED = 1,
}
