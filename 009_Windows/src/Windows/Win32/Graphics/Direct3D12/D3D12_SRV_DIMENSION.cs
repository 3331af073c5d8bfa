/*
 * Tags which union member of D3D12_SHADER_RESOURCE_VIEW_DESC is valid; values 1 to 11 match Buffer
 * through RaytracingAccelerationStructure in declaration order, so 9 selects TextureCube, and
 * UNKNOWN, zero, matches none.
 */
using System.Diagnostics.CodeAnalysis;

namespace Windows.Win32.Graphics.Direct3D12
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum D3D12_SRV_DIMENSION : int
    {
        D3D12_SRV_DIMENSION_UNKNOWN = 0,

        D3D12_SRV_DIMENSION_BUFFER = 1,

        D3D12_SRV_DIMENSION_TEXTURE1D = 2,

        D3D12_SRV_DIMENSION_TEXTURE1DARRAY = 3,

        D3D12_SRV_DIMENSION_TEXTURE2D = 4,

        D3D12_SRV_DIMENSION_TEXTURE2DARRAY = 5,

        D3D12_SRV_DIMENSION_TEXTURE2DMS = 6,

        D3D12_SRV_DIMENSION_TEXTURE2DMSARRAY = 7,

        D3D12_SRV_DIMENSION_TEXTURE3D = 8,

        D3D12_SRV_DIMENSION_TEXTURECUBE = 9,

        D3D12_SRV_DIMENSION_TEXTURECUBEARRAY = 10,

        D3D12_SRV_DIMENSION_RAYTRACING_ACCELERATION_STRUCTURE = 11,
    }
}
