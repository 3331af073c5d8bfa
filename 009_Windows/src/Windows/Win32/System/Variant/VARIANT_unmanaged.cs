/*
 * Models a tagged value in native memory. The outer explicit union overlays a DECIMAL on a header,
 * so the same bytes are read either as a decimal or as a type tag vt, three reserved words and an
 * inner payload union. Only vt tells which payload field holds meaningful data. The payload fields
 * all start at the same offset, so writing one overwrites the others. Nothing here checks the tag,
 * so reading a field that vt does not name simply reinterprets raw bytes.
 */
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;
using Windows.Win32.System.Ole;

namespace Windows.Win32.System.Variant;

[StructLayout(LayoutKind.Sequential)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct VARIANT_unmanaged
{
    /// <summary>
    /// This single field holds the whole union, so the struct's size and layout are exactly those
    /// of the union.
    /// </summary>
    public VARIANT_unmanaged._Anonymous_e__Union_unmanaged Anonymous;

    /// <summary>
    /// Both members sit at offset 0, so writing decVal overwrites the bytes of vt. If both are
    /// written, vt has to be set after the decimal.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct _Anonymous_e__Union_unmanaged
    {
        [FieldOffset(0)]
        public VARIANT_unmanaged._Anonymous_e__Union_unmanaged._Anonymous_e__Struct_unmanaged Anonymous;

        [FieldOffset(0)]
        public DECIMAL decVal;

        /// <summary>
        /// The fields are sequential: tag, then three reserved words, then the payload union,
        /// matching the native header order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public struct _Anonymous_e__Struct_unmanaged
        {
            /// <summary>
            /// This is the type tag that selects which payload member is in use; no code here
            /// enforces that match.
            /// </summary>
            public VARENUM vt;

            /// <summary>
            /// The reserved words sit between the tag and the payload, so removing any of them
            /// would shift the payload off its native offset.
            /// </summary>
            public ushort wReserved1;

            public ushort wReserved2;

            public ushort wReserved3;

            /// <summary>
            /// This payload is read through whichever member vt names.
            /// </summary>
            public VARIANT_unmanaged._Anonymous_e__Union_unmanaged._Anonymous_e__Struct_unmanaged._Anonymous_e__Union_unmanaged Anonymous;

            /// <summary>
            /// Every member is at offset 0, so the union is as wide as its widest member. For
            /// example, on little-endian hardware, writing lVal = 1 and then reading llVal gives
            /// low 32 bits of 1, while the high 32 bits keep whatever was there before.
            /// </summary>
            [StructLayout(LayoutKind.Explicit)]
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
            public struct _Anonymous_e__Union_unmanaged
            {
                [FieldOffset(0)]
                public long llVal;

                [FieldOffset(0)]
                public int lVal;

                [FieldOffset(0)]
                public byte bVal;

                [FieldOffset(0)]
                public short iVal;

                [FieldOffset(0)]
                public float fltVal;

                [FieldOffset(0)]
                public double dblVal;

                [FieldOffset(0)]
                public VARIANT_BOOL boolVal;

                [FieldOffset(0)]
                public VARIANT_BOOL __OBSOLETE__VARIANT_BOOL;

                /// <summary>
                /// scode uses the same 32 bits as lVal and intVal.
                /// </summary>
                [FieldOffset(0)]
                public int scode;

                [FieldOffset(0)]
                public CY cyVal;

                /// <summary>
                /// date shares its 8 bytes with dblVal, since both are doubles.
                /// </summary>
                [FieldOffset(0)]
                public double date;

                /// <summary>
                /// The BSTR is stored by value, and this struct does not free the string it refers
                /// to.
                /// </summary>
                [FieldOffset(0)]
                public BSTR bstrVal;

                /// <summary>
                /// These are raw interface pointers, so copying the struct copies the pointer bits
                /// without any reference counting.
                /// </summary>
                [FieldOffset(0)]
                public unsafe IUnknown* punkVal;

                [FieldOffset(0)]
                public unsafe IDispatch_unmanaged* pdispVal;

                [FieldOffset(0)]
                public unsafe SAFEARRAY* parray;

                /// <summary>
                /// The pointer-typed fields hold an address of storage elsewhere, and those address
                /// bits replace whatever by-value field was last written.
                /// </summary>
                [FieldOffset(0)]
                public unsafe byte* pbVal;

                [FieldOffset(0)]
                public unsafe short* piVal;

                [FieldOffset(0)]
                public unsafe int* plVal;

                [FieldOffset(0)]
                public unsafe long* pllVal;

                [FieldOffset(0)]
                public unsafe float* pfltVal;

                [FieldOffset(0)]
                public unsafe double* pdblVal;

                [FieldOffset(0)]
                public unsafe VARIANT_BOOL* pboolVal;

                [FieldOffset(0)]
                public unsafe VARIANT_BOOL* __OBSOLETE__VARIANT_PBOOL;

                [FieldOffset(0)]
                public unsafe int* pscode;

                [FieldOffset(0)]
                public unsafe CY* pcyVal;

                [FieldOffset(0)]
                public unsafe double* pdate;

                [FieldOffset(0)]
                public unsafe BSTR* pbstrVal;

                [FieldOffset(0)]
                public unsafe IUnknown** ppunkVal;

                [FieldOffset(0)]
                public unsafe IDispatch_unmanaged** ppdispVal;

                [FieldOffset(0)]
                public unsafe SAFEARRAY** pparray;

                /// <summary>
                /// This points to another variant, so one variant can refer to a second one.
                /// </summary>
                [FieldOffset(0)]
                public unsafe VARIANT_unmanaged* pvarVal;

                /// <summary>
                /// This untyped pointer shares its bits with every typed pointer field in the
                /// union.
                /// </summary>
                [FieldOffset(0)]
                public unsafe void* byref;

                [FieldOffset(0)]
                public CHAR cVal;

                [FieldOffset(0)]
                public ushort uiVal;

                [FieldOffset(0)]
                public uint ulVal;

                [FieldOffset(0)]
                public ulong ullVal;

                [FieldOffset(0)]
                public int intVal;

                [FieldOffset(0)]
                public uint uintVal;

                [FieldOffset(0)]
                public unsafe DECIMAL* pdecVal;

                [FieldOffset(0)]
                public PSTR pcVal;

                [FieldOffset(0)]
                public unsafe ushort* puiVal;

                [FieldOffset(0)]
                public unsafe uint* pulVal;

                [FieldOffset(0)]
                public unsafe ulong* pullVal;

                [FieldOffset(0)]
                public unsafe int* pintVal;

                [FieldOffset(0)]
                public unsafe uint* puintVal;

                /// <summary>
                /// This two-pointer struct also starts at offset 0, so the union needs room for two
                /// pointers: 16 bytes on 64-bit, and 8 bytes on 32-bit, the same as llVal.
                /// </summary>
                [FieldOffset(0)]
                public VARIANT_unmanaged._Anonymous_e__Union_unmanaged._Anonymous_e__Struct_unmanaged._Anonymous_e__Union_unmanaged._Anonymous_e__Struct_unmanaged Anonymous;

                [StructLayout(LayoutKind.Sequential)]
                [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
                public struct _Anonymous_e__Struct_unmanaged
                {
                    public unsafe void* pvRecord;

                    public unsafe IRecordInfo_unmanaged* pRecInfo;
                }
            }
        }
    }
}
