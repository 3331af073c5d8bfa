/*
 * Result of mapping a surface for CPU access.
 */
namespace Windows.Win32.Graphics.Dxgi;
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public unsafe struct DXGI_MAPPED_RECT
{
    /// <summary>
    /// Pitch is bytes per row, so row y starts at pBits + y*Pitch. With Pitch 4096, row 3 starts at
    /// byte 12288.
    /// </summary>
    public int Pitch;
    public byte* pBits;
}
