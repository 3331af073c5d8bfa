/*
 * Describes a sampler: the filter, per-axis address modes, level-of-detail bias and range,
 * anisotropy, comparison function and border color, in native field order.
 */
namespace Windows.Win32.Graphics.Direct3D12
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public partial struct D3D12_SAMPLER_DESC
    {
        public global::Windows.Win32.Graphics.Direct3D12.D3D12_FILTER Filter;

        public global::Windows.Win32.Graphics.Direct3D12.D3D12_TEXTURE_ADDRESS_MODE AddressU;

        public global::Windows.Win32.Graphics.Direct3D12.D3D12_TEXTURE_ADDRESS_MODE AddressV;

        public global::Windows.Win32.Graphics.Direct3D12.D3D12_TEXTURE_ADDRESS_MODE AddressW;

        public float MipLODBias;

        public uint MaxAnisotropy;

        public global::Windows.Win32.Graphics.Direct3D12.D3D12_COMPARISON_FUNC ComparisonFunc;

        /// <summary>
        /// Holds four floats for the color that is returned when an address mode is BORDER.
        /// </summary>
        public global::Windows.Win32.Graphics.Direct3D12.__float_4 BorderColor;

        public float MinLOD;

        public float MaxLOD;
    }
}
