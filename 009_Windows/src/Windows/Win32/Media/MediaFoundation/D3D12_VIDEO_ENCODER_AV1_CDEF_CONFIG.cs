namespace Windows.Win32.Media.MediaFoundation;

[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_VIDEO_ENCODER_AV1_CDEF_CONFIG
{
    public ulong CdefBits;

    public ulong CdefDampingMinus3;

    public __ulong_8 CdefYPriStrength;

    public __ulong_8 CdefUVPriStrength;

    public __ulong_8 CdefYSecStrength;

    public __ulong_8 CdefUVSecStrength;
}
