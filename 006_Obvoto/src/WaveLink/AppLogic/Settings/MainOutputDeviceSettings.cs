/*
 * Identifies the main output device by its pipeline id and device type, with the type serialized
 * through WaveDeviceTypeJsonConverter.
 */
using Obvoto.WaveLink.AppLogic.Models;

namespace Obvoto.WaveLink.AppLogic.Settings;

public class MainOutputDeviceSettings
{
    [System.Text.Json.Serialization.JsonConverter(typeof(WaveDeviceTypeJsonConverter))]
    public WaveDeviceType WaveDeviceType { get; set; }

    public required string PipelineDeviceInternalId { get; init; }
}
