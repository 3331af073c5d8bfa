using System;
using Obvoto.BaseClasses.Core.Settings;

namespace Obvoto.BaseClasses.Core.Update;

/// <summary>
/// How an update check runs.
/// </summary>
/// <param name="CheckType">Why the check runs; decides which outcomes are shown to the user.</param>
public sealed record UpdateCheckConfiguration(UpdateCheckType CheckType)
{
    /// <summary>Channel to check; null uses <see cref="IUpdateManager.ReleaseChannel"/>.</summary>
    public ReleaseChannel? ReleaseChannel { get; init; }

    /// <summary>When true a version the user skipped is still offered.</summary>
    public bool IgnoreSkippedVersion { get; init; }

    /// <summary>How long to wait for the update server.</summary>
    public TimeSpan Timeout { get; init; } = TimeSpan.FromSeconds(30);

    public static implicit operator UpdateCheckConfiguration(UpdateCheckType checkType) => new(checkType);
}

/// <summary>
/// The result of an update check.
/// </summary>
/// <param name="Outcome">Up to date, update available, or error.</param>
/// <param name="CheckType">The check that produced this result.</param>
/// <param name="CurrentVersion">Version of the running app.</param>
/// <param name="NewVersion">Offered version (null when none is offered).</param>
/// <param name="Traits">What is special about the offered version.</param>
/// <param name="ReleaseNotesUri">Link to the release notes of the offered version.</param>
/// <param name="DownloadUri">Package or installer of the offered version.</param>
/// <param name="ErrorMessage">Why the check failed (null when it did not).</param>
public sealed record UpdateCheckResult(
    UpdateCheckOutcome Outcome,
    UpdateCheckType CheckType,
    Version CurrentVersion,
    Version? NewVersion = null,
    AvailableUpdateTraits Traits = AvailableUpdateTraits.None,
    Uri? ReleaseNotesUri = null,
    Uri? DownloadUri = null,
    string? ErrorMessage = null)
{
    /// <summary>True when the running version is newer than the last one this app ran as.</summary>
    public bool WasUpdated { get; init; }

    /// <summary>True when the release channel changed since the last check.</summary>
    public bool ReleaseChannelChanged { get; init; }

    /// <summary>SHA-256 (hex) of the download, when the server gives one.</summary>
    public string? Sha256 { get; init; }

    /// <summary>Same as <see cref="ReleaseNotesUri"/>.</summary>
    public Uri? ReleaseNotesUrl => ReleaseNotesUri;

    public bool IsUpdateAvailable => Outcome == UpdateCheckOutcome.UpdateAvailable;
}

/// <summary>
/// How an offered update is installed.
/// </summary>
/// <param name="Update">The offer to install (from <see cref="IUpdateManager.CheckForUpdatesAsync"/>).</param>
/// <param name="InstallMode">What happens to the running app.</param>
public sealed record UpdateInstallConfiguration(UpdateCheckResult Update, UpdateInstallMode InstallMode = UpdateInstallMode.TerminateAppAndRestart);
