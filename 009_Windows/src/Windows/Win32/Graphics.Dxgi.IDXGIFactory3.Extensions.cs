/*
 * Extension methods that let callers of IDXGIFactory3 pass spans, in and out references,
 * SafeHandles and a type argument instead of raw pointers, GUID pointers and native handles. Each
 * method converts its managed arguments into the form the interface's own member takes, then makes
 * one call on @this and hands back the results. Conversion means pinning with fixed, taking the
 * address of a stack local, or borrowing a raw handle from a SafeHandle. The methods share no
 * state and need no call order, and each pin or handle reference lasts only for that one call.
 */
using System.Diagnostics.CodeAnalysis;
namespace Windows.Win32;

/// <summary>
/// Provides extension methods for <see cref="IDXGIFactory3"/>.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public static class Graphics_Dxgi_IDXGIFactory3_Extensions
{
    /// Overload of <see cref="IDXGIFactory3.SetPrivateData"/> who's <paramref name = "pData"/> uses <see cref = "ReadOnlySpan{T}" />
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe static void SetPrivateData(this Windows.Win32.Graphics.Dxgi.IDXGIFactory3 @this, in global::System.Guid Name, global::System.ReadOnlySpan<byte> pData)
    {
        // Pins the span's first byte for the duration of the call; an empty span pins to a null
        // pointer, which then goes out together with a length of 0.
        fixed (void* _pData = &pData.GetPinnableReference())
        fixed (global::System.Guid* _Name = &Name)
        {
            // The span's length becomes the byte count, so the caller never states a size
            // separately; the int-to-uint cast cannot wrap because a span length is never
            // negative.
            @this.SetPrivateData(_Name, (uint)pData.Length, _pData);
        }
    }
    
    /// <inheritdoc cref="IDXGIFactory3.SetPrivateDataInterface"/>
    public unsafe static void SetPrivateDataInterface(this Windows.Win32.Graphics.Dxgi.IDXGIFactory3 @this, in global::System.Guid Name, [global::System.Runtime.InteropServices.Optional] object pUnknown)
    {
        // Name arrives by reference and may sit inside a heap object, so it is pinned in place
        // rather than copied before its address is handed out.
        fixed (global::System.Guid* _Name = &Name)
        {
            // Only the GUID needed pinning; pUnknown is passed through unchanged.
            @this.SetPrivateDataInterface(_Name, pUnknown);
        }
    }
    
    /// Overload of <see cref="IDXGIFactory3.GetPrivateData"/> who's <paramref name = "pData"/> uses <see cref = "Span{T}" />
    public unsafe static void GetPrivateData(this Windows.Win32.Graphics.Dxgi.IDXGIFactory3 @this, in global::System.Guid Name, ref uint pDataSize, global::System.Span<byte> pData)
    {
        // Same pinning as SetPrivateData, except the span is writable and its length is not what
        // gets sent.
        fixed (void* _pData = &pData.GetPinnableReference())
        fixed (global::System.Guid* _Name = &Name)
        {
            // The size handed over is pDataSize, not pData.Length, so the caller must keep
            // pDataSize no larger than the span; it goes by reference, so the call may update it.
            @this.GetPrivateData(_Name, ref pDataSize, _pData);
        }
    }
    
    /// Overload of <see cref="IDXGIFactory3.GetParent(Guid*, out void*)"/> that takes an explicit type for <c>ppParent</c> where the managed analog is free-threaded.
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe static void GetParent<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this Windows.Win32.Graphics.Dxgi.IDXGIFactory3 @this, out T ppParent)
        where T : class
    {
        // The requested interface ID is derived from T by ComOrWinRTObjectMarshaller, so the
        // caller names a type instead of supplying a GUID.
        global::System.Guid iid = ComOrWinRTObjectMarshaller.GetIID<T>();
        
        object? _ppParent_native;
        // iid is a stack local, so its address can be taken without fixed; the result comes back
        // as an untyped object.
        @this.GetParent(&iid, out _ppParent_native);
        // ConvertToManaged turns the returned object into its managed form, and the cast throws
        // InvalidCastException if that form is not a T.
        ppParent = (T)ComOrWinRTObjectMarshaller.ConvertToManaged(_ppParent_native);
    }
    
    /// <inheritdoc cref="IDXGIFactory3.GetWindowAssociation(out HWND)"/>
    public unsafe static void GetWindowAssociation(this Windows.Win32.Graphics.Dxgi.IDXGIFactory3 @this, out Windows.Win32.Foundation.HWND pWindowHandle)
    {
        // pWindowHandle may refer to storage inside a heap object, so it is pinned while the
        // native call writes through the pointer.
        fixed (Windows.Win32.Foundation.HWND* _pWindowHandle = &pWindowHandle)
        {
            @this.GetWindowAssociation(_pWindowHandle);
        }
    }
    
    /// <inheritdoc cref="IDXGIFactory3.CreateSwapChain(object, DXGI_SWAP_CHAIN_DESC*, out IDXGISwapChain)"/>
    public unsafe static Windows.Win32.Foundation.HRESULT CreateSwapChain(this Windows.Win32.Graphics.Dxgi.IDXGIFactory3 @this, object pDevice, in Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC pDesc, out Windows.Win32.Graphics.Dxgi.IDXGISwapChain ppSwapChain)
    {
        // The descriptor is taken by in reference and pinned, so the struct is not copied; the
        // pointer is valid only inside this block.
        fixed (Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC* _pDesc = &pDesc)
        {
            // Unlike the other methods here, this one returns the call's HRESULT, so the caller
            // has to inspect it; leaving the block by return still unpins.
            return @this.CreateSwapChain(pDevice, _pDesc, out ppSwapChain);
        }
    }
    
    /// Overload of <see cref="IDXGIFactory3.CreateSoftwareAdapter(HMODULE, out IDXGIAdapter)"/> that takes <paramref name = "Module"/> as a <see cref = "SafeHandle"/> for safety.
    public static void CreateSoftwareAdapter(this Windows.Win32.Graphics.Dxgi.IDXGIFactory3 @this, global::System.Runtime.InteropServices.SafeHandle Module, out Windows.Win32.Graphics.Dxgi.IDXGIAdapter ppAdapter)
    {
        // Records whether DangerousAddRef succeeded; it starts false so that the finally block
        // releases only a reference that was actually taken.
        bool Module_addref = false;
        try
        {
            Windows.Win32.Foundation.HMODULE __Module_native;
            if (Module is not null)
            {
                // Raises the handle's reference count so the underlying handle is not released
                // while the native call uses its raw value. If the handle is already closed this
                // throws and the flag stays false.
                Module.DangerousAddRef(ref Module_addref);
                __Module_native = (Windows.Win32.Foundation.HMODULE)Module.DangerousGetHandle();
            }
            else
            {
                // A null handle is rejected before any reference is taken, so the finally block
                // sees the flag false and releases nothing.
                throw new global::System.ArgumentNullException("Module");
            }
            @this.CreateSoftwareAdapter(__Module_native, out ppAdapter);
        }
        finally
        {
            // Runs whether the native call returned or threw, balancing the one DangerousAddRef.
            if (Module_addref)
            {
                Module.DangerousRelease();
            }
        }
    }
    
    /// <inheritdoc cref="IDXGIFactory3.CreateSwapChainForCoreWindow(object, object, DXGI_SWAP_CHAIN_DESC1*, IDXGIOutput, out IDXGISwapChain1)"/>
    public unsafe static void CreateSwapChainForCoreWindow(this Windows.Win32.Graphics.Dxgi.IDXGIFactory3 @this, object pDevice, object pWindow, in Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC1 pDesc, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Graphics.Dxgi.IDXGIOutput? pRestrictToOutput, out Windows.Win32.Graphics.Dxgi.IDXGISwapChain1? ppSwapChain)
    {
        // Only the DESC1 descriptor needs pinning; pDevice, pWindow and pRestrictToOutput pass
        // through unchanged, and ppSwapChain is declared nullable.
        fixed (Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC1* _pDesc = &pDesc)
        {
            @this.CreateSwapChainForCoreWindow(pDevice, pWindow, _pDesc, pRestrictToOutput, out ppSwapChain);
        }
    }
    
    /// Overload of <see cref="IDXGIFactory3.GetSharedResourceAdapterLuid"/> that takes <paramref name = "hResource"/> as a <see cref = "SafeHandle"/> for safety.
    public unsafe static void GetSharedResourceAdapterLuid(this Windows.Win32.Graphics.Dxgi.IDXGIFactory3 @this, global::System.Runtime.InteropServices.SafeHandle hResource, out Windows.Win32.Foundation.LUID pLuid)
    {
        // Same add-reference pattern as CreateSoftwareAdapter, but with the output LUID also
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
                // The LUID is written through the pinned pointer while the resource handle is
                // held; the return leaves the fixed block first, then finally drops the reference.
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
    
    /// Overload of <see cref="IDXGIFactory3.RegisterStereoStatusEvent"/> that takes <paramref name = "hEvent"/> as a <see cref = "SafeHandle"/> for safety.
    public static void RegisterStereoStatusEvent(this Windows.Win32.Graphics.Dxgi.IDXGIFactory3 @this, global::System.Runtime.InteropServices.SafeHandle hEvent, out uint pdwCookie)
    {
        // The event handle is held for the call, while the cookie comes back through an ordinary
        // out parameter that needs no pinning.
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
    
    /// Overload of <see cref="IDXGIFactory3.RegisterOcclusionStatusEvent"/> that takes <paramref name = "hEvent"/> as a <see cref = "SafeHandle"/> for safety.
    public static void RegisterOcclusionStatusEvent(this Windows.Win32.Graphics.Dxgi.IDXGIFactory3 @this, global::System.Runtime.InteropServices.SafeHandle hEvent, out uint pdwCookie)
    {
        // Same pattern as RegisterStereoStatusEvent: null throws before any reference is taken,
        // and finally releases only when the flag was set.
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
    
    /// <inheritdoc cref="IDXGIFactory3.CreateSwapChainForComposition(object, DXGI_SWAP_CHAIN_DESC1*, IDXGIOutput, out IDXGISwapChain1)"/>
    public unsafe static void CreateSwapChainForComposition(this Windows.Win32.Graphics.Dxgi.IDXGIFactory3 @this, object pDevice, in Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC1 pDesc, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Graphics.Dxgi.IDXGIOutput? pRestrictToOutput, out Windows.Win32.Graphics.Dxgi.IDXGISwapChain1? ppSwapChain)
    {
        // Like CreateSwapChainForCoreWindow but with no window argument; the descriptor is the
        // only pinned value.
        fixed (Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC1* _pDesc = &pDesc)
        {
            @this.CreateSwapChainForComposition(pDevice, _pDesc, pRestrictToOutput, out ppSwapChain);
        }
    }
}
