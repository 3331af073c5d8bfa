/*
 * Thirteen single-bit ushort flags from 0x0001 to 0x1000 that combine by bitwise OR; for example
 * VARFLAG_FREADONLY | VARFLAG_FHIDDEN is 0x0041, and (flags & VARFLAG_FHIDDEN) != 0 tests one
 * flag.
 */
namespace Windows.Win32.System.Com;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum VARFLAGS : ushort
{
    VARFLAG_FREADONLY = 0x0001,

    VARFLAG_FSOURCE = 0x0002,

    VARFLAG_FBINDABLE = 0x0004,

    VARFLAG_FREQUESTEDIT = 0x0008,

    VARFLAG_FDISPLAYBIND = 0x0010,

    VARFLAG_FDEFAULTBIND = 0x0020,

    VARFLAG_FHIDDEN = 0x0040,

    VARFLAG_FRESTRICTED = 0x0080,

    VARFLAG_FDEFAULTCOLLELEM = 0x0100,

    VARFLAG_FUIDEFAULT = 0x0200,

    VARFLAG_FNONBROWSABLE = 0x0400,

    VARFLAG_FREPLACEABLE = 0x0800,

    VARFLAG_FIMMEDIATEBIND = 0x1000,
}
