/*
 * Wraps the pointer-based members of IDXGIFactory5 in extension methods that take Guids and
 * structs by `in`, byte spans, SafeHandles, and a generic interface type T. Each wrapper makes one
 * call on the interface after pinning its arguments or taking a reference on a SafeHandle, and it
 * undoes that before returning. The generic methods ask ComOrWinRTObjectMarshaller for T's IID,
 * convert the raw COM pointer they receive into a managed T, and release the raw pointer in a
 * finally block. Unlike the IDXGIFactory6 wrapper set in this document, this set has no
 * EnumAdapterByGpuPreference.
 */
namespace Windows.Win32;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public static unsafe class Graphics_Dxgi_IDXGIFactory5_Extensions
{
    /// <summary>
    /// Stores the span under Name, with its length as the size: a 32-byte span passes 32. Priority
    /// 1 makes this overload win over lower-priority overloads that also fit.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void SetPrivateData(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory5 @this, in global::System.Guid Name, global::System.ReadOnlySpan<byte> pData)
    {
        // The `in` Guid is pinned at the caller's location. An empty span has a null pinnable
        // reference, so a null pointer is passed.
        fixed (global::System.Guid* pName = &Name)
        fixed (byte* _pData = &pData.GetPinnableReference())
            @this.SetPrivateData(pName, (uint)pData.Length, _pData);
    }

    /// <summary>
    /// pUnknown is optional and is passed as an object. Only Name needs a fixed address.
    /// </summary>
    public static void SetPrivateDataInterface(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory5 @this, in global::System.Guid Name, [global::System.Runtime.InteropServices.Optional] object? pUnknown)
    {
        fixed (global::System.Guid* pName = &Name)
            @this.SetPrivateDataInterface(pName, pUnknown);
    }

    /// <summary>
    /// The wrapper does not set pDataSize from pData.Length. The caller's value is passed by
    /// reference and may be rewritten by the native call.
    /// </summary>
    public static void GetPrivateData(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory5 @this, in global::System.Guid Name, ref uint pDataSize, global::System.Span<byte> pData)
    {
        fixed (global::System.Guid* pName = &Name)
        fixed (byte* _pData = &pData.GetPinnableReference())
            @this.GetPrivateData(pName, ref pDataSize, _pData);
    }

    /// <summary>
    /// T's IID picks the parent interface. The IID is held in a stack local, so its address needs
    /// no pinning.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void GetParent<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory5 @this, out T ppParent) where T : class
    {
        void* ppParent_local = default;
        try
        {
            global::System.Guid __ppParent_guid = ComOrWinRTObjectMarshaller.GetIID<T>();
            @this.GetParent(&__ppParent_guid, out ppParent_local);
            // Conversion happens while the raw pointer is still held, before the finally block
            // releases it.
            ppParent = (T)ComOrWinRTObjectMarshaller.ConvertToManaged((nint)ppParent_local)!;
        }
        finally
        {
            // Runs on success and on exceptions alike. The zero check avoids calling Release when
            // nothing came back.
            if ((nuint)ppParent_local != 0)
            {
                global::System.Runtime.InteropServices.Marshal.Release((nint)ppParent_local);
            }
        }
    }

    /// <summary>
    /// Pins the out HWND so the native call can fill it in place.
    /// </summary>
    public static void GetWindowAssociation(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory5 @this, out global::Windows.Win32.Foundation.HWND pWindowHandle)
    {
        fixed (global::Windows.Win32.Foundation.HWND* ppWindowHandle = &pWindowHandle)
            @this.GetWindowAssociation(ppWindowHandle);
    }

    /// <summary>
    /// Passes the underlying call's HRESULT back to the caller instead of discarding it.
    /// </summary>
    public static global::Windows.Win32.Foundation.HRESULT CreateSwapChain(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory5 @this, [global::System.Runtime.InteropServices.MarshalUsing(typeof(global::System.Runtime.InteropServices.Marshalling.UnknownMarshaller))] object? pDevice, in global::Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC pDesc, out global::Windows.Win32.Graphics.Dxgi.IDXGISwapChain ppSwapChain)
    {
        fixed (global::Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC* pDesc2 = &pDesc)
            return @this.CreateSwapChain(pDevice, pDesc2, out ppSwapChain);
    }

    /// <summary>
    /// A null Module throws ArgumentNullException before AddRef, so the finally block has nothing
    /// to release. Otherwise the handle stays referenced while its raw HMODULE is in use.
    /// </summary>
    public static void CreateSoftwareAdapter(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory5 @this, global::System.Runtime.InteropServices.SafeHandle Module, out global::Windows.Win32.Graphics.Dxgi.IDXGIAdapter ppAdapter)
    {
        bool ModuleAddRef = false;
        try
        {
            global::Windows.Win32.Foundation.HMODULE __Module_local;
            if (Module is not null)
            {
                // ModuleAddRef turns true only when the reference is taken. If DangerousAddRef
                // throws on an already-closed handle, the flag stays false.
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
            // Balances the AddRef exactly once, and only if it happened.
            if (ModuleAddRef)
                Module.DangerousRelease();
        }
    }

    public static void CreateSwapChainForCoreWindow(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory5 @this, [global::System.Runtime.InteropServices.MarshalUsing(typeof(global::System.Runtime.InteropServices.Marshalling.UnknownMarshaller))] object? pDevice, [global::System.Runtime.InteropServices.MarshalUsing(typeof(global::System.Runtime.InteropServices.Marshalling.UnknownMarshaller))] object? pWindow, in global::Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC1 pDesc, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Graphics.Dxgi.IDXGIOutput? pRestrictToOutput, out global::Windows.Win32.Graphics.Dxgi.IDXGISwapChain1 ppSwapChain)
    {
        fixed (global::Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC1* pDesc2 = &pDesc)
            @this.CreateSwapChainForCoreWindow(pDevice, pWindow, pDesc2, pRestrictToOutput, out ppSwapChain);
    }

    /// <summary>
    /// The out LUID is pinned inside the try block, and the resource handle is referenced within
    /// that pin. The native call writes the LUID directly into pLuid.
    /// </summary>
    public static void GetSharedResourceAdapterLuid(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory5 @this, global::System.Runtime.InteropServices.SafeHandle hResource, out global::Windows.Win32.Foundation.LUID pLuid)
    {
        bool hResourceAddRef = false;
        try
        {
            fixed (global::Windows.Win32.Foundation.LUID* pLuid2 = &pLuid)
            {
                global::Windows.Win32.Foundation.HANDLE __hResource_local;
                if (hResource is not null)
                {
                    hResource.DangerousAddRef(ref hResourceAddRef);
                    __hResource_local = (global::Windows.Win32.Foundation.HANDLE)hResource.DangerousGetHandle();
                }
                else
                {
                    throw new global::System.ArgumentNullException(nameof(hResource));
                }
                // The raw HANDLE is valid here because the SafeHandle reference is still held.
                @this.GetSharedResourceAdapterLuid(__hResource_local, pLuid2);
            }
        }
        finally
        {
            if (hResourceAddRef)
                hResource.DangerousRelease();
        }
    }

    /// <summary>
    /// A null hEvent throws. Otherwise the handle is referenced for the call and released in
    /// finally, and the cookie goes straight into pdwCookie.
    /// </summary>
    public static void RegisterStereoStatusEvent(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory5 @this, global::System.Runtime.InteropServices.SafeHandle hEvent, out uint pdwCookie)
    {
        bool hEventAddRef = false;
        try
        {
            global::Windows.Win32.Foundation.HANDLE __hEvent_local;
            if (hEvent is not null)
            {
                hEvent.DangerousAddRef(ref hEventAddRef);
                __hEvent_local = (global::Windows.Win32.Foundation.HANDLE)hEvent.DangerousGetHandle();
            }
            else
            {
                throw new global::System.ArgumentNullException(nameof(hEvent));
            }
            @this.RegisterStereoStatusEvent(__hEvent_local, out pdwCookie);
        }
        finally
        {
            if (hEventAddRef)
                hEvent.DangerousRelease();
        }
    }

    /// <summary>
    /// Same handle handling as RegisterStereoStatusEvent, used for the occlusion status event.
    /// </summary>
    public static void RegisterOcclusionStatusEvent(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory5 @this, global::System.Runtime.InteropServices.SafeHandle hEvent, out uint pdwCookie)
    {
        bool hEventAddRef = false;
        try
        {
            global::Windows.Win32.Foundation.HANDLE __hEvent_local;
            if (hEvent is not null)
            {
                hEvent.DangerousAddRef(ref hEventAddRef);
                __hEvent_local = (global::Windows.Win32.Foundation.HANDLE)hEvent.DangerousGetHandle();
            }
            else
            {
                throw new global::System.ArgumentNullException(nameof(hEvent));
            }
            @this.RegisterOcclusionStatusEvent(__hEvent_local, out pdwCookie);
        }
        finally
        {
            if (hEventAddRef)
                hEvent.DangerousRelease();
        }
    }

    /// <summary>
    /// Pins only the DXGI_SWAP_CHAIN_DESC1. pRestrictToOutput may be null.
    /// </summary>
    public static void CreateSwapChainForComposition(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory5 @this, [global::System.Runtime.InteropServices.MarshalUsing(typeof(global::System.Runtime.InteropServices.Marshalling.UnknownMarshaller))] object? pDevice, in global::Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC1 pDesc, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Graphics.Dxgi.IDXGIOutput? pRestrictToOutput, out global::Windows.Win32.Graphics.Dxgi.IDXGISwapChain1 ppSwapChain)
    {
        fixed (global::Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC1* pDesc2 = &pDesc)
            @this.CreateSwapChainForComposition(pDevice, pDesc2, pRestrictToOutput, out ppSwapChain);
    }

    /// <summary>
    /// Finds the adapter for AdapterLuid and returns it as T, using the IID lookup, conversion and
    /// release steps shown in GetParent.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void EnumAdapterByLuid<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory5 @this, global::Windows.Win32.Foundation.LUID AdapterLuid, out T ppvAdapter) where T : class
    {
        void* ppvAdapter_local = default;
        try
        {
            global::System.Guid __ppvAdapter_guid = ComOrWinRTObjectMarshaller.GetIID<T>();
            @this.EnumAdapterByLuid(AdapterLuid, &__ppvAdapter_guid, out ppvAdapter_local);
            ppvAdapter = (T)ComOrWinRTObjectMarshaller.ConvertToManaged((nint)ppvAdapter_local)!;
        }
        finally
        {
            if ((nuint)ppvAdapter_local != 0)
            {
                global::System.Runtime.InteropServices.Marshal.Release((nint)ppvAdapter_local);
            }
        }
    }

    /// <summary>
    /// Same generic steps as EnumAdapterByLuid, without a key.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void EnumWarpAdapter<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory5 @this, out T ppvAdapter) where T : class
    {
        void* ppvAdapter_local = default;
        try
        {
            global::System.Guid __ppvAdapter_guid = ComOrWinRTObjectMarshaller.GetIID<T>();
            @this.EnumWarpAdapter(&__ppvAdapter_guid, out ppvAdapter_local);
            ppvAdapter = (T)ComOrWinRTObjectMarshaller.ConvertToManaged((nint)ppvAdapter_local)!;
        }
        finally
        {
            // A zero pointer means no adapter was returned, so Release is skipped.
            if ((nuint)ppvAdapter_local != 0)
            {
                global::System.Runtime.InteropServices.Marshal.Release((nint)ppvAdapter_local);
            }
        }
    }

    /// <summary>
    /// The span length doubles as the size argument, so a 4-byte span passes 4. An empty span
    /// passes a null pointer and 0.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void CheckFeatureSupport(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory5 @this, global::Windows.Win32.Graphics.Dxgi.DXGI_FEATURE Feature, global::System.Span<byte> pFeatureSupportData)
    {
        fixed (byte* _pFeatureSupportData = &pFeatureSupportData.GetPinnableReference())
            @this.CheckFeatureSupport(Feature, _pFeatureSupportData, (uint)pFeatureSupportData.Length);
    }
}
