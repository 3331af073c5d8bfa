/*
 * Declares the .NET views of Media Foundation COM interfaces used for attribute stores, samples,
 * source reading, sink writing, source resolution, media source extension buffers and spatial
 * audio objects. Managed code can call native objects through these interfaces or implement the
 * callback interfaces itself. Each interface is bound to its native counterpart by the GUID in its
 * attributes. Calls run through an IUnknown-based vtable in declaration order. Derived interfaces
 * re-list their inherited methods with new, in base order, before their own, because the interop
 * layer does not fold base-interface slots into a derived vtable. Methods without PreserveSig turn
 * a failing HRESULT into an exception, while those with it return the native value directly.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Windows.Win32.Media.MediaFoundation;

#region Implied

/// <summary>
/// A spatial audio sample's vtable begins with the attribute-store slots, continues with the sample
/// slots, and ends with three spatial-audio-object methods. The re-listed members must keep exactly
/// this order: moving or dropping one shifts every later slot, so a call would reach a different
/// native method with mismatched arguments. SupportedOSPlatform lets the platform analyzer flag
/// calls on older Windows builds.
/// </summary>
[ComImport, Guid("ABF28A9B-3393-4290-BA79-5FFC46D986B2"), global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows10.0.15063")]
public interface IMFSpatialAudioSample : IMFSample, IMFAttributes
{
    /// <summary>
    /// Fills a caller-owned PROPVARIANT with the value stored under the key, and passing null for
    /// pValue only tests whether the key exists. A filled value is released by the caller with
    /// PropVariantClear.
    /// </summary>
    new unsafe void GetItem(
        global::System.Guid* guidKey,
        [Optional] global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged* pValue);

    /// <summary>
    /// Reports which typed getter fits the key. The typed getters below fail, and so throw here,
    /// when the key is missing or holds a different type.
    /// </summary>
    new unsafe void GetItemType(
        global::System.Guid* guidKey,
        global::Windows.Win32.Media.MediaFoundation.MF_ATTRIBUTE_TYPE* pType);

    new unsafe void CompareItem(
        global::System.Guid* guidKey,
        in global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT Value,
        global::Windows.Win32.Foundation.BOOL* pbResult);

    /// <summary>
    /// Writes to pbResult whether this store and pTheirs match under the rule chosen by MatchType.
    /// </summary>
    new unsafe void Compare(
        [Optional] global::Windows.Win32.Media.MediaFoundation.IMFAttributes pTheirs,
        global::Windows.Win32.Media.MediaFoundation.MF_ATTRIBUTES_MATCH_TYPE MatchType,
        global::Windows.Win32.Foundation.BOOL* pbResult);

    new unsafe void GetUINT32(
        global::System.Guid* guidKey,
        out uint punValue);

    new unsafe void GetUINT64(
        global::System.Guid* guidKey,
        out ulong punValue);

    new unsafe void GetDouble(
        global::System.Guid* guidKey,
        out double pfValue);

    new unsafe void GetGUID(
        global::System.Guid* guidKey,
        global::System.Guid* pguidValue);

    /// <summary>
    /// The reported length excludes the terminating null, so a 5-character value needs a GetString
    /// buffer with cchBufSize of at least 6.
    /// </summary>
    new unsafe void GetStringLength(
        global::System.Guid* guidKey,
        out uint pcchLength);

    /// <summary>
    /// pwszValue points at caller memory of cchBufSize characters, which receives the string and
    /// its terminator. pcchLength, when not null, receives the length. A buffer that is too small
    /// makes the call fail and throw.
    /// </summary>
    new unsafe void GetString(
        global::System.Guid* guidKey,
        global::Windows.Win32.Foundation.PWSTR pwszValue,
        uint cchBufSize,
        [Optional] uint* pcchLength);

    /// <summary>
    /// A one-call alternative to GetStringLength plus GetString: the callee allocates the string,
    /// and the caller frees it with CoTaskMemFree.
    /// </summary>
    new unsafe void GetAllocatedString(
        global::System.Guid* guidKey,
        global::Windows.Win32.Foundation.PWSTR* ppwszValue,
        out uint pcchLength);

    /// <summary>
    /// Call this before GetBlob to size the array.
    /// </summary>
    new unsafe void GetBlobSize(
        global::System.Guid* guidKey,
        out uint pcbBlobSize);

    /// <summary>
    /// SizeParamIndex = 2 names cbBufSize, counting guidKey as 0, so the marshaller treats pBuf as
    /// cbBufSize bytes, and Out makes it copy the written bytes back into the array. Example:
    /// GetBlobSize reports 16, so the caller passes a new byte[16] and 16.
    /// </summary>
    new unsafe void GetBlob(
        global::System.Guid* guidKey,
        [global::System.Runtime.InteropServices.Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] pBuf,
        uint cbBufSize,
        [Optional] uint* pcbBlobSize);

    /// <summary>
    /// ppBuf receives a callee-allocated block of pcbSize bytes that the caller frees with
    /// CoTaskMemFree.
    /// </summary>
    new unsafe void GetAllocatedBlob(
        global::System.Guid* guidKey,
        byte** ppBuf,
        out uint pcbSize);

    /// <summary>
    /// ppv comes back as a raw interface pointer for riid rather than a wrapped object, and the
    /// caller owns the reference on it and must release it.
    /// </summary>
    new unsafe void GetUnknown(
        global::System.Guid* guidKey,
        global::System.Guid* riid,
        out void* ppv);

    /// <summary>
    /// Setting a key that already exists replaces its value.
    /// </summary>
    new unsafe void SetItem(
        global::System.Guid* guidKey,
        in global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT Value);

    new unsafe void DeleteItem(
        global::System.Guid* guidKey);

    /// <summary>
    /// Empties the store, after which GetCount reports 0.
    /// </summary>
    new void DeleteAllItems();

    new unsafe void SetUINT32(
        global::System.Guid* guidKey,
        uint unValue);

    new unsafe void SetUINT64(
        global::System.Guid* guidKey,
        ulong unValue);

    new unsafe void SetDouble(
        global::System.Guid* guidKey,
        double fValue);

    new unsafe void SetGUID(
        global::System.Guid* guidKey,
        global::System.Guid* guidValue);

    /// <summary>
    /// wszValue must point at a null-terminated string.
    /// </summary>
    new unsafe void SetString(
        global::System.Guid* guidKey,
        global::Windows.Win32.Foundation.PCWSTR wszValue);

    /// <summary>
    /// The marshaller passes cbBufSize bytes from pBuf, so cbBufSize is the number of bytes to
    /// store and must not exceed the array length.
    /// </summary>
    new unsafe void SetBlob(
        global::System.Guid* guidKey,
        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] pBuf,
        uint cbBufSize);

    /// <summary>
    /// The object is marshalled as a plain IUnknown pointer, so any COM object can be stored.
    /// </summary>
    new unsafe void SetUnknown(
        global::System.Guid* guidKey,
        [MarshalAs(UnmanagedType.IUnknown)] object pUnknown);

    /// <summary>
    /// Each LockStore is paired with an UnlockStore. Enumerating with GetCount and GetItemByIndex
    /// inside such a pair keeps other threads from changing the store between calls.
    /// </summary>
    new void LockStore();

    new void UnlockStore();

    new void GetCount(
        out uint pcItems);

    /// <summary>
    /// Valid indexes run from 0 to GetCount minus 1: with 3 items, index 2 is the last and index 3
    /// fails. pValue, when given, is cleared by the caller afterwards.
    /// </summary>
    new unsafe void GetItemByIndex(
        uint unIndex,
        global::System.Guid* pguidKey,
        [Optional] global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged* pValue);

    new void CopyAllItems(
        global::Windows.Win32.Media.MediaFoundation.IMFAttributes pDest);

    /// <summary>
    /// The sample methods follow the attribute slots in their base order.
    /// </summary>
    new void GetSampleFlags(
        out uint pdwSampleFlags);

    new void SetSampleFlags(
        uint dwSampleFlags);

    /// <summary>
    /// Sample times and durations are in 100-nanosecond units. One second is 10,000,000, and a 40
    /// ms video frame has a duration of 400,000.
    /// </summary>
    new void GetSampleTime(
        out long phnsSampleTime);

    new void SetSampleTime(
        long hnsSampleTime);

    new void GetSampleDuration(
        out long phnsSampleDuration);

    new void SetSampleDuration(
        long hnsSampleDuration);

    /// <summary>
    /// The buffer count bounds the index for GetBufferByIndex and RemoveBufferByIndex: with 2
    /// buffers, the valid indexes are 0 and 1.
    /// </summary>
    new void GetBufferCount(
        out uint pdwBufferCount);

    new void GetBufferByIndex(
        uint dwIndex,
        out global::Windows.Win32.Media.MediaFoundation.IMFMediaBuffer ppBuffer);

    /// <summary>
    /// Yields one buffer holding the data of all attached buffers, so callers can read it as a
    /// single block.
    /// </summary>
    new void ConvertToContiguousBuffer(
        out global::Windows.Win32.Media.MediaFoundation.IMFMediaBuffer ppBuffer);

    new void AddBuffer(
        global::Windows.Win32.Media.MediaFoundation.IMFMediaBuffer pBuffer);

    new void RemoveBufferByIndex(
        uint dwIndex);

    new void RemoveAllBuffers();

    new void GetTotalLength(
        out uint pcbTotalLength);

    /// <summary>
    /// The destination buffer's maximum length must be at least GetTotalLength.
    /// </summary>
    new void CopyToBuffer(
        global::Windows.Win32.Media.MediaFoundation.IMFMediaBuffer pBuffer);

    /// <summary>
    /// The object count bounds GetSpatialAudioObjectByIndex: with 4 objects, the valid indexes are
    /// 0 to 3.
    /// </summary>
    void GetObjectCount(
        out uint pdwObjectCount);

    void AddSpatialAudioObject(
        global::Windows.Win32.Media.MediaFoundation.IMFSpatialAudioObjectBuffer pAudioObjBuffer);

    void GetSpatialAudioObjectByIndex(
        uint dwIndex,
        out global::Windows.Win32.Media.MediaFoundation.IMFSpatialAudioObjectBuffer ppAudioObjBuffer);
}

/// <summary>
/// Implemented by the application and handed to a source reader, which then runs in asynchronous
/// mode. Each ReadSample request is answered by one OnReadSample call, usually on a worker thread.
/// </summary>
[ComImport, Guid("DEEC8D99-FA1D-4D82-84C2-2C8969944867"), global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows6.1")]
public interface IMFSourceReaderCallback
{
    /// <summary>
    /// Check hrStatus first. pSample may be null on failure, or when dwStreamFlags report end of
    /// stream or a stream gap. llTimestamp is in 100-nanosecond units.
    /// </summary>
    void OnReadSample(
        global::Windows.Win32.Foundation.HRESULT hrStatus,
        uint dwStreamIndex,
        uint dwStreamFlags,
        long llTimestamp,
        [Optional] global::Windows.Win32.Media.MediaFoundation.IMFSample pSample);

    /// <summary>
    /// Signals that a Flush on dwStreamIndex has completed.
    /// </summary>
    void OnFlush(
        uint dwStreamIndex);

    void OnEvent(
        uint dwStreamIndex,
        global::Windows.Win32.Media.MediaFoundation.IMFMediaEvent pEvent);
}

/// <summary>
/// The first three slots repeat the base callback in its order, so a reader that knows only the
/// base interface still reaches the right methods.
/// </summary>
[ComImport, Guid("CF839FE6-8C2A-4DD2-B6EA-C22D6961AF05"), global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFSourceReaderCallback2 : IMFSourceReaderCallback
{
    new void OnReadSample(
        global::Windows.Win32.Foundation.HRESULT hrStatus,
        uint dwStreamIndex,
        uint dwStreamFlags,
        long llTimestamp,
        [Optional] global::Windows.Win32.Media.MediaFoundation.IMFSample pSample);

    new void OnFlush(
        uint dwStreamIndex);

    new void OnEvent(
        uint dwStreamIndex,
        global::Windows.Win32.Media.MediaFoundation.IMFMediaEvent pEvent);

    /// <summary>
    /// These two added notifications follow the repeated base slots.
    /// </summary>
    void OnTransformChange();

    void OnStreamError(
        uint dwStreamIndex,
        global::Windows.Win32.Foundation.HRESULT hrStatus);
}

/// <summary>
/// Lets encoder settings for an existing stream be changed during writing. dwStreamIndex is the
/// index returned by AddStream.
/// </summary>
[ComImport, Guid("17C3779E-3CDE-4EDE-8C60-3899F5F53AD6"), global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows8.1")]
public interface IMFSinkWriterEncoderConfig
{
    void SetTargetMediaType(
        uint dwStreamIndex,
        global::Windows.Win32.Media.MediaFoundation.IMFMediaType pTargetMediaType,
        [Optional] global::Windows.Win32.Media.MediaFoundation.IMFAttributes pEncodingParameters);

    void PlaceEncodingParameters(
        uint dwStreamIndex,
        global::Windows.Win32.Media.MediaFoundation.IMFAttributes pEncodingParameters);
}

/// <summary>
/// The usual order of calls is AddStream, then SetInputMediaType, then BeginWriting, then repeated
/// WriteSample, and Finalize last. The slots up to GetStatistics repeat the base interface in
/// order.
/// </summary>
[ComImport, Guid("588D72AB-5BC1-496A-8714-B70617141B25"), global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows8.0")]
public interface IMFSinkWriterEx : IMFSinkWriter
{
    /// <summary>
    /// pdwStreamIndex receives the index that all later per-stream calls use.
    /// </summary>
    new void AddStream(
        global::Windows.Win32.Media.MediaFoundation.IMFMediaType pTargetMediaType,
        out uint pdwStreamIndex);

    new void SetInputMediaType(
        uint dwStreamIndex,
        global::Windows.Win32.Media.MediaFoundation.IMFMediaType pInputMediaType,
        [Optional] global::Windows.Win32.Media.MediaFoundation.IMFAttributes pEncodingParameters);

    new void BeginWriting();

    /// <summary>
    /// Only valid after BeginWriting. The sample's time and duration drive output timing.
    /// </summary>
    new void WriteSample(
        uint dwStreamIndex,
        global::Windows.Win32.Media.MediaFoundation.IMFSample pSample);

    /// <summary>
    /// Marks a gap in the stream at llTimestamp, in 100-nanosecond units, when there is no sample
    /// to write.
    /// </summary>
    new void SendStreamTick(
        uint dwStreamIndex,
        long llTimestamp);

    /// <summary>
    /// pvContext is not interpreted. It comes back unchanged in the callback's OnMarker.
    /// </summary>
    new unsafe void PlaceMarker(
        uint dwStreamIndex,
        void* pvContext);

    new void NotifyEndOfSegment(
        uint dwStreamIndex);

    new void Flush(
        uint dwStreamIndex);

    /// <summary>
    /// Completes the output. No samples can be written afterwards.
    /// </summary>
    new void Finalize();

    new unsafe void GetServiceForStream(
        uint dwStreamIndex,
        global::System.Guid* guidService,
        global::System.Guid* riid,
        out void* ppvObject);

    /// <summary>
    /// The caller sets the struct's cb field to the size of the struct before the call, and the
    /// writer fills in the rest.
    /// </summary>
    new unsafe void GetStatistics(
        uint dwStreamIndex,
        global::Windows.Win32.Media.MediaFoundation.MF_SINK_WRITER_STATISTICS* pStats);

    /// <summary>
    /// pGuidCategory, when not null, receives the category of the transform at dwTransformIndex. An
    /// index past the last transform fails.
    /// </summary>
    new unsafe void GetTransformForStream(
        uint dwStreamIndex,
        uint dwTransformIndex,
        [Optional] global::System.Guid* pGuidCategory,
        out global::Windows.Win32.Media.MediaFoundation.IMFTransform ppTransform);
}

[ComImport, Guid("2456BD58-C067-4513-84FE-8D0C88FFDC61"), global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFSinkWriterCallback2 : IMFSinkWriterCallback
{
    new void OnFinalize(
        global::Windows.Win32.Foundation.HRESULT hrStatus);

    /// <summary>
    /// pvContext is the pointer that was given to PlaceMarker for this stream.
    /// </summary>
    new unsafe void OnMarker(
        uint dwStreamIndex,
        void* pvContext);

    /// <summary>
    /// These two added notifications follow the repeated base slots.
    /// </summary>
    void OnTransformChange();

    void OnStreamError(
        uint dwStreamIndex,
        global::Windows.Win32.Foundation.HRESULT hrStatus);
}

/// <summary>
/// The PreserveSig getters return their values directly, whereas the setters and actions throw when
/// the native call fails.
/// </summary>
[ComImport, Guid("E2CD3A4B-AF25-4D3D-9110-DA0E6F8EE877"), global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows8.1")]
public interface IMFSourceBuffer
{
    /// <summary>
    /// The native BOOL is nonzero while an append or removal is in progress.
    /// </summary>
    [PreserveSig]
    unsafe global::Windows.Win32.Foundation.BOOL GetUpdating();

    void GetBuffered(
        out global::Windows.Win32.Media.MediaFoundation.IMFMediaTimeRange ppBuffered);

    [PreserveSig]
    double GetTimeStampOffset();

    void SetTimeStampOffset(
        double offset);

    [PreserveSig]
    double GetAppendWindowStart();

    void SetAppendWindowStart(
        double time);

    [PreserveSig]
    double GetAppendWindowEnd();

    void SetAppendWindowEnd(
        double time);

    /// <summary>
    /// pData is passed by reference to its first byte, and len bytes are read from there. For a
    /// 188-byte array, the call is Append(in data[0], 188). An empty array has no element 0 to
    /// pass.
    /// </summary>
    unsafe void Append(
        in byte pData,
        uint len);

    /// <summary>
    /// pMaxLen is optional and may be null.
    /// </summary>
    unsafe void AppendByteStream(
        global::Windows.Win32.Media.MediaFoundation.IMFByteStream pStream,
        [Optional] ulong* pMaxLen);

    void Abort();

    void Remove(
        double start,
        double end);
}

[ComImport, Guid("19666FB4-BABE-4C55-BC03-0A074DA37E2A"), global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFSourceBufferAppendMode
{
    [PreserveSig]
    global::Windows.Win32.Media.MediaFoundation.MF_MSE_APPEND_MODE GetAppendMode();

    void SetAppendMode(
        global::Windows.Win32.Media.MediaFoundation.MF_MSE_APPEND_MODE mode);
}

[ComImport, Guid("249981F8-8325-41F3-B80C-3B9E3AAD0CBE"), global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows8.1")]
public interface IMFSourceBufferList
{
    [PreserveSig]
    uint GetLength();

    [PreserveSig]
    global::Windows.Win32.Media.MediaFoundation.IMFSourceBuffer GetSourceBuffer(
        uint index);
}

/// <summary>
/// Implemented by the application. Every method is PreserveSig with a void return to match native
/// methods that return nothing. Without PreserveSig, the marshaller would expect an HRESULT.
/// </summary>
[ComImport, Guid("87E47623-2CEB-45D6-9B88-D8520C4DCBBC"), global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows8.1")]
public interface IMFSourceBufferNotify
{
    /// <summary>
    /// The update notifications bracket each append or removal.
    /// </summary>
    [PreserveSig]
    void OnUpdateStart();

    [PreserveSig]
    void OnAbort();

    [PreserveSig]
    void OnError(
        global::Windows.Win32.Foundation.HRESULT hr);

    [PreserveSig]
    void OnUpdate();

    [PreserveSig]
    void OnUpdateEnd();
}

/// <summary>
/// Receives events raised while a source is being opened.
/// </summary>
[ComImport, Guid("059054B3-027C-494C-A27D-9113291CF87F"), global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows6.0.6000")]
public interface IMFSourceOpenMonitor
{
    void OnSourceEvent(
        global::Windows.Win32.Media.MediaFoundation.IMFMediaEvent pEvent);
}

/// <summary>
/// A stream descriptor's vtable holds the attribute-store slots in base order, followed by its two
/// own methods.
/// </summary>
[ComImport, Guid("56C03D9C-9DBB-45F5-AB4B-D80F47C05938"), global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows6.0.6000")]
public interface IMFStreamDescriptor : IMFAttributes
{
    new unsafe void GetItem(
        global::System.Guid* guidKey,
        [Optional] global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged* pValue);

    new unsafe void GetItemType(
        global::System.Guid* guidKey,
        global::Windows.Win32.Media.MediaFoundation.MF_ATTRIBUTE_TYPE* pType);

    new unsafe void CompareItem(
        global::System.Guid* guidKey,
        in global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT Value,
        global::Windows.Win32.Foundation.BOOL* pbResult);

    new unsafe void Compare(
        [Optional] global::Windows.Win32.Media.MediaFoundation.IMFAttributes pTheirs,
        global::Windows.Win32.Media.MediaFoundation.MF_ATTRIBUTES_MATCH_TYPE MatchType,
        global::Windows.Win32.Foundation.BOOL* pbResult);

    new unsafe void GetUINT32(
        global::System.Guid* guidKey,
        out uint punValue);

    new unsafe void GetUINT64(
        global::System.Guid* guidKey,
        out ulong punValue);

    new unsafe void GetDouble(
        global::System.Guid* guidKey,
        out double pfValue);

    new unsafe void GetGUID(
        global::System.Guid* guidKey,
        global::System.Guid* pguidValue);

    new unsafe void GetStringLength(
        global::System.Guid* guidKey,
        out uint pcchLength);

    new unsafe void GetString(
        global::System.Guid* guidKey,
        global::Windows.Win32.Foundation.PWSTR pwszValue,
        uint cchBufSize,
        [Optional] uint* pcchLength);

    new unsafe void GetAllocatedString(
        global::System.Guid* guidKey,
        global::Windows.Win32.Foundation.PWSTR* ppwszValue,
        out uint pcchLength);

    new unsafe void GetBlobSize(
        global::System.Guid* guidKey,
        out uint pcbBlobSize);

    new unsafe void GetBlob(
        global::System.Guid* guidKey,
        [global::System.Runtime.InteropServices.Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] pBuf,
        uint cbBufSize,
        [Optional] uint* pcbBlobSize);

    new unsafe void GetAllocatedBlob(
        global::System.Guid* guidKey,
        byte** ppBuf,
        out uint pcbSize);

    new unsafe void GetUnknown(
        global::System.Guid* guidKey,
        global::System.Guid* riid,
        out void* ppv);

    new unsafe void SetItem(
        global::System.Guid* guidKey,
        in global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT Value);

    new unsafe void DeleteItem(
        global::System.Guid* guidKey);

    new void DeleteAllItems();

    new unsafe void SetUINT32(
        global::System.Guid* guidKey,
        uint unValue);

    new unsafe void SetUINT64(
        global::System.Guid* guidKey,
        ulong unValue);

    new unsafe void SetDouble(
        global::System.Guid* guidKey,
        double fValue);

    new unsafe void SetGUID(
        global::System.Guid* guidKey,
        global::System.Guid* guidValue);

    new unsafe void SetString(
        global::System.Guid* guidKey,
        global::Windows.Win32.Foundation.PCWSTR wszValue);

    new unsafe void SetBlob(
        global::System.Guid* guidKey,
        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] pBuf,
        uint cbBufSize);

    new unsafe void SetUnknown(
        global::System.Guid* guidKey,
        [MarshalAs(UnmanagedType.IUnknown)] object pUnknown);

    new void LockStore();

    new void UnlockStore();

    new void GetCount(
        out uint pcItems);

    new unsafe void GetItemByIndex(
        uint unIndex,
        global::System.Guid* pguidKey,
        [Optional] global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged* pValue);

    new void CopyAllItems(
        global::Windows.Win32.Media.MediaFoundation.IMFAttributes pDest);

    /// <summary>
    /// The identifier belongs to the stream itself and is not its position in the presentation.
    /// </summary>
    void GetStreamIdentifier(
        out uint pdwStreamIdentifier);

    void GetMediaTypeHandler(
        out global::Windows.Win32.Media.MediaFoundation.IMFMediaTypeHandler ppMediaTypeHandler);
}

/// <summary>
/// Runs in synchronous mode unless a callback was supplied when the reader was created, and
/// ReadSample behaves differently in each mode.
/// </summary>
[ComImport, Guid("70AE66F2-C809-4E4F-8915-BDCB406B7993"), global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows6.1")]
public interface IMFSourceReader
{
    unsafe void GetStreamSelection(
        uint dwStreamIndex,
        global::Windows.Win32.Foundation.BOOL* pfSelected);

    void SetStreamSelection(
        uint dwStreamIndex,
        global::Windows.Win32.Foundation.BOOL fSelected);

    void GetNativeMediaType(
        uint dwStreamIndex,
        uint dwMediaTypeIndex,
        out global::Windows.Win32.Media.MediaFoundation.IMFMediaType ppMediaType);

    void GetCurrentMediaType(
        uint dwStreamIndex,
        out global::Windows.Win32.Media.MediaFoundation.IMFMediaType ppMediaType);

    /// <summary>
    /// pdwReserved must be null.
    /// </summary>
    unsafe void SetCurrentMediaType(
        uint dwStreamIndex,
        [Optional] uint* pdwReserved,
        global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMediaType);

    /// <summary>
    /// With GUID_NULL as the time format, varPosition holds a 64-bit integer in 100-nanosecond
    /// units, so seeking to 5 seconds passes 50,000,000.
    /// </summary>
    unsafe void SetCurrentPosition(
        global::System.Guid* guidTimeFormat,
        in global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT varPosition);

    /// <summary>
    /// In synchronous mode, the caller passes the output pointers and receives a raw sample
    /// pointer, which it must release. The call can succeed with a null sample when the flags
    /// report end of stream or a gap. In asynchronous mode, the output pointers are null and the
    /// result arrives through OnReadSample.
    /// </summary>
    unsafe void ReadSample(
        uint dwStreamIndex,
        uint dwControlFlags,
        [Optional] uint* pdwActualStreamIndex,
        [Optional] uint* pdwStreamFlags,
        [Optional] long* pllTimestamp,
        [Optional] IMFSample_unmanaged** ppSample);

    /// <summary>
    /// Discards queued samples for the stream. In asynchronous mode, completion is reported through
    /// OnFlush.
    /// </summary>
    void Flush(
        uint dwStreamIndex);

    unsafe void GetServiceForStream(
        uint dwStreamIndex,
        global::System.Guid* guidService,
        global::System.Guid* riid,
        out void* ppvObject);

    /// <summary>
    /// The caller clears the returned PROPVARIANT when done.
    /// </summary>
    unsafe void GetPresentationAttribute(
        uint dwStreamIndex,
        global::System.Guid* guidAttribute,
        out global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT pvarAttribute);
}

/// <summary>
/// The slots up to GetPresentationAttribute repeat the base reader in order, and the
/// stream-configuration methods follow them.
/// </summary>
[ComImport, Guid("7B981CF0-560E-4116-9875-B099895F23D7"), global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows8.0")]
public interface IMFSourceReaderEx : IMFSourceReader
{
    new unsafe void GetStreamSelection(
        uint dwStreamIndex,
        global::Windows.Win32.Foundation.BOOL* pfSelected);

    new void SetStreamSelection(
        uint dwStreamIndex,
        global::Windows.Win32.Foundation.BOOL fSelected);

    new void GetNativeMediaType(
        uint dwStreamIndex,
        uint dwMediaTypeIndex,
        out global::Windows.Win32.Media.MediaFoundation.IMFMediaType ppMediaType);

    new void GetCurrentMediaType(
        uint dwStreamIndex,
        out global::Windows.Win32.Media.MediaFoundation.IMFMediaType ppMediaType);

    new unsafe void SetCurrentMediaType(
        uint dwStreamIndex,
        [Optional] uint* pdwReserved,
        global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMediaType);

    new unsafe void SetCurrentPosition(
        global::System.Guid* guidTimeFormat,
        in global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT varPosition);

    new unsafe void ReadSample(
        uint dwStreamIndex,
        uint dwControlFlags,
        [Optional] uint* pdwActualStreamIndex,
        [Optional] uint* pdwStreamFlags,
        [Optional] long* pllTimestamp,
        [Optional] IMFSample_unmanaged** ppSample);

    new void Flush(
        uint dwStreamIndex);

    new unsafe void GetServiceForStream(
        uint dwStreamIndex,
        global::System.Guid* guidService,
        global::System.Guid* riid,
        out void* ppvObject);

    new unsafe void GetPresentationAttribute(
        uint dwStreamIndex,
        global::System.Guid* guidAttribute,
        out global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT pvarAttribute);

    /// <summary>
    /// pdwStreamFlags receives flags telling whether the native type changed.
    /// </summary>
    void SetNativeMediaType(
        uint dwStreamIndex,
        [Optional] global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMediaType,
        out uint pdwStreamFlags);

    /// <summary>
    /// Accepts either a transform or an activation object, so the argument is marshalled as a plain
    /// IUnknown.
    /// </summary>
    void AddTransformForStream(
        uint dwStreamIndex,
        [MarshalAs(UnmanagedType.IUnknown)] object pTransformOrActivate);

    void RemoveAllTransformsForStream(
        uint dwStreamIndex);

    unsafe void GetTransformForStream(
        uint dwStreamIndex,
        uint dwTransformIndex,
        [Optional] global::System.Guid* pGuidCategory,
        out global::Windows.Win32.Media.MediaFoundation.IMFTransform ppTransform);
}

/// <summary>
/// Offers both a blocking form and a Begin and End pair for each way of creating a source.
/// </summary>
[ComImport, Guid("FBE5A32D-A497-4B61-BB85-97B1A848A6E3"), global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows6.0.6000")]
public interface IMFSourceResolver
{
    /// <summary>
    /// Blocks until the object exists. pObjectType tells what kind of object ppObject holds, and
    /// the kinds asked for are chosen through dwFlags.
    /// </summary>
    unsafe void CreateObjectFromURL(
        global::Windows.Win32.Foundation.PCWSTR pwszURL,
        uint dwFlags,
        global::Windows.Win32.UI.Shell.PropertiesSystem.IPropertyStore pProps,
        global::Windows.Win32.Media.MediaFoundation.MF_OBJECT_TYPE* pObjectType,
        [MarshalAs(UnmanagedType.IUnknown)] out object ppObject);

    unsafe void CreateObjectFromByteStream(
        global::Windows.Win32.Media.MediaFoundation.IMFByteStream pByteStream,
        global::Windows.Win32.Foundation.PCWSTR pwszURL,
        uint dwFlags,
        global::Windows.Win32.UI.Shell.PropertiesSystem.IPropertyStore pProps,
        global::Windows.Win32.Media.MediaFoundation.MF_OBJECT_TYPE* pObjectType,
        [MarshalAs(UnmanagedType.IUnknown)] out object ppObject);

    /// <summary>
    /// Returns at once. pCallback is invoked on completion, and it passes the IMFAsyncResult to
    /// EndCreateObjectFromURL. ppIUnknownCancelCookie, when not null, receives a cookie for
    /// CancelObjectCreation.
    /// </summary>
    unsafe void BeginCreateObjectFromURL(
        global::Windows.Win32.Foundation.PCWSTR pwszURL,
        uint dwFlags,
        global::Windows.Win32.UI.Shell.PropertiesSystem.IPropertyStore pProps,
        [Optional] global::Windows.Win32.System.Com.IUnknown** ppIUnknownCancelCookie,
        global::Windows.Win32.Media.MediaFoundation.IMFAsyncCallback pCallback,
        [MarshalAs(UnmanagedType.IUnknown)] object punkState);

    unsafe void EndCreateObjectFromURL(
        global::Windows.Win32.Media.MediaFoundation.IMFAsyncResult pResult,
        global::Windows.Win32.Media.MediaFoundation.MF_OBJECT_TYPE* pObjectType,
        [MarshalAs(UnmanagedType.IUnknown)] out object ppObject);

    /// <summary>
    /// Same pattern as the URL form, ended by EndCreateObjectFromByteStream.
    /// </summary>
    unsafe void BeginCreateObjectFromByteStream(
        global::Windows.Win32.Media.MediaFoundation.IMFByteStream pByteStream,
        global::Windows.Win32.Foundation.PCWSTR pwszURL,
        uint dwFlags,
        global::Windows.Win32.UI.Shell.PropertiesSystem.IPropertyStore pProps,
        [Optional] global::Windows.Win32.System.Com.IUnknown** ppIUnknownCancelCookie,
        global::Windows.Win32.Media.MediaFoundation.IMFAsyncCallback pCallback,
        [MarshalAs(UnmanagedType.IUnknown)] object punkState);

    unsafe void EndCreateObjectFromByteStream(
        global::Windows.Win32.Media.MediaFoundation.IMFAsyncResult pResult,
        global::Windows.Win32.Media.MediaFoundation.MF_OBJECT_TYPE* pObjectType,
        [MarshalAs(UnmanagedType.IUnknown)] out object ppObject);

    /// <summary>
    /// Takes the cookie from one of the Begin calls.
    /// </summary>
    void CancelObjectCreation(
        [MarshalAs(UnmanagedType.IUnknown)] object pIUnknownCancelCookie);
}

/// <summary>
/// The media-buffer slots come first, in base order, followed by the spatial audio object methods.
/// </summary>
[ComImport, Guid("D396EC8C-605E-4249-978D-72AD1C312872"), global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows10.0.15063")]
public interface IMFSpatialAudioObjectBuffer : IMFMediaBuffer
{
    /// <summary>
    /// The pointer stays valid only until the matching Unlock, and each Lock needs one.
    /// pcbMaxLength and pcbCurrentLength are optional.
    /// </summary>
    unsafe void Lock(
        byte** ppbBuffer,
        [Optional] uint* pcbMaxLength,
        [Optional] uint* pcbCurrentLength);

    new void Unlock();

    new void GetCurrentLength(
        out uint pcbCurrentLength);

    /// <summary>
    /// The new length may not exceed GetMaxLength.
    /// </summary>
    new void SetCurrentLength(
        uint cbCurrentLength);

    new void GetMaxLength(
        out uint pcbMaxLength);

    /// <summary>
    /// The ID and type describe the audio object whose data this buffer carries.
    /// </summary>
    void SetID(
        uint u32ID);

    void GetID(
        out uint pu32ID);

    void SetType(
        global::Windows.Win32.Media.Audio.AudioObjectType type);

    unsafe void GetType(
        global::Windows.Win32.Media.Audio.AudioObjectType* pType);

    void GetMetadataItems(
        out global::Windows.Win32.Media.Audio.ISpatialAudioMetadataItems ppMetadataItems);
}
#endregion
