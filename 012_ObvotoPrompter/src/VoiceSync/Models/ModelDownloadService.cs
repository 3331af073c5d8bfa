using System.Collections.Specialized;
using System.Net.Http.Json;
using System.Text.Json;
using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.BaseClasses.Core.Update;
using Obvoto.Prompter.VoiceSync.Models.Records;
using Microsoft.Extensions.Logging;
using Microsoft.ML.OnnxRuntime;

namespace Obvoto.Prompter.VoiceSync.Models;

/// <summary>
/// Installs speech models from the online catalogue: fetches the catalogue, downloads and
/// checksum-verifies a model, adds a compiled variant with its execution provider when the machine
/// can run it, and swaps the install so a failure restores the previous copy.
/// </summary>
internal sealed class ModelDownloadService : IModelDownloadService
{
    private IExecutionProviderInstallService _executionProviderInstallService;
    private IOrtEnvironmentService _ortEnvironmentService;
    private IVoiceSyncConfiguration _config;

    private const string _appVersionKey = "appVersion";
    private const string _modelLanguageKey = "appLanguage";
    private const string _flattenKey = "flatten";
    private readonly HttpClient _httpClient;
    private readonly IUpdateUrlProvider _updateUrlProvider;
    private readonly System.IO.Abstractions.IFileSystem _fileSystem;
    private readonly ILogger<ModelDownloadService> _logger;

    public ModelDownloadService(HttpClient httpClient, IUpdateUrlProvider updateUrlProvider,
        IExecutionProviderInstallService executionProviderInstallService, IOrtEnvironmentService ortEnvironmentService,
        IVoiceSyncConfiguration config, System.IO.Abstractions.IFileSystem fileSystem,
        ILogger<ModelDownloadService> logger)
    {
        _executionProviderInstallService = executionProviderInstallService;
        _ortEnvironmentService = ortEnvironmentService;
        _config = config;
        _httpClient = httpClient;
        _updateUrlProvider = updateUrlProvider;
        _fileSystem = fileSystem;
        _logger = logger;
    }

    public async Task<ModelCatalogue> FetchCatalogueAsync(CancellationToken cancellationToken = default)
    {
        using var response = await _httpClient.GetAsync(BuildRequestUri(), cancellationToken);
        response.EnsureSuccessStatusCode();

        var stream = await response.Content.ReadAsStreamAsync(cancellationToken);
        await using (stream.ConfigureAwait(false))
            return await System.Text.Json.JsonSerializer.DeserializeAsync(stream, ModelCatalogueContext.Default.ModelCatalogue,
                cancellationToken).ConfigureAwait(false) ??
                   throw new InvalidOperationException("Catalogue response was empty.");
    }

    private Uri GetModelUri()
    {
        return _updateUrlProvider.ModelUpdateUri;
    }

    private Uri BuildRequestUri(string langKey = "")
    {
        var uriBuilder = new UriBuilder(GetModelUri());
        // Parse existing query (empty -> NameValueCollection with no entries)
        NameValueCollection query = System.Web.HttpUtility.ParseQueryString(string.Empty);
        query.Add(_appVersionKey, _config.AppConfig.ExeVersion.ToString());
        query.Add(_flattenKey, "true");
        
        if (!string.IsNullOrEmpty(langKey))
        {
            query.Add(_modelLanguageKey, langKey);
        }

        // Build the final query string
        uriBuilder.Query = query.ToString();

        // Get the complete URL
        return uriBuilder.Uri;
    }

    public async Task DownloadModelAsync(ModelCatalogueEntry entry,
        IReadOnlyList<ExecutionProviderCatalogueEntry> executionProviders,
        IProgress<double>? progress = null, CancellationToken cancellationToken = default)
    {
        if (string.IsNullOrEmpty(entry.RemoteUrl))
            throw new InvalidOperationException($"No download available for model '{entry.Id}'.");

        // Pick the local hardware best's compiled variant (if any), but only when we can actually
        // provision its execution provider. On any setup failure we fall back to the generic model.
        CompiledDownloadPlan? compiledPlan = SelectCompiledArtifact(entry, executionProviders);
        if (compiledPlan is not null && !await TryIsExecutionProviderEligibleAsync(compiledPlan.ExecutionProvider, entry.Id))
            compiledPlan = null;

        // An execution provider that is already installed at this version costs no download, so it
        // gets no slice of the progress bar.
        var epBytes = compiledPlan is not null && !_executionProviderInstallService.IsInstalled(compiledPlan.ExecutionProvider.Id, compiledPlan.ExecutionProvider.Version)
            ? compiledPlan.ExecutionProvider.SizeInBytes
            : 0L;
        // Clamped to at least one byte so totalBytes is never zero and the share divisions below
        // stay finite when the catalogue reports a size of 0.
        var baseBytes = Math.Max(entry.SizeInBytes, 1L);
        var compiledBytes = compiledPlan?.Artifact.SizeInBytes ?? 0L;
        // Example: 20 MB provider, 100 MB base and 30 MB compiled give a total of 150 MB, so the
        // provider fills 0..0.133, the base fills 0.133..0.8 and the compiled part fills 0.8..1.
        var totalBytes = (double)(epBytes + baseBytes + compiledBytes);

        // The execution provider is provisioned (and sha-verified) first so an EP failure never
        // leaves a grown prompter-data tree behind.
        var epShare = epBytes / totalBytes;
        // On failure the compiled plan is dropped, but epShare stays reserved in the bar, so base
        // progress starts after the provider's slice even when nothing was installed.
        if (compiledPlan is not null && !await TryEnsureExecutionProviderAsync(compiledPlan.ExecutionProvider, entry.Id,
                SliceProgress(progress, 0, epShare), cancellationToken))
            compiledPlan = null;

        // Split the 0..1 progress range between the base download, the compiled download, and an
        // installed execution provider.
        var compiledShare = compiledPlan is null ? 0 : compiledBytes / totalBytes;
        // Whatever the provider and compiled parts don't claim goes to the base download, so the
        // three slices always add up to 1.
        var baseShare = 1 - epShare - compiledShare;
        var zipPath = _fileSystem.Path.Combine(_config.ModelTempDirectory, $"voicesync-{entry.Id}.zip");
        var compiledZipPath = _fileSystem.Path.Combine(_config.ModelTempDirectory, $"voicesync-{entry.Id}-compiled.zip");
        var modelDirectory = _fileSystem.Path.Combine(_config.ModelDirectory, entry.Id);
        var stagingDirectory = _fileSystem.Path.Combine(_config.ModelStagingDirectory, entry.Id);
        var backupDirectory = stagingDirectory + ".backup";

        try
        {
            _logger.LogInformation("Downloading model {ModelId} v{Version} from {Url}", entry.Id, entry.Version, entry.RemoteUrl);

            await Task.Run(async () =>
            {
                _fileSystem.Directory.CreateDirectory(_config.ModelDirectory);
                _fileSystem.Directory.CreateDirectory(_config.ModelTempDirectory);
                _fileSystem.Directory.CreateDirectory(_config.ModelStagingDirectory);
                // Leftovers from an interrupted earlier run are cleared first, because extracting
                // into an existing staging folder or moving onto an existing backup folder would
                // fail.
                DeleteDirectoryIfExists(stagingDirectory);
                DeleteDirectoryIfExists(backupDirectory);

                await using (var zipStream = _fileSystem.File.Create(zipPath))
                    await _httpClient.DownloadFileAsync(new Uri(entry.RemoteUrl), zipStream,
                        SliceProgress(progress, epShare, baseShare), cancellationToken);

                // Verified before extraction, so a corrupt or tampered archive never reaches the
                // staging folder.
                ChecksumVerification.VerifySha256(_fileSystem, zipPath, entry.Sha256);

                System.IO.Compression.ZipFile.ExtractToDirectory(zipPath, stagingDirectory);

                // A failed compiled download is not fatal: the generic model still works, the app
                // just loses the EP-specific performance path until the next registry update.
                ModelLocalCompiledInfo? installedCompiledInfo = compiledPlan is null
                    ? null
                    : await TryDownloadCompiledArtifactAsync(compiledPlan.Artifact, entry.Id, compiledZipPath, stagingDirectory,
                        SliceProgress(progress, epShare + baseShare, compiledShare), cancellationToken);

                // The info file is written last into staging; IsInstalled checks for this file, so
                // a folder without it never counts as an installed model.
                var localInfo = new ModelLocalInfo(entry.Id, entry.Languages, entry.Name, entry.Version, entry.ExecutionProvider,
                    installedCompiledInfo)
                {
                    UnsupportedExecutionProviders = entry.UnsupportedExecutionProviders
                };
                var localInfoJson = JsonSerializer.Serialize(localInfo, ModelLocalInfoContext.Default.ModelLocalInfo);
                await _fileSystem.File.WriteAllTextAsync(
                    _fileSystem.Path.Combine(stagingDirectory, _config.ModelInfoFileName), localInfoJson, cancellationToken);

                // Swap only after the whole payload is on disk, so a failed download can't delete an
                // installed model.
                if (_fileSystem.Directory.Exists(modelDirectory))
                    _fileSystem.Directory.Move(modelDirectory, backupDirectory);
                // If this move fails after the old model was moved aside, the catch block moves
                // the backup back into place.
                _fileSystem.Directory.Move(stagingDirectory, modelDirectory);
                DeleteDirectoryIfExists(backupDirectory);
            }, cancellationToken).ConfigureAwait(false);

            // Reported only after the swap, so the caller sees 1 only once the model is in place.
            progress?.Report(1);
            _logger.LogInformation("Model {ModelId} v{Version} installed to {Directory}", entry.Id, entry.Version, modelDirectory);
        }
        catch
        {
            // Never leave an installed model missing its model-info.json: if a previous
            // installation was replaced before the failure, put it back.
            if (!_fileSystem.Directory.Exists(modelDirectory) && _fileSystem.Directory.Exists(backupDirectory))
                _fileSystem.Directory.Move(backupDirectory, modelDirectory);
            // Staging is deleted on every failure path, but the backup only when the swap
            // completed, so a restore is always still possible.
            DeleteDirectoryIfExists(stagingDirectory);
            throw;
        }
        finally
        {
            // The zip files are temporary in both success and failure; the compiled zip may never
            // have been created.
            if (_fileSystem.File.Exists(zipPath))
                _fileSystem.File.Delete(zipPath);
            if (_fileSystem.File.Exists(compiledZipPath))
                _fileSystem.File.Delete(compiledZipPath);
        }
    }

    /// Returns the model download size plus the local hardware's best execution provider and its
    /// compiled variant (when one is published) -- the size the caller should show before
    /// committing to the download.
    public async Task<long> GetExpectedDownloadSizeAsync(ModelCatalogueEntry entry,
        IReadOnlyList<ExecutionProviderCatalogueEntry> executionProviders)
    {
        var size = entry.SizeInBytes;
        CompiledDownloadPlan? compiledPlan = SelectCompiledArtifact(entry, executionProviders);
        if (compiledPlan is null)
            return size;

        try
        {
            // Mirrors the eligibility and availability checks of the download, so the estimate
            // includes the compiled part only when the download would fetch it.
            if (!await _executionProviderInstallService.IsEligibleAsync(compiledPlan.ExecutionProvider))
                return size;

            ExecutionProviderLocalInfo? installedInfo = _executionProviderInstallService.GetInstalledInfo(compiledPlan.ExecutionProvider.Id);
            if (installedInfo is not null && !_ortEnvironmentService.IsExecutionProviderAvailable(installedInfo.RegistrationName))
                return size;

            size += compiledPlan.Artifact.SizeInBytes;
            if (!_executionProviderInstallService.IsInstalled(compiledPlan.ExecutionProvider.Id, compiledPlan.ExecutionProvider.Version))
                size += compiledPlan.ExecutionProvider.SizeInBytes;
            return size;
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to determine the expected download size for {ModelId}", entry.Id);
            return size;
        }
    }

    /// Returns the execution provider and the compiled artifact to download for the local hardware
    /// best, or null when the model has no compiled variant built for that provider.
    private static CompiledDownloadPlan? SelectCompiledArtifact(ModelCatalogueEntry entry,
        IReadOnlyList<ExecutionProviderCatalogueEntry> executionProviders)
    {
        // The first artifact whose provider id and version both match a catalogue provider wins,
        // so the order of entry.Compiled sets the preference.
        foreach (ModelCompiledArtifact artifact in entry.Compiled)
        {
            ExecutionProviderCatalogueEntry? executionProvider = executionProviders
                .FirstOrDefault(ep => ep.Id == artifact.ExecutionProviderId && ep.Version == artifact.ExecutionProviderVersion);
            if (executionProvider is not null)
                return new CompiledDownloadPlan(artifact, executionProvider);
        }
        return null;
    }

    /// Best execution provider and compiled artifact to download.
    private sealed record CompiledDownloadPlan(ModelCompiledArtifact Artifact, ExecutionProviderCatalogueEntry ExecutionProvider);

    private async Task<bool> TryIsExecutionProviderEligibleAsync(ExecutionProviderCatalogueEntry executionProvider, string modelId)
    {
        try
        {
            // Any exception, cancellation included, turns into "not eligible" so the model still
            // installs in its generic form.
            return await _executionProviderInstallService.IsEligibleAsync(executionProvider);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Execution provider {EpId} eligibility check failed; installing model {ModelId} without the compiled variant",
                executionProvider.Id, modelId);
            return false;
        }
    }

    /// True when the provider is present and can be linked, false when the install fails.
    private async Task<bool> TryEnsureExecutionProviderAsync(ExecutionProviderCatalogueEntry executionProvider, string modelId,
        IProgress<double>? progress, CancellationToken cancellationToken)
    {
        try
        {
            await _executionProviderInstallService.EnsureInstalledAsync(executionProvider, progress, cancellationToken);
            // Installing alone is not enough: the provider must also register with ONNX Runtime,
            // or the compiled model could not be loaded.
            return _ortEnvironmentService.IsExecutionProviderAvailable(executionProvider.RegistrationName);
        }
        catch (OperationCanceledException)
        {
            throw;
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Execution provider {EpId} setup failed; installing model {ModelId} without the compiled variant",
                executionProvider.Id, modelId);
            return false;
        }
    }

    /// Downloads and verifies one compiled artifact, extracting it into the model folder. The
    /// caller owns the progress slice.
    /// Returns null (no compiled variant installed) when the download fails.
    private async Task<ModelLocalCompiledInfo?> TryDownloadCompiledArtifactAsync(ModelCompiledArtifact artifact, string modelId,
        string compiledZipPath, string stagingDirectory, IProgress<double>? progress, CancellationToken cancellationToken)
    {
        try
        {
            _logger.LogInformation("Downloading compiled model {ModelId} for {EpId} v{EpVersion} from {Url}",
                modelId, artifact.ExecutionProviderId, artifact.ExecutionProviderVersion, artifact.RemoteUrl);

            await using (var zipStream = _fileSystem.File.Create(compiledZipPath))
                await _httpClient.DownloadFileAsync(new Uri(artifact.RemoteUrl), zipStream, progress, cancellationToken);

            ChecksumVerification.VerifySha256(_fileSystem, compiledZipPath, artifact.Sha256);
            // Extracted into the same staging folder as the base model, so the compiled files are
            // swapped in together with it.
            System.IO.Compression.ZipFile.ExtractToDirectory(compiledZipPath, stagingDirectory);
            return new ModelLocalCompiledInfo(artifact.ExecutionProviderId, artifact.ExecutionProviderVersion);
        }
        catch (OperationCanceledException)
        {
            throw;
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Compiled model download failed for {ModelId}; installing without the compiled variant", modelId);
            return null;
        }
    }

    /// Projects a 0..1 progress report onto the [offset, offset + share] slice of a combined
    /// progress range, so the base and compiled downloads fill one bar together.
    private static IProgress<double>? SliceProgress(IProgress<double>? progress, double offset, double share)
    {
        // No slice for a zero share, so a skipped part never reports progress.
        return progress is null || share <= 0 ? null : new SlicedProgress(progress, offset, share);
    }

    private sealed class SlicedProgress(IProgress<double> inner, double offset, double share) : IProgress<double>
    {
        /// <summary>
        /// Example: with offset 0.2 and share 0.5, a report of 0.6 becomes 0.5.
        /// </summary>
        public void Report(double value) => inner.Report(offset + value * share);
    }

    private void DeleteDirectoryIfExists(string path)
    {
        if (_fileSystem.Directory.Exists(path))
            _fileSystem.Directory.Delete(path, recursive: true);
    }

    public bool IsInstalled(string modelId)
        => _fileSystem.File.Exists(_fileSystem.Path.Combine(_config.ModelDirectory, modelId, _config.ModelInfoFileName));

    public string? GetInstalledVersion(string modelId) => ReadLocalInfo(modelId)?.Version;

    public void RefreshInstalledModelInfo(ModelCatalogueEntry entry)
    {
        // Only rewrite when the installed copy matches the served model exactly; on a version
        // mismatch IsUpdateAvailable already reports it and the reinstall writes a fresh file.
        if (string.IsNullOrEmpty(entry.RemoteUrl))
            return;
        var localInfo = ReadLocalInfo(entry.Id);
        // Only a matching version is patched; a different version is already reported by
        // IsUpdateAvailable and is rewritten on reinstall.
        if (localInfo is null || VersionsDiffer(localInfo.Version, entry.Version))
            return;

        // Compared as sets, so a change of order or duplicates alone does not cause a rewrite.
        if (localInfo.UnsupportedExecutionProviders
            .ToHashSet(StringComparer.Ordinal)
            .SetEquals(entry.UnsupportedExecutionProviders))
            return;
        
        var localInfoPath = _fileSystem.Path.Combine(_config.ModelDirectory, entry.Id, _config.ModelInfoFileName);
        // Failing to write is only logged, and the old info stays in place.
        try
        {
            var refreshed = localInfo with { UnsupportedExecutionProviders = entry.UnsupportedExecutionProviders };
            _fileSystem.File.WriteAllText(localInfoPath,
                JsonSerializer.Serialize(refreshed, ModelLocalInfoContext.Default.ModelLocalInfo));
            _logger.LogInformation(
                "Refreshed unsupported execution providers of installed model {ModelId} v{Version}: [{ExecutionProviders}]",
                entry.Id, entry.Version, string.Join(", ", entry.UnsupportedExecutionProviders));
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to refresh model-info.json for {ModelId}", entry.Id);
        }
    }

    private ModelLocalInfo? ReadLocalInfo(string modelId)
    {
        var path = _fileSystem.Path.Combine(_config.ModelDirectory, modelId, _config.ModelInfoFileName);
        if (!_fileSystem.File.Exists(path))
            return null;
        try
        {
            // An unreadable or malformed file is treated as having no info rather than failing the
            // caller.
            return JsonSerializer.Deserialize(_fileSystem.File.ReadAllText(path), ModelLocalInfoContext.Default.ModelLocalInfo);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to read model-info.json for {ModelId}", modelId);
            return null;
        }
    }

    /// Whether an update is available for the given catalogue entry. The version comparison is
    /// exact equality rather than an ordering: the registry's latest_version is authoritative,
    /// whether that is a move to a release or a deliberate downgrade.
    public bool IsUpdateAvailable(ModelCatalogueEntry entry)
    {
        // Models that are not installed, or have no download, never count as updatable.
        if (string.IsNullOrEmpty(entry.RemoteUrl) || !IsInstalled(entry.Id))
            return false;

        // Any difference counts, a downgrade included, since the catalogue version is treated as
        // the one that counts.
        if (VersionsDiffer(GetInstalledVersion(entry.Id), entry.Version))
            return true;

        return IsCompiledArtifactMissing(entry);
    }

    /// True when compiled artifacts exist, the execution provider that applies to this machine is
    /// already provisioned, and the installed model was not built with it: it shipped without the
    /// compiled variant, or before this machine's execution provider was provisioned.
    private bool IsCompiledArtifactMissing(ModelCatalogueEntry entry)
    {
        if (entry.Compiled.Count == 0)
            return false;

        ModelLocalCompiledInfo? installedCompiled = ReadLocalInfo(entry.Id)?.Compiled;
        var anyApplicable = false;
        foreach (ModelCompiledArtifact artifact in entry.Compiled)
        {
            ExecutionProviderLocalInfo? executionProvider = _executionProviderInstallService.GetInstalledInfo(artifact.ExecutionProviderId);
            // Only providers that are installed and registered here are considered, so an install
            // from before the provider was set up can be flagged for a reinstall.
            if (executionProvider is null || !_ortEnvironmentService.IsExecutionProviderAvailable(executionProvider.RegistrationName))
                continue;

            if (installedCompiled is not null
                && installedCompiled.ExecutionProviderId == artifact.ExecutionProviderId
                && installedCompiled.ExecutionProviderVersion == artifact.ExecutionProviderVersion)
                return false;
            anyApplicable = true;
        }
        return anyApplicable;
    }

    private static bool VersionsDiffer(string? installedVersion, string remoteVersion)
        => !string.Equals(installedVersion, remoteVersion, StringComparison.OrdinalIgnoreCase);
}
