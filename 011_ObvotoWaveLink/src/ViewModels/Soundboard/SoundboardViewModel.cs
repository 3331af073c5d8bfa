/*
 * Mirrors the soundboard service's configuration as a flat, ordered list of pad view models,
 * groups them into one section per category plus a trailing uncategorised section, and sends user
 * actions (moves, deletes, imports, trims, fades, hotkeys, output channel choice) to the service
 * before reading its state back. Service events are handled by enqueuing work on the dispatcher
 * queue, and that work then updates pads, preview and output state. Pads is the shared source of
 * truth: sections, the selection and hotkey warnings are all recomputed from it after each
 * structural change. Three dispatcher timers drive toast auto-dismiss, the brief shuffle highlight
 * and the debounced edit batch. Dispose closes the open batch, commits any pending toast and
 * unhooks every service event.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.IO.Abstractions;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Models.Soundboard;
using Obvoto.WaveLink.AppLogic.Services.Soundboard;
using Obvoto.WaveLink.Services;
using Obvoto.WaveLink.ViewModels.MixingTable;

namespace Obvoto.WaveLink.ViewModels.Soundboard;

internal partial class SoundboardViewModel : ObservableObject, IDisposable
{
    /// <summary>
    /// When this elapses the toast is dismissed through EndToast(false), which runs its Committed
    /// action. Deferred deletions therefore take effect about six seconds after the toast appears
    /// unless the user undoes them first.
    /// </summary>
    private static readonly TimeSpan ToastDuration = TimeSpan.FromSeconds(6);
    /// <summary>
    /// How long a pad picked by PlayRandom keeps its IsShufflePick highlight.
    /// </summary>
    private static readonly TimeSpan ShufflePickDuration = TimeSpan.FromSeconds(1.6);
    /// <summary>
    /// Edits that arrive less than 400 ms apart share one service batch update, because each edit
    /// restarts the debounce.
    /// </summary>
    private static readonly TimeSpan EditQuietTime = TimeSpan.FromMilliseconds(400);

    /// <summary>
    /// Flat pad list in service order. Sections, range selection, selection ordering and hotkey
    /// conflict indexes are all derived from it, and OnPadsChanged keeps SoundCount equal to its
    /// count.
    /// </summary>
    public ObservableCollection<SoundPadViewModel> Pads { get; } = new();

    public ObservableCollection<SoundboardSectionViewModel> Sections { get; } = new();

    public ObservableCollection<SoundboardChannelOptionViewModel> IntroOptions { get; } = new();

    public ObservableCollection<SoundboardChannelOptionViewModel> OutputChannels { get; } = new();

    /// <summary>
    /// In-flight WAV conversion per sound id, so repeated trim edits and a preview all await the
    /// same task instead of converting again. Entries are removed in ConvertForTrimAsync's finally
    /// block.
    /// </summary>
    private readonly Dictionary<Guid, Task> _conversionsForTrim = new();
    /// <summary>
    /// Source paths whose conversion returned null, compared case-insensitively. Nothing removes
    /// entries, so NeedsWavForTrim skips those files for the rest of this view model's life.
    /// </summary>
    private readonly HashSet<string> _failedConversions = new(StringComparer.OrdinalIgnoreCase);

    private readonly ISoundboardService _soundboardService;
    private readonly ISoundboardDownloadService _downloads;
    private readonly ISoundConversionService _conversion;
    private readonly IAudioPeaksService _audioPeaksService;
    private readonly ILocalizationManager _localization;
    private readonly MixingTableViewModel _mixingTableViewModel;
    private readonly IFileSystem _fileSystem;
    private readonly IDispatcherQueueWrapper _dispatcherQueue;
    /// <summary>
    /// Pad whose preview is waiting for a conversion. Clearing or replacing it makes the earlier
    /// PreviewAfterConversionAsync return without playing.
    /// </summary>
    private SoundPadViewModel? _pendingPreviewPad;

    /// <summary>
    /// Current selection. ApplySelection prunes it to pads still on the board and sorts it into
    /// board order. _selectionAnchor is the fixed end for range selection.
    /// </summary>
    private readonly List<SoundPadViewModel> _selectedPads = new();
    private SoundPadViewModel? _selectionAnchor;
    private readonly IDispatcherQueueTimerWrapper _toastTimer;
    private readonly IDispatcherQueueTimerWrapper _shufflePickTimer;
    private SoundPadViewModel? _shufflePick;
    private readonly IDispatcherQueueTimerWrapper _editBatchTimer;
    /// <summary>
    /// Batch handle from BeginBatchUpdate, held open while edits keep arriving and disposed in
    /// EndEditBatch.
    /// </summary>
    private IDisposable? _editBatch;
    /// <summary>
    /// Set by label edits so hotkey warnings, which quote other pads' labels, are refreshed once
    /// when the batch closes rather than on every keystroke.
    /// </summary>
    private bool _labelEdited;
    /// <summary>
    /// Section whose Pads currently contains DropSlot, or null when no slot is shown.
    /// </summary>
    private SoundboardSectionViewModel? _slotSection;

    [ObservableProperty]
    public partial bool IsDragInProgress { get; set; }

    partial void OnIsDragInProgressChanged(bool value)
    {
        // An empty uncategorised section stays visible during a drag so it can act as a drop
        // target. This is the same rule RebuildSections applies.
        SoundboardSectionViewModel? uncategorised = Sections.FirstOrDefault(s => s.IsUncategorised);
        if (uncategorised is not null)
        {
            uncategorised.IsVisible = uncategorised.Count > 0 || value;
        }
    }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsBoardVisible), nameof(IsEmptyStateVisible))]
    public partial bool IsIntroVisible { get; set; }

    [ObservableProperty]
    public partial bool IsIntroAfterRemoval { get; set; }

    [ObservableProperty]
    public partial string? LastKnownOutputInputName { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsChannelNameVisible), nameof(IntroConfirmCreates))]
    [NotifyCanExecuteChangedFor(nameof(ConfirmIntroCommand))]
    public partial SoundboardChannelOptionViewModel? SelectedIntroOption { get; set; }

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmIntroCommand))]
    public partial string NewChannelName { get; set; } = string.Empty;

    [ObservableProperty]
    public partial bool CanCreateChannel { get; set; } = true;

    [ObservableProperty]
    public partial SoundboardChannelOptionViewModel? CurrentOutputChannel { get; set; }

    public bool IsBoardVisible => !IsIntroVisible;

    public bool IsEmptyStateVisible => IsBoardVisible && SoundCount == 0;

    public bool IsChannelNameVisible => SelectedIntroOption?.Kind == SoundboardChannelOptionKind.AddNew;

    /// <summary>
    /// With no option selected the confirm action is treated as one that creates a channel.
    /// </summary>
    public bool IntroConfirmCreates => SelectedIntroOption?.CreatesChannel ?? true;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsEmptyStateVisible))]
    public partial int SoundCount { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasMultiSelection))]
    public partial int SelectedCount { get; set; }

    public bool HasMultiSelection => SelectedCount >= 2;

    /// <summary>
    /// Raised with the number of selected pads when two or more would be deleted. The actual
    /// deletion happens in DeleteSelection.
    /// </summary>
    public event EventHandler<int>? DeleteConfirmationRequested;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsToastVisible))]
    public partial SoundboardToastViewModel? ActiveToast { get; set; }

    public bool IsToastVisible => ActiveToast is not null;

    [ObservableProperty]
    public partial bool IsFileDragOver { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsPreviewActive))]
    public partial bool IsPreviewPlaying { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsPreviewActive))]
    public partial bool IsPreviewPending { get; set; }

    public bool IsPreviewActive => IsPreviewPlaying || IsPreviewPending;

    [ObservableProperty]
    public partial double PreviewProgress { get; set; }

    [ObservableProperty]
    public partial SoundboardCategoryOptionViewModel? SelectedPadCategoryOption { get; set; }

    public ObservableCollection<SoundboardCategoryOptionViewModel> CategoryOptions { get; } = new();

    /// <summary>
    /// True while SyncSelectedCategoryOption assigns SelectedPadCategoryOption, so the change
    /// handler does not treat that assignment as a user move.
    /// </summary>
    private bool _syncingCategoryOption;

    /// <summary>
    /// When the user picks a category for the selected pad, the pad is moved to the end of that
    /// category; int.MaxValue is passed as the index within the category. Programmatic syncs, a
    /// null option and a choice equal to the pad's current category are all ignored.
    /// </summary>
    partial void OnSelectedPadCategoryOptionChanged(SoundboardCategoryOptionViewModel? value)
    {
        if (_syncingCategoryOption || value is null)
        {
            return;
        }

        SoundPadViewModel? pad = SelectedPad;
        if (pad is null || pad.CategoryId == value.Id)
        {
            return;
        }

        MovePadsTo(new[] { pad }, value.Id, int.MaxValue);
    }

    [ObservableProperty]
    public partial SoundPadViewModel? SelectedPad { get; set; }

    partial void OnSelectedPadChanged(SoundPadViewModel? value)
    {
        // A new pad closes the pending edit batch and stops any preview. It then starts a waveform
        // load without awaiting it, which also cancels the previous load.
        EndEditBatch();
        StopPreview();
        _ = LoadWaveformAsync(value);
    }

    [ObservableProperty]
    public partial bool IsConfigOpen { get; set; }

    [ObservableProperty]
    public partial int MasterVolume { get; set; } = 80;

    /// <summary>
    /// These handlers also run when InitializeFromService assigns values, so the values just read
    /// from the service are written straight back to it.
    /// </summary>
    partial void OnMasterVolumeChanged(int value) => _soundboardService.SetMasterVolume(value);

    [ObservableProperty]
    public partial bool IsMuted { get; set; }

    partial void OnIsMutedChanged(bool value) => _soundboardService.SetMuted(value);

    [ObservableProperty]
    public partial bool AllowMultiplePlayback { get; set; }

    partial void OnAllowMultiplePlaybackChanged(bool value) => _soundboardService.SetAllowMultiplePlayback(value);

    [ObservableProperty]
    public partial bool GlobalHotkeysEnabled { get; set; }

    partial void OnGlobalHotkeysEnabledChanged(bool value)
    {
        _soundboardService.SetGlobalHotkeysEnabled(value);
        RefreshHotkeyWarnings();
    }

    [ObservableProperty]
    public partial bool AnyPlaying { get; set; }

    /// <summary>
    /// A single placeholder pad that is inserted into one section's Pads to show where a drag would
    /// land. RealPads and TryGetDropSlotPosition skip it.
    /// </summary>
    public SoundPadViewModel DropSlot { get; } = SoundPadViewModel.CreateDropSlot();

    public SoundboardViewModel(
        ISoundboardService soundboardService,
        IAudioPeaksService audioPeaksService,
        ILocalizationManager localization,
        MixingTableViewModel mixingTableViewModel,
        IFileSystem fileSystem,
        IDispatcherQueueWrapper dispatcherQueue,
        ISoundboardDownloadService downloads,
        ISoundConversionService conversion)
    {
        _soundboardService = soundboardService;
        _audioPeaksService = audioPeaksService;
        _localization = localization;
        _mixingTableViewModel = mixingTableViewModel;
        _fileSystem = fileSystem;
        _dispatcherQueue = dispatcherQueue;
        _downloads = downloads;
        _conversion = conversion;

        // Both timers are one-shot; each Start restarts the full interval.
        _toastTimer = _dispatcherQueue.CreateTimer();
        _toastTimer.Interval = ToastDuration;
        _toastTimer.IsRepeating = false;
        _toastTimer.Tick += (_, _) => DismissToast();

        _shufflePickTimer = _dispatcherQueue.CreateTimer();
        _shufflePickTimer.Interval = ShufflePickDuration;
        _shufflePickTimer.IsRepeating = false;
        _shufflePickTimer.Tick += (_, _) => ClearShufflePick();

        // No interval is set here; Debounce supplies EditQuietTime on every call.
        _editBatchTimer = _dispatcherQueue.CreateTimer();

        // Subscribed before InitializeFromService so SoundCount already reflects the initially
        // loaded pads.
        Pads.CollectionChanged += OnPadsChanged;
        InitializeFromService();

        // Service events are hooked only after the initial load, and Dispose unhooks the same set.
        _soundboardService.PadStateChanged += OnPadStateChanged;
        _soundboardService.PadProgressChanged += OnPadProgressChanged;
        _soundboardService.PadPlaybackFinished += OnPadPlaybackFinished;
        _soundboardService.TriggerBlocked += OnTriggerBlocked;
        _soundboardService.PreviewStateChanged += OnPreviewStateChanged;
        _soundboardService.ConfigurationImported += OnConfigurationImported;
        _soundboardService.OutputTargetsChanged += OnOutputStateChanged;
        _soundboardService.PlaybackTargetChanged += OnOutputStateChanged;
        _soundboardService.OutputTargetLost += OnOutputStateChanged;
    }

    /// <summary>
    /// Also rerun after a configuration import. Pads are loaded first; the settings that follow
    /// push themselves back to the service through their change handlers; output state comes last.
    /// </summary>
    private void InitializeFromService()
    {
        SoundboardConfiguration configuration = _soundboardService.GetConfiguration();

        ReloadPads();
        MasterVolume = configuration.MasterVolume;
        IsMuted = _soundboardService.IsMuted;
        AllowMultiplePlayback = configuration.AllowMultiplePlayback;
        GlobalHotkeysEnabled = configuration.GlobalHotkeysEnabled;

        RefreshOutputState();
    }

    private static SoundPadViewModel CreatePadViewModel(SoundPadModel model)
        => SoundPadViewModel.FromModel(model);

    /// <summary>
    /// Full rebuild: the selection is cleared first, and every pad gets a new view model, so
    /// waveform and other view-only state held by the old view models is dropped.
    /// </summary>
    private void ReloadPads()
    {
        ClearSelection();
        Pads.Clear();
        foreach (SoundPadModel model in _soundboardService.GetConfiguration().Pads)
        {
            Pads.Add(CreatePadViewModel(model));
        }

        RefreshMissingFiles();
        RefreshHotkeyWarnings();
        RebuildSections();
    }

    /// <summary>
    /// Keeps existing view models, copies each pad's category from the service and moves it into
    /// the service's order in place. Service pads without a view model are skipped. For example,
    /// with service order [B, A] and Pads [A, B]: at i = 0, B is moved from 1 to 0; at i = 1, A is
    /// already in place. The i &lt; Pads.Count check stops Move from targeting an index past the
    /// end when the service holds more pads than the view.
    /// </summary>
    private void SyncPadsFromService()
    {
        List<SoundPadModel> padModels = _soundboardService.GetConfiguration().Pads;

        Dictionary<Guid, SoundPadViewModel> byId = Pads.ToDictionary(p => p.SoundId);
        for (int i = 0; i < padModels.Count; i++)
        {
            if (!byId.TryGetValue(padModels[i].Id, out SoundPadViewModel? vm))
            {
                continue;
            }

            vm.CategoryId = padModels[i].CategoryId;
            int current = Pads.IndexOf(vm);
            if (current != i && i < Pads.Count)
            {
                Pads.Move(current, i);
            }
        }

        OnBoardStructureChanged();
    }

    /// <summary>
    /// Order matters here. Sections are rebuilt from the new pad order, then the selection is
    /// pruned and re-sorted, then hotkey warnings are recomputed, since conflict owners are found
    /// by index into Pads.
    /// </summary>
    private void OnBoardStructureChanged()
    {
        RebuildSections();
        ApplySelection();
        RefreshHotkeyWarnings();
    }

    /// <summary>
    /// Builds one section per category in configuration order, followed by the uncategorised
    /// section. Existing section view models are reused by category id, with the uncategorised one
    /// keyed as Guid.Empty, and Sections is edited in place rather than replaced.
    /// </summary>
    private void RebuildSections()
    {
        SoundboardConfiguration configuration = _soundboardService.GetConfiguration();
        IReadOnlyList<SoundCategoryModel> categories = configuration.Categories;

        // ToDictionary throws on duplicate keys, so this requires Sections to hold at most one
        // section per category id.
        Dictionary<Guid, SoundboardSectionViewModel> byCategory = Sections.ToDictionary(
            s => s.CategoryId ?? Guid.Empty);

        List<SoundboardSectionViewModel> desired = new();
        for (int index = 0; index < categories.Count; index++)
        {
            SoundCategoryModel category = categories[index];

            SoundboardSectionViewModel section = byCategory.GetValueOrDefault(category.Id)
                                                 ?? new SoundboardSectionViewModel(category.Id);
            section.Name = category.Name;
            section.IsCollapsed = category.IsCollapsed;
            section.IsVisible = true;
            // Reorder controls appear only when there are at least two categories; the first
            // cannot move up and the last cannot move down.
            section.CanReorder = categories.Count >= 2;
            section.CanMoveUp = index > 0;
            section.CanMoveDown = index < categories.Count - 1;

            FillSection(section, Pads.Where(p => p.CategoryId == category.Id));
            desired.Add(section);
        }

        HashSet<Guid> known = categories.Select(c => c.Id).ToHashSet();
        SoundboardSectionViewModel uncategorised
            = byCategory.GetValueOrDefault(Guid.Empty) ?? new SoundboardSectionViewModel(null);
        uncategorised.Name = string.Empty;
        // With no categories the uncategorised section acts as the all-sounds section, which is
        // never collapsed, and ToggleCollapsed ignores it.
        uncategorised.IsAllSounds = categories.Count == 0;
        uncategorised.IsCollapsed = categories.Count > 0 && configuration.IsUncategorisedCollapsed;
        uncategorised.CanReorder = false;
        uncategorised.CanMoveUp = false;
        uncategorised.CanMoveDown = false;

        // Pads whose category id is null or no longer matches any category also land here, so no
        // pad disappears from the board.
        FillSection(uncategorised, Pads.Where(p => p.CategoryId is null || !known.Contains(p.CategoryId.Value)));
        uncategorised.IsVisible = uncategorised.Count > 0 || IsDragInProgress;
        desired.Add(uncategorised);

        HashSet<SoundboardSectionViewModel> keep = desired.ToHashSet();
        // Runs backwards so that removals do not shift the indexes still to be visited.
        for (int i = Sections.Count - 1; i >= 0; i--)
        {
            if (!keep.Contains(Sections[i]))
            {
                Sections.RemoveAt(i);
            }
        }

        // After the removals, each desired section is inserted or moved to its index. For example,
        // with Sections [U, A] and desired [A, B, U]: A moves to 0 giving [A, U], B is inserted at
        // 1 giving [A, B, U], and U is already at 2.
        for (int index = 0; index < desired.Count; index++)
        {
            SoundboardSectionViewModel section = desired[index];
            int current = Sections.IndexOf(section);
            if (current < 0)
            {
                Sections.Insert(index, section);
            }
            else if (current != index)
            {
                Sections.RemoveAt(current);
                Sections.Insert(index, section);
            }
        }

        RebuildCategoryOptions(categories);
    }

    /// <summary>
    /// One option per category plus a trailing option with a null id for uncategorised. The
    /// collection is replaced only when some id or name differs, so an unchanged list is not reset
    /// under its binding. The matching option is then reselected.
    /// </summary>
    private void RebuildCategoryOptions(IReadOnlyList<SoundCategoryModel> categories)
    {
        List<SoundboardCategoryOptionViewModel> options = categories
            .Select(c => new SoundboardCategoryOptionViewModel(c.Id, c.Name))
            .ToList();
        options.Add(new SoundboardCategoryOptionViewModel(null, string.Empty));

        bool unchanged = options.Count == CategoryOptions.Count
                         && options.Zip(CategoryOptions).All(pair =>
                             pair.First.Id == pair.Second.Id && pair.First.Name == pair.Second.Name);
        if (!unchanged)
        {
            CategoryOptions.Clear();
            foreach (SoundboardCategoryOptionViewModel option in options)
            {
                CategoryOptions.Add(option);
            }
        }

        SyncSelectedCategoryOption();
    }

    /// <summary>
    /// Selects the option for SelectedPad's category. It falls back to the null-id option when no
    /// pad is selected or the pad's category has no option.
    /// </summary>
    private void SyncSelectedCategoryOption()
    {
        _syncingCategoryOption = true;
        try
        {
            Guid? categoryId = SelectedPad?.CategoryId;
            SelectedPadCategoryOption
                = CategoryOptions.FirstOrDefault(o => o.Id == categoryId)
                  ?? CategoryOptions.FirstOrDefault(o => o.Id is null);
        }
        finally
        {
            _syncingCategoryOption = false;
        }
    }

    /// <summary>
    /// Makes section.Pads equal the desired order with few moves. It keeps the longest group of
    /// pads that are already in increasing order, removes everything else, including DropSlot, and
    /// inserts what is missing. For example, current [A, B, C, D] and desired [B, C, A, D] map to
    /// indexes [1, 2, 0, 3]; B, C and D are kept, A is removed and then reinserted at 2, so only A
    /// moves. Count excludes DropSlot.
    /// </summary>
    internal static void FillSection(
        SoundboardSectionViewModel section,
        IEnumerable<SoundPadViewModel> pads)
    {
        List<SoundPadViewModel> desired = pads.ToList();
        // Keyed by reference identity, so any Equals override on the pad view model has no effect
        // here.
        var currentIndex = new Dictionary<SoundPadViewModel, int>(ReferenceEqualityComparer.Instance);
        for (int i = 0; i < section.Pads.Count; i++)
        {
            currentIndex[section.Pads[i]] = i;
        }

        HashSet<SoundPadViewModel> keep
            = new(LongestIncreasingRun(desired.Select(pad => currentIndex.GetValueOrDefault(pad, -1)).ToList())
                         .Select(i => desired[i]), ReferenceEqualityComparer.Instance);

        for (int i = section.Pads.Count - 1; i >= 0; i--)
        {
            if (!keep.Contains(section.Pads[i]))
            {
                section.Pads.RemoveAt(i);
            }
        }

        for (int index = 0; index < desired.Count; index++)
        {
            // After the removals, the kept pads are already in desired relative order, so each
            // position either matches or needs the desired pad inserted there.
            if (index >= section.Pads.Count || !ReferenceEquals(section.Pads[index], desired[index]))
            {
                section.Pads.Insert(index, desired[index]);
            }
        }

        section.Count = desired.Count;
    }

    /// <summary>
    /// Longest strictly increasing subsequence in O(n log n) time, using a binary search over tail
    /// positions. Negative values, which mark pads not yet in the section, are skipped. It returns
    /// input positions from last to first. Tracing values [1, 2, 0, 3]: tails become [0], [0, 1],
    /// [2, 1], [2, 1, 3]; following predecessors from 3 gives positions [3, 1, 0].
    /// </summary>
    private static List<int> LongestIncreasingRun(IReadOnlyList<int> values)
    {
        var tails = new List<int>();
        var predecessors = new int[values.Count];
        for (int i = 0; i < values.Count; i++)
        {
            if (values[i] < 0)
            {
                continue;
            }

            int lo = 0;
            int hi = tails.Count;
            while (lo < hi)
            {
                // Finds the first tail whose value is not below values[i]. Equal values therefore
                // replace a tail rather than extend the run, which keeps the run strictly
                // increasing.
                int mid = (lo + hi) / 2;
                if (values[tails[mid]] < values[i])
                {
                    lo = mid + 1;
                }
                else
                {
                    hi = mid;
                }
            }

            // Default zero entries for skipped positions are never followed, because skipped
            // positions never enter tails.
            predecessors[i] = lo > 0 ? tails[lo - 1] : -1;
            if (lo == tails.Count)
            {
                tails.Add(i);
            }
            else
            {
                tails[lo] = i;
            }
        }

        var run = new List<int>(tails.Count);
        for (int i = tails.Count > 0 ? tails[^1] : -1; i >= 0; i = predecessors[i])
        {
            run.Add(i);
        }

        return run;
    }

    private SoundboardSectionViewModel? SectionOf(SoundPadViewModel pad)
        => Sections.FirstOrDefault(s => s.Pads.Contains(pad));

    /// <summary>
    /// The service creates the category, the sections are rebuilt, and the new section opens in
    /// rename mode with the default name. Returns null if no section with the new id is found.
    /// </summary>
    public SoundboardSectionViewModel? AddCategory(string defaultName)
    {
        Guid id = _soundboardService.AddCategory(defaultName);
        RebuildSections();

        SoundboardSectionViewModel? section = Sections.FirstOrDefault(s => s.CategoryId == id);
        if (section is not null)
        {
            BeginRename(section);
        }

        return section;
    }

    public void BeginRename(SoundboardSectionViewModel section)
    {
        // The uncategorised section has no name to edit.
        if (section.IsUncategorised)
        {
            return;
        }

        section.EditName = section.Name;
        section.IsRenaming = true;
    }

    /// <summary>
    /// A commit only acts while renaming, so a repeated commit does nothing. A trimmed name that is
    /// empty or unchanged ends the rename without calling the service.
    /// </summary>
    public void CommitRename(SoundboardSectionViewModel section)
    {
        if (!section.IsRenaming || section.CategoryId is not { } id)
        {
            return;
        }

        section.IsRenaming = false;

        string name = section.EditName.Trim();
        if (name.Length == 0 || name == section.Name)
        {
            return;
        }

        _soundboardService.RenameCategory(id, name);
        RebuildSections();
    }

    public void CancelRename(SoundboardSectionViewModel section)
    {
        section.IsRenaming = false;
        section.EditName = section.Name;
    }

    /// <summary>
    /// The flag is flipped locally and then persisted. A null CategoryId addresses the
    /// uncategorised section.
    /// </summary>
    public void ToggleCollapsed(SoundboardSectionViewModel section)
    {
        if (section.IsAllSounds)
        {
            return;
        }

        section.IsCollapsed = !section.IsCollapsed;
        _soundboardService.SetCategoryCollapsed(section.CategoryId, section.IsCollapsed);
    }

    /// <summary>
    /// After the service deletes the category, the pads' new category ids and order are read back
    /// through SyncPadsFromService.
    /// </summary>
    public void DeleteCategory(SoundboardSectionViewModel section)
    {
        if (section.CategoryId is not { } id)
        {
            return;
        }

        _soundboardService.DeleteCategory(id);
        SyncPadsFromService();
    }

    public void MoveCategory(SoundboardSectionViewModel section, int toIndex)
    {
        if (section.CategoryId is not { } id)
        {
            return;
        }

        _soundboardService.MoveCategory(id, toIndex);
        SyncPadsFromService();
    }

    /// <summary>
    /// Works from the section's position in Sections. Categories come first in configuration order,
    /// so for example a section at index 2 with delta -1 asks for index 1.
    /// </summary>
    public void MoveCategoryBy(SoundboardSectionViewModel section, int delta)
    {
        int current = Sections.IndexOf(section);
        if (current < 0)
        {
            return;
        }

        MoveCategory(section, current + delta);
    }

    /// <summary>
    /// Drops pads that are not on the board and orders the rest by board position, so a moved group
    /// keeps its relative order. An empty result makes no service call.
    /// </summary>
    public void MovePadsTo(IReadOnlyList<SoundPadViewModel> pads, Guid? categoryId, int indexWithinCategory)
    {
        List<Guid> ids = pads.Where(Pads.Contains)
                             .OrderBy(Pads.IndexOf)
                             .Select(p => p.SoundId)
                             .ToList();
        if (ids.Count == 0)
        {
            return;
        }

        _soundboardService.MovePads(ids, categoryId, indexWithinCategory);
        SyncPadsFromService();
    }

    public IReadOnlyList<SoundPadViewModel> DragSetFor(SoundPadViewModel pad)
        => _selectedPads.Count >= 2 && _selectedPads.Contains(pad)
            ? _selectedPads.ToList()
            : new[] { pad };

    public int IndexWithinCategory(SoundPadViewModel pad)
    {
        SoundboardSectionViewModel? section = SectionOf(pad);
        // Position among real pads only, ignoring DropSlot; 0 when the pad is not found.
        return section is null ? 0 : Math.Max(0, RealPads(section).IndexOf(pad));
    }

    public void ShowDropSlot(SoundboardSectionViewModel section, int index)
    {
        // Returns early when the slot already sits in this section with exactly the requested
        // number of real pads before it. For example, a slot at Pads index 3 with three real pads
        // ahead of it and a request for index 3 changes nothing, so repeated drag-over calls do
        // not churn the collection.
        int currentSlot = ReferenceEquals(_slotSection, section)
            ? section.Pads.IndexOf(DropSlot)
            : -1;
        if (currentSlot >= 0 && RealPads(section).Take(currentSlot).Count() == Math.Clamp(index, 0, section.Count))
        {
            return;
        }

        HideDropSlot();

        // HideDropSlot has just removed the slot, so Pads.Count here equals the number of real
        // pads.
        index = Math.Clamp(index, 0, section.Pads.Count);
        section.Pads.Insert(index, DropSlot);
        section.HasDropSlot = true;
        _slotSection = section;
    }

    public void HideDropSlot()
    {
        if (_slotSection is null)
        {
            return;
        }

        _slotSection.Pads.Remove(DropSlot);
        _slotSection.HasDropSlot = false;
        _slotSection = null;
    }

    /// <summary>
    /// Converts the slot's place into a category id and an index that counts only real pads.
    /// Returns false when no slot is shown or it is no longer in its section.
    /// </summary>
    public bool TryGetDropSlotPosition(out Guid? categoryId, out int indexWithinCategory)
    {
        categoryId = null;
        indexWithinCategory = 0;
        if (_slotSection is null)
        {
            return false;
        }

        int position = _slotSection.Pads.IndexOf(DropSlot);
        if (position < 0)
        {
            return false;
        }

        categoryId = _slotSection.CategoryId;
        indexWithinCategory = _slotSection.Pads.Take(position).Count(p => !p.IsDropSlot);
        return true;
    }

    private static List<SoundPadViewModel> RealPads(SoundboardSectionViewModel section)
        => section.Pads.Where(p => !p.IsDropSlot).ToList();

    private void OnPadsChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        => SoundCount = Pads.Count;

    /// <summary>
    /// The intro is shown whenever the service has no output target. IsIntroAfterRemoval marks the
    /// case where a previous input name is still known. Entering the intro clears the selection,
    /// which also closes the config pane and stops the preview.
    /// </summary>
    private void RefreshOutputState()
    {
        bool hasTarget = _soundboardService.HasOutputTarget;

        LastKnownOutputInputName = _soundboardService.LastKnownOutputInputName;
        CanCreateChannel = _soundboardService.CanCreateOutputInput;

        bool wasIntroVisible = IsIntroVisible;
        IsIntroVisible = !hasTarget;
        IsIntroAfterRemoval = !hasTarget && LastKnownOutputInputName is not null;
        if (IsIntroVisible && !wasIntroVisible)
        {
            ClearSelection();
        }

        RebuildIntroOptions();
        RebuildOutputChannels();
    }

    private MixingTableInputChannelViewModel? FindChannel(string inputId)
        => _mixingTableViewModel.InputChannelList.FirstOrDefault(c => c.Id == inputId);

    /// <summary>
    /// The first option is always the Soundboard kind. It uses the dedicated input if that is among
    /// the targets; otherwise it is a not-yet-created input under the next generated name, enabled
    /// only when channels can be created. Other targets follow as Existing, then AddNew. The
    /// previous choice is restored by kind and input id when still selectable.
    /// </summary>
    private void RebuildIntroOptions()
    {
        SoundboardChannelOptionKind? previousKind = SelectedIntroOption?.Kind;
        string? previousId = SelectedIntroOption?.InputId;

        IntroOptions.Clear();

        IReadOnlyList<SoundboardOutputTarget> targets = _soundboardService.GetOutputTargets();
        string? dedicatedId = _soundboardService.DedicatedSoundboardInputId;
        SoundboardOutputTarget? dedicated = dedicatedId is null
            ? null
            : targets.FirstOrDefault(t => t.Id == dedicatedId);

        IntroOptions.Add(dedicated is null
            ? new SoundboardChannelOptionViewModel(
                SoundboardChannelOptionKind.Soundboard, null,
                _soundboardService.GetNextSoundboardInputName(), null, CanCreateChannel)
            {
                ShowDescription = true
            }
            : new SoundboardChannelOptionViewModel(
                SoundboardChannelOptionKind.Soundboard, dedicated.Id, dedicated.Name,
                FindChannel(dedicated.Id), isEnabled: true)
            {
                ShowDescription = true
            });

        foreach (SoundboardOutputTarget target in targets)
        {
            if (target.Id == dedicatedId)
            {
                continue;
            }

            IntroOptions.Add(new SoundboardChannelOptionViewModel(
                SoundboardChannelOptionKind.Existing, target.Id, target.Name,
                FindChannel(target.Id), isEnabled: true));
        }

        IntroOptions.Add(new SoundboardChannelOptionViewModel(
            SoundboardChannelOptionKind.AddNew, null, string.Empty, null, CanCreateChannel)
        {
            ShowDescription = true
        });

        SoundboardChannelOptionViewModel? previous = IntroOptions.FirstOrDefault(o =>
            o.IsSelectable && o.Kind == previousKind && o.InputId == previousId);
        SoundboardChannelOptionViewModel? optionToSelect = previous ?? IntroOptions.FirstOrDefault(o => o.IsSelectable);
        if (optionToSelect is not null)
        {
            SelectIntroOption(optionToSelect);
        }
        else
        {
            // Nothing is selectable, so every flag is cleared and the first option, which is not
            // selectable, becomes SelectedIntroOption. CanConfirmIntro then reports false.
            foreach (SoundboardChannelOptionViewModel option in IntroOptions)
            {
                option.IsSelected = false;
            }

            SelectedIntroOption = IntroOptions[0];
        }
    }

    /// <summary>
    /// A header entry comes first, then one entry per target with the current one marked selected,
    /// then AddNew only when a channel can be created. CurrentOutputChannel is null when the
    /// current input id matches no target.
    /// </summary>
    private void RebuildOutputChannels()
    {
        OutputChannels.Clear();

        string? current = _soundboardService.GetCurrentOutputInputId();

        OutputChannels.Add(new SoundboardChannelOptionViewModel(
            SoundboardChannelOptionKind.MixesChannelsHeader, null,
            string.Empty, null, isEnabled: true));

        foreach (SoundboardOutputTarget target in _soundboardService.GetOutputTargets())
        {
            var option = new SoundboardChannelOptionViewModel(
                SoundboardChannelOptionKind.Existing, target.Id, target.Name,
                FindChannel(target.Id), isEnabled: true)
            {
                IsSelected = target.Id == current
            };
            OutputChannels.Add(option);
        }

        if (CanCreateChannel)
        {
            OutputChannels.Add(new SoundboardChannelOptionViewModel(
                SoundboardChannelOptionKind.AddNew, null, string.Empty, null, isEnabled: true));
        }

        CurrentOutputChannel = OutputChannels.FirstOrDefault(o => o.IsSelected);
    }

    public void SelectIntroOption(SoundboardChannelOptionViewModel? option)
    {
        // Non-selectable options are ignored; a null option clears every selection flag.
        if (option is not null && !option.IsSelectable)
        {
            return;
        }

        foreach (SoundboardChannelOptionViewModel item in IntroOptions)
        {
            item.IsSelected = ReferenceEquals(item, option);
        }

        SelectedIntroOption = option;
    }

    private bool CanConfirmIntro()
    {
        SoundboardChannelOptionViewModel? option = SelectedIntroOption;
        if (option is null || !option.IsSelectable)
        {
            return false;
        }

        // AddNew also needs a non-blank name. The command re-checks this through the change
        // notifications on SelectedIntroOption and NewChannelName.
        return option.Kind != SoundboardChannelOptionKind.AddNew || !string.IsNullOrWhiteSpace(NewChannelName);
    }

    [RelayCommand(CanExecute = nameof(CanConfirmIntro))]
    private void ConfirmIntro()
    {
        SoundboardChannelOptionViewModel? option = SelectedIntroOption;
        if (option is null)
        {
            return;
        }

        // Existing routes to its input. Soundboard routes to the dedicated input or creates one
        // under the next generated name. AddNew creates an input under the trimmed typed name and
        // clears the text box.
        switch (option.Kind)
        {
            case SoundboardChannelOptionKind.Existing:
                _soundboardService.SetOutputTarget(option.InputId!);
                break;

            case SoundboardChannelOptionKind.Soundboard:
                if (option.InputId is not null)
                {
                    _soundboardService.SetOutputTarget(option.InputId);
                }
                else
                {
                    CreateChannel(_soundboardService.GetNextSoundboardInputName(),
                        SoundboardToastKind.SoundboardChannelAdded);
                }

                break;

            case SoundboardChannelOptionKind.AddNew:
                CreateChannel(NewChannelName.Trim(), SoundboardToastKind.ChannelAdded);
                NewChannelName = string.Empty;
                break;
        }

        // Refreshes directly instead of waiting for the service's output events, which enqueue the
        // same refresh.
        RefreshOutputState();
    }

    private void CreateChannel(string name, SoundboardToastKind toastKind = SoundboardToastKind.ChannelAdded)
    {
        // The new input is routed to every available mix. A null id means creation failed, and
        // then no toast is shown.
        string? inputId
            = _soundboardService.CreateAndRouteOutputInput(name, AllMixIds());
        if (inputId is null)
        {
            return;
        }

        ShowToast(new SoundboardToastViewModel(toastKind, name));
    }

    public void ChooseOutputChannel(SoundboardChannelOptionViewModel option)
    {
        // Only an Existing entry with an id, or AddNew, acts; the header and anything else return
        // before the refresh.
        switch (option.Kind)
        {
            case SoundboardChannelOptionKind.Existing when option.InputId is not null:
                _soundboardService.SetOutputTarget(option.InputId);
                break;

            case SoundboardChannelOptionKind.AddNew:
                CreateChannel(_soundboardService.GetNextSoundboardInputName(),
                    SoundboardToastKind.ChannelAdded);
                break;

            default:
                return;
        }

        RefreshOutputState();
    }

    private void ShowToast(SoundboardToastViewModel toast)
    {
        // Ending the current toast first runs its Committed action, so a replaced delete toast
        // still performs its file cleanup.
        EndToast(false);
        ActiveToast = toast;
        _toastTimer.Start();
    }

    [RelayCommand]
    private void DismissToast() => EndToast(false);

    [RelayCommand]
    private void UndoToast()
    {
        // The toast is captured before EndToast nulls ActiveToast. EndToast(true) skips Committed,
        // so undo and commit never both run for one toast.
        SoundboardToastViewModel? toast = ActiveToast;
        EndToast(true);

        toast?.Undo?.Invoke();
    }

    /// <summary>
    /// Stops the timer and clears the toast, then commits it unless it was undone. With no active
    /// toast, only the timer is stopped.
    /// </summary>
    private void EndToast(bool undone)
    {
        _toastTimer.Stop();

        SoundboardToastViewModel? toast = ActiveToast;
        ActiveToast = null;

        if (!undone)
        {
            toast?.Committed?.Invoke();
        }
    }

    private void OnTriggerBlocked(object? sender, SoundboardTriggerBlocked e)
    {
        // Only missing-file blocks are handled: the pad is flagged and a toast names it.
        if (e.Reason != SoundboardTriggerBlockReason.FileMissing)
        {
            return;
        }

        _dispatcherQueue.TryEnqueue(() =>
        {
            SoundPadViewModel? pad = FindPad(e.SoundId);
            if (pad is not null)
            {
                pad.IsFileMissing = true;
                ShowToast(new SoundboardToastViewModel(SoundboardToastKind.FileMissing, pad.Label));
            }
        });
    }

    private List<string> AllMixIds()
        => _soundboardService.GetAvailableMixes().Select(m => m.Id).ToList();

    private void OnOutputStateChanged(object? sender, EventArgs e)
        => _dispatcherQueue.TryEnqueue(RefreshOutputState);

    private SoundPadViewModel? FindPad(Guid soundId)
        => Pads.FirstOrDefault(p => p.SoundId == soundId);

    private void OnPadStateChanged(object? sender, SoundboardPadStateChanged e)
        => SetPadPlaying(e.SoundId, e.IsPlaying);

    /// <summary>
    /// Stopping resets the progress bar. AnyPlaying is then recomputed across all pads.
    /// </summary>
    private void SetPadPlaying(Guid soundId, bool isPlaying)
    {
        _dispatcherQueue.TryEnqueue(() =>
        {
            SoundPadViewModel? pad = FindPad(soundId);
            if (pad is null)
            {
                return;
            }

            pad.IsPlaying = isPlaying;
            if (!isPlaying)
            {
                pad.PlaybackProgress = 0;
            }

            UpdateAnyPlaying();
        });
    }

    private void OnPadProgressChanged(object? sender, SoundboardPadProgressChanged e)
    {
        _dispatcherQueue.TryEnqueue(() =>
        {
            SoundPadViewModel? pad = FindPad(e.SoundId);
            // Progress for a pad that is not playing is ignored, so an update queued after the
            // stop cannot leave a partial bar.
            if (pad is not null && pad.IsPlaying)
            {
                pad.PlaybackProgress = e.Progress;
            }
        });
    }

    private void OnPadPlaybackFinished(object? sender, SoundboardPadPlaybackFinished e)
        => SetPadPlaying(e.SoundId, false);

    public void RefreshMissingFiles()
    {
        // Every pad's flag is overwritten from the service's current set of missing ids.
        IReadOnlyCollection<Guid> missing = _soundboardService.GetMissingFileSoundIds();
        foreach (SoundPadViewModel pad in Pads)
        {
            pad.IsFileMissing = missing.Contains(pad.SoundId);
        }
    }

    private void OnConfigurationImported(object? sender, EventArgs e)
        => _dispatcherQueue.TryEnqueue(() =>
        {
            // The current toast is committed and the selection cleared before the full reload
            // replaces every pad view model.
            EndToast(false);
            ClearSelection();
            InitializeFromService();
        });

    [RelayCommand]
    private void TriggerPad(SoundPadViewModel pad)
    {
        // Pads without a file are not sent to the service.
        if (!pad.HasFile)
        {
            return;
        }

        _soundboardService.TriggerPad(pad.SoundId);
    }

    [RelayCommand]
    private void StopAll() => _soundboardService.StopAll();

    public void PlayRandom(SoundboardSectionViewModel section)
    {
        // On success the picked pad is highlighted briefly. A collapsed section hides that
        // highlight, so a toast names the pad and the section instead.
        if (_soundboardService.PlayRandomSound(section.CategoryId) is { } soundId
            && FindPad(soundId) is { } pad)
        {
            MarkShufflePick(pad);

            if (section.IsCollapsed)
            {
                ShowToast(new SoundboardToastViewModel(SoundboardToastKind.ShufflePlaying, pad.Label,
                    detail: section.Name));
            }

            return;
        }

        // Nothing played although the section has pads and an output target exists, so the
        // missing-file flags are refreshed and a toast is shown. An empty section or a missing
        // target ends silently.
        if (section.Count > 0 && _soundboardService.HasOutputTarget)
        {
            RefreshMissingFiles();
            ShowToast(new SoundboardToastViewModel(SoundboardToastKind.ShuffleNothingPlayable));
        }
    }

    private void MarkShufflePick(SoundPadViewModel pad)
    {
        // Only one pad carries the shuffle highlight at a time, and each pick restarts the timer.
        ClearShufflePick();
        _shufflePick = pad;
        pad.IsShufflePick = true;
        _shufflePickTimer.Start();
    }

    private void ClearShufflePick()
    {
        _shufflePickTimer.Stop();
        if (_shufflePick is not null)
        {
            _shufflePick.IsShufflePick = false;
        }

        _shufflePick = null;
    }

    public void SelectPad(SoundPadViewModel pad, SoundboardSelectionModifier modifier)
    {
        // Range replaces the selection with anchor through pad, while AddRange adds that span;
        // both leave the anchor where it is. Toggle flips membership and moves the anchor. Any
        // other modifier selects only the pad and anchors there.
        switch (modifier)
        {
            case SoundboardSelectionModifier.Range:
            case SoundboardSelectionModifier.AddRange:
                IEnumerable<SoundPadViewModel> range = RangeTo(pad);
                if (modifier == SoundboardSelectionModifier.Range)
                {
                    _selectedPads.Clear();
                }

                foreach (SoundPadViewModel item in range)
                {
                    if (!_selectedPads.Contains(item))
                    {
                        _selectedPads.Add(item);
                    }
                }

                break;

            case SoundboardSelectionModifier.Toggle:
                if (!_selectedPads.Remove(pad))
                {
                    _selectedPads.Add(pad);
                }

                _selectionAnchor = pad;
                break;

            default:
                _selectedPads.Clear();
                _selectedPads.Add(pad);
                _selectionAnchor = pad;
                break;
        }

        ApplySelection();
    }

    /// <summary>
    /// Pads not on the board are dropped. The anchor is the first pad in the given order, taken
    /// before ApplySelection sorts the list.
    /// </summary>
    public void SelectPads(IEnumerable<SoundPadViewModel> pads)
    {
        _selectedPads.Clear();
        _selectedPads.AddRange(pads.Where(Pads.Contains));
        _selectionAnchor = _selectedPads.FirstOrDefault();
        ApplySelection();
    }

    [RelayCommand]
    public void ClearSelection()
    {
        _selectedPads.Clear();
        ApplySelection();
    }

    /// <summary>
    /// Takes the span of Pads between the anchor and the clicked pad, inclusive. Pads whose
    /// category section is collapsed are left out, except the clicked pad itself. For example, with
    /// Pads [A, B, C, D], anchor B and a click on D, the span is B, C, D. Without a usable anchor
    /// only the clicked pad is returned.
    /// </summary>
    private IEnumerable<SoundPadViewModel> RangeTo(SoundPadViewModel pad)
    {
        int anchor = _selectionAnchor is null ? -1 : Pads.IndexOf(_selectionAnchor);
        int end = Pads.IndexOf(pad);
        if (anchor < 0 || end < 0)
        {
            return new[] { pad };
        }

        int from = Math.Min(anchor, end);
        int to = Math.Max(anchor, end);

        HashSet<Guid?> collapsed = Sections.Where(s => s.IsCollapsed).Select(s => s.CategoryId).ToHashSet();
        return Pads.Skip(from).Take(to - from + 1)
                   .Where(p => ReferenceEquals(p, pad) || !collapsed.Contains(p.CategoryId));
    }

    /// <summary>
    /// Prunes removed pads, re-sorts into board order, repairs a stale anchor and syncs each pad's
    /// IsSelected. The config pane opens only for exactly one selected pad; otherwise SelectedPad
    /// keeps its previous value while the pane closes and the preview stops.
    /// </summary>
    private void ApplySelection()
    {
        _selectedPads.RemoveAll(p => !Pads.Contains(p));
        _selectedPads.Sort((a, b) => Pads.IndexOf(a).CompareTo(Pads.IndexOf(b)));

        if (_selectionAnchor is not null && !Pads.Contains(_selectionAnchor))
        {
            _selectionAnchor = _selectedPads.FirstOrDefault();
        }

        foreach (SoundPadViewModel item in Pads)
        {
            item.IsSelected = _selectedPads.Contains(item);
        }

        SelectedCount = _selectedPads.Count;
        if (_selectedPads.Count == 1)
        {
            SelectedPad = _selectedPads[0];
            IsConfigOpen = true;
        }
        else
        {
            IsConfigOpen = false;
        }

        SyncSelectedCategoryOption();

        if (!IsConfigOpen)
        {
            StopPreview();
        }
    }

    [RelayCommand]
    public void TogglePreview()
    {
        // A second press stops the preview whether it is still pending or already playing.
        if (IsPreviewActive)
        {
            StopPreview();
            return;
        }

        SoundPadViewModel? pad = SelectedPad;
        // Starting requires a selected pad that is still on the board and whose file is not
        // flagged missing.
        if (pad is not null && !pad.IsFileMissing && Pads.Contains(pad))
        {
            _ = PreviewAfterConversionAsync(pad);
        }
    }

    public void StopPreview()
    {
        SetPendingPreviewPad(null);
        _soundboardService.StopPreview();
    }

    private void SetPendingPreviewPad(SoundPadViewModel? pad)
    {
        _pendingPreviewPad = pad;
        IsPreviewPending = pad is not null;
    }

    private async Task PreviewAfterConversionAsync(SoundPadViewModel pad)
    {
        SetPendingPreviewPad(pad);
        // Trim range values are stored as percentages from 0 to 100, so they are divided into
        // fractions. This awaits a WAV conversion only when the trim needs one.
        await EnsureWavForTrimAsync(pad, pad.TrimRangeStart / 100.0, pad.TrimRangeEnd / 100.0);
        // StopPreview or a newer preview replaced the pending pad during the await, so this
        // request is abandoned.
        if (!ReferenceEquals(_pendingPreviewPad, pad))
        {
            return;
        }

        SetPendingPreviewPad(null);
        if (ReferenceEquals(SelectedPad, pad) && Pads.Contains(pad))
        {
            _soundboardService.PreviewPad(pad.SoundId);
        }
    }

    private void OnPreviewStateChanged(object? sender, SoundboardPreviewStateChanged e)
    {
        _dispatcherQueue.TryEnqueue(() =>
        {
            // A stop always clears the preview state. A playing update is applied only for the
            // selected pad while the service still reports a preview.
            if (!e.IsPlaying)
            {
                IsPreviewPlaying = false;
                PreviewProgress = 0;
                return;
            }

            if (e.SoundId != SelectedPad?.SoundId || !_soundboardService.IsPreviewPlaying)
            {
                return;
            }

            IsPreviewPlaying = true;
            PreviewProgress = e.Progress;
        });
    }

    public bool RelinkFile(SoundPadViewModel pad, string filePath)
    {
        // A path that does not exist leaves the pad untouched, shows a failure toast and returns
        // false.
        if (!_fileSystem.File.Exists(filePath))
        {
            ShowToast(new SoundboardToastViewModel(SoundboardToastKind.RelinkFailed));
            return false;
        }

        _soundboardService.RelinkPadFile(pad.SoundId, filePath);

        // The pad view model is refreshed from the relinked model. Its waveform is then cleared
        // and reloaded if the pad is selected.
        SoundPadModel? model = _soundboardService.GetConfiguration().Pads.FirstOrDefault(p => p.Id == pad.SoundId);
        if (model is not null)
        {
            pad.UpdateFromModel(model);
        }

        InvalidateWaveform(pad);
        pad.IsFileMissing = false;
        if (ReferenceEquals(SelectedPad, pad))
        {
            _ = LoadWaveformAsync(pad);
        }

        ShowToast(new SoundboardToastViewModel(SoundboardToastKind.Relinked, pad.Label,
            detail: Path.GetFileName(filePath)));
        return true;
    }

    public void SetPadArtwork(SoundPadViewModel pad, SoundArtwork artwork)
    {
        _soundboardService.SetPadArtwork(pad.SoundId, artwork);
        pad.ApplyArtwork(artwork);
    }

    [RelayCommand]
    public void RequestDeleteSelection()
    {
        // No selection does nothing and one pad is deleted straight away, with undo available from
        // the toast. Two or more pads first raise the confirmation event.
        if (_selectedPads.Count == 0)
        {
            return;
        }

        if (_selectedPads.Count == 1)
        {
            DeleteSounds(new[] { _selectedPads[0] });
            return;
        }

        DeleteConfirmationRequested?.Invoke(this, _selectedPads.Count);
    }

    public void RequestDeletePad(SoundPadViewModel pad)
    {
        // A pad inside a multi-selection deletes the whole selection, through the same
        // confirmation path.
        if (_selectedPads.Count >= 2 && _selectedPads.Contains(pad))
        {
            RequestDeleteSelection();
            return;
        }

        DeleteSounds(new[] { pad });
    }

    /// <summary>
    /// A copy is passed because OnBoardStructureChanged prunes _selectedPads in the middle of
    /// DeleteSounds, while the list is still read afterwards to collect file paths.
    /// </summary>
    public void DeleteSelection() => DeleteSounds(_selectedPads.ToList());

    /// <summary>
    /// The service deletes the pads and returns restore data; null leaves the view unchanged. Pads
    /// leave the board at once, but artwork and file deletion wait for the toast's Committed
    /// action, and undo restores everything instead.
    /// </summary>
    private void DeleteSounds(IReadOnlyList<SoundPadViewModel> pads)
    {
        if (pads.Count == 0)
        {
            return;
        }

        SoundboardDeletedSounds? deleted
            = _soundboardService.DeletePads(pads.Select(p => p.SoundId).ToList());
        if (deleted is null)
        {
            return;
        }

        foreach (SoundPadViewModel pad in pads)
        {
            Pads.Remove(pad);
        }

        OnBoardStructureChanged();

        List<string> images = pads.Select(p => p.ImagePath).Where(path => !string.IsNullOrEmpty(path)).ToList()!;
        List<string> files = pads.Select(p => p.FilePath).Where(path => !string.IsNullOrEmpty(path)).ToList()!;
        Action commit = () =>
        {
            foreach (string path in images)
            {
                SoundboardArtworkStore.Delete(path, "SoundboardArtwork");
            }

            // Checked at commit time: a file still used by a remaining pad, compared
            // case-insensitively, is kept. An example is two pads sharing one downloaded file.
            var stillUsed = _soundboardService.GetConfiguration().Pads
                                .Select(p => p.FilePath)
                                .Where(path => !string.IsNullOrEmpty(path))
                                .ToHashSet(StringComparer.OrdinalIgnoreCase);
            foreach (string file in files.Where(f => !stillUsed.Contains(f)))
            {
                _downloads.Delete(file);
            }
        };
        SoundboardToastViewModel toast = pads.Count == 1
            ? new SoundboardToastViewModel(SoundboardToastKind.SoundDeleted, pads[0].Label, 1,
                () => RestoreDeleted(deleted),
                committed: commit)
            : new SoundboardToastViewModel(SoundboardToastKind.SoundsDeleted, count: pads.Count,
                undo: () => RestoreDeleted(deleted),
                committed: commit);
        ShowToast(toast);
    }

    /// <summary>
    /// Creates view models only for restored ids not already on the board. They are appended, then
    /// SyncPadsFromService moves them into the service's order, and the restored pads become the
    /// selection.
    /// </summary>
    private void RestoreDeleted(SoundboardDeletedSounds deleted)
    {
        _soundboardService.RestoreDeletedSounds(deleted);

        List<SoundPadModel> padModels = _soundboardService.GetConfiguration().Pads;
        HashSet<Guid> present = Pads.Select(p => p.SoundId).ToHashSet();
        var restored = new List<SoundPadViewModel>();
        foreach ((int _, SoundPadModel model) in deleted.Pads)
        {
            SoundPadModel? padModel = padModels.FirstOrDefault(p => p.Id == model.Id);
            if (padModel is not null && !present.Contains(padModel.Id))
            {
                var padVm = CreatePadViewModel(padModel);
                padVm.IsFileMissing = _soundboardService.IsFileMissing(padModel.Id);
                Pads.Add(padVm);
                restored.Add(padVm);
            }
        }

        SyncPadsFromService();
        SelectPads(restored);
    }

    /// <summary>
    /// All service writes share one batch. Each item is added, then gets a label when non-blank, a
    /// duration when positive, a trim only when not the full range, and its artwork. Sections that
    /// received pads are expanded, including the uncategorised one, and the imported pads are
    /// selected.
    /// </summary>
    public void ImportSounds(IReadOnlyList<SoundImportResult> items)
    {
        if (items.Count == 0)
        {
            return;
        }

        var imported = new List<SoundPadViewModel>();
        var expand = new HashSet<Guid>();
        bool importedIntoUncategorised = false;

        using (_soundboardService.BeginBatchUpdate())
        {
            foreach (SoundImportResult item in items)
            {
                Guid id = _soundboardService.AddSound(item.FilePath, item.CategoryId);

                if (!String.IsNullOrWhiteSpace(item.Name))
                {
                    _soundboardService.SetPadLabel(id, item.Name!);
                }

                if (item.DurationSeconds is { } duration and > 0)
                {
                    _soundboardService.SetPadDuration(id, duration);
                }

                // Fractions from 0 to 1: start 0 with end 1 is the untrimmed default and is not
                // stored. Start 0.1 with end 1 is stored.
                if (item.TrimStart > 0 || item.TrimEnd < 1)
                {
                    _soundboardService.SetPadTrim(id, item.TrimStart, item.TrimEnd);
                }

                _soundboardService.SetPadArtwork(id, item.Artwork);

                SoundPadModel? model = _soundboardService.GetConfiguration().Pads.FirstOrDefault(p => p.Id == id);
                if (model is not null)
                {
                    var pad = CreatePadViewModel(model);
                    pad.IsFileMissing = _soundboardService.IsFileMissing(id);
                    Pads.Add(pad);
                    imported.Add(pad);

                    if (model.CategoryId is { } target)
                    {
                        expand.Add(target);
                    }
                    else
                    {
                        importedIntoUncategorised = true;
                    }
                }
            }

            // Read once after all adds, so the collapsed flags reflect the final configuration.
            SoundboardConfiguration configuration = _soundboardService.GetConfiguration();
            foreach (Guid category in expand)
            {
                if (configuration.Categories.Any(c => c.Id == category && c.IsCollapsed))
                {
                    _soundboardService.SetCategoryCollapsed(category, false);
                }
            }

            if (importedIntoUncategorised && configuration.IsUncategorisedCollapsed)
            {
                _soundboardService.SetCategoryCollapsed(null, false);
            }
        }

        SyncPadsFromService();
        SelectPads(imported);

        // The count toast appears only for two or more imports.
        if (imported.Count > 1)
        {
            ShowToast(new SoundboardToastViewModel(
                SoundboardToastKind.SoundsImported, count: imported.Count));
        }
    }

    public void ShowNothingToImportToast(int droppedItemCount)
        => ShowToast(new SoundboardToastViewModel(
            droppedItemCount == 1
                ? SoundboardToastKind.NotAudioFile
                : SoundboardToastKind.NoAudioFiles));

    public void ShowDownloadFailedToast(string name)
        => ShowToast(new SoundboardToastViewModel(SoundboardToastKind.DownloadFailed, name));

    public void ShowSourceNotAllowedToast(string source)
        => ShowToast(new SoundboardToastViewModel(SoundboardToastKind.SourceNotAllowed, source));

    public void UpdatePadVolume(SoundPadViewModel pad, int volume)
    {
        BeginEditBatch();
        pad.Volume = volume;
        _soundboardService.SetPadVolume(pad.SoundId, volume);
    }

    public void UpdatePadTrim(SoundPadViewModel pad, double startFraction, double endFraction)
    {
        // Takes part in the debounced edit batch, like the other slider and text edits.
        BeginEditBatch();

        double oldDuration = pad.SecondsAt(pad.TrimRangeEnd - pad.TrimRangeStart);
        double fadeIn = pad.FadeInSeconds;
        double fadeOut = pad.FadeOutSeconds;

        pad.TrimRangeStart = startFraction * 100.0;
        pad.TrimRangeEnd = endFraction * 100.0;
        // The view model stores percentages and the service stores fractions. The conversion
        // started next is not awaited.
        _soundboardService.SetPadTrim(pad.SoundId, startFraction, endFraction);

        EnsureWavForTrimAsync(pad, startFraction, endFraction);

        // The fade lengths captured before the trim, in seconds, are refitted as fractions of the
        // new length. For example, a 1 s fade on a 10 s range is 0.1 and becomes 0.2 once the
        // range is 5 s. If either duration is unknown, the fades are left as they are.
        double newDuration = pad.SecondsAt(pad.TrimRangeEnd - pad.TrimRangeStart);
        if (oldDuration <= 0 || newDuration <= 0)
        {
            return;
        }

        UpdatePadFadeSeconds(pad, fadeIn, fadeOut);
    }

    private bool NeedsWavForTrim(SoundPadViewModel pad, double startFraction, double endFraction)
    {
        string? source = pad.FilePath;
        // Conversion is needed only for a trimmed, present file whose format the conversion
        // service reports as needing WAV for trimming, and which has not failed before.
        return !string.IsNullOrEmpty(source)
               && (startFraction > 0 || endFraction < 1)
               && !pad.IsFileMissing
               && _conversion.RequiresWavForTrim(source)
               && !_failedConversions.Contains(source);
    }

    private Task EnsureWavForTrimAsync(SoundPadViewModel pad, double startFraction, double endFraction)
    {
        if (!NeedsWavForTrim(pad, startFraction, endFraction))
        {
            return Task.CompletedTask;
        }

        string source = pad.FilePath!;
        // An in-flight conversion for this sound is shared instead of starting a second one.
        if (_conversionsForTrim.TryGetValue(pad.SoundId, out Task? inFlight))
        {
            return inFlight;
        }

        Task conversion = ConvertForTrimAsync(pad, source);
        // A task that finished synchronously has already run its finally removal, so registering
        // it would leave a stale entry behind.
        if (!conversion.IsCompleted)
        {
            _conversionsForTrim[pad.SoundId] = conversion;
        }

        return conversion;
    }

    /// <summary>
    /// Converts without cancellation. A null result records the source as failed. If the pad's file
    /// changed during the conversion, the new WAV is deleted and the pad keeps its file. Otherwise
    /// the pad switches to the WAV and the original is deleted once unused.
    /// </summary>
    private async Task ConvertForTrimAsync(SoundPadViewModel pad, string source)
    {
        try
        {
            string? converted = await _conversion.ConvertToWavAsync(source, CancellationToken.None);
            if (converted is null)
            {
                _failedConversions.Add(source);
                return;
            }

            SoundPadModel? current
                = _soundboardService.GetConfiguration().Pads.FirstOrDefault(p => p.Id == pad.SoundId);
            if (current is null
                || !string.Equals(current.FilePath, source, StringComparison.OrdinalIgnoreCase))
            {
                _downloads.Delete(converted);
                return;
            }

            _soundboardService.ReplacePadFile(pad.SoundId, converted);

            pad.FilePath = converted;
            pad.FileName = Path.GetFileName(converted);

            DeleteWhenIdle(pad, source);
        }
        finally
        {
            _conversionsForTrim.Remove(pad.SoundId);
        }
    }

    /// <summary>
    /// When the pad is playing, deletion waits for a PropertyChanged event showing IsPlaying false,
    /// and the handler unhooks itself. In either case the file is deleted only if no pad in the
    /// configuration still references the path at that moment.
    /// </summary>
    private void DeleteWhenIdle(SoundPadViewModel pad, string path)
    {
        if (!pad.IsPlaying)
        {
            DeleteIfStillDetached();
            return;
        }

        pad.PropertyChanged += OnPreviewStopped;

        void OnPreviewStopped(object? sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            if (args.PropertyName != nameof(pad.IsPlaying) || pad.IsPlaying)
            {
                return;
            }

            pad.PropertyChanged -= OnPreviewStopped;
            DeleteIfStillDetached();
        }

        void DeleteIfStillDetached()
        {
            bool stillReferenced = _soundboardService.GetConfiguration().Pads
                                       .Any(p => string.Equals(p.FilePath, path,
                                           StringComparison.OrdinalIgnoreCase));
            if (!stillReferenced)
            {
                _downloads.Delete(path);
            }
        }
    }

    public void UpdatePadFadeSeconds(
        SoundPadViewModel pad,
        double fadeInSeconds,
        double fadeOutSeconds,
        bool keepFadeOut = false)
    {
        // A duration of zero or less leaves the fades unchanged.
        BeginEditBatch();

        double duration = pad.SecondsAt(pad.TrimRangeEnd - pad.TrimRangeStart);
        if (duration <= 0)
        {
            return;
        }

        (double fadeIn, double fadeOut)
            = SoundPadViewModel.FitFadeFractions(fadeInSeconds, fadeOutSeconds, duration, keepFadeOut);

        // The fade-in end is measured from the start and the fade-out start from the start as 100
        // minus the fade-out percentage. For example, fractions of 0.2 and 0.1 give 20 and 90.
        pad.FadeRangeStart = fadeIn * 100.0;
        pad.FadeRangeEnd = (1.0 - fadeOut) * 100.0;
        _soundboardService.SetPadFades(pad.SoundId, fadeIn, fadeOut);
    }

    public void UpdatePadMode(SoundPadViewModel pad, SoundPadPlaybackMode mode)
    {
        // Mode changes are not batched; they go straight to the service.
        pad.Mode = mode;
        _soundboardService.SetPadMode(pad.SoundId, mode);
    }

    public void UpdatePadLabel(SoundPadViewModel pad, string label)
    {
        BeginEditBatch();
        pad.Label = label;
        _soundboardService.SetPadLabel(pad.SoundId, label);
        // Duplicate-hotkey warnings quote pad labels, so they are refreshed when the batch closes.
        _labelEdited = true;
    }

    private void BeginEditBatch()
    {
        // The first edit opens a batch; each later edit only restarts the 400 ms quiet timer. For
        // example, a slider drag that sends many values less than 400 ms apart ends up in a single
        // batch.
        _editBatch ??= _soundboardService.BeginBatchUpdate();
        _editBatchTimer.Debounce(EndEditBatch, EditQuietTime);
    }

    /// <summary>
    /// Runs on selection change, after the quiet timer and in Dispose. With no open batch it only
    /// stops the timer and handles any pending label refresh.
    /// </summary>
    private void EndEditBatch()
    {
        _editBatchTimer.Stop();
        _editBatch?.Dispose();
        _editBatch = null;

        if (_labelEdited)
        {
            _labelEdited = false;
            RefreshHotkeyWarnings();
        }
    }

    public void ClearDragVisuals()
    {
        HideDropSlot();
        foreach (SoundPadViewModel pad in Pads)
        {
            pad.IsDragSource = false;
        }

        foreach (SoundboardSectionViewModel section in Sections)
        {
            section.IsDragSource = false;
            section.IsDropTarget = false;
            section.IsDropSpotBefore = false;
        }

        // Turning IsDragInProgress off hides the uncategorised section again if it is empty.
        IsDragInProgress = false;
    }

    public void ExportPreset(string filePath)
        => _soundboardService.ExportPreset(filePath);

    public void ImportPreset(string filePath)
        => _soundboardService.ImportPreset(filePath);

    public SoundPadViewModel? FindHotkeyOwner(SoundPadViewModel pad, HotkeyBinding hotkey)
    {
        if (hotkey.IsEmpty)
        {
            return null;
        }

        // Returns another pad bound to an equal, non-empty hotkey. An empty hotkey never
        // conflicts.
        return Pads.FirstOrDefault(p => p != pad && p.Hotkey is { IsEmpty: false } other && other.Equals(hotkey));
    }

    public void SetPadHotkey(SoundPadViewModel pad, HotkeyBinding hotkey)
    {
        // Persisted first, then mirrored on the view model. Warnings are recomputed for every pad,
        // since one change can create or end a duplicate elsewhere.
        _soundboardService.SetPadHotkey(pad.SoundId, hotkey);
        pad.Hotkey = hotkey;
        pad.HotkeyDisplayString = hotkey.DisplayString;
        RefreshHotkeyWarnings();
    }

    public void ClearPadHotkey(SoundPadViewModel pad)
    {
        _soundboardService.ClearPadHotkey(pad.SoundId);
        pad.Hotkey = null;
        pad.HotkeyDisplayString = string.Empty;
        RefreshHotkeyWarnings();
    }

    private void RefreshHotkeyWarnings()
    {
        // A pad whose hotkey conflicts with another pad gets a duplicate warning naming that pad's
        // label; otherwise the hotkey is inspected on its own. The message text depends on
        // GlobalHotkeysEnabled, which is why toggling that setting reruns this method.
        List<HotkeyBinding?> bindings = Pads.Select(p => p.Hotkey).ToList();

        for (int index = 0; index < Pads.Count; index++)
        {
            SoundPadViewModel pad = Pads[index];
            int owner = SystemHotkeyAdvisor.FindConflictingPadIndex(bindings, index);
            HotkeyWarning? warning = owner >= 0
                ? SystemHotkeyAdvisor.DuplicateAssignment(pad.Hotkey, Pads[owner].Label)
                : SystemHotkeyAdvisor.Inspect(pad.Hotkey);

            pad.HotkeyWarningMessage = HotkeyWarningText.Describe(warning, _localization, GlobalHotkeysEnabled);
            pad.HotkeyWarningKind = warning?.Kind;
        }
    }

    /// <summary>
    /// Source for the current waveform load, replaced on every load and cancelled when a newer one
    /// starts.
    /// </summary>
    private CancellationTokenSource? _waveformCts;

    private async Task LoadWaveformAsync(SoundPadViewModel? pad)
    {
        // The previous load is cancelled even when the new pad needs no load, so a late result
        // from another pad is never written.
        CancellationTokenSource? prior = _waveformCts;
        _waveformCts = null;
        prior?.Cancel();

        // A pad with no file, an empty path or a waveform already present is skipped.
        if (pad is null || !pad.HasFile || pad.FilePath is not { Length: > 0 } path || pad.HasWaveform)
        {
            return;
        }

        var cts = new CancellationTokenSource();
        _waveformCts = cts;
        pad.IsWaveformLoading = true;

        try
        {
            AudioPeaksResult result = await _audioPeaksService.GetPeaksAsync(path, cts.Token);
            // Cancellation requested during the await means another pad was selected meanwhile, so
            // the result is discarded.
            if (cts.IsCancellationRequested)
            {
                return;
            }

            pad.WaveformBuckets = result.Peaks?.Buckets;
            pad.Duration = result.Duration;

            if (result.Duration is { } duration)
            {
                // The measured duration is written back to the service as well as to the view
                // model.
                _soundboardService.SetPadDuration(pad.SoundId, duration.TotalSeconds);
            }
        }
        catch (OperationCanceledException)
        {
        }
        finally
        {
            pad.IsWaveformLoading = false;
            // The field is cleared only if no newer load has replaced this source.
            if (ReferenceEquals(_waveformCts, cts))
            {
                _waveformCts = null;
            }

            cts.Dispose();
        }
    }

    private void InvalidateWaveform(SoundPadViewModel pad)
    {
        // Drops the old file's peaks, duration and loading flag before a relinked file is loaded.
        pad.WaveformBuckets = null;
        pad.Duration = null;
        pad.IsWaveformLoading = false;
    }

    private void UpdateAnyPlaying() => AnyPlaying = Pads.Any(p => p.IsPlaying);

    /// <summary>
    /// Cancels the waveform load and closes the open edit batch. It then commits the active toast,
    /// which runs any deferred deletions, clears the shuffle highlight and unhooks every event
    /// hooked in the constructor.
    /// </summary>
    public void Dispose()
    {
        _waveformCts?.Cancel();
        _waveformCts?.Dispose();
        _waveformCts = null;

        EndEditBatch();
        EndToast(false);
        _toastTimer.Stop();
        ClearShufflePick();
        Pads.CollectionChanged -= OnPadsChanged;
        _soundboardService.PadStateChanged -= OnPadStateChanged;
        _soundboardService.PadProgressChanged -= OnPadProgressChanged;
        _soundboardService.PadPlaybackFinished -= OnPadPlaybackFinished;
        _soundboardService.TriggerBlocked -= OnTriggerBlocked;
        _soundboardService.PreviewStateChanged -= OnPreviewStateChanged;
        _soundboardService.ConfigurationImported -= OnConfigurationImported;
        _soundboardService.OutputTargetsChanged -= OnOutputStateChanged;
        _soundboardService.PlaybackTargetChanged -= OnOutputStateChanged;
        _soundboardService.OutputTargetLost -= OnOutputStateChanged;
    }
}
