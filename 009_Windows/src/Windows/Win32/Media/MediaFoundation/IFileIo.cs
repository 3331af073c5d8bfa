/*
 * Declares a COM interface for a file that is opened through Initialize with an access mode, open
 * mode and name, then sized, positioned, read, written and closed.
 */
#pragma warning disable CA1806, CA1812, CA1813, CS1591, CS8981, IDE0079, IDE1006, SYSLIB1054

namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("11993196-1244-4840-AB44-480975C4FFE4")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IFileIo
{
    void Initialize(FILE_ACCESSMODE eAccessMode, FILE_OPENMODE eOpenMode, global::Windows.Win32.Foundation.PCWSTR pwszFileName);

    void GetLength(ref ulong pqwLength);

    void SetLength(ulong qwLength);

    void GetCurrentPosition(ref ulong pqwPosition);

    void SetCurrentPosition(ulong qwPosition);

    unsafe void IsEndOfStream(global::Windows.Win32.Foundation.BOOL* pbEndOfStream);

    /// <summary>
    /// pbt is the first byte of the caller's buffer and ul its length in bytes. The count actually
    /// moved comes back in the ref argument, and Write follows the same pattern.
    /// </summary>
    void Read(ref byte pbt, uint ul, ref uint pulRead);

    void Write(ref byte pbt, uint ul, ref uint pulWritten);

    void Seek(SEEK_ORIGIN eSeekOrigin, ulong qwSeekOffset, uint dwSeekFlags, ref ulong pqwCurrentPosition);

    void Close();
}
