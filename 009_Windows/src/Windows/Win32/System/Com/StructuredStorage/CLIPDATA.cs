/*
 * Three fields in fixed order: a uint cbSize, an int ulClipFmt, then the byte pointer pClipData.
 */
namespace Windows.Win32.System.Com.StructuredStorage;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public unsafe partial struct CLIPDATA
{
    public uint cbSize;

    public int ulClipFmt;

    public byte* pClipData;
}
