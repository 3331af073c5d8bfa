/*
 * Tells which kind of resource D3D12_RESOURCE_DESC.Dimension describes, a buffer or a 1D, 2D or 3D
 * texture; UNKNOWN is the zero default.
 */
using System.Diagnostics.CodeAnalysis;

namespace Windows.Win32.Graphics.Direct3D12
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum D3D12_RESOURCE_DIMENSION : int
    {
        D3D12_RESOURCE_DIMENSION_UNKNOWN = 0,

        D3D12_RESOURCE_DIMENSION_BUFFER = 1,

        D3D12_RESOURCE_DIMENSION_TEXTURE1D = 2,

        D3D12_RESOURCE_DIMENSION_TEXTURE2D = 3,

        D3D12_RESOURCE_DIMENSION_TEXTURE3D = 4,
    }
}
