/*
 * Declares the same tagged-value layout as PROPVARIANT, with the same fields in the same order
 * under the same layout attributes, so both occupy the same bytes. This is the element type that
 * both structs use for their nested values: capropvar vectors and pvarVal references point here,
 * and so can chain to any depth. As in PROPVARIANT, an outer explicit union overlays the header of
 * vt, reserved words and value union with decVal. Nothing in the struct enforces the tag: a writer
 * sets vt and one matching member, and a reader checks vt before choosing which member to read.
 */
using System;
using System.Runtime.InteropServices;
using global::System.Runtime.InteropServices.ComTypes;

namespace Windows.Win32.System.Com.StructuredStorage;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public unsafe partial struct PROPVARIANT_unmanaged
{
    [StructLayout(LayoutKind.Explicit)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public partial struct _Anonymous_e__Union_unmanaged
    {
        [StructLayout(LayoutKind.Sequential)]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public partial struct _Anonymous_e__Struct_unmanaged
        {
            [StructLayout(LayoutKind.Explicit)]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
            public partial struct _Anonymous_e__Union_unmanaged
            {
                /// <summary>
                /// All union members share offset 0; reading one that vt does not name returns
                /// leftover bytes from whatever was last written, not a converted value.
                /// </summary>
                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.Foundation.CHAR cVal;

                /// <summary>
                /// Setting bVal after storing a wider value leaves that value's higher bytes in
                /// place: with uiVal = 0x1234, bVal = 0xFF makes uiVal read 0x12FF on little-endian
                /// Windows.
                /// </summary>
                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public byte bVal;

                /// <summary>
                /// iVal and uiVal cover the same two bytes, so iVal = -2 reads through uiVal as
                /// 65534.
                /// </summary>
                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public short iVal;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public ushort uiVal;

                /// <summary>
                /// lVal/intVal and ulVal/uintVal are aliased pairs; a 32-bit store leaves the upper
                /// four bytes of an earlier 64-bit value untouched, so after hVal = 4294967296 and
                /// then lVal = 5, hVal reads 4294967301.
                /// </summary>
                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public int lVal;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public uint ulVal;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public int intVal;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public uint uintVal;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public long hVal;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public ulong uhVal;

                /// <summary>
                /// fltVal covers only four bytes, so reading dblVal after writing fltVal mixes the
                /// float's bits with four stale bytes and performs no numeric conversion.
                /// </summary>
                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public float fltVal;

                /// <summary>
                /// dblVal = 1.0 read through uhVal gives 4607182418800017408, the raw bit pattern
                /// of the double.
                /// </summary>
                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public double dblVal;

                /// <summary>
                /// Same slot as the member below; either name writes the identical VARIANT_BOOL.
                /// </summary>
                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.Foundation.VARIANT_BOOL boolVal;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.Foundation.VARIANT_BOOL __OBSOLETE__VARIANT_BOOL;

                /// <summary>
                /// An int overlaying lVal, so scode and lVal always read the same number.
                /// </summary>
                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public int scode;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public CY cyVal;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public double date;

                /// <summary>
                /// Held by value at offset 0; with its low half first, filetime read through uhVal
                /// equals dwHighDateTime × 4294967296 + dwLowDateTime.
                /// </summary>
                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public FILETIME filetime;

                /// <summary>
                /// Pointer members occupy pointer-size bytes, 8 on 64-bit and 4 on 32-bit; on
                /// 32-bit the rest of the union keeps its earlier contents.
                /// </summary>
                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::System.Guid* puuid;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.System.Com.StructuredStorage.CLIPDATA* pclipdata;

                /// <summary>
                /// Stores the handle directly, so a copy of this struct refers to the same string
                /// memory instead of duplicating it.
                /// </summary>
                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.Foundation.BSTR bstrVal;

                /// <summary>
                /// An inline count and pointer; the count is a uint, so it can describe from 0 to
                /// 4294967295 bytes.
                /// </summary>
                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.System.Com.StructuredStorage.BSTRBLOB bstrblobVal;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.System.Com.BLOB blob;

                /// <summary>
                /// pszVal and pcVal are both PSTR at offset 0 and so are always equal.
                /// </summary>
                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.Foundation.PSTR pszVal;

                /// <summary>
                /// A PWSTR to a string stored elsewhere; only the pointer lives in the union.
                /// </summary>
                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.Foundation.PWSTR pwszVal;

                /// <summary>
                /// Storing an interface pointer here is a plain pointer write with no change to its
                /// reference count, so any AddRef or Release has to be done explicitly.
                /// </summary>
                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.System.Com.IUnknown* punkVal;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.System.Com.IDispatch_unmanaged* pdispVal;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.System.Com.IStream_unmanaged* pStream;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.System.Com.IStorage_unmanaged* pStorage;

                /// <summary>
                /// Points to a VERSIONEDSTREAM_unmanaged stored elsewhere, which in turn holds a
                /// Guid and another IStream_unmanaged pointer.
                /// </summary>
                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.System.Com.StructuredStorage.VERSIONEDSTREAM_unmanaged* pVersionedStream;

                /// <summary>
                /// A pointer to a SAFEARRAY; pparray further down is a pointer to such a pointer.
                /// </summary>
                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.System.Com.SAFEARRAY* parray;

                /// <summary>
                /// Counted arrays are stored inline; element i of cac may be read only when i is
                /// below cac.cElems, and a cElems of 0 describes an empty vector.
                /// </summary>
                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.System.Com.StructuredStorage.CAC cac;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.System.Com.StructuredStorage.CAUB caub;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.System.Com.StructuredStorage.CAI cai;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.System.Com.StructuredStorage.CAUI caui;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.System.Com.StructuredStorage.CAL cal;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.System.Com.StructuredStorage.CAUL caul;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.System.Com.StructuredStorage.CAH cah;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.System.Com.StructuredStorage.CAUH cauh;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.System.Com.StructuredStorage.CAFLT caflt;

                /// <summary>
                /// Same layout as cadate: a uint count and a double pointer.
                /// </summary>
                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.System.Com.StructuredStorage.CADBL cadbl;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.System.Com.StructuredStorage.CABOOL cabool;

                /// <summary>
                /// Laid out like cal, so cascode.cElems and cal.cElems are the same four bytes.
                /// </summary>
                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.System.Com.StructuredStorage.CASCODE cascode;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.System.Com.StructuredStorage.CACY cacy;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.System.Com.StructuredStorage.CADATE cadate;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.System.Com.StructuredStorage.CAFILETIME cafiletime;

                /// <summary>
                /// Named cauuid but typed CACLSID; its elements are 16-byte Guid values.
                /// </summary>
                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.System.Com.StructuredStorage.CACLSID cauuid;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.System.Com.StructuredStorage.CACLIPDATA caclipdata;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.System.Com.StructuredStorage.CABSTR cabstr;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.System.Com.StructuredStorage.CABSTRBLOB cabstrblob;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.System.Com.StructuredStorage.CALPSTR calpstr;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.System.Com.StructuredStorage.CALPWSTR calpwstr;

                /// <summary>
                /// Its elements are this same type, so vectors of property values can nest inside
                /// one another, and walking them means checking each element's own vt in turn.
                /// </summary>
                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.System.Com.StructuredStorage.CAPROPVARIANT_unmanaged capropvar;

                /// <summary>
                /// By-reference members begin here: each stores the address of one value kept
                /// elsewhere, and writing through it changes that outside value.
                /// </summary>
                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.Foundation.PSTR pcVal;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public byte* pbVal;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public short* piVal;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public ushort* puiVal;

                /// <summary>
                /// plVal, pintVal and pscode are one int* field under three names.
                /// </summary>
                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public int* plVal;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public uint* pulVal;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public int* pintVal;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public uint* puintVal;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public float* pfltVal;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public double* pdblVal;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.Foundation.VARIANT_BOOL* pboolVal;

                /// <summary>
                /// Unlike decVal, this is a pointer and does not overlap the tag; only its
                /// pointer-size bytes in the value union change.
                /// </summary>
                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.Foundation.DECIMAL* pdecVal;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public int* pscode;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public CY* pcyVal;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public double* pdate;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.Foundation.BSTR* pbstrVal;

                /// <summary>
                /// A pointer to an interface-pointer slot; *ppunkVal reads the interface pointer
                /// stored in that slot.
                /// </summary>
                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.System.Com.IUnknown** ppunkVal;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.System.Com.IDispatch_unmanaged** ppdispVal;

                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.System.Com.SAFEARRAY** pparray;

                /// <summary>
                /// Points to another instance of this type, so by-reference values can chain from
                /// one to the next.
                /// </summary>
                [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                public global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged* pvarVal;
            }

            /// <summary>
            /// The tag naming the live member; the union alone cannot tell which member was
            /// written, so vt must travel with it whenever the value is copied or passed on.
            /// </summary>
            public global::Windows.Win32.System.Variant.VARENUM vt;

            /// <summary>
            /// Three reserved ushorts fill the space between vt and the value union; a decVal write
            /// replaces them.
            /// </summary>
            public ushort wReserved1;

            public ushort wReserved2;

            public ushort wReserved3;

            /// <summary>
            /// Comes after the four ushorts in sequential order; because the union holds pointers,
            /// on 64-bit its offset is rounded to an 8-byte boundary.
            /// </summary>
            public global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged._Anonymous_e__Union_unmanaged._Anonymous_e__Struct_unmanaged._Anonymous_e__Union_unmanaged Anonymous;
        }

        /// <summary>
        /// The header and decVal overlay each other from byte 0 of this union.
        /// </summary>
        [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
        public global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged._Anonymous_e__Union_unmanaged._Anonymous_e__Struct_unmanaged Anonymous;

        /// <summary>
        /// Writing decVal rewrites the bytes of vt, so assign decVal before vt, never after.
        /// </summary>
        [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
        public global::Windows.Win32.Foundation.DECIMAL decVal;
    }

    /// <summary>
    /// The only field, so the struct begins at the union's first byte, which is also the first byte
    /// of vt.
    /// </summary>
    public global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged._Anonymous_e__Union_unmanaged Anonymous;
}
