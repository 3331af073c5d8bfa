/*
 * Maps the COM interface of a media transform, which takes samples on input streams and produces
 * samples on output streams. A caller queries stream counts and IDs, then negotiates media types
 * per stream with the available-type, set-type and current-type calls. It then feeds ProcessInput
 * and drains ProcessOutput. Every method returns void, so a failing HRESULT is raised as an
 * exception. The declaration order must match the native vtable.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using global::Windows.Win32.Foundation;
using global::System.Runtime.CompilerServices;
using EventRegistrationToken = WinRT.EventRegistrationToken;
using WinRT;
#pragma warning disable 649
#pragma warning disable 169
#nullable enable
namespace Windows.Win32.Media.MediaFoundation
{
    [ComImport, Guid("BF94C121-5B05-4E6F-8000-BA598961414D"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows6.0.6000")]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public interface IMFTransform
    {
        void GetStreamLimits(out uint pdwInputMinimum, out uint pdwInputMaximum, out uint pdwOutputMinimum, out uint pdwOutputMaximum);
        void GetStreamCount(out uint pcInputStreams, out uint pcOutputStreams);
        /// <summary>
        /// Each array is marshaled with the length held in its size parameter, so size the arrays
        /// from GetStreamCount. For example, 1 input and 2 outputs need arrays of length 1 and 2.
        /// </summary>
        void GetStreamIDs(uint dwInputIDArraySize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] uint[] pdwInputIDs, uint dwOutputIDArraySize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] uint[] pdwOutputIDs);
        unsafe void GetInputStreamInfo(uint dwInputStreamID, MFT_INPUT_STREAM_INFO* pStreamInfo);
        unsafe void GetOutputStreamInfo(uint dwOutputStreamID, MFT_OUTPUT_STREAM_INFO* pStreamInfo);
        void GetAttributes(out IMFAttributes? pAttributes);
        void GetInputStreamAttributes(uint dwInputStreamID, out IMFAttributes? pAttributes);
        void GetOutputStreamAttributes(uint dwOutputStreamID, out IMFAttributes? pAttributes);
        void DeleteInputStream(uint dwStreamID);
        /// <summary>
        /// in passes a reference to the first ID. When cStreams is above 1, it must be the first
        /// element of a contiguous array holding that many IDs.
        /// </summary>
        void AddInputStreams(uint cStreams, in uint adwStreamIDs);
        void GetInputAvailableType(uint dwInputStreamID, uint dwTypeIndex, out IMFMediaType? ppType);
        void GetOutputAvailableType(uint dwOutputStreamID, uint dwTypeIndex, out IMFMediaType? ppType);
        void SetInputType(uint dwInputStreamID, IMFMediaType? pType, uint dwFlags);
        void SetOutputType(uint dwOutputStreamID, IMFMediaType? pType, uint dwFlags);
        void GetInputCurrentType(uint dwInputStreamID, out IMFMediaType? ppType);
        void GetOutputCurrentType(uint dwOutputStreamID, out IMFMediaType? ppType);
        void GetInputStatus(uint dwInputStreamID, out uint pdwFlags);
        void GetOutputStatus(out uint pdwFlags);
        /// <summary>
        /// Bounds are in 100-nanosecond units, so one second is 10,000,000.
        /// </summary>
        void SetOutputBounds(long hnsLowerBound, long hnsUpperBound);
        void ProcessEvent(uint dwInputStreamID, IMFMediaEvent? pEvent);
        void ProcessMessage(MFT_MESSAGE_TYPE eMessage, nuint ulParam);
        void ProcessInput(uint dwInputStreamID, IMFSample? pSample, uint dwFlags);
        /// <summary>
        /// The buffer array is copied in and back out, and its length comes from
        /// cOutputBufferCount. pdwStatus receives the status flags.
        /// </summary>
        void ProcessOutput(uint dwFlags, uint cOutputBufferCount, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] MFT_OUTPUT_DATA_BUFFER[] pOutputSamples, out uint pdwStatus);
    }
}
