/*
 * Defines camera setting view models for pan, tilt, zoom, picture adjustments, anti-flicker and
 * noise reduction, plus a group that bundles four picture sliders. Each control's static
 * TryCreateAsync passes a UVC property id and a constructor lambda to a base-class factory
 * (TryCreateNumberBoxAsync, TryCreateSliderAsync or TryCreateOptionAsync), so the base class can
 * build the derived type once it has the device property. PictureSettingGroupViewModel starts four
 * of these factories at once, awaits them together and builds itself only when at least one
 * returns a view model. Anti-flicker instead probes two property ids itself, builds its option
 * list from whichever one qualifies, and follows an auto-exposure view model's PropertyChanged
 * events to set its own visibility, removing the handler in Dispose.
 */
using System.Threading.Tasks;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Models.VideoDevice;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using System.Collections.Generic;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

/// <summary>
/// Number-box control for the PAN_ABSOLUTE property; the constructor is private, so instances come
/// only through TryCreateAsync.
/// </summary>
internal class PanSettingViewModel : NumberBoxSettingViewModel
{
    public override string PropertyId => "pan";
    public override string LocalizationKey => "Main_DeviceSettings_CameraPanTitle";

    private PanSettingViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, CameraUiProperty uiProperty, IAudioVideoState audioVideoState)
        : base(model, dispatcher, uiProperty, audioVideoState) { }

    /// <summary>
    /// The lambda lets the base factory create this derived type after it has obtained the
    /// CameraUiProperty, since the constructor needs that property.
    /// </summary>
    public static Task<PanSettingViewModel> TryCreateAsync(
        IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState audioVideoState)
        => TryCreateNumberBoxAsync(model, dispatcher, audioVideoState, CAMERA_UVC_PROPERTY_ID.PAN_ABSOLUTE,
            (m, d, ui, avs) => new PanSettingViewModel(m, d, ui, avs));
}

/// <summary>
/// Same pattern as the pan control, bound to TILT_ABSOLUTE and titled by its own localization key.
/// </summary>
internal class TiltSettingViewModel : NumberBoxSettingViewModel
{
    public override string PropertyId => "tilt";
    public override string LocalizationKey => "Main_DeviceSettings_CameraTiltTitle";

    private TiltSettingViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, CameraUiProperty uiProperty, IAudioVideoState audioVideoState)
        : base(model, dispatcher, uiProperty, audioVideoState) { }

    public static Task<TiltSettingViewModel> TryCreateAsync(
        IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState audioVideoState)
        => TryCreateNumberBoxAsync(model, dispatcher, audioVideoState, CAMERA_UVC_PROPERTY_ID.TILT_ABSOLUTE,
            (m, d, ui, avs) => new TiltSettingViewModel(m, d, ui, avs));
}

/// <summary>
/// Slider rather than number box, bound to ZOOM_ABSOLUTE; built only through TryCreateAsync.
/// </summary>
internal class ZoomSettingViewModel : SliderSettingViewModel
{
    public override string PropertyId => "zoom";
    public override string LocalizationKey => "Main_DeviceSettings_CameraZoomTitle";

    private ZoomSettingViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, CameraUiProperty uiProperty, IAudioVideoState audioVideoState)
        : base(model, dispatcher, uiProperty, audioVideoState) { }

    public static Task<ZoomSettingViewModel> TryCreateAsync(
        IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState audioVideoState)
        => TryCreateSliderAsync(model, dispatcher, audioVideoState, CAMERA_UVC_PROPERTY_ID.ZOOM_ABSOLUTE,
            (m, d, ui, avs) => new ZoomSettingViewModel(m, d, ui, avs));
}

/// <summary>
/// Slider bound to the UVC BRIGHTNESS property; one of the four controls collected by
/// PictureSettingGroupViewModel.
/// </summary>
internal class BrightnessSettingViewModel : SliderSettingViewModel
{
    public override string PropertyId => "brightness";
    public override string LocalizationKey => "Main_DeviceSettings_CameraBrightnessTitle";

    private BrightnessSettingViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, CameraUiProperty uiProperty, IAudioVideoState audioVideoState)
        : base(model, dispatcher, uiProperty, audioVideoState) { }

    public static Task<BrightnessSettingViewModel> TryCreateAsync(
        IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState audioVideoState)
        => TryCreateSliderAsync(model, dispatcher, audioVideoState, CAMERA_UVC_PROPERTY_ID.BRIGHTNESS,
            (m, d, ui, avs) => new BrightnessSettingViewModel(m, d, ui, avs));
}

/// <summary>
/// Slider bound to the UVC CONTRAST property; also placed in the picture group.
/// </summary>
internal class ContrastSettingViewModel : SliderSettingViewModel
{
    public override string PropertyId => "contrast";
    public override string LocalizationKey => "Main_DeviceSettings_CameraContrastTitle";

    private ContrastSettingViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, CameraUiProperty uiProperty, IAudioVideoState audioVideoState)
        : base(model, dispatcher, uiProperty, audioVideoState) { }

    public static Task<ContrastSettingViewModel> TryCreateAsync(
        IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState audioVideoState)
        => TryCreateSliderAsync(model, dispatcher, audioVideoState, CAMERA_UVC_PROPERTY_ID.CONTRAST,
            (m, d, ui, avs) => new ContrastSettingViewModel(m, d, ui, avs));
}

/// <summary>
/// Groups the brightness, contrast, saturation and vibrancy sliders under the name "Picture". Any
/// of the four properties can be null when its factory returned no view model, so every member that
/// reads them checks for null first.
/// </summary>
internal class PictureSettingGroupViewModel : CameraSettingGroupViewModel
{
    public BrightnessSettingViewModel BrightnessSettingVm { get; private set; }
    public ContrastSettingViewModel ContrastSettingVm { get; private set; }
    public SaturationSettingViewModel SaturationSettingVm { get; private set; }
    public VibrancySettingViewModel VibrancySettingVm { get; private set; }

    /// <summary>
    /// This constructor leaves all four setting properties null; TryCreateAsync fills them through
    /// an object initializer before calling AddSettings. audioVideoState defaults to null when it
    /// is omitted.
    /// </summary>
    public PictureSettingGroupViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, ISettingsService settingsService, IAudioVideoState audioVideoState = null)
        : base(model, dispatcher, "Picture", settingsService, audioVideoState)
    {
    }

    public static async Task<PictureSettingGroupViewModel> TryCreateAsync(
        IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState audioVideoState, ISettingsService settingsService)
    {
        // All four factories are started before any is awaited, so their device queries can run at
        // the same time. Their results are read only after WhenAll completes.
        var brightnessSettingVm = BrightnessSettingViewModel.TryCreateAsync(model, dispatcher, audioVideoState);
        var contrastSettingVm = ContrastSettingViewModel.TryCreateAsync(model, dispatcher, audioVideoState);
        var saturationSettingVm = SaturationSettingViewModel.TryCreateAsync(model, dispatcher, audioVideoState);
        var vibrancySettingVm = VibrancySettingViewModel.TryCreateAsync(model, dispatcher, audioVideoState);

        // Awaiting WhenAll rethrows if any factory faulted, so a single failing probe aborts the
        // whole group instead of producing a partial one. Once it returns, every task has
        // completed, which lets the Result reads below proceed without blocking.
        await Task.WhenAll(brightnessSettingVm, contrastSettingVm, saturationSettingVm, vibrancySettingVm);

        // If nothing was created, there is no need for this group to exist.
        if (brightnessSettingVm.Result is null
           && contrastSettingVm.Result is null
           && saturationSettingVm.Result is null
           && vibrancySettingVm.Result is null)
        {
            return null;
        }

        // Null results are kept as null properties. For example, a camera that reports only
        // brightness and saturation yields a group whose ContrastSettingVm and VibrancySettingVm
        // are null.
        var pictureSettingGroupViewModel = new PictureSettingGroupViewModel(model, dispatcher, settingsService, audioVideoState)
        {
            BrightnessSettingVm = brightnessSettingVm.Result,
            ContrastSettingVm = contrastSettingVm.Result,
            SaturationSettingVm = saturationSettingVm.Result,
            VibrancySettingVm = vibrancySettingVm.Result
        };

        // Add settings to list in display order
        pictureSettingGroupViewModel.AddSettings(
            pictureSettingGroupViewModel.BrightnessSettingVm,
            pictureSettingGroupViewModel.ContrastSettingVm,
            pictureSettingGroupViewModel.SaturationSettingVm,
            pictureSettingGroupViewModel.VibrancySettingVm
        );

        return pictureSettingGroupViewModel;
    }

    /// <summary>
    /// Restores each present slider one after another, in display order, and skips any that are
    /// null. Because the calls are awaited in sequence, an exception from one stops the restores
    /// that follow it.
    /// </summary>
    internal override async Task RestoreDefaultsAsync()
    {
        if (BrightnessSettingVm is not null)
        {
            await BrightnessSettingVm.RestoreDefaultsAsync();
        }
        if (ContrastSettingVm is not null)
        {
            await ContrastSettingVm.RestoreDefaultsAsync();
        }
        if (SaturationSettingVm is not null)
        {
            await SaturationSettingVm.RestoreDefaultsAsync();
        }
        if (VibrancySettingVm is not null)
        {
            await VibrancySettingVm.RestoreDefaultsAsync();
        }
    }
}

/// <summary>
/// Slider bound to the UVC SATURATION property; part of the picture group.
/// </summary>
internal class SaturationSettingViewModel : SliderSettingViewModel
{
    public override string PropertyId => "saturation";
    public override string LocalizationKey => "Main_DeviceSettings_CameraSaturationTitle";

    private SaturationSettingViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, CameraUiProperty uiProperty, IAudioVideoState audioVideoState)
        : base(model, dispatcher, uiProperty, audioVideoState) { }

    public static Task<SaturationSettingViewModel> TryCreateAsync(
        IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState audioVideoState)
        => TryCreateSliderAsync(model, dispatcher, audioVideoState, CAMERA_UVC_PROPERTY_ID.SATURATION,
            (m, d, ui, avs) => new SaturationSettingViewModel(m, d, ui, avs));
}

/// <summary>
/// Slider bound to the UVC SHARPNESS property. It follows the same factory pattern but is not one
/// of the four properties PictureSettingGroupViewModel fills.
/// </summary>
internal class SharpnessSettingViewModel : SliderSettingViewModel
{
    public override string PropertyId => "sharpness";
    public override string LocalizationKey => "Main_DeviceSettings_CameraSharpnessTitle";

    private SharpnessSettingViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, CameraUiProperty uiProperty, IAudioVideoState audioVideoState)
        : base(model, dispatcher, uiProperty, audioVideoState) { }

    public static Task<SharpnessSettingViewModel> TryCreateAsync(
        IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState audioVideoState)
        => TryCreateSliderAsync(model, dispatcher, audioVideoState, CAMERA_UVC_PROPERTY_ID.SHARPNESS,
            (m, d, ui, avs) => new SharpnessSettingViewModel(m, d, ui, avs));
}

/// <summary>
/// Slider bound to the VIBRANCY property; the last of the four controls added to the picture group.
/// </summary>
internal class VibrancySettingViewModel : SliderSettingViewModel
{
    public override string PropertyId => "vibrancy";
    public override string LocalizationKey => "Main_DeviceSettings_CameraVibrancyTitle";

    private VibrancySettingViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, CameraUiProperty uiProperty, IAudioVideoState audioVideoState)
        : base(model, dispatcher, uiProperty, audioVideoState) { }

    public static Task<VibrancySettingViewModel> TryCreateAsync(
        IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState audioVideoState)
        => TryCreateSliderAsync(model, dispatcher, audioVideoState, CAMERA_UVC_PROPERTY_ID.VIBRANCY,
            (m, d, ui, avs) => new VibrancySettingViewModel(m, d, ui, avs));
}

/// <summary>
/// Camera "anti-flicker" control modeled as an option-list (power line
/// frequency). Tries the XU <c>CONTROL_ANTIFLICKER</c> selector
/// first; if the device does not expose it as an OPTION_INDEX property, falls
/// back to UVC standard <c>POWER_LINE_FREQUENCY</c>. Visible only when
/// Auto-exposure is ON, since anti-flicker only applies to auto exposure modes.
/// </summary>
internal class AntiFlickerSettingViewModel : CameraOptionSettingViewModel
{
    /// <summary>
    /// Auto-exposure view model whose IsOn value drives IsShown. It stays null until
    /// SubscribeToAutoExposureState is called, and Dispose removes the handler attached to it.
    /// </summary>
    private AutoExposureSettingViewModel _autoExposureVm;

    protected override IReadOnlyDictionary<string, string> LabelToLocalizationKey => CameraOptionLocalizationKeys.AntiFlicker;

    public override string PropertyId => "antiFlicker";
    public override string LocalizationKey => "Main_DeviceSettings_AntiFlickerTitle";

    /// <summary>
    /// When built through TryCreateAsync, propertyId is whichever id the probe accepted, either
    /// CONTROL_ANTIFLICKER or POWER_LINE_FREQUENCY.
    /// </summary>
    public AntiFlickerSettingViewModel(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        CAMERA_UVC_PROPERTY_ID propertyId,
        ILocalizationManager localizationManager,
        IAudioVideoState audioVideoState = null,
        UvcOptionList? optionList = null,
        int initialOptionIndex = 0)
        : base(model, dispatcher, localizationManager, audioVideoState, propertyId, optionList)
    {
        ApplyFromModel(() =>
        {
            // An out-of-range starting index falls back to the first option. For example, with
            // three options an index of 3 or -1 becomes 0, while 2 is kept.
            SelectedOptionIndex = (initialOptionIndex >= 0 && initialOptionIndex < Options.Count) ? initialOptionIndex : 0;
        });
    }

    /// <summary>
    /// Probes the device for the first OPTION_INDEX anti-flicker property
    /// supported. The XU selector <c>CONTROL_ANTIFLICKER</c> is tried first;
    /// UVC standard <c>POWER_LINE_FREQUENCY</c> is consulted as a fallback.
    /// Read-only probe.
    /// </summary>
    internal static async Task<CameraUiProperty> ReadUiPropertyAsync(IVideoDeviceModel model)
    {
        // A property qualifies only if it is non-null, supported and of the OPTION_INDEX kind. A
        // supported XU control of any other kind is passed over in favour of the power-line
        // property.
        var ui = await model.Camera_GetUVCPropertyUIAsync(CAMERA_UVC_PROPERTY_ID.CONTROL_ANTIFLICKER);
        if (ui != null && ui.IsSupported && ui.IsOptionIndex)
        {
            return ui;
        }
        var puUi = await model.Camera_GetUVCPropertyUIAsync(CAMERA_UVC_PROPERTY_ID.POWER_LINE_FREQUENCY);
        // Returns null when neither id qualifies; TryCreateAsync treats that as meaning the device
        // has no anti-flicker control.
        return (puUi != null && puUi.IsSupported && puUi.IsOptionIndex) ? puUi : null;
    }

    public static async Task<AntiFlickerSettingViewModel> TryCreateAsync(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        IAudioVideoState audioVideoState,
        ILocalizationManager localizationManager)
    {
        var ui = await ReadUiPropertyAsync(model);

        // A logger is created on each call and used only for the two debug messages below.
        var logger = Obvoto.BaseClasses.Core.Logger.Log.LoggerFactory.CreateLogger<AntiFlickerSettingViewModel>();
        if (ui is null)
        {
            logger.LogDebug(
                "Anti-flicker unavailable on {Device}: neither XU nor PU power-line frequency reported as an OPTION_INDEX property",
                model.Info?.Name);
            return null;
        }
        logger.LogDebug(
            "Anti-flicker on {Device}: using {PropertyId}",
            model.Info?.Name, ui.PropertyId);

        // Both the option list and the starting selection come from the same probed property, so
        // the initial choice matches the device's current option index. The constructor still
        // clamps that index if it falls outside the list.
        var list = UvcOptionList.FromUiProperty(ui);
        var initialIndex = ui.CurrentOptionIndex;
        var vm = new AntiFlickerSettingViewModel(
            model, dispatcher, ui.PropertyId, localizationManager, audioVideoState,
            optionList: list, initialOptionIndex: initialIndex);
        // The enabled state the device reports is applied after construction, separately from
        // which option is selected.
        vm.ApplyDeviceEnabled(ui.IsEnabled);
        return vm;
    }

    /// <summary>
    /// Subscribes to AEM changes from the provided ViewModel to toggle the visibility
    /// of the anti-flicker settings view model.
    /// </summary>
    public void SubscribeToAutoExposureState(AutoExposureSettingViewModel autoExposureVm)
    {
        // The reference is stored even when it is null, and UpdateVisibility then hides the
        // control.
        _autoExposureVm = autoExposureVm;
        if (_autoExposureVm != null)
        {
            _autoExposureVm.PropertyChanged += OnAutoExposurePropertyChanged;
        }

        UpdateVisibility();
    }

    void OnAutoExposurePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Only changes to IsOn affect visibility; all other notifications from the auto-exposure
        // view model are ignored.
        if (e.PropertyName == nameof(AutoExposureSettingViewModel.IsOn))
        {
            UpdateVisibility();
        }
    }

    void UpdateVisibility()
    {
        // With no auto-exposure view model, the null-coalescing fallback keeps the control hidden.
        IsShown = _autoExposureVm?.IsOn ?? false;
    }

    public override void Dispose()
    {
        // The handler is detached before base disposal, so the auto-exposure view model no longer
        // holds a reference to this instance through its event.
        if (_autoExposureVm != null)
        {
            _autoExposureVm.PropertyChanged -= OnAutoExposurePropertyChanged;
        }
        base.Dispose();
    }
}

/// <summary>
/// Camera "noise reduction" option-list, backed by UVC selector 0x39
/// (CONTROL_NOISEREDUCTION).
/// </summary>
internal class NoiseReductionSettingViewModel : CameraOptionSettingViewModel
{
    private const CAMERA_UVC_PROPERTY_ID Property = CAMERA_UVC_PROPERTY_ID.CONTROL_NOISEREDUCTION;

    protected override IReadOnlyDictionary<string, string> LabelToLocalizationKey => CameraOptionLocalizationKeys.NoiseReduction;

    public override string PropertyId => "noiseReduction";
    public override string LocalizationKey => "Main_DeviceSettings_NoiseReductionTitle";

    /// <summary>
    /// The property is fixed to CONTROL_NOISEREDUCTION, unlike anti-flicker, whose property id is
    /// chosen by probing. An optional option list is passed on to the base constructor.
    /// </summary>
    public NoiseReductionSettingViewModel(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        ILocalizationManager localizationManager,
        IAudioVideoState audioVideoState = null,
        UvcOptionList? optionList = null)
        : base(model, dispatcher, localizationManager, audioVideoState, CAMERA_UVC_PROPERTY_ID.CONTROL_NOISEREDUCTION, optionList)
    {
    }

    /// <summary>
    /// Passes the property id and a constructor lambda to the base TryCreateOptionAsync. The lambda
    /// receives the option list the base produces and reorders the arguments to match this
    /// constructor.
    /// </summary>
    public static Task<NoiseReductionSettingViewModel> TryCreateAsync(
        IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState audioVideoState, ILocalizationManager localizationManager)
        => TryCreateOptionAsync(model, dispatcher, audioVideoState, localizationManager,
            CAMERA_UVC_PROPERTY_ID.CONTROL_NOISEREDUCTION,
            (m, d, avs, lm, optionList) => new NoiseReductionSettingViewModel(m, d, lm, avs, optionList));
}
