/*
 * Two bits, 1 and 2; both together make 3, and the default 0 has no name.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MFNetCredentialRequirements : int
{
    REQUIRE_PROMPT = 1,
    REQUIRE_SAVE_SELECTED = 2,
}
