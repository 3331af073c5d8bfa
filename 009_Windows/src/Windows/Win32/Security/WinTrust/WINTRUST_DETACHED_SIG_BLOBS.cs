using System.CodeDom.Compiler;

namespace Windows.Win32.Security.WinTrust;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public struct WINTRUST_DETACHED_SIG_BLOBS
{
    public long cbContentObject;

    public unsafe byte* pbContentObject;

    public uint cbSignatureObject;

    public unsafe byte* pbSignatureObject;
}
