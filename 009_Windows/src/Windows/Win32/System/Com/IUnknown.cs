using System;
using Windows.Win32.Foundation;

namespace Windows.Win32.System.Com;

/// <summary>The native layout of an IUnknown pointer: a pointer to a vtable whose first three slots are QueryInterface, AddRef and Release.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public unsafe partial struct IUnknown
{
    public void** lpVtbl;

    public HRESULT QueryInterface(Guid* riid, void** ppvObject)
    {
        fixed (IUnknown* pThis = &this)
        {
            return ((delegate* unmanaged[Stdcall]<IUnknown*, Guid*, void**, HRESULT>)this.lpVtbl[0])(pThis, riid, ppvObject);
        }
    }

    public uint AddRef()
    {
        fixed (IUnknown* pThis = &this)
        {
            return ((delegate* unmanaged[Stdcall]<IUnknown*, uint>)this.lpVtbl[1])(pThis);
        }
    }

    public uint Release()
    {
        fixed (IUnknown* pThis = &this)
        {
            return ((delegate* unmanaged[Stdcall]<IUnknown*, uint>)this.lpVtbl[2])(pThis);
        }
    }
}
