using System.CodeDom.Compiler;

namespace Windows.Win32.Security.WinTrust;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public struct WINTRUST_SGNR_INFO
{
    public uint cbStruct;

    public Foundation.PCWSTR pcwszDisplayName;

    public unsafe Security.Cryptography.CMSG_SIGNER_INFO* psSignerInfo;

    public uint chStores;

    public unsafe Security.Cryptography.HCERTSTORE* pahStores;
}
