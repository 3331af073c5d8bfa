using System;
using System.Collections.Generic;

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
