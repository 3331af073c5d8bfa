namespace Obvoto.BaseClasses.Core.DeviceUpdate
{
    using System.Text.Json.Serialization;

    [JsonSourceGenerationOptions(WriteIndented = true, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull)]
    [JsonSerializable(typeof(UpdateJsonModel))]
    [JsonSerializable(typeof(AppDeviceDetails))]
    [JsonSerializable(typeof(HardwareDeviceDetails))]
    [JsonSerializable(typeof(DeviceId))]
    [JsonSerializable(typeof(DriverDetails))]
    [JsonSerializable(typeof(FirmwareDetails))]
    [JsonSerializable(typeof(FirmwareVersionDetails))]
    internal partial class DeviceUpdateSourceGenerationContext : JsonSerializerContext
    {
    }
}
