/*
 * Pairs a byte count with a pointer to that many unmanaged bytes.
 */
namespace Windows.Win32.System.Com;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct BLOB
{
    public uint cbSize;
    public unsafe byte* pBlobData;
}
