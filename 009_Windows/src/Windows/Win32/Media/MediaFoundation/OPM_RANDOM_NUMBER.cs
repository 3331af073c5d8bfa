using System.CodeDom.Compiler;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public unsafe struct OPM_RANDOM_NUMBER
{
    public __byte_16 abRandomNumber;
}
