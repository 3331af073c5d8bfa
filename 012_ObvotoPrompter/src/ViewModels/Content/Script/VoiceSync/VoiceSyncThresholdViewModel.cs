using CommunityToolkit.Mvvm.ComponentModel;

using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Localization;

namespace Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;

/// <summary>
/// Represents one read-write numeric voice-sync tuning setting.
/// </summary>
/// <remarks>
/// Each instance persists its current value back to settings as the value changes.
/// </remarks>
internal sealed partial class VoiceSyncThresholdViewModel : ObservableObject
{
    private readonly ISettingsService _settingsService;
    private readonly Setting<double> _setting;
    private bool _isLoading;

    /// <summary>
    /// Initializes a new instance of the <see cref="VoiceSyncThresholdViewModel"/> class.
    /// </summary>
    /// <param name="settingsService">The settings service used for persistence.</param>
    /// <param name="setting">The associated numeric setting.</param>
    /// <param name="label">The localized display label.</param>
    /// <param name="automationId">The UI automation identifier.</param>
    /// <param name="maximum">The maximum slider value.</param>
    /// <param name="smallChange">The arrow-key increment.</param>
    /// <param name="localizationManager">The localization manager used for formatted text.</param>
    public VoiceSyncThresholdViewModel(
        ISettingsService settingsService,
        Setting<double> setting,
        string label,
        string automationId,
        double maximum,
        double smallChange,
        ILocalizationManager localizationManager)
    {
        _settingsService = settingsService;
        _setting = setting;
        Label = label;
        AutomationId = automationId;
        Maximum = maximum;
        SmallChange = smallChange;
        // The default is formatted in the current culture, so 0.5 may display as "0,5".
        DefaultValueText = localizationManager.GetFormatted(
            "Settings_VoiceSyncTuning_DefaultValue",
            setting.DefaultValue.ToString(System.Globalization.CultureInfo.CurrentCulture));
        // Load runs last so the value is read only after the setting and service fields are
        // assigned.
        Load();
    }

    /// <summary>Gets the display label.</summary>
    public string Label { get; }

    /// <summary>Gets the UI automation identifier.</summary>
    public string AutomationId { get; }

    /// <summary>Gets the maximum slider value.</summary>
    public double Maximum { get; }

    /// <summary>Gets the arrow-key increment.</summary>
    public double SmallChange { get; }

    /// <summary>Gets the formatted default-value text.</summary>
    public string DefaultValueText { get; }

    /// <summary>Gets or sets the current settings value.</summary>
    [ObservableProperty]
    public partial double Value { get; set; }

    /// <summary>
    /// Resets the value to its default.
    /// </summary>
    public void Reset()
    {
        // After the stored value is reset, Load pulls the default into Value without saving it
        // again.
        _settingsService.Reset(_setting);
        Load();
    }

    /// <summary>
    /// Loads the current value from settings.
    /// </summary>
    private void Load()
    {
        // The flag stops OnValueChanged from writing the value just read straight back to
        // settings. The finally block clears it even if Get throws; otherwise every later edit
        // would be skipped and never saved.
        _isLoading = true;
        try
        {
            Value = _settingsService.Get(_setting);
        }
        finally
        {
            _isLoading = false;
        }
    }

    /// <summary>
    /// Called when the value changes.
    /// </summary>
    partial void OnValueChanged(double value)
    {
        // Changes made while loading are not persisted, and NaN is never stored, so the setting
        // keeps its last numeric value.
        if (_isLoading || double.IsNaN(value))
        {
            return;
        }

        _settingsService.Set(_setting, value);
    }
}
