/*
 * Connection options whose values can be ORed, and the two AS_OPTIONAL members use bits 16 and 17.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF_CONNECT_METHOD : int 
{
    MF_CONNECT_DIRECT = 0,
    MF_CONNECT_ALLOW_CONVERTER = 1,
    /// <summary>
    /// 3 is 1|2, so this value also sets the ALLOW_CONVERTER bit.
    /// </summary>
    MF_CONNECT_ALLOW_DECODER = 3,
    MF_CONNECT_RESOLVE_INDEPENDENT_OUTPUTTYPES = 4,
    MF_CONNECT_AS_OPTIONAL = 65536,
    MF_CONNECT_AS_OPTIONAL_BRANCH = 131072,
}
