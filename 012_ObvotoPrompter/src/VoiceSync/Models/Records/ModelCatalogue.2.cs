/*
 * Immutable records describe a local model and, optionally, the execution provider and provider
 * version it was compiled for, with short JSON names for the compiled details.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.VoiceSync.Models.Records;

internal record ModelLocalInfo(
    string Id,
    IReadOnlyList<string> Languages,
    string DisplayName,
    string Version,
    ModelExecutionProvider ExecutionProvider,
    ModelLocalCompiledInfo? Compiled = null)
{
    private readonly IReadOnlyList<string>? _unsupportedExecutionProviders;

    public IReadOnlyList<string> UnsupportedExecutionProviders
    {
        // Returns an empty list when the init accessor was never used or was given null, so
        // callers need no null check.
        get => _unsupportedExecutionProviders ?? [];
        init => _unsupportedExecutionProviders = value;
    }
}

internal record ModelLocalCompiledInfo(
    [property: JsonPropertyName("ep")] string ExecutionProviderId,
    [property: JsonPropertyName("epVersion")] string ExecutionProviderVersion);
