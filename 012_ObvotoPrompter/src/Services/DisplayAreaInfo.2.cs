using Microsoft.UI;
using Windows.Foundation;

namespace Obvoto.Prompter.Services;

/// <summary>
/// Contains information about a display area.
/// </summary>
/// <param name="DisplayDeviceId">The display device ID.</param>
/// <param name="IsPrimary">A value that indicates whether the display is the primary display.</param>
/// <param name="WorkingArea">The visible working area of the display.</param>
/// <param name="MonitorBounds">The complete bounds of the monitor.</param>
/// <param name="Name">The display name.</param>
/// <param name="DisplayId">The native display identifier, when available.</param>
/// <param name="SzDevice">The Win32 device name when available.</param>
/// <param name="IsDuplicated">A value indicating whether the display is one of multiple monitors mirroring the same content.</param>
public record DisplayAreaInfo(string DisplayDeviceId, bool IsPrimary, Rect WorkingArea, Rect MonitorBounds, string Name, DisplayId DisplayId, string SzDevice, bool IsDuplicated)
{
	/// <summary>
	/// Gets the default instance.
	/// </summary>
	public static DisplayAreaInfo Default { get; } = new(string.Empty, false, new Rect(0, 0, 800, 600), new Rect(0, 0, 800, 600), string.Empty, default(DisplayId), string.Empty, false);

	/// <summary>
	/// Returns whether this display has a usable identifier for persistence and matching.
	/// </summary>
	public bool HasIdentity()
		=> !string.IsNullOrEmpty(DisplayDeviceId) || !string.IsNullOrEmpty(SzDevice);

	/// <summary>
	/// Returns whether this display is suitable as an unambiguous target for the prompter.
	/// </summary>
	public bool IsUsableForPrompter()
		=> HasIdentity() && !IsDuplicated;

	/// <summary>
	/// Returns whether this display matches either the WinRT display device ID or native device name.
	/// </summary>
	public bool MatchesIdentity(string? identity)
	{
		// Blank or whitespace identities never match, so two displays that both lack an ID or
		// device name are not treated as the same monitor.
		if (string.IsNullOrWhiteSpace(identity))
		{
			return false;
		}

		// Either identifier may match: the WinRT device ID or the Win32 device name, compared
		// case-insensitively.
		return string.Equals(DisplayDeviceId, identity, StringComparison.OrdinalIgnoreCase)
			|| string.Equals(SzDevice, identity, StringComparison.OrdinalIgnoreCase);
	}

	/// <summary>
	/// Returns whether another display descriptor refers to the same physical target.
	/// </summary>
	public bool IsSameDisplay(DisplayAreaInfo other)
		=> other is not null && (MatchesIdentity(other.DisplayDeviceId) || MatchesIdentity(other.SzDevice));

	/// <summary>
	/// Returns whether the cached display instance ID matches another descriptor.
	/// </summary>
	public bool HasSameDisplayDeviceId(DisplayAreaInfo? other)
		=> other is not null
			&& !string.IsNullOrWhiteSpace(DisplayDeviceId)
			&& !string.IsNullOrWhiteSpace(other.DisplayDeviceId)
			&& string.Equals(DisplayDeviceId, other.DisplayDeviceId, StringComparison.OrdinalIgnoreCase);

	/// <summary>
	/// Returns whether two descriptors represent the same physical display geometry and role.
	/// Native device names are intentionally excluded because they can be reassigned after
	/// reconnect or 2D/3D desktop transitions while the physical monitor geometry is unchanged.
	/// </summary>
	public bool HasSameGeometry(DisplayAreaInfo? other)
		=> other is not null
			&& MonitorBounds.Equals(other.MonitorBounds)
			&& WorkingArea.Equals(other.WorkingArea)
			&& IsDuplicated == other.IsDuplicated;
}
