using System.CodeDom.Compiler;
using System.Runtime.InteropServices;

namespace Windows.Win32.Media.MediaFoundation;

/// <summary>
/// Contains a Microsoft DirectX Video Acceleration (DXVA) fixed-point value.
/// </summary>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct DXVA2_Fixed32
{
    public _Anonymous_e__Union Anonymous;

    [StructLayout(LayoutKind.Explicit)]
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct _Anonymous_e__Union
    {
        [FieldOffset(0)]
        public _Anonymous_e__Struct Anonymous;

        /// <summary>
        /// A 32-bit signed value.
        /// </summary>
        [FieldOffset(0)]
        public int ll;

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public struct _Anonymous_e__Struct
        {
            /// <summary>
            /// The fractional part of the value.
            /// </summary>
            public ushort Fraction;

            /// <summary>
            /// The integer part of the value.
            /// </summary>
            public short Value;
        }
    }
}
