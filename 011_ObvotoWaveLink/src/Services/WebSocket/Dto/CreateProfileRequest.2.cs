namespace Obvoto.WaveLink.Services.WebSocket.Dto;

/// <summary>
/// Represents a request to create a profile in Wave Link.
/// </summary>
internal class CreateProfileRequest
{
		/// <summary>
		/// The notification identifier for this request.
		/// </summary>
		internal const string NotificationCreateProfileRequest = "createProfileRequested";

		/// <summary>
		/// Gets or sets type of the deck associated with this request.
		/// </summary>
		public required SdDeviceType DeviceType { get; set; }

		/// <summary>
		/// Gets or sets the names of the custom Wave Link mixes to create in the profile.
		/// </summary>
		public required string[] Mixes { get; set; }
}
