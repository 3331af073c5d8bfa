using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.Media.MediaFoundation;
using Windows.Win32.Networking.HttpServer;
using Windows.Win32.Networking.WinSock;
using Windows.Win32.Security;
using Windows.Win32.Security.Cryptography;
using Windows.Win32.Security.WinTrust;
using FILETIME = System.Runtime.InteropServices.ComTypes.FILETIME;

namespace Windows.Win32.Media.MediaFoundation
{
    /// <summary>
    /// The MPV intra VLC table that to be used the video encoding. Selecting Alternate opposed to Auto or MPEG1 intra VLC table differ differs in both encoding and decoding.
    /// </summary>
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum eAVEncMPVIntraVLCTable : int
    {
        /// <summary>
        /// Encoder decides.
        /// </summary>
        eAVEncMPVIntraVLCTable_Auto = 0,

        /// <summary>
        /// The MPEG-1.
        /// </summary>
        eAVEncMPVIntraVLCTable_MPEG1 = 1,

        /// <summary>
        /// Alternate table.
        /// </summary>
        eAVEncMPVIntraVLCTable_Alternate = 2,
    }

    /// <summary>
    /// Optimizing the MPV encoder for a certain profile will result in: favor certain high-level tools in that profile; uses the optimal set of encoding parameters in that profile to achieve higher encoding efficiency and lower encoder memory utilization, restricting the encoder parameters (e.g. increasing number of temporal layers) based on the profile/level parameters. Below are the further description to this API behavior.
    /// </summary>
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum eAVEncMPVLevel : int
    {
        /// <summary>
        /// The low.
        /// </summary>
        eAVEncMPVLevel_Low = 1,

        /// <summary>
        /// The main compatible to MPEG-2 video encoding.
        /// </summary>
        eAVEncMPVLevel_Main = 2,

        /// <summary>
        /// The high 1440.
        /// </summary>
        eAVEncMPVLevel_High1440 = 3,

        /// <summary>
        /// The high.
        /// </summary>
        eAVEncMPVLevel_High = 4,
    }

    /// <summary>
    /// Optimizing the MPV encoder for a certain profile will result in: favor certain high-level tools in that profile; uses the optimal set of encoding parameters in that profile to achieve higher encoding efficiency and lower encoder memory utilization, restricting the encoder parameters (e.g. increasing number of temporal layers) based on the profile/level parameters. Below are the further description to this API behavior.
    /// </summary>
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum eAVEncMPVProfile : int
    {
        /// <summary>
        /// unknown profile value.
        /// </summary>
        eAVEncMPVProfile_unknown = 0,

        /// <summary>
        /// The Simple profile (currently not supported).
        /// </summary>
        eAVEncMPVProfile_Simple = 1,

        /// <summary>
        /// The main.
        /// </summary>
        eAVEncMPVProfile_Main = 2,

        /// <summary>
        /// The high.
        /// </summary>
        eAVEncMPVProfile_High = 3,

        /// <summary>
        /// The 422 profile mean only encode the 422 format.
        /// </summary>
        eAVEncMPVProfile_422 = 4,
    }

    /// <summary>
    /// The QScale type that to be used by the MPV encoder.
    /// </summary>
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum eAVEncMPVQScaleType : int
    {
        /// <summary>
        /// Encoder decides.
        /// </summary>
        eAVEncMPVQScaleType_Auto = 0,

        /// <summary>
        /// Linear quant scale.
        /// </summary>
        eAVEncMPVQScaleType_Linear = 1,

        /// <summary>
        /// Non Linear QUant.
        /// </summary>
        eAVEncMPVQScaleType_NonLinear = 2,
    }

    /// <summary>
    /// The MPV scan pattern that to be used in video encoding.
    /// </summary>
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum eAVEncMPVScanPattern : int
    {
        /// <summary>
        /// Encoder decides.
        /// </summary>
        eAVEncMPVScanPattern_Auto = 0,

        /// <summary>
        /// The zig zag.
        /// </summary>
        eAVEncMPVScanPattern_ZigZagScan = 1,

        /// <summary>
        /// The alternate.
        /// </summary>
        eAVEncMPVScanPattern_AlternateScan = 2,
    }

    /// <summary>
    /// The scene detection flags the MPV encoder should perform.
    /// </summary>
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum eAVEncMPVSceneDetection : int
    {
        /// <summary>
        /// The none.
        /// </summary>
        eAVEncMPVSceneDetection_None = 0,

        /// <summary>
        /// If a scene change happens while encoding a P or a B Frame, then a I frame is inserted in the scene change point.
        /// </summary>
        eAVEncMPVSceneDetection_InsertIPicture = 1,

        /// <summary>
        /// Handle scene change to encode. If a scene change happens while encoding a P or a B Frame, then a new GoP is started at the scene change point. If the encoder is already encoding a I Frame, then the scene change flags has no effect.
        /// </summary>
        eAVEncMPVSceneDetection_StartNewGOP = 2,

        /// <summary>
        /// Handle scene change for transcoding as clips. This flag overrides eAVEncMPVSceneDetection_StartNewGOP flag.
        /// </summary>
        eAVEncMPVSceneDetection_StartNewLocatableGOP = 3,
    }

    /// <summary>
    /// The multiplex type for channel demultiplexing.
    /// </summary>
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum eAVEncMuxOutput : int
    {
        /// <summary>
        /// Encoder auto selects output type depending on other encoding parameters.
        /// </summary>
        eAVEncMuxOutputAuto = 0,

        /// <summary>
        /// MPEG-2 PS.
        /// </summary>
        eAVEncMuxOutputPS = 1,

        /// <summary>
        /// MPEG-2 TS.
        /// </summary>
        eAVEncMuxOutputTS = 2,
    }

    /// <summary>
    /// The VP9 profile to be used by the video encoder. Selecting an profile will ensure the output stream is compliant to the decoder that can support the profile. Below are the further descriptions to this API behavior. An error will be returned and the encoding session won't start the selected profile is not supported by the underlying hardware device.
    /// </summary>
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum eAVEncVP9VProfile : int
    {
        /// <summary>
        /// unknown profile value.
        /// </summary>
        eAVEncVP9VProfile_unknown = 0,

        /// <summary>
        /// Allow input frame to be configured in YUV 420, 8 bit.
        /// </summary>
        eAVEncVP9VProfile_420_8 = 1,

        /// <summary>
        /// Allow input frame to be configured in YUV 420, 10 bit.
        /// </summary>
        eAVEncVP9VProfile_420_10 = 2,

        /// <summary>
        /// Allow input frame to be configured in YUV 420, 12 bit.
        /// </summary>
        eAVEncVP9VProfile_420_12 = 3,
    }

    /// <summary>
    /// Video chroma resolution.
    /// </summary>
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum eAVEncVideoChromaResolution : int
    {
        /// <summary>
        /// Same value as input.
        /// </summary>
        eAVEncVideoChromaResolution_SameAsSource = 0,

        /// <summary>
        /// 4:4:4 chroma resolution.
        /// </summary>
        eAVEncVideoChromaResolution_444 = 1,

        /// <summary>
        /// 4:2:2 chroma resolution.
        /// </summary>
        eAVEncVideoChromaResolution_422 = 2,

        /// <summary>
        /// 4:2:0 chroma resolution.
        /// </summary>
        eAVEncVideoChromaResolution_420 = 3,

        /// <summary>
        /// 4:1:1 chroma resolution.
        /// </summary>
        eAVEncVideoChromaResolution_411 = 4,
    }

    /// <summary>
    /// Video chroma subsampling format.
    /// </summary>
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum eAVEncVideoChromaSubsampling : int
    {
        /// <summary>
        /// Same as input.
        /// </summary>
        eAVEncVideoChromaSubsamplingFormat_SameAsSource = 0,

        /// <summary>
        /// The color planes are progressive.
        /// </summary>
        eAVEncVideoChromaSubsamplingFormat_ProgressiveChroma = 8,

        /// <summary>
        /// The color planes are horizontally co-sited.
        /// </summary>
        eAVEncVideoChromaSubsamplingFormat_Horizontally_Cosited = 4,

        /// <summary>
        /// The color planes are vertically co-sited.
        /// </summary>
        eAVEncVideoChromaSubsamplingFormat_Vertically_Cosited = 2,

        /// <summary>
        /// The color planes are vertically aligned.
        /// </summary>
        eAVEncVideoChromaSubsamplingFormat_Vertically_AlignedChromaPlanes = 1,
    }

    /// <summary>
    /// Video color lighting.
    /// </summary>
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum eAVEncVideoColorLighting : int
    {
        /// <summary>
        /// Same as source video.
        /// </summary>
        eAVEncVideoColorLighting_SameAsSource = 0,

        /// <summary>
        /// Unknown.
        /// </summary>
        eAVEncVideoColorLighting_Unknown = 1,

        /// <summary>
        /// Bright background.
        /// </summary>
        eAVEncVideoColorLighting_Bright = 2,

        /// <summary>
        /// Office background.
        /// </summary>
        eAVEncVideoColorLighting_Office = 3,

        /// <summary>
        /// Dim background.
        /// </summary>
        eAVEncVideoColorLighting_Dim = 4,

        /// <summary>
        /// Dark background.
        /// </summary>
        eAVEncVideoColorLighting_Dark = 5,
    }

    /// <summary>
    /// Video color nominal ranges.
    /// </summary>
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum eAVEncVideoColorNominalRange : int
    {
        /// <summary>
        /// Same as source video.
        /// </summary>
        eAVEncVideoColorNominalRange_SameAsSource = 0,

        /// <summary>
        /// 0..255.
        /// </summary>
        eAVEncVideoColorNominalRange_0_255 = 1,

        /// <summary>
        /// 16..235.
        /// </summary>
        eAVEncVideoColorNominalRange_16_235 = 2,

        /// <summary>
        /// 48..208.
        /// </summary>
        eAVEncVideoColorNominalRange_48_208 = 3,
    }

    /// <summary>
    /// Video color primaries.
    /// </summary>
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum eAVEncVideoColorPrimaries : int
    {
        /// <summary>
        /// Same as source video.
        /// </summary>
        eAVEncVideoColorPrimaries_SameAsSource = 0,

        /// <summary>
        /// Reserved.
        /// </summary>
        eAVEncVideoColorPrimaries_Reserved = 1,

        /// <summary>
        /// Recommendation ITU-R BT.709-6, Recommendation ITU-R BT.1361-0 conventional and extended gamut systems.
        /// </summary>
        eAVEncVideoColorPrimaries_BT709 = 2,

        /// <summary>
        /// Recommendation Rec. ITU-R BT.470-6 System M (historical).
        /// </summary>
        eAVEncVideoColorPrimaries_BT470_2_SysM = 3,

        /// <summary>
        /// Recommendation ITU-R BT.470-6 System B, G(historical).
        /// </summary>
        eAVEncVideoColorPrimaries_BT470_2_SysBG = 4,

        /// <summary>
        /// SMPTE 170M.
        /// </summary>
        eAVEncVideoColorPrimaries_SMPTE170M = 5,

        /// <summary>
        /// SMPTE ST 240-1999 (historical).
        /// </summary>
        eAVEncVideoColorPrimaries_SMPTE240M = 6,

        /// <summary>
        /// EBU Technical 3213-E (1975).
        /// </summary>
        eAVEncVideoColorPrimaries_EBU3231 = 7,

        /// <summary>
        /// SMPTE ST 170:2004, SMPTE ST 240:1999.
        /// </summary>
        eAVEncVideoColorPrimaries_SMPTE_C = 8,
    }

    /// <summary>
    /// Video color transfer function.
    /// </summary>
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum eAVEncVideoColorTransferFunction : int
    {
        /// <summary>
        /// Same as source.
        /// </summary>
        eAVEncVideoColorTransferFunction_SameAsSource = 0,

        /// <summary>
        /// Linear RGB.
        /// </summary>
        eAVEncVideoColorTransferFunction_10 = 1,

        /// <summary>
        /// The 1.8 power function, historical.
        /// </summary>
        eAVEncVideoColorTransferFunction_18 = 2,

        /// <summary>
        /// The 2.0 power function, historical.
        /// </summary>
        eAVEncVideoColorTransferFunction_20 = 3,

        /// <summary>
        /// The 2.2 power function.
        /// </summary>
        eAVEncVideoColorTransferFunction_22 = 4,

        /// <summary>
        /// Rec. ITU-R BT.709-6 , Rec. ITU-R BT.1361-0 conventional colour gamut system.
        /// </summary>
        eAVEncVideoColorTransferFunction_22_709 = 5,

        /// <summary>
        /// SMPTE ST 240-1999 (historical).
        /// </summary>
        eAVEncVideoColorTransferFunction_22_240M = 6,

        /// <summary>
        /// sRGB ( IEC 61966-2-1 colour management equipment standard).
        /// </summary>
        eAVEncVideoColorTransferFunction_22_8bit_sRGB = 7,

        /// <summary>
        /// The 2.8 power function.
        /// </summary>
        eAVEncVideoColorTransferFunction_28 = 8,
    }

    /// <summary>
    /// Video color transfer matrix.
    /// </summary>
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum eAVEncVideoColorTransferMatrix : int
    {
        /// <summary>
        /// Same as source video.
        /// </summary>
        eAVEncVideoColorTransferMatrix_SameAsSource = 0,

        /// <summary>
        /// Rec .ITU-R BT.709-6 , Rec .ITU-R BT.1361-0 conventional colour gamut system , IEC 61966-2-1 sRGB/sYCC , IEC 61966-2-4 xvYCC709 , SMPTE RP 177-1993 , SMPTE ST 240-1999 , SMPTE ST 274-2005 , functionally the same as SMPTE ST 296:2001 and SMPTE ST 428-1:2006.
        /// </summary>
        eAVEncVideoColorTransferMatrix_BT709 = 1,

        /// <summary>
        /// Rec. ITU-R BT.470-6 System B, G (historical) and Rec .ITU-R BT.601-7 and functionally the same as SMPTE ST 170:2004.
        /// </summary>
        eAVEncVideoColorTransferMatrix_BT601 = 2,

        /// <summary>
        /// SMPTE ST 240-1999 (historical) and functionally the same as SMPTE 274M.
        /// </summary>
        eAVEncVideoColorTransferMatrix_SMPTE240M = 3,
    }

    /// <summary>
    /// Video content type.
    /// </summary>
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum eAVEncVideoContentType : int
    {
        /// <summary>
        /// Unknown.
        /// </summary>
        eAVEncVideoContentType_Unknown = 0,

        /// <summary>
        /// The camera is located in a fixed position.
        /// </summary>
        eAVEncVideoContentType_FixedCameraAngle = 1,
    }

    /// <summary>
    /// DX12 output mode. Selecting output mode to be Copy or Shared will enable codec to provide DX12 texure output.
    /// </summary>
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum eAVEncVideoD3D12ReconstructedPictureOutputMode : int
    {
        /// <summary>
        /// Disable DX12 reconstructed picture output feature.
        /// </summary>
        eAVEncVideoEncodeD3D12ReconstructedPictureMode_None = 0,

        /// <summary>
        /// Reconstructed picture output as a copy.
        /// </summary>
        eAVEncVideoEncodeD3D12ReconstructedPictureMode_Copy = 1,

        /// <summary>
        /// Reconstructed picture output as a shared texture.
        /// </summary>
        eAVEncVideoEncodeD3D12ReconstructedPictureMode_Shared = 2,
    }

    /// <summary>
    /// Video Film Content Mode.
    /// </summary>
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum eAVEncVideoFilmContent : int
    {
        /// <summary>
        /// The sample contains only video.
        /// </summary>
        eAVEncVideoFilmContent_VideoOnly = 0,

        /// <summary>
        /// The sample contains only film.
        /// </summary>
        eAVEncVideoFilmContent_FilmOnly = 1,

        /// <summary>
        /// The sample contains both film and video.
        /// </summary>
        eAVEncVideoFilmContent_Mixed = 2,
    }

    /// <summary>
    /// Video output frame rate conversion.
    /// </summary>
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum eAVEncVideoOutputFrameRateConversion : int
    {
        /// <summary>
        /// Disables frame rate conversion.
        /// </summary>
        eAVEncVideoOutputFrameRateConversion_Disable = 0,

        /// <summary>
        /// Enables frame rate conversion.
        /// </summary>
        eAVEncVideoOutputFrameRateConversion_Enable = 1,

        /// <summary>
        /// Enables frame rate conversion by aliasing.
        /// </summary>
        eAVEncVideoOutputFrameRateConversion_Alias = 2,
    }

    /// <summary>
    /// Video output scan type.
    /// </summary>
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum eAVEncVideoOutputScanType : int
    {
        /// <summary>
        /// The video signal is progressive.
        /// </summary>
        eAVEncVideoOutputScan_Progressive = 0,

        /// <summary>
        /// The video signal is interlaced. In an explicitly interlaced video frame, the first scan line is contained in the first field.
        /// </summary>
        eAVEncVideoOutputScan_Interlaced = 1,

        /// <summary>
        /// Indicates that if the source video signal is interlaced, the output signal is also interlaced. On the other hand, if the source video signal is progressive, the output signal is also progressive.
        /// </summary>
        eAVEncVideoOutputScan_SameAsInput = 2,

        /// <summary>
        /// Indicates that the encoder will decide if the output signal for each video frame is interlaced or progressive.
        /// </summary>
        eAVEncVideoOutputScan_Automatic = 3,
    }

    /// <summary>
    /// Video QP Map Element Datatype Enumeration.
    /// </summary>
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum eAVEncVideoQPMapElementDataType : int
    {
        CODEC_API_QP_MAP_INT8,

        CODEC_API_QP_MAP_INT16,

        CODEC_API_QP_MAP_INT32,

        CODEC_API_QP_MAP_UINT8 = unchecked((int)0x80000000),

        CODEC_API_QP_MAP_UINT16,

        CODEC_API_QP_MAP_UINT32,
    }

    /// <summary>
    /// Video source scan type.
    /// </summary>
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum eAVEncVideoSourceScanType : int
    {
        /// <summary>
        /// Codec has to figure out source scan type.
        /// </summary>
        eAVEncVideoSourceScan_Automatic = 0,

        /// <summary>
        /// The video signal is interlaced.
        /// </summary>
        eAVEncVideoSourceScan_Interlaced = 1,

        /// <summary>
        /// The video signal is progressive.
        /// </summary>
        eAVEncVideoSourceScan_Progressive = 2,
    }

    /// <summary>
    /// Contains values specifying how to decode a video stream.
    /// </summary>
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum eAVFastDecodeMode : int
    {
        /// <summary>
        /// The video decoder performs full decoding and post processing operations.
        /// </summary>
        eVideoDecodeCompliant = 0,

        /// <summary>
        /// The video decoder performs all the decoding and post-processing operations except it uses the best available loop filter.
        /// </summary>
        eVideoDecodeOptimalLF = 1,

        /// <summary>
        /// The video decoder performs all the decoding and post-processing operations except it disables the loop-filter pass.
        /// </summary>
        eVideoDecodeDisableLF = 2,

        /// <summary>
        /// The video decoder uses the fastest decoding mode.
        /// </summary>
        eVideoDecodeFastest = 32,
    }

    /// <summary>
    /// Specifies the current scenario the client app is using.
    /// </summary>
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum eAVScenarioInfo : int
    {
        /// <summary>
        /// Unknown usage scenario.
        /// </summary>
        eAVScenarioInfo_Unknown = 0,

        /// <summary>
        /// Display remoting scenario. Encoder is streaming over an external display.
        /// </summary>
        eAVScenarioInfo_DisplayRemoting = 1,

        /// <summary>
        /// "Video conference" scenario. Encoder is streaming over an internet connection for one or more video/audio capture sources.
        /// </summary>
        eAVScenarioInfo_VideoConference = 2,

        /// <summary>
        /// Archive scenario. Encoder is writing to a file.
        /// </summary>
        eAVScenarioInfo_Archive = 3,

        /// <summary>
        /// Live streaming scenario. Encoder is streaming an live event over the internet.
        /// </summary>
        eAVScenarioInfo_LiveStreaming = 4,

        /// <summary>
        /// Camera Record scenario. Encoder is using the camera as a source for streaming.
        /// </summary>
        eAVScenarioInfo_CameraRecord = 5,

        /// <summary>
        /// Display remoting scenario with feature map.
        /// </summary>
        eAVScenarioInfo_DisplayRemotingWithFeatureMap = 6,
    }

    /// <summary>
    /// Display content type.
    /// </summary>
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum eVideoEncoderDisplayContentType : int
    {
        /// <summary>
        /// Unknown.
        /// </summary>
        eVideoEncoderDisplayContent_Unknown = 0,

        /// <summary>
        /// Full screen video.
        /// </summary>
        eVideoEncoderDisplayContent_FullScreenVideo = 1,
    }
}

namespace Windows.Win32.Networking.HttpServer
{
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [StructLayout(LayoutKind.Sequential)]
    public struct HTTPAPI_VERSION
    {
        /// <summary>
        /// major API version.
        /// </summary>
        public ushort HttpApiMajorVersion;

        /// <summary>
        /// minor API version.
        /// </summary>
        public ushort HttpApiMinorVersion;
    }

    /// <summary>
    /// Contains bit flags that control the initialization of the HTTP Server API. <c>HTTP_INITIALIZE</c> is used in the <c>Flags</c> parameter of the <c>HttpInitialize</c> function. This is a bitmask.
    /// </summary>
    [Flags]
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum HTTP_INITIALIZE : uint
    {
        /// <summary>
        /// Creates the internal structures used to support server APIs: <c>HttpReceiveHttpRequest</c>, <c>HttpSendHttpResponse</c>. Starting with Windows 8: This flag also creates the session, URL group, and request queue control channels. Controls can be created by calling <c>HttpCreateServerSession</c>, <c>HttpCreateUrlGroup</c>, and <c>HttpCreateRequestQueue</c> respectively along with setting of relevant properties.
        /// </summary>
        HTTP_INITIALIZE_SERVER = 0x00000001,

        /// <summary>
        /// Creates the internal structures used to support configuration APIs: <c>HttpSetServiceConfiguration</c>, <c>HttpDeleteServiceConfiguration</c>, <c>HttpQueryServiceConfiguration</c>
        /// </summary>
        HTTP_INITIALIZE_CONFIG = 0x00000002,
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum HTTP_SERVICE_CONFIG_ID : int
    {
        /// <summary>
        /// Contains configuration information for the IP listen-only list.
        /// </summary>
        HttpServiceConfigIPListenList,

        /// <summary>
        /// Contains configuration information for an IPv4 SSL certificate record.
        /// </summary>
        HttpServiceConfigSSLCertInfo,

        /// <summary>
        /// Contains configuration information for a URL ACL record.
        /// </summary>
        HttpServiceConfigUrlAclInfo,

        /// <summary>
        /// Contains configuration information for timeout values.
        /// </summary>
        HttpServiceConfigTimeout,

        /// <summary>
        /// Contains configuration information for the kernel mode content cache.
        /// </summary>
        HttpServiceConfigCache,

        /// <summary>
        /// Contains configuration information for an SNI certificate record.
        /// </summary>
        HttpServiceConfigSslSniCertInfo,

        /// <summary>
        /// Contains configuration information for a CCS certificate record.
        /// </summary>
        HttpServiceConfigSslCcsCertInfo,

        /// <summary>
        /// Contains configuration information for common setting values.
        /// </summary>
        HttpServiceConfigSetting,

        /// <summary>
        /// Contains configuration information for extended SSL certificate record.
        /// </summary>
        HttpServiceConfigSslCertInfoEx,

        /// <summary>
        /// Contains configuration information for extended SSL SNI certificate record.
        /// </summary>
        HttpServiceConfigSslSniCertInfoEx,

        /// <summary>
        /// Contains configuration information for extended CCS certificate record.
        /// </summary>
        HttpServiceConfigSslCcsCertInfoEx,

        /// <summary>
        /// Contains configuration information for Scoped-SNI CCS certificate record.
        /// </summary>
        HttpServiceConfigSslScopedCcsCertInfo,

        /// <summary>
        /// Contains configuration information for extended Scoped-SNI CCS certificate record.
        /// </summary>
        HttpServiceConfigSslScopedCcsCertInfoEx,

        /// <summary>
        /// Indicates the maximum <c>HTTP_SERVICE_CONFIG_ID</c> enumeration value.
        /// </summary>
        HttpServiceConfigMax,
    }

    /// <summary>
    /// The <c>HTTP_SERVICE_CONFIG_IP_LISTEN_PARAM</c> structure is used by the HTTP Server API to specify the configuration parameter for an IP listen-only list.
    /// </summary>
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe struct HTTP_SERVICE_CONFIG_IP_LISTEN_PARAM
    {
        /// <summary>
        /// The address length.
        /// </summary>
        public ushort AddrLength;

        /// <summary>
        /// The address.
        /// </summary>
        public SOCKADDR* pAddress;
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum HTTP_SERVICE_CONFIG_QUERY_TYPE : int
    {
        /// <summary>
        /// Perform a search for an exact match based on the supplied data.
        /// </summary>
        HttpServiceConfigQueryExact,

        /// <summary>
        /// Perform a search for the next configuration setting in the sequence.
        /// </summary>
        HttpServiceConfigQueryNext,

        /// <summary>
        /// Indicates the maximum <c>HTTP_SERVICE_CONFIG_QUERY_TYPE</c> enumeration value.
        /// </summary>
        HttpServiceConfigQueryMax,
    }
}

namespace Windows.Win32.Networking.WinSock
{
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum ADDRESS_FAMILY : ushort
    {
        /// <summary>
        /// The Internet Protocol version 4 (IPv4) address family.
        /// </summary>
        AF_INET = 2,

        /// <summary>
        /// The Internet Protocol version 6 (IPv6) address family.
        /// </summary>
        AF_INET6 = 23,

        /// <summary>
        /// The address family is unspecified.
        /// </summary>
        AF_UNSPEC = 0,
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [StructLayout(LayoutKind.Sequential)]
    public struct SOCKADDR
    {
        /// <summary>
        /// The address family.
        /// </summary>
        public ADDRESS_FAMILY sa_family;

        /// <summary>
        /// The address data.
        /// </summary>
        public __CHAR_14 sa_data;
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [StructLayout(LayoutKind.Sequential)]
    public struct SOCKADDR_STORAGE
    {
        public ADDRESS_FAMILY ss_family;

        /// <summary>
        /// The __ss_pad1.
        /// </summary>
        public __CHAR_6 __ss_pad1;

        /// <summary>
        /// The __ss_align.
        /// </summary>
        public long __ss_align;

        /// <summary>
        /// The __ss_pad2.
        /// </summary>
        public __CHAR_112 __ss_pad2;
    }
}

namespace Windows.Win32.Security
{
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct SECURITY_ATTRIBUTES
    {
        /// <summary>
        /// The length, in bytes, of the structure.
        /// </summary>
        public uint nLength;

        /// <summary>
        /// A pointer to a security descriptor for the object that controls the sharing of it. If <c>lpSecurityDescriptor</c> is <c>NULL</c>, the object gets the default security descriptor. The access control lists (ACL) in the default security descriptor for a file or directory are inherited from its parent directory. The target file system must support security on files and directories for this parameter to have an effect on files.
        /// </summary>
        public void* lpSecurityDescriptor;

        /// <summary>
        /// If this value is <c>TRUE</c>, the returned handle is inherited by new processes. If the value is <c>FALSE</c>, the handle is not inherited.
        /// </summary>
        public BOOL bInheritHandle;
    }
}

namespace Windows.Win32.Security.Cryptography
{
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CERT_CONTEXT
    {
        public CERT_QUERY_ENCODING_TYPE dwCertEncodingType;

        /// <summary>
        /// The encoded bytes.
        /// </summary>
        public byte* pbCertEncoded;

        public uint cbCertEncoded;

        public CERT_INFO* pCertInfo;

        public HCERTSTORE hCertStore;
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [StructLayout(LayoutKind.Sequential)]
    public struct CERT_EXTENSION
    {
        public PSTR pszObjId;

        public BOOL fCritical;

        public CRYPT_INTEGER_BLOB Value;
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CERT_INFO
    {
        public uint dwVersion;

        public CRYPT_INTEGER_BLOB SerialNumber;

        public CRYPT_ALGORITHM_IDENTIFIER SignatureAlgorithm;

        public CRYPT_INTEGER_BLOB Issuer;

        public FILETIME NotBefore;

        public FILETIME NotAfter;

        public CRYPT_INTEGER_BLOB Subject;

        public CERT_PUBLIC_KEY_INFO SubjectPublicKeyInfo;

        public CRYPT_BIT_BLOB IssuerUniqueId;

        public CRYPT_BIT_BLOB SubjectUniqueId;

        public uint cExtension;

        public CERT_EXTENSION* rgExtension;
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [StructLayout(LayoutKind.Sequential)]
    public struct CERT_PUBLIC_KEY_INFO
    {
        public CRYPT_ALGORITHM_IDENTIFIER Algorithm;

        public CRYPT_BIT_BLOB PublicKey;
    }

    [Flags]
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum CERT_QUERY_ENCODING_TYPE : uint
    {
        /// <summary>
        /// X.509 Encoding
        /// </summary>
        X509_ASN_ENCODING = 0x00000001,

        /// <summary>
        /// Public Key Cryptography (<c>PKCS)</c> 7 Encoding
        /// </summary>
        PKCS_7_ASN_ENCODING = 0x00010000,
    }

    [Flags]
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum CERT_STRONG_SIGN_FLAGS : uint
    {
        /// <summary>
        /// Enable CRL Check for Strong Signature policy.
        /// </summary>
        CERT_STRONG_SIGN_ENABLE_CRL_CHECK = 0x00000001,

        /// <summary>
        /// Enable OCSP Check for Strong Signature policy.
        /// </summary>
        CERT_STRONG_SIGN_ENABLE_OCSP_CHECK = 0x00000002,
    }

    [StructLayout(LayoutKind.Sequential)]
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public struct CERT_STRONG_SIGN_PARA
    {
        public uint cbSize;

        /// <summary>
        /// Strong Signature policy info choice. Should be set to <c>CERT_STRONG_SIGN_OID_INFO_CHOICE</c>, <c>CERT_STRONG_SIGN_SERIALIZED_INFO_CHOICE</c> or <c>CERT_STRONG_SIGN_ECDSA_PERIOD_REVALIDATION_INFO_CHOICE</c>
        /// </summary>
        public uint dwInfoChoice;

        public _Anonymous_e__Union Anonymous;

        /// <summary>
        /// Strong Signature policy union data type.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
        public unsafe struct _Anonymous_e__Union
        {
            [FieldOffset(0)]
            public void* pvInfo;

            [FieldOffset(0)]
            public CERT_STRONG_SIGN_SERIALIZED_INFO* pSerializedInfo;

            [FieldOffset(0)]
            public PSTR pszOID;
        }
    }

    /// <summary>
    /// Strong Signature Serialized Info data structure. Specifies the security flags, accepted hash algorithms and minimum public key lengths by Strong Signature policy. Provided for supporting the legacy pszOID_CERT_STRONG_SIGN_OS_1_0 <c>Strong Signature OID</c> extension.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public struct CERT_STRONG_SIGN_SERIALIZED_INFO
    {
        /// <summary>
        /// Flags specifies either the security checks for Strong Signature policy or custom policy.
        /// </summary>
        public CERT_STRONG_SIGN_FLAGS dwFlags;

        /// <summary>
        /// Null terminated, comma-separated list of Hash Algorithm ids (for example, <c>"SHA256,SHA384,SHA1"</c>).
        /// </summary>
        public PWSTR pwszCNGSignHashAlgids;

        /// <summary>
        /// Null terminated, comma-separated list of minimum ECC or RSA Public Key bit lengths. For example, {"ECC 256,ECC 384,RSA 1024"}. "ECC 0" and "RSA 0" can be used to specify no minimum key length.
        /// </summary>
        public PWSTR pwszCNGPubKeyMinBitLengths;
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [StructLayout(LayoutKind.Sequential)]
    public struct CMSG_SIGNER_INFO
    {
        /// <summary>
        /// The <c>dwVersion</c>.
        /// </summary>
        public uint dwVersion;

        public CRYPT_INTEGER_BLOB Issuer;

        public CRYPT_INTEGER_BLOB SerialNumber;

        public CRYPT_ALGORITHM_IDENTIFIER HashAlgorithm;

        public CRYPT_ALGORITHM_IDENTIFIER HashEncryptionAlgorithm;

        public CRYPT_INTEGER_BLOB EncryptedHash;

        public CRYPT_ATTRIBUTES AuthAttrs;

        public CRYPT_ATTRIBUTES UnauthAttrs;
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [StructLayout(LayoutKind.Sequential)]
    public struct CRYPT_ALGORITHM_IDENTIFIER
    {
        public PSTR pszObjId;

        public CRYPT_INTEGER_BLOB Parameters;
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CRYPT_ATTRIBUTE
    {
        /// <summary>
        /// An object identifier (OID) identifying the object in the <c>BLOB</c> that is encoded as specified by the OID. This OID must have an OID value string that can be passed to the CryptFindOIDInfo function.
        /// </summary>
        public PSTR pszObjId;

        /// <summary>
        /// The count of values in the attribute.
        /// </summary>
        public uint cValue;

        /// <summary>
        /// An array of values with <c>cValue</c> elements in the array.
        /// </summary>
        public CRYPT_INTEGER_BLOB* rgValue;
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CRYPT_ATTRIBUTES
    {
        /// <summary>
        /// The count of attributes.
        /// </summary>
        public uint cAttr;

        /// <summary>
        /// An array of attributes with <c>cAttr</c> elements in the array.
        /// </summary>
        public CRYPT_ATTRIBUTE* rgAttr;
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CRYPT_BIT_BLOB
    {
        /// <summary>
        /// The number of bytes pointed to by <c>pbData</c>.
        /// </summary>
        public uint cbData;

        /// <summary>
        /// A pointer to the bits. The first bit is the high bit of the first byte.
        /// </summary>
        public byte* pbData;

        /// <summary>
        /// The number of unused bits in the last byte of the string; so if it is 0, then the bits all are valid.
        /// </summary>
        public uint cUnusedBits;
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CRYPT_INTEGER_BLOB
    {
        public uint cbData;

        public byte* pbData;
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CTL_CONTEXT
    {
        public uint dwMsgAndCertEncodingType;

        public byte* pbCtlEncoded;

        public uint cbCtlEncoded;

        public CTL_INFO* pCtlInfo;

        public HCERTSTORE hCertStore;

        public void* hCryptMsg;

        /// <summary>
        /// An array of bytes that represent the subject identifiers of the list.
        /// </summary>
        public byte* pbCtlContent;

        /// <summary>
        /// The length of the <c>pbCtlContent</c> array.
        /// </summary>
        public uint cbCtlContent;
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CTL_ENTRY
    {
        /// <summary>
        /// A <c>CRYPT_DATA_BLOB</c> structure that represents the subject identifier for the entry.
        /// </summary>
        public CRYPT_INTEGER_BLOB SubjectIdentifier;

        /// <summary>
        /// The count of entry attributes in the list.
        /// </summary>
        public uint cAttribute;

        /// <summary>
        /// An array of attributes with <c>cAttribute</c> array elements.
        /// </summary>
        public CRYPT_ATTRIBUTE* rgAttribute;
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CTL_INFO
    {
        public uint dwVersion;

        public CTL_USAGE SubjectUsage;

        public CRYPT_INTEGER_BLOB ListIdentifier;

        public CRYPT_INTEGER_BLOB SequenceNumber;

        public FILETIME ThisUpdate;

        public FILETIME NextUpdate;

        public CRYPT_ALGORITHM_IDENTIFIER SubjectAlgorithm;

        /// <summary>
        /// The count of entries in the list.
        /// </summary>
        public uint cCTLEntry;

        /// <summary>
        /// An array of entries with <c>cCTLEntry</c> elements in the array.
        /// </summary>
        public CTL_ENTRY* rgCTLEntry;

        /// <summary>
        /// The count of extensions included in the <c>rgExtension</c> member.
        /// </summary>
        public uint cExtension;

        /// <summary>
        /// An array of list extensions with <c>cExtension</c> array elements.
        /// </summary>
        public CERT_EXTENSION* rgExtension;
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CTL_USAGE
    {
        /// <summary>
        /// The count of usage identifiers in the list.
        /// </summary>
        public uint cUsageIdentifier;

        /// <summary>
        /// An array of object identifier (OID) strings with <c>cUsageIdentifier</c> array elements.
        /// </summary>
        public PSTR* rgpszUsageIdentifier;
    }
}

namespace Windows.Win32.Security.WinTrust
{
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct WINTRUST_BLOB_INFO
    {
        public uint cbStruct;

        public Guid gSubject;

        public PCWSTR pcwszDisplayName;

        public uint cbMemObject;

        public byte* pbMemObject;

        public uint cbMemSignedMsg;

        public byte* pbMemSignedMsg;
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct WINTRUST_CATALOG_INFO
    {
        public uint cbStruct;

        public uint dwCatalogVersion;

        public PCWSTR pcwszCatalogFilePath;

        public PCWSTR pcwszMemberTag;

        public PCWSTR pcwszMemberFilePath;

        public HANDLE hMemberFile;

        public byte* pbCalculatedFileHash;

        public uint cbCalculatedFileHash;

        public CTL_CONTEXT* pcCatalogContext;

        public nint hCatAdmin;
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct WINTRUST_CERT_INFO
    {
        public uint cbStruct;

        public PCWSTR pcwszDisplayName;

        public CERT_CONTEXT* psCertContext;

        public uint chStores;

        public HCERTSTORE* pahStores;

        public uint dwFlags;

        public FILETIME* psftVerifyAsOf;
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct WINTRUST_DATA
    {
        public uint cbStruct;

        public void* pPolicyCallbackData;

        public void* pSIPClientData;

        public WINTRUST_DATA_UICHOICE dwUIChoice;

        public WINTRUST_DATA_REVOCATION_CHECKS fdwRevocationChecks;

        public WINTRUST_DATA_UNION_CHOICE dwUnionChoice;

        public _Anonymous_e__Union Anonymous;

        public WINTRUST_DATA_STATE_ACTION dwStateAction;

        public HANDLE hWVTStateData;

        public PWSTR pwszURLReference;

        public WINTRUST_DATA_PROVIDER_FLAGS dwProvFlags;

        public WINTRUST_DATA_UICONTEXT dwUIContext;

        public WINTRUST_SIGNATURE_SETTINGS* pSignatureSettings;

        [StructLayout(LayoutKind.Explicit)]
        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
        public unsafe struct _Anonymous_e__Union
        {
            [FieldOffset(0)]
            public WINTRUST_FILE_INFO* pFile;

            [FieldOffset(0)]
            public WINTRUST_CATALOG_INFO* pCatalog;

            [FieldOffset(0)]
            public WINTRUST_BLOB_INFO* pBlob;

            [FieldOffset(0)]
            public WINTRUST_SGNR_INFO* pSgnr;

            [FieldOffset(0)]
            public WINTRUST_CERT_INFO* pCert;

            [FieldOffset(0)]
            public WINTRUST_DETACHED_SIG_INFO* pDetachedSig;
        }
    }

    [Flags]
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum WINTRUST_DATA_PROVIDER_FLAGS : uint
    {
        WTD_USE_IE4_TRUST_FLAG = 0x00000001,
        WTD_NO_IE4_CHAIN_FLAG = 0x00000002,
        WTD_NO_POLICY_USAGE_FLAG = 0x00000004,
        WTD_REVOCATION_CHECK_NONE = 0x00000010,
        WTD_REVOCATION_CHECK_END_CERT = 0x00000020,
        WTD_REVOCATION_CHECK_CHAIN = 0x00000040,
        WTD_REVOCATION_CHECK_CHAIN_EXCLUDE_ROOT = 0x00000080,
        WTD_SAFER_FLAG = 0x00000100,
        WTD_HASH_ONLY_FLAG = 0x00000200,
        WTD_USE_DEFAULT_OSVER_CHECK = 0x00000400,
        WTD_LIFETIME_SIGNING_FLAG = 0x00000800,
        WTD_CACHE_ONLY_URL_RETRIEVAL = 0x00001000,
        WTD_DISABLE_MD2_MD4 = 0x00002000,
        WTD_MOTW = 0x00004000,
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum WINTRUST_DATA_REVOCATION_CHECKS : uint
    {
        WTD_REVOKE_NONE = 0x00000000,
        WTD_REVOKE_WHOLECHAIN = 0x00000001,
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum WINTRUST_DATA_STATE_ACTION : uint
    {
        WTD_STATEACTION_IGNORE = 0x00000000,
        WTD_STATEACTION_VERIFY = 0x00000001,
        WTD_STATEACTION_CLOSE = 0x00000002,
        WTD_STATEACTION_AUTO_CACHE = 0x00000003,
        WTD_STATEACTION_AUTO_CACHE_FLUSH = 0x00000004,
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum WINTRUST_DATA_UICHOICE : uint
    {
        WTD_UI_ALL = 1,
        WTD_UI_NONE = 2,
        WTD_UI_NOBAD = 3,
        WTD_UI_NOGOOD = 4,
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum WINTRUST_DATA_UICONTEXT : uint
    {
        WTD_UICONTEXT_EXECUTE = 0,
        WTD_UICONTEXT_INSTALL = 1,
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum WINTRUST_DATA_UNION_CHOICE : uint
    {
        WTD_CHOICE_FILE = 1,
        WTD_CHOICE_CATALOG = 2,
        WTD_CHOICE_BLOB = 3,
        WTD_CHOICE_SIGNER = 4,
        WTD_CHOICE_CERT = 5,
    }
}
