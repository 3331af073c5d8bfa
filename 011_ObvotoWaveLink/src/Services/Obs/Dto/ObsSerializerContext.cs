/*
 * Provides compile-time System.Text.Json metadata for the OBS DTO types, the scene-reference list
 * and the string-to-bool dictionary, so they can be serialized and deserialized without runtime
 * reflection. The generator fills in this empty partial class, and every listed type shares the
 * options on the attribute below.
 */
namespace Obvoto.WaveLink.Services.Obs.Dto
{
    // Output is indented and uses camelCase property names, so a property named SceneName is
    // written as "sceneName". Properties holding null are left out when writing. Any new root type
    // must get its own JsonSerializable entry here.
    [global::System.Text.Json.Serialization.JsonSourceGenerationOptionsAttribute(WriteIndented = true, PropertyNamingPolicy = global::System.Text.Json.Serialization.JsonKnownNamingPolicy.CamelCase, DefaultIgnoreCondition = global::System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull)]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.WaveLink.Services.Obs.Dto.ObsBackupFile))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.WaveLink.Services.Obs.Dto.ObsBackupChangeKeyPayload))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.WaveLink.Services.Obs.Dto.ObsSlotResult))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.WaveLink.Services.Obs.Dto.ObsMixerSource))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.WaveLink.Services.Obs.Dto.ObsSceneRef))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Obvoto.WaveLink.Services.Obs.Dto.ObsSceneRef>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.WaveLink.Services.Obs.Dto.ObsDeviceItem))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.WaveLink.Services.Obs.Dto.ObsWebSocketConfigJson))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.Dictionary<string, bool>))]
    internal partial class ObsSerializerContext : global::System.Text.Json.Serialization.JsonSerializerContext
    {
    }
}
