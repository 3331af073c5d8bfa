/*
 * Declares a seekable stream: the inherited Read and Write are declared again with new to keep the
 * slot order, and the rest adds seeking, sizing, copying, transactions, region locks, status and
 * cloning.
 */
namespace Windows.Win32.System.Com;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("0000000C-0000-0000-C000-000000000046")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
public interface IStream : ISequentialStream
{
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new unsafe Windows.Win32.Foundation.HRESULT Read(void* pv, uint cb, [global::System.Runtime.InteropServices.Optional] uint* pcbRead);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new unsafe Windows.Win32.Foundation.HRESULT Write(void* pv, uint cb, [global::System.Runtime.InteropServices.Optional] uint* pcbWritten);

    /// <summary>
    /// dwOrigin uses SeekOrigin, whose values 0, 1 and 2 match the stream's begin, current and end
    /// origins; plibNewPosition, if given, receives the new offset.
    /// </summary>
    unsafe void Seek(long dlibMove, global::System.IO.SeekOrigin dwOrigin, [global::System.Runtime.InteropServices.Optional] ulong* plibNewPosition);

    void SetSize(ulong libNewSize);

    /// <summary>
    /// Copies cb bytes from the current position into pstm; the two optional counts report the
    /// bytes read and the bytes written.
    /// </summary>
    unsafe void CopyTo(IStream pstm, ulong cb, [global::System.Runtime.InteropServices.Optional] ulong* pcbRead, [global::System.Runtime.InteropServices.Optional] ulong* pcbWritten);

    /// <summary>
    /// The commit flags are marshaled as a 4-byte value.
    /// </summary>
    void Commit([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U4)] STGC grfCommitFlags);

    void Revert();

    void LockRegion(ulong libOffset, ulong cb, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U4)] LOCKTYPE dwLockType);

    void UnlockRegion(ulong libOffset, ulong cb, uint dwLockType);

    /// <summary>
    /// With STATFLAG_DEFAULT the name in the result is allocated and the caller must free it;
    /// STATFLAG_NONAME leaves the name out.
    /// </summary>
    unsafe void Stat(STATSTG* pstatstg, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U4)] STATFLAG grfStatFlag);

    void Clone(out IStream ppstm);
}
