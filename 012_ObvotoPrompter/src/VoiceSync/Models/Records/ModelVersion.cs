using System.Text.Json.Serialization;

namespace Obvoto.Prompter.VoiceSync.Models.Records;

/// <summary>
/// Internal representation of a model version entry.
/// </summary>
internal record ModelVersion(
    [property: JsonPropertyName("version")] string Version,
    [property: JsonPropertyName("downloadUrl")] string RemoteUrl,
    [property: JsonPropertyName("sha256")] string Sha256,
    [property: JsonPropertyName("sizeInBytes")] long SizeInBytes
);
