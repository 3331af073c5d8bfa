/*
 * Sets how texture data is arranged in memory: unknown, row major, or 64KB tiles with an undefined
 * or a standard swizzle.
 */
using System.Diagnostics.CodeAnalysis;

namespace Windows.Win32.Graphics.Direct3D12
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum D3D12_TEXTURE_LAYOUT : int
    {
        D3D12_TEXTURE_LAYOUT_UNKNOWN = 0,

        D3D12_TEXTURE_LAYOUT_ROW_MAJOR = 1,

        D3D12_TEXTURE_LAYOUT_64KB_UNDEFINED_SWIZZLE = 2,

        D3D12_TEXTURE_LAYOUT_64KB_STANDARD_SWIZZLE = 3,
    }
}
