/*
 * Declares a COM interface for a set of numbered records, each holding stream numbers, with a GUID
 * type read and set through pointers. Records are added, edited one stream at a time and removed,
 * and Clone returns another interface instance.
 */
#pragma warning disable CA1806, CA1812, CA1813, CS1591, CS8981, IDE0079, IDE1006, SYSLIB1054

namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("12558291-E399-11D5-BC2A-00B0D0F3F4AB")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IMFASFMutualExclusion
{
    unsafe void GetType(global::System.Guid* pguidType);

    unsafe void SetType(global::System.Guid* guidType);

    void GetRecordCount(out uint pdwRecordCount);

    /// <summary>
    /// pwStreamNumArray is the first element of the caller's ushort buffer. pcStreams is passed by
    /// ref, so it carries the caller's value in and the native value back.
    /// </summary>
    void GetStreamsForRecord(
        uint dwRecordNumber,
        out ushort pwStreamNumArray,
        ref uint pcStreams);

    void AddStreamForRecord(
        uint dwRecordNumber,
        ushort wStreamNumber);

    void RemoveStreamFromRecord(
        uint dwRecordNumber,
        ushort wStreamNumber);

    void RemoveRecord(uint dwRecordNumber);

    void AddRecord(out uint pdwRecordNumber);

    void Clone(out IMFASFMutualExclusion ppIMutex);
}
