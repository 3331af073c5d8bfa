/*
 * Pairs a DataSize value with a union of three pointers to slice or tile layouts. Nothing in the
 * struct ties DataSize to whichever pointer is set.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public partial struct D3D12_VIDEO_ENCODER_PICTURE_CONTROL_SUBREGIONS_LAYOUT_DATA
{
    public uint DataSize;

    public _Anonymous_e__Union Anonymous;

    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public partial struct _Anonymous_e__Union
    {
        /// <summary>
        /// All three pointers share offset 0, so writing one overwrites the others, and nothing
        /// records which one was written. The union is one pointer wide, which is 8 bytes in a
        /// 64-bit process.
        /// </summary>
        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public unsafe D3D12_VIDEO_ENCODER_PICTURE_CONTROL_SUBREGIONS_LAYOUT_DATA_SLICES* pSlicesPartition_H264;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public unsafe D3D12_VIDEO_ENCODER_PICTURE_CONTROL_SUBREGIONS_LAYOUT_DATA_SLICES* pSlicesPartition_HEVC;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public unsafe D3D12_VIDEO_ENCODER_AV1_PICTURE_CONTROL_SUBREGIONS_LAYOUT_DATA_TILES* pTilesPartition_AV1;
    }
}
