using Obvoto.Prompter.Rendering;

namespace Obvoto.Prompter.Datatypes.Records;

/// <summary>
/// Settings for the prompter overlay rendering.
/// </summary>
/// <param name="IsEnabled">Whether the overlay is enabled.</param>
/// <param name="ShowTimer">Whether the timer (clock) is shown on the overlay.</param>
/// <param name="ShowProgress">Whether the script progress bar is shown on the overlay.</param>
/// <param name="Position">The position (corner) of the overlay on the stage image.</param>
/// <param name="ShowToc">Whether the table of contents (bookmarks) are shown on the overlay.</param>
internal record OverlaySettings(
    bool IsEnabled,
    bool ShowTimer,
    bool ShowProgress,
    PrompterOverlayPosition Position,
    bool ShowToc)
{
    /// <summary>
    /// Gets the default settings.
    /// </summary>
    public static OverlaySettings Default => new(
        true,
        true,
        true,
        PrompterOverlayPosition.TopCenter,
        false);
}
