/*
 * Holds a single uint that can be read under four names, each a different slice-partitioning
 * quantity.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public partial struct D3D12_VIDEO_ENCODER_PICTURE_CONTROL_SUBREGIONS_LAYOUT_DATA_SLICES
{
    public _Anonymous_e__Union Anonymous;

    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public partial struct _Anonymous_e__Union
    {
        /// <summary>
        /// All four members overlay the same 4 bytes. Setting NumberOfRowsPerSlice to 4 and then
        /// reading MaxBytesPerSlice also gives 4, so only one meaning holds at a time.
        /// </summary>
        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public uint MaxBytesPerSlice;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public uint NumberOfCodingUnitsPerSlice;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public uint NumberOfRowsPerSlice;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public uint NumberOfSlicesPerFrame;
    }
}
