/*
 * Fetches a device update manifest over HTTP, with query parameters built from the caller's
 * configuration and a per-call timeout, and keeps the last manifest that parsed on disk so network
 * or timeout failures can be answered from it. Asset files are ensured with one shared download
 * task per full path in _downloads; each download lands in a .part file that must match its
 * SHA-256 before replacing the target. The lookup methods filter an already parsed manifest by
 * device name or by vendor and product ids.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Obvoto.BaseClasses.Core.Update;

namespace Obvoto.BaseClasses.Core.DeviceUpdate;

/// <summary>
/// Fetches the device update manifest from <see cref="IUpdateUrlProvider.DeviceUpdateUri"/>, keeps
/// the last good copy on disk and falls back to it when the server cannot be reached, and answers
/// driver/firmware lookups on a parsed manifest.
/// </summary>
public sealed class DeviceUpdateManager : IDeviceUpdateManager, IDisposable
{
    private readonly IUpdateUrlProvider _urlProvider;
    private readonly ILogger<DeviceUpdateManager> _logger;
    private readonly HttpClient _httpClient;
    /// <summary>
    /// True only when the constructor created the client itself; Dispose relies on it so an
    /// injected client is left to its owner.
    /// </summary>
    private readonly bool _ownsHttpClient;
    private readonly string _cacheFilePath;
    /// <summary>
    /// In-flight asset tasks keyed by full path and compared ignoring case, so C:\A\x.bin and
    /// c:\a\X.BIN share one download.
    /// </summary>
    private readonly ConcurrentDictionary<string, Task<bool>> _downloads = new(StringComparer.OrdinalIgnoreCase);

    public DeviceUpdateManager(IUpdateUrlProvider urlProvider, ILogger<DeviceUpdateManager> logger)
        : this(urlProvider, logger, null, null)
    {
    }

    public DeviceUpdateManager(IUpdateUrlProvider urlProvider, ILogger<DeviceUpdateManager> logger, HttpClient? httpClient, string? cacheFilePath)
    {
        _urlProvider = urlProvider ?? throw new ArgumentNullException(nameof(urlProvider));
        _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        _ownsHttpClient = httpClient is null;
        _httpClient = httpClient ?? new HttpClient();
        // Without a path, the cache lives in the user's local application data folder under
        // Obvoto.
        _cacheFilePath = cacheFilePath ?? Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Obvoto", "DeviceUpdateManifest.json");
    }

    public async Task<DeviceUpdateManifestResult> GetDeviceUpdateManifestAsync(DeviceUpdateConfiguration configuration, CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(configuration);
        var uri = BuildUri(_urlProvider.DeviceUpdateUri, configuration);
        string json;
        try
        {
            // The linked source ends the request on the caller's cancellation or after
            // configuration.Timeout, whichever comes first.
            using var cts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            cts.CancelAfter(configuration.Timeout);
            json = await _httpClient.GetStringAsync(uri, cts.Token).ConfigureAwait(false);
        }
        catch (Exception e) when (e is HttpRequestException or OperationCanceledException or IOException)
        {
            // A cancellation the caller asked for is rethrown; only the timeout or an HTTP or IO
            // failure falls through to the cache.
            cancellationToken.ThrowIfCancellationRequested();
            var outcome = e is OperationCanceledException ? DeviceUpdateOutcome.TimeoutError : DeviceUpdateOutcome.NetworkError;
            _logger.LogWarning(e, "Fetching the device update manifest from {Uri} failed ({Outcome})", uri, outcome);
            // The cached copy counts as Success with FromCache set, while the message of the
            // failure that forced the fallback is still passed along.
            var cached = GetCachedDeviceUpdateManifest();
            if (cached is not null && TryParse(cached, out var cachedModel, out _))
            {
                return new DeviceUpdateManifestResult(DeviceUpdateOutcome.Success, cached, cachedModel!, e.Message, FromCache: true);
            }

            // Neither the network nor the cache gave a usable manifest, so the outcome is the
            // failure itself and no JSON or model comes back.
            return new DeviceUpdateManifestResult(outcome, string.Empty, null!, e.Message);
        }

        if (!TryParse(json, out var model, out var error))
        {
            _logger.LogWarning("The device update manifest from {Uri} could not be parsed: {Error}", uri, error);
            // The unparsable text is returned for inspection but not cached, so the last good copy
            // on disk stays in place.
            return new DeviceUpdateManifestResult(DeviceUpdateOutcome.ParseError, json, null!, error);
        }

        TryWriteCache(json);
        return new DeviceUpdateManifestResult(DeviceUpdateOutcome.Success, json, model!);
    }

    public async Task<DeviceUpdateResult> GetDeviceUpdatesAsync(DeviceUpdateConfiguration configuration, CancellationToken cancellationToken = default)
    {
        // Runs the full manifest fetch, including the cache fallback, and repackages its outcome,
        // UpdateData, message and cache flag.
        var manifest = await GetDeviceUpdateManifestAsync(configuration, cancellationToken).ConfigureAwait(false);
        return new DeviceUpdateResult(manifest.Outcome, manifest.UpdateData, manifest.ErrorMessage, manifest.FromCache);
    }

    public string GetCachedDeviceUpdateManifest()
    {
        try
        {
            return File.Exists(_cacheFilePath) ? File.ReadAllText(_cacheFilePath) : null!;
        }
        catch (IOException e)
        {
            _logger.LogWarning(e, "Reading the cached device update manifest failed");
            return null!;
        }
    }

    public Task<bool> EnsureAssetFileAvailableAsync(string filePath, string downloadUrl, string sha256, CancellationToken cancellationToken = default)
    {
        ArgumentException.ThrowIfNullOrEmpty(filePath);
        // Normalising to a full path makes relative and absolute spellings of one file share a
        // dictionary entry.
        var fullPath = Path.GetFullPath(filePath);
        while (true)
        {
            if (_downloads.TryGetValue(fullPath, out var running))
            {
                if (!running.IsCompleted)
                {
                    // WaitAsync lets this caller stop waiting on its own token without cancelling
                    // the download that others share.
                    return running.WaitAsync(cancellationToken);
                }

                // A finished download whose removal hasn't run yet: its result is no answer to a new call.
                _downloads.TryRemove(new KeyValuePair<string, Task<bool>>(fullPath, running));
                continue;
            }

            // The task is created before it is registered; if another caller registers first, the
            // loop goes round again and finds that one.
            var task = EnsureAssetCoreAsync(fullPath, downloadUrl, sha256, cancellationToken);
            if (_downloads.TryAdd(fullPath, task))
            {
                // Removing by key and task together means a later download registered under the
                // same path is never taken out by this continuation; removal runs whatever the
                // outcome.
                _ = task.ContinueWith(_ => _downloads.TryRemove(new KeyValuePair<string, Task<bool>>(fullPath, task)), TaskScheduler.Default);
                return task;
            }
        }
    }

    private async Task<bool> EnsureAssetCoreAsync(string filePath, string downloadUrl, string sha256, CancellationToken cancellationToken)
    {
        await Task.Yield();
        // An existing file is accepted when its hash matches, or as it stands when sha256 is
        // blank.
        if (File.Exists(filePath) && await HasChecksumAsync(filePath, sha256, cancellationToken).ConfigureAwait(false))
        {
            return true;
        }

        // Without a usable absolute URL a missing or mismatching file can't be fetched, so the
        // answer is false without touching disk.
        if (string.IsNullOrWhiteSpace(downloadUrl) || !Uri.TryCreate(downloadUrl, UriKind.Absolute, out var uri))
        {
            return false;
        }

        // Writing to a .part sibling keeps a partial or mismatching download from overwriting the
        // file at filePath.
        var partial = filePath + ".part";
        try
        {
            Directory.CreateDirectory(Path.GetDirectoryName(filePath)!);
            // ResponseHeadersRead streams the body to disk rather than buffering it in memory; the
            // block closes both streams before the file is hashed.
            using (var response = await _httpClient.GetAsync(uri, HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();
                await using var source = await response.Content.ReadAsStreamAsync(cancellationToken).ConfigureAwait(false);
                await using var destination = File.Create(partial);
                await source.CopyToAsync(destination, cancellationToken).ConfigureAwait(false);
            }

            if (!await HasChecksumAsync(partial, sha256, cancellationToken).ConfigureAwait(false))
            {
                _logger.LogWarning("Checksum mismatch for asset {Url}", downloadUrl);
                File.Delete(partial);
                return false;
            }

            File.Move(partial, filePath, overwrite: true);
            return true;
        }
        catch (Exception e) when (e is HttpRequestException or IOException or UnauthorizedAccessException)
        {
            // Cancellation is not caught here, so a cancelled download ends as a cancelled task
            // rather than false.
            _logger.LogWarning(e, "Downloading asset {Url} to {Path} failed", downloadUrl, filePath);
            // A failed cleanup is swallowed so the false result still reaches every waiting
            // caller.
            try { File.Delete(partial); } catch (IOException) { }
            return false;
        }
    }

    private static async Task<bool> HasChecksumAsync(string path, string sha256, CancellationToken cancellationToken)
    {
        // A blank checksum disables verification, and any file counts as valid.
        if (string.IsNullOrWhiteSpace(sha256))
        {
            return true;
        }

        await using var stream = File.OpenRead(path);
        // ToHexString gives uppercase hex; the expected value is trimmed and compared ignoring
        // case, so a lowercase hash with a trailing newline still matches.
        var hash = Convert.ToHexString(await SHA256.HashDataAsync(stream, cancellationToken).ConfigureAwait(false));
        return hash.Equals(sha256.Trim(), StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// A null manifest or device list gives an empty list; names match ignoring case, drivers of
    /// every matching entry are concatenated, and a null Drivers list counts as empty.
    /// </summary>
    public IReadOnlyList<DriverDetails> GetDriversForDevice(string deviceName, UpdateJsonModel updateData)
        => updateData?.AppDevices?
               .Where(d => string.Equals(d.Name, deviceName, StringComparison.OrdinalIgnoreCase))
               .SelectMany(d => d.Drivers ?? [])
               .ToList()
           ?? [];

    public IReadOnlyList<DriverDetails> GetDriversForHardwareDevice(int vendorId, int productId, UpdateJsonModel updateData)
        => FindHardware(vendorId, productId, updateData).SelectMany(d => d.Drivers ?? []).ToList();

    public IReadOnlyList<FirmwareDetails> GetFirmwareForDevice(int vendorId, int productId, UpdateJsonModel updateData)
        => FindHardware(vendorId, productId, updateData).SelectMany(d => d.Firmware ?? []).ToList();

    /// <summary>
    /// Entries without an Id are skipped; both ids must equal the given vendor and product ids.
    /// </summary>
    private static IEnumerable<HardwareDeviceDetails> FindHardware(int vendorId, int productId, UpdateJsonModel updateData)
        => updateData?.HardwareDevices?.Where(d => d.Id is { } id && id.VendorId == vendorId && id.ProductId == productId) ?? [];

    internal static bool TryParse(string json, out UpdateJsonModel? model, out string? error)
    {
        try
        {
            // Uses the source-generated metadata for UpdateJsonModel; the JSON text null yields a
            // null model, reported as an empty manifest, while malformed text lands in the catch.
            model = JsonSerializer.Deserialize(json, DeviceUpdateSourceGenerationContext.Default.UpdateJsonModel);
            error = model is null ? "The manifest is empty." : null;
            return model is not null;
        }
        catch (JsonException e)
        {
            model = null;
            error = e.Message;
            return false;
        }
    }

    /// <summary>
    /// Appends parameters after any query already on the base: with a base query ch=beta, app
    /// version 1.2.3, OS version 10.0.19045.0 and both architectures named X64, the query becomes
    /// ch=beta&amp;appVersion=1.2.3&amp;osVersion=10.0.19045.0&amp;osArch=x64&amp;processArch=x64;
    /// appVersion is left out when CurrentAppVersion is null.
    /// </summary>
    private static Uri BuildUri(Uri baseUri, DeviceUpdateConfiguration configuration)
    {
        var query = new List<string>();
        if (configuration.CurrentAppVersion is { } appVersion) query.Add("appVersion=" + Uri.EscapeDataString(appVersion.ToString()));
        query.Add("osVersion=" + Uri.EscapeDataString(configuration.OSVersion.Version.ToString()));
        query.Add("osArch=" + configuration.OSArchitecture.ToString().ToLowerInvariant());
        query.Add("processArch=" + configuration.ProcessArchitecture.ToString().ToLowerInvariant());
        var builder = new UriBuilder(baseUri);
        // UriBuilder.Query includes the leading '?', and setting it adds one back, so trimming
        // avoids a doubled '?'.
        var existing = builder.Query.TrimStart('?');
        builder.Query = string.IsNullOrEmpty(existing) ? string.Join('&', query) : existing + "&" + string.Join('&', query);
        return builder.Uri;
    }

    private void TryWriteCache(string json)
    {
        try
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_cacheFilePath)!);
            // The text is written to a .tmp file and then moved over the cache, so a reader never
            // sees a half-written manifest; failures are only logged.
            var temp = _cacheFilePath + ".tmp";
            File.WriteAllText(temp, json);
            File.Move(temp, _cacheFilePath, overwrite: true);
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException)
        {
            _logger.LogWarning(e, "Caching the device update manifest failed");
        }
    }

    public void Dispose()
    {
        if (_ownsHttpClient)
        {
            _httpClient.Dispose();
        }
    }
}
