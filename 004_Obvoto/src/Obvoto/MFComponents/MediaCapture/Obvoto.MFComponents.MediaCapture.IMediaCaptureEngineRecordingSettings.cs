/*
 * Holds recording options for the capture engine.
 */
namespace Obvoto.MFComponents.MediaCapture
{
    using global::System;
    using global::System.Runtime.InteropServices;
    using global::System.Runtime.CompilerServices;

    using global::Windows.Foundation;

    using global::WinRT;

    [WindowsRuntimeType("Obvoto.MFComponents")]
    [Guid("A5BB864F-47A6-5363-B6A6-5EB9DDB69D0E")]
    [WindowsRuntimeHelperType(typeof(global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineRecordingSettings))]
    internal interface IMediaCaptureEngineRecordingSettings
    {
        /// <summary>
        /// Controls whether audio goes to a separate track; it is the only setting this interface
        /// exposes.
        /// </summary>
        bool SeparateAudioTrack { get; set; }
    }
}
