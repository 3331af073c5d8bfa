using System.CodeDom.Compiler;

using DrawingPoint = global::System.Drawing.Point;

using WinRect = global::Windows.Win32.Foundation.RECT;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct MOVE_RECT
{
    public DrawingPoint SourcePoint;
    public WinRect DestRect;
}
