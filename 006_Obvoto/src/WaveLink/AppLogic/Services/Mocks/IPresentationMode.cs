/*
 * Groups the presentation-mode switch, two display options and the simulated level meters, each
 * group with its own change event. Meter patterns have a default plus per-input overrides keyed by
 * input id string. Levels are stepped per input from the previous value, reported per input and
 * read per mix.
 */
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Services.Mocks.MeterPatterns;

namespace Obvoto.WaveLink.AppLogic.Services.Mocks;

/// <summary>
/// Presentation mode: fake devices, apps and level meters for demos and screenshots.
/// </summary>
public interface IPresentationMode : IDisposable
{
    bool ShowInactiveAppsAsActive { get; }
    bool HideReleaseChannelBadge { get; }
    event EventHandler? DisplayOptionsChanged;
    bool IsInPresentationMode { get; }
    event EventHandler? IsInPresentationModeChanged;
    PresentationMeterPattern DefaultMeterPattern { get; }
    IReadOnlyDictionary<string, PresentationMeterPattern> MeterPatternAssignments { get; }
    event EventHandler? MeterPatternsChanged;
    void SetIsInPresentationMode(bool value);
    void SetShowInactiveAppsAsActive(bool value);
    void SetHideReleaseChannelBadge(bool value);
    void SetSimulateLevelMeters(bool value);
    /// <summary>
    /// Two similar names: SimulateLevelMeters pairs with SetSimulateLevelMeters, while
    /// SimulatesLevelMeters has the change event.
    /// </summary>
    bool SimulateLevelMeters { get; }
    bool SimulatesLevelMeters { get; }
    event EventHandler? SimulatesLevelMetersChanged;
    void SetDefaultMeterPattern(PresentationMeterPattern pattern);
    /// <summary>
    /// Takes a nullable pattern, unlike SetDefaultMeterPattern.
    /// </summary>
    void SetMeterPattern(string inputId, PresentationMeterPattern? pattern);
    AudioLevel GetNextLevel(AudioInputId inputId, AudioLevel previous, bool isHardwareInput, bool isMuted);
    void ReportLevel(AudioInputId inputId, AudioLevel level);
    AudioLevel GetAudioLevel(AudioMixId mixId);
}
