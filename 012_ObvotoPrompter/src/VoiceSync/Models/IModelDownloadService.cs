/*
 * Contract for speech model downloads. It fetches the model catalogue and downloads a catalogue
 * entry together with its execution providers, with optional progress and cancellation. It also
 * reports installed state and version by model id, refreshes stored info for an entry, tells
 * whether an update is available and estimates the expected download size.
 */
using Obvoto.Prompter.VoiceSync.Models.Records;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Obvoto.Prompter.VoiceSync.Models;

internal interface IModelDownloadService
{
    Task<ModelCatalogue> FetchCatalogueAsync(CancellationToken cancellationToken = default);

    Task DownloadModelAsync(ModelCatalogueEntry entry, IReadOnlyList<ExecutionProviderCatalogueEntry> executionProviders, IProgress<double> progress = null, CancellationToken cancellationToken = default);

    bool IsInstalled(string modelId);

    string GetInstalledVersion(string modelId);

    void RefreshInstalledModelInfo(ModelCatalogueEntry entry);

    bool IsUpdateAvailable(ModelCatalogueEntry entry);

    Task<long> GetExpectedDownloadSizeAsync(ModelCatalogueEntry entry, IReadOnlyList<ExecutionProviderCatalogueEntry> executionProviders);
}
