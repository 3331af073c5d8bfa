namespace Obvoto.Studio.Common.Services.Devices.PreviewToPrompter;

/// <summary>
/// Tracks every <see cref="IPrompterPreviewSurface"/> that the host has mounted.
/// An empty list means no host surface is mounted yet (e.g. during the brief window
/// while the canvas is loading), in which case the preview service waits for one to
/// register — preview only ever lives on a mounted host surface.
/// </summary>
public interface IPrompterPreviewSurfaceRegistry
{
  /// <summary>Snapshot of the currently-registered surfaces.</summary>
  IReadOnlyList<IPrompterPreviewSurface> Surfaces { get; }

  /// <summary>Raised after any add/remove so callers can react to registry changes.</summary>
  event EventHandler? SurfacesChanged;
}
