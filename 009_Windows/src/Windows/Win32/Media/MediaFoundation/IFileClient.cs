/*
 * Declares a COM interface for an object that reports a disk size and writes itself to, or reads
 * itself from, an IFileIo. GetObjectDiskSize takes its size by ref, so the caller's variable is
 * passed in and overwritten.
 */
#pragma warning disable CA1806, CA1812, CA1813, CS1591, CS8981, IDE0079, IDE1006, SYSLIB1054

namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("BFCCD196-1244-4840-AB44-480975C4FFE4")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IFileClient
{
    void GetObjectDiskSize(ref ulong pqwSize);

    void Write(IFileIo pFio);

    void Read(IFileIo pFio);
}
