/*
 * Identifies a type library by Guid and lcid, and adds its SYSKIND, major and minor version
 * numbers, and a ushort of flag bits.
 */
using System;

namespace Windows.Win32.System.Com;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public unsafe partial struct TLIBATTR
{
    public global::System.Guid guid;

    public uint lcid;

    public global::Windows.Win32.System.Com.SYSKIND syskind;

    public ushort wMajorVerNum;

    public ushort wMinorVerNum;

    public ushort wLibFlags;
}
