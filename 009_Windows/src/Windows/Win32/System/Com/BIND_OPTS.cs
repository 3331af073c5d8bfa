using System.CodeDom.Compiler;

namespace Windows.Win32.System.Com;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public struct BIND_OPTS
{
    public uint cbStruct;

    public uint grfFlags;

    public uint grfMode;

    public uint dwTickCountDeadline;
}
