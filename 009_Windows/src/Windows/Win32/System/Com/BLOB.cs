using System.CodeDom.Compiler;

namespace Windows.Win32.System.Com;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public struct BLOB
{
    public uint cbSize;

    public unsafe byte* pBlobData;
}
