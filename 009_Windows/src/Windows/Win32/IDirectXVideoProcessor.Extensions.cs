/*
 * Wraps the pointer-based methods of IDirectXVideoProcessor so callers pass out, in and ref
 * variables and a sample array. Each method pins these arguments and forwards them to the
 * interface method of the same name. A sample count is taken from the array length. Extra
 * overloads pass null for pointers the caller leaves out: the completion handle, or all the
 * outputs of the creation-parameter query.
 */
using System;
using System.Runtime.InteropServices;

namespace Windows.Win32;

/// <summary>
/// Extension methods for <see cref="Media.MediaFoundation.IDirectXVideoProcessor"/>.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public static class Media_MediaFoundation_IDirectXVideoProcessor_Extensions
{
    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IDirectXVideoProcessor.GetCreationParameters" />
    public static unsafe void GetCreationParameters(this global::Windows.Win32.Media.MediaFoundation.IDirectXVideoProcessor @this, out global::System.Guid pDeviceGuid, out global::Windows.Win32.Media.MediaFoundation.DXVA2_VideoDesc pVideoDesc, out global::Windows.Win32.Graphics.Direct3D9.D3DFORMAT pRenderTargetFormat, out uint pMaxNumSubStreams)
    {
        // Four stacked fixed statements pin every out target, and all four are released together
        // when the block ends.
        fixed (uint* pMaxNumSubStreams2 = &pMaxNumSubStreams)
        fixed (global::Windows.Win32.Graphics.Direct3D9.D3DFORMAT* pRenderTargetFormat2 = &pRenderTargetFormat)
        fixed (global::Windows.Win32.Media.MediaFoundation.DXVA2_VideoDesc* pVideoDesc2 = &pVideoDesc)
        fixed (global::System.Guid* pDeviceGuid2 = &pDeviceGuid)
        {
            // The pointers are passed in the interface's parameter order, which is the reverse of
            // the pinning order; the pinning order has no effect.
            @this.GetCreationParameters(pDeviceGuid2, pVideoDesc2, pRenderTargetFormat2, pMaxNumSubStreams2);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IDirectXVideoProcessor.GetCreationParameters" />
    public static unsafe void GetCreationParameters(this global::Windows.Win32.Media.MediaFoundation.IDirectXVideoProcessor @this)
    {
        // Passes null for all four outputs, so this overload only issues the call and hands
        // nothing back to the caller.
        @this.GetCreationParameters(null, null, null, null);
    }

    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IDirectXVideoProcessor.GetVideoProcessorCaps" />
    public static unsafe void GetVideoProcessorCaps(this global::Windows.Win32.Media.MediaFoundation.IDirectXVideoProcessor @this, out global::Windows.Win32.Media.MediaFoundation.DXVA2_VideoProcessorCaps pCaps)
    {
        // Pins the out caps struct so the native call can write it directly.
        fixed (global::Windows.Win32.Media.MediaFoundation.DXVA2_VideoProcessorCaps* pCaps2 = &pCaps)
        {
            @this.GetVideoProcessorCaps(pCaps2);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IDirectXVideoProcessor.GetProcAmpRange" />
    public static unsafe void GetProcAmpRange(this global::Windows.Win32.Media.MediaFoundation.IDirectXVideoProcessor @this, uint ProcAmpCap, out global::Windows.Win32.Media.MediaFoundation.DXVA2_ValueRange pRange)
    {
        // The native call fills the out range for the ProcAmpCap value given.
        fixed (global::Windows.Win32.Media.MediaFoundation.DXVA2_ValueRange* pRange2 = &pRange)
        {
            @this.GetProcAmpRange(ProcAmpCap, pRange2);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IDirectXVideoProcessor.GetFilterPropertyRange" />
    public static unsafe void GetFilterPropertyRange(this global::Windows.Win32.Media.MediaFoundation.IDirectXVideoProcessor @this, uint FilterSetting, out global::Windows.Win32.Media.MediaFoundation.DXVA2_ValueRange pRange)
    {
        // The native call fills the out range for the FilterSetting value given.
        fixed (global::Windows.Win32.Media.MediaFoundation.DXVA2_ValueRange* pRange2 = &pRange)
        {
            @this.GetFilterPropertyRange(FilterSetting, pRange2);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IDirectXVideoProcessor.VideoProcessBlt" />
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void VideoProcessBlt(this global::Windows.Win32.Media.MediaFoundation.IDirectXVideoProcessor @this, global::Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9 pRenderTarget, in global::Windows.Win32.Media.MediaFoundation.DXVA2_VideoProcessBltParams pBltParams, global::Windows.Win32.Media.MediaFoundation.DXVA2_VideoSample[]? pSamples, ref global::Windows.Win32.Foundation.HANDLE pHandleComplete)
    {
        // Pins both the caller's completion handle, which the native side may write, and the in
        // blit parameters.
        fixed (global::Windows.Win32.Foundation.HANDLE* pHandleComplete2 = &pHandleComplete)
        fixed (global::Windows.Win32.Media.MediaFoundation.DXVA2_VideoProcessBltParams* pBltParams2 = &pBltParams)
        {
            // A null sample array passes a count of 0 and a null array; four samples pass 4.
            @this.VideoProcessBlt(pRenderTarget, pBltParams2, pSamples, (uint)(pSamples is not null ? pSamples.Length : 0), pHandleComplete2);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IDirectXVideoProcessor.VideoProcessBlt" />
    public static unsafe void VideoProcessBlt(this global::Windows.Win32.Media.MediaFoundation.IDirectXVideoProcessor @this, global::Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9 pRenderTarget, in global::Windows.Win32.Media.MediaFoundation.DXVA2_VideoProcessBltParams pBltParams, global::Windows.Win32.Media.MediaFoundation.DXVA2_VideoSample[]? pSamples)
    {
        // Only the blit parameters need pinning here, because the handle pointer is passed as
        // null.
        fixed (global::Windows.Win32.Media.MediaFoundation.DXVA2_VideoProcessBltParams* pBltParams2 = &pBltParams)
        {
            // Same call as the overload above, with a null completion-handle pointer.
            @this.VideoProcessBlt(pRenderTarget, pBltParams2, pSamples, (uint)(pSamples is not null ? pSamples.Length : 0), null);
        }
    }
}
