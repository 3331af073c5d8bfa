using System.Text.Json.Serialization;

namespace Obvoto.Prompter.VoiceSync.Models.Records;

/// <summary>
/// Source-generator JSON context for <see cref="ExecutionProviderLocalInfo"/>.
/// The record is built through its constructor, which the generator handles natively.
/// </summary>
[JsonSourceGenerationOptions(WriteIndented = true, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
[JsonSerializable(typeof(ExecutionProviderLocalInfo))]
internal partial class ExecutionProviderLocalInfoContext : JsonSerializerContext;
