/*
 * Checks a JSON update manifest, decides whether to tell the user or to install, and downloads and
 * installs the offered version. CheckForUpdatesAsync turns the manifest into an UpdateCheckResult
 * with traits, and GetUpdateCheckRecommendation maps that result and the update mode to an action.
 * InstallUpdateAsync takes a result that has a version and a download URI and downloads it through
 * DownloadAsync, which raises progress events and checks an optional SHA-256. It then installs the
 * file as a package or starts it as an installer. The skipped, acknowledged and last run versions
 * and the last checked channel live in the settings, so these decisions carry across runs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Obvoto.BaseClasses.Core.Settings;

namespace Obvoto.BaseClasses.Core.Update;

/// <summary>
/// The update offer the server publishes at <see cref="IUpdateUrlProvider.UpdateUri"/> (JSON,
/// camelCase): the newest version of the channel and where to get it.
/// </summary>
public sealed class UpdateManifest
{
    public string? Version { get; set; }
    /// <summary>
    /// A blank value marks the update as needing manual installation; a value that is not an
    /// absolute URI leaves the result's download URI null.
    /// </summary>
    public string? DownloadUrl { get; set; }
    public string? ReleaseNotesUrl { get; set; }
    public string? Sha256 { get; set; }
    public bool IsBreakingUpdate { get; set; }
    public bool IsBreakingObsUpdate { get; set; }
    public bool IsManualInstallationRequired { get; set; }
}

[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, PropertyNameCaseInsensitive = true)]
[JsonSerializable(typeof(UpdateManifest))]
internal partial class UpdateManifestJsonContext : JsonSerializerContext
{
}

/// <summary>
/// Checks <see cref="IUpdateUrlProvider.UpdateUri"/> for a newer version of the app, remembers
/// skipped and acknowledged versions in the settings, and installs an offer: an MSIX package through
/// the Windows package manager when the app has package identity, otherwise by starting the
/// downloaded installer.
/// </summary>
public sealed class UpdateManager : IUpdateManager, IDisposable
{
    /// <summary>
    /// These settings hold Version.ToString() text, and an empty string means none; the skipped and
    /// acknowledged values are compared as text with the offered version.
    /// </summary>
    internal static readonly Setting<string> SkippedVersionSetting = new("Update", "SkippedVersion", string.Empty);
    internal static readonly Setting<string> AcknowledgedVersionSetting = new("Update", "AcknowledgedVersion", string.Empty);
    internal static readonly Setting<string> LastCheckedChannelSetting = new("Update", "LastCheckedChannel", string.Empty);

    private readonly IUpdateUrlProvider _urlProvider;
    private readonly IBackgroundUpdateCheckTaskProvider? _taskProvider;
    private readonly ISettingsService _settings;
    private readonly ILogger<UpdateManager> _logger;
    private readonly HttpClient _httpClient;
    /// <summary>
    /// True only when this instance created the client, so Dispose leaves a client passed in by the
    /// caller alone.
    /// </summary>
    private readonly bool _ownsHttpClient;
    private readonly Version _currentVersion;
    /// <summary>
    /// Set once the package manager has staged an update, and not cleared in this class; it is
    /// volatile because IsUpdateStaged may read it on another thread than the install.
    /// </summary>
    private volatile bool _isStaged;

    /// <param name="taskProvider">The program's own background task, whose class the registration names; 009's when none.</param>
    public UpdateManager(IUpdateUrlProvider urlProvider, ISettingsService settings, ILogger<UpdateManager> logger, IBackgroundUpdateCheckTaskProvider? taskProvider = null)
        : this(urlProvider, settings, logger, null, null)
    {
        // The chained constructor gets no client and no version, so this instance creates and owns
        // its HttpClient and reads the version of the running executable; the task provider is set
        // here because that constructor takes none.
        _taskProvider = taskProvider;
    }

    public UpdateManager(IUpdateUrlProvider urlProvider, ISettingsService settings, ILogger<UpdateManager> logger, HttpClient? httpClient, Version? currentVersion)
    {
        _urlProvider = urlProvider ?? throw new ArgumentNullException(nameof(urlProvider));
        _settings = settings ?? throw new ArgumentNullException(nameof(settings));
        _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        _ownsHttpClient = httpClient is null;
        _httpClient = httpClient ?? new HttpClient();
        _currentVersion = currentVersion ?? Common.GetExeVersion();
    }

    public event EventHandler<uint>? UpdateProgressPercentageChanged;

    public UpdateMode Mode
    {
        get => _settings.Get(CommonSettings.UpdateMode);
        set => _settings.Set(CommonSettings.UpdateMode, value);
    }

    public ReleaseChannel ReleaseChannel
    {
        get => _settings.Get(CommonSettings.ReleaseChannel);
        set => _settings.Set(CommonSettings.ReleaseChannel, value);
    }

    public async Task<UpdateCheckResult> CheckForUpdatesAsync(UpdateCheckConfiguration configuration)
    {
        ArgumentNullException.ThrowIfNull(configuration);

        // A stored 1.4.0 with 1.5.0 running gives wasUpdated true, and the store then moves to
        // 1.5.0, so the next check gives false; with nothing stored it is false. This step comes
        // before the request, so a failed check still records the version.
        var lastVersion = _settings.Get(CommonSettings.LastUpdateVersion);
        var wasUpdated = lastVersion is not null && lastVersion < _currentVersion;
        if (lastVersion != _currentVersion)
        {
            _settings.Set(CommonSettings.LastUpdateVersion, _currentVersion);
        }

        var channel = configuration.ReleaseChannel ?? ReleaseChannel;
        var lastChannel = _settings.Get(LastCheckedChannelSetting);
        // A change is reported only when a channel was stored before and differs, so the first
        // check ever stores the channel without reporting a change.
        var channelChanged = lastChannel.Length > 0 && lastChannel != channel.ToString();
        _settings.Set(LastCheckedChannelSetting, channel.ToString());

        // Every return goes through this helper, so each outcome, errors included, carries
        // WasUpdated and ReleaseChannelChanged.
        UpdateCheckResult Result(UpdateCheckOutcome outcome, Version? newVersion = null, AvailableUpdateTraits traits = AvailableUpdateTraits.None,
            Uri? notes = null, Uri? download = null, string? error = null, string? sha = null)
            => new(outcome, configuration.CheckType, _currentVersion, newVersion, traits, notes, download, error)
            {
                WasUpdated = wasUpdated,
                ReleaseChannelChanged = channelChanged,
                Sha256 = sha,
            };

        UpdateManifest? manifest;
        try
        {
            // One token bounds the request, the body read and the deserialization together; when
            // it times out, an OperationCanceledException ends the check as an Error result.
            using var cts = new CancellationTokenSource(configuration.Timeout);
            using var response = await _httpClient.GetAsync(_urlProvider.UpdateUri, cts.Token).ConfigureAwait(false);
            // A non-success status throws HttpRequestException, which the filter below turns into
            // an Error result; exceptions of other types propagate.
            response.EnsureSuccessStatusCode();
            await using var stream = await response.Content.ReadAsStreamAsync(cts.Token).ConfigureAwait(false);
            manifest = await JsonSerializer.DeserializeAsync(stream, UpdateManifestJsonContext.Default.UpdateManifest, cts.Token).ConfigureAwait(false);
        }
        catch (Exception e) when (e is HttpRequestException or OperationCanceledException or JsonException or IOException)
        {
            _logger.LogWarning(e, "Update check against {Uri} failed", _urlProvider.UpdateUri);
            return Result(UpdateCheckOutcome.Error, traits: AvailableUpdateTraits.NoUpdate, error: e.Message);
        }

        if (manifest is null || !System.Version.TryParse(manifest.Version, out var offered))
        {
            return Result(UpdateCheckOutcome.Error, traits: AvailableUpdateTraits.NoUpdate, error: "The update manifest has no valid version.");
        }

        // An equal or older offer counts as up to date; Version ranks a missing component lower,
        // so an offer of 1.5 is older than a running 1.5.0.
        if (offered <= _currentVersion)
        {
            _logger.LogInformation("Up to date ({Current}, server offers {Offered})", _currentVersion, offered);
            return Result(UpdateCheckOutcome.UpToDate, traits: AvailableUpdateTraits.NoUpdate);
        }

        var traits = AvailableUpdateTraits.None;
        if (manifest.IsBreakingUpdate) traits |= AvailableUpdateTraits.IsBreakingUpdate;
        if (manifest.IsBreakingObsUpdate) traits |= AvailableUpdateTraits.BreakingObsUpdate;
        if (manifest.IsManualInstallationRequired || string.IsNullOrWhiteSpace(manifest.DownloadUrl)) traits |= AvailableUpdateTraits.IsManualInstallationRequired;
        // The skip applies only when the stored text equals offered.ToString(), and
        // IgnoreSkippedVersion bypasses it.
        if (!configuration.IgnoreSkippedVersion && _settings.Get(SkippedVersionSetting) == offered.ToString()) traits |= AvailableUpdateTraits.IsSkippedByUser;

        // A failed TryCreate leaves null; the offer is still reported, but InstallUpdateAsync
        // refuses it and no automatic install is recommended.
        Uri.TryCreate(manifest.ReleaseNotesUrl, UriKind.Absolute, out var notes);
        Uri.TryCreate(manifest.DownloadUrl, UriKind.Absolute, out var download);
        _logger.LogInformation("Update available: {Offered} (running {Current}, traits {Traits})", offered, _currentVersion, traits);
        return Result(UpdateCheckOutcome.UpdateAvailable, offered, traits, notes, download, sha: manifest.Sha256);
    }

    public UpdateCheckRecommendation GetUpdateCheckRecommendation(UpdateCheckResult updateCheckResult)
    {
        ArgumentNullException.ThrowIfNull(updateCheckResult);
        var type = updateCheckResult.CheckType;
        // Manual checks end in a notification of some kind for every outcome, while the other
        // check types stay silent on errors.
        var isManual = type is UpdateCheckType.ManualCheck or UpdateCheckType.ManualCheckAfterReleaseChannelChange;

        switch (updateCheckResult.Outcome)
        {
            case UpdateCheckOutcome.Error:
                return isManual ? UpdateCheckRecommendation.NotifyError : UpdateCheckRecommendation.DoNothing;

            case UpdateCheckOutcome.UpToDate:
                if (type == UpdateCheckType.ManualCheckAfterReleaseChannelChange) return UpdateCheckRecommendation.NotifyReleaseChannelChanged;
                if (isManual) return UpdateCheckRecommendation.NotifyUpToDate;
                // Only the launch check reports that the app was updated since the last run, and
                // only when no newer version is on offer.
                if (updateCheckResult.WasUpdated && type == UpdateCheckType.CheckAtLaunch) return UpdateCheckRecommendation.NotifyWasUpdated;
                return UpdateCheckRecommendation.DoNothing;

            default:
                if (isManual) return UpdateCheckRecommendation.NotifyUpdateAvailable;
                // UserHasSeen, silent background checks and skipped versions stop here, before the
                // auto-install test, so this path does not install a skipped version on its own.
                if (type is UpdateCheckType.UserHasSeen or UpdateCheckType.BackgroundCheckSilent
                    || (updateCheckResult.Traits & AvailableUpdateTraits.IsSkippedByUser) != 0)
                {
                    return UpdateCheckRecommendation.DoNothing;
                }

                // For example, a launch check in AutomaticallyCheckAndInstall mode that finds an
                // update with IsBreakingUpdate set falls through to a notification instead of an
                // install.
                var canInstallSilently = Mode == UpdateMode.AutomaticallyCheckAndInstall
                    && (updateCheckResult.Traits & (AvailableUpdateTraits.IsManualInstallationRequired | AvailableUpdateTraits.IsBreakingUpdate | AvailableUpdateTraits.BreakingObsUpdate)) == 0
                    && updateCheckResult.DownloadUri is not null;
                if (canInstallSilently) return UpdateCheckRecommendation.AutoInstall;

                // This test comes after the auto-install test, so acknowledging a version
                // suppresses only its notification and not its automatic install.
                if (updateCheckResult.NewVersion is { } v && _settings.Get(AcknowledgedVersionSetting) == v.ToString())
                {
                    return UpdateCheckRecommendation.DoNothing;
                }

                return UpdateCheckRecommendation.NotifyUpdateAvailable;
        }
    }

    public async Task<UpdateInstallOutcome> InstallUpdateAsync(UpdateInstallConfiguration configuration, CancellationToken cancellationToken)
    {
        ArgumentNullException.ThrowIfNull(configuration);
        var offer = configuration.Update;
        // A result without a version or a download URI, such as an error or up-to-date result,
        // cannot be installed.
        if (offer.NewVersion is null || offer.DownloadUri is null)
        {
            return UpdateInstallOutcome.GenericError;
        }

        if (offer.NewVersion <= _currentVersion)
        {
            return UpdateInstallOutcome.VersionDowngradeError;
        }

        string file;
        try
        {
            file = await DownloadAsync(offer, cancellationToken).ConfigureAwait(false);
        }
        catch (OperationCanceledException)
        {
            throw;
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Downloading update {Version} failed", offer.NewVersion);
            return UpdateInstallOutcome.DownloadError;
        }

        try
        {
            if (Helper.Package.HasPackageIdentity())
            {
                return await InstallPackageAsync(file, configuration.InstallMode).ConfigureAwait(false);
            }

            // Without package identity the download is an installer: it is started and this app
            // leaves, so the installer can replace it.
            Process.Start(new ProcessStartInfo(file) { UseShellExecute = true });
            // Every mode except ScheduleForAppRestart ends the process here, so the return below
            // is reached only in that mode, with the installer running beside the app.
            if (configuration.InstallMode != UpdateInstallMode.ScheduleForAppRestart)
            {
                Environment.Exit(0);
            }

            return UpdateInstallOutcome.UpdateSuccessful;
        }
        catch (Exception e)
        {
            // A failure to start the installer or of the package manager call ends here as
            // GenericError.
            _logger.LogError(e, "Installing update {Version} failed", offer.NewVersion);
            return UpdateInstallOutcome.GenericError;
        }
    }

    /// <summary>
    /// ScheduleForAppRestart defers registration while the app is in use, the three terminate modes
    /// let the package manager close this app, and any other mode sets neither option.
    /// </summary>
    private async Task<UpdateInstallOutcome> InstallPackageAsync(string file, UpdateInstallMode mode)
    {
        var packageManager = new global::Windows.Management.Deployment.PackageManager();
        var options = new global::Windows.Management.Deployment.AddPackageOptions
        {
            DeferRegistrationWhenPackagesAreInUse = mode == UpdateInstallMode.ScheduleForAppRestart,
            ForceAppShutdown = mode is UpdateInstallMode.TerminateApp or UpdateInstallMode.AlwaysTerminateApp or UpdateInstallMode.TerminateAppAndRestart,
            ForceTargetAppShutdown = mode is UpdateInstallMode.TerminateApp or UpdateInstallMode.AlwaysTerminateApp or UpdateInstallMode.TerminateAppAndRestart,
        };

        if (mode == UpdateInstallMode.TerminateAppAndRestart)
        {
            // The restart is registered before the package manager closes the app.
            global::Windows.Win32.PInvoke.RegisterApplicationRestart((string?)null, default);
        }

        var result = await packageManager.AddPackageByUriAsync(new Uri(file), options);
        // A non-null ExtendedErrorCode marks a failed deployment, and its HRESULT picks the
        // outcome; unknown codes give GenericError.
        if (result.ExtendedErrorCode is not null)
        {
            _logger.LogError(result.ExtendedErrorCode, "Package manager failed: {Error}", result.ErrorText);
            return result.ExtendedErrorCode.HResult switch
            {
                unchecked((int)0x80073CF3) => UpdateInstallOutcome.DependenciesMissing, // ERROR_INSTALL_RESOLVE_DEPENDENCY_FAILED
                unchecked((int)0x80073D06) => UpdateInstallOutcome.VersionDowngradeError, // ERROR_INSTALL_PACKAGE_DOWNGRADE
                _ => UpdateInstallOutcome.GenericError,
            };
        }

        // A deferred registration leaves the update staged until the app restarts, and
        // IsUpdateStaged then reports it.
        if (mode == UpdateInstallMode.ScheduleForAppRestart)
        {
            _isStaged = true;
            return UpdateInstallOutcome.UpdateStageSuccessful;
        }

        return UpdateInstallOutcome.UpdateSuccessful;
    }

    /// <summary>
    /// The file goes to the temp folder under ObvotoUpdates and the version, for example
    /// ObvotoUpdates\2.1.0\App_2.1.0.msix. It is written to a .part file first, so the final name
    /// only holds a complete download that has passed the checksum check.
    /// </summary>
    private async Task<string> DownloadAsync(UpdateCheckResult offer, CancellationToken cancellationToken)
    {
        var fileName = Path.GetFileName(offer.DownloadUri!.LocalPath);
        // A URI path ending in a slash has no file name, so a .msix name is built from the
        // version.
        if (string.IsNullOrEmpty(fileName)) fileName = $"update-{offer.NewVersion}.msix";
        var directory = Path.Combine(Path.GetTempPath(), "ObvotoUpdates", offer.NewVersion!.ToString());
        Directory.CreateDirectory(directory);
        var target = Path.Combine(directory, fileName);
        var partial = target + ".part";

        using (var response = await _httpClient.GetAsync(offer.DownloadUri, HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false))
        {
            response.EnsureSuccessStatusCode();
            // Without a Content-Length no percentages are raised during the copy, only the final
            // 100 after the move.
            var total = response.Content.Headers.ContentLength;
            await using var source = await response.Content.ReadAsStreamAsync(cancellationToken).ConfigureAwait(false);
            await using var destination = File.Create(partial);
            var buffer = new byte[81920];
            long read = 0;
            // Starting above every possible percentage makes the first chunk raise an event, even
            // at 0.
            uint lastPercent = uint.MaxValue;
            int n;
            while ((n = await source.ReadAsync(buffer, cancellationToken).ConfigureAwait(false)) > 0)
            {
                await destination.WriteAsync(buffer.AsMemory(0, n), cancellationToken).ConfigureAwait(false);
                read += n;
                if (total is > 0)
                {
                    // With a length of 1,000,000 bytes and a first read of 81,920 bytes this gives
                    // 8192000 / 1000000 = 8; Min caps the value at 100 when the body is longer
                    // than announced.
                    var percent = (uint)Math.Min(100, read * 100 / total.Value);
                    if (percent != lastPercent)
                    {
                        lastPercent = percent;
                        UpdateProgressPercentageChanged?.Invoke(this, percent);
                    }
                }
            }
        }

        // The response and the .part file are closed at the end of the block above, before the
        // hash reads the file.
        if (!string.IsNullOrWhiteSpace(offer.Sha256))
        {
            // This stream is closed at the end of the if block, before File.Delete or File.Move
            // touch the file.
            await using var check = File.OpenRead(partial);
            // ToHexString gives upper-case hex, which is why the comparison with the manifest
            // value ignores case.
            var hash = Convert.ToHexString(await SHA256.HashDataAsync(check, cancellationToken).ConfigureAwait(false));
            if (!hash.Equals(offer.Sha256.Trim(), StringComparison.OrdinalIgnoreCase))
            {
                File.Delete(partial);
                throw new InvalidDataException($"Checksum mismatch for {offer.DownloadUri}");
            }
        }

        // Overwriting replaces an earlier download of the same version.
        File.Move(partial, target, overwrite: true);
        UpdateProgressPercentageChanged?.Invoke(this, 100);
        return target;
    }

    /// <summary>
    /// Works only for packaged apps, and only when no task with the update task's name is
    /// registered yet; the catch below logs every failure, so none reaches the caller.
    /// </summary>
    public void EnsureBackgroundUpdateTaskIsRegisteredAsync()
    {
        try
        {
            if (!Helper.Package.HasPackageIdentity())
            {
                return;
            }

            foreach (var task in global::Windows.ApplicationModel.Background.BackgroundTaskRegistration.AllTasks.Values)
            {
                if (task.Name == BackgroundUpdateCheckTask.Name)
                {
                    return;
                }
            }

            var builder = new global::Windows.ApplicationModel.Background.BackgroundTaskBuilder { Name = BackgroundUpdateCheckTask.Name };
            // 24 * 60 minutes makes the trigger fire about once a day, and false keeps it
            // repeating instead of firing once.
            builder.SetTrigger(new global::Windows.ApplicationModel.Background.TimeTrigger(24 * 60, false));
            builder.AddCondition(new global::Windows.ApplicationModel.Background.SystemCondition(global::Windows.ApplicationModel.Background.SystemConditionType.InternetAvailable));
            // The entry point is the COM class id of the program's own task when a provider was
            // given, otherwise the Guid of BackgroundUpdateCheckTask.
            builder.SetTaskEntryPointClsid(_taskProvider?.UniqueComTaskGUID ?? typeof(BackgroundUpdateCheckTask).GUID);
            builder.Register();
        }
        catch (Exception e)
        {
            _logger.LogWarning(e, "Registering the background update check failed");
        }
    }

    /// <summary>
    /// A null version stores an empty string, which clears the skip as ResetUpdateAsSkipped does.
    /// </summary>
    public void SetUpdateAsSkipped(Version version) => _settings.Set(SkippedVersionSetting, version?.ToString() ?? string.Empty);

    public void ResetUpdateAsSkipped() => _settings.Set(SkippedVersionSetting, string.Empty);

    public void SetUpdateAsAcknowledged(Version version) => _settings.Set(AcknowledgedVersionSetting, version?.ToString() ?? string.Empty);

    public bool IsUpdateStaged() => _isStaged;

    public Task<bool> TrySetAlphaUpdateKeywordAsync(string newAlphaKeyword, CancellationToken cancellationToken)
        => _urlProvider.TrySetAlphaKeywordAsync(newAlphaKeyword, cancellationToken);

    public void Dispose()
    {
        if (_ownsHttpClient)
        {
            _httpClient.Dispose();
        }
    }
}
