using System.CodeDom.Compiler;

namespace Windows.Win32.System.Com;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public struct EXCEPINFO_unmanaged
{
    public ushort wCode;

    public ushort wReserved;

    public Foundation.BSTR bstrSource;

    public Foundation.BSTR bstrDescription;

    public Foundation.BSTR bstrHelpFile;

    public uint dwHelpContext;

    public unsafe void* pvReserved;

    public unsafe delegate* unmanaged[Stdcall]<EXCEPINFO_unmanaged*, Foundation.HRESULT> pfnDeferredFillIn;

    public int scode;
}
