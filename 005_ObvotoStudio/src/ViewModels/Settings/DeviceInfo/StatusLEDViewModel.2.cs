using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Models.VideoDevice;
using Obvoto.Studio.ViewModels.Settings.Camera;

namespace Obvoto.Studio.ViewModels.Settings.DeviceInfo;

/// <summary>
/// View model for the Status LED camera setting
/// </summary>
internal partial class StatusLEDViewModel : CameraOptionSettingViewModel
{
    /// <summary>
    /// The constructor and TryCreateAsync both use this single control ID.
    /// </summary>
    private const CAMERA_UVC_PROPERTY_ID Property = CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROPERTY_ID_CAMERA_LED_MODE;

    /// <summary>
    /// Identifier string for this setting.
    /// </summary>
    public override string PropertyId => "statusLed";

    public override string LocalizationKey => "Settings_Device_StatusLED";

    /// <summary>
    /// Keys are option labels, and values are the localization keys used to translate them for
    /// display.
    /// </summary>
    protected override IReadOnlyDictionary<string, string> LabelToLocalizationKey { get; } = new Dictionary<string, string>
    {
        ["always_off"] = "CAMERA_LED_MODE_CAMERA_LED_MODE_ALWAYS_OFF",
        ["on_when_streaming"] = "CAMERA_LED_MODE_CAMERA_LED_MODE_ON_WHEN_STREAMING",
        ["always_on"] = "CAMERA_LED_MODE_CAMERA_LED_MODE_ALWAYS_ON"
    };

    /// <summary>
    /// Creates a new instance of the <see cref="StatusLEDViewModel"/> class.
    /// </summary>
    /// <param name="model">Video device model associated with this view model.</param>
    /// <param name="dispatcher">Provides access to the associated thread dispatcher.</param>
    /// <param name="localizationManager">Localization manager for translating option labels.</param>
    /// <param name="audioVideoState">The current state of the audio/video (A/V) handling service.</param>
    /// <param name="optionList">Optional discovered option list from the device.</param>
    /// <param name="initialOptionIndex">Initial option index to select.</param>
    public StatusLEDViewModel(IVideoDeviceModel? model,
        IDispatcherQueueWrapper? dispatcher,
        ILocalizationManager localizationManager,
        IAudioVideoState? audioVideoState = null,
        UvcOptionList? optionList = null,
        int initialOptionIndex = 0) : base(
        model,
        dispatcher,
        localizationManager,
        audioVideoState,
        Property,
        optionList)
    {
        // Set initial selection to specified index, falling back to the first option
        SelectedOptionIndex = initialOptionIndex >= 0 && initialOptionIndex < Options.Count ? initialOptionIndex : 0;
    }

    /// <summary>
    /// Try to create a new instance of the <see cref="StatusLEDViewModel"/> class.
    /// </summary>
    /// <param name="model">Device model associated with this view model.</param>
    /// <param name="dispatcher">Provides access to the associated thread dispatcher.</param>
    /// <param name="audioVideoState">The current state of the audio/video (A/V) handling service.</param>
    /// <param name="localizationManager">Localization manager for translating option labels.</param>
    public static Task<StatusLEDViewModel?> TryCreateAsync(IVideoDeviceModel? model, IDispatcherQueueWrapper dispatcher,
        IAudioVideoState? audioVideoState, ILocalizationManager localizationManager) =>
        TryCreateOptionAsync(model, dispatcher, audioVideoState, localizationManager, Property,
            (m, d, avs, lm, optionList) => new StatusLEDViewModel(m, d, lm, avs, optionList));
}
