/*
 * Two enums that the projection marshals as WinRT enums: a uint bit set of capture engine feature
 * switches, each taking one bit so they combine with |, and a plain code for why a recording
 * stopped.
 */
namespace Obvoto.MFComponents.MediaCapture
{
    /// <summary>
    /// For example, HdrColorSpaceAdjustment | DisableEncoderInputCopy is 2 + 64 = 66.
    /// AudioTimestampFix shares bit 1 with AudioTimeAdjustment, so either name sets and tests the
    /// same bit.
    /// </summary>
    [global::System.Flags]
    [global::WinRT.WindowsRuntimeType("Obvoto.MFComponents")]
    [global::WinRT.WinRTExposedType(typeof(global::WinRT.EnumTypeDetails<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFeatureFlags>))]
    public enum MediaCaptureEngineFeatureFlags : uint
    {
        None = 0,
        AudioTimeAdjustment = 1,
        HdrColorSpaceAdjustment = 2,
        MjpgColorSpaceAdjustment = 4,
        NvidiaHighFramerateAdjustment = 8,
        PassthroughEncoderGuidMapping = 16,
        HdrToSdrPreviewToneMapping = 32,
        DisableEncoderInputCopy = 64,
        // Named as Studio's capture service sets them: AudioTimestampFix is AudioTimeAdjustment, the others take the
        // next free bits.
        AudioTimestampFix = AudioTimeAdjustment,
        AllowSceneModeManager = 128,
        SourceGroupColorMetadataMode = 256,
        VariablePhotoSequence = 512,
        MrcTonemapping = 1024,
        SupportDualCaptureWithEffects = 2048,
    }

    [global::WinRT.WindowsRuntimeType("Obvoto.MFComponents")]
    [global::WinRT.WinRTExposedType(typeof(global::WinRT.EnumTypeDetails<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStopReason>))]
    public enum MediaCaptureEngineRecordingStopReason
    {
        SourceFormatChanged = 0,
        CaptureFailed = 1,
        // Named as Studio's capture service reads it.
        FailedProcessingVideo = 2,
    }
}
