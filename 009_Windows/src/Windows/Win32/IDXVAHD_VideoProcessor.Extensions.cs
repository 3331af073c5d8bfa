/*
 * Adapts the state and blit calls of IDXVAHD_VideoProcessor so state data travels as byte spans
 * and stream data as an array. Setters take ReadOnlySpan<byte> and getters take Span<byte>. The
 * span's byte length is the only size the native call receives, so it has to match the data for
 * the chosen state.
 */
using System;

namespace Windows.Win32;

/// <summary>
/// Extension methods for <see cref="Media.MediaFoundation.IDXVAHD_VideoProcessor"/>.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public static class Media_MediaFoundation_IDXVAHD_VideoProcessor_Extensions
{
    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IDXVAHD_VideoProcessor.SetVideoProcessBltState" />
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void SetVideoProcessBltState(this global::Windows.Win32.Media.MediaFoundation.IDXVAHD_VideoProcessor @this, global::Windows.Win32.Media.MediaFoundation.DXVAHD_BLT_STATE State, scoped global::System.ReadOnlySpan<byte> pData)
    {
        // Pins the read-only span; an empty span pins to a null pointer and passes a size of 0.
        fixed (byte* pData2 = &pData.GetPinnableReference())
        {
            // The span length is the byte size; an 8-byte span passes 8.
            @this.SetVideoProcessBltState(State, (uint)pData.Length, pData2);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IDXVAHD_VideoProcessor.GetVideoProcessBltState" />
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void GetVideoProcessBltState(this global::Windows.Win32.Media.MediaFoundation.IDXVAHD_VideoProcessor @this, global::Windows.Win32.Media.MediaFoundation.DXVAHD_BLT_STATE State, scoped global::System.Span<byte> pData)
    {
        // The native call writes the state into the caller's span, up to the length it is given.
        fixed (byte* pData2 = &pData.GetPinnableReference())
        {
            @this.GetVideoProcessBltState(State, (uint)pData.Length, pData2);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IDXVAHD_VideoProcessor.SetVideoProcessStreamState" />
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void SetVideoProcessStreamState(this global::Windows.Win32.Media.MediaFoundation.IDXVAHD_VideoProcessor @this, uint StreamNumber, global::Windows.Win32.Media.MediaFoundation.DXVAHD_STREAM_STATE State, scoped global::System.ReadOnlySpan<byte> pData)
    {
        // Same byte-span convention as the blit state, with StreamNumber choosing which stream to
        // set.
        fixed (byte* pData2 = &pData.GetPinnableReference())
        {
            @this.SetVideoProcessStreamState(StreamNumber, State, (uint)pData.Length, pData2);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IDXVAHD_VideoProcessor.GetVideoProcessStreamState" />
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void GetVideoProcessStreamState(this global::Windows.Win32.Media.MediaFoundation.IDXVAHD_VideoProcessor @this, uint StreamNumber, global::Windows.Win32.Media.MediaFoundation.DXVAHD_STREAM_STATE State, scoped global::System.Span<byte> pData)
    {
        // Pins the caller's buffer so the stream state can be written into it.
        fixed (byte* pData2 = &pData.GetPinnableReference())
        {
            @this.GetVideoProcessStreamState(StreamNumber, State, (uint)pData.Length, pData2);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IDXVAHD_VideoProcessor.VideoProcessBltHD" />
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void VideoProcessBltHD(this global::Windows.Win32.Media.MediaFoundation.IDXVAHD_VideoProcessor @this, global::Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9 pOutputSurface, uint OutputFrame, global::Windows.Win32.Media.MediaFoundation.DXVAHD_STREAM_DATA[]? pStreams)
    {
        // The count is derived from the array: null gives 0 and the null array is forwarded, while
        // an array of 3 streams passes 3.
        @this.VideoProcessBltHD(pOutputSurface, OutputFrame, (uint)(pStreams is not null ? pStreams.Length : 0), pStreams);
    }
}
