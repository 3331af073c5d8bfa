/*
 * Carries error details from a dispatch call: a code, BSTR source, description and help file, a
 * help context and an optional deferred fill-in callback.
 */
namespace Windows.Win32.System.Com;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct EXCEPINFO_unmanaged
{
    public ushort wCode;
    public ushort wReserved;
    public Windows.Win32.Foundation.BSTR bstrSource;
    public Windows.Win32.Foundation.BSTR bstrDescription;
    public Windows.Win32.Foundation.BSTR bstrHelpFile;
    public uint dwHelpContext;
    public unsafe void* pvReserved;
    /// <summary>
    /// If set, it is called with this structure's own address to fill in the remaining fields on
    /// demand, using the stdcall convention.
    /// </summary>
    public unsafe delegate* unmanaged[Stdcall]<EXCEPINFO_unmanaged*, Windows.Win32.Foundation.HRESULT> pfnDeferredFillIn;
    public int scode;
}
