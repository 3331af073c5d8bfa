using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Localization;
using static Obvoto.Prompter.Configuration.Settings.VoiceSync;

namespace Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;

/// <summary>
/// The threshold tuning surface for voice sync: one <see cref="VoiceSyncThresholdSetViewModel"/>
/// for the default settings, and one for Japanese.
/// </summary>
internal sealed class VoiceSyncTuningSettingsViewModel(ISettingsService settingsService, ILocalizationManager localizationManager)
{
    /// <summary>Gets the thresholds applied when no more specific set matches.</summary>
    public VoiceSyncThresholdSetViewModel Default { get; } = new(Thresholds.Default, "Default", settingsService, localizationManager);

    /// <summary>Gets the thresholds applied when a Japanese language is recognised.</summary>
    public VoiceSyncThresholdSetViewModel Japanese { get; } = new(Thresholds.Japanese, "Japanese", settingsService, localizationManager);
}

/// <summary>
/// The mutable tuning parameters of one threshold set, one <see cref="VoiceSyncThresholdViewModel"/>
/// per parameter plus the reset command.
/// </summary>
internal sealed partial class VoiceSyncThresholdSetViewModel
{
    /// <summary>
    /// Upper bounds handed to each threshold: scores go up to 100 in steps of 1, decay factors up
    /// to 1 in steps of 0.01.
    /// </summary>
    private const double _scoreMaximum = 100d;
    private const double _decayMaximum = 1d;

    /// <summary>
    /// The tuning parameters bound by the settings page, in the order they are shown.
    /// </summary>
    public IReadOnlyList<VoiceSyncThresholdViewModel> Thresholds { get; }

    /// <summary>
    /// Creates the thresholds from the defaults, naming each one's automation id as
    /// <paramref name="automationIdPrefix"/> followed by the parameter name and NumberBox.
    /// </summary>
    public VoiceSyncThresholdSetViewModel(Thresholds thresholds, string automationIdPrefix, ISettingsService settingsService, ILocalizationManager localizationManager)
    {
        // List order is display order. Automation ids are the prefix plus the parameter name, so
        // "Japanese" gives "JapaneseTokenMatchNumberBox".
        Thresholds =
        [
            new VoiceSyncThresholdViewModel(settingsService, thresholds.TokenMatch, localizationManager.Get("Settings_VoiceSyncTuning_TokenMatch"), $"{automationIdPrefix}TokenMatchNumberBox", _scoreMaximum, smallChange: 1, localizationManager),
            new VoiceSyncThresholdViewModel(settingsService, thresholds.TokenMatchShort, localizationManager.Get("Settings_VoiceSyncTuning_TokenMatchShort"), $"{automationIdPrefix}TokenMatchShortNumberBox", _scoreMaximum, smallChange: 1, localizationManager),
            new VoiceSyncThresholdViewModel(settingsService, thresholds.LineMatch, localizationManager.Get("Settings_VoiceSyncTuning_LineMatch"), $"{automationIdPrefix}LineMatchNumberBox", _scoreMaximum, smallChange: 1, localizationManager),
            new VoiceSyncThresholdViewModel(settingsService, thresholds.TokenPositionDecay, localizationManager.Get("Settings_VoiceSyncTuning_TokenPositionDecay"), $"{automationIdPrefix}TokenPositionDecayNumberBox", _decayMaximum, smallChange: 0.01, localizationManager),
            new VoiceSyncThresholdViewModel(settingsService, thresholds.TokenDistanceDecay, localizationManager.Get("Settings_VoiceSyncTuning_TokenDistanceDecay"), $"{automationIdPrefix}TokenDistanceDecayNumberBox", _decayMaximum, smallChange: 0.01, localizationManager),
        ];
    }

    /// <summary>
    /// Sets every value in this set back to its compiled-in default.
    /// </summary>
    [RelayCommand]
    private void Reset()
    {
        // Resets only this set; the other threshold set keeps its current values.
        foreach (VoiceSyncThresholdViewModel threshold in Thresholds)
        {
            threshold.Reset();
        }
    }
}
