/*
 * Builds a read-only preview of a saved OBS audio restore and then applies it. The constructor
 * takes slot and mixer diffs computed elsewhere and turns them once into localized display rows
 * grouped by section (desktop slots, mic slots, per-source property changes, sources to recreate,
 * missing scene memberships, disabled slots), plus fixed counts and visibility flags. ApplyAsync
 * passes the diffs to ObsRestoreService and appends each reported operation to Operations as it
 * arrives. When the run ends, it sets the failure and completion flags. Cancel only invokes the
 * optional close callback.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.Models.Obs;
using Obvoto.WaveLink.Services.Obs;

namespace Obvoto.WaveLink.ViewModels.Obs;

/// <summary>
/// ViewModel for the restore diff dialog.
/// </summary>
internal partial class RestoreViewModel : ObservableObject
{
    private readonly ObsRestoreService _restoreService;
    private readonly ILocalizationManager _localizationManager;
    /// <summary>
    /// Optional. When null, Cancel does nothing.
    /// </summary>
    private readonly Action? _onClose;
    /// <summary>
    /// Scene lists longer than this are cut short by FormatTargetScenes and end with a
    /// remaining-count text.
    /// </summary>
    private const int MaxScenesShownInPreview = 3;

    /// <summary>
    /// Filled through the callback passed to ApplyRestoreAsync. Nothing here clears it, so entries
    /// from each apply run accumulate.
    /// </summary>
    public ObservableCollection<RestoreOperation> Operations { get; } = [];

    public RestoreViewModel(
        ObsRestoreService restoreService,
        ILocalizationManager localizationManager,
        string fileName,
        DateTimeOffset savedAt,
        List<SlotDiffEntry> slotDiff,
        List<MixerDiffEntry> mixerDiff,
        List<Services.Obs.Dto.ObsSceneRef> liveScenes,
        Action? onClose = null)
    {
        _restoreService = restoreService;
        _localizationManager = localizationManager;
        _onClose = onClose;

        FileName = fileName;
        SavedAt = savedAt;
        // The localized template receives the file name as {0} and the relative save date as {1}.
        SavedAtText = string.Format(
            localizationManager.Get("Obs_Restore_SavedAtText"),
            fileName,
            ObsFormatHelpers.FormatRelativeDate(savedAt, localizationManager, null));

        SlotDiff = slotDiff;
        MixerDiff = mixerDiff;

        // Cache derived properties to avoid re-filtering and resolving scene names on every access.
        MissingSources = mixerDiff
            .Where(m => m.SkipReason == DiffSkipReason.SourceNotFound)
            .ToList();

        // Only missing sources flagged as recreatable get a row. The "from" column stays empty,
        // and the target text names the saved scenes resolved against the live scene list.
        RecreateRows = MissingSources
            .Where(m => m.IsRecreatable)
            .Select(m =>
            {
                var resolvedTargets = _restoreService.ResolveTargetSceneNames(m.Saved.Scenes, liveScenes);
                var targetSceneList = FormatTargetScenes(resolvedTargets, localizationManager);
                return new DiffRow(
                    m.Name,
                    string.Empty,
                    string.Format(localizationManager.Get("Obs_Recreate_InScene"), targetSceneList),
                    localizationManager.Get("Obs_Recreate_NotInObs"));
            })
            .ToList();
        HasRecreateRows = RecreateRows.Count > 0;

        // Build scene-membership rows: sources that exist in OBS but aren't assigned to
        // the scene being restored to. Shown separately from the main diff sections.
        MembershipRows = mixerDiff
            .Where(m => m.Action == DiffAction.Set && m.MissingSceneMemberships.Count > 0)
            .Select(m =>
            {
                // Only entries that will be set and still lack some scene memberships reach here.
                // Those missing scenes are resolved against the live scenes, like the recreate
                // rows.
                var resolvedTargets = _restoreService.ResolveTargetSceneNames(m.MissingSceneMemberships, liveScenes);
                return new DiffRow(
                    m.Name,
                    string.Empty,
                    string.Format(localizationManager.Get("Obs_Membership_AddToScene"), FormatTargetScenes(resolvedTargets, localizationManager)),
                    string.Empty);
            })
            .ToList();

        HasMembershipRows = MembershipRows.Count > 0;

        // Slots skipped as disabled; listed separately in the Changes step.
        DisabledSlots = slotDiff
            .Where(s => s.SkipReason == DiffSkipReason.Disabled)
            .ToList();
        var disabledSlotCount = DisabledSlots.Count;
        HasDisabledSlots = disabledSlotCount > 0;
        DisabledSlotCount = disabledSlotCount;

        // Holds the live source names already bound to a slot, compared case-insensitively.
        // OfType<string> drops slots with no live source or no name.
        var slottedSourceNames = new HashSet<string>(
            slotDiff.Select(s => s.Live?.SourceName).OfType<string>(),
            StringComparer.OrdinalIgnoreCase);

        SlotChangeCount = slotDiff.Count(s =>
            s.Action == DiffAction.Set);

        // Device changes on sources already bound to a slot are not counted, because the slot rows
        // already show that device change. For example, a slotted source with Device and Volume
        // changes adds 1, and an unslotted one adds 2.
        MixerChangeCount = mixerDiff
            .Where(m => m.Action == DiffAction.Set)
            .Sum(m => m.Changes.Count(c =>
                c.Prop != MixerProperty.Device || !slottedSourceNames.Contains(m.Name)));

        // Disabled slots are not included. For example, 2 slot sets, 3 mixer changes, 1 recreate
        // row and 0 membership rows give 6.
        TotalChanges = SlotChangeCount + MixerChangeCount
            + RecreateRows.Count + MembershipRows.Count;
        HasChanges = TotalChanges > 0;

        // Pre-build rows grouped by category so the dialog doesn't re-filter and
        // re-format the same collections on each render pass.
        var currentlyPrefix = localizationManager.Get("Obs_Diff_Currently");
        var deviceSuffix = localizationManager.Get("Obs_DiffRow_DeviceSuffix");

        // The key prefix picks the section. A Set slot whose key starts with neither "desktop" nor
        // "mic" is counted in SlotChangeCount but appears in neither row list.
        DesktopAudioRows = slotDiff
            .Where(s => s.Key.StartsWith("desktop") && s.Action == DiffAction.Set)
            .Select(s => new DiffRow(
                string.Format(deviceSuffix, s.Label),
                s.Live?.DeviceName ?? localizationManager.Get("Obs_DiffRow_Unassigned"),
                s.Saved?.DeviceName ?? localizationManager.Get("Obs_DiffRow_Unassigned"),
                currentlyPrefix))
            .ToList();

        MicAuxiliaryRows = slotDiff
            .Where(s => s.Key.StartsWith("mic") && s.Action == DiffAction.Set)
            .Select(s => new DiffRow(
                string.Format(deviceSuffix, s.Label),
                s.Live?.DeviceName ?? localizationManager.Get("Obs_DiffRow_Unassigned"),
                s.Saved?.DeviceName ?? localizationManager.Get("Obs_DiffRow_Unassigned"),
                currentlyPrefix))
            .ToList();

        var propLabelTemplate = localizationManager.Get("Obs_DiffRow_PropertyLabel");
        // Uses the same filter as MixerChangeCount, so this list has exactly MixerChangeCount
        // rows.
        AudioCaptureRows = mixerDiff
            .Where(m => m.Action == DiffAction.Set)
            .SelectMany(m => m.Changes
                .Where(c => c.Prop != MixerProperty.Device || !slottedSourceNames.Contains(m.Name))
                .Select(c => new DiffRow(
                    string.Format(propLabelTemplate, m.Name, c.Prop),
                    FormatPropertyValue(c.Prop, c.From, localizationManager),
                    FormatPropertyValue(c.Prop, c.To, localizationManager),
                    currentlyPrefix)))
            .ToList();

        HasDesktopChanges = DesktopAudioRows.Count > 0;
        HasMicChanges = MicAuxiliaryRows.Count > 0;
        HasMixerChanges = AudioCaptureRows.Count > 0;
    }

    public string FileName { get; }

    public DateTimeOffset SavedAt { get; }

    public string SavedAtText { get; }

    public IReadOnlyList<SlotDiffEntry> SlotDiff { get; }

    public IReadOnlyList<MixerDiffEntry> MixerDiff { get; }

    public int TotalChanges { get; }

    public int SlotChangeCount { get; }

    public int MixerChangeCount { get; }

    public int DisabledSlotCount { get; }
    public bool HasDisabledSlots { get; }

    public bool HasChanges { get; }

    public IReadOnlyList<MixerDiffEntry> MissingSources { get; }

    public IReadOnlyList<SlotDiffEntry> DisabledSlots { get; }

    public string DisabledSlotNames
        => string.Join(", ", DisabledSlots.Select(s => s.Label));

    public IReadOnlyList<DiffRow> DesktopAudioRows { get; }
    public IReadOnlyList<DiffRow> MicAuxiliaryRows { get; }
    public IReadOnlyList<DiffRow> AudioCaptureRows { get; }
    public IReadOnlyList<DiffRow> RecreateRows { get; }
    public IReadOnlyList<DiffRow> MembershipRows { get; }
    public bool HasDesktopChanges { get; }
    public bool HasMicChanges { get; }
    public bool HasMixerChanges { get; }
    public bool HasRecreateRows { get; }
    public bool HasMembershipRows { get; }

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ApplyCommand))]
    public partial bool IsApplying { get; set; }

    [ObservableProperty]
    public partial bool IsComplete { get; set; }

    [ObservableProperty]
    public partial bool HasFailures { get; set; }

    /// <summary>
    /// Disables Apply when there is nothing to change or a run is in progress.
    /// </summary>
    private bool CanApply() => TotalChanges > 0 && !IsApplying;

    [RelayCommand(CanExecute = nameof(CanApply))]
    private async Task ApplyAsync()
    {
        // Because of NotifyCanExecuteChangedFor, setting this re-evaluates CanApply, which blocks
        // a second concurrent run.
        IsApplying = true;

        try
        {
            // Each operation reported by the service is added to Operations immediately, so the
            // dialog can show progress during the run.
            await _restoreService.ApplyRestoreAsync(
                SlotDiff.ToList(),
                MixerDiff.ToList(),
                op => Operations.Add(op));
        }
        catch (Exception)
        {
            HasFailures = true;
        }
        finally
        {
            // Runs whether or not the service threw. The result counts as failed if an exception
            // occurred or if any reported operation ended as Failed.
            HasFailures = HasFailures || Operations.Any(o =>
                o.Status == RestoreOperationStatus.Failed);
            IsComplete = true;
            IsApplying = false;
        }
    }

    [RelayCommand]
    private void Cancel() => _onClose?.Invoke();

    /// <summary>
    /// Returns the current-scene text for an empty list and the joined names for up to three. For
    /// five names it shows the first three and passes 2 as the remaining count.
    /// </summary>
    private static string FormatTargetScenes(IReadOnlyList<string> sceneNames, ILocalizationManager loc)
    {
        if (sceneNames.Count == 0)
        {
            return loc.Get("Obs_Recreate_CurrentScene");
        }

        if (sceneNames.Count <= MaxScenesShownInPreview)
        {
            return string.Join(", ", sceneNames);
        }

        var shown = string.Join(", ", sceneNames.Take(MaxScenesShownInPreview));
        var remaining = sceneNames.Count - MaxScenesShownInPreview;
        return string.Format(loc.Get("Obs_Recreate_MoreScenes"), shown, remaining);
    }

    private static string FormatPropertyValue(MixerProperty prop, string value, ILocalizationManager loc)
    {
        // SyncOffset values are nanoseconds, and integer division truncates them: 1,500,000
        // becomes 1 ms. Non-numeric values and all other properties are returned unchanged.
        if (prop == MixerProperty.SyncOffset && long.TryParse(value, out var ns))
        {
            var ms = ns / 1_000_000;
            return string.Format(loc.Get("Obs_Unit_Milliseconds"), ms);
        }
        return value;
    }
}
