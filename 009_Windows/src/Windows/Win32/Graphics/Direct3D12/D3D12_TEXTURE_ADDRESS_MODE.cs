/*
 * Sets how texture coordinates outside 0 to 1 are resolved: wrap, mirror, clamp, border color, or
 * mirror once; values start at 1, so zero names no mode.
 */
using System.Diagnostics.CodeAnalysis;

namespace Windows.Win32.Graphics.Direct3D12
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum D3D12_TEXTURE_ADDRESS_MODE : int
    {
        D3D12_TEXTURE_ADDRESS_MODE_WRAP = 1,

        D3D12_TEXTURE_ADDRESS_MODE_MIRROR = 2,

        D3D12_TEXTURE_ADDRESS_MODE_CLAMP = 3,

        D3D12_TEXTURE_ADDRESS_MODE_BORDER = 4,

        D3D12_TEXTURE_ADDRESS_MODE_MIRROR_ONCE = 5,
    }
}
