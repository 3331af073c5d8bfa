namespace Obvoto.WaveLink.Services.WebSocket.Dto;

/// <summary>
/// Represents a sound category available in Wave Link.
/// </summary>
internal class SoundCategory
{
		/// <summary>
		/// Gets or sets the unique identifier of the category.
		/// </summary>
		public required string Id { get; set; }

		/// <summary>
		/// Gets or sets the display name of the category.
		/// </summary>
		public required string Name { get; set; }
}

/// <summary>
/// Represents the response from a getSoundCategories request.
/// </summary>
internal class GetSoundCategoriesResponse
{
		/// <summary>
		/// Notification identifier Wave Link sends each time the set of sound categories changes
		/// (a category is added, removed, or renamed). Also sent once as the initial response to a
		/// <c>getSoundCategories</c> request.
		/// </summary>
		internal const string NotificationSoundCategoriesChanged = "soundCategoriesChanged";

		/// <summary>
		/// Gets or sets the collection of categories.
		/// </summary>
		public required SoundCategory[] Categories { get; set; }
}
