/*
 * Holds a rectangle as four float edges, in the field order left, top, right, bottom.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct MFVideoNormalizedRect 
{
    public float left;
    public float top;
    public float right;
    public float bottom;
}
