/*
 * Pairs a Guid held by value with a raw IStream_unmanaged pointer; copying the struct shares that
 * pointer without touching its reference count.
 */
using System;

namespace Windows.Win32.System.Com.StructuredStorage;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public unsafe partial struct VERSIONEDSTREAM_unmanaged
{
    public global::System.Guid guidVersion;

    public global::Windows.Win32.System.Com.IStream_unmanaged* pStream;
}
