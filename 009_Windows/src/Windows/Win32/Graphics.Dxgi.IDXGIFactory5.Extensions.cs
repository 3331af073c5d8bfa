/*
 * Extension methods that let IDXGIFactory5 be called with spans, in and out references,
 * SafeHandles and type arguments instead of raw pointers, GUID pointers and native handles. Each
 * method prepares its arguments by pinning them, taking a stack address, or borrowing a
 * SafeHandle's raw value under an added reference. It then makes one call on @this. GetParent,
 * EnumAdapterByLuid and EnumWarpAdapter derive a GUID from T and cast the converted result back to
 * T. CheckFeatureSupport takes its buffer size from a span. Nothing is shared between methods, no
 * call order is needed, and every pin or held reference is gone once its method returns.
 */
using System.Diagnostics.CodeAnalysis;
namespace Windows.Win32;

/// <summary>
/// Provides extension methods for <see cref="IDXGIFactory5"/>.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public static class Graphics_Dxgi_IDXGIFactory5_Extensions
{
    /// Overload of <see cref="IDXGIFactory5.SetPrivateData"/> who's <paramref name = "pData"/> uses <see cref = "ReadOnlySpan{T}" />
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe static void SetPrivateData(this Windows.Win32.Graphics.Dxgi.IDXGIFactory5 @this, in global::System.Guid Name, global::System.ReadOnlySpan<byte> pData)
    {
        // Pins the span's first element; an empty span gives a null pointer paired with length 0.
        fixed (void* _pData = &pData.GetPinnableReference())
        fixed (global::System.Guid* _Name = &Name)
        {
            // The count sent is the span's own length, so size and buffer always match; that
            // length is never negative, so the uint cast keeps its value.
            @this.SetPrivateData(_Name, (uint)pData.Length, _pData);
        }
    }
    
    /// <inheritdoc cref="IDXGIFactory5.SetPrivateDataInterface"/>
    public unsafe static void SetPrivateDataInterface(this Windows.Win32.Graphics.Dxgi.IDXGIFactory5 @this, in global::System.Guid Name, [global::System.Runtime.InteropServices.Optional] object pUnknown)
    {
        // Name is an in reference that may point into a heap object, so it is pinned instead of
        // copied.
        fixed (global::System.Guid* _Name = &Name)
        {
            // pUnknown is forwarded unchanged; only the GUID needed an address.
            @this.SetPrivateDataInterface(_Name, pUnknown);
        }
    }
    
    /// Overload of <see cref="IDXGIFactory5.GetPrivateData"/> who's <paramref name = "pData"/> uses <see cref = "Span{T}" />
    public unsafe static void GetPrivateData(this Windows.Win32.Graphics.Dxgi.IDXGIFactory5 @this, in global::System.Guid Name, ref uint pDataSize, global::System.Span<byte> pData)
    {
        // The writable span is pinned just as in SetPrivateData, but its length is not what gets
        // passed.
        fixed (void* _pData = &pData.GetPinnableReference())
        fixed (global::System.Guid* _Name = &Name)
        {
            // pDataSize, not the span's length, tells the call how big the buffer is, so it must
            // not exceed pData.Length; passing it by ref lets the call change it.
            @this.GetPrivateData(_Name, ref pDataSize, _pData);
        }
    }
    
    /// Overload of <see cref="IDXGIFactory5.GetParent(Guid*, out void*)"/> that takes an explicit type for <c>ppParent</c> where the managed analog is free-threaded.
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe static void GetParent<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this Windows.Win32.Graphics.Dxgi.IDXGIFactory5 @this, out T ppParent)
        where T : class
    {
        // ComOrWinRTObjectMarshaller maps T to the interface ID requested, so callers choose the
        // parent's type instead of a GUID.
        global::System.Guid iid = ComOrWinRTObjectMarshaller.GetIID<T>();
        
        object? _ppParent_native;
        // iid is a stack local, so &iid needs no fixed; the parent comes back as an untyped
        // object.
        @this.GetParent(&iid, out _ppParent_native);
        // After ConvertToManaged, the cast throws InvalidCastException if the object does not
        // implement T.
        ppParent = (T)ComOrWinRTObjectMarshaller.ConvertToManaged(_ppParent_native);
    }
    
    /// <inheritdoc cref="IDXGIFactory5.GetWindowAssociation(out HWND)"/>
    public unsafe static void GetWindowAssociation(this Windows.Win32.Graphics.Dxgi.IDXGIFactory5 @this, out Windows.Win32.Foundation.HWND pWindowHandle)
    {
        // Pinned because the out reference may target heap storage that the native call writes
        // through.
        fixed (Windows.Win32.Foundation.HWND* _pWindowHandle = &pWindowHandle)
        {
            @this.GetWindowAssociation(_pWindowHandle);
        }
    }
    
    /// <inheritdoc cref="IDXGIFactory5.CreateSwapChain(object, DXGI_SWAP_CHAIN_DESC*, out IDXGISwapChain)"/>
    public unsafe static Windows.Win32.Foundation.HRESULT CreateSwapChain(this Windows.Win32.Graphics.Dxgi.IDXGIFactory5 @this, object pDevice, in Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC pDesc, out Windows.Win32.Graphics.Dxgi.IDXGISwapChain ppSwapChain)
    {
        // The in descriptor is pinned rather than copied, and its pointer stays valid only inside
        // this block.
        fixed (Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC* _pDesc = &pDesc)
        {
            // The HRESULT is returned instead of discarded, unlike the void methods beside it, so
            // the caller must examine it.
            return @this.CreateSwapChain(pDevice, _pDesc, out ppSwapChain);
        }
    }
    
    /// Overload of <see cref="IDXGIFactory5.CreateSoftwareAdapter(HMODULE, out IDXGIAdapter)"/> that takes <paramref name = "Module"/> as a <see cref = "SafeHandle"/> for safety.
    public static void CreateSoftwareAdapter(this Windows.Win32.Graphics.Dxgi.IDXGIFactory5 @this, global::System.Runtime.InteropServices.SafeHandle Module, out Windows.Win32.Graphics.Dxgi.IDXGIAdapter ppAdapter)
    {
        // Tracks whether a reference was added, so finally never releases one that was not taken.
        bool Module_addref = false;
        try
        {
            Windows.Win32.Foundation.HMODULE __Module_native;
            if (Module is not null)
            {
                // Keeps the module handle alive while its raw value is used; if the handle is
                // already closed this throws and the flag stays false.
                Module.DangerousAddRef(ref Module_addref);
                __Module_native = (Windows.Win32.Foundation.HMODULE)Module.DangerousGetHandle();
            }
            else
            {
                // Null is rejected before any reference is added, leaving nothing to release.
                throw new global::System.ArgumentNullException("Module");
            }
            // The raw HMODULE is valid here because the added reference is still held.
            @this.CreateSoftwareAdapter(__Module_native, out ppAdapter);
        }
        finally
        {
            // Reached after success or failure of the native call, undoing the one
            // DangerousAddRef.
            if (Module_addref)
            {
                Module.DangerousRelease();
            }
        }
    }
    
    /// <inheritdoc cref="IDXGIFactory5.CreateSwapChainForCoreWindow(object, object, DXGI_SWAP_CHAIN_DESC1*, IDXGIOutput, out IDXGISwapChain1)"/>
    public unsafe static void CreateSwapChainForCoreWindow(this Windows.Win32.Graphics.Dxgi.IDXGIFactory5 @this, object pDevice, object pWindow, in Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC1 pDesc, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Graphics.Dxgi.IDXGIOutput? pRestrictToOutput, out Windows.Win32.Graphics.Dxgi.IDXGISwapChain1? ppSwapChain)
    {
        // Only the DESC1 descriptor is pinned; the device, window and optional output objects are
        // passed as they are.
        fixed (Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC1* _pDesc = &pDesc)
        {
            @this.CreateSwapChainForCoreWindow(pDevice, pWindow, _pDesc, pRestrictToOutput, out ppSwapChain);
        }
    }
    
    /// Overload of <see cref="IDXGIFactory5.GetSharedResourceAdapterLuid"/> that takes <paramref name = "hResource"/> as a <see cref = "SafeHandle"/> for safety.
    public unsafe static void GetSharedResourceAdapterLuid(this Windows.Win32.Graphics.Dxgi.IDXGIFactory5 @this, global::System.Runtime.InteropServices.SafeHandle hResource, out Windows.Win32.Foundation.LUID pLuid)
    {
        // Same add-reference pattern as CreateSoftwareAdapter, with the LUID output also pinned
        // inside the try.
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
                // While the handle is held, the LUID is written through the pinned pointer; the
                // return unpins, then finally drops the reference.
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
    
    /// Overload of <see cref="IDXGIFactory5.RegisterStereoStatusEvent"/> that takes <paramref name = "hEvent"/> as a <see cref = "SafeHandle"/> for safety.
    public static void RegisterStereoStatusEvent(this Windows.Win32.Graphics.Dxgi.IDXGIFactory5 @this, global::System.Runtime.InteropServices.SafeHandle hEvent, out uint pdwCookie)
    {
        // Holds the event handle for the duration of the call; pdwCookie is an ordinary out
        // parameter and needs no pinning.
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
    
    /// Overload of <see cref="IDXGIFactory5.RegisterOcclusionStatusEvent"/> that takes <paramref name = "hEvent"/> as a <see cref = "SafeHandle"/> for safety.
    public static void RegisterOcclusionStatusEvent(this Windows.Win32.Graphics.Dxgi.IDXGIFactory5 @this, global::System.Runtime.InteropServices.SafeHandle hEvent, out uint pdwCookie)
    {
        // Mirrors RegisterStereoStatusEvent for occlusion events: null throws before any reference
        // is taken, and release happens only if the flag was set.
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
    
    /// <inheritdoc cref="IDXGIFactory5.CreateSwapChainForComposition(object, DXGI_SWAP_CHAIN_DESC1*, IDXGIOutput, out IDXGISwapChain1)"/>
    public unsafe static void CreateSwapChainForComposition(this Windows.Win32.Graphics.Dxgi.IDXGIFactory5 @this, object pDevice, in Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC1 pDesc, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Graphics.Dxgi.IDXGIOutput? pRestrictToOutput, out Windows.Win32.Graphics.Dxgi.IDXGISwapChain1? ppSwapChain)
    {
        // Pins just the descriptor, since composition swap chains take no window argument here.
        fixed (Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC1* _pDesc = &pDesc)
        {
            @this.CreateSwapChainForComposition(pDevice, _pDesc, pRestrictToOutput, out ppSwapChain);
        }
    }
    
    /// Overload of <see cref="IDXGIFactory5.EnumAdapterByLuid(LUID, Guid*, out void*)"/> that takes an explicit type for <c>ppvAdapter</c> where the managed analog is free-threaded.
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe static void EnumAdapterByLuid<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this Windows.Win32.Graphics.Dxgi.IDXGIFactory5 @this, Windows.Win32.Foundation.LUID AdapterLuid, out T ppvAdapter)
        where T : class
    {
        // T selects which interface is requested for the adapter matching AdapterLuid.
        global::System.Guid iid = ComOrWinRTObjectMarshaller.GetIID<T>();
        
        object? _ppvAdapter_native;
        // AdapterLuid goes by value and iid by stack address, so neither needs pinning.
        @this.EnumAdapterByLuid(AdapterLuid, &iid, out _ppvAdapter_native);
        // The converted object is cast to T, which throws InvalidCastException on a mismatch.
        ppvAdapter = (T)ComOrWinRTObjectMarshaller.ConvertToManaged(_ppvAdapter_native);
    }
    
    /// Overload of <see cref="IDXGIFactory5.EnumWarpAdapter(Guid*, out void*)"/> that takes an explicit type for <c>ppvAdapter</c> where the managed analog is free-threaded.
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe static void EnumWarpAdapter<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this Windows.Win32.Graphics.Dxgi.IDXGIFactory5 @this, out T ppvAdapter)
        where T : class
    {
        // Same typed-result pattern as EnumAdapterByLuid, without a LUID to select an adapter.
        global::System.Guid iid = ComOrWinRTObjectMarshaller.GetIID<T>();
        
        object? _ppvAdapter_native;
        // Only the address of the stack-held iid is sent; the adapter returns as an untyped
        // object.
        @this.EnumWarpAdapter(&iid, out _ppvAdapter_native);
        // ConvertToManaged followed by the cast yields a typed adapter, or throws
        // InvalidCastException if the object does not implement T.
        ppvAdapter = (T)ComOrWinRTObjectMarshaller.ConvertToManaged(_ppvAdapter_native);
    }
    
    /// Overload of <see cref="IDXGIFactory5.CheckFeatureSupport(DXGI_FEATURE, void*, uint)"/> that uses <see cref="MemoryExtensions.AsSpan(Array)"/> on the input to infer <c>FeatureSupportDataSize</c> where possible.
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe static void CheckFeatureSupport(this Windows.Win32.Graphics.Dxgi.IDXGIFactory5 @this, Windows.Win32.Graphics.Dxgi.DXGI_FEATURE Feature, global::System.Span<byte> pFeatureSupportData)
    {
        // Pins the caller's buffer so the native call can fill it for the chosen Feature; an empty
        // span yields a null pointer with size 0.
        fixed (void* _pFeatureSupportData = &pFeatureSupportData.GetPinnableReference())
        {
            // The size argument is the span's byte length, so the caller sizes the span to the
            // struct that Feature expects; for example, a span over a 4-byte value sends 4.
            @this.CheckFeatureSupport(Feature, _pFeatureSupportData, (uint)pFeatureSupportData.Length);
        }
    }
}
