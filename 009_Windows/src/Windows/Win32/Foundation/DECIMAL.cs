/*
 * Mirrors the 16-byte OLE DECIMAL field by field. Its two unions let the scale and sign be read as
 * one ushort, and the low 64 bits be read as one ulong or as two uints.
 */
using System.Runtime.InteropServices;

namespace Windows.Win32.Foundation;

/// <summary>The OLE DECIMAL: a 96-bit integer (Hi32 and Lo64) with a sign and a power-of-ten scale.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct DECIMAL
{
    public ushort wReserved;
    public _Anonymous1_e__Union Anonymous1;
    public uint Hi32;
    public _Anonymous2_e__Union Anonymous2;

    [StructLayout(LayoutKind.Explicit)]
    public partial struct _Anonymous1_e__Union
    {
        [FieldOffset(0)]
        public _Anonymous_e__Struct Anonymous;

        /// <summary>
        /// signscale overlays scale in its low byte and sign in its high byte.
        /// </summary>
        [FieldOffset(0)]
        public ushort signscale;

        public partial struct _Anonymous_e__Struct
        {
            /// <summary>
            /// The value is the 96-bit integer divided by 10 to the power of scale: 12345 with
            /// scale 2 means 123.45.
            /// </summary>
            public byte scale;
            public byte sign;
        }
    }

    [StructLayout(LayoutKind.Explicit)]
    public partial struct _Anonymous2_e__Union
    {
        [FieldOffset(0)]
        public _Anonymous_e__Struct Anonymous;

        /// <summary>
        /// Lo64 overlays Lo32 in its low half and Mid32 in its high half: Mid32 = 1 and Lo32 = 0
        /// give Lo64 = 4294967296.
        /// </summary>
        [FieldOffset(0)]
        public ulong Lo64;

        public partial struct _Anonymous_e__Struct
        {
            public uint Lo32;
            public uint Mid32;
        }
    }
}
