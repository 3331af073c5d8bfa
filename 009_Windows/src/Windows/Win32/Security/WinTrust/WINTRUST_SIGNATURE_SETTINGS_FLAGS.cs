using System;
using System.CodeDom.Compiler;

namespace Windows.Win32.Security.WinTrust;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[Flags]
public enum WINTRUST_SIGNATURE_SETTINGS_FLAGS : uint
{
    WSS_VERIFY_SPECIFIC = 1u,

    WSS_GET_SECONDARY_SIG_COUNT = 2u,
}
