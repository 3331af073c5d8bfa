/*
 * Declares the capture engine's contract: starting and stopping preview, recording into a
 * caller-supplied sink, capturing and saving photos, querying and changing source formats, encoder
 * properties, preview wiring and tonemapping switches. Recording, photo and format-change calls
 * are asynchronous and return IAsyncAction or IAsyncOperation. Preview control and the state flags
 * are synchronous.
 */
namespace Obvoto.MFComponents.MediaCapture
{
    using global::System;
    using global::System.Runtime.InteropServices;
    using global::System.Runtime.CompilerServices;

    using global::Windows.Foundation;

    using global::WinRT;

    [WindowsRuntimeType("Obvoto.MFComponents")]
    [Guid("D1E750B0-ABAD-5FFB-ABD3-765A00D0711B")]
    [WindowsRuntimeHelperType(typeof(global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngine))]
    internal interface IMediaCaptureEngine
    {
        void StartPreview();
        void StopPreview();
        /// <summary>
        /// Recording writes to the given media extension with the given encoding profile;
        /// StopRecordingAsync ends it.
        /// </summary>
        global::Windows.Foundation.IAsyncAction StartRecordingToCustomSinkAsync(global::Windows.Media.IMediaExtension customSink, global::Windows.Media.MediaProperties.MediaEncodingProfile encodingProfile);
        global::Windows.Foundation.IAsyncAction StopRecordingAsync();
        /// <summary>
        /// CapturePhotoAsync yields a VideoFrame, which SavePhotoAsync can then write to a file
        /// path.
        /// </summary>
        global::Windows.Foundation.IAsyncOperation<global::Windows.Media.VideoFrame> CapturePhotoAsync();
        global::Windows.Foundation.IAsyncAction SavePhotoAsync(global::Windows.Media.VideoFrame videoFrame, string filePath);
        System.Collections.Generic.IReadOnlyList<global::Windows.Media.MediaProperties.IMediaEncodingProperties> GetAvailableSourceFormats(global::Windows.Media.Capture.MediaStreamType streamType);
        global::Windows.Media.MediaProperties.IMediaEncodingProperties GetCurrentSourceFormat(global::Windows.Media.Capture.MediaStreamType streamType);
        /// <summary>
        /// Returns a SetSourceFormatResult through the async operation instead of completing as a
        /// plain action.
        /// </summary>
        global::Windows.Foundation.IAsyncOperation<global::Obvoto.MFComponents.MediaCapture.SetSourceFormatResult> TrySetSourceFormatAsync(global::Windows.Media.Capture.MediaStreamType streamType, global::Windows.Media.MediaProperties.IMediaEncodingProperties format);
        /// <summary>
        /// Keyed by stream type and property Guid; GetEncoderProperties returns the set for one
        /// stream type.
        /// </summary>
        void SetEncoderProperty(global::Windows.Media.Capture.MediaStreamType streamType, Guid propertyGuid, object propertyValue);
        global::Windows.Media.MediaProperties.MediaPropertySet GetEncoderProperties(global::Windows.Media.Capture.MediaStreamType streamType);
        void SetPreviewContext(global::Obvoto.MFComponents.MediaCapture.IPreviewContext context);
        global::Windows.Media.Core.MediaStreamSource CreatePreviewStreamSource(global::Windows.Media.Capture.MediaStreamType streamType);
        void SetSoftwareTonemappingEnabled(bool enabled);
        void SetInputAlreadyTonemapped(bool alreadyTonemapped);
        bool HasAudio { get; }
        bool HasVideo { get; }
        bool IsPreviewing { get; }
        bool IsRecording { get; }
    }
}
