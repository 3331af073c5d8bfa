/*
 * Describes a render target view as a format, a dimension tag and a union of per-dimension
 * settings, with fields in the order of the native Direct3D 12 struct so it can be passed to
 * native code by value or by pointer. ViewDimension decides which union member native code reads.
 */
namespace Windows.Win32.Graphics.Direct3D12
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public partial struct D3D12_RENDER_TARGET_VIEW_DESC
    {
        public global::Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT Format;

        /// <summary>
        /// Selects which member of Anonymous is read; for example D3D12_RTV_DIMENSION_TEXTURE2D
        /// means only Anonymous.Texture2D holds meaningful data, and the other members overlay the
        /// same bytes.
        /// </summary>
        public global::Windows.Win32.Graphics.Direct3D12.D3D12_RTV_DIMENSION ViewDimension;

        public global::Windows.Win32.Graphics.Direct3D12.D3D12_RENDER_TARGET_VIEW_DESC._Anonymous_e__Union Anonymous;

        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
        public partial struct _Anonymous_e__Union
        {
            /// <summary>
            /// Every member starts at offset 0, so the union is as large as its largest member and
            /// writing one member overwrites the bytes of all the others; set ViewDimension to
            /// match the member written.
            /// </summary>
            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public global::Windows.Win32.Graphics.Direct3D12.D3D12_BUFFER_RTV Buffer;

            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public global::Windows.Win32.Graphics.Direct3D12.D3D12_TEX1D_RTV Texture1D;

            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public global::Windows.Win32.Graphics.Direct3D12.D3D12_TEX1D_ARRAY_RTV Texture1DArray;

            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public global::Windows.Win32.Graphics.Direct3D12.D3D12_TEX2D_RTV Texture2D;

            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public global::Windows.Win32.Graphics.Direct3D12.D3D12_TEX2D_ARRAY_RTV Texture2DArray;

            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public global::Windows.Win32.Graphics.Direct3D12.D3D12_TEX2DMS_RTV Texture2DMS;

            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public global::Windows.Win32.Graphics.Direct3D12.D3D12_TEX2DMS_ARRAY_RTV Texture2DMSArray;

            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public global::Windows.Win32.Graphics.Direct3D12.D3D12_TEX3D_RTV Texture3D;
        }
    }
}
