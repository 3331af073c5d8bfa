/*
 * Wraps the pointer-based members of IDXGIFactory in extension methods that take managed
 * arguments. Each method pins `in` Guids, structs and spans, or holds a SafeHandle reference,
 * makes one interface call, and cleans up in fixed scopes or finally blocks. GetParent converts a
 * raw COM pointer to a managed T and then releases the raw pointer.
 */
namespace Windows.Win32;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public static unsafe class Graphics_Dxgi_IDXGIFactory_Extensions
{
    /// <summary>
    /// The span length becomes the size argument. An empty span sends a null pointer with size 0.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void SetPrivateData(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory @this, in global::System.Guid Name, global::System.ReadOnlySpan<byte> pData)
    {
        fixed (global::System.Guid* pName = &Name)
        fixed (byte* _pData = &pData.GetPinnableReference())
            @this.SetPrivateData(pName, (uint)pData.Length, _pData);
    }

    public static void SetPrivateDataInterface(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory @this, in global::System.Guid Name, [global::System.Runtime.InteropServices.Optional] object? pUnknown)
    {
        fixed (global::System.Guid* pName = &Name)
            @this.SetPrivateDataInterface(pName, pUnknown);
    }

    /// <summary>
    /// pDataSize is the caller's value, passed by reference and not taken from pData.Length. The
    /// native call may overwrite it.
    /// </summary>
    public static void GetPrivateData(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory @this, in global::System.Guid Name, ref uint pDataSize, global::System.Span<byte> pData)
    {
        fixed (global::System.Guid* pName = &Name)
        fixed (byte* _pData = &pData.GetPinnableReference())
            @this.GetPrivateData(pName, ref pDataSize, _pData);
    }

    /// <summary>
    /// T selects the requested interface through its IID. The raw pointer is released in finally
    /// even if conversion throws.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void GetParent<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory @this, out T ppParent) where T : class
    {
        void* ppParent_local = default;
        try
        {
            global::System.Guid __ppParent_guid = ComOrWinRTObjectMarshaller.GetIID<T>();
            @this.GetParent(&__ppParent_guid, out ppParent_local);
            ppParent = (T)ComOrWinRTObjectMarshaller.ConvertToManaged((nint)ppParent_local)!;
        }
        finally
        {
            if ((nuint)ppParent_local != 0)
            {
                global::System.Runtime.InteropServices.Marshal.Release((nint)ppParent_local);
            }
        }
    }

    public static void GetWindowAssociation(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory @this, out global::Windows.Win32.Foundation.HWND pWindowHandle)
    {
        fixed (global::Windows.Win32.Foundation.HWND* ppWindowHandle = &pWindowHandle)
            @this.GetWindowAssociation(ppWindowHandle);
    }

    /// <summary>
    /// Here the out swap chain is declared nullable. The HRESULT from the underlying call is
    /// returned to the caller.
    /// </summary>
    public static global::Windows.Win32.Foundation.HRESULT CreateSwapChain(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory @this, [global::System.Runtime.InteropServices.MarshalUsing(typeof(global::System.Runtime.InteropServices.Marshalling.UnknownMarshaller))] object? pDevice, in global::Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC pDesc, out global::Windows.Win32.Graphics.Dxgi.IDXGISwapChain? ppSwapChain)
    {
        fixed (global::Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC* pDesc2 = &pDesc)
            return @this.CreateSwapChain(pDevice, pDesc2, out ppSwapChain);
    }

    /// <summary>
    /// A null Module throws before any reference is taken. Otherwise the handle stays referenced
    /// until the call returns, and DangerousRelease runs only if AddRef succeeded.
    /// </summary>
    public static void CreateSoftwareAdapter(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory @this, global::System.Runtime.InteropServices.SafeHandle Module, out global::Windows.Win32.Graphics.Dxgi.IDXGIAdapter ppAdapter)
    {
        bool ModuleAddRef = false;
        try
        {
            global::Windows.Win32.Foundation.HMODULE __Module_local;
            if (Module is not null)
            {
                Module.DangerousAddRef(ref ModuleAddRef);
                __Module_local = (global::Windows.Win32.Foundation.HMODULE)Module.DangerousGetHandle();
            }
            else
            {
                throw new global::System.ArgumentNullException(nameof(Module));
            }
            @this.CreateSoftwareAdapter(__Module_local, out ppAdapter);
        }
        finally
        {
            if (ModuleAddRef)
                Module.DangerousRelease();
        }
    }
}
