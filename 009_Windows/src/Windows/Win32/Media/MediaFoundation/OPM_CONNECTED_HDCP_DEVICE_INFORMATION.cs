using System.CodeDom.Compiler;
using System.Runtime.InteropServices;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct OPM_CONNECTED_HDCP_DEVICE_INFORMATION
{
    public OPM_RANDOM_NUMBER rnRandomNumber;
    public uint ulStatusFlags;
    public uint ulHDCPFlags;
    public OPM_HDCP_KEY_SELECTION_VECTOR ksvB;
    public __byte_11 Reserved;
    public __byte_16 Reserved2;
    public __byte_16 Reserved3;
}
