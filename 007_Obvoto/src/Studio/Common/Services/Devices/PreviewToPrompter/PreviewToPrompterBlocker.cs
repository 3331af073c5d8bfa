namespace Obvoto.Studio.Common.Services.Devices.PreviewToPrompter;

/// <summary>
/// Why a camera/prompter pairing can't be made, as one distinguishable value
/// instead of a single collapsed "incompatible" answer. Drives both whether
/// a pairing is allowed (<see cref="None"/> means allowed) and, for the blocked
/// cases, <i>why</i>. Used by <see cref="IPreviewToPrompterService.GetBlocker"/>.
/// </summary>
public enum PreviewToPrompterBlocker
{
  /// <summary>
  /// No blocker — the pairing is valid. Read as
  /// "nothing to show", not as "no reason".
  /// </summary>
  None,

  /// <summary>No camera is selected to preview, so there's nothing to put on a prompter.</summary>
  NoCamera,

  /// <summary>No prompter is available, so there's no target to wire the preview to.</summary>
  NoPrompter,

  /// <summary>
  /// The camera's backing device is already claimed by another running
  /// capture pipeline.
  /// </summary>
  CameraInUse,

  /// <summary>
  /// The camera can't be used — it's offline / unsupported, or its backing
  /// device isn't actually present.
  /// </summary>
  CameraUnavailable,

  /// <summary>
  /// A live pairing has nothing to show — no camera is driving it, so the
  /// preview can't run.
  /// </summary>
  NoPreview,

  /// <summary>
  /// A live pairing's target prompter is no longer present, so the preview
  /// can't run.
  /// </summary>
  PrompterUnavailable,
}
