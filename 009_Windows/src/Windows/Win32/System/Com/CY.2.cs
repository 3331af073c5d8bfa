/*
 * Lays a 64-bit integer over a low and a high 32-bit half at the same offset, so either view reads
 * and writes the same eight bytes.
 */
namespace Windows.Win32.System.Com;

[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct CY
{
    [global::System.Runtime.InteropServices.FieldOffset(0)]
    public _Anonymous_e__Struct Anonymous;

    [global::System.Runtime.InteropServices.FieldOffset(0)]
    public long int64;

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct _Anonymous_e__Struct
    {
        /// <summary>
        /// On little-endian Windows, Lo holds the low 32 bits unsigned and Hi the signed high bits;
        /// an int64 of -1 reads back as Lo 0xFFFFFFFF and Hi -1.
        /// </summary>
        public uint Lo;
        public int Hi;
    }
}
