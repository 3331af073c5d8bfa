using System;
using Obvoto.WaveLink.Views.Resources.Icons;

namespace Obvoto.WaveLink.Views.Resources;

/// <summary>
/// Layout checks used by the input channel icon.
/// </summary>
internal static class InputChannelIconLayout
{
	/// <summary>
	/// Returns whether the icon differs from the default input icon.
	/// </summary>
	internal static bool HasCustomIcon(Guid iconId)
		=> !IconIds.DefaultInputId.Equals(iconId);

	/// <summary>
	/// True only when the count matches exactly and the icon is the default input icon.
	/// </summary>
	internal static bool HasNonCustomIconWithCount(int collectionCount, int expectedCount, Guid iconId)
		=> collectionCount == expectedCount && !HasCustomIcon(iconId);

	/// <summary>
	/// Same as the exact check, but any count of at least the expected one passes.
	/// </summary>
	internal static bool HasNonCustomIconWithAtLeastCount(int collectionCount, int expectedCount, Guid iconId)
		=> collectionCount >= expectedCount && !HasCustomIcon(iconId);
}
