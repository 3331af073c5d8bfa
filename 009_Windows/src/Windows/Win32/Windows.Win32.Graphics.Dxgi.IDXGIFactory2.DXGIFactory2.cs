using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Dxgi;


namespace Windows.Win32
{
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public static unsafe class Graphics_Dxgi_IDXGIFactory2_Extensions
    {
        /// <include file='IDXGIFactory2.SetPrivateData.xml' path='doc/member[@name="IDXGIFactory2.SetPrivateData"]/*' />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static void SetPrivateData(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory2 @this, in global::System.Guid Name, global::System.ReadOnlySpan<byte> pData)
        {
            fixed (byte* pData2 = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* pName = &Name)
                    @this.SetPrivateData((global::System.Guid*)pName, (uint)pData.Length, pData2);
            }
        }

        /// <include file='IDXGIFactory2.SetPrivateDataInterface.xml' path='doc/member[@name="IDXGIFactory2.SetPrivateDataInterface"]/*' />
        public static void SetPrivateDataInterface(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory2 @this, in global::System.Guid Name, [global::System.Runtime.InteropServices.OptionalAttribute] object pUnknown)
        {
            fixed (global::System.Guid* pName = &Name)
                @this.SetPrivateDataInterface((global::System.Guid*)pName, pUnknown);
        }

        /// <include file='IDXGIFactory2.GetPrivateData.xml' path='doc/member[@name="IDXGIFactory2.GetPrivateData"]/*' />
        public static void GetPrivateData(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory2 @this, in global::System.Guid Name, ref uint pDataSize, global::System.Span<byte> pData)
        {
            fixed (byte* pData2 = &pData.GetPinnableReference())
            {
                fixed (global::System.Guid* pName = &Name)
                    @this.GetPrivateData((global::System.Guid*)pName, ref pDataSize, pData2);
            }
        }

        /// <include file='IDXGIFactory2.GetParent.xml' path='doc/member[@name="IDXGIFactory2.GetParent"]/*' />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static void GetParent<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory2 @this, out T ppParent)
            where T : class
        {
            void* ppParent2 = default;
            try
            {
                global::System.Guid iid = ComOrWinRTObjectMarshaller.GetIID<T>();
                @this.GetParent(&iid, out ppParent2);
                ppParent = (T)ComOrWinRTObjectMarshaller.ConvertToManaged((nint)ppParent2);
            }
            finally
            {
                if ((nint)ppParent2 is not 0)
                    Marshal.Release((nint)ppParent2);
            }
        }

        /// <include file='IDXGIFactory2.GetWindowAssociation.xml' path='doc/member[@name="IDXGIFactory2.GetWindowAssociation"]/*' />
        public static void GetWindowAssociation(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory2 @this, out global::Windows.Win32.Foundation.HWND pWindowHandle)
        {
            fixed (HWND* pWindowHandle2 = &pWindowHandle)
                @this.GetWindowAssociation(pWindowHandle2);
        }

        /// <include file='IDXGIFactory2.CreateSwapChain.xml' path='doc/member[@name="IDXGIFactory2.CreateSwapChain"]/*' />
        public static global::Windows.Win32.Foundation.HRESULT CreateSwapChain(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory2 @this, object pDevice, in global::Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC pDesc, out global::Windows.Win32.Graphics.Dxgi.IDXGISwapChain ppSwapChain)
        {
            fixed (global::Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC* pDesc2 = &pDesc)
                return @this.CreateSwapChain(pDevice, pDesc2, out ppSwapChain);
        }

        /// <include file='IDXGIFactory2.CreateSoftwareAdapter.xml' path='doc/member[@name="IDXGIFactory2.CreateSoftwareAdapter"]/*' />
        public static void CreateSoftwareAdapter(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory2 @this, global::System.Runtime.InteropServices.SafeHandle Module, out global::Windows.Win32.Graphics.Dxgi.IDXGIAdapter ppAdapter)
        {
            bool Module2 = false;
            try
            {
                global::Windows.Win32.Foundation.HMODULE local_Module;
                if (Module is not null)
                {
                    Module.DangerousAddRef(ref Module2);
                    local_Module = (global::Windows.Win32.Foundation.HMODULE)Module.DangerousGetHandle();
                }
                else
                {
                    throw new global::System.ArgumentNullException("Module");
                }

                @this.CreateSoftwareAdapter(local_Module, out ppAdapter);
            }
            finally
            {
                if (Module2)
                    Module.DangerousRelease();
            }
        }

        /// <include file='IDXGIFactory2.CreateSwapChainForCoreWindow.xml' path='doc/member[@name="IDXGIFactory2.CreateSwapChainForCoreWindow"]/*' />
        public static void CreateSwapChainForCoreWindow(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory2 @this, object pDevice, object pWindow, in global::Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC1 pDesc, [global::System.Runtime.InteropServices.OptionalAttribute] global::Windows.Win32.Graphics.Dxgi.IDXGIOutput pRestrictToOutput, out global::Windows.Win32.Graphics.Dxgi.IDXGISwapChain1 ppSwapChain)
        {
            fixed (global::Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC1* pDesc2 = &pDesc)
                @this.CreateSwapChainForCoreWindow(pDevice, pWindow, pDesc2, pRestrictToOutput, out ppSwapChain);
        }

        /// <include file='IDXGIFactory2.GetSharedResourceAdapterLuid.xml' path='doc/member[@name="IDXGIFactory2.GetSharedResourceAdapterLuid"]/*' />
        public static void GetSharedResourceAdapterLuid(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory2 @this, global::System.Runtime.InteropServices.SafeHandle hResource, out global::Windows.Win32.Foundation.LUID pLuid)
        {
            bool hResource2 = false;
            try
            {
                fixed (global::Windows.Win32.Foundation.LUID* pLuid2 = &pLuid)
                {
                    global::Windows.Win32.Foundation.HANDLE local_hResource;
                    if (hResource is not null)
                    {
                        hResource.DangerousAddRef(ref hResource2);
                        local_hResource = (global::Windows.Win32.Foundation.HANDLE)hResource.DangerousGetHandle();
                    }
                    else
                    {
                        throw new global::System.ArgumentNullException("hResource");
                    }

                    @this.GetSharedResourceAdapterLuid(local_hResource, pLuid2);
                }
            }
            finally
            {
                if (hResource2)
                    hResource.DangerousRelease();
            }
        }

        /// <include file='IDXGIFactory2.RegisterStereoStatusEvent.xml' path='doc/member[@name="IDXGIFactory2.RegisterStereoStatusEvent"]/*' />
        public static void RegisterStereoStatusEvent(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory2 @this, global::System.Runtime.InteropServices.SafeHandle hEvent, out uint pdwCookie)
        {
            bool hEvent2 = false;
            try
            {
                global::Windows.Win32.Foundation.HANDLE local_hEvent;
                if (hEvent is not null)
                {
                    hEvent.DangerousAddRef(ref hEvent2);
                    local_hEvent = (global::Windows.Win32.Foundation.HANDLE)hEvent.DangerousGetHandle();
                }
                else
                {
                    throw new global::System.ArgumentNullException("hEvent");
                }

                @this.RegisterStereoStatusEvent(local_hEvent, out pdwCookie);
            }
            finally
            {
                if (hEvent2)
                    hEvent.DangerousRelease();
            }
        }

        /// <include file='IDXGIFactory2.RegisterOcclusionStatusEvent.xml' path='doc/member[@name="IDXGIFactory2.RegisterOcclusionStatusEvent"]/*' />
        public static void RegisterOcclusionStatusEvent(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory2 @this, global::System.Runtime.InteropServices.SafeHandle hEvent, out uint pdwCookie)
        {
            bool hEvent2 = false;
            try
            {
                global::Windows.Win32.Foundation.HANDLE local_hEvent;
                if (hEvent is not null)
                {
                    hEvent.DangerousAddRef(ref hEvent2);
                    local_hEvent = (global::Windows.Win32.Foundation.HANDLE)hEvent.DangerousGetHandle();
                }
                else
                {
                    throw new global::System.ArgumentNullException("hEvent");
                }

                @this.RegisterOcclusionStatusEvent(local_hEvent, out pdwCookie);
            }
            finally
            {
                if (hEvent2)
                    hEvent.DangerousRelease();
            }
        }

        /// <include file='IDXGIFactory2.CreateSwapChainForComposition.xml' path='doc/member[@name="IDXGIFactory2.CreateSwapChainForComposition"]/*' />
        public static void CreateSwapChainForComposition(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory2 @this, object pDevice, in global::Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC1 pDesc, [global::System.Runtime.InteropServices.OptionalAttribute] global::Windows.Win32.Graphics.Dxgi.IDXGIOutput pRestrictToOutput, out global::Windows.Win32.Graphics.Dxgi.IDXGISwapChain1 ppSwapChain)
        {
            fixed (global::Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC1* pDesc2 = &pDesc)
                @this.CreateSwapChainForComposition(pDevice, pDesc2, pRestrictToOutput, out ppSwapChain);
        }
    }
}
