using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Localization;

namespace Obvoto.WaveLink.ViewModels.WaveCast;

/// <summary>
/// One row in the host-discovery section of the add-WaveCast dialog. The display name is
/// observable so it can be updated in place.
/// </summary>
public partial class DiscoveredPeer : ObservableObject
{
    private readonly ILocalizationManager _localization;

    [ObservableProperty] private string _displayName = string.Empty;

    /// <summary>
    /// Versions start empty so rows without version data still format a tooltip without null
    /// arguments.
    /// </summary>
    public DiscoveredPeer(ILocalizationManager localization)
    {
        _localization = localization;
        LocalVersion = string.Empty;
        RemoteVersion = string.Empty;
    }

    public required string ComputerName { get; init; }

    public bool HasVersionMismatch { get; init; }

    /// <summary>
    /// True for the placeholder row that prompts the user to select a PC.
    /// </summary>
    public bool IsPlaceholder { get; init; }

    /// <summary>
    /// True when this host is blocked.
    /// </summary>
    public bool IsBlocked { get; init; }

    /// <summary>
    /// True when the block originated remotely rather than locally. Drives the
    /// "blocked by them" vs "you blocked them" tooltip wording.
    /// </summary>
    public bool IsBlockedByRemote { get; init; }

    /// <summary>
    /// For version-mismatch rows: whether the local side is the older one (true) or the
    /// remote side is (false). Drives the tooltip wording.
    /// </summary>
    public bool LocalIsOutdated { get; init; }

    public string LocalVersion { get; init; }

    public string RemoteVersion { get; init; }

    /// <summary>
    /// Incompatibility is the same as a version mismatch; it carries no extra rule.
    /// </summary>
    public bool IsIncompatible => HasVersionMismatch;

    /// <summary>
    /// <see cref="DisplayName"/> with a fallback to <see cref="ComputerName"/> when no friendly
    /// name is known.
    /// </summary>
    public string ResolvedDisplayName => IsPlaceholder
        ? _localization.Get("WaveCast_SelectPC")
        : string.IsNullOrWhiteSpace(DisplayName) ? ComputerName : DisplayName;

    /// <summary>
    /// The hostname as a secondary line under the entry, when one isn't already the primary
    /// display. Empty otherwise.
    /// </summary>
    public string Subtitle => !string.IsNullOrWhiteSpace(DisplayName)
                              && !string.Equals(DisplayName, ComputerName, StringComparison.OrdinalIgnoreCase)
        ? ComputerName
        : string.Empty;

    /// <summary>
    /// Resolved tooltip copy for the row. Null means "no tooltip".
    /// </summary>
    public string? Tooltip
    {
        get
        {
            // Blocking takes precedence: a blocked peer with a version mismatch shows only the
            // block tooltip.
            if (IsBlocked)
            {
                return IsBlockedByRemote
                    ? _localization.GetFormatted("WaveCast_PeerBlockedByRemote_Tooltip", ResolvedDisplayName)
                    : _localization.GetFormatted("WaveCast_PeerBlocked_Tooltip", ResolvedDisplayName);
            }

            if (!HasVersionMismatch) return null;

            // The two mismatch messages take different arguments: local-outdated passes local then
            // remote version, remote-outdated passes the name, then remote then local version.
            return LocalIsOutdated
                ? _localization.GetFormatted("WaveCast_VersionMismatch_LocalOutdated",
                    LocalVersion, RemoteVersion)
                : _localization.GetFormatted("WaveCast_VersionMismatch_RemoteOutdated",
                    ResolvedDisplayName, RemoteVersion, LocalVersion);
        }
    }

    /// <summary>
    /// Returns the computer name rather than the display name, so text shown through ToString stays
    /// stable when the friendly name changes.
    /// </summary>
    public override string ToString() => ComputerName;

    // Refresh the text derived from the display name whenever it changes.
    partial void OnDisplayNameChanged(string value)
    {
        // These three are computed from DisplayName and have no backing fields, so they are raised
        // here by hand; a new property derived from DisplayName must be added here too.
        OnPropertyChanged(nameof(ResolvedDisplayName));
        OnPropertyChanged(nameof(Subtitle));
        OnPropertyChanged(nameof(Tooltip));
    }
}
