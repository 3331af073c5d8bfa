using Microsoft.UI;
using Windows.Foundation;

namespace Obvoto.Prompter.Services;

/// <summary>
/// Represents information about a display area.
/// </summary>
/// <param name="DisplayDeviceId">The stable display device identifier.</param>
/// <param name="IsPrimary">Indicates if the display is primary.</param>
/// <param name="WorkingArea">The working area of the display.</param>
/// <param name="MonitorBounds">The monitor bounds of the display.</param>
/// <param name="Name">The name of the display.</param>
/// <param name="DisplayId">The display ID of the display.</param>
/// <param name="SzDevice">The monitor device identifier.</param>
public record DisplayAreaInfo(string DisplayDeviceId, bool IsPrimary, Rect WorkingArea, Rect MonitorBounds, string Name, DisplayId DisplayId, string SzDevice)
{
    /// <summary>
    /// <see langword="true" /> if this display has a stable identity.
    /// </summary>
    public bool HasIdentity()
        => !string.IsNullOrEmpty(DisplayDeviceId) || !string.IsNullOrEmpty(SzDevice);

    /// <summary>
    /// Determines whether the specified display identity belongs to this display.
    /// </summary>
    /// <param name="identity">The display device identifier to compare.</param>
    /// <returns><see langword="true" /> if the display matches the specified identity.</returns>
    public bool MatchesIdentity(string? identity) =>
        !string.IsNullOrWhiteSpace(identity) && (
            string.Equals(DisplayDeviceId, identity, StringComparison.OrdinalIgnoreCase) ||
            string.Equals(SzDevice, identity, StringComparison.OrdinalIgnoreCase)
        );

    /// <summary>
    /// Determines whether this display represents the same physical display as another display info instance.
    /// </summary>
    /// <param name="other">The display to compare with.</param>
    /// <returns><see langword="true" /> if both values point to the same physical display.</returns>
    public bool IsSameDisplay(DisplayAreaInfo? other) => other is not null &&
        (MatchesIdentity(other.DisplayDeviceId) || MatchesIdentity(other.SzDevice));

    /// <summary>
    /// Gets the default display area info.
    /// </summary>
    public static DisplayAreaInfo Default { get; } =
        new(string.Empty, false, new Rect(0, 0, 800, 600), new Rect(0, 0, 800, 600), string.Empty, default, string.Empty);
}
