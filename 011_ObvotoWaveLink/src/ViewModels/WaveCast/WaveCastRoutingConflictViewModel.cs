using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.WaveCast;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Reconciliation;
using Obvoto.WaveLink.ViewModels.MixingTable;

namespace Obvoto.WaveLink.ViewModels.WaveCast;

/// <summary>
/// Backs the WaveCast <b>Connection Conflict</b> UI:
/// one <see cref="WaveCastRoutingConflictRowViewModel"/> per conflict, display names resolved
/// once at construction, and the bulk choice buttons.
/// </summary>
public sealed partial class WaveCastRoutingConflictViewModel : ObservableObject, IDisposable
{
    /// <summary>Per-virtual-input candidate-destination channel gathered while building the dialog rows.</summary>
    internal readonly record struct BuildRowLocalChannelCandidate(
        string ChannelId,
        string Name,
        bool IsBoundToThisConflict);

    /// <summary>Peer virtual-input candidate-destination channel gathered while building the dialog rows.</summary>
    internal readonly record struct BuildRowPeerChannelCandidate(
        string ChannelId,
        string Name);

    /// <summary>Row view models, in conflict order.</summary>
    public ObservableCollection<WaveCastRoutingConflictRowViewModel> Rows { get; } = [];

    private readonly IWaveCastRoutingReconciler _reconciler;
    private readonly IWaveCastEngine _engine;
    private readonly ILocalizationManager _localization;
    private readonly string _localComputerName;

    /// <summary>Display name of this computer as passed in at construction.</summary>
    public string LocalDisplayName { get; }

    /// <summary>The peer's display name, resolved from its computer name.</summary>
    public string PeerDisplayName { get; }

    public string Title { get; }

    public string Description { get; }

    /// <summary>Options of <see cref="BulkChoiceSelectedItem"/>: Use Local / Use &lt;peer&gt; / Use Newest.</summary>
    public IReadOnlyList<string> BulkChoiceOptions { get; }

    /// <summary>Placeholder text marking the "Custom" state (shown when any row is changed by hand).</summary>
    public string CustomChoiceText { get; }

    private bool _disposed;
    // The reconciler's ConflictResolved event carries no sender-id informing us if this resolution came from this
    // thus having only one dialog open or the peer, we track which rows *this* view model resolved itself and
    // attribute everything else to "the peer" (or its computer name), since only ever two reconcilers talk.
    private readonly HashSet<string> _selfResolvedKeys = [];

    // returns if we are applying the bulk apply logic rather than direct user interaction, so event from decision and/or selected destinations don't get propagate back
    private bool _bulkApplying;

    [ObservableProperty]
    private string? _bulkChoicePlaceholderText;
    private readonly string _useLocalChoiceText;
    private readonly string _usePeerChoiceText;
    private readonly string _useNewestChoiceText;

    [ObservableProperty]
    private string? _bulkChoiceSelectedItem;
    [ObservableProperty]
    private bool _canApply;

    /// <summary>Raised when the reconciler reports that reconciliation has completed.</summary>
    public event EventHandler? ReconciliationCompleted;

    public IRelayCommand ApplyCommand { get; }
    public IRelayCommand DisconnectCommand { get; }

    public WaveCastRoutingConflictViewModel(
        IReadOnlyList<WaveCastRoutingConflict> conflicts,
        IWaveCastRoutingReconciler reconciler,
        IWaveCastEngine engine,
        IAudioMixer audioMixer,
        MixingTableViewModel mixingTableVm,
        RemoteMixerViewModel remoteMixerVm,
        ILocalizationManager localization)
        : this(
            BuildRows(conflicts, engine.GetLocalComputerName(), ResolvePeerComputerName(conflicts, reconciler), engine, audioMixer, mixingTableVm, remoteMixerVm, localization),
            reconciler, engine, localization, engine.CurrentDisplayName, ResolvePeerComputerName(conflicts, reconciler))
    {
    }

    /// <summary>Builds the view model from already built rows; also used for unit-testing row-level behaviour.</summary>
    internal WaveCastRoutingConflictViewModel(
        IReadOnlyList<WaveCastRoutingConflictRowViewModel> rows,
        IWaveCastRoutingReconciler reconciler,
        IWaveCastEngine engine,
        ILocalizationManager localization,
        string localDisplayName,
        string peerComputerName)
    {
        _reconciler = reconciler;
        _engine = engine;
        _localization = localization;
        _localComputerName = engine.GetLocalComputerName();
        LocalDisplayName = localDisplayName;
        // An empty peer name is kept as is rather than looked up, so the UI text shows an empty
        // peer name.
        PeerDisplayName = string.IsNullOrEmpty(peerComputerName) ? peerComputerName : engine.GetPeerDisplayName(peerComputerName);

        Title = _localization.Get("WaveCast_RoutingConflict_Title");
        Description = _localization.GetFormatted("WaveCast_RoutingConflict_Description", PeerDisplayName);
        _useLocalChoiceText = _localization.Get("WaveCast_RoutingConflict_UseLocalRouting");
        _usePeerChoiceText = _localization.GetFormatted("WaveCast_RoutingConflict_UsePeerRouting", PeerDisplayName);
        _useNewestChoiceText = _localization.Get("WaveCast_RoutingConflict_UseNewest");
        CustomChoiceText = _localization.Get("WaveCast_RoutingConflict_Custom");
        // Start out showing the bulk-choice placeholder with nothing chosen in the combo
        _bulkChoicePlaceholderText = _localization.Get("WaveCast_RoutingConflict_BulkChoicePlaceholder");
        BulkChoiceOptions = [_useLocalChoiceText, _usePeerChoiceText, _useNewestChoiceText];

        foreach (WaveCastRoutingConflictRowViewModel row in rows)
        {
            Rows.Add(row);
        }

        foreach (WaveCastRoutingConflictRowViewModel row in Rows)
        {
            // Rows are subscribed after they are all added, so RecomputeCanApply sees the full set
            // when a row first changes.
            row.PropertyChanged += OnRowPropertyChanged;
        }

        // Open the first unresolved, undecided row; every other expander starts collapsed
        WaveCastRoutingConflictRowViewModel? firstUnresolved = Rows.FirstOrDefault(r => !r.IsResolved && r.Decision == WaveCastRoutingRowDecision.Unresolved);
        if (firstUnresolved != null)
        {
            firstUnresolved.IsExpanded = true;
        }

        // CanExecute reads CanApply, which is computed a few lines below. It is valid because
        // RecomputeCanApply notifies the command.
        ApplyCommand = new RelayCommand(Apply, () => CanApply);
        // Disconnect the engine.
        DisconnectCommand = new RelayCommand(() => _engine.Disconnect());

        RecomputeCanApply();

        // Handlers are attached last, after the rows and commands exist, so that an event arriving
        // during construction finds the view model complete. Dispose detaches them.
        _reconciler.ConflictResolved += OnConflictResolved;
        _reconciler.ReconciliationCompleted += OnReconciliationCompleted;
    }

    /// <summary>The peer is the reconciler's connected peer, else the first conflict's tombstone or routed side.</summary>
    private static string ResolvePeerComputerName(
        IReadOnlyList<WaveCastRoutingConflict> conflicts,
        IWaveCastRoutingReconciler reconciler) =>
        reconciler.ConnectedPeerComputerName
        ?? conflicts.FirstOrDefault()?.TombstoneSideComputerName
        ?? conflicts.FirstOrDefault()?.RoutedSideComputerName
        ?? string.Empty;

    private void ApplyBulkChoice(WaveCastRoutingBulkChoice choice)
    {
        // This flag is reset in finally so that an exception thrown by ResolveBulkDecision cannot
        // leave per-row handling suppressed.
        _bulkApplying = true;
        try
        {
            foreach (WaveCastRoutingConflictRowViewModel row in Rows)
            {
                if (row.IsResolved)
                {
                    // Already resolved - leave it alone.
                    continue;
                }

                // For UseNewest, each row is decided by its own LocalIsNewer, so a single bulk
                // choice can produce a mix of Local and Remote.
                row.Decision = ResolveBulkDecision(choice, row.LocalIsNewer);
                // Rows are collapsed while _bulkApplying is set, so CollapseAllExcept is not
                // triggered for each row.
                row.IsExpanded = false;
            }
        }
        finally
        {
            _bulkApplying = false;
        }
    }

    /// <summary>Resolves a bulk choice into this end's Decision for one conflict.</summary>
    internal static WaveCastRoutingRowDecision ResolveBulkDecision(
        WaveCastRoutingBulkChoice choice,
        bool localIsNewer) => choice switch
    {
        WaveCastRoutingBulkChoice.UseLocal => WaveCastRoutingRowDecision.KeepLocal,
        WaveCastRoutingBulkChoice.UsePeer => WaveCastRoutingRowDecision.KeepRemote,
        WaveCastRoutingBulkChoice.UseNewest => localIsNewer ? WaveCastRoutingRowDecision.KeepLocal : WaveCastRoutingRowDecision.KeepRemote,
        _ => throw new ArgumentOutOfRangeException(nameof(choice), choice, null)
    };

    private static IReadOnlyList<WaveCastRoutingConflictRowViewModel> BuildRows(
        IReadOnlyList<WaveCastRoutingConflict> conflicts,
        string localComputerName,
        string peerComputerName,
        IWaveCastEngine engine,
        IAudioMixer audioMixer,
        MixingTableViewModel mixingTableVm,
        RemoteMixerViewModel remoteMixerVm,
        ILocalizationManager localization)
    {
        // This duplicates the display-name resolution in the constructor, because the rows are
        // built before that constructor runs.
        string peerDisplayName = string.IsNullOrEmpty(peerComputerName)
            ? peerComputerName
            : engine.GetPeerDisplayName(peerComputerName);

        return conflicts
                // Convert each conflict into its own row VM.
                .Select(conflict => BuildRow(conflict,
                            localComputerName,
                            peerDisplayName,
                            audioMixer,
                            mixingTableVm,
                            remoteMixerVm,
                            localization))
                .ToList();
    }

    /// <summary>
    /// Builds one dialog row from a conflict plus the live VM state
    /// - gathers the UI-coupled data (the local mixes, the local virtual-input channels and the
    /// peer's app channels) into plain records and delegates to the testable <see cref="BuildRowCore"/>.
    /// </summary>
    private static WaveCastRoutingConflictRowViewModel BuildRow(
        WaveCastRoutingConflict conflict,
        string localComputerName,
        string peerDisplayName,
        IAudioMixer audioMixer,
        MixingTableViewModel mixingTableVm,
        RemoteMixerViewModel remoteMixerVm,
        ILocalizationManager localization)
    {
        // The mix counts as missing only on the source side. On the destination it is always
        // reported as present.
        bool mixMissingLocally = conflict.SourceComputerName == localComputerName &&
            !audioMixer.Mixes.Any(m => m.AudioMixId.Id == conflict.SourceMixId);

        List<BuildRowLocalChannelCandidate> localCandidateChannels = [.. mixingTableVm.InputChannelList
                .Where(c => c.AudioInputModel is IVirtualAudioInputModel)
                .Select(c => new BuildRowLocalChannelCandidate(
                        c.Id,
                        c.Name,
                        (c.AudioInputModel as IVirtualAudioInputModel)?.AudioSessions.Any(s =>
                            s.WaveCastBinding is { } b &&
                            b.SourceComputerName == conflict.SourceComputerName &&
                            b.SourceRemoteMixId == conflict.SourceMixId) == true))];

        List<BuildRowPeerChannelCandidate> peerCandidateChannels = [.. remoteMixerVm.Channels
                .Where(c => c.IsAppChannel)
                .Select(c => new BuildRowPeerChannelCandidate(c.Id, c.Name))];

        return BuildRowCore(
                conflict,
                localComputerName,
                peerDisplayName,
                mixMissingLocally,
                audioMixer.Mixes.Count,
                audioMixer.MaxOutputMixes,
                localCandidateChannels,
                peerCandidateChannels,
                localization);
    }

    /// <summary>
    /// Pure row composition
    /// - given the conflict, the mix-capacity / missing-mix inputs and the two candidate-channel
    /// lists, builds the row's selectable destinations (a destination conflict offers "create new" plus the
    /// local channels and preselects the one bound to this conflict; a source conflict offers "create new"
    /// plus the peer's channels).
    /// </summary>
    internal static WaveCastRoutingConflictRowViewModel BuildRowCore(
        WaveCastRoutingConflict conflict,
        string localComputerName,
        string peerDisplayName,
        bool mixMissingLocally,
        int localMixCount,
        int maxOutputMixes,
        IReadOnlyList<BuildRowLocalChannelCandidate> localCandidateChannels,
        IReadOnlyList<BuildRowPeerChannelCandidate> peerCandidateChannels,
        ILocalizationManager localization)
    {
        // A row can be neither source nor destination if both names differ from this computer. It
        // then gets no destination options and keeps the conflict's DestinationChannelId.
        bool isSource = conflict.SourceComputerName == localComputerName;
        // Creating a mix only counts against capacity when the source mix is gone locally. For
        // example, with 8 of 8 mixes in use and the mix missing, this is false; if the mix still
        // exists, it is true regardless of the count.
        bool canCreateMixLocally = !mixMissingLocally || localMixCount < maxOutputMixes;

        ObservableCollection<WaveCastRoutingDestinationOption> destinationOptions = [];

        // Destination is checked before source, so when both sides name this computer the row
        // offers local channels rather than the peer's.
        bool isDestination = conflict.DestinationComputerName == localComputerName;
        string selectedDestinationId = conflict.DestinationChannelId;
        if (isDestination)
        {
            destinationOptions.Add(WaveCastRoutingDestinationOption.CreateNew(
                    localization.Get("WaveCast_RoutingConflict_CreateNewChannel")));
            foreach (BuildRowLocalChannelCandidate candidate in localCandidateChannels)
            {
                destinationOptions.Add(new WaveCastRoutingDestinationOption(candidate.ChannelId, candidate.Name));
            }

            // Default on the record struct leaves ChannelId null when no candidate is bound, so
            // the null check below keeps the conflict's own DestinationChannelId as the
            // preselection.
            string? matchedId = localCandidateChannels.FirstOrDefault(c => c.IsBoundToThisConflict).ChannelId;
            if (matchedId != null)
            {
                selectedDestinationId = matchedId;
            }
        }
        else if (isSource)
        {
            destinationOptions.Add(WaveCastRoutingDestinationOption.CreateNew(
                    localization.Get("WaveCast_RoutingConflict_CreateNewChannel")));
            foreach (BuildRowPeerChannelCandidate candidate in peerCandidateChannels)
            {
                destinationOptions.Add(
                        new WaveCastRoutingDestinationOption(candidate.ChannelId, candidate.Name));
            }
        }

        return new WaveCastRoutingConflictRowViewModel(
                conflict,
                localComputerName,
                peerDisplayName,
                mixMissingLocally,
                canCreateMixLocally,
                destinationOptions,
                selectedDestinationId,
                localization);
    }

    // Any purely user inflicted change to a specific row (single radio buttons) is propagated here and turns the bulk
    // selection back to custom (allowing the user to re-select / reapply something).
    // Also tracks the global status of all the rows (conflicts resolved, what should expanded)
    private void OnRowPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (sender is not WaveCastRoutingConflictRowViewModel row)
        {
            return;
        }

        // Operator precedence makes "&& !_bulkApplying" bind only to the SelectedDestination arm,
        // so a Decision change resets the combo to Custom even during a bulk apply. The
        // SelectedDestination change is the only one a bulk apply leaves alone.
        if (e.PropertyName is nameof(WaveCastRoutingConflictRowViewModel.Decision)
                or nameof(WaveCastRoutingConflictRowViewModel.SelectedDestination)
                && !_bulkApplying)
        {
            // Manual per-row change puts the bulk-choice combo back to "Custom".
            BulkChoiceSelectedItem = null;
            BulkChoicePlaceholderText = CustomChoiceText;
        }

        if (e.PropertyName is nameof(
            WaveCastRoutingConflictRowViewModel.Decision) or nameof(
            WaveCastRoutingConflictRowViewModel.IsResolved))
        {
            RecomputeCanApply();
        }

        // Keep a single row expanded at a time.
        if (e.PropertyName == nameof(WaveCastRoutingConflictRowViewModel.IsExpanded) &&
            row.IsExpanded &&
            !_bulkApplying)
        {
            // Only an expand triggers this. The collapses it makes raise IsExpanded=false, which
            // does not recurse.
            CollapseAllExcept(row);
        }
    }

    private void CollapseAllExcept(WaveCastRoutingConflictRowViewModel keep)
    {
        foreach (WaveCastRoutingConflictRowViewModel other in Rows)
        {
            if (!ReferenceEquals(other, keep))
            {
                other.IsExpanded = false;
            }
        }
    }

    private void RecomputeCanApply()
    {
        // Apply is enabled only when every row is either resolved or has a decision. With no rows,
        // All returns true, so it is enabled and Apply then does nothing.
        CanApply = Rows.All(r => r.IsResolved || r.Decision != WaveCastRoutingRowDecision.Unresolved);
        // RelayCommand does not watch CanApply, so the button state has to be refreshed
        // explicitly.
        ApplyCommand.NotifyCanExecuteChanged();
    }

    private void Apply()
    {
        // Apply only the still-unresolved rows
        List<WaveCastRoutingConflictRowViewModel> pending =
            [.. Rows.Where(r => !r.IsResolved)];
        // All rows may already have been resolved by the peer, in which case nothing is sent.
        if (pending.Count == 0)
        {
            return;
        }

        foreach (WaveCastRoutingConflictRowViewModel row in pending)
        {
            // Recorded before ApplyResolutions, so resolutions echoed back by the reconciler are
            // not labelled as the peer's.
            _selfResolvedKeys.Add(RowKey(row.Conflict));
        }

        _reconciler.ApplyResolutions(
                [.. pending.Select(r => r.ToResolution())]);
    }

    /// <summary>Row identity - one conflict per source channel, so source computer + mix id is unique.</summary>
    private static string RowKey(WaveCastRoutingConflict conflict) =>
        $"{conflict.SourceComputerName}:{conflict.SourceMixId}";

    // Reconciler fired a conflict resolution the second the peer/this one makes a choice on a row, we update the row
    // here, marking it as resolved and note whether it was done by us or by the peer.
    private void OnConflictResolved(object? sender, WaveCastRoutingConflict conflict)
    {
        WaveCastRoutingConflictRowViewModel? row = Rows.FirstOrDefault(r =>
                r.Conflict.SourceComputerName == conflict.SourceComputerName &&
                r.Conflict.SourceMixId == conflict.SourceMixId);
        // Repeat events for an already resolved row are ignored, so the first attribution of
        // "resolved by" sticks.
        if (row == null || row.IsResolved)
        {
            return;
        }

        row.IsResolved = true;
        // Only rows resolved by the peer get a "resolved by" label; rows this view model applied itself are
        // tracked in _selfResolvedKeys and left without one.
        if (!_selfResolvedKeys.Contains(RowKey(conflict)))
        {
            row.ResolvedByLabel = _localization.GetFormatted("WaveCast_RoutingConflict_ResolvedByPeer", PeerDisplayName);
        }
    }

    /// <summary>
    /// The event is re-raised with this view model as the sender instead of the reconciler.
    /// </summary>
    private void OnReconciliationCompleted(object? sender, EventArgs e) => ReconciliationCompleted?.Invoke(this, EventArgs.Empty);

    public void Dispose()
    {
        if (_disposed)
        {
            return;
        }
        // The flag is set first so that a second Dispose does not unsubscribe twice.
        _disposed = true;

        _reconciler.ConflictResolved -= OnConflictResolved;
        _reconciler.ReconciliationCompleted -= OnReconciliationCompleted;
        foreach (WaveCastRoutingConflictRowViewModel row in Rows)
        {
            row.PropertyChanged -= OnRowPropertyChanged;
        }
    }

    partial void OnBulkChoiceSelectedItemChanged(string? value)
    {
        // This guards against re-entry while a bulk choice is being written back.
        if (_bulkApplying)
        {
            return;
        }

        // Matching uses the localized display strings. Null, which is set when the combo is reset
        // to Custom, and unknown values apply nothing.
        WaveCastRoutingBulkChoice? choice = value switch
        {
            _ when value == _useLocalChoiceText => WaveCastRoutingBulkChoice.UseLocal,
            _ when value == _usePeerChoiceText => WaveCastRoutingBulkChoice.UsePeer,
            _ when value == _useNewestChoiceText => WaveCastRoutingBulkChoice.UseNewest,
            _ => null
        };

        if (choice != null)
        {
            ApplyBulkChoice(choice.Value);
        }
    }
}
