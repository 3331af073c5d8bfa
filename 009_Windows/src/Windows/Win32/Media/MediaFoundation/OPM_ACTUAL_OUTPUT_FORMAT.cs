using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using Windows.Win32.Graphics.Direct3D9;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct OPM_ACTUAL_OUTPUT_FORMAT
{
    public OPM_RANDOM_NUMBER rnRandomNumber;
    public uint ulStatusFlags;
    public uint ulDisplayWidth;
    public uint ulDisplayHeight;
    public DXVA2_SampleFormat dsfSampleInterleaveFormat;
    public D3DFORMAT d3dFormat;
    public uint ulFrequencyNumerator;
    public uint ulFrequencyDenominator;
}
