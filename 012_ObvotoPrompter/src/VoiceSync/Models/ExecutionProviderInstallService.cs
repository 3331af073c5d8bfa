/*
 * Downloads, verifies and installs execution-provider plugin payloads, and reports which installed
 * versions are on disk. EnsureInstalledAsync runs installs one at a time and skips any entry whose
 * info file already exists. Otherwise it runs InstallAsync and then asks the ORT environment
 * service to refresh its providers. InstallAsync downloads the zip, checks its SHA-256, extracts
 * it into staging, writes the info JSON there, and moves staging into
 * ExecutionProviderDirectory/<id>/<version>. The info file marks a finished install: IsInstalled
 * tests for it, and GetInstalledInfo reads the highest-ordered version folder that has a readable
 * one.
 */
#nullable enable

using System.IO.Abstractions;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Text.Json;
using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.Prompter.VoiceSync.Models.Records;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.VoiceSync.Models;

internal sealed class ExecutionProviderInstallService : IExecutionProviderInstallService, IDisposable
{
    private readonly HttpClient _httpClient;
    private readonly IOrtEnvironmentService _ortEnvironmentService;
    private readonly IVoiceSyncConfiguration _config;
    private readonly IFileSystem _fileSystem;
    private readonly ILogger<ExecutionProviderInstallService> _logger;
    /// <summary>
    /// Shared by every EnsureInstalledAsync call on this instance, so only one install of any entry
    /// runs at a time.
    /// </summary>
    private readonly SemaphoreSlim _installLock;

    // The execution-provider plugin libraries shipped inside each payload are named
    // "onnxruntime_providers_<name>.dll".
    private const string _epLibraryFilePattern = "onnxruntime_providers_*.dll";

    public ExecutionProviderInstallService(
        HttpClient httpClient,
        IOrtEnvironmentService ortEnvironmentService,
        IVoiceSyncConfiguration config,
        IFileSystem fileSystem,
        ILogger<ExecutionProviderInstallService> logger)
    {
        _httpClient = httpClient;
        _ortEnvironmentService = ortEnvironmentService;
        _config = config;
        _fileSystem = fileSystem;
        _logger = logger;

        _installLock = new(1, 1);
    }

    /// <summary>
    /// An entry with no requirements is eligible. If an architecture is given, it must equal the OS
    /// architecture name ignoring case, so "X64" matches "x64". The result then depends on whether
    /// the ORT environment reports a device of the required GPU vendor and device type. This method
    /// always completes synchronously.
    /// </summary>
    public Task<bool> IsEligibleAsync(ExecutionProviderCatalogueEntry entry)
    {
        ExecutionProviderRequirements? requirements = entry.Requirements;
        if (requirements is null)
            return Task.FromResult(true);

        if (!string.IsNullOrEmpty(requirements.Architecture)
            && !string.Equals(RuntimeInformation.OSArchitecture.ToString(), requirements.Architecture, StringComparison.OrdinalIgnoreCase))
            return Task.FromResult(false);

        return Task.FromResult(_ortEnvironmentService.HasHardwareDevice(requirements.GpuVendor, requirements.DeviceType));
    }

    public async Task EnsureInstalledAsync(
        ExecutionProviderCatalogueEntry entry,
        IProgress<double>? progress = null,
        CancellationToken cancellationToken = default)
    {
        // Waiting happens before the try, so a cancellation while queued throws without releasing
        // a slot this call never took.
        await _installLock.WaitAsync(cancellationToken);

        try
        {
            // Checked inside the lock, so a caller queued behind an install of the same id and
            // version returns here instead of downloading again.
            if (IsInstalled(entry.Id, entry.Version))
                return;

            // Any exception from InstallAsync reaches the caller after the lock is released, and
            // the refresh below is then skipped.
            await InstallAsync(entry, progress, cancellationToken);

            // Refresh the execution providers now that one is installed.
            await _ortEnvironmentService.RefreshExecutionProvidersAsync();
        }
        finally
        {
            _installLock.Release();
        }
    }

    private async Task InstallAsync(ExecutionProviderCatalogueEntry entry, IProgress<double>? progress, CancellationToken cancellationToken)
    {
        if (string.IsNullOrEmpty(entry.RemoteUrl))
            throw new InvalidOperationException($"No download available for execution provider '{entry.Id}'.");

        // The zip name depends only on the id, so File.Create below truncates any file left by an
        // earlier attempt.
        var zipPath = _fileSystem.Path.Combine(_config.ModelTempDirectory, $"voicesync-ep-{entry.Id}.zip");
        var installDirectory = _fileSystem.Path.Combine(_config.ExecutionProviderDirectory, entry.Id, entry.Version);
        // The install directory receives the payload only through the move at the end, with the
        // info file already inside.
        var stagingDirectory = _fileSystem.Path.Combine(_config.ModelStagingDirectory, $"ep-{entry.Id}-{entry.Version}");

        try
        {
            _logger.LogInformation("Downloading execution provider {EpId} v{Version} from {Url}", entry.Id, entry.Version, entry.RemoteUrl);

            await Task.Run(async () =>
            {
                _fileSystem.Directory.CreateDirectory(_config.ModelTempDirectory);
                _fileSystem.Directory.CreateDirectory(_config.ModelStagingDirectory);
                _fileSystem.Directory.CreateDirectory(_fileSystem.Path.Combine(_config.ExecutionProviderDirectory, entry.Id));

                // Removes output left by an earlier failed attempt, since ExtractToDirectory
                // throws if a destination file already exists.
                DeleteDirectoryIfExists(stagingDirectory);

                await using (var file = _fileSystem.File.Create(zipPath))
                {
                    await _httpClient.DownloadFileAsync(new(entry.RemoteUrl!), file, progress, cancellationToken);
                }

                // A mismatch throws InvalidOperationException before anything is extracted.
                ChecksumVerification.VerifySha256(_fileSystem, zipPath, entry.Sha256);

                ZipFile.ExtractToDirectory(zipPath, stagingDirectory);

                // Persist which library within the payload provides the plugin.
                var info = new ExecutionProviderLocalInfo(
                    entry.Id,
                    entry.Version,
                    entry.RegistrationName,
                    FindExecutionProviderLibrary(stagingDirectory));

                var infoJson = JsonSerializer.Serialize(info, ExecutionProviderLocalInfoContext.Default.ExecutionProviderLocalInfo);
                await _fileSystem.File.WriteAllTextAsync(_fileSystem.Path.Combine(stagingDirectory, _config.ExecutionProviderInfoFileName), infoJson, cancellationToken);

                // Directory.Move fails when the destination exists, so a folder for the same
                // version, such as one without an info file, is removed first.
                DeleteDirectoryIfExists(installDirectory);
                _fileSystem.Directory.Move(stagingDirectory, installDirectory);

                // Runs only after the new version is in place; folders that cannot be deleted are
                // logged and left.
                DeleteOlderVersions(entry.Id, entry.Version);
            }, cancellationToken);

            _logger.LogInformation("Execution provider {EpId} v{Version} installed to {Directory}", entry.Id, entry.Version, installDirectory);
        }
        catch
        {
            // Removes partial extraction on any failure, including cancellation, before
            // rethrowing.
            DeleteDirectoryIfExists(stagingDirectory);
            throw;
        }
        finally
        {
            if (_fileSystem.File.Exists(zipPath))
                _fileSystem.File.Delete(zipPath);
        }
    }

    /// <summary>
    /// A version folder without the info file counts as not installed.
    /// </summary>
    public bool IsInstalled(string executionProviderId, string version)
    {
        var infoPath = _fileSystem.Path.Combine(_config.ExecutionProviderDirectory, executionProviderId, version, _config.ExecutionProviderInfoFileName);
        return _fileSystem.File.Exists(infoPath);
    }

    public string? GetInstalledVersion(string executionProviderId) => GetInstalledInfo(executionProviderId)?.Version;

    public ExecutionProviderLocalInfo? GetInstalledInfo(string executionProviderId)
    {
        var epDirectory = _fileSystem.Path.Combine(_config.ExecutionProviderDirectory, executionProviderId);
        if (!_fileSystem.Directory.Exists(epDirectory))
            return null;

        // Version strings are arbitrary (release tags, commit hashes), so order
        // installs with a proper version ordering -- numeric runs compared by
        // magnitude -- rather than the ordinal directory-name order, which would
        // rank v1.10.0 below v1.9.0.
        foreach (var versionDirectory in _fileSystem.Directory.EnumerateDirectories(epDirectory)
                     .OrderByDescending(directory => _fileSystem.Path.GetFileName(directory), ExecutionProviderVersionComparer.Instance))
        {
            // Folders without an info file, or whose file fails to read or parse, are skipped, so
            // an older valid install can still be returned.
            var infoPath = _fileSystem.Path.Combine(versionDirectory, _config.ExecutionProviderInfoFileName);
            if (!_fileSystem.File.Exists(infoPath))
                continue;

            try
            {
                var infoJson = _fileSystem.File.ReadAllText(infoPath);
                var info = JsonSerializer.Deserialize(infoJson, ExecutionProviderLocalInfoContext.Default.ExecutionProviderLocalInfo);
                if (info is not null)
                    return info;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "Failed to read execution provider info from {InfoPath}", infoPath);
            }
        }

        return null;
    }

    /// <summary>
    /// Returns the bare file name of the execution provider plugin library within
    /// the extracted payload in <paramref name="directory"/>.
    /// </summary>
    private string FindExecutionProviderLibrary(string directory)
    {
        var libraries = _fileSystem.Directory.GetFiles(directory, _epLibraryFilePattern, SearchOption.TopDirectoryOnly);

        // Zero or several top-level matches throw, which aborts InstallAsync and deletes staging.
        if (libraries.Length != 1)
        {
            throw new InvalidOperationException(
                $"Expected exactly one {_epLibraryFilePattern} in the execution provider payload, found {libraries.Length}.");
        }

        return _fileSystem.Path.GetFileName(libraries[0]);
    }

    private void DeleteOlderVersions(string executionProviderId, string versionToKeep)
    {
        var epDirectory = _fileSystem.Path.Combine(_config.ExecutionProviderDirectory, executionProviderId);
        foreach (var directory in _fileSystem.Directory.EnumerateDirectories(epDirectory))
        {
            // Matched ignoring case, so a folder named "V2" survives when keeping "v2".
            if (string.Equals(_fileSystem.Path.GetFileName(directory), versionToKeep, StringComparison.OrdinalIgnoreCase))
                continue;

            try
            {
                _fileSystem.Directory.Delete(directory, true);
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "Failed to remove old execution provider version at {Directory}", directory);
            }
        }
    }

    private void DeleteDirectoryIfExists(string path)
    {
        if (_fileSystem.Directory.Exists(path))
            _fileSystem.Directory.Delete(path, true);
    }

    public void Dispose() => _installLock.Dispose();
}
