/*
 * Wraps the pointer-based methods of IDirectXVideoProcessorService, the service that creates
 * surfaces and video processors and reports what a processor device supports. Guid and
 * video-description arguments are taken as in parameters and pinned, and their addresses are
 * forwarded. The enumeration methods hand back a count and a native pointer through out
 * parameters. The overloads that create surfaces differ only in whether a shared-handle pointer is
 * passed. The pointers are valid only inside each fixed block.
 */
using System;
using System.Runtime.InteropServices;

namespace Windows.Win32;

/// <summary>
/// Extension methods for <see cref="Media.MediaFoundation.IDirectXVideoProcessorService"/>.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public static class Media_MediaFoundation_IDirectXVideoProcessorService_Extensions
{
    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IDirectXVideoProcessorService.CreateSurface" />
    public static unsafe void CreateSurface(this global::Windows.Win32.Media.MediaFoundation.IDirectXVideoProcessorService @this, uint Width, uint Height, uint BackBuffers, global::Windows.Win32.Graphics.Direct3D9.D3DFORMAT Format, global::Windows.Win32.Graphics.Direct3D9.D3DPOOL Pool, uint Usage, global::Windows.Win32.Media.MediaFoundation.DXVA2_VideoRenderTargetType DxvaType, out global::Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9 ppSurface, ref global::Windows.Win32.Foundation.HANDLE pSharedHandle)
    {
        // Pins the caller's handle variable so the native call can read or write it during surface
        // creation.
        fixed (global::Windows.Win32.Foundation.HANDLE* pSharedHandle2 = &pSharedHandle)
        {
            // The surface comes back through out ppSurface; the handle goes as a pointer to the
            // pinned variable.
            @this.CreateSurface(Width, Height, BackBuffers, Format, Pool, Usage, DxvaType, out ppSurface, pSharedHandle2);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IDirectXVideoProcessorService.CreateSurface" />
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void CreateSurface(this global::Windows.Win32.Media.MediaFoundation.IDirectXVideoProcessorService @this, uint Width, uint Height, uint BackBuffers, global::Windows.Win32.Graphics.Direct3D9.D3DFORMAT Format, global::Windows.Win32.Graphics.Direct3D9.D3DPOOL Pool, uint Usage, global::Windows.Win32.Media.MediaFoundation.DXVA2_VideoRenderTargetType DxvaType, out global::Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9 ppSurface)
    {
        // Passes null for the shared handle; this overload has priority 1, so it is chosen over
        // the ref-handle one when both fit.
        @this.CreateSurface(Width, Height, BackBuffers, Format, Pool, Usage, DxvaType, out ppSurface, null);
    }

    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IDirectXVideoProcessorService.GetVideoProcessorDeviceGuids" />
    public static unsafe void GetVideoProcessorDeviceGuids(this global::Windows.Win32.Media.MediaFoundation.IDirectXVideoProcessorService @this, in global::Windows.Win32.Media.MediaFoundation.DXVA2_VideoDesc pVideoDesc, out uint pCount, out global::System.Guid* pGuids)
    {
        // pGuids is itself an out pointer, so the caller's pointer variable is pinned as a Guid**
        // for the native side to store an address in.
        fixed (global::System.Guid** pGuids2 = &pGuids)
        fixed (global::Windows.Win32.Media.MediaFoundation.DXVA2_VideoDesc* pVideoDesc2 = &pVideoDesc)
        {
            // After the call, pCount gives the number of Guids at pGuids; a count of 3 means
            // entries 0 to 2 are the ones to read.
            @this.GetVideoProcessorDeviceGuids(pVideoDesc2, out pCount, pGuids2);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IDirectXVideoProcessorService.GetVideoProcessorRenderTargets" />
    public static unsafe void GetVideoProcessorRenderTargets(this global::Windows.Win32.Media.MediaFoundation.IDirectXVideoProcessorService @this, in global::System.Guid VideoProcDeviceGuid, in global::Windows.Win32.Media.MediaFoundation.DXVA2_VideoDesc pVideoDesc, out uint pCount, out global::Windows.Win32.Graphics.Direct3D9.D3DFORMAT* pFormats)
    {
        // Three pins: the out format-pointer variable, the in description and the in device Guid.
        fixed (global::Windows.Win32.Graphics.Direct3D9.D3DFORMAT** pFormats2 = &pFormats)
        fixed (global::Windows.Win32.Media.MediaFoundation.DXVA2_VideoDesc* pVideoDesc2 = &pVideoDesc)
        fixed (global::System.Guid* VideoProcDeviceGuid2 = &VideoProcDeviceGuid)
        {
            // As with the device Guids, pCount tells how many formats pFormats points to.
            @this.GetVideoProcessorRenderTargets(VideoProcDeviceGuid2, pVideoDesc2, out pCount, pFormats2);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IDirectXVideoProcessorService.GetVideoProcessorSubStreamFormats" />
    public static unsafe void GetVideoProcessorSubStreamFormats(this global::Windows.Win32.Media.MediaFoundation.IDirectXVideoProcessorService @this, in global::System.Guid VideoProcDeviceGuid, in global::Windows.Win32.Media.MediaFoundation.DXVA2_VideoDesc pVideoDesc, global::Windows.Win32.Graphics.Direct3D9.D3DFORMAT RenderTargetFormat, out uint pCount, out global::Windows.Win32.Graphics.Direct3D9.D3DFORMAT* pFormats)
    {
        // Same pinning pattern as the render-target query.
        fixed (global::Windows.Win32.Graphics.Direct3D9.D3DFORMAT** pFormats2 = &pFormats)
        fixed (global::Windows.Win32.Media.MediaFoundation.DXVA2_VideoDesc* pVideoDesc2 = &pVideoDesc)
        fixed (global::System.Guid* VideoProcDeviceGuid2 = &VideoProcDeviceGuid)
        {
            // RenderTargetFormat is passed by value; the count and pointer come back as out
            // values.
            @this.GetVideoProcessorSubStreamFormats(VideoProcDeviceGuid2, pVideoDesc2, RenderTargetFormat, out pCount, pFormats2);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IDirectXVideoProcessorService.GetVideoProcessorCaps" />
    public static unsafe void GetVideoProcessorCaps(this global::Windows.Win32.Media.MediaFoundation.IDirectXVideoProcessorService @this, in global::System.Guid VideoProcDeviceGuid, in global::Windows.Win32.Media.MediaFoundation.DXVA2_VideoDesc pVideoDesc, global::Windows.Win32.Graphics.Direct3D9.D3DFORMAT RenderTargetFormat, out global::Windows.Win32.Media.MediaFoundation.DXVA2_VideoProcessorCaps pCaps)
    {
        // Pins the out caps struct and both in arguments for the one call.
        fixed (global::Windows.Win32.Media.MediaFoundation.DXVA2_VideoProcessorCaps* pCaps2 = &pCaps)
        fixed (global::Windows.Win32.Media.MediaFoundation.DXVA2_VideoDesc* pVideoDesc2 = &pVideoDesc)
        fixed (global::System.Guid* VideoProcDeviceGuid2 = &VideoProcDeviceGuid)
        {
            // The caps are reported for the combination of device Guid, description and
            // render-target format.
            @this.GetVideoProcessorCaps(VideoProcDeviceGuid2, pVideoDesc2, RenderTargetFormat, pCaps2);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IDirectXVideoProcessorService.GetProcAmpRange" />
    public static unsafe void GetProcAmpRange(this global::Windows.Win32.Media.MediaFoundation.IDirectXVideoProcessorService @this, in global::System.Guid VideoProcDeviceGuid, in global::Windows.Win32.Media.MediaFoundation.DXVA2_VideoDesc pVideoDesc, global::Windows.Win32.Graphics.Direct3D9.D3DFORMAT RenderTargetFormat, uint ProcAmpCap, out global::Windows.Win32.Media.MediaFoundation.DXVA2_ValueRange pRange)
    {
        // Pins the out range and both in arguments together.
        fixed (global::Windows.Win32.Media.MediaFoundation.DXVA2_ValueRange* pRange2 = &pRange)
        fixed (global::Windows.Win32.Media.MediaFoundation.DXVA2_VideoDesc* pVideoDesc2 = &pVideoDesc)
        fixed (global::System.Guid* VideoProcDeviceGuid2 = &VideoProcDeviceGuid)
        {
            // ProcAmpCap is passed by value and picks which range the native call writes.
            @this.GetProcAmpRange(VideoProcDeviceGuid2, pVideoDesc2, RenderTargetFormat, ProcAmpCap, pRange2);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IDirectXVideoProcessorService.GetFilterPropertyRange" />
    public static unsafe void GetFilterPropertyRange(
        this global::Windows.Win32.Media.MediaFoundation.IDirectXVideoProcessorService @this,
        in global::System.Guid VideoProcDeviceGuid,
        in global::Windows.Win32.Media.MediaFoundation.DXVA2_VideoDesc pVideoDesc,
        global::Windows.Win32.Graphics.Direct3D9.D3DFORMAT RenderTargetFormat,
        uint FilterSetting,
        out global::Windows.Win32.Media.MediaFoundation.DXVA2_ValueRange pRange)
    {
        // Same three pins as the ProcAmp query.
        fixed (global::Windows.Win32.Media.MediaFoundation.DXVA2_ValueRange* pRange2 = &pRange)
        fixed (global::Windows.Win32.Media.MediaFoundation.DXVA2_VideoDesc* pVideoDesc2 = &pVideoDesc)
        fixed (global::System.Guid* VideoProcDeviceGuid2 = &VideoProcDeviceGuid)
        {
            // FilterSetting is passed by value and picks which range is returned.
            @this.GetFilterPropertyRange(VideoProcDeviceGuid2, pVideoDesc2, RenderTargetFormat, FilterSetting, pRange2);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IDirectXVideoProcessorService.CreateVideoProcessor" />
    public static unsafe void CreateVideoProcessor(this global::Windows.Win32.Media.MediaFoundation.IDirectXVideoProcessorService @this, in global::System.Guid VideoProcDeviceGuid, in global::Windows.Win32.Media.MediaFoundation.DXVA2_VideoDesc pVideoDesc, global::Windows.Win32.Graphics.Direct3D9.D3DFORMAT RenderTargetFormat, uint MaxNumSubStreams, out global::Windows.Win32.Media.MediaFoundation.IDirectXVideoProcessor ppVidProcess)
    {
        // Only the two in arguments are pinned; the created processor comes back through a plain
        // out parameter.
        fixed (global::Windows.Win32.Media.MediaFoundation.DXVA2_VideoDesc* pVideoDesc2 = &pVideoDesc)
        fixed (global::System.Guid* VideoProcDeviceGuid2 = &VideoProcDeviceGuid)
        {
            // MaxNumSubStreams is passed by value together with the pinned Guid and description.
            @this.CreateVideoProcessor(VideoProcDeviceGuid2, pVideoDesc2, RenderTargetFormat, MaxNumSubStreams, out ppVidProcess);
        }
    }
}
