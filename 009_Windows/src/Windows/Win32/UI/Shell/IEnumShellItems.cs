/*
 * Enumerator interface whose methods return nothing, so a failing HRESULT from any of them becomes
 * an exception.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Windows.Win32.UI.Shell;

[ComImport]
[Guid("70629033-E363-4A28-A567-0DB78006E6D7")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows6.0.6000")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public unsafe interface IEnumShellItems
{
    /// <summary>
    /// The marshaler takes the array length from celt (SizeParamIndex 0), so rgelt needs room for
    /// at least celt items. pceltFetched is optional and may be null.
    /// </summary>
    void Next(uint celt, [Out] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] IShellItem[] rgelt, [Optional] uint* pceltFetched);

    void Skip(uint celt);

    void Reset();

    void Clone(out IEnumShellItems ppenum);
}
