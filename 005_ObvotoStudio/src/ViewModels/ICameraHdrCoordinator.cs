using Obvoto.BaseClasses.Core.Helper;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.DataTypes;

#pragma warning disable SA1629

namespace Obvoto.Studio.ViewModels;

/// <summary>
/// Page Lifetime Singleton
/// </summary>
internal interface ICameraHdrCoordinator
{
    /// <summary>
    /// Raised when HDR state (availability, capable formats, note, or working
    /// values) changes. Consumers should re-read state through the properties
    /// below; the event itself carries no arguments.
    /// </summary>
    event EventHandler? StateChanged;

    /// <summary>Global HDR framerate-mode Camera UI Property (may be filtered out by the per-format router).</summary>
    CameraUiProperty DeviceProperty { get; }

    /// <summary>Whether the device reports the CamUIProp_HDRFrameRateMode property at all.</summary>
    bool IsSupported { get; }

    /// <summary>Device-reported 60 fps+ HDR option, for the current working format (null below 60 fps).</summary>
    Fraction? HdrMaxFramerate { get; }

    /// <summary>Index of the user-requested option, or -1 when the requested value isn't in the list.</summary>
    int RequestedOptionIndex { get; }

    /// <summary>True while the device reports HDR paused by thermal protection.</summary>
    bool IsHdrPaused { get; }

    /// <summary>
    /// Current framerate being delivered. Changes every time format changes. Could be null if at boot time the feature is not supported.
    /// </summary>
    Fraction? CurrentFramerate { get; }

    /// <summary>Whether high framerate is available on the current format and stream.</summary>
    bool CanUseHdrFramerate { get; }

    /// <summary>Inline note to display under the picker, if any.</summary>
    HdrFramerateNote Note { get; }

    /// <summary>Whether Undo has a session snapshot to restore.</summary>
    bool CanUndo { get; }

    /// <summary>
    /// True when the given video format can use the device's HDR framerate option.
    /// </summary>
    bool IsHdrCapable(VideoFormat format);

    /// <summary>
    /// Load the device's supported option values for the global HDR framerate
    /// property into the shared UiProperty. Idempotent: safe to call when the
    /// device isn't connected (no-op) and safe to call again when it reconnects
    /// or the user switches devices (reloads only if the property is unloaded).
    /// </summary>
    Task EnsureInitializedAsync();

    /// <summary>
    /// Set the device's HDR framerate mode.
    /// Sends the selected option's raw image-processing setting enum value.
    /// </summary>
    Task RequestOptionAsync(int optionIndex);

    /// <summary>Re-apply the device's default HDR framerate mode option.</summary>
    Task RestoreDefaultAsync();

    /// <summary>Swap the working formats' framerates to the device's HDR option.</summary>
    void UseHdrFramerate();

    /// <summary>Restore the formats from the session's first-action snapshot and set the mode back to 30 fps or Off.</summary>
    Task UndoAsync();

    /// <summary>
    /// Hides the inline note shown under the picker. Consumers re-read Note after StateChanged.
    /// </summary>
    void DismissNote();
}
