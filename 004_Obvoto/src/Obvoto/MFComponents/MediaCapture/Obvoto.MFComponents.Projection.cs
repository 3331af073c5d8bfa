/*
 * Declares a Windows Runtime interface for the settings used to initialize a media capture engine,
 * with WinRT attributes that connect it to its native definition.
 */
namespace Obvoto.MFComponents.MediaCapture
{
    /// <summary>
    /// The runtime type name, the GUID and the ABI helper type let the projection map this
    /// interface to its native counterpart.
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Obvoto.MFComponents")]
    [global::System.Runtime.InteropServices.Guid("EB8E784E-5FFB-5F0F-93C6-607A25D76C83")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineInitializationSettings))]
    internal interface IMediaCaptureEngineInitializationSettings
    {
        global::Windows.Media.Capture.MediaCaptureSharingMode SharingMode { get; set; }
        string VideoDeviceId { get; set; }
        /// <summary>
        /// This property has no setter, so callers can only change it through the returned list.
        /// </summary>
        global::System.Collections.Generic.IList<string> VideoDeviceIds { get; }
        string AudioDeviceId { get; set; }
        global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFeatureFlags FeatureFlags { get; set; }
        string CompositionId { get; set; }
        global::System.Numerics.Vector4 MultiviewBackgroundColor { get; set; }
    }
}
