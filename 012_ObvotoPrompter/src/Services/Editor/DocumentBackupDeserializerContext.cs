using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Services.Editor
{
    [JsonSourceGenerationOptions(GenerationMode = JsonSourceGenerationMode.Metadata, NumberHandling = JsonNumberHandling.AllowReadingFromString, UseStringEnumConverter = true)]
    [JsonSerializable(typeof(global::Obvoto.Prompter.Controller.SerializerContext.NotificationEnvelope<global::Obvoto.Prompter.Services.Editor.DocumentBackup>))]
    internal partial class DocumentBackupDeserializerContext : JsonSerializerContext
    {
    }
}
