/*
 * Models one row of a routing conflict between the local computer and a peer, where one side still
 * routes a source mix to a destination and the other side holds a tombstone for it. The
 * constructor fixes everything that cannot change: which side is local, which side is newer, the
 * headline and detail texts, and a starting destination. Two relay commands then set Decision, and
 * the generated change notifications refresh the derived labels, button styles and enabled states.
 * Once the row is decided, ToResolution turns it into a resolution record.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;

namespace Obvoto.WaveLink.ViewModels.WaveCast;

// Mutable per-row view-model for the WaveCast routing-conflict surface. Holds the underlying
// `WaveCastRoutingConflict` record, the derived per-row fields and the destination picker's option list.
public sealed partial class WaveCastRoutingConflictRowViewModel : ObservableObject
{
    private readonly ILocalizationManager _localization;

    /// <summary>
    /// Every computed property that reads Decision is listed here so the UI refreshes them when a
    /// KEEP button sets it.
    /// </summary>
    [ObservableProperty, NotifyPropertyChangedFor(nameof(Keep)), NotifyPropertyChangedFor(nameof(SourceLabel)), NotifyPropertyChangedFor(nameof(IsDestinationPickerEnabled)), NotifyPropertyChangedFor(nameof(KeepLocalButtonStyleKey)), NotifyPropertyChangedFor(nameof(KeepRemoteButtonStyleKey)), NotifyPropertyChangedFor(nameof(CollapsedSummary)), NotifyPropertyChangedFor(nameof(IsDecidedOrResolved))]
    private WaveCastRoutingRowDecision _decision;

    // Host pill from the destination toggle. Only read once KEEP is checked.
    [ObservableProperty]
    private WaveCastRoutingDestinationOption? _selectedDestination;

    /// <summary>
    /// Re-querying both commands here disables the KEEP buttons once the row is marked resolved;
    /// their CanExecute reads IsNotResolved, which would otherwise stay stale.
    /// </summary>
    [ObservableProperty, NotifyPropertyChangedFor(nameof(IsNotResolved)), NotifyPropertyChangedFor(nameof(RowOpacity)), NotifyPropertyChangedFor(nameof(CollapsedSummary)), NotifyPropertyChangedFor(nameof(IsDecidedOrResolved)), NotifyCanExecuteChangedFor(nameof(KeepLocalCommand)), NotifyCanExecuteChangedFor(nameof(KeepRemoteCommand))]
    private bool _isResolved;

    [ObservableProperty, NotifyPropertyChangedFor(nameof(CollapsedSummary))]
    private string? _resolvedByLabel;

    [ObservableProperty]
    private bool _isExpanded;

    public WaveCastRoutingConflictRowViewModel(
        WaveCastRoutingConflict conflict,
        string localComputerName,
        string peerDisplayName,
        bool isSourceMixMissingLocally,
        bool canKeep,
        ObservableCollection<WaveCastRoutingDestinationOption> destinationOptions,
        string? preselectedChannelId,
        ILocalizationManager localization)
    {
        _localization = localization;

        Conflict = conflict;
        IsSourceMixMissingLocally = isSourceMixMissingLocally;
        CanKeep = canKeep;
        DestinationOptions = destinationOptions;
        IsLocalDestination = conflict.DestinationComputerName == localComputerName;
        // Ordinal comparison, so computer names that differ only in case count as different
        // machines.
        bool isLocalSourceRole = string.Equals(conflict.SourceComputerName, localComputerName, StringComparison.Ordinal);
        LocalIsRouted = string.Equals(conflict.RoutedSideComputerName, localComputerName, StringComparison.Ordinal);
        // The local timestamp comes from whichever side of the conflict local plays, and the
        // remote one from the other side.
        DateTimeOffset localChangedAt = LocalIsRouted ? conflict.RoutedSideChangedAtUtc : conflict.TombstoneSideChangedAtUtc;
        DateTimeOffset remoteChangedAt = LocalIsRouted ? conflict.TombstoneSideChangedAtUtc : conflict.RoutedSideChangedAtUtc;
        // Uses >=, so equal timestamps mark LOCAL as newer and only the local detail gets the
        // "newer" suffix.
        LocalIsNewer = localChangedAt >= remoteChangedAt;
        PeerName = peerDisplayName;

        ChangeHeadline = BuildWhat(isLocalSourceRole, LocalIsRouted);
        // The remote headline is built from the same helper with both roles inverted, describing
        // the peer's view of the same route.
        RemoteHeadline = BuildWhat(!isLocalSourceRole, !LocalIsRouted);
        LocalDetail = BuildDetail(localChangedAt, LocalIsNewer);
        RemoteDetail = BuildDetail(remoteChangedAt, !LocalIsNewer);

        // The preselected channel is tried first, then the conflict's own destination channel,
        // then the first option. With an empty option list the selection stays null.
        _selectedDestination = (preselectedChannelId == null ? null : destinationOptions.FirstOrDefault(o => o.ChannelId == preselectedChannelId))
            ?? destinationOptions.FirstOrDefault(o => o.ChannelId == conflict.DestinationChannelId)
            ?? destinationOptions.FirstOrDefault();

        // Keeping the routed side needs CanKeep; keeping the tombstone side does not. For example,
        // with LocalIsRouted true and CanKeep false, only KEEP REMOTE is enabled.
        KeepLocalCommand = new RelayCommand(
            () => Decision = WaveCastRoutingRowDecision.KeepLocal,
            () => (!LocalIsRouted || CanKeep) && IsNotResolved);
        KeepRemoteCommand = new RelayCommand(
            () => Decision = WaveCastRoutingRowDecision.KeepRemote,
            () => (LocalIsRouted || CanKeep) && IsNotResolved);
    }

    public WaveCastRoutingConflict Conflict { get; }
    public string SourceMixName => Conflict.SourceMixName;
    public bool IsSourceMixMissingLocally { get; }

    public string ChangeHeadline { get; }
    public string PeerName { get; }

    public string LocalDetail { get; }
    public string RemoteDetail { get; }
    public string RemoteHeadline { get; }

    // True when LOCAL is the side that changed more recently.
    public bool LocalIsNewer { get; }

    public ObservableCollection<WaveCastRoutingDestinationOption> DestinationOptions { get; }
    public bool IsLocalDestination { get; }

    // True when LOCAL is the routed side of the conflict. Drives which side's KEEP button is gated on `CanKeep`.
    public bool LocalIsRouted { get; }
    public bool CanKeep { get; }

    /// <summary>
    /// Only when the source mix is missing locally does the label become a localized message. The
    /// message differs by whether the row keeps the route, which would recreate the source.
    /// </summary>
    public string SourceLabel =>
        IsSourceMixMissingLocally
            ? _localization.GetFormatted(
                Keep ? "WaveCast_RoutingConflict_SourceRemovedWillRecreate" : "WaveCast_RoutingConflict_SourceRemoved",
                SourceMixName)
            : SourceMixName;

    /// <summary>
    /// Keep means the routed side wins. With LocalIsRouted true, KeepLocal gives true and
    /// KeepRemote gives false; with LocalIsRouted false the mapping flips.
    /// </summary>
    public bool Keep => Decision == (LocalIsRouted ? WaveCastRoutingRowDecision.KeepLocal : WaveCastRoutingRowDecision.KeepRemote);

    public bool IsLocalDestinationPickerVisible => IsLocalDestination;
    public bool IsRemoteDestinationPickerVisible => !IsLocalDestination;

    /// <summary>
    /// The picker is enabled only when the route is kept, keeping is allowed, and there is at least
    /// one host option.
    /// </summary>
    public bool IsDestinationPickerEnabled => Keep && CanKeep && DestinationOptions.Count > 0;

    public bool IsDecidedOrResolved => IsResolved || Decision != WaveCastRoutingRowDecision.Unresolved;

    public string KeepLocalButtonStyleKey => Decision == WaveCastRoutingRowDecision.KeepLocal
        ? "AccentButtonStyle"
        : "DefaultButtonStyle";

    public string KeepRemoteButtonStyleKey => Decision == WaveCastRoutingRowDecision.KeepRemote
        ? "AccentButtonStyle"
        : "DefaultButtonStyle";

    public bool IsNotResolved => !IsResolved;
    public double RowOpacity => IsResolved ? 0.5 : 1.0;

    /// <summary>
    /// A row resolved without a local decision shows ResolvedByLabel, falling back to the
    /// unresolved text. Otherwise the text follows Decision, even after resolution.
    /// </summary>
    public string CollapsedSummary =>
        IsResolved && Decision == WaveCastRoutingRowDecision.Unresolved
            ? ResolvedByLabel ?? _localization.Get("WaveCast_RoutingConflict_Summary_Unresolved")
            : _localization.Get(Decision switch
            {
                WaveCastRoutingRowDecision.KeepLocal => "WaveCast_RoutingConflict_Summary_KeepLocal",
                WaveCastRoutingRowDecision.KeepRemote => "WaveCast_RoutingConflict_Summary_KeepRemote",
                _ => "WaveCast_RoutingConflict_Summary_Unresolved",
            });

    public IRelayCommand KeepLocalCommand { get; }
    public IRelayCommand KeepRemoteCommand { get; }

    /// <summary>
    /// For the source role the text says whether the side is still sending. For the destination
    /// role it says whether the side is still receiving, naming the destination channel or, when
    /// that is null, the source mix, or else that the channel was removed.
    /// </summary>
    private string BuildWhat(bool isSourceRole, bool isRouted)
    {
        if (isSourceRole)
        {
            return _localization.Get(isRouted ? "WaveCast_RoutingConflict_StillSending" : "WaveCast_RoutingConflict_StoppedSending");
        }

        return isRouted
            ? _localization.GetFormatted("WaveCast_RoutingConflict_StillReceiving", Conflict.DestinationChannelName ?? Conflict.SourceMixName)
            : _localization.Get("WaveCast_RoutingConflict_ChannelRemoved");
    }

    private string BuildDetail(DateTimeOffset changedAtUtc, bool isNewer)
    {
        string timestamp = FormatTimestamp(changedAtUtc);
        // Only the side passed isNewer gets the separator and the localized "newer" marker
        // appended.
        return isNewer
            ? timestamp + " · " + _localization.Get("WaveCast_RoutingConflict_Newer")
            : timestamp;
    }

    /// <summary>
    /// Converts to the machine's local zone and uses the current culture's short date and time
    /// pattern ("g").
    /// </summary>
    private static string FormatTimestamp(DateTimeOffset value) =>
        value.ToLocalTime().ToString("g", CultureInfo.CurrentCulture);

    /// <summary>
    /// Produces the record handed on for this row. Keep is taken from the routed-side mapping
    /// above.
    /// </summary>
    public WaveCastRoutingResolution ToResolution()
    {
        // Throws for an undecided row, because Keep would read as false and silently discard the
        // route.
        if (Decision == WaveCastRoutingRowDecision.Unresolved)
        {
            throw new InvalidOperationException("ToResolution() must never be called for a still-Unresolved row — Apply is gated on every row being decided.");
        }

        return new WaveCastRoutingResolution
        {
            SourceComputerName = Conflict.SourceComputerName,
            SourceMixId = Conflict.SourceMixId,
            SourceMixName = Conflict.SourceMixName,
            DestinationComputerName = Conflict.DestinationComputerName,
            Keep = Keep,
            DestinationChannelId = Keep ? SelectedDestination?.ChannelId : null,
            DestinationChannelName = Keep ? SelectedDestination?.Name : null,
            ResolvedAtUtc = default,
        };
    }
}
