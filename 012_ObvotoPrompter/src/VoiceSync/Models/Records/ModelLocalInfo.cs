/*
 * Describes a locally stored model and its optional compiled-build details, and provides a
 * source-generated System.Text.Json context that writes them as indented camelCase JSON.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.VoiceSync.Models.Records;

internal record ModelLocalInfo(string Id,
    IReadOnlyList<string> Languages,
    string DisplayName,
    string Version,
    ModelExecutionProvider ExecutionProvider,
    ModelLocalCompiledInfo? Compiled = null)
{
    /// <summary>
    /// Starts as an empty list, so JSON that lacks this property still gives a non-null list.
    /// </summary>
    public IReadOnlyList<string> UnsupportedExecutionProviders { get; init; } = [];
}

/// <summary>
/// These explicit JSON names take precedence over the context's camelCase policy.
/// </summary>
internal record ModelLocalCompiledInfo(
    [property: JsonPropertyName("ep")] string ExecutionProviderId,
    [property: JsonPropertyName("epVersion")] string ExecutionProviderVersion
);

[JsonSerializable(typeof(ModelLocalInfo))]
[JsonSourceGenerationOptions(
    WriteIndented = true,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase
)]
internal partial class ModelLocalInfoContext : JsonSerializerContext;
