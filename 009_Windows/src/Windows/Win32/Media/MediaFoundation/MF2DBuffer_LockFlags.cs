/*
 * Read, Write and ReadWrite use the low two bits, and LockTypeMask 3 extracts them: (flags & 3) ==
 * 3 means ReadWrite, while ForceDWORD equals int.MaxValue.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF2DBuffer_LockFlags : int
{
    MF2DBuffer_LockFlags_LockTypeMask = 3,
    MF2DBuffer_LockFlags_Read = 1,
    MF2DBuffer_LockFlags_Write = 2,
    MF2DBuffer_LockFlags_ReadWrite = 3,
    MF2DBuffer_LockFlags_ForceDWORD = 2147483647,
}
