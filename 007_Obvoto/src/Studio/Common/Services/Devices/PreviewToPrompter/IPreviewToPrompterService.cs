using System.Collections.ObjectModel;
using System.ComponentModel;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Studio.Common.Services.Devices.PreviewToPrompter;

/// <summary>
/// Host-level wiring that mirrors a camera's live preview onto a teleprompter
/// screen. Driven by the top-bar cast controls.
/// </summary>
public interface IPreviewToPrompterService : INotifyPropertyChanged
{
  /// <summary>Camera-class endpoints, recomputed on surface change.</summary>
  ReadOnlyObservableCollection<PreviewToPrompterEndpoint> Cameras { get; }

  /// <summary>Prompter-class endpoints, recomputed on surface change.</summary>
  ReadOnlyObservableCollection<PreviewToPrompterEndpoint> Prompters { get; }

  /// <summary>
  /// Id of the selected camera paired by Start / top-bar Cast.
  /// </summary>
  string? SelectedCameraId { get; set; }

  /// <summary>
  /// Id of the selected prompter paired by Start / top-bar Cast.
  /// </summary>
  string? SelectedPrompterId { get; set; }

  /// <summary>
  /// True when a pairing is currently being driven.
  /// </summary>
  bool IsActive { get; }

  /// <summary>
  /// True while a start or stop is in progress.
  /// Drives the wait cursor on the start button.
  /// </summary>
  bool IsBusy { get; }

  /// <summary>
  /// Camera id of the active pairing — i.e. the camera whose frames
  /// flow onto the prompter. Null when no pairing is active.
  /// </summary>
  string? ActiveCameraId { get; }

  /// <summary>
  /// True when <paramref name="cameraId"/> is in the active pairing — drives
  /// per-row "this is the camera currently casting" affordances.
  /// </summary>
  bool IsActiveFor(string? cameraId);

  /// <summary>
  /// Prompter id of the active pairing's driven screen. Null when no
  /// pairing is active.
  /// </summary>
  string? ActivePrompterId { get; }

  /// <summary>
  /// True when <paramref name="prompterId"/> is in the active pairing — drives
  /// per-row "this is the prompter currently receiving" affordances.
  /// </summary>
  bool IsActiveOn(string? prompterId);

  /// <summary>
  /// Why <paramref name="cameraId"/> / <paramref name="prompterId"/> can't be
  /// paired with each other, as one <see cref="PreviewToPrompterBlocker"/>. Returns
  /// <see cref="PreviewToPrompterBlocker.None"/> when the pair is valid.
  /// </summary>
  PreviewToPrompterBlocker GetBlocker(string? cameraId, string? prompterId);

  /// <summary>
  /// Why selecting <paramref name="prompterId"/> would fail —
  /// <see cref="PreviewToPrompterBlocker.None"/> when it'd succeed.
  /// </summary>
  PreviewToPrompterBlocker GetBlockerOnPrompter(string? prompterId);

  /// <summary>
  /// Validates the <paramref name="cameraId"/> / <paramref name="prompterId"/>
  /// pair and wires the camera's preview onto the prompter. Returns false if
  /// any check fails — no pipeline is started.
  /// </summary>
  System.Threading.Tasks.Task<bool> StartAsync(string? cameraId, string? prompterId);

  /// <summary>
  /// Starts the prompter-driven preview on <paramref name="prompterId"/>.
  /// Returns true on success, false otherwise.
  /// </summary>
  System.Threading.Tasks.Task<bool> StartOnPrompterAsync(string? prompterId);

  /// <summary>
  /// Stops the active preview. No-op when nothing is active.
  /// </summary>
  System.Threading.Tasks.Task StopAsync();

  /// <summary>
  /// Flips the active state for the given camera and, optionally, prompter.
  /// </summary>
  System.Threading.Tasks.Task ToggleAsync(string? cameraId, string? prompterId = null);

  /// <summary>
  /// Flips active state driven from the prompter side — the target prompter
  /// paints the driving camera's preview onto its own surface.
  /// </summary>
  System.Threading.Tasks.Task ToggleOnPrompterAsync(string prompterId);

  /// <summary>
  /// Re-applies the current preview to the available surfaces after a layout
  /// change may have attached or detached one of them.
  /// </summary>
  System.Threading.Tasks.Task RetargetAsync();

  /// <summary>
  /// Raised when <see cref="IsActive"/> or <see cref="IsBusy"/> transitions,
  /// or when the selection relevant to the active pairing mutates.
  /// </summary>
  event EventHandler? StateChanged;
}
