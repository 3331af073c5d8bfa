/*
 * Supplies fake meter levels and presentation display options, all backed by settings. The
 * constructor reads the initial values and subscribes to the settings service's Changed event. The
 * setters only write settings, and OnSettingsChanged then updates the volatile fields and raises
 * the matching events. GetNextLevel keeps one pattern generator per input id and rebuilds it when
 * that input's effective pattern changes. ReportLevel stores per-input levels, and GetAudioLevel
 * combines them into a mix level using the mixer's volumes and mutes.
 */
using System.Collections.Concurrent;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.Mocks.MeterPatterns;
using Obvoto.WaveLink.AppLogic.Settings;

namespace Obvoto.WaveLink.AppLogic.Services.Mocks;

/// <summary>
/// When presentation mode is enabled, the app can't see actual input audio levels. In this case,
/// send mock values to presentation layer so the UI looks "alive".
/// </summary>
internal sealed class PresentationMode : IPresentationMode, IDisposable
{
    #region Fields

    /// <summary>
    /// Only resolved inside GetAudioLevel, through Value, so building this service never touches
    /// the mixer.
    /// </summary>
    private readonly Lazy<IAudioMixer> _audioMixer;
    private readonly ISettingsService _settingsService;
    private readonly TimeProvider _timeProvider;
    private readonly Random _random;

    /// <summary>
    /// These flags are written by the settings callback and read by meter calls, and volatile makes
    /// the latest write visible to other threads.
    /// </summary>
    private volatile bool _isInPresentationMode;
    private volatile bool _simulateLevelMeters;
    // Cached from the settings rather than derived at read time.
    private volatile bool _simulatesLevelMeters;
    /// <summary>
    /// Replaced as a whole by LoadMeterPatterns, never mutated, and assigned in the constructor, so
    /// the null-forgiving reads below hold.
    /// </summary>
    private volatile MeterPatternSnapshot? _meterPatterns;

    /// <summary>
    /// Latest level per input, filled only by ReportLevel and read by GetAudioLevel.
    /// </summary>
    private readonly ConcurrentDictionary<AudioInputId, AudioLevel> _levels = new();
    // Per-input generator, keyed by the input's id. Created lazily on the first meter read
    // for an input; rebuilt when that input's pattern assignment changes.
    private readonly ConcurrentDictionary<string, ChannelGenerator> _generators = new(StringComparer.Ordinal);

    private sealed record MeterPatternSnapshot(
        PresentationMeterPattern Default,
        IReadOnlyDictionary<string, PresentationMeterPattern> Assignments);
    /// <summary>
    /// The pattern is kept beside its generator so GetNextLevel can tell when an input's assignment
    /// no longer matches what is running.
    /// </summary>
    private sealed record ChannelGenerator(PresentationMeterPattern Pattern, IMeterPatternGenerator Generator);

    #endregion


    #region Init

    public PresentationMode(Lazy<IAudioMixer> audioMixer, ISettingsService settingsService)
        : this(audioMixer, settingsService, TimeProvider.System, Random.Shared)
    {
    }

    /// <remarks>
    /// The <see cref="TimeProvider"/> and <see cref="Random"/> seams drive the meter-pattern
    /// generators, letting tests substitute a fake clock and fixed random values.
    /// </remarks>
    internal PresentationMode(
        Lazy<IAudioMixer> audioMixer,
        ISettingsService settingsService,
        TimeProvider timeProvider,
        Random random)
    {
        _audioMixer = audioMixer;
        _settingsService = settingsService;
        _timeProvider = timeProvider;
        _random = random;

        _isInPresentationMode = settingsService.Get<bool>(AppLogicSettings.IsInPresentationMode);
        _simulateLevelMeters = settingsService.Get<bool>(AppLogicSettings.PresentationSimulateLevelMeters);
        // Computed directly instead of through UpdateSimulatesLevelMeters, so no change event is
        // raised during construction.
        _simulatesLevelMeters = _isInPresentationMode && _simulateLevelMeters;
        _meterPatterns = LoadMeterPatterns();

        ShowInactiveAppsAsActive = settingsService.Get<bool>(
            AppLogicSettings.PresentationShowInactiveAppsAsActive);
        HideReleaseChannelBadge = settingsService.Get<bool>(
            AppLogicSettings.PresentationHideReleaseChannelBadge);

        // Subscribed only after every field is set, because a callback reads those fields; Dispose
        // removes the handler.
        _settingsService.Changed += OnSettingsChanged;
    }


    #endregion


    #region Display Options

    public bool ShowInactiveAppsAsActive { get; private set; }

    public bool HideReleaseChannelBadge { get; private set; }

    public event EventHandler? DisplayOptionsChanged;

    /// <summary>
    /// Writes the setting only. The property and DisplayOptionsChanged follow when the settings
    /// service reports the change.
    /// </summary>
    public void SetShowInactiveAppsAsActive(bool value)
    {
        _settingsService.Set(AppLogicSettings.PresentationShowInactiveAppsAsActive, value);
    }

    public void SetHideReleaseChannelBadge(bool value)
    {
        _settingsService.Set(AppLogicSettings.PresentationHideReleaseChannelBadge, value);
    }

    #endregion


    #region Level Meter Simulation

    public bool IsInPresentationMode => _isInPresentationMode;
    public event EventHandler? IsInPresentationModeChanged;

    // The snapshot is published as one immutable record behind a volatile reference, so a
    // reader always sees a consistent pair of a default and assignments even under churn.
    public PresentationMeterPattern DefaultMeterPattern => _meterPatterns!.Default;
    public IReadOnlyDictionary<string, PresentationMeterPattern> MeterPatternAssignments => _meterPatterns!.Assignments;
    public event EventHandler? MeterPatternsChanged;

    public void SetIsInPresentationMode(bool value)
    {
        _settingsService.Set(AppLogicSettings.IsInPresentationMode, value);
    }

    /// <summary>
    /// This is the raw setting. SimulatesLevelMeters is the value that is also gated on
    /// presentation mode.
    /// </summary>
    public bool SimulateLevelMeters => _simulateLevelMeters;

    public void SetSimulateLevelMeters(bool value)
    {
        _settingsService.Set(AppLogicSettings.PresentationSimulateLevelMeters, value);
    }

    public bool SimulatesLevelMeters => _simulatesLevelMeters;
    public event EventHandler? SimulatesLevelMetersChanged;

    public void SetDefaultMeterPattern(PresentationMeterPattern pattern)
    {
        // Stored as the value's name string and parsed back in LoadMeterPatterns.
        _settingsService.Set(AppLogicSettings.PresentationDefaultMeterPattern, pattern.ToString());
    }

    public void SetMeterPattern(string inputId, PresentationMeterPattern? pattern)
    {
        // Rebuilds the whole assignment map as name strings from the current snapshot and writes
        // it back in one call. Passing null removes the input's entry, so that input falls back to
        // the default pattern.
        var assignments = _meterPatterns!.Assignments.ToDictionary(
            entry => entry.Key,
            entry => entry.Value.ToString(),
            StringComparer.Ordinal);

        if (pattern is { } value) {
            assignments[inputId] = value.ToString();
        } else {
            assignments.Remove(inputId);
        }

        _settingsService.Set(AppLogicSettings.PresentationMeterPatterns, assignments);
    }

    private MeterPatternSnapshot LoadMeterPatterns()
    {
        var assignments = new Dictionary<string, PresentationMeterPattern>(StringComparer.Ordinal);
        // A missing map counts as empty. Entries whose names fail to parse are skipped, so those
        // inputs use the default.
        foreach (var (inputId, name) in _settingsService.Get<Dictionary<string, string>>(
                     AppLogicSettings.PresentationMeterPatterns) ?? new Dictionary<string, string>()) {
            if (MeterPatternGenerators.TryParse(name, out var pattern)) {
                assignments[inputId] = pattern;
            }
        }

        var defaultName = _settingsService.Get<string>(AppLogicSettings.PresentationDefaultMeterPattern);
        // A missing or unparseable default name gives the pattern type's default value.
        return new MeterPatternSnapshot(
            MeterPatternGenerators.TryParse(defaultName, out var defaultPattern)
                ? defaultPattern
                : default,
            assignments);
    }

    private void OnSettingsChanged(ISettingsService settings, (string Container, string Key) e)
    {
        if (AppLogicSettings.IsInPresentationMode.Equals(e)) {
            var newValue = settings.Get<bool>(AppLogicSettings.IsInPresentationMode);
            // Returns early when the value is unchanged, so repeated notifications raise no
            // duplicate events.
            if (newValue == _isInPresentationMode) { return; }

            _isInPresentationMode = newValue;
            IsInPresentationModeChanged?.Invoke(this, EventArgs.Empty);
            // Runs after IsInPresentationModeChanged, so handlers of that event still see the
            // previous SimulatesLevelMeters.
            UpdateSimulatesLevelMeters();
            return;
        }

        if (AppLogicSettings.PresentationSimulateLevelMeters.Equals(e)) {
            var newValue = settings.Get<bool>(AppLogicSettings.PresentationSimulateLevelMeters);
            if (newValue == _simulateLevelMeters) { return; }

            _simulateLevelMeters = newValue;
            UpdateSimulatesLevelMeters();
            return;
        }

        if (AppLogicSettings.PresentationMeterPatterns.Equals(e) ||
            AppLogicSettings.PresentationDefaultMeterPattern.Equals(e)) {
            // Generators are not cleared here. GetNextLevel compares each cached pattern against
            // the new snapshot and rebuilds only the inputs whose pattern changed.
            _meterPatterns = LoadMeterPatterns();
            MeterPatternsChanged?.Invoke(this, EventArgs.Empty);
            return;
        }

        if (AppLogicSettings.PresentationShowInactiveAppsAsActive.Equals(e) ||
            AppLogicSettings.PresentationHideReleaseChannelBadge.Equals(e)) {
            // Both options are re-read whichever key changed, and one event covers either.
            ShowInactiveAppsAsActive = settings.Get<bool>(AppLogicSettings.PresentationShowInactiveAppsAsActive);
            HideReleaseChannelBadge = settings.Get<bool>(AppLogicSettings.PresentationHideReleaseChannelBadge);
            DisplayOptionsChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    private void UpdateSimulatesLevelMeters()
    {
        // Simulation is on only when both flags are set. For example, presentation mode on with
        // simulation off gives false.
        var newValue = _isInPresentationMode && _simulateLevelMeters;
        if (newValue == _simulatesLevelMeters) { return; }

        _simulatesLevelMeters = newValue;

        // Drop cached levels and restart every generator, so the meters restart
        // whenever the simulation is switched.
        _levels.Clear();
        // After a toggle, every input gets a fresh generator on its next read, and GetAudioLevel
        // returns zeros until levels are reported again.
        _generators.Clear();
        SimulatesLevelMetersChanged?.Invoke(this, EventArgs.Empty);
    }

    public void Dispose()
    {
        _settingsService.Changed -= OnSettingsChanged;
    }

    public AudioLevel GetNextLevel(
        AudioInputId inputId,
        AudioLevel previous,
        bool isHardwareInput,
        bool isMuted)
    {
        // Read once so the assignment and the default come from the same snapshot, even if a
        // reload happens mid-call.
        var settings = _meterPatterns!;
        var pattern = settings.Assignments.TryGetValue(inputId.Id, out var assigned)
            ? assigned
            : settings.Default;

        // A rebuilt generator starts with fresh state from the shared Random and clock.
        // isHardwareInput is captured only when a generator is created, so a later change to it
        // alone does not rebuild.
        if (!_generators.TryGetValue(inputId.Id, out var live) || live.Pattern != pattern) {
            live = new ChannelGenerator(
                pattern,
                MeterPatternGenerators.Create(pattern, new MeterPatternContext(_random, _timeProvider, isHardwareInput)));
            _generators[inputId.Id] = live;
        }

        return live.Generator.Next(previous, isMuted);
    }

    public void ReportLevel(AudioInputId inputId, AudioLevel level)
    {
        // Overwrites the input's previous entry; only the latest level is kept.
        _levels[inputId] = level;
    }

    /// <remarks>
    /// The mix value here is derived from reported input levels, weighted by mix volume
    /// and mute.
    /// </remarks>
    public AudioLevel GetAudioLevel(AudioMixId mixId)
    {
        // Only active input mixes that belong to this mix count.
        var mixes = _audioMixer.Value.InputMixes.Where(im => im.AudioMixId == mixId && im.IsActive);

        float left = 0f;
        float right = 0f;
        foreach (var im in mixes) {
            if (!_levels.TryGetValue(im.AudioInputId, out var level)) { continue; }

            // A muted input weighs zero, so it adds nothing even if its reported level is high.
            var volume = im.IsMuted ? 0f : im.Volume;
            // Approximation: each channel takes the loudest weighted input peak.
            left = Math.Max(left, level.Left * volume);
            // Example: input A at (0.6, 0.5) with volume 0.5 gives (0.3, 0.25), and input B at
            // (0.2, 0.9) with volume 1 gives (0.2, 0.9). The mix is then (0.3, 0.9). With no
            // reported inputs the result is (0, 0).
            right = Math.Max(right, level.Right * volume);
        }
        return new AudioLevel(left, right);
    }

    #endregion
}
