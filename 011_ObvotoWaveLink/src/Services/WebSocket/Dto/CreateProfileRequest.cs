/*
 * Carries the device type and mix list used to create a profile; deserialization fails if either
 * JSON property is missing.
 */
namespace Obvoto.WaveLink.Services.WebSocket.Dto
{
    using System.Text.Json.Serialization;

    using Models.Devices;

    public sealed class CreateProfileRequest
    {
        [JsonRequired]
        public required SdDeviceType DeviceType { get; set; }

        /// <summary>
        /// Array items themselves may be null.
        /// </summary>
        [JsonRequired]
        public required string?[] Mixes { get; set; }
    }
}
