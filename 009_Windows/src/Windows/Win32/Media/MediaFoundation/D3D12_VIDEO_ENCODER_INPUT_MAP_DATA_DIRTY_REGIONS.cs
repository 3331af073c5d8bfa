/*
 * Dirty-region map input holding a managed ID3D12Resource reference; its _unmanaged twin has the
 * same fields with a raw COM pointer, for use inside the input-map union.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_VIDEO_ENCODER_INPUT_MAP_DATA_DIRTY_REGIONS
{
    public Windows.Win32.Foundation.BOOL FullFrameIdentical;

    public D3D12_VIDEO_ENCODER_DIRTY_REGIONS_MAP_VALUES_MODE MapValuesType;

    public Windows.Win32.Graphics.Direct3D12.ID3D12Resource pDirtyRegionsMap;

    public uint SourceDPBFrameReference;
}
