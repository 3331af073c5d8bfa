/*
 * Tagged union for one input map: MapType says which of the three overlapping payloads in
 * Anonymous is valid, either quantization, dirty regions or motion vectors.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_VIDEO_ENCODER_INPUT_MAP_DATA
{
    public D3D12_VIDEO_ENCODER_INPUT_MAP_TYPE MapType;

    public _Anonymous_e__Union Anonymous;

    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public partial struct _Anonymous_e__Union
    {
        /// <summary>
        /// All three members start at offset 0 and share storage, so writing one overwrites the
        /// others, and only the member matching MapType should be read. The _unmanaged forms are
        /// used here because overlapping explicit-layout fields cannot hold object references.
        /// </summary>
        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D12_VIDEO_ENCODER_INPUT_MAP_DATA_QUANTIZATION_MATRIX_unmanaged Quantization;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D12_VIDEO_ENCODER_INPUT_MAP_DATA_DIRTY_REGIONS_unmanaged DirtyRegions;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D12_VIDEO_ENCODER_INPUT_MAP_DATA_MOTION_VECTORS_unmanaged MotionVectors;
    }
}
