namespace Windows.Win32.Media.MediaFoundation;

[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_FEATURE_DATA_VIDEO_ENCODER_SUPPORT2
{
    public uint NodeIndex;

    public D3D12_VIDEO_ENCODER_CODEC Codec;

    public Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT InputFormat;

    public D3D12_VIDEO_ENCODER_CODEC_CONFIGURATION CodecConfiguration;

    public D3D12_VIDEO_ENCODER_SEQUENCE_GOP_STRUCTURE CodecGopSequence;

    public D3D12_VIDEO_ENCODER_RATE_CONTROL RateControl;

    public D3D12_VIDEO_ENCODER_INTRA_REFRESH_MODE IntraRefresh;

    public D3D12_VIDEO_ENCODER_FRAME_SUBREGION_LAYOUT_MODE SubregionFrameEncoding;

    public uint ResolutionsListCount;

    public unsafe D3D12_VIDEO_ENCODER_PICTURE_RESOLUTION_DESC* pResolutionList;

    public uint MaxReferenceFramesInDPB;

    public D3D12_VIDEO_ENCODER_VALIDATION_FLAGS ValidationFlags;

    public D3D12_VIDEO_ENCODER_SUPPORT_FLAGS SupportFlags;

    public D3D12_VIDEO_ENCODER_PROFILE_DESC SuggestedProfile;

    public D3D12_VIDEO_ENCODER_LEVEL_SETTING SuggestedLevel;

    public unsafe D3D12_FEATURE_DATA_VIDEO_ENCODER_RESOLUTION_SUPPORT_LIMITS1* pResolutionDependentSupport;

    public D3D12_VIDEO_ENCODER_PICTURE_CONTROL_SUBREGIONS_LAYOUT_DATA SubregionFrameEncodingData;

    public uint MaxQualityVsSpeed;

    public D3D12_VIDEO_ENCODER_QPMAP_CONFIGURATION QPMap;

    public D3D12_VIDEO_ENCODER_DIRTY_REGIONS_CONFIGURATION DirtyRegions;

    public D3D12_VIDEO_ENCODER_MOTION_SEARCH_CONFIGURATION MotionSearch;

    public D3D12_VIDEO_ENCODER_FRAME_ANALYSIS_CONFIGURATION FrameAnalysis;
}
