using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Views.Devices.Modes;

[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
[JsonSerializable(typeof(DeviceMetricsOverride))]
internal partial class DeviceMetricsOverrideContext : JsonSerializerContext
{
}
