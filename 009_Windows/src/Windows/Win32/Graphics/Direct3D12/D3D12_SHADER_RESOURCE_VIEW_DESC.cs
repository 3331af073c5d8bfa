/*
 * Describes a shader resource view as a format, a dimension tag, a component mapping and a union
 * of per-dimension settings, laid out like the native struct. ViewDimension selects the one union
 * member that native code reads. Compared with the render target view description, this union also
 * has cube, cube array and ray tracing acceleration structure cases.
 */
using System.Diagnostics.CodeAnalysis;

namespace Windows.Win32.Graphics.Direct3D12
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public partial struct D3D12_SHADER_RESOURCE_VIEW_DESC
    {
        public global::Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT Format;

        /// <summary>
        /// Set this to match the union member that was filled in, for example TEXTURECUBE with
        /// Anonymous.TextureCube; a mismatched tag makes native code read the overlapping bytes as
        /// a different struct.
        /// </summary>
        public global::Windows.Win32.Graphics.Direct3D12.D3D12_SRV_DIMENSION ViewDimension;

        /// <summary>
        /// Packs a source choice for each of the four returned components into one uint.
        /// </summary>
        public uint Shader4ComponentMapping;

        public global::Windows.Win32.Graphics.Direct3D12.D3D12_SHADER_RESOURCE_VIEW_DESC._Anonymous_e__Union Anonymous;

        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
        public partial struct _Anonymous_e__Union
        {
            /// <summary>
            /// The union has eleven members, all at offset 0, so it takes the size of its largest
            /// member and writing any one member overwrites the bytes of the rest.
            /// </summary>
            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public global::Windows.Win32.Graphics.Direct3D12.D3D12_BUFFER_SRV Buffer;

            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public global::Windows.Win32.Graphics.Direct3D12.D3D12_TEX1D_SRV Texture1D;

            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public global::Windows.Win32.Graphics.Direct3D12.D3D12_TEX1D_ARRAY_SRV Texture1DArray;

            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public global::Windows.Win32.Graphics.Direct3D12.D3D12_TEX2D_SRV Texture2D;

            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public global::Windows.Win32.Graphics.Direct3D12.D3D12_TEX2D_ARRAY_SRV Texture2DArray;

            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public global::Windows.Win32.Graphics.Direct3D12.D3D12_TEX2DMS_SRV Texture2DMS;

            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public global::Windows.Win32.Graphics.Direct3D12.D3D12_TEX2DMS_ARRAY_SRV Texture2DMSArray;

            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public global::Windows.Win32.Graphics.Direct3D12.D3D12_TEX3D_SRV Texture3D;

            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public global::Windows.Win32.Graphics.Direct3D12.D3D12_TEXCUBE_SRV TextureCube;

            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public global::Windows.Win32.Graphics.Direct3D12.D3D12_TEXCUBE_ARRAY_SRV TextureCubeArray;

            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public global::Windows.Win32.Graphics.Direct3D12.D3D12_RAYTRACING_ACCELERATION_STRUCTURE_SRV RaytracingAccelerationStructure;
        }
    }
}
