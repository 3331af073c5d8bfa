#nullable enable

namespace Obvoto.Prompter.Models.Chat;

/// <summary>
/// Current live status of a chat platform channel, including viewer count.
/// </summary>
internal record LiveStatus(bool IsLive, int ViewerCount) {

	/// <summary>
	/// A channel that isn't live.
	/// </summary>
	internal static LiveStatus Default { get; } = new(false, 0);
}
