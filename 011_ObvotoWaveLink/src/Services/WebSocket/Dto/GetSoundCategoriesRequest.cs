namespace Obvoto.WaveLink.Services.WebSocket.Dto;

/// <summary>
/// Represents a request message to get all sound categories.
/// </summary>
internal class GetSoundCategoriesRequest
{
		/// <summary>
		/// The method identifier for this request.
		/// </summary>
		internal const string Method = "getSoundCategories";
}
