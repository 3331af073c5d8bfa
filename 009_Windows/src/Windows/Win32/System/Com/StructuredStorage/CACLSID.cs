/*
 * Points pElems at cElems consecutive Guid values of 16 bytes each, so the block spans 16 × cElems
 * bytes.
 */
using System;

namespace Windows.Win32.System.Com.StructuredStorage;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public unsafe partial struct CACLSID
{
    public uint cElems;

    public global::System.Guid* pElems;
}
