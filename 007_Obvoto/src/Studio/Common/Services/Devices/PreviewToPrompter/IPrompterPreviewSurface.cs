using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Studio.Common.Services.Devices.PreviewToPrompter;

/// <summary>
/// A canvas (or equivalent compositing host) that can accept the live prompter
/// preview swap chain in place of its normal per-frame bitmap. Implementations
/// live in the UI host and register themselves with
/// <see cref="IPrompterPreviewSurfaceRegistry"/> for the lifetime
/// of their visual element. Surfaces are looked up by <see cref="Id"/> to
/// decide where to paint.
/// </summary>
public interface IPrompterPreviewSurface
{
  /// <summary>
  /// Id is the key the preview service uses to pick where to paint, so it must stay stable while
  /// the surface is registered.
  /// </summary>
  string Id { get; }
  string Name { get; }

  /// <summary>
  /// True when the surface is currently mounted in the visual tree and is
  /// therefore a valid paint target.
  /// </summary>
  bool IsAvailable { get; }

  /// <summary>
  /// Borrows or creates the backing <see cref="SwapChainPanel"/> for the live
  /// preview and returns it. The caller owns the surface until
  /// <see cref="ReleaseSurface"/>.
  /// </summary>
  SwapChainPanel AcquireSurface();

  /// <summary>
  /// Gives the surface back.
  /// </summary>
  void ReleaseSurface();

  /// <summary>Called once the native swap chain is attached to the SwapChainPanel via <c>ISwapChainPanelNative</c>.</summary>
  void NotifySwapChainAttached();

  /// <summary>
  /// Records the dimensions of the video feed that will be written into this
  /// surface, independently of the surface's own layout pixel size.
  /// <paramref name="width"/> and <paramref name="height"/> in device pixels.
  /// </summary>
  void SetVideoSize(uint width, uint height);

  /// <summary>
  /// SurfaceInvalidated means a panel acquired earlier may no longer be valid, so the holder should
  /// acquire it again.
  /// </summary>
  event EventHandler? SurfaceInvalidated;
  /// <summary>
  /// Fires when IsAvailable flips, for example on mount or unmount, so the service can move or stop
  /// the preview.
  /// </summary>
  event EventHandler? AvailabilityChanged;

  /// <summary>
  /// Raised when the surface resizes or its video size changes, so the host can
  /// reposition the preview panel at the new size.
  /// </summary>
  event EventHandler? SurfaceMetricsChanged;
}
