/*
 * Pairs a uint size with a union of three pointers to codec-specific GOP or sequence structures
 * for H.264, HEVC and AV1. The union holds one of these pointers at a time.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct D3D12_VIDEO_ENCODER_SEQUENCE_GOP_STRUCTURE
{
    /// <summary>
    /// The caller sets this value; nothing in this struct links it to the union member or to the
    /// size of what that member points at.
    /// </summary>
    public uint DataSize;
    public D3D12_VIDEO_ENCODER_SEQUENCE_GOP_STRUCTURE._Anonymous_e__Union Anonymous;

    /// <summary>
    /// Explicit layout puts every pointer at offset zero, so the three share storage. The union is
    /// one pointer wide, and writing one member overwrites the others.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct _Anonymous_e__Union
    {
        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public unsafe D3D12_VIDEO_ENCODER_SEQUENCE_GOP_STRUCTURE_H264* pH264GroupOfPictures;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public unsafe D3D12_VIDEO_ENCODER_SEQUENCE_GOP_STRUCTURE_HEVC* pHEVCGroupOfPictures;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public unsafe D3D12_VIDEO_ENCODER_AV1_SEQUENCE_STRUCTURE* pAV1SequenceStructure;
    }
}
