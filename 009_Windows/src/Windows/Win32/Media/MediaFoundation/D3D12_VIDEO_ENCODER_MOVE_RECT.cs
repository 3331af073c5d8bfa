/*
 * One move region, made of a source point from System.Drawing and a destination rectangle as a
 * Win32 RECT.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_VIDEO_ENCODER_MOVE_RECT
{
    public global::System.Drawing.Point SourcePoint;

    public Windows.Win32.Foundation.RECT DestRect;
}
