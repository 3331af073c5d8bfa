/*
 * Describes one type: its Guid, lcid, member counts, size, alignment, flag and version fields,
 * plus a TYPEDESC and an IDLDESC embedded by value rather than referenced through pointers.
 */
using System;

namespace Windows.Win32.System.Com;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public unsafe partial struct TYPEATTR
{
    public global::System.Guid guid;

    public uint lcid;

    public uint dwReserved;

    public global::System.Int32 memidConstructor;

    public global::System.Int32 memidDestructor;

    public global::Windows.Win32.Foundation.PWSTR lpstrSchema;

    public uint cbSizeInstance;

    public global::Windows.Win32.System.Com.TYPEKIND typekind;

    /// <summary>
    /// cFuncs, cVars and cImplTypes are ushort, so each count ranges from 0 to 65535.
    /// </summary>
    public ushort cFuncs;

    public ushort cVars;

    public ushort cImplTypes;

    public ushort cbSizeVft;

    public ushort cbAlignment;

    public ushort wTypeFlags;

    public ushort wMajorVerNum;

    public ushort wMinorVerNum;

    public global::Windows.Win32.System.Com.TYPEDESC tdescAlias;

    public global::Windows.Win32.System.Com.IDLDESC idldescType;
}
