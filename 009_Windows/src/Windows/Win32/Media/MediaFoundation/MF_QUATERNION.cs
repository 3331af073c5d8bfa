/*
 * A quaternion held as four floats laid out sequentially in the field order x, y, z, w.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct MF_QUATERNION
{
    public float x;
    public float y;
    public float z;
    public float w;
}
