namespace Obvoto.WaveLink.Services.WebSocket.Dto;

/// <summary>
/// Represents a request to play or stop a random sound. If any sounds are currently playing,
/// this request will stop all playback; otherwise, it will start playing a random sound.
/// </summary>
internal class TriggerRandomSoundRequest
{
		/// <summary>
		/// The method identifier for this request.
		/// </summary>
		internal const string Method = "triggerRandomSound";

		/// <summary>
		/// Scope values for random sound requests.
		/// </summary>
		internal const string ScopeAll = "all";
		/// <summary>
		/// Only this scope reads CategoryId. With the other scopes it stays null and is dropped
		/// from the payload by WhenWritingNull.
		/// </summary>
		internal const string ScopeCategory = "category";
		/// <summary>
		/// This covers sounds whose CategoryId is null.
		/// </summary>
		internal const string ScopeUncategorized = "uncategorized";

		/// <summary>
		/// Gets or sets the scope for random sound selection: "all", "category", or "uncategorized".
		/// </summary>
		public required string Scope { get; set; }

		/// <summary>
		/// Gets or sets the category ID for category-scoped random sounds.
		/// </summary>
		public string? CategoryId { get; set; }
}
