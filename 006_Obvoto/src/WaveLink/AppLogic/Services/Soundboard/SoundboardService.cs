using System;
using System.Collections.Generic;
using System.IO.Abstractions;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.Soundboard;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Events;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Settings;
using Windows.Devices.Enumeration;
using Windows.Media.Core;
using Windows.Media.Playback;
using Microsoft.Extensions.Logging;
using System.Text.Json;

namespace Obvoto.WaveLink.AppLogic.Services.Soundboard;

/// <summary>
/// Plays soundboard pads into the selected software input and manages the board's configuration.
/// </summary>
internal partial class SoundboardService : ISoundboardService, IDisposable
{
    private readonly ISettingsService _settingsService;
    private readonly IAudioMixer _audioMixer;
    private readonly IFileSystem _fileSystem;
    private readonly ILogger<SoundboardService> _logger;

    private const string SoundboardInputName = "Soundboard";

    /// <summary>
    /// Publish cadence for playback progress.
    /// </summary>
    private static readonly TimeSpan ProgressInterval = TimeSpan.FromMilliseconds(50);

    private static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions
    {
        WriteIndented = true,
        PropertyNamingPolicy = JsonNamingPolicy.CamelCase
    };

    // Silence before the trimmed end of a one-shot, so the sound is already quiet when playback stops.
    private static readonly TimeSpan EndSilenceLead = TimeSpan.FromMilliseconds(30);

    // Ramp into that trailing silence, so the end is not a hard cut.
    private static readonly TimeSpan EndRamp = TimeSpan.FromMilliseconds(40);

    // Near the trimmed end the monitor polls at the finer step.
    private static readonly TimeSpan FinePollWindow = EndSilenceLead + EndRamp + TimeSpan.FromMilliseconds(30);
    private const int FineMonitorStepMs = 5;
    private const int MonitorStepMs = 25;

    private readonly object _playbackLock = new object();
    private readonly Dictionary<Guid, List<MediaPlayer>> _activePlayers = new Dictionary<Guid, List<MediaPlayer>>();
    private readonly Dictionary<MediaPlayer, CancellationTokenSource> _playerMonitors = new Dictionary<MediaPlayer, CancellationTokenSource>();
    private readonly SoundboardShuffle _shuffle = new SoundboardShuffle();

    // Snapshots for lock-free readers, refreshed on every configuration change.
    private volatile SoundPadModel[] _padSnapshot = Array.Empty<SoundPadModel>();
    private volatile HashSet<Guid> _categorySnapshot = new HashSet<Guid>();
    private volatile SoundboardCategoryInfo[] _categoryInfoSnapshot = Array.Empty<SoundboardCategoryInfo>();

    private Guid? _lastStartedSoundId;

    // Preview playback runs on its own player, outside the pad players.
    private MediaPlayer? _previewPlayer;
    private CancellationTokenSource? _previewMonitor;
    private Guid? _previewSoundId;

    // Bulk edits (the management tree's multi-selection drag and delete) run many
    // mutations back to back. Each one on its own marks the configuration dirty, publishing a
    // notification and rewriting every pad's settings while the user is waiting; inside a batch those
    // effects happen once, when the scope ends, against the end state.
    private int _batchDepth;
    private bool _saveDeferred;
    private bool _soundsChangedDeferred;

    private SoundboardConfiguration _configuration;
    private bool _isDisposed;
    private bool _isMuted;

    // Whether the last target resolution found the output software input. Lets a removal be
    // announced once, the moment the routed input disappears.
    private bool _wasTargetResolved;

    // The input whose PropertyChanged is currently subscribed. Renames update the stored
    // display name the same instant they are announced, so a rename and a removal are
    // told apart here, never by comparing names.
    private IAudioInputModel? _watchedTargetInput;
    public event EventHandler<SoundboardPadStateChanged>? PadStateChanged;
    public event EventHandler<SoundboardPadProgressChanged>? PadProgressChanged;
    public event EventHandler<SoundboardPadPlaybackFinished>? PadPlaybackFinished;
    public event EventHandler<SoundboardPreviewStateChanged>? PreviewStateChanged;
    public event EventHandler<SoundboardTriggerBlocked>? TriggerBlocked;
    public event EventHandler? ConfigurationImported;
    public event EventHandler<HotkeyBindingsChangedEventArgs>? HotkeyBindingsChanged;
    public event EventHandler? OutputTargetsChanged;
    public event EventHandler? PlaybackTargetChanged;

    /// <summary>
    /// Raised when playback was stopped because the output software input disappeared. Distinct
    /// from PlaybackTargetChanged, which also fires when no output was ever selected.
    /// </summary>
    public event EventHandler? OutputTargetLost;

    /// <summary>Raised after the board's sounds changed.</summary>
    public event EventHandler? SoundsChanged;

    /// <summary>Raised after any category change (add, rename, delete, reorder, collapse).</summary>
    public event EventHandler? CategoriesChanged;

    public SoundboardService(ISettingsService settingsService, IAudioMixer audioMixer, IFileSystem fileSystem, ILogger<SoundboardService> logger)
    {
        _settingsService = settingsService;
        _audioMixer = audioMixer;
        _fileSystem = fileSystem;
        _logger = logger;
        _configuration = SoundboardConfiguration.CreateDefault();
        LoadConfiguration();
        _audioMixer.AudioMixChanged += OnAudioMixChanged;
        SyncTargetState(announce: false);
    }

    private SoundPadModel? FindPad(Guid soundId)
    {
        foreach (var pad in _padSnapshot)
        {
            if (pad.Id == soundId)
            {
                return pad;
            }
        }

        return null;
    }

    private void RefreshSnapshots()
    {
        // New arrays replace the snapshots rather than changing them in place, so a reader holding
        // an old one keeps a consistent copy.
        _padSnapshot = _configuration.Pads.ToArray();
        _categorySnapshot = _configuration.Categories.Select(c => c.Id).ToHashSet();
        _categoryInfoSnapshot = _configuration.Categories.Select(c => new SoundboardCategoryInfo(c.Id, c.Name)).ToArray();
    }

    private SoundCategoryModel? FindCategory(Guid categoryId) =>
        _configuration.Categories.FirstOrDefault(c => c.Id == categoryId);

    /// <summary>
    /// The position of a category on the board; uncategorised and unknown categories come last.
    /// </summary>
    private int CategoryRank(Guid? categoryId)
    {
        // Uncategorised and unknown categories both rank as Categories.Count, after every defined
        // category.
        if (categoryId == null)
        {
            return _configuration.Categories.Count;
        }

        var index = _configuration.Categories.FindIndex(c => c.Id == categoryId.Value);
        return index >= 0 ? index : _configuration.Categories.Count;
    }

    private void Reindex()
    {
        for (var i = 0; i < _configuration.Pads.Count; i++)
        {
            _configuration.Pads[i].PadIndex = i;
        }

        RefreshSnapshots();
    }

    /// <summary>
    /// Orders the pads by category position, keeping their relative order within a category, and
    /// renumbers them. Returns whether anything changed.
    /// </summary>
    private bool NormalizeBoardOrder()
    {
        var ordered = _configuration.Pads
            .Select((pad, index) => (Pad: pad, Index: index))
            .OrderBy(entry => CategoryRank(entry.Pad.CategoryId))
            .ThenBy(entry => entry.Index)
            .Select(entry => entry.Pad)
            .ToList();

        // SequenceEqual compares references, so only an actual reorder rewrites the list; indices
        // are fixed separately below.
        var changed = !ordered.SequenceEqual(_configuration.Pads);
        if (changed)
        {
            _configuration.Pads.Clear();
            _configuration.Pads.AddRange(ordered);
        }

        for (var i = 0; i < _configuration.Pads.Count; i++)
        {
            if (_configuration.Pads[i].PadIndex != i)
            {
                _configuration.Pads[i].PadIndex = i;
                changed = true;
            }
        }

        return changed;
    }

    private MediaPlayer CreatePlayerForPad(Guid soundId, bool singleRun)
    {
        var player = new MediaPlayer();
        player.MediaEnded += (sender, _) => OnMediaEnded(sender, soundId, singleRun);
        player.MediaFailed += (sender, args) => OnMediaFailed(sender, args, soundId);
        return player;
    }

    private static bool PlaysLooped(SoundPadModel pad, bool singleRun) =>
        !singleRun && pad.Mode == SoundPadPlaybackMode.Loop;

    /// <summary>
    /// Loop mode wraps here too, when a clip trimmed to the file's end reaches MediaEnded before
    /// the monitor sees the end position.
    /// </summary>
    private void OnMediaEnded(MediaPlayer sender, Guid soundId, bool singleRun)
    {
        var pad = FindPad(soundId);
        if (pad != null && PlaysLooped(pad, singleRun))
        {
            // Reads the pad again on each end, so a mode change to non-loop while playing lets the
            // current pass finish.
            sender.PlaybackSession.Position = TrimStartPosition(sender, pad);
            sender.Volume = LoopStartVolume(pad);
            sender.Play();
            return;
        }

        FinishPlayerNaturally(soundId, sender);
    }

    private void FinishPlayerNaturally(Guid soundId, MediaPlayer player)
    {
        // A player already removed by a stop must not raise a second finished event, so this runs
        // at most once per player.
        if (!RemovePlayer(soundId, player))
        {
            return;
        }

        // With multiple playback a sound can have several players; it only counts as stopped when
        // its last one ends.
        if (!IsPadPlaying(soundId))
        {
            PadStateChanged?.Invoke(this, new SoundboardPadStateChanged(soundId, false));
        }

        PadPlaybackFinished?.Invoke(this, new SoundboardPadPlaybackFinished(soundId));
    }

    private void OnMediaFailed(MediaPlayer sender, MediaPlayerFailedEventArgs args, Guid soundId)
    {
        _logger.LogWarning("Soundboard: Media playback failed for sound {SoundId}. Error: {Error}, Message: {Message}",
            soundId, args.Error, args.ErrorMessage);
        FinishPlayerNaturally(soundId, sender);
    }

    private void AddPlayer(Guid soundId, MediaPlayer player, CancellationTokenSource monitor)
    {
        lock (_playbackLock)
        {
            if (!_activePlayers.TryGetValue(soundId, out var players))
            {
                players = new List<MediaPlayer>();
                _activePlayers[soundId] = players;
            }

            players.Add(player);
            _playerMonitors[player] = monitor;
        }
    }

    private bool IsPlayerActive(Guid soundId, MediaPlayer player)
    {
        lock (_playbackLock)
        {
            return _activePlayers.TryGetValue(soundId, out var players) && players.Contains(player);
        }
    }

    private bool IsNewestPlayer(Guid soundId, MediaPlayer player)
    {
        lock (_playbackLock)
        {
            return _activePlayers.TryGetValue(soundId, out var players) && players.Count > 0 && players[^1] == player;
        }
    }

    /// <summary>
    /// Pad volume 0..100 times master: volume 80 with master 50 gives 0.8 × 0.5 = 0.4.
    /// </summary>
    private double PadGain(SoundPadModel pad) => pad.Volume / 100.0 * MasterGain;

    /// <summary>
    /// Removes and disposes a player. Returns false when the player was no longer active.
    /// </summary>
    private bool RemovePlayer(Guid soundId, MediaPlayer player)
    {
        CancellationTokenSource? monitor = null;
        var removed = false;
        lock (_playbackLock)
        {
            // Removal and monitor lookup happen under the lock; cancelling and disposing happen
            // outside it so event handlers called back from the player cannot deadlock on the
            // lock.
            if (_activePlayers.TryGetValue(soundId, out var players) && players.Remove(player))
            {
                removed = true;
                if (players.Count == 0)
                {
                    _activePlayers.Remove(soundId);
                }

                _playerMonitors.Remove(player, out monitor);
            }
        }

        if (!removed)
        {
            return false;
        }

        monitor?.Cancel();
        monitor?.Dispose();
        player.Dispose();
        return true;
    }

    /// <summary>
    /// Plays a sound according to its mode. Play/stop and loop sounds stop when triggered while
    /// playing; restart sounds start over from their trimmed start; otherwise a new playback starts.
    /// </summary>
    public void TriggerPad(Guid soundId)
    {
        var pad = FindPad(soundId);
        if (pad == null || !pad.HasFile)
        {
            return;
        }

        var wasPlaying = IsPadPlaying(soundId);

        switch (pad.Mode)
        {
            case SoundPadPlaybackMode.PlayStop:
            case SoundPadPlaybackMode.Loop:
                if (wasPlaying)
                {
                    StopPad(soundId);
                    return;
                }
                break;
            case SoundPadPlaybackMode.Restart when wasPlaying:
                RestartPad(pad);
                return;
        }

        // Tell why a trigger produced nothing rather than silently ignoring the press.
        if (!HasOutputTarget)
        {
            _logger.LogInformation("Soundboard: Ignoring trigger for sound {SoundId} because no output input is selected", soundId);
            TriggerBlocked?.Invoke(this, new SoundboardTriggerBlocked(soundId, SoundboardTriggerBlockReason.NoOutputTarget));
            return;
        }

        if (!_fileSystem.File.Exists(pad.FilePath))
        {
            _logger.LogWarning("Soundboard: Ignoring trigger for sound {SoundId}; its file is missing", soundId);
            TriggerBlocked?.Invoke(this, new SoundboardTriggerBlocked(soundId, SoundboardTriggerBlockReason.FileMissing));
            return;
        }

        if (!_configuration.AllowMultiplePlayback)
        {
            StopAllExcept(soundId);
        }

        StartPadPlayback(pad, singleRun: false);
    }

    /// <summary>
    /// Plays a random sound from the given category (null → all categories).
    /// </summary>
    public Guid? PlayRandomSound(Guid? categoryId)
    {
        return PlayRandomSound(SoundboardShuffleScope.ForCategory(categoryId));
    }

    /// <summary>
    /// Plays a random sound of a shuffle scope: every playable sound of the scope plays once before
    /// any repeats (SoundboardShuffle). The pick plays a single run, so a loop sound does not keep
    /// looping. Returns the id of the sound that started, or null when nothing could be played:
    /// no output input is selected, or the scope holds no sound whose file exists.
    /// </summary>
    public Guid? PlayRandomSound(SoundboardShuffleScope scope)
    {
        if (!HasOutputTarget)
        {
            _logger.LogInformation("Soundboard: Ignoring random play because no output input is selected");
            return null;
        }

        // One read of each snapshot, so the candidates and the lookup below agree.
        var pads = _padSnapshot;
        var candidates = ShuffleCandidates(pads, _categorySnapshot, scope, _fileSystem.File.Exists);
        if (_shuffle.Next(scope, candidates) is not { } soundId
            || Array.Find(pads, p => p.Id == soundId) is not { } pad)
        {
            return null;
        }

        if (!_configuration.AllowMultiplePlayback)
        {
            StopAllExcept(soundId);
        }

        StartPadPlayback(pad, singleRun: true);
        return soundId;
    }

    /// <summary>
    /// The ids of the playable sounds in a shuffle scope. A category that is not known counts as
    /// uncategorised.
    /// </summary>
    internal static List<Guid> ShuffleCandidates(IEnumerable<SoundPadModel> pads, IReadOnlySet<Guid> knownCategories, SoundboardShuffleScope scope, Func<string, bool> fileExists)
    {
        // An unknown category folds to null, so its pads shuffle together with the uncategorised
        // ones.
        Guid? KnownOrNull(Guid? id) => id is { } value && knownCategories.Contains(value) ? value : null;

        var category = KnownOrNull(scope.CategoryId);
        return pads
            .Where(p => scope.IsAll || KnownOrNull(p.CategoryId) == category)
            .Where(p => p.HasFile && fileExists(p.FilePath))
            .Select(p => p.Id)
            .ToList();
    }

    /// <summary>
    /// Stops all playback of a sound. The last player's stop marks the sound as no longer playing.
    /// </summary>
    public void StopPad(Guid soundId)
    {
        if (!IsPadPlaying(soundId))
        {
            return;
        }

        StopPadInternal(soundId);
        PadPlaybackFinished?.Invoke(this, new SoundboardPadPlaybackFinished(soundId));
    }

    public void StopAll()
    {
        StopAllInternal();
        StopPreview();
    }

    private void StopAllInternal()
    {
        StopPads(SnapshotActiveSoundIds());
    }

    private void StopAllExcept(Guid keepSoundId)
    {
        StopPads(SnapshotActiveSoundIds().Where(id => id != keepSoundId).ToList());
    }

    private List<Guid> SnapshotActiveSoundIds()
    {
        lock (_playbackLock)
        {
            return _activePlayers.Keys.ToList();
        }
    }

    private void StopPads(List<Guid> soundIds)
    {
        foreach (var soundId in soundIds)
        {
            StopPadInternal(soundId);
            PadPlaybackFinished?.Invoke(this, new SoundboardPadPlaybackFinished(soundId));
        }
    }

    /// <summary>
    /// async void: callers fire and forget. The player is registered before the device await, so a
    /// stop arriving during the await finds it, removes it and makes IsPlayerActive false below.
    /// </summary>
    private async void StartPadPlayback(SoundPadModel pad, bool singleRun = false)
    {
        var soundId = pad.Id;
        var padGain = PadGain(pad);
        _logger.LogInformation("Soundboard: Starting playback for sound {SoundId} ({Label}), volume={Volume}",
            soundId, pad.Label, padGain);

        var player = CreatePlayerForPad(soundId, singleRun);
        var monitor = new CancellationTokenSource();
        // Registered before any await so IsPadPlaying is already true and a second trigger of a
        // PlayStop or Loop pad stops this start instead of starting another.
        AddPlayer(soundId, player, monitor);

        _lastStartedSoundId = soundId;

        try
        {
            var deviceInfo = await ResolveOutputDeviceAsync();
            if (deviceInfo == null)
            {
                // Nothing to route to, so this trigger cannot play.
                _logger.LogWarning("Soundboard: Not playing sound {SoundId}; the selected output input could not be resolved", soundId);
                // RemovePlayer returning false means a stop already removed and disposed this
                // player and raised its own state change.
                if (!RemovePlayer(soundId, player))
                {
                    // The sound was stopped while its playback was starting.
                    return;
                }
                // Other copies of the same sound may still be playing; only report stopped once
                // none are left.
                if (!IsPadPlaying(soundId))
                {
                    PadStateChanged?.Invoke(this, new SoundboardPadStateChanged(soundId, false));
                }
                return;
            }

            if (!IsPlayerActive(soundId, player))
            {
                // The sound was stopped while its output device resolution was awaiting.
                return;
            }
            player.AudioDevice = deviceInfo;

            OpenAndPlay(player, pad, InitialVolume(pad, padGain));
            PlaybackMonitorAsync(player, pad, isPreview: false, monitor.Token, singleRun);

            PadStateChanged?.Invoke(this, new SoundboardPadStateChanged(soundId, true));
        }
        catch (ObjectDisposedException)
        {
            // A second path cancelled this start while it was awaiting the output device.
            _logger.LogDebug("Soundboard: Sound {SoundId} was stopped while its playback was starting", soundId);
            FinishPlayerNaturally(soundId, player);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Soundboard: Failed to start playback for sound {SoundId}", soundId);
            FinishPlayerNaturally(soundId, player);
        }
    }

    /// <summary>
    /// The volume a player starts at. A clip with a fade-in starts at silence and ramps up to its
    /// chosen volume through the playback monitor, rather than jumping there.
    /// </summary>
    private static double InitialVolume(SoundPadModel pad, double effectiveVolume) =>
        pad.FadeInFraction > 0 ? 0 : effectiveVolume;

    private static void OpenAndPlay(MediaPlayer player, SoundPadModel pad, double initialVolume)
    {
        player.Volume = initialVolume;

        var startPosition = pad.StartFraction > 0;

        if (!startPosition)
        {
            player.Source = MediaSource.CreateFromUri(new Uri(pad.FilePath));
            player.Play();
            return;
        }

        // A trimmed start: open paused and seek once the duration is known rather than
        // starting a moment at the head of the clip first.
        player.AutoPlay = false;
        // The handler is attached before Source is set so MediaOpened cannot be missed.
        player.MediaOpened += OnOpened;
        player.Source = MediaSource.CreateFromUri(new Uri(pad.FilePath));

        // Unsubscribes itself so the seek happens only on the first open.
        void OnOpened(MediaPlayer sender, object args)
        {
            try
            {
                sender.MediaOpened -= OnOpened;
                sender.PlaybackSession.Position = TrimStartPosition(sender, pad);
                sender.Play();
            }
            catch (ObjectDisposedException)
            {
            }
        }
    }

    /// <summary>
    /// Where playback begins: the pad's trimmed start. A pad with no trim plays from the head.
    /// </summary>
    private static TimeSpan TrimStartPosition(MediaPlayer player, SoundPadModel pad)
    {
        var duration = player.PlaybackSession.NaturalDuration;
        // Math.Clamp keeps out-of-range stored fractions inside the clip; with no known duration
        // yet the head of the clip is used.
        return duration > TimeSpan.Zero ? duration * Math.Clamp(pad.StartFraction, 0, 1) : TimeSpan.Zero;
    }

    /// <summary>
    /// The volume a looping player restarts at: its fade-in start volume, matching the initial volume the monitor ramps from.
    /// </summary>
    private double LoopStartVolume(SoundPadModel pad) =>
        pad.FadeInFraction > 0 ? 0 : PadGain(pad);

    private void StopPadInternal(Guid soundId)
    {
        _logger.LogInformation("Soundboard: Stopping playback for sound {SoundId}", soundId);

        List<MediaPlayer>? players;
        lock (_playbackLock)
        {
            // Taking the whole list out under the lock makes later RemovePlayer calls for these
            // players return false, so their MediaEnded or failure paths raise nothing more.
            _activePlayers.Remove(soundId, out players);
        }

        if (players != null)
        {
            foreach (var player in players)
            {
                CancelPlayerMonitor(player);
                player.Pause();
                player.Dispose();
            }
        }

        PadStateChanged?.Invoke(this, new SoundboardPadStateChanged(soundId, false));
    }

    /// <summary>
    /// Applies trim, fades and looping while a sound plays, and raises its progress with the
    /// remaining trimmed playback time.
    /// </summary>
    private async Task PlaybackMonitorAsync(MediaPlayer player, SoundPadModel pad, bool isPreview, CancellationToken cancellation, bool singleRun = false)
    {
        try
        {
            var session = player.PlaybackSession;

            // A single run ignores the sound's loop mode.
            var isLoop = !isPreview && !singleRun && pad.Mode == SoundPadPlaybackMode.Loop;
            var seeked = false;
            var lastProgressRaise = DateTime.MinValue;

            while (!cancellation.IsCancellationRequested)
            {
                var duration = session.NaturalDuration;
                if (duration > TimeSpan.Zero)
                {
                    var start = duration * Math.Clamp(pad.StartFraction, 0, 1);
                    var end = duration * Math.Clamp(pad.EndFraction, 0, 1);
                    var trimmedDuration = end - start;
                    // The trimmed start is applied once, as soon as the duration is known; later
                    // polls must not pull a user seek or a loop wrap back to the start.
                    if (!seeked)
                    {
                        if (start > TimeSpan.Zero && session.Position < start)
                        {
                            session.Position = start;
                        }

                        seeked = true;
                    }

                    var position = session.Position;

                    // Once the trimmed end is reached a loop jumps back to the trimmed start, and
                    // a one-shot or preview finishes here rather than waiting for MediaEnded at
                    // the file's end.
                    if (trimmedDuration > TimeSpan.Zero && position >= end)
                    {
                        if (isLoop)
                        {
                            session.Position = start;
                            player.Volume = LoopStartVolume(pad);
                        }
                        else
                        {
                            // The trimmed end is reached.
                            player.Pause();
                            if (isPreview)
                            {
                                FinishPreview(player);
                            }
                            else
                            {
                                FinishPlayerNaturally(pad.Id, player);
                            }

                            return;
                        }
                    }
                    else
                    {
                        var factor = SoundboardFades.FadeFactor(position, start, end, pad.FadeInFraction, pad.FadeOutFraction);
                        // Only a one-shot whose trimmed end lies before the file's end gets the
                        // silence ramp; a clip that runs to the file's end stops at its natural
                        // end, and a loop wraps instead.
                        if (!isLoop && trimmedDuration > TimeSpan.Zero && end < duration)
                        {
                            // A one-shot trimmed before the file's end ramps down to silence shortly
                            // before the trimmed end; lead and ramp shrink for very short clips.
                            var endSilenceLead = TimeSpan.FromTicks(Math.Min(EndSilenceLead.Ticks, trimmedDuration.Ticks / 4));
                            var rampLength = TimeSpan.FromTicks(Math.Min(EndRamp.Ticks, trimmedDuration.Ticks / 2));
                            // Linear ramp to silence: with end 2.000 s, lead 30 ms and ramp 40 ms,
                            // the factor is 1 at 1.930 s, 0.5 at 1.950 s and 0 from 1.970 s on; it
                            // is clamped to 0..1 below.
                            var endFactor = (end - endSilenceLead - position) / rampLength;
                            factor = Math.Clamp(Math.Min(factor, endFactor), 0, 1);
                        }
                        player.Volume = PadGain(pad) * factor;

                        var now = DateTime.UtcNow;
                        // Progress is throttled to one event per ProgressInterval (50 ms) even
                        // though the loop may poll every 5 ms.
                        if (trimmedDuration > TimeSpan.Zero && now - lastProgressRaise >= ProgressInterval)
                        {
                            lastProgressRaise = now;
                            var fraction = Math.Clamp((position - start) / trimmedDuration, 0, 1);
                            var remaining = end - position;
                            if (remaining < TimeSpan.Zero)
                            {
                                remaining = TimeSpan.Zero;
                            }

                            if (isPreview)
                            {
                                PreviewStateChanged?.Invoke(this, new SoundboardPreviewStateChanged(pad.Id, true, fraction));
                            }
                            else if (IsNewestPlayer(pad.Id, player))
                            {
                                // The newest player owns the progress, so overlapping playbacks
                                // don't fight over it.
                                PadProgressChanged?.Invoke(this, new SoundboardPadProgressChanged(pad.Id, fraction, remaining));
                            }
                        }
                    }
                }

                // Time left to the trimmed end decides the step: within FinePollWindow (30 + 40 +
                // 30 = 100 ms) the loop polls every 5 ms so the end is caught closely, otherwise
                // every 25 ms. An unknown duration counts as far away.
                var poll = duration > TimeSpan.Zero
                    ? duration * Math.Clamp(pad.EndFraction, 0, 1) - session.Position
                    : TimeSpan.MaxValue;
                await Task.Delay(poll <= FinePollWindow ? FineMonitorStepMs : MonitorStepMs, cancellation);
            }
        }
        catch (OperationCanceledException)
        {
        }
        catch (Exception ex)
        {
            _logger.LogDebug(ex, "Soundboard: playback monitor interrupted");
        }
    }

    private void CancelPlayerMonitor(MediaPlayer player)
    {
        CancellationTokenSource? monitor;
        lock (_playbackLock)
        {
            _playerMonitors.Remove(player, out monitor);
        }

        monitor?.Cancel();
        monitor?.Dispose();
    }

    /// <summary>
    /// Restarts every playing copy of a sound from its trimmed start.
    /// </summary>
    private void RestartPad(SoundPadModel pad)
    {
        MediaPlayer[] players;
        lock (_playbackLock)
        {
            if (!_activePlayers.TryGetValue(pad.Id, out var list))
            {
                return;
            }

            // Copied under the lock so the players are driven outside it while other threads may
            // change the list.
            players = list.ToArray();
        }

        foreach (var player in players)
        {
            // The old monitor is cancelled before a new one starts, so two monitors never fight
            // over the same player's volume and position.
            CancelPlayerMonitor(player);
            player.PlaybackSession.Position = TrimStartPosition(player, pad);
            player.Volume = InitialVolume(pad, PadGain(pad));
            player.Play();

            var monitor = new CancellationTokenSource();
            lock (_playbackLock)
            {
                _playerMonitors[player] = monitor;
            }
            // No singleRun argument: a restart runs with the sound's own mode.
            PlaybackMonitorAsync(player, pad, isPreview: false, monitor.Token);
        }
    }

    public bool IsPadPlaying(Guid soundId)
    {
        lock (_playbackLock)
        {
            return _activePlayers.TryGetValue(soundId, out var players) && players.Count > 0;
        }
    }

    public bool IsPreviewPlaying
    {
        get
        {
            lock (_playbackLock)
            {
                return _previewPlayer != null;
            }
        }
    }

    /// <summary>
    /// Plays a pad through the same pipeline as resident playback, including its fade-ins and fade-outs.
    /// </summary>
    public bool PreviewPad(Guid soundId)
    {
        var pad = FindPad(soundId);
        if (pad == null || !pad.HasFile || !HasOutputTarget || !_fileSystem.File.Exists(pad.FilePath))
        {
            return false;
        }

        StartPreview(pad);
        return true;
    }

    /// <summary>
    /// Previews a file with trim data before it is added as a pad. Returns the id of the temporary
    /// pad the preview runs under, or null when nothing can be played.
    /// </summary>
    public Guid? PreviewFile(string filePath, double startFraction, double endFraction)
    {
        if (!HasOutputTarget || string.IsNullOrEmpty(filePath) || !_fileSystem.File.Exists(filePath))
        {
            return null;
        }

        var pad = SoundboardConfiguration.CreateEmptyPad(0);
        pad.FilePath = filePath;
        pad.StartFraction = Math.Clamp(startFraction, 0, 1);
        pad.EndFraction = Math.Clamp(endFraction, pad.StartFraction, 1);

        StartPreview(pad);
        return pad.Id;
    }

    private void StartPreview(SoundPadModel pad)
    {
        // Only one preview runs at a time; starting a new one ends the previous one first.
        StopPreview();

        var player = new MediaPlayer();
        var monitor = new CancellationTokenSource();
        player.MediaEnded += (sender, _) => FinishPreview(sender);
        player.MediaFailed += (sender, args) =>
        {
            _logger.LogWarning("Soundboard: Preview failed for sound {SoundId}. Error: {Error}, Message: {Message}",
                pad.Id, args.Error, args.ErrorMessage);
            FinishPreview(sender);
        };

        // Publish the running player before opening it. A stop click during device resolution
        // can then retrieve and cancel this start instead of leaving an unreferenced player alive.
        lock (_playbackLock)
        {
            _previewPlayer = player;
            _previewMonitor = monitor;
            _previewSoundId = pad.Id;
        }

        StartPreviewPlayback(player, pad, monitor.Token);
    }

    private async void StartPreviewPlayback(MediaPlayer player, SoundPadModel pad, CancellationToken cancellation)
    {
        try
        {
            var deviceInfo = await ResolveOutputDeviceAsync();
            // A stop during device resolution cancels the token; FinishPreview then returns at
            // once when the player is no longer current.
            if (deviceInfo == null || cancellation.IsCancellationRequested)
            {
                FinishPreview(player);
                return;
            }

            player.AudioDevice = deviceInfo;
            OpenAndPlay(player, pad, InitialVolume(pad, PadGain(pad)));
            PreviewStateChanged?.Invoke(this, new SoundboardPreviewStateChanged(pad.Id, true, 0));
            PlaybackMonitorAsync(player, pad, isPreview: true, cancellation);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Soundboard: Failed to start the preview for sound {SoundId}", pad.Id);
            FinishPreview(player);
        }
    }

    public void StopPreview()
    {
        MediaPlayer? player;
        lock (_playbackLock)
        {
            player = _previewPlayer;
        }

        if (player != null)
        {
            FinishPreview(player);
        }
    }

    private void FinishPreview(MediaPlayer player)
    {
        CancellationTokenSource? monitor;
        Guid? soundId;

        lock (_playbackLock)
        {
            // MediaEnded arrives on a background thread and can race an explicit stop; only the player
            // that is still current ends the preview.
            if (!ReferenceEquals(_previewPlayer, player))
            {
                return;
            }

            monitor = _previewMonitor;
            soundId = _previewSoundId;
            _previewPlayer = null;
            _previewMonitor = null;
            _previewSoundId = null;
        }

        monitor?.Cancel();
        monitor?.Dispose();

        try
        {
            player.Pause();
        }
        catch (Exception ex)
        {
            _logger.LogDebug(ex, "Soundboard: pausing the finished preview player failed");
        }
        player.Dispose();

        PreviewStateChanged?.Invoke(this, new SoundboardPreviewStateChanged(soundId, false, 0));
    }

    #region Output target

    /// <summary>
    /// Software inputs are the only valid soundboard targets.
    /// </summary>
    private IEnumerable<IAudioInputModel> SoftwareInputs =>
        _audioMixer.Inputs.Where(input => input.AudioDeviceType == AudioDeviceType.WaveSoftwareInputDevice);

    /// <summary>
    /// Resolves the configured output target against the live input list, preferring the immutable
    /// AudioInputId and falling back to the display name so an incompatible id variant does not
    /// silently lose the selection.
    /// </summary>
    private IAudioInputModel? ResolveTargetInput()
    {
        if (!string.IsNullOrEmpty(_configuration.OutputInputId))
        {
            var byId = SoftwareInputs.FirstOrDefault(input => input.InputId.Id == _configuration.OutputInputId);
            if (byId != null)
            {
                return byId;
            }
        }

        if (!string.IsNullOrEmpty(_configuration.OutputInputName))
        {
            return SoftwareInputs.FirstOrDefault(input => input.Name == _configuration.OutputInputName);
        }

        return null;
    }

    private void OnAudioMixChanged(object? sender, IAudioMixCollectionChangedEventArgs e)
    {
        // Removals of the target input are detected here; input renames surface through
        // WatchTargetInput.
        SyncTargetState(announce: true);
        OutputTargetsChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Reconciles the configured target with the live input list, and optionally announces an
    /// availability transition. The resolved input is always written back, so the stored id and
    /// display name stay current.
    /// </summary>
    private void SyncTargetState(bool announce)
    {
        var target = ResolveTargetInput();
        var isResolved = target != null;

        // Writing back both id and name keeps the name fallback current after the id matched, and
        // refreshes a stale id after the name fallback matched.
        if (target != null && (_configuration.OutputInputId != target.InputId.Id || _configuration.OutputInputName != target.Name))
        {
            _configuration.OutputInputId = target.InputId.Id;
            _configuration.OutputInputName = target.Name;
            SaveConfiguration();
        }

        WatchTargetInput(target);

        // Without announcing, only the remembered state is updated, so startup and import never
        // report a loss.
        if (!announce)
        {
            _wasTargetResolved = isResolved;
            return;
        }

        // A loss is only announced on the transition from resolved to unresolved, so repeated mix
        // changes while the input stays missing stay silent.
        if (_wasTargetResolved && !isResolved)
        {
            _wasTargetResolved = false;

            _logger.LogInformation("Soundboard: Output input '{InputName}' is no longer available; stopping playback",
                _configuration.OutputInputName);

            StopAllInternal();
            StopPreview();

            PlaybackTargetChanged?.Invoke(this, EventArgs.Empty);
            OutputTargetLost?.Invoke(this, EventArgs.Empty);
        }
        else if (!_wasTargetResolved && isResolved)
        {
            // An input reappearing (or one the name fallback found) recovers the selection for
            // playback.
            _wasTargetResolved = true;
            PlaybackTargetChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Keeps the stored output name current as the soundboard input is renamed, which the name
    /// fallback relies on; the mix change notification does not fire for an in-place rename.
    /// </summary>
    private void WatchTargetInput(IAudioInputModel? input)
    {
        // Subscribing once per input; re-subscribing the same one would add a duplicate handler.
        if (ReferenceEquals(_watchedTargetInput, input))
        {
            return;
        }

        if (_watchedTargetInput != null)
        {
            _watchedTargetInput.PropertyChanged -= OnTargetInputPropertyChanged;
        }

        _watchedTargetInput = input;

        if (_watchedTargetInput != null)
        {
            _watchedTargetInput.PropertyChanged += OnTargetInputPropertyChanged;
        }
    }

    private void OnTargetInputPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (sender is not IAudioInputModel input || !ReferenceEquals(input, _watchedTargetInput))
        {
            return;
        }

        // PropertyName = null signals "several properties changed"; the same-name guard below
        // keeps those from persisting anything that is not actually a rename.
        if (e.PropertyName != null && e.PropertyName != nameof(IAudioInputModel.Name))
        {
            return;
        }

        // Equal names mean there is nothing to persist, which also filters the null property name
        // case.
        if (_configuration.OutputInputName == input.Name)
        {
            return;
        }

        _configuration.OutputInputName = input.Name;
        SaveConfiguration();
    }

    /// <summary>
    /// The device to render pad playback over: the selected software input's own device.
    /// </summary>
    private async Task<DeviceInformation?> ResolveOutputDeviceAsync()
    {
        var target = ResolveTargetInput();
        if (target == null)
        {
            _logger.LogWarning("Soundboard: No output software input selected");
            return null;
        }

        if (target.AudioDeviceModel == null || !target.AudioDeviceModel.IsPresent)
        {
            _logger.LogWarning("Soundboard: Software input '{InputName}' not present", target.Name);
            return null;
        }

        _logger.LogInformation("Soundboard: Routing to software input {InputName} ({InputId})",
            target.Name, target.InputId.Id);
        // Only reached when the input's device is present; a missing device returns null and the
        // trigger does not play.
        return await target.AudioDeviceModel.GetDeviceInformationAsync();
    }

    public IReadOnlyList<SoundboardOutputTarget> GetOutputTargets() =>
        SoftwareInputs
            .Where(input => !input.IsHiddenFromMixes)
            .Select(input => new SoundboardOutputTarget(input.InputId.Id, input.Name))
            .ToList();

    public async void SetOutputTarget(string? inputId)
    {
        // Looked up among all inputs, not just software inputs; null or an unknown id clears the
        // target.
        var target = inputId == null ? null : _audioMixer.Inputs.FirstOrDefault(input => input.InputId.Id == inputId);

        _configuration.OutputInputId = target?.InputId.Id;
        _configuration.OutputInputName = target?.Name;
        SaveConfiguration();
        // Set directly, so the next mix change compares against this selection and does not
        // announce a spurious loss or recovery.
        _wasTargetResolved = target != null;
        WatchTargetInput(target);
        PlaybackTargetChanged?.Invoke(this, EventArgs.Empty);

        bool hasActivePlayback;
        lock (_playbackLock)
        {
            // Without any playback there is nothing to re-route, so no device is resolved.
            hasActivePlayback = _activePlayers.Count > 0 || _previewPlayer != null;
        }

        if (!hasActivePlayback)
        {
            return;
        }

        try
        {
            var deviceInfo = await ResolveOutputDeviceAsync();
            if (deviceInfo == null)
            {
                return;
            }

            MediaPlayer[] players;
            lock (_playbackLock)
            {
                // The player list is taken after the device await, so players started meanwhile
                // are re-routed as well.
                var all = _activePlayers.Values.SelectMany(p => p).ToList();
                if (_previewPlayer != null)
                {
                    all.Add(_previewPlayer);
                }
                players = all.ToArray();
            }

            foreach (var player in players)
            {
                player.AudioDevice = deviceInfo;
            }
        }
        catch (ObjectDisposedException)
        {
            _logger.LogDebug("Soundboard: A player was stopped while the output target was being re-routed");
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Soundboard: Failed to re-route active players to the new output target");
        }
    }

    public string? GetCurrentOutputInputId() => ResolveTargetInput()?.InputId.Id;

    public bool HasOutputTarget => ResolveTargetInput() != null;

    /// <summary>
    /// The live, visible software input tagged with the soundboard icon, or null when there is none.
    /// </summary>
    public string? DedicatedSoundboardInputId
    {
        get
        {
            var icons = _settingsService.Get<IDictionary<string, Guid>>(AppLogicSettings.InputIcons);
            if (icons == null)
            {
                return null;
            }

            // Only visible software inputs qualify; the first one tagged with the soundboard icon
            // wins.
            return SoftwareInputs
                .Where(input => !input.IsHiddenFromMixes)
                .Select(input => input.InputId.Id)
                .FirstOrDefault(id => icons.TryGetValue(id, out var iconId) && iconId == AppLogicSettings.SoundboardInputIconId);
        }
    }

    /// <summary>
    /// The output target's last known display name, whatever its current resolution state.
    /// </summary>
    public string? LastKnownOutputInputName => _configuration.OutputInputName;

    public bool CanCreateOutputInput => _audioMixer.CanAddSoftwarePoolInput;

    public IReadOnlyList<SoundboardMixOption> GetAvailableMixes() =>
        _audioMixer.Mixes.Select(m => new SoundboardMixOption(m.AudioMixId.Id, m.Name)).ToList();

    /// <summary>
    /// The next unused default name: Soundboard, then Soundboard 2, 3 … matched case-insensitively
    /// against the existing input names.
    /// </summary>
    public string GetNextSoundboardInputName()
    {
        var taken = _audioMixer.Inputs.Select(i => i.Name).ToHashSet(StringComparer.OrdinalIgnoreCase);
        if (!taken.Contains(SoundboardInputName))
        {
            return SoundboardInputName;
        }

        // Open-ended loop: the set of names is finite, so some numbered candidate is always free.
        for (var n = 2; ; n++)
        {
            var candidate = $"{SoundboardInputName} {n}";
            if (!taken.Contains(candidate))
            {
                return candidate;
            }
        }
    }

    /// <summary>
    /// Creates a dedicated soundboard input via AddSoftwareInput, routes it to the chosen mixes
    /// and selects it as the output target. Returns the new input's InputId, null on failure.
    /// </summary>
    public string? CreateAndRouteOutputInput(IReadOnlyCollection<string> mixIds)
    {
        return CreateAndRouteOutputInput(GetNextSoundboardInputName(), mixIds);
    }

    /// <summary>
    /// Creates a dedicated soundboard input with the given display name, routes it to the chosen
    /// mixes and selects it as the output target. Returns the new input's InputId, null on failure.
    /// </summary>
    public string? CreateAndRouteOutputInput(string name, IReadOnlyCollection<string> mixIds)
    {
        if (!CanCreateOutputInput)
        {
            _logger.LogWarning("Soundboard: No free software-input slot to create a soundboard input");
            return null;
        }

        if (string.IsNullOrWhiteSpace(name))
        {
            name = GetNextSoundboardInputName();
        }

        // An invalid id signals that the input was not created.
        AudioInputId inputId = _audioMixer.AddSoftwareInput(name);
        if (!inputId.IsValid)
        {
            _logger.LogWarning("Soundboard: Failed to create the soundboard software input");
            return null;
        }

        // Tag the new input so its settings row gets the soundboard icon.
        var icons = _settingsService.Get<IDictionary<string, Guid>>(AppLogicSettings.InputIcons)
            ?? new Dictionary<string, Guid>();
        // The icon dictionary is written back whole through Set so the change is persisted.
        icons[inputId.Id] = AppLogicSettings.SoundboardInputIconId;
        _settingsService.Set(AppLogicSettings.InputIcons, icons);

        var routed = 0;
        foreach (var mix in _audioMixer.Mixes)
        {
            // Only mixes both requested and successfully toggled are counted as routed.
            if (mixIds.Contains(mix.AudioMixId.Id) && _audioMixer.ToggleInputOnAudioMix(inputId, mix.AudioMixId))
            {
                routed++;
            }
        }

        _logger.LogInformation(
            "Soundboard: Created software input {InputId} ('{Name}') and routed it to {RoutedCount} of {MixCount} mixes",
            inputId.Id, name, routed, _audioMixer.Mixes.Count);

        // Selecting the new input also re-routes any playback already running.
        SetOutputTarget(inputId.Id);
        return inputId.Id;
    }

    #endregion

    #region Configuration

    public void ReplacePadFile(Guid soundId, string filePath)
    {
        var pad = FindPad(soundId);
        if (pad == null)
        {
            return;
        }

        pad.FilePath = filePath;
        SaveConfiguration();
        RaiseSoundsChanged();
    }

    /// <summary>
    /// Points a sound at a new file. Its duration, trim and fades are reset; a user-chosen label
    /// stays, the file name only seeds an empty one.
    /// </summary>
    public void RelinkPadFile(Guid soundId, string filePath)
    {
        var pad = FindPad(soundId);
        if (pad == null)
        {
            return;
        }

        StopPad(soundId);

        pad.FilePath = filePath;
        pad.DurationSeconds = null;
        pad.StartFraction = 0;
        pad.EndFraction = 1;
        pad.FadeInFraction = 0;
        pad.FadeOutFraction = 0;
        if (string.IsNullOrEmpty(pad.Label))
        {
            pad.Label = SoundImportRules.DefaultName(filePath);
        }

        SaveConfiguration();
        RaiseSoundsChanged();
    }

    public void SetPadVolume(Guid soundId, int volume)
    {
        var pad = FindPad(soundId);
        if (pad == null)
        {
            return;
        }

        pad.Volume = Math.Clamp(volume, 0, 100);
        SaveConfiguration();

        var padGain = PadGain(pad);
        lock (_playbackLock)
        {
            if (_activePlayers.TryGetValue(soundId, out var players))
            {
                foreach (var player in players)
                {
                    // Sets the plain gain without the fade factor; the playback monitor reapplies
                    // the fade on its next poll.
                    player.Volume = padGain;
                }
            }

            if (_previewPlayer != null && _previewSoundId == soundId)
            {
                _previewPlayer.Volume = padGain;
            }
        }
    }

    public void SetPadMode(Guid soundId, SoundPadPlaybackMode mode)
    {
        var pad = FindPad(soundId);
        if (pad == null)
        {
            return;
        }

        pad.Mode = mode;
        SaveConfiguration();
    }

    public void SetPadFades(Guid soundId, double fadeInFraction, double fadeOutFraction)
    {
        var pad = FindPad(soundId);
        if (pad == null)
        {
            return;
        }

        fadeInFraction = Math.Clamp(fadeInFraction, 0, 1);
        fadeOutFraction = Math.Clamp(fadeOutFraction, 0, 1);

        // Two fades longer than the clip overlap; pull the out-fade back so they meet instead.
        if (fadeInFraction + fadeOutFraction > 1)
        {
            fadeOutFraction = 1 - fadeInFraction;
        }

        pad.FadeInFraction = fadeInFraction;
        pad.FadeOutFraction = fadeOutFraction;
        SaveConfiguration();
    }

    public void SetPadTrim(Guid soundId, double startFraction, double endFraction)
    {
        var pad = FindPad(soundId);
        if (pad == null)
        {
            return;
        }

        startFraction = Math.Clamp(startFraction, 0, 1);
        endFraction = Math.Clamp(endFraction, 0, 1);

        // Keep at least the minimum span between the two markers.
        var minSpan = SoundPadModel.MinimumTrimFraction(pad.DurationSeconds);
        // Start is capped first so end = start + minSpan never passes 1: with minSpan 0.05, start
        // 0.98 becomes 0.95 and the end at least 1.0.
        if (startFraction > 1 - minSpan)
        {
            startFraction = 1 - minSpan;
        }

        if (endFraction < startFraction + minSpan)
        {
            endFraction = startFraction + minSpan;
        }

        pad.StartFraction = startFraction;
        pad.EndFraction = endFraction;
        SaveConfiguration();
    }

    public void SetPadLabel(Guid soundId, string label)
    {
        var pad = FindPad(soundId);
        if (pad == null)
        {
            return;
        }

        pad.Label = label;
        SaveConfiguration();
        RaiseSoundsChanged();
    }

    public void SetPadArtwork(Guid soundId, SoundArtwork artwork)
    {
        var pad = FindPad(soundId);
        if (pad == null)
        {
            return;
        }

        pad.Artwork = artwork;
        SaveConfiguration();
        RaiseSoundsChanged();
    }

    public void SetPadDuration(Guid soundId, double? durationSeconds)
    {
        var pad = FindPad(soundId);
        if (pad == null || pad.DurationSeconds == durationSeconds)
        {
            return;
        }

        pad.DurationSeconds = durationSeconds;
        SaveConfiguration();
    }

    public void SetMasterVolume(int volume)
    {
        _configuration.MasterVolume = Math.Clamp(volume, 0, 100);
        SaveConfiguration();
        ApplyMasterVolumeToActivePlayers();
    }

    public bool IsMuted => _isMuted;

    /// <summary>
    /// Mutes all soundboard playback. The stored master volume is left untouched, so unmuting
    /// restores exactly what the user had.
    /// </summary>
    public void SetMuted(bool muted)
    {
        if (_isMuted == muted)
        {
            return;
        }

        _isMuted = muted;
        ApplyMasterVolumeToActivePlayers();
    }

    /// <summary>
    /// The master factor applied on top of a sound's own volume.
    /// </summary>
    private double MasterGain => _isMuted ? 0 : _configuration.MasterVolume / 100.0;

    private void ApplyMasterVolumeToActivePlayers()
    {
        lock (_playbackLock)
        {
            foreach (var (soundId, players) in _activePlayers)
            {
                var pad = FindPad(soundId);
                if (pad == null)
                {
                    continue;
                }

                foreach (var player in players)
                {
                    player.Volume = PadGain(pad);
                }
            }

            if (_previewPlayer != null && _previewSoundId is { } previewId)
            {
                var pad = FindPad(previewId);
                if (pad != null)
                {
                    _previewPlayer.Volume = PadGain(pad);
                }
            }
        }
    }

    public void SetAllowMultiplePlayback(bool allow)
    {
        _configuration.AllowMultiplePlayback = allow;
        SaveConfiguration();

        if (allow)
        {
            return;
        }

        // Turning multiple playback off with several sounds already playing would otherwise leave
        // them playing, contrary to what the setting says. Keep the most recently started one and
        // stop the rest.
        List<Guid> stopping;
        lock (_playbackLock)
        {
            if (_activePlayers.Count <= 1)
            {
                return;
            }

            // Keeps the most recently started sound when it is still playing, otherwise the last
            // key in the dictionary.
            var keep = _lastStartedSoundId is { } last && _activePlayers.ContainsKey(last)
                ? last
                : _activePlayers.Keys.Last();

            stopping = _activePlayers.Keys.Where(k => k != keep).ToList();
        }

        StopPads(stopping);
    }

    /// <summary>
    /// Adds a sound at the end of its category and returns the new pad's persistent id.
    /// </summary>
    public Guid AddSound(string filePath, Guid? categoryId = null)
    {
        categoryId = KnownCategoryOrNull(categoryId);

        var pad = SoundboardConfiguration.CreateEmptyPad(_configuration.Pads.Count);
        pad.FilePath = filePath;
        pad.Label = SoundImportRules.DefaultName(filePath);
        pad.CategoryId = categoryId;

        var pads = _configuration.Pads;
        // Inserted after the last pad whose category ranks at or before the target, so the board
        // stays grouped by category order; uncategorised pads rank last.
        var targetRank = CategoryRank(categoryId);
        var insertIndex = pads.Count;
        for (var i = 0; i < pads.Count; i++)
        {
            if (CategoryRank(pads[i].CategoryId) > targetRank)
            {
                insertIndex = i;
                break;
            }
        }

        pads.Insert(insertIndex, pad);

        Reindex();
        SaveConfiguration();
        RaiseSoundsChanged();
        return pad.Id;
    }

    internal SoundboardDeletedSounds? DeletePad(Guid soundId)
    {
        return DeletePads([soundId]);
    }

    /// <summary>
    /// Removes every listed sound in one notification batch and returns what was removed, with
    /// the positions needed to restore it.
    /// </summary>
    public SoundboardDeletedSounds? DeletePads(IReadOnlyCollection<Guid> soundIds)
    {
        var requested = soundIds.ToHashSet();
        var deleted = _configuration.Pads
            .Select((pad, index) => (Index: index, Pad: pad))
            .Where(entry => requested.Contains(entry.Pad.Id))
            .ToList();

        if (deleted.Count == 0)
        {
            return null;
        }

        // Each pad is stopped before it leaves the board, because FindPad would no longer find it
        // afterwards for later playback lookups.
        foreach (var (_, pad) in deleted)
        {
            StopPad(pad.Id);

            if (_previewSoundId == pad.Id)
            {
                StopPreview();
            }

            _configuration.Pads.Remove(pad);
        }

        Reindex();
        SaveConfiguration();
        RaiseSoundsChanged();
        HotkeyBindingsChanged?.Invoke(this, new HotkeyBindingsChangedEventArgs(GlobalToggleChanged: false));
        return new SoundboardDeletedSounds(deleted);
    }

    /// <summary>
    /// Puts sounds removed with <see cref="DeletePads"/> back at their original positions — used to
    /// undo a removal. A sound that is already on the board again is skipped.
    /// </summary>
    public void RestoreDeletedSounds(SoundboardDeletedSounds deleted)
    {
        var restored = false;
        foreach (var (index, pad) in deleted.Pads.OrderBy(entry => entry.Index))
        {
            if (FindPad(pad.Id) != null)
            {
                continue;
            }

            pad.CategoryId = KnownCategoryOrNull(pad.CategoryId);
            // Math.Min guards against an index past the end when other pads were removed since;
            // NormalizeBoardOrder then regroups by category.
            _configuration.Pads.Insert(Math.Min(index, _configuration.Pads.Count), pad);
            restored = true;
        }

        if (!restored)
        {
            return;
        }

        NormalizeBoardOrder();
        SaveConfiguration();
        RaiseSoundsChanged();
        HotkeyBindingsChanged?.Invoke(this, new HotkeyBindingsChangedEventArgs(GlobalToggleChanged: false));
    }

    /// <summary>
    /// Moves one sound into a category at an index within it.
    /// </summary>
    public void MovePad(Guid soundId, Guid? categoryId, int indexWithinCategory)
    {
        MovePads([soundId], categoryId, indexWithinCategory);
    }

    /// <summary>
    /// Moves a multi-selection of sounds into one category at one index within it, preserving
    /// their relative order. Ids that are unknown or duplicated are dropped; an unknown category
    /// means uncategorised.
    /// </summary>
    public void MovePads(IReadOnlyList<Guid> soundIds, Guid? categoryId, int indexWithinCategory)
    {
        var pads = _configuration.Pads;
        // Distinct drops duplicate ids; ordering by current board position keeps the selection's
        // relative order whatever order the ids came in.
        var moving = soundIds.Select(soundId => FindPad(soundId)).OfType<SoundPadModel>()
            .Distinct().OrderBy(pads.IndexOf).ToList();
        if (moving.Count == 0)
        {
            return;
        }

        categoryId = KnownCategoryOrNull(categoryId);
        var sameCategory = pads.Where(p => p.CategoryId == categoryId).ToList();
        // Counts only the non-moving pads ahead of the drop point, because the moving ones are
        // taken out before the anchor is looked up.
        var before = sameCategory.Take(Math.Clamp(indexWithinCategory, 0, sameCategory.Count)).Count(p => !moving.Contains(p));

        foreach (var pad in moving)
        {
            pads.Remove(pad);
            pad.CategoryId = categoryId;
        }

        var anchors = pads.Where(p => p.CategoryId == categoryId).ToList();
        int insertIndex;
        if (before < anchors.Count)
        {
            insertIndex = pads.IndexOf(anchors[before]);
        }
        else if (anchors.Count > 0)
        {
            insertIndex = pads.IndexOf(anchors[^1]) + 1;
        }
        else
        {
            // An empty category fills with its first sound, placed by category rank.
            var rank = CategoryRank(categoryId);
            // Places the first pad after every pad of a lower-ranked category.
            insertIndex = pads.Count(p => CategoryRank(p.CategoryId) < rank);
        }

        pads.InsertRange(insertIndex, moving);

        // The drop can have changed where uncategorised sits, so the board order is reconciled
        // with the defined category positions rather than trusted.
        NormalizeBoardOrder();
        SaveConfiguration();
        RaiseSoundsChanged();
        CategoriesChanged?.Invoke(this, EventArgs.Empty);
    }

    internal void SetPadCategory(Guid soundId, Guid? categoryId)
    {
        MovePad(soundId, categoryId, int.MaxValue);
    }

    internal IReadOnlyList<SoundPadModel> GetPadsInCategory(Guid? categoryId)
    {
        categoryId = KnownCategoryOrNull(categoryId);
        return _configuration.Pads.Where(p => KnownCategoryOrNull(p.CategoryId) == categoryId).ToList();
    }

    public Guid AddCategory(string name)
    {
        var category = SoundCategoryModel.Create(name);
        _configuration.Categories.Add(category);
        SaveConfiguration();
        CategoriesChanged?.Invoke(this, EventArgs.Empty);
        return category.Id;
    }

    public void RenameCategory(Guid categoryId, string name)
    {
        var category = FindCategory(categoryId);
        if (category == null || category.Name == name)
        {
            return;
        }

        category.Name = name;
        SaveConfiguration();
        CategoriesChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Removes a category. Its sounds are kept — they become uncategorised and move into the
    /// uncategorised group, never lost.
    /// </summary>
    public void DeleteCategory(Guid categoryId)
    {
        var category = FindCategory(categoryId);
        if (category == null)
        {
            return;
        }

        foreach (var pad in _configuration.Pads.Where(p => p.CategoryId == categoryId))
        {
            pad.CategoryId = null;
        }

        _configuration.Categories.Remove(category);
        NormalizeBoardOrder();
        SaveConfiguration();
        RaiseSoundsChanged();
        CategoriesChanged?.Invoke(this, EventArgs.Empty);
    }

    public void MoveCategory(Guid categoryId, int toIndex)
    {
        var categories = _configuration.Categories;
        var category = FindCategory(categoryId);
        if (category == null)
        {
            return;
        }

        // Categories must be non-empty here, since category was found; the clamp then gives a
        // valid index.
        toIndex = Math.Clamp(toIndex, 0, categories.Count - 1);

        var fromIndex = categories.IndexOf(category);
        if (fromIndex == toIndex)
        {
            return;
        }

        categories.RemoveAt(fromIndex);
        categories.Insert(toIndex, category);

        NormalizeBoardOrder();
        SaveConfiguration();
        RaiseSoundsChanged();

        CategoriesChanged?.Invoke(this, EventArgs.Empty);
    }

    public void SetCategoryCollapsed(Guid? categoryId, bool isCollapsed)
    {
        if (categoryId == null)
        {
            if (_configuration.IsUncategorisedCollapsed == isCollapsed)
            {
                return;
            }

            _configuration.IsUncategorisedCollapsed = isCollapsed;
        }
        else
        {
            var category = FindCategory(categoryId.Value);
            if (category == null || category.IsCollapsed == isCollapsed)
            {
                return;
            }

            category.IsCollapsed = isCollapsed;
        }

        SaveConfiguration();
        CategoriesChanged?.Invoke(this, EventArgs.Empty);
    }

    private bool IsFileMissing(SoundPadModel pad) => pad.HasFile && !_fileSystem.File.Exists(pad.FilePath);

    /// <summary>Sounds whose audio file is gone, so the management view can offer a relink.</summary>
    public IReadOnlyCollection<Guid> GetMissingFileSoundIds() =>
        _configuration.Pads.Where(IsFileMissing).Select(p => p.Id).ToList();

    /// <inheritdoc/>
    public bool IsFileMissing(Guid soundId)
    {
        var pad = FindPad(soundId);
        return pad != null && IsFileMissing(pad);
    }

    public void SetPadHotkey(Guid soundId, HotkeyBinding? hotkey)
    {
        var pad = FindPad(soundId);
        if (pad == null)
        {
            return;
        }

        if (hotkey != null && !hotkey.IsEmpty)
        {
            // A hotkey already bound to another sound is refused and the pad keeps its old
            // binding.
            var other = _configuration.Pads.FirstOrDefault(p => p.Id != soundId && p.Hotkey != null && p.Hotkey.Equals(hotkey));
            if (other != null)
            {
                _logger.LogWarning("Soundboard: Hotkey {Hotkey} already assigned to sound {SoundId}", hotkey.DisplayString, other.Id);
                return;
            }
        }

        pad.Hotkey = hotkey;
        SaveConfiguration();
        HotkeyBindingsChanged?.Invoke(this, new HotkeyBindingsChangedEventArgs(GlobalToggleChanged: false));
    }

    public void ClearPadHotkey(Guid soundId)
    {
        var pad = FindPad(soundId);
        if (pad == null)
        {
            return;
        }

        pad.Hotkey = null;
        SaveConfiguration();
        HotkeyBindingsChanged?.Invoke(this, new HotkeyBindingsChangedEventArgs(GlobalToggleChanged: false));
    }

    public void SetGlobalHotkeysEnabled(bool enabled)
    {
        _configuration.GlobalHotkeysEnabled = enabled;
        SaveConfiguration();
        HotkeyBindingsChanged?.Invoke(this, new HotkeyBindingsChangedEventArgs(GlobalToggleChanged: true));
    }

    public IReadOnlyList<(Guid SoundId, HotkeyBinding Hotkey)> GetHotkeyBindings()
    {
        var bindings = new List<(Guid, HotkeyBinding)>();
        foreach (var pad in _configuration.Pads)
        {
            if (pad.Hotkey != null && !pad.Hotkey.IsEmpty)
            {
                bindings.Add((pad.Id, pad.Hotkey));
            }
        }

        return bindings;
    }

    public SoundboardConfiguration GetConfiguration() => _configuration;

    /// <summary>
    /// Read model of the board's sounds. Pads without a file are skipped.
    /// </summary>
    public IReadOnlyList<SoundboardSoundInfo> GetSounds()
    {
        // Read once, so this whole query sees one snapshot even if a change replaces it meanwhile.
        var knownCategories = _categorySnapshot;

        return _padSnapshot
            .Where(p => p.HasFile)
            .Select(p => new SoundboardSoundInfo(
                p.Id.ToString(),
                !string.IsNullOrWhiteSpace(p.Label) ? p.Label : SoundImportRules.DefaultName(p.FilePath),
                p.CategoryId is { } categoryId && knownCategories.Contains(categoryId) ? categoryId : null,
                p.EffectiveArtwork,
                IsPadPlaying(p.Id)))
            .ToList();
    }

    /// <summary>
    /// Read model for the category filter.
    /// </summary>
    public IReadOnlyList<SoundboardCategoryInfo> GetCategories() => _categoryInfoSnapshot;

    /// <summary>
    /// Triggers a sound by its id string. Returns false when the id names no playable sound.
    /// </summary>
    public bool TriggerSound(string id)
    {
        // An id string that does not parse returns false instead of throwing.
        if (!Guid.TryParse(id, out var soundId))
        {
            return false;
        }

        var pad = FindPad(soundId);
        if (pad == null || !pad.HasFile)
        {
            return false;
        }

        TriggerPad(pad.Id);
        return true;
    }

    // Every mutation refreshes the snapshots through the one save path, so the lock-free
    // readers can never outlive the configuration they were taken from.
    private void SaveConfiguration()
    {
        // Snapshots refresh before the batch check, so lock-free readers see each edit even while
        // the write is deferred.
        RefreshSnapshots();

        // Inside a batch only the dirty flag is set; EndBatchUpdate writes once when the outermost
        // scope closes.
        if (_batchDepth > 0)
        {
            _saveDeferred = true;
            return;
        }

        _settingsService.Set(AppLogicSettings.SoundboardConfiguration, _configuration);
    }

    /// <summary>
    /// Groups a run of sound management mutations. The settings write and the sounds-changed
    /// notification they cause happen once, when the outermost scope closes.
    /// </summary>
    public IDisposable BeginBatchUpdate()
    {
        _batchDepth++;
        return new BatchUpdateScope(EndBatchUpdate);
    }

    private void EndBatchUpdate()
    {
        // The guard keeps an extra release from driving the depth below zero.
        if (_batchDepth > 0)
        {
            _batchDepth--;
        }

        if (_batchDepth > 0)
        {
            return;
        }

        // The save runs before the sounds-changed event so listeners see the settings already
        // written.
        if (_saveDeferred)
        {
            _saveDeferred = false;
            SaveConfiguration();
        }

        if (_soundsChangedDeferred)
        {
            _soundsChangedDeferred = false;
            RaiseSoundsChanged();
        }
    }

    private void RaiseSoundsChanged()
    {
        if (_batchDepth > 0)
        {
            _soundsChangedDeferred = true;
            return;
        }

        SoundsChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Loads the configuration from the settings, repairing it where needed.
    /// </summary>
    private void LoadConfiguration()
    {
        // A missing stored configuration falls back to the default board.
        _configuration = _settingsService.Get<SoundboardConfiguration>(AppLogicSettings.SoundboardConfiguration)
            ?? SoundboardConfiguration.CreateDefault();

        if (RepairConfiguration())
        {
            SaveConfiguration();
        }

        RefreshSnapshots();
    }

    private bool NormalizePads()
    {
        // A hand-edited or stale preset can carry pads without a file path; they are removed as
        // corrupt data rather than left to render an empty, unplayable pad.
        return _configuration.Pads.RemoveAll(pad => !pad.HasFile) > 0;
    }

    /// <summary>
    /// Repairs a loaded configuration: missing lists, missing pad ids, references to unknown
    /// categories, pads without a file and the board order. Returns whether anything changed.
    /// </summary>
    private bool RepairConfiguration()
    {
        // Lists absent from stored JSON deserialise as null; they count as a repair so the fixed
        // configuration is written back.
        var repaired = _configuration.Pads == null || _configuration.Categories == null;
        _configuration.Pads ??= [];
        _configuration.Categories ??= [];

        // Non-short-circuit | so every repair step runs even after an earlier one reports a
        // change; with || a later step such as NormalizeBoardOrder would be skipped.
        return repaired | EnsurePadIds() | EnsureCategoryReferences() | NormalizePads() | NormalizeBoardOrder();
    }

    /// <summary>
    /// Resolves a category identifier against the defined categories: known identifiers pass through
    /// unchanged, null and unknown identifiers both resolve to null, meaning uncategorised.
    /// </summary>
    private Guid? KnownCategoryOrNull(Guid? categoryId) => categoryId is { } id && FindCategory(id) != null ? id : null;

    /// <summary>
    /// Gives any sound with the empty <see cref="Guid.Empty"/> identifier a fresh one. The identifier
    /// is a stable persisted sound identifier, not a position.
    /// </summary>
    private bool EnsurePadIds()
    {
        var assigned = false;
        foreach (var pad in _configuration.Pads)
        {
            if (pad.Id == Guid.Empty)
            {
                pad.Id = Guid.NewGuid();
                assigned = true;
            }
        }

        return assigned;
    }

    private bool EnsureCategoryReferences()
    {
        // A sound referring to a category that no longer exists (a hand-edited or stale preset)
        // would strand it where no group renders.
        var changed = false;
        // Built once so each pad check is a set lookup rather than a scan of the categories.
        var known = _configuration.Categories.Select(c => c.Id).ToHashSet();
        foreach (var pad in _configuration.Pads)
        {
            if (pad.CategoryId is { } id && !known.Contains(id))
            {
                pad.CategoryId = null;
                changed = true;
            }
        }

        return changed;
    }

    /// <summary>
    /// Writes the current configuration out as JSON, so a preset is the whole board.
    /// </summary>
    public void ExportPreset(string filePath)
    {
        try
        {
            var json = JsonSerializer.Serialize(_configuration, JsonOptions);
            _fileSystem.File.WriteAllText(filePath, json);
            _logger.LogInformation("Soundboard: Exported preset to {FilePath}", filePath);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Soundboard: Failed to export preset to {FilePath}", filePath);
        }
    }

    /// <summary>
    /// Replaces the current configuration with one read from a preset file. Playback stops first;
    /// the hotkeys are re-registered against the new bindings.
    /// </summary>
    public void ImportPreset(string filePath)
    {
        SoundboardConfiguration? imported;
        try
        {
            imported = JsonSerializer.Deserialize<SoundboardConfiguration>(_fileSystem.File.ReadAllText(filePath), JsonOptions);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Soundboard: Failed to read preset file {FilePath}", filePath);
            return;
        }

        if (imported == null)
        {
            _logger.LogWarning("Soundboard: Invalid preset file {FilePath}", filePath);
            return;
        }

        // Playback stops before the configuration is swapped, so no player outlives the pads it
        // was started for.
        StopAll();

        _configuration = imported;
        // An imported file may be hand-edited, so it gets the same repair as a loaded one before
        // it is saved.
        RepairConfiguration();
        SaveConfiguration();
        // Resolves the imported target silently; PlaybackTargetChanged below tells listeners once.
        SyncTargetState(announce: false);

        // The output target may have changed with the import.
        PlaybackTargetChanged?.Invoke(this, EventArgs.Empty);
        HotkeyBindingsChanged?.Invoke(this, new HotkeyBindingsChangedEventArgs(GlobalToggleChanged: true));
        ConfigurationImported?.Invoke(this, EventArgs.Empty);
        RaiseSoundsChanged();
        CategoriesChanged?.Invoke(this, EventArgs.Empty);

        _logger.LogInformation("Soundboard: Imported preset from {FilePath}", filePath);
    }

    #endregion

    public void Dispose()
    {
        // Disposing twice has no effect.
        if (_isDisposed)
        {
            return;
        }

        _isDisposed = true;
        _audioMixer.AudioMixChanged -= OnAudioMixChanged;
        WatchTargetInput(null);

        List<CancellationTokenSource> monitors;
        List<MediaPlayer> players;
        lock (_playbackLock)
        {
            // Everything is taken out under the lock and disposed outside it, as in RemovePlayer.
            monitors = _playerMonitors.Values.ToList();
            _playerMonitors.Clear();
            players = _activePlayers.Values.SelectMany(p => p).ToList();
            _activePlayers.Clear();
        }

        foreach (var monitor in monitors)
        {
            monitor.Cancel();
            monitor.Dispose();
        }

        foreach (var player in players)
        {
            player.Dispose();
        }

        _previewMonitor?.Cancel();
        _previewMonitor?.Dispose();
        _previewMonitor = null;

        _previewPlayer?.Dispose();
        _previewPlayer = null;
        _previewSoundId = null;
    }

    /// <summary>
    /// Ends a batch scope. Releasing it more than once has no further effect.
    /// </summary>
    private sealed class BatchUpdateScope : IDisposable
    {
        private Action? _release;

        public BatchUpdateScope(Action release)
        {
            _release = release;
        }

        public void Dispose()
        {
            // Interlocked.Exchange makes the release run at most once, even when Dispose is called
            // twice or from two threads.
            var release = Interlocked.Exchange(ref _release, null);
            release?.Invoke();
        }
    }
}
