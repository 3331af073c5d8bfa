/*
 * Reports an HDR state change for one display, named by an identifier string, with its enabled
 * flag.
 */
namespace Obvoto.MFComponents.MediaCapture
{
    using global::System;
    using global::System.Runtime.InteropServices;
    using global::System.Runtime.CompilerServices;

    using global::Windows.Foundation;

    using global::WinRT;

    [WindowsRuntimeType("Obvoto.MFComponents")]
    [Guid("3C89B4C9-07D2-5D83-80F8-BE05205063F7")]
    [WindowsRuntimeHelperType(typeof(global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineDisplayHdrStateChangedEventArgs))]
    internal interface IMediaCaptureEngineDisplayHdrStateChangedEventArgs
    {
        string DisplayIdentifier { get; }
        /// <summary>
        /// True when HDR is enabled for the display named in DisplayIdentifier.
        /// </summary>
        bool IsHdrEnabled { get; }
    }
}
