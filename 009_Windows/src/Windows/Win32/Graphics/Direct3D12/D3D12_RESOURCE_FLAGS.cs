/*
 * Bit flags naming how a resource may be used; each value is a single bit so the flags combine
 * with |, for example ALLOW_RENDER_TARGET | ALLOW_UNORDERED_ACCESS is 1 | 4 = 5.
 */
using System.Diagnostics.CodeAnalysis;

namespace Windows.Win32.Graphics.Direct3D12
{
    [global::System.Flags]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum D3D12_RESOURCE_FLAGS : int
    {
        /// <summary>
        /// NONE is zero, which is the value a default-initialized D3D12_RESOURCE_DESC.Flags holds.
        /// </summary>
        D3D12_RESOURCE_FLAG_NONE = 0,

        D3D12_RESOURCE_FLAG_ALLOW_RENDER_TARGET = 1,

        D3D12_RESOURCE_FLAG_ALLOW_DEPTH_STENCIL = 2,

        D3D12_RESOURCE_FLAG_ALLOW_UNORDERED_ACCESS = 4,

        D3D12_RESOURCE_FLAG_DENY_SHADER_RESOURCE = 8,

        D3D12_RESOURCE_FLAG_ALLOW_CROSS_ADAPTER = 16,

        D3D12_RESOURCE_FLAG_ALLOW_SIMULTANEOUS_ACCESS = 32,

        D3D12_RESOURCE_FLAG_VIDEO_DECODE_REFERENCE_ONLY = 64,

        D3D12_RESOURCE_FLAG_VIDEO_ENCODE_REFERENCE_ONLY = 128,

        D3D12_RESOURCE_FLAG_RAYTRACING_ACCELERATION_STRUCTURE = 256,

        D3D12_RESOURCE_FLAG_USE_TIGHT_ALIGNMENT = 1024,
    }
}
