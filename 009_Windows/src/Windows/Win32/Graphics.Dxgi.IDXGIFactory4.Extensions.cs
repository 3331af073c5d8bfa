/*
 * Extension methods over IDXGIFactory4 that accept spans, in and out references, SafeHandles and
 * generic type arguments in place of raw pointers, GUID pointers and native handles. Each method
 * prepares its arguments by pinning with fixed, taking a stack local's address, or borrowing a
 * SafeHandle's raw value. It then makes one call on @this. EnumAdapterByLuid and EnumWarpAdapter
 * follow the same typed-result path as GetParent: a GUID is derived from T and the returned object
 * is converted and cast to T. No state is shared and calls may come in any order; every pin and
 * handle reference ends when its method returns.
 */
using System.Diagnostics.CodeAnalysis;
namespace Windows.Win32;

/// <summary>
/// Provides extension methods for <see cref="IDXGIFactory4"/>.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public static class Graphics_Dxgi_IDXGIFactory4_Extensions
{
    /// Overload of <see cref="IDXGIFactory4.SetPrivateData"/> who's <paramref name = "pData"/> uses <see cref = "ReadOnlySpan{T}" />
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe static void SetPrivateData(this Windows.Win32.Graphics.Dxgi.IDXGIFactory4 @this, in global::System.Guid Name, global::System.ReadOnlySpan<byte> pData)
    {
        // Fixes the span in memory for the call; for an empty span the pointer is null and the
        // length passed alongside it is 0.
        fixed (void* _pData = &pData.GetPinnableReference())
        fixed (global::System.Guid* _Name = &Name)
        {
            // The byte count is taken from the span itself, so size and buffer cannot disagree; a
            // span length is non-negative, so the cast to uint keeps its value.
            @this.SetPrivateData(_Name, (uint)pData.Length, _pData);
        }
    }
    
    /// <inheritdoc cref="IDXGIFactory4.SetPrivateDataInterface"/>
    public unsafe static void SetPrivateDataInterface(this Windows.Win32.Graphics.Dxgi.IDXGIFactory4 @this, in global::System.Guid Name, [global::System.Runtime.InteropServices.Optional] object pUnknown)
    {
        // The in GUID might live in a field of a heap object, so its address is pinned rather than
        // copied.
        fixed (global::System.Guid* _Name = &Name)
        {
            // pUnknown needs no conversion and is forwarded unchanged.
            @this.SetPrivateDataInterface(_Name, pUnknown);
        }
    }
    
    /// Overload of <see cref="IDXGIFactory4.GetPrivateData"/> who's <paramref name = "pData"/> uses <see cref = "Span{T}" />
    public unsafe static void GetPrivateData(this Windows.Win32.Graphics.Dxgi.IDXGIFactory4 @this, in global::System.Guid Name, ref uint pDataSize, global::System.Span<byte> pData)
    {
        // The writable span is pinned the same way, but its length is not what gets sent.
        fixed (void* _pData = &pData.GetPinnableReference())
        fixed (global::System.Guid* _Name = &Name)
        {
            // The call receives pDataSize, not the span's length, so the caller must set pDataSize
            // no higher than pData.Length before calling; because it is passed by reference, the
            // call can change it.
            @this.GetPrivateData(_Name, ref pDataSize, _pData);
        }
    }
    
    /// Overload of <see cref="IDXGIFactory4.GetParent(Guid*, out void*)"/> that takes an explicit type for <c>ppParent</c> where the managed analog is free-threaded.
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe static void GetParent<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this Windows.Win32.Graphics.Dxgi.IDXGIFactory4 @this, out T ppParent)
        where T : class
    {
        // The interface ID comes from T via ComOrWinRTObjectMarshaller, which spares the caller
        // from supplying a GUID.
        global::System.Guid iid = ComOrWinRTObjectMarshaller.GetIID<T>();
        
        object? _ppParent_native;
        // iid lives on the stack, so taking its address needs no pinning.
        @this.GetParent(&iid, out _ppParent_native);
        // The untyped result is converted by ConvertToManaged and then cast, which throws
        // InvalidCastException when the object is not a T.
        ppParent = (T)ComOrWinRTObjectMarshaller.ConvertToManaged(_ppParent_native);
    }
    
    /// <inheritdoc cref="IDXGIFactory4.GetWindowAssociation(out HWND)"/>
    public unsafe static void GetWindowAssociation(this Windows.Win32.Graphics.Dxgi.IDXGIFactory4 @this, out Windows.Win32.Foundation.HWND pWindowHandle)
    {
        // The out reference may point into the heap, so it is pinned while the native side writes
        // the window handle.
        fixed (Windows.Win32.Foundation.HWND* _pWindowHandle = &pWindowHandle)
        {
            @this.GetWindowAssociation(_pWindowHandle);
        }
    }
    
    /// <inheritdoc cref="IDXGIFactory4.CreateSwapChain(object, DXGI_SWAP_CHAIN_DESC*, out IDXGISwapChain)"/>
    public unsafe static Windows.Win32.Foundation.HRESULT CreateSwapChain(this Windows.Win32.Graphics.Dxgi.IDXGIFactory4 @this, object pDevice, in Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC pDesc, out Windows.Win32.Graphics.Dxgi.IDXGISwapChain ppSwapChain)
    {
        // Pinning the in descriptor avoids copying the struct and keeps its address fixed only for
        // this block.
        fixed (Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC* _pDesc = &pDesc)
        {
            // This is the one method in the class that returns the HRESULT rather than nothing, so
            // checking it is the caller's job.
            return @this.CreateSwapChain(pDevice, _pDesc, out ppSwapChain);
        }
    }
    
    /// Overload of <see cref="IDXGIFactory4.CreateSoftwareAdapter(HMODULE, out IDXGIAdapter)"/> that takes <paramref name = "Module"/> as a <see cref = "SafeHandle"/> for safety.
    public static void CreateSoftwareAdapter(this Windows.Win32.Graphics.Dxgi.IDXGIFactory4 @this, global::System.Runtime.InteropServices.SafeHandle Module, out Windows.Win32.Graphics.Dxgi.IDXGIAdapter ppAdapter)
    {
        // Starts false so finally knows whether a reference was actually added before releasing
        // one.
        bool Module_addref = false;
        try
        {
            Windows.Win32.Foundation.HMODULE __Module_native;
            if (Module is not null)
            {
                // Adds a reference so the module handle stays valid while its raw value is in use;
                // a closed handle makes this throw, leaving the flag false.
                Module.DangerousAddRef(ref Module_addref);
                __Module_native = (Windows.Win32.Foundation.HMODULE)Module.DangerousGetHandle();
            }
            else
            {
                // Throwing here happens before DangerousAddRef, so nothing gets released in
                // finally.
                throw new global::System.ArgumentNullException("Module");
            }
            // The raw HMODULE is used only while the added reference is held.
            @this.CreateSoftwareAdapter(__Module_native, out ppAdapter);
        }
        finally
        {
            // Executes after a normal return or an exception from the native call, matching the
            // one DangerousAddRef.
            if (Module_addref)
            {
                Module.DangerousRelease();
            }
        }
    }
    
    /// <inheritdoc cref="IDXGIFactory4.CreateSwapChainForCoreWindow(object, object, DXGI_SWAP_CHAIN_DESC1*, IDXGIOutput, out IDXGISwapChain1)"/>
    public unsafe static void CreateSwapChainForCoreWindow(this Windows.Win32.Graphics.Dxgi.IDXGIFactory4 @this, object pDevice, object pWindow, in Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC1 pDesc, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Graphics.Dxgi.IDXGIOutput? pRestrictToOutput, out Windows.Win32.Graphics.Dxgi.IDXGISwapChain1? ppSwapChain)
    {
        // The DESC1 descriptor is pinned while device, window and optional output objects go
        // through as they are.
        fixed (Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC1* _pDesc = &pDesc)
        {
            @this.CreateSwapChainForCoreWindow(pDevice, pWindow, _pDesc, pRestrictToOutput, out ppSwapChain);
        }
    }
    
    /// Overload of <see cref="IDXGIFactory4.GetSharedResourceAdapterLuid"/> that takes <paramref name = "hResource"/> as a <see cref = "SafeHandle"/> for safety.
    public unsafe static void GetSharedResourceAdapterLuid(this Windows.Win32.Graphics.Dxgi.IDXGIFactory4 @this, global::System.Runtime.InteropServices.SafeHandle hResource, out Windows.Win32.Foundation.LUID pLuid)
    {
        // Follows CreateSoftwareAdapter's add-reference pattern, with the LUID out parameter
        // pinned inside the try.
        bool hResource_addref = false;
        try
        {
            fixed (Windows.Win32.Foundation.LUID* _pLuid = &pLuid)
            {
                Windows.Win32.Foundation.HANDLE __hResource_native;
                if (hResource is not null)
                {
                    hResource.DangerousAddRef(ref hResource_addref);
                    __hResource_native = (Windows.Win32.Foundation.HANDLE)hResource.DangerousGetHandle();
                }
                else
                {
                    throw new global::System.ArgumentNullException("hResource");
                }
                // The resource handle is held while the LUID is written through the pinned
                // pointer; after the return, finally drops the reference.
                @this.GetSharedResourceAdapterLuid(__hResource_native, _pLuid);
                return;
            }
        }
        finally
        {
            if (hResource_addref)
            {
                hResource.DangerousRelease();
            }
        }
    }
    
    /// Overload of <see cref="IDXGIFactory4.RegisterStereoStatusEvent"/> that takes <paramref name = "hEvent"/> as a <see cref = "SafeHandle"/> for safety.
    public static void RegisterStereoStatusEvent(this Windows.Win32.Graphics.Dxgi.IDXGIFactory4 @this, global::System.Runtime.InteropServices.SafeHandle hEvent, out uint pdwCookie)
    {
        // The event handle is held only for this call; pdwCookie is a plain out parameter and
        // needs no pinning.
        bool hEvent_addref = false;
        try
        {
            Windows.Win32.Foundation.HANDLE __hEvent_native;
            if (hEvent is not null)
            {
                hEvent.DangerousAddRef(ref hEvent_addref);
                __hEvent_native = (Windows.Win32.Foundation.HANDLE)hEvent.DangerousGetHandle();
            }
            else
            {
                throw new global::System.ArgumentNullException("hEvent");
            }
            @this.RegisterStereoStatusEvent(__hEvent_native, out pdwCookie);
        }
        finally
        {
            if (hEvent_addref)
            {
                hEvent.DangerousRelease();
            }
        }
    }
    
    /// Overload of <see cref="IDXGIFactory4.RegisterOcclusionStatusEvent"/> that takes <paramref name = "hEvent"/> as a <see cref = "SafeHandle"/> for safety.
    public static void RegisterOcclusionStatusEvent(this Windows.Win32.Graphics.Dxgi.IDXGIFactory4 @this, global::System.Runtime.InteropServices.SafeHandle hEvent, out uint pdwCookie)
    {
        // Mirrors RegisterStereoStatusEvent: null throws before a reference exists, and finally
        // releases only when the flag was set.
        bool hEvent_addref = false;
        try
        {
            Windows.Win32.Foundation.HANDLE __hEvent_native;
            if (hEvent is not null)
            {
                hEvent.DangerousAddRef(ref hEvent_addref);
                __hEvent_native = (Windows.Win32.Foundation.HANDLE)hEvent.DangerousGetHandle();
            }
            else
            {
                throw new global::System.ArgumentNullException("hEvent");
            }
            @this.RegisterOcclusionStatusEvent(__hEvent_native, out pdwCookie);
        }
        finally
        {
            if (hEvent_addref)
            {
                hEvent.DangerousRelease();
            }
        }
    }
    
    /// <inheritdoc cref="IDXGIFactory4.CreateSwapChainForComposition(object, DXGI_SWAP_CHAIN_DESC1*, IDXGIOutput, out IDXGISwapChain1)"/>
    public unsafe static void CreateSwapChainForComposition(this Windows.Win32.Graphics.Dxgi.IDXGIFactory4 @this, object pDevice, in Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC1 pDesc, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Graphics.Dxgi.IDXGIOutput? pRestrictToOutput, out Windows.Win32.Graphics.Dxgi.IDXGISwapChain1? ppSwapChain)
    {
        // Only the descriptor is pinned; there is no window argument here.
        fixed (Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC1* _pDesc = &pDesc)
        {
            @this.CreateSwapChainForComposition(pDevice, _pDesc, pRestrictToOutput, out ppSwapChain);
        }
    }
    
    /// Overload of <see cref="IDXGIFactory4.EnumAdapterByLuid(LUID, Guid*, out void*)"/> that takes an explicit type for <c>ppvAdapter</c> where the managed analog is free-threaded.
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe static void EnumAdapterByLuid<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this Windows.Win32.Graphics.Dxgi.IDXGIFactory4 @this, Windows.Win32.Foundation.LUID AdapterLuid, out T ppvAdapter)
        where T : class
    {
        // T chooses the requested interface, so the caller picks the adapter type without handling
        // a GUID.
        global::System.Guid iid = ComOrWinRTObjectMarshaller.GetIID<T>();
        
        object? _ppvAdapter_native;
        // The LUID is passed by value and iid by its stack address, so neither needs fixed.
        @this.EnumAdapterByLuid(AdapterLuid, &iid, out _ppvAdapter_native);
        // The cast after conversion throws InvalidCastException if the adapter object is not a T.
        ppvAdapter = (T)ComOrWinRTObjectMarshaller.ConvertToManaged(_ppvAdapter_native);
    }
    
    /// Overload of <see cref="IDXGIFactory4.EnumWarpAdapter(Guid*, out void*)"/> that takes an explicit type for <c>ppvAdapter</c> where the managed analog is free-threaded.
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe static void EnumWarpAdapter<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this Windows.Win32.Graphics.Dxgi.IDXGIFactory4 @this, out T ppvAdapter)
        where T : class
    {
        // Same typed-result pattern as EnumAdapterByLuid, but with no LUID to select an adapter.
        global::System.Guid iid = ComOrWinRTObjectMarshaller.GetIID<T>();
        
        object? _ppvAdapter_native;
        // Only the address of the stack-held iid goes out; the object comes back untyped.
        @this.EnumWarpAdapter(&iid, out _ppvAdapter_native);
        // ConvertToManaged and the cast to T give the caller a typed adapter, or an
        // InvalidCastException if the types do not match.
        ppvAdapter = (T)ComOrWinRTObjectMarshaller.ConvertToManaged(_ppvAdapter_native);
    }
}
