/*
 * Declares an enumerator over strings that uses the same Next, Skip, Reset and Clone pattern as
 * IEnumMoniker.
 */
namespace Windows.Win32.System.Com;

[global::System.Runtime.InteropServices.ComImport()]
[global::System.Runtime.InteropServices.Guid("00000101-0000-0000-C000-000000000046")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
public interface IEnumString
{
    /// <summary>
    /// rgelt needs room for celt strings; the callee allocates each returned string, and the caller
    /// frees it with CoTaskMemFree.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe Windows.Win32.Foundation.HRESULT Next(uint celt, Windows.Win32.Foundation.PWSTR* rgelt, [global::System.Runtime.InteropServices.Optional] uint* pceltFetched);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    Windows.Win32.Foundation.HRESULT Skip(uint celt);

    void Reset();

    void Clone(out IEnumString ppenum);
}
