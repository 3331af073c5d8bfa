/*
 * Pairs a byte count, cbSize, with a pointer to that many bytes starting at pData.
 */
namespace Windows.Win32.System.Com.StructuredStorage;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public unsafe partial struct BSTRBLOB
{
    public uint cbSize;

    public byte* pData;
}
