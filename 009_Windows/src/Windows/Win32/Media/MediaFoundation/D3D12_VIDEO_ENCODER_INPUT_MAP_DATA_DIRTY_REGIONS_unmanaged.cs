/*
 * Blittable form of the dirty-region map input, used in the union of
 * D3D12_VIDEO_ENCODER_INPUT_MAP_DATA. pDirtyRegionsMap is a raw interface pointer that this struct
 * does not reference-count.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_VIDEO_ENCODER_INPUT_MAP_DATA_DIRTY_REGIONS_unmanaged
{
    public Windows.Win32.Foundation.BOOL FullFrameIdentical;

    public D3D12_VIDEO_ENCODER_DIRTY_REGIONS_MAP_VALUES_MODE MapValuesType;

    public unsafe Windows.Win32.Graphics.Direct3D12.ID3D12Resource_unmanaged* pDirtyRegionsMap;

    public uint SourceDPBFrameReference;
}
