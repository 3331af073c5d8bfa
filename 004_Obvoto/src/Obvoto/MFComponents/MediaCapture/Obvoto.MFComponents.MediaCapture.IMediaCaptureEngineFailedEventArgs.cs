/*
 * Describes an engine failure with a numeric code and a text message.
 */
namespace Obvoto.MFComponents.MediaCapture
{
    using global::System;
    using global::System.Runtime.InteropServices;
    using global::System.Runtime.CompilerServices;

    using global::Windows.Foundation;

    using global::WinRT;

    [WindowsRuntimeType("Obvoto.MFComponents")]
    [Guid("2AC8C352-0DDA-5189-88AD-B0E316E3885F")]
    [WindowsRuntimeHelperType(typeof(global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineFailedEventArgs))]
    internal interface IMediaCaptureEngineFailedEventArgs
    {
        /// <summary>
        /// Code is unsigned, unlike ErrorCode on the recording-stopped arguments, which is a signed
        /// int.
        /// </summary>
        uint Code { get; }
        string Message { get; }
    }
}
