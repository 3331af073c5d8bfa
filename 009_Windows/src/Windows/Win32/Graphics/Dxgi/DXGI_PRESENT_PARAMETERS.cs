/*
 * Optional extras for a present call.
 */
using Windows.Win32.Foundation;

namespace Windows.Win32.Graphics.Dxgi;
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public unsafe struct DXGI_PRESENT_PARAMETERS
{
    /// <summary>
    /// DirtyRectsCount tells how many RECTs pDirtyRects points at. A count of 0 means the whole
    /// frame.
    /// </summary>
    public uint DirtyRectsCount;
    public RECT* pDirtyRects;
    public RECT* pScrollRect;
    /// <summary>
    /// System.Drawing.Point holds two ints, which matches the native point layout.
    /// </summary>
    public global::System.Drawing.Point* pScrollOffset;
}
