/*
 * Three levels numbered implicitly 0, 1 and 2, from BaseTrust to FullTrust.
 */
namespace Windows.Win32.System.WinRT;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum TrustLevel
{
    BaseTrust,

    PartialTrust,

    FullTrust,
}
