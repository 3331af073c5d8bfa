/*
 * Wraps the pointer-based members of IDXGIFactory6 in extension methods that accept managed
 * values: Guids and structs passed by `in`, byte spans, SafeHandles, and a generic interface type
 * T. Each wrapper turns its arguments into pointers or raw handles, makes exactly one call on the
 * interface, and undoes any pinning or handle reference before it returns. The generic methods
 * share one path. They get T's interface ID from ComOrWinRTObjectMarshaller, receive a raw COM
 * pointer, convert it to a managed T, and release the raw pointer in a finally block. The
 * SafeHandle methods keep the handle referenced for the whole native call.
 */
namespace Windows.Win32;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public static unsafe class Graphics_Dxgi_IDXGIFactory6_Extensions
{
    /// <summary>
    /// Sends the span's bytes as the private data stored under Name. The size argument is the span
    /// length, so a 16-byte span passes 16. OverloadResolutionPriority(1) makes the compiler pick
    /// this overload over lower-priority overloads when the arguments fit both.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void SetPrivateData(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory6 @this, in global::System.Guid Name, global::System.ReadOnlySpan<byte> pData)
    {
        // Name arrives by reference, so fixed pins the caller's own Guid instead of a copy. An
        // empty span has a null pinnable reference, so the native call then gets a null pointer
        // together with size 0.
        fixed (global::System.Guid* pName = &Name)
        fixed (byte* _pData = &pData.GetPinnableReference())
            @this.SetPrivateData(pName, (uint)pData.Length, _pData);
    }

    /// <summary>
    /// Only Name needs pinning here; pUnknown is passed through as an object and may be null
    /// because it is optional.
    /// </summary>
    public static void SetPrivateDataInterface(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory6 @this, in global::System.Guid Name, [global::System.Runtime.InteropServices.Optional] object? pUnknown)
    {
        fixed (global::System.Guid* pName = &Name)
            @this.SetPrivateDataInterface(pName, pUnknown);
    }

    /// <summary>
    /// pDataSize is passed by reference and is not derived from pData.Length, so the native call
    /// reads and may rewrite whatever value the caller supplied. The span only provides the
    /// destination address, and an empty span becomes a null pointer.
    /// </summary>
    public static void GetPrivateData(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory6 @this, in global::System.Guid Name, ref uint pDataSize, global::System.Span<byte> pData)
    {
        fixed (global::System.Guid* pName = &Name)
        fixed (byte* _pData = &pData.GetPinnableReference())
            @this.GetPrivateData(pName, ref pDataSize, _pData);
    }

    /// <summary>
    /// Asks for the parent object as interface T. The IID comes from T itself, so the caller picks
    /// the interface by choosing the type argument. The DynamicallyAccessedMembers attribute tells
    /// the trimmer to keep T's public fields.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void GetParent<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory6 @this, out T ppParent) where T : class
    {
        void* ppParent_local = default;
        try
        {
            // The Guid lives in a local so that its address can be passed. A pointer to a stack
            // local needs no pinning.
            global::System.Guid __ppParent_guid = ComOrWinRTObjectMarshaller.GetIID<T>();
            @this.GetParent(&__ppParent_guid, out ppParent_local);
            // The raw pointer is converted before the finally block runs, so the conversion sees a
            // live pointer. The null-forgiving operator only silences the nullability warning on
            // the cast.
            ppParent = (T)ComOrWinRTObjectMarshaller.ConvertToManaged((nint)ppParent_local)!;
        }
        finally
        {
            // Runs even when the call or the conversion throws. The zero check skips Release when
            // no pointer came back, and Marshal.Release drops the reference that the out pointer
            // carried.
            if ((nuint)ppParent_local != 0)
            {
                global::System.Runtime.InteropServices.Marshal.Release((nint)ppParent_local);
            }
        }
    }

    /// <summary>
    /// Pins the out HWND so that the native call can write the window handle straight into the
    /// caller's variable.
    /// </summary>
    public static void GetWindowAssociation(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory6 @this, out global::Windows.Win32.Foundation.HWND pWindowHandle)
    {
        fixed (global::Windows.Win32.Foundation.HWND* ppWindowHandle = &pWindowHandle)
            @this.GetWindowAssociation(ppWindowHandle);
    }

    /// <summary>
    /// Unlike most wrappers here, this one returns the HRESULT from the underlying call to the
    /// caller.
    /// </summary>
    public static global::Windows.Win32.Foundation.HRESULT CreateSwapChain(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory6 @this, [global::System.Runtime.InteropServices.MarshalUsing(typeof(global::System.Runtime.InteropServices.Marshalling.UnknownMarshaller))] object? pDevice, in global::Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC pDesc, out global::Windows.Win32.Graphics.Dxgi.IDXGISwapChain ppSwapChain)
    {
        fixed (global::Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC* pDesc2 = &pDesc)
            return @this.CreateSwapChain(pDevice, pDesc2, out ppSwapChain);
    }

    /// <summary>
    /// Unwraps the SafeHandle into an HMODULE for the duration of the call. A null Module throws
    /// ArgumentNullException before any reference is taken, so the finally block has nothing to
    /// undo.
    /// </summary>
    public static void CreateSoftwareAdapter(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory6 @this, global::System.Runtime.InteropServices.SafeHandle Module, out global::Windows.Win32.Graphics.Dxgi.IDXGIAdapter ppAdapter)
    {
        bool ModuleAddRef = false;
        try
        {
            global::Windows.Win32.Foundation.HMODULE __Module_local;
            if (Module is not null)
            {
                // DangerousAddRef sets ModuleAddRef only once the reference is actually taken,
                // which stops the handle from being closed while the raw value is in use. If it
                // throws because the handle is already closed, the flag stays false.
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
            // Releases only a reference that was really added, so a failed or skipped AddRef never
            // causes an unbalanced DangerousRelease.
            if (ModuleAddRef)
                Module.DangerousRelease();
        }
    }

    public static void CreateSwapChainForCoreWindow(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory6 @this, [global::System.Runtime.InteropServices.MarshalUsing(typeof(global::System.Runtime.InteropServices.Marshalling.UnknownMarshaller))] object? pDevice, [global::System.Runtime.InteropServices.MarshalUsing(typeof(global::System.Runtime.InteropServices.Marshalling.UnknownMarshaller))] object? pWindow, in global::Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC1 pDesc, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Graphics.Dxgi.IDXGIOutput? pRestrictToOutput, out global::Windows.Win32.Graphics.Dxgi.IDXGISwapChain1 ppSwapChain)
    {
        fixed (global::Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC1* pDesc2 = &pDesc)
            @this.CreateSwapChainForCoreWindow(pDevice, pWindow, pDesc2, pRestrictToOutput, out ppSwapChain);
    }

    /// <summary>
    /// Follows the same SafeHandle pattern, but also pins the out LUID so the native call writes
    /// the adapter LUID directly into pLuid. The pin sits inside the try block, so the handle is
    /// released after the pin ends.
    /// </summary>
    public static void GetSharedResourceAdapterLuid(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory6 @this, global::System.Runtime.InteropServices.SafeHandle hResource, out global::Windows.Win32.Foundation.LUID pLuid)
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
    /// Raw-handle pattern for an event handle: a null hEvent throws, otherwise the handle is
    /// referenced, passed as a HANDLE and released in finally. The returned cookie is written
    /// straight to pdwCookie.
    /// </summary>
    public static void RegisterStereoStatusEvent(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory6 @this, global::System.Runtime.InteropServices.SafeHandle hEvent, out uint pdwCookie)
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
    /// Same handle handling as RegisterStereoStatusEvent, for the occlusion status event.
    /// </summary>
    public static void RegisterOcclusionStatusEvent(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory6 @this, global::System.Runtime.InteropServices.SafeHandle hEvent, out uint pdwCookie)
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
    /// Pins only the description struct. pDevice is marshalled as IUnknown, and pRestrictToOutput
    /// may be null.
    /// </summary>
    public static void CreateSwapChainForComposition(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory6 @this, [global::System.Runtime.InteropServices.MarshalUsing(typeof(global::System.Runtime.InteropServices.Marshalling.UnknownMarshaller))] object? pDevice, in global::Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC1 pDesc, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Graphics.Dxgi.IDXGIOutput? pRestrictToOutput, out global::Windows.Win32.Graphics.Dxgi.IDXGISwapChain1 ppSwapChain)
    {
        fixed (global::Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC1* pDesc2 = &pDesc)
            @this.CreateSwapChainForComposition(pDevice, pDesc2, pRestrictToOutput, out ppSwapChain);
    }

    /// <summary>
    /// Looks up the adapter with the given LUID and returns it as interface T. It uses the same IID
    /// lookup, conversion and release-in-finally sequence as GetParent.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void EnumAdapterByLuid<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory6 @this, global::Windows.Win32.Foundation.LUID AdapterLuid, out T ppvAdapter) where T : class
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
    /// Same generic sequence as EnumAdapterByLuid, but without a lookup key.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void EnumWarpAdapter<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory6 @this, out T ppvAdapter) where T : class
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
            if ((nuint)ppvAdapter_local != 0)
            {
                global::System.Runtime.InteropServices.Marshal.Release((nint)ppvAdapter_local);
            }
        }
    }

    /// <summary>
    /// The span serves as both the output buffer and the size, so an 8-byte span passes size 8. An
    /// empty span passes a null pointer and size 0.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void CheckFeatureSupport(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory6 @this, global::Windows.Win32.Graphics.Dxgi.DXGI_FEATURE Feature, global::System.Span<byte> pFeatureSupportData)
    {
        fixed (byte* _pFeatureSupportData = &pFeatureSupportData.GetPinnableReference())
            @this.CheckFeatureSupport(Feature, _pFeatureSupportData, (uint)pFeatureSupportData.Length);
    }

    /// <summary>
    /// Returns the native HRESULT instead of discarding it. Adapter is an index into the ordering
    /// chosen by GpuPreference.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static global::Windows.Win32.Foundation.HRESULT EnumAdapterByGpuPreference<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory6 @this, uint Adapter, global::Windows.Win32.Graphics.Dxgi.DXGI_GPU_PREFERENCE GpuPreference, out T ppvAdapter) where T : class
    {
        void* ppvAdapter_local = default;
        try
        {
            global::System.Guid __ppvAdapter_guid = ComOrWinRTObjectMarshaller.GetIID<T>();
            global::Windows.Win32.Foundation.HRESULT __retval = @this.EnumAdapterByGpuPreference(Adapter, GpuPreference, &__ppvAdapter_guid, out ppvAdapter_local);
            ppvAdapter = (T)ComOrWinRTObjectMarshaller.ConvertToManaged((nint)ppvAdapter_local)!;
            // The return value has already been stored in __retval, so the conversion above runs
            // first and the finally block's Release happens after the return expression is
            // evaluated.
            return __retval;
        }
        finally
        {
            // A zero pointer means no adapter was returned, so there is nothing to release.
            if ((nuint)ppvAdapter_local != 0)
            {
                global::System.Runtime.InteropServices.Marshal.Release((nint)ppvAdapter_local);
            }
        }
    }
}
