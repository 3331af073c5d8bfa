/*
 * Reports a source format change for one stream type, giving both the native format and the output
 * format.
 */
namespace Obvoto.MFComponents.MediaCapture
{
    using global::System;
    using global::System.Runtime.InteropServices;
    using global::System.Runtime.CompilerServices;

    using global::Windows.Foundation;

    using global::WinRT;

    [WindowsRuntimeType("Obvoto.MFComponents")]
    [Guid("BCFB6C0E-04A5-532D-BF7B-37DC8BBE8911")]
    [WindowsRuntimeHelperType(typeof(global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineSourceFormatChangedEventArgs))]
    internal interface IMediaCaptureEngineSourceFormatChangedEventArgs
    {
        /// <summary>
        /// Two separate formats are given, one labelled native and one output. A consumer that
        /// reads only OutputFormat does not see the source's own format.
        /// </summary>
        global::Windows.Media.MediaProperties.IMediaEncodingProperties NativeFormat { get; }
        global::Windows.Media.MediaProperties.IMediaEncodingProperties OutputFormat { get; }
        global::Windows.Media.Capture.MediaStreamType StreamType { get; }
    }
}
