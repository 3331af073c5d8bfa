/*
 * Sequential struct describing a video encoder heap: the codec, profile and level it serves, its
 * flags and node mask, its resolutions, and a downscale factor.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_VIDEO_ENCODER_HEAP_DESC1
{
    public uint NodeMask;

    public D3D12_VIDEO_ENCODER_HEAP_FLAGS Flags;

    public D3D12_VIDEO_ENCODER_CODEC EncodeCodec;

    public D3D12_VIDEO_ENCODER_PROFILE_DESC EncodeProfile;

    public D3D12_VIDEO_ENCODER_LEVEL_SETTING EncodeLevel;

    /// <summary>
    /// Element count for pResolutionList, which points at unmanaged memory that this struct neither
    /// allocates nor frees.
    /// </summary>
    public uint ResolutionsListCount;

    public unsafe D3D12_VIDEO_ENCODER_PICTURE_RESOLUTION_DESC* pResolutionList;

    public uint Pow2DownscaleFactor;
}
