/*
 * Declares the COM interface of an ASF indexer that is set up with content info through
 * Initialize. It takes index byte streams and index status, builds entries from packet samples,
 * commits and hands out the finished index, and maps a value to a seek position in the data. Most
 * results come back through out or ref parameters.
 */
#pragma warning disable CA1806, CA1812, CA1813, CS1591, CS8981, IDE0079, IDE1006, SYSLIB1054

namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("53590F48-DC3B-4297-813F-787761AD7B3E")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IMFASFIndexer
{
    void SetFlags(uint dwFlags);

    void GetFlags(out uint pdwFlags);

    void Initialize(IMFASFContentInfo pIContentInfo);

    void GetIndexPosition(
        IMFASFContentInfo pIContentInfo,
        out ulong pcbIndexOffset);

    void SetIndexByteStreams(
        in IMFByteStream ppIByteStreams,
        uint cByteStreams);

    void GetIndexByteStreamCount(out uint pcByteStreams);

    /// <summary>
    /// pcbIndexDescriptor is passed by ref, so the caller's count goes in and the native value
    /// comes back.
    /// </summary>
    unsafe void GetIndexStatus(
        ASF_INDEX_IDENTIFIER* pIndexIdentifier,
        global::Windows.Win32.Foundation.BOOL* pfIsIndexed,
        out byte pbIndexDescriptor,
        ref uint pcbIndexDescriptor);

    void SetIndexStatus(
        in byte pbIndexDescriptor,
        uint cbIndexDescriptor,
        global::Windows.Win32.Foundation.BOOL fGenerateIndex);

    /// <summary>
    /// pvarValue is passed by readonly reference; the byte offset, approximate time and payload
    /// stream number come back through the remaining arguments.
    /// </summary>
    unsafe void GetSeekPositionForValue(
        in global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT pvarValue,
        ASF_INDEX_IDENTIFIER* pIndexIdentifier,
        out ulong pcbOffsetWithinData,
        ref long phnsApproxTime,
        ref uint pdwPayloadNumberOfStreamWithinPacket);

    void GenerateIndexEntries(IMFSample pIASFPacketSample);

    void CommitIndex(IMFASFContentInfo pIContentInfo);

    void GetIndexWriteSpace(out ulong pcbIndexWriteSpace);

    void GetCompletedIndex(IMFMediaBuffer pIIndexBuffer, ulong cbOffsetWithinIndex);
}
