namespace Windows.Win32.System.Com.StructuredStorage
{
    /// <summary>Counted buffer holding BSTR data.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe struct BSTRBLOB
    {
        /// <summary>The size of the buffer at <c>pData</c>, in bytes.</summary>
        public uint cbSize;

        /// <summary>A pointer to the string.</summary>
        public byte* pData;
    }


    /// <summary>Counted array of VARIANT_BOOL values.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe struct CABOOL
    {
        /// <summary>Count of elements in the array.</summary>
        public uint cElems;

        /// <summary>A pointer to the array.</summary>
        public Windows.Win32.Foundation.VARIANT_BOOL* pElems;
    }


    /// <summary>Counted array of BSTR values.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential)]
    public unsafe struct CABSTR
    {
        /// <summary>Count of array elements.</summary>
        public uint cElems;

        /// <summary>A pointer to the array.</summary>
        public Windows.Win32.Foundation.BSTR* pElems;
    }


    /// <summary>Counted array of BSTRBLOB values.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe struct CABSTRBLOB
    {
        /// <summary>Count of elements in the array.</summary>
        public uint cElems;

        /// <summary>A pointer to the array.</summary>
        public BSTRBLOB* pElems;
    }


    /// <summary>Counted array of uninterpreted 1-byte characters. A counted array of CHAR values.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe struct CAC
    {
        /// <summary>Count of elements in the array.</summary>
        public uint cElems;

        /// <summary>A pointer to the array.</summary>
        public Windows.Win32.Foundation.PSTR pElems;
    }


    /// <summary>Counted array of CLIPDATA structures.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe struct CACLIPDATA
    {
        /// <summary>Count of elements in the array.</summary>
        public uint cElems;

        /// <summary>A pointer to the array.</summary>
        public CLIPDATA* pElems;
    }


    /// <summary>Counted array of class identifiers (CLSIDs).</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe struct CACLSID
    {
        /// <summary>Count of elements in the array.</summary>
        public uint cElems;

        /// <summary>A pointer to the array.</summary>
        public global::System.Guid* pElems;
    }


    /// <summary>Counted array of CY values.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe struct CACY
    {
        /// <summary>Count of elements in the array.</summary>
        public uint cElems;

        /// <summary>A pointer to the array.</summary>
        public CY* pElems;
    }


    /// <summary>Counted array of DATE values.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe struct CADATE
    {
        /// <summary>Count of elements in the array.</summary>
        public uint cElems;

        /// <summary>A pointer to the array.</summary>
        public double* pElems;
    }


    /// <summary>Counted array of DOUBLE values.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe struct CADBL
    {
        /// <summary>Count of elements in the array.</summary>
        public uint cElems;

        /// <summary>A pointer to the array.</summary>
        public double* pElems;
    }


    /// <summary>Counted array of FILETIME values.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe struct CAFILETIME
    {
        /// <summary>Count of array elements.</summary>
        public uint cElems;

        /// <summary>A pointer to the array.</summary>
        public global::System.Runtime.InteropServices.ComTypes.FILETIME* pElems;
    }


    /// <summary>Counted array of FLOAT values.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe struct CAFLT
    {
        /// <summary>Count of elements in the array.</summary>
        public uint cElems;

        /// <summary>A pointer to the array.</summary>
        public float* pElems;
    }


    /// <summary>Counted array of LONGLONG values.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe struct CAH
    {
        /// <summary>Count of elements in the array.</summary>
        public uint cElems;

        /// <summary>A pointer to the array.</summary>
        public long* pElems;
    }


    /// <summary>Counted array of SHORT values.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe struct CAI
    {
        /// <summary>Count of elements in the array.</summary>
        public uint cElems;

        /// <summary>A pointer to the array.</summary>
        public short* pElems;
    }


    /// <summary>Counted array of LONG values.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe struct CAL
    {
        /// <summary>Count of elements in the array.</summary>
        public uint cElems;

        /// <summary>A pointer to the array.</summary>
        public int* pElems;
    }


    /// <summary>Counted array of LPSTR (ANSI) strings.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe struct CALPSTR
    {
        /// <summary>Count of array elements.</summary>
        public uint cElems;

        /// <summary>A pointer to the array.</summary>
        public Windows.Win32.Foundation.PSTR* pElems;
    }


    /// <summary>Counted array of LPWSTR (Unicode) strings.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential)]
    public unsafe struct CALPWSTR
    {
        /// <summary>Count of elements in the array.</summary>
        public uint cElems;

        /// <summary>A pointer to the array.</summary>
        public Windows.Win32.Foundation.PWSTR* pElems;
    }


    /// <summary>Counted array of PROPVARIANT values.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe struct CAPROPVARIANT_unmanaged
    {
        /// <summary>Count of elements in the array.</summary>
        public uint cElems;

        /// <summary>A pointer to the array.</summary>
        public PROPVARIANT_unmanaged* pElems;
    }


    /// <summary>Counted array of SCODE values.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe struct CASCODE
    {
        /// <summary>Count of elements in the array.</summary>
        public uint cElems;

        /// <summary>A pointer to the array.</summary>
        public int* pElems;
    }


    /// <summary>Counted array of UCHAR values.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe struct CAUB
    {
        /// <summary>Count of elements in the array.</summary>
        public uint cElems;

        /// <summary>A pointer to the array.</summary>
        public byte* pElems;
    }


    /// <summary>Counted array of ULONGLONG values.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe struct CAUH
    {
        /// <summary>Count of elements in the array.</summary>
        public uint cElems;

        /// <summary>A pointer to the array.</summary>
        public ulong* pElems;
    }


    /// <summary>Counted array of USHORT values.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe struct CAUI
    {
        /// <summary>Count of elements in the array.</summary>
        public uint cElems;

        /// <summary>A pointer to the array.</summary>
        public ushort* pElems;
    }


    /// <summary>Counted array of ULONG values.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe struct CAUL
    {
        /// <summary>Count of elements in the array.</summary>
        public uint cElems;

        /// <summary>A pointer to the array.</summary>
        public uint* pElems;
    }


    /// <summary>The canonical clipboard data structure, which is meant to hold native clipboard formats.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe struct CLIPDATA
    {
        /// <summary>The size of the clipboard data, in bytes.</summary>
        public uint cbSize;

        /// <summary>Identifies the interpretation of pClipData.</summary>
        public int ulClipFmt;

        /// <summary>A pointer to the clipboard data.</summary>
        public byte* pClipData;
    }


    /// <summary>The actual implementation of the PROPVARIANT type that can hold at most one instance of any simple type or any conversion of any simple type to a vector or to an array.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe struct PROPVARIANT
    {
        /// <summary>
        /// The outer union overlays the tagged form with decVal. DECIMAL's leading reserved word
        /// sits exactly where vt is, so writing decVal overwrites the type tag. Store decVal first,
        /// then set vt to VT_DECIMAL. In the reverse order, vt is left holding whatever the DECIMAL
        /// put there.
        /// </summary>
        public _Anonymous_e__Union Anonymous;

        /// <summary>A union of value representations.</summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
        public struct _Anonymous_e__Union
        {
            /// <summary>
            /// In the tagged form, vt selects which member of the inner union holds the value.
            /// Reading any other member reinterprets the same bytes as a different type.
            /// </summary>
            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public _Anonymous_e__Struct_unmanaged Anonymous;

            /// <summary>
            /// Spans 16 bytes. It overlaps vt and the three reserved words, as well as the first 8
            /// bytes of the value union.
            /// </summary>
            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public Windows.Win32.Foundation.DECIMAL decVal;

            /// <summary>
            /// The header is four 2-byte fields, 8 bytes in all, so the value union starts at
            /// offset 8 and stays 8-byte aligned. In a 64-bit process the largest value members,
            /// the counted arrays and BLOB, take 16 bytes, for 24 bytes in total. In a 32-bit
            /// process the total is 16 bytes.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
            public struct _Anonymous_e__Struct_unmanaged
            {
                /// <summary>The data type.</summary>
                public Windows.Win32.System.Variant.VARENUM vt;

                /// <summary>
                /// For VT_DECIMAL, these reserved words carry the decimal's scale, sign and high 32
                /// bits. Do not assume they are zero when reading.
                /// </summary>
                public ushort wReserved1;

                public ushort wReserved2;

                public ushort wReserved3;

                /// <summary>
                /// Starts at offset 8, after the header. Its size sets the size of the whole
                /// structure.
                /// </summary>
                public _Anonymous_e__Union_unmanaged Anonymous;

                /// <summary>
                /// VARENUM modifiers select the member group. A plain type such as VT_I4 selects
                /// the scalar lVal. VT_VECTOR combined with it, 0x1000 | 3 = 0x1003, selects the
                /// counted array cal. VT_BYREF selects the pointer member plVal, and VT_ARRAY
                /// selects parray. A counted array with cElems of zero has no element that may be
                /// read through pElems.
                /// </summary>
                [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
                [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
                public struct _Anonymous_e__Union_unmanaged
                {
                    /// <summary>A char value.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public Windows.Win32.Foundation.CHAR cVal;

                    /// <summary>An unsigned char value.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public byte bVal;

                    /// <summary>A short value.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public short iVal;

                    /// <summary>An unsigned short value.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public ushort uiVal;

                    /// <summary>A long value.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public int lVal;

                    /// <summary>An unsigned long value.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public uint ulVal;

                    /// <summary>
                    /// Shares its bytes with lVal; only vt distinguishes VT_INT from VT_I4.
                    /// </summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public int intVal;

                    /// <summary>
                    /// Shares its bytes with ulVal; only vt distinguishes VT_UINT from VT_UI4.
                    /// </summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public uint uintVal;

                    /// <summary>A LARGE_INTEGER value.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public long hVal;

                    /// <summary>ULARGE_INTEGER value.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public ulong uhVal;

                    /// <summary>A float value.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public float fltVal;

                    /// <summary>A double value.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public double dblVal;

                    /// <summary>VARIANT_BOOL value.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public Windows.Win32.Foundation.VARIANT_BOOL boolVal;

                    /// <summary>VARIANT_BOOL value.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public Windows.Win32.Foundation.VARIANT_BOOL __OBSOLETE__VARIANT_BOOL;

                    /// <summary>An SCODE value.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public int scode;

                    /// <summary>A CY value.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public CY cyVal;

                    /// <summary>A DATE value.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public double date;

                    /// <summary>A FILETIME value.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public global::System.Runtime.InteropServices.ComTypes.FILETIME filetime;

                    /// <summary>
                    /// For VT_CLSID, the GUID lives in a separate allocation that PropVariantClear
                    /// frees. Copying this struct copies only the pointer, so clearing two copies
                    /// frees the same memory twice.
                    /// </summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public global::System.Guid* puuid;

                    /// <summary>
                    /// For VT_CF, the CLIPDATA and its data are separate allocations that
                    /// PropVariantClear frees. The same copying rule as puuid applies.
                    /// </summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public CLIPDATA* pclipdata;

                    /// <summary>A BSTR value.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public Windows.Win32.Foundation.BSTR bstrVal;

                    /// <summary>A BSTRBLOB value.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public BSTRBLOB bstrblobVal;

                    /// <summary>A BLOB structure.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public BLOB blob;

                    /// <summary>A pointer to a string.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public Windows.Win32.Foundation.PSTR pszVal;

                    /// <summary>
                    /// For VT_LPWSTR, this is a null-terminated UTF-16 string allocated with
                    /// CoTaskMemAlloc and freed by PropVariantClear.
                    /// </summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public Windows.Win32.Foundation.PWSTR pwszVal;

                    /// <summary>A pointer to the <c>IUnknown</c> interface.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public Windows.Win32.System.Com.IUnknown* punkVal;

                    /// <summary>A pointer to the <c>IDispatch</c> interface.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public Windows.Win32.System.Com.IDispatch_unmanaged* pdispVal;

                    /// <summary>
                    /// A raw interface pointer that the runtime does not reference-count. For
                    /// VT_STREAM the structure owns one reference, which PropVariantClear releases.
                    /// Copying the struct without an AddRef leaves two owners of a single
                    /// reference.
                    /// </summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public Windows.Win32.System.Com.IStream_unmanaged* pStream;

                    /// <summary>
                    /// Follows the same ownership rule as pStream, for VT_STORAGE.
                    /// </summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public IStorage_unmanaged* pStorage;

                    /// <summary>
                    /// For VT_VERSIONED_STREAM. PropVariantClear releases the stream it refers to
                    /// and frees the structure itself.
                    /// </summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public VERSIONEDSTREAM_unmanaged* pVersionedStream;

                    /// <summary>A pointer to a SAFEARRAY.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public Windows.Win32.System.Com.SAFEARRAY* parray;

                    /// <summary>A counted array of char values.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public CAC cac;

                    /// <summary>A counted array of unsigned char values.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public CAUB caub;

                    /// <summary>A counted array of short values.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public CAI cai;

                    /// <summary>A counted array of USHORT values.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public CAUI caui;

                    /// <summary>A counted array of long values.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public CAL cal;

                    /// <summary>A counted array of unsigned long values.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public CAUL caul;

                    /// <summary>A counted array of LARGE_INTEGER values.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public CAH cah;

                    /// <summary>A counted array of ULARGE_INTEGER values.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public CAUH cauh;

                    /// <summary>A counted array of float values.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public CAFLT caflt;

                    /// <summary>A counted array of double values.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public CADBL cadbl;

                    /// <summary>A counted array of VARIANT_BOOL values.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public CABOOL cabool;

                    /// <summary>A counted array of SCODE values.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public CASCODE cascode;

                    /// <summary>A counted array of CY values.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public CACY cacy;

                    /// <summary>A counted array of DATE values.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public CADATE cadate;

                    /// <summary>A counted array of FILETIME values.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public CAFILETIME cafiletime;

                    /// <summary>A counted array of CLSID values.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public CACLSID cauuid;

                    /// <summary>A counted array of CLIPDATA structures.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public CACLIPDATA caclipdata;

                    /// <summary>A counted array of BSTR strings.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public CABSTR cabstr;

                    /// <summary>A counted array of BSTRBLOBs.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public CABSTRBLOB cabstrblob;

                    /// <summary>A counted array of pointers to strings (LPSTR).</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public CALPSTR calpstr;

                    /// <summary>A counted array of pointers to strings (LPWSTRs).</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public CALPWSTR calpwstr;

                    /// <summary>A counted array of PROPVARIANT structures.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public CAPROPVARIANT_unmanaged capropvar;

                    /// <summary>A pointer to a CHAR value.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public Windows.Win32.Foundation.PSTR pcVal;

                    /// <summary>A pointer to a UCHAR value.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public byte* pbVal;

                    /// <summary>A pointer to a SHORT value.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public short* piVal;

                    /// <summary>A pointer to an unsigned short value.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public ushort* puiVal;

                    /// <summary>A pointer to a long value.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public int* plVal;

                    /// <summary>A pointer to an unsigned long value.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public uint* pulVal;

                    /// <summary>A pointer to an INT value.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public int* pintVal;

                    /// <summary>A pointer to a UINT value.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public uint* puintVal;

                    /// <summary>A pointer to a float value.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public float* pfltVal;

                    /// <summary>A pointer to a double value.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public double* pdblVal;

                    /// <summary>A pointer to a VARIANT_BOOL value.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public Windows.Win32.Foundation.VARIANT_BOOL* pboolVal;

                    /// <summary>A pointer to a DECIMAL value.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public Windows.Win32.Foundation.DECIMAL* pdecVal;

                    /// <summary>A pointer to an SCODE value.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public int* pscode;

                    /// <summary>A pointer to a CY value.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public CY* pcyVal;

                    /// <summary>A pointer to a DATE value.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public double* pdate;

                    /// <summary>A pointer to a BSTR value.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public Windows.Win32.Foundation.BSTR* pbstrVal;

                    /// <summary>A pointer to an <c>IUnknown</c> interface pointer.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public Windows.Win32.System.Com.IUnknown** ppunkVal;

                    /// <summary>A pointer to an <c>IDispatch</c> interface pointer.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public Windows.Win32.System.Com.IDispatch_unmanaged** ppdispVal;

                    /// <summary>A pointer to a pointer to a SAFEARRAY.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public Windows.Win32.System.Com.SAFEARRAY** pparray;

                    /// <summary>A pointer to a PROPVARIANT structure.</summary>
                    [global::System.Runtime.InteropServices.FieldOffset(0)]
                    public PROPVARIANT_unmanaged* pvarVal;
                }
            }
        }
    }
}
