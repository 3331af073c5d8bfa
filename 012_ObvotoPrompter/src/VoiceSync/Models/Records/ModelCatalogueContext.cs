using System.Text.Json.Serialization;

namespace Obvoto.Prompter.VoiceSync.Models.Records;

/// <summary>
/// Source-generator JSON context for the downloaded <see cref="ModelCatalogue"/>: camelCase keys
/// ("models", "executionProviders", "sizeInBytes", ...) like the local model files, with the
/// explicit names of the records ("downloadUrl", "ep", ...) kept.
/// </summary>
[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
[JsonSerializable(typeof(ModelCatalogue))]
internal partial class ModelCatalogueContext : JsonSerializerContext;
