/*
 * Describes why recording stopped: a reason value plus a signed error code.
 */
namespace Obvoto.MFComponents.MediaCapture
{
    using global::System;
    using global::System.Runtime.InteropServices;
    using global::System.Runtime.CompilerServices;

    using global::Windows.Foundation;

    using global::WinRT;

    [WindowsRuntimeType("Obvoto.MFComponents")]
    [Guid("9BD61418-A88D-560F-88ED-BFF644C69B4C")]
    [WindowsRuntimeHelperType(typeof(global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineRecordingStoppedEventArgs))]
    internal interface IMediaCaptureEngineRecordingStoppedEventArgs
    {
        /// <summary>
        /// This is a signed int, unlike the unsigned Code on the failure arguments, so comparing
        /// the two codes needs a cast.
        /// </summary>
        int ErrorCode { get; }
        global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStopReason Reason { get; }
    }
}
