using System.CodeDom.Compiler;

namespace Windows.Win32.Security.WinTrust;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public struct WINTRUST_SIGNATURE_SETTINGS
{
    public uint cbStruct;

    public uint dwIndex;

    public WINTRUST_SIGNATURE_SETTINGS_FLAGS dwFlags;

    public uint cSecondarySigs;

    public uint dwVerifiedSigIndex;

    public unsafe Security.Cryptography.CERT_STRONG_SIGN_PARA* pCryptoPolicy;
}
