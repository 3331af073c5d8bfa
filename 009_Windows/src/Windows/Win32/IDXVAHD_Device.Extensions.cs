/*
 * Wraps the pointer-based methods of the IDXVAHD_Device COM interface so callers can pass arrays,
 * spans, and ref, in or out variables instead of raw pointers. Each method pins its managed
 * arguments with fixed statements and takes any element count from the array or span length. It
 * then forwards to the interface method of the same name and returns nothing of its own. The
 * pointers are valid only while the fixed block runs. Overloads marked
 * OverloadResolutionPriority(1) win when the compiler finds more than one that fits.
 */
using System;
using System.Runtime.InteropServices;

namespace Windows.Win32;

/// <summary>
/// Extension methods for <see cref="Media.MediaFoundation.IDXVAHD_Device"/>.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public static class Media_MediaFoundation_IDXVAHD_Device_Extensions
{
    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IDXVAHD_Device.CreateVideoSurface" />
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void CreateVideoSurface(this global::Windows.Win32.Media.MediaFoundation.IDXVAHD_Device @this, uint Width, uint Height, global::Windows.Win32.Graphics.Direct3D9.D3DFORMAT Format, global::Windows.Win32.Graphics.Direct3D9.D3DPOOL Pool, uint Usage, global::Windows.Win32.Media.MediaFoundation.DXVAHD_SURFACE_TYPE Type, global::Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9[] ppSurfaces, ref global::Windows.Win32.Foundation.HANDLE pSharedHandle)
    {
        // Pins the caller's handle variable so the native call can read and write it in place; the
        // pin ends with the block.
        fixed (global::Windows.Win32.Foundation.HANDLE* pSharedHandle2 = &pSharedHandle)
        {
            // The count comes from the array itself, so count and buffer always agree: a null
            // array gives 0 and a three-element array gives 3.
            @this.CreateVideoSurface(Width, Height, Format, Pool, Usage, Type, (uint)(ppSurfaces is not null ? ppSurfaces.Length : 0), ppSurfaces, pSharedHandle2);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IDXVAHD_Device.CreateVideoSurface" />
    public static unsafe void CreateVideoSurface(this global::Windows.Win32.Media.MediaFoundation.IDXVAHD_Device @this, uint Width, uint Height, global::Windows.Win32.Graphics.Direct3D9.D3DFORMAT Format, global::Windows.Win32.Graphics.Direct3D9.D3DPOOL Pool, uint Usage, global::Windows.Win32.Media.MediaFoundation.DXVAHD_SURFACE_TYPE Type, global::Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9[] ppSurfaces)
    {
        // Same call as the overload above, but passes a null handle pointer for callers that have
        // no shared handle.
        @this.CreateVideoSurface(Width, Height, Format, Pool, Usage, Type, (uint)(ppSurfaces is not null ? ppSurfaces.Length : 0), ppSurfaces, null);
    }

    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IDXVAHD_Device.GetVideoProcessorDeviceCaps" />
    public static unsafe void GetVideoProcessorDeviceCaps(this global::Windows.Win32.Media.MediaFoundation.IDXVAHD_Device @this, out global::Windows.Win32.Media.MediaFoundation.DXVAHD_VPDEVCAPS pCaps)
    {
        // pCaps is an out parameter, so its storage is pinned only to give the native call a place
        // to write the struct.
        fixed (global::Windows.Win32.Media.MediaFoundation.DXVAHD_VPDEVCAPS* pCaps2 = &pCaps)
        {
            @this.GetVideoProcessorDeviceCaps(pCaps2);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IDXVAHD_Device.GetVideoProcessorOutputFormats" />
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void GetVideoProcessorOutputFormats(this global::Windows.Win32.Media.MediaFoundation.IDXVAHD_Device @this, scoped global::System.Span<global::Windows.Win32.Graphics.Direct3D9.D3DFORMAT> pFormats)
    {
        // On an empty span, GetPinnableReference returns a null reference, so the native call gets
        // a null pointer together with a count of 0.
        fixed (global::Windows.Win32.Graphics.Direct3D9.D3DFORMAT* pFormats2 = &pFormats.GetPinnableReference())
        {
            // The span length, cast to uint, is the only capacity the native call is told; a span
            // of 8 formats passes 8.
            @this.GetVideoProcessorOutputFormats((uint)pFormats.Length, pFormats2);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IDXVAHD_Device.GetVideoProcessorInputFormats" />
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void GetVideoProcessorInputFormats(this global::Windows.Win32.Media.MediaFoundation.IDXVAHD_Device @this, scoped global::System.Span<global::Windows.Win32.Graphics.Direct3D9.D3DFORMAT> pFormats)
    {
        // Pins the caller's span the same way as the output-format query.
        fixed (global::Windows.Win32.Graphics.Direct3D9.D3DFORMAT* pFormats2 = &pFormats.GetPinnableReference())
        {
            // As with output formats, a span of 5 passes a count of 5.
            @this.GetVideoProcessorInputFormats((uint)pFormats.Length, pFormats2);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IDXVAHD_Device.GetVideoProcessorCaps" />
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void GetVideoProcessorCaps(this global::Windows.Win32.Media.MediaFoundation.IDXVAHD_Device @this, scoped global::System.Span<global::Windows.Win32.Media.MediaFoundation.DXVAHD_VPCAPS> pCaps)
    {
        // Pins the caps buffer; an empty span pins to null.
        fixed (global::Windows.Win32.Media.MediaFoundation.DXVAHD_VPCAPS* pCaps2 = &pCaps.GetPinnableReference())
        {
            // The span length becomes the entry count; a span of 2 passes 2.
            @this.GetVideoProcessorCaps((uint)pCaps.Length, pCaps2);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IDXVAHD_Device.GetVideoProcessorCustomRates" />
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void GetVideoProcessorCustomRates(this global::Windows.Win32.Media.MediaFoundation.IDXVAHD_Device @this, in global::System.Guid pVPGuid, scoped global::System.Span<global::Windows.Win32.Media.MediaFoundation.DXVAHD_CUSTOM_RATE_DATA> pRates)
    {
        // Two stacked fixed statements pin the rate buffer and the in Guid, and both stay pinned
        // for the single call.
        fixed (global::Windows.Win32.Media.MediaFoundation.DXVAHD_CUSTOM_RATE_DATA* pRates2 = &pRates.GetPinnableReference())
        fixed (global::System.Guid* pVPGuid2 = &pVPGuid)
        {
            // The Guid pointer goes first, then the span length as count, then the buffer.
            @this.GetVideoProcessorCustomRates(pVPGuid2, (uint)pRates.Length, pRates2);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IDXVAHD_Device.GetVideoProcessorFilterRange" />
    public static unsafe void GetVideoProcessorFilterRange(this global::Windows.Win32.Media.MediaFoundation.IDXVAHD_Device @this, global::Windows.Win32.Media.MediaFoundation.DXVAHD_FILTER Filter, out global::Windows.Win32.Media.MediaFoundation.DXVAHD_FILTER_RANGE_DATA pRange)
    {
        // Pins the out struct so the native call can fill the range for the chosen filter.
        fixed (global::Windows.Win32.Media.MediaFoundation.DXVAHD_FILTER_RANGE_DATA* pRange2 = &pRange)
        {
            @this.GetVideoProcessorFilterRange(Filter, pRange2);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IDXVAHD_Device.CreateVideoProcessor" />
    public static unsafe void CreateVideoProcessor(this global::Windows.Win32.Media.MediaFoundation.IDXVAHD_Device @this, in global::System.Guid pVPGuid, out global::Windows.Win32.Media.MediaFoundation.IDXVAHD_VideoProcessor ppVideoProcessor)
    {
        // The in Guid is pinned because the interface method takes its address, not a copy.
        fixed (global::System.Guid* pVPGuid2 = &pVPGuid)
        {
            // The created processor comes back through the out parameter unchanged.
            @this.CreateVideoProcessor(pVPGuid2, out ppVideoProcessor);
        }
    }
}
