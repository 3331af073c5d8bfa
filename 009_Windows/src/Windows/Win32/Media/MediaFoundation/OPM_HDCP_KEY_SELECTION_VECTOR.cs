using System.CodeDom.Compiler;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public unsafe struct OPM_HDCP_KEY_SELECTION_VECTOR
{
    public __byte_5 abKeySelectionVector;
}
