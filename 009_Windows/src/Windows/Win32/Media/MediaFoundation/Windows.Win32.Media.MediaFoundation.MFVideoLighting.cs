/*
 * Names viewing-light levels as int values, from Unknown at 0 through dark at 4, with Last at 5.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MFVideoLighting : int 
{
    MFVideoLighting_Unknown = 0,
    MFVideoLighting_bright = 1,
    MFVideoLighting_office = 2,
    MFVideoLighting_dim = 3,
    MFVideoLighting_dark = 4,
    MFVideoLighting_Last = 5,
    /// <summary>
    /// Equals int.MaxValue, the largest value an int can hold.
    /// </summary>
    MFVideoLighting_ForceDWORD = 2147483647,
}
