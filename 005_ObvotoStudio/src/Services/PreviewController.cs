using System;
using Windows.Media.Playback;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Studio.Services;

/// <summary>
/// Defines the available states of the video renderer used for the Video Preview.
/// </summary>
public enum PreviewRendererStatus
{
    /// <summary>
    /// Indicates that the renderer is stopped.
    /// </summary>
    Stopped,

    /// <summary>
    /// Indicates that the renderer is playing, e.g. streaming the MediaSource.
    /// </summary>
    Playing,

    /// <summary>
    /// Indicates that the renderer encountered an error.
    /// </summary>
    Error
}

/// <summary>
/// Defines an abstraction for a service which controls a video preview.
/// </summary>
public interface IPreviewController
{
    /// <summary>
    /// Gets whether a swap chain is supported by the MediaPlayer.
    /// </summary>
    bool IsSwapChainSupported { get; }

    /// <summary>
    /// Gets the current media source.
    /// </summary>
    /// <returns>The media sources currently used by the MediaPlayer.</returns>
    (IMediaPlaybackSource VideoSource, IMediaPlaybackSource? AudioSource) GetMediaSources();

    /// <summary>
    /// Gets the current audio source.
    /// </summary>
    /// <returns>The media sources currently used by the MediaPlayer.</returns>
    IMediaPlaybackSource GetAudioSource();

    /// <summary>
    /// Sets the XamlRoot for the video preview.
    /// </summary>
    /// <param name="xamlRoot"></param>
    void SetXamlRoot(XamlRoot xamlRoot);

    /// <summary>
    /// Initializes the swap chain mode.
    /// </summary>
    /// <param name="swapChainPanel">The SwapChainPanel on which the video preview is rendered.
    /// Must be created, but doesn't have to be measured/arranged.</param>
    void InitializeSwapChain(SwapChainPanel swapChainPanel);

    /// <summary>
    /// Stops the preview.
    /// </summary>
    void StopPreview();

    /// <summary>
    /// Sets the swap chain size.
    /// </summary>
    /// <param name="width">The new width in physical pixels.</param>
    /// <param name="height">The new height in physical pixels.</param>
    /// <param name="dpiScale">The current DPI of the system.</param>
    void SetSwapChainSize(uint width, uint height, float dpiScale);

    /// <summary>
    /// Gets the status of the video renderer used for the Video Preview.
    /// </summary>
    PreviewRendererStatus RendererStatus { get; }

    /// <summary>
    /// Occurs when the status of the video renderer has changed.
    /// </summary>
    event EventHandler<PreviewRendererStatus>? RendererStatusChanged;

    /// <summary>
    /// Gets the width of the current video frame. Expect that the change event is only raised from the
    /// UI thread: <see cref="VideoSizeChanged"/>.
    /// </summary>
    uint VideoWidth { get; }

    /// <summary>
    /// Gets the height of the current video frame. Expect that the change event is only raised from the
    /// UI thread: <see cref="VideoSizeChanged"/>.
    /// </summary>
    uint VideoHeight { get; }

    /// <summary>
    /// Occurs when the video size has changed. Expect that the video size changes will be batched up
    /// and only raised from the UI thread.
    /// </summary>
    event EventHandler VideoSizeChanged;
}
