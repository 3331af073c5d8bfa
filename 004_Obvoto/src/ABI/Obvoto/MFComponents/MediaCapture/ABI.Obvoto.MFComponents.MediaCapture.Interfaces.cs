/*
 * Each projected interface listed here gets a static helper type whose only member, IID, returns
 * the GUID that the runtime reports for that interface type. The value comes from reflection over
 * the projected interface, so it follows the interface's declaration and needs no byte table of
 * its own. None of these helpers calls into native code; the vtable calls live in the matching ABI
 * *Methods classes.
 */
namespace ABI.Obvoto.MFComponents.MediaCapture
{
    // The helper types that the interfaces' WindowsRuntimeHelperType attributes name. These
    // interfaces belong to one runtime class each, whose members call the matching *Methods class
    // directly, so the helper types only carry the interface's IID.
    internal static class ICameraProcessUsage { public static global::System.Guid IID => typeof(global::Obvoto.MFComponents.MediaCapture.ICameraProcessUsage).GUID; }
    /// <summary>
    /// Each getter evaluates typeof(...).GUID on every access and returns the Guid by value. The
    /// *Methods classes instead hand out a read-only reference to a constant table.
    /// </summary>
    internal static class ICameraUsageChangedEventArgs { public static global::System.Guid IID => typeof(global::Obvoto.MFComponents.MediaCapture.ICameraUsageChangedEventArgs).GUID; }
    internal static class IMediaCaptureEngine { public static global::System.Guid IID => typeof(global::Obvoto.MFComponents.MediaCapture.IMediaCaptureEngine).GUID; }
    internal static class IMediaCaptureEngineDisplayHdrStateChangedEventArgs { public static global::System.Guid IID => typeof(global::Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineDisplayHdrStateChangedEventArgs).GUID; }
    internal static class IMediaCaptureEngineFailedEventArgs { public static global::System.Guid IID => typeof(global::Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineFailedEventArgs).GUID; }
    /// <summary>
    /// The two settings helpers follow the same rule. Their IID is whatever the projected interface
    /// type reports, so changing the GUID on that interface changes it here with no edit in this
    /// file.
    /// </summary>
    internal static class IMediaCaptureEngineInitializationSettings { public static global::System.Guid IID => typeof(global::Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineInitializationSettings).GUID; }
    internal static class IMediaCaptureEngineRecordingSettings { public static global::System.Guid IID => typeof(global::Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineRecordingSettings).GUID; }
    internal static class IMediaCaptureEngineRecordingStoppedEventArgs { public static global::System.Guid IID => typeof(global::Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineRecordingStoppedEventArgs).GUID; }
    internal static class IMediaCaptureEngineSourceFormatChangedEventArgs { public static global::System.Guid IID => typeof(global::Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineSourceFormatChangedEventArgs).GUID; }
    internal static class IMediaCaptureEngineUsageActivityChangedEventArgs { public static global::System.Guid IID => typeof(global::Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineUsageActivityChangedEventArgs).GUID; }
    internal static class IMediaFoundationCodecInfo { public static global::System.Guid IID => typeof(global::Obvoto.MFComponents.MediaCapture.IMediaFoundationCodecInfo).GUID; }
    internal static class IMediaFoundationVideoEncoderInfo { public static global::System.Guid IID => typeof(global::Obvoto.MFComponents.MediaCapture.IMediaFoundationVideoEncoderInfo).GUID; }
    /// <summary>
    /// The statics interface gets the same helper shape as the instance interfaces above. Nothing
    /// here tells static members apart from instance members.
    /// </summary>
    internal static class IPassthroughEncoderStatics { public static global::System.Guid IID => typeof(global::Obvoto.MFComponents.MediaCapture.IPassthroughEncoderStatics).GUID; }
}
