/*
 * Declares the COM interface of an ASF multiplexer. It takes samples by stream number with a
 * timestamp adjustment, yields packets through GetNextPacket with status flags, and can be flushed
 * and ended against the content info. GetStatistics writes per-stream figures through a
 * caller-supplied struct pointer.
 */
#pragma warning disable CA1806, CA1812, CA1813, CS1591, CS8981, IDE0079, IDE1006, SYSLIB1054

namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("57BDD80A-9B38-4838-B737-C58F670D7D4F")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IMFASFMultiplexer
{
    void Initialize(IMFASFContentInfo pIContentInfo);

    void SetFlags(uint dwFlags);

    void GetFlags(out uint pdwFlags);

    void ProcessSample(
        ushort wStreamNumber,
        IMFSample pISample,
        long hnsTimestampAdjust);

    void GetNextPacket(
        out uint pdwStatusFlags,
        out IMFSample ppIPacket);

    void Flush();

    void End(IMFASFContentInfo pIContentInfo);

    unsafe void GetStatistics(ushort wStreamNumber, ASF_MUX_STATISTICS* pMuxStats);

    void SetSyncTolerance(uint msSyncTolerance);
}
