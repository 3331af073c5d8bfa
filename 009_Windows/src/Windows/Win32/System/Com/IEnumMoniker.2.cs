/*
 * Declares a moniker enumerator: Next fetches a batch, Skip moves ahead, Reset goes back to the
 * start and Clone copies the current position.
 */
namespace Windows.Win32.System.Com;

[global::System.Runtime.InteropServices.ComImport()]
[global::System.Runtime.InteropServices.Guid("00000102-0000-0000-C000-000000000046")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
public interface IEnumMoniker
{
    /// <summary>
    /// The HRESULT is returned as is because S_FALSE, a success code, means fewer than celt items
    /// were left; pceltFetched then gives how many rgelt actually holds.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe Windows.Win32.Foundation.HRESULT Next(uint celt, [global::System.Runtime.InteropServices.Out] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 0)] IMoniker[] rgelt, [global::System.Runtime.InteropServices.Optional] uint* pceltFetched);

    /// <summary>
    /// Skip also returns its HRESULT as is, so S_FALSE from passing the end is seen by the caller
    /// and not thrown.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    Windows.Win32.Foundation.HRESULT Skip(uint celt);

    void Reset();

    void Clone(out IEnumMoniker ppenum);
}
