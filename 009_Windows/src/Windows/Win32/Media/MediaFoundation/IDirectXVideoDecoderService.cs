/*
 * Declares the DXVA2 service that lists decoder device GUIDs, their render target formats and
 * configurations, and creates a decoder from a chosen combination. It derives from the
 * acceleration service. Classic COM interop lays out each interface's vtable from its own member
 * list, so the inherited CreateSurface is redeclared with new as the first slot.
 */
#pragma warning disable CA1806, CA1812, CA1813, CS1591, CS8981, IDE0079, IDE1006, SYSLIB1054

namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("FC51A551-D5E7-11D9-AF55-00054E43FF02")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IDirectXVideoDecoderService : IDirectXVideoAccelerationService
{
    new unsafe void CreateSurface(
        uint Width,
        uint Height,
        uint BackBuffers,
        global::Windows.Win32.Graphics.Direct3D9.D3DFORMAT Format,
        global::Windows.Win32.Graphics.Direct3D9.D3DPOOL Pool,
        uint Usage,
        [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U4)] DXVA2_VideoRenderTargetType DxvaType,
        out global::Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9 ppSurface,
        [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Foundation.HANDLE* pSharedHandle);

    /// <summary>
    /// The list arrives as a native pointer written through pGuids, with its length in pCount.
    /// Since it is a raw pointer, the marshaller neither copies nor frees it.
    /// </summary>
    unsafe void GetDecoderDeviceGuids(
        out uint pCount,
        global::System.Guid** pGuids);

    unsafe void GetDecoderRenderTargets(
        global::System.Guid* Guid,
        out uint pCount,
        global::Windows.Win32.Graphics.Direct3D9.D3DFORMAT** pFormats);

    unsafe void GetDecoderConfigurations(
        global::System.Guid* Guid,
        DXVA2_VideoDesc* pVideoDesc,
        [global::System.Runtime.InteropServices.Optional] void* pReserved,
        out uint pCount,
        DXVA2_ConfigPictureDecode** ppConfigs);

    /// <summary>
    /// The surface array is passed as a C array of interface pointers, and NumRenderTargets is a
    /// separate argument read by the native side, so the two must agree. For example, three
    /// surfaces go with a count of 3.
    /// </summary>
    unsafe void CreateVideoDecoder(
        global::System.Guid* Guid,
        DXVA2_VideoDesc* pVideoDesc,
        DXVA2_ConfigPictureDecode* pConfig,
        [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 4)] global::Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9[] ppDecoderRenderTargets,
        uint NumRenderTargets,
        out IDirectXVideoDecoder ppDecode);
}
