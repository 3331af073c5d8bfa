/*
 * Declares the DXVA2 service that finds video processor devices for a video description, lists
 * their render target and substream formats, reports capabilities and value ranges, and creates
 * processors. The inherited CreateSurface is redeclared first with new, because the interop vtable
 * is built from this interface's own member list and every later slot depends on that order. The
 * queries take the same device GUID, video description and render target format as
 * CreateVideoProcessor, so values found through them can be passed straight on.
 */
#pragma warning disable CA1806, CA1812, CA1813, CS1591, CS8981, IDE0079, IDE1006, SYSLIB1054

namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("FC51A552-D5E7-11D9-AF55-00054E43FF02")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IDirectXVideoProcessorService : IDirectXVideoAccelerationService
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
    /// pCallbacks is an untyped native pointer passed through as given.
    /// </summary>
    unsafe void RegisterVideoProcessorSoftwareDevice(void* pCallbacks);

    /// <summary>
    /// The GUID list is written as a native pointer through pGuids, with its length in pCount.
    /// Being a raw pointer, it is neither copied nor freed by the marshaller.
    /// </summary>
    unsafe void GetVideoProcessorDeviceGuids(
        DXVA2_VideoDesc* pVideoDesc,
        out uint pCount,
        global::System.Guid** pGuids);

    unsafe void GetVideoProcessorRenderTargets(
        global::System.Guid* VideoProcDeviceGuid,
        DXVA2_VideoDesc* pVideoDesc,
        out uint pCount,
        global::Windows.Win32.Graphics.Direct3D9.D3DFORMAT** pFormats);

    /// <summary>
    /// Formats come back the same way, as a native array pointer plus a count.
    /// </summary>
    unsafe void GetVideoProcessorSubStreamFormats(
        global::System.Guid* VideoProcDeviceGuid,
        DXVA2_VideoDesc* pVideoDesc,
        global::Windows.Win32.Graphics.Direct3D9.D3DFORMAT RenderTargetFormat,
        out uint pCount,
        global::Windows.Win32.Graphics.Direct3D9.D3DFORMAT** pFormats);

    unsafe void GetVideoProcessorCaps(
        global::System.Guid* VideoProcDeviceGuid,
        DXVA2_VideoDesc* pVideoDesc,
        global::Windows.Win32.Graphics.Direct3D9.D3DFORMAT RenderTargetFormat,
        DXVA2_VideoProcessorCaps* pCaps);

    unsafe void GetProcAmpRange(
        global::System.Guid* VideoProcDeviceGuid,
        DXVA2_VideoDesc* pVideoDesc,
        global::Windows.Win32.Graphics.Direct3D9.D3DFORMAT RenderTargetFormat,
        uint ProcAmpCap,
        DXVA2_ValueRange* pRange);

    unsafe void GetFilterPropertyRange(
        global::System.Guid* VideoProcDeviceGuid,
        DXVA2_VideoDesc* pVideoDesc,
        global::Windows.Win32.Graphics.Direct3D9.D3DFORMAT RenderTargetFormat,
        uint FilterSetting,
        DXVA2_ValueRange* pRange);

    unsafe void CreateVideoProcessor(
        global::System.Guid* VideoProcDeviceGuid,
        DXVA2_VideoDesc* pVideoDesc,
        global::Windows.Win32.Graphics.Direct3D9.D3DFORMAT RenderTargetFormat,
        uint MaxNumSubStreams,
        out IDirectXVideoProcessor ppVidProcess);
}
