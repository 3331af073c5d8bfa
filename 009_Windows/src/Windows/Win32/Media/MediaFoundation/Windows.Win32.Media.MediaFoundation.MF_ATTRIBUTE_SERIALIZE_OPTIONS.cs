/*
 * Has one serialize option, UNKNOWN_BYREF, at 1, and leaves zero unnamed.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF_ATTRIBUTE_SERIALIZE_OPTIONS : int 
{
    MF_ATTRIBUTE_SERIALIZE_UNKNOWN_BYREF = 1,
}
