using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.VoiceSync.Models.Records;

/// <summary>
/// Defines which embedding models VoiceSync supports and where to download each one.
/// </summary>
internal record ModelCatalogue
{
    /// <summary>Embedding-model entries offered to the user.</summary>
    public required IReadOnlyList<ModelCatalogueEntry> Models { get; init; }

    /// <summary>
    /// Driver-dependent execution providers offered to the user. Optional: when not set,
    /// an empty list is returned.
    /// </summary>
    public IReadOnlyList<ExecutionProviderCatalogueEntry> ExecutionProviders { get => field ?? Array.Empty<ExecutionProviderCatalogueEntry>(); init; }
}

/// <summary>
/// Catalogue JSON names the download location "downloadUrl"; it binds to RemoteUrl through the
/// attribute, so renaming the property alone leaves the JSON key intact.
/// </summary>
internal record ModelCatalogueEntry(
    string Id,
    string Name,
    string Type,
    IReadOnlyList<string> Languages,
    string Version,
    [property: JsonPropertyName("downloadUrl")] string RemoteUrl,
    string Sha256,
    long SizeInBytes,
    ModelExecutionProvider ExecutionProvider)
{
    /// <summary>
    /// Backing field stays null when the JSON omits "compiled" or sets it to null; the getter turns
    /// that into an empty list, so callers never need a null check.
    /// </summary>
    private readonly IReadOnlyList<ModelCompiledArtifact>? _compiled;
    private readonly IReadOnlyList<string>? _unsupportedExecutionProviders;

    public IReadOnlyList<ModelCompiledArtifact> Compiled
    {
        get => _compiled ?? [];
        init => _compiled = value;
    }

    public IReadOnlyList<string> UnsupportedExecutionProviders
    {
        get => _unsupportedExecutionProviders ?? [];
        init => _unsupportedExecutionProviders = value;
    }
}

/// <summary>
/// A prebuilt variant is tied to one execution provider id and version, with its own checksum and
/// size, separate from the base model's.
/// </summary>
internal record ModelCompiledArtifact(
    [property: JsonPropertyName("ep")] string ExecutionProviderId,
    [property: JsonPropertyName("epVersion")] string ExecutionProviderVersion,
    [property: JsonPropertyName("downloadUrl")] string RemoteUrl,
    string Sha256,
    long SizeInBytes);
