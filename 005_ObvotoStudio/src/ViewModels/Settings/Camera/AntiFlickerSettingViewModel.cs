using System.ComponentModel;
using System.Runtime.CompilerServices;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Models.VideoDevice;

using Obvoto.EGAVDeviceSupport;
using LoggerExtensions = Microsoft.Extensions.Logging.LoggerExtensions;
using System.Collections.Generic;
using System.Linq;
using Obvoto.Studio.Common;
using Obvoto.Studio.Common.Services.Statistics;

using Obvoto.BaseClasses.Core.Logger;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.BaseClasses.WinUI.Localization;
using Microsoft.Extensions.Logging;

using Microsoft.UI.Dispatching;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

/// <summary>
/// ViewModel for the camera anti-flicker dropdown.
/// <para>
/// A <c>CameraOptionSettingViewModel</c> over a power-line frequency control. The backing
/// property is the extension-unit anti-flicker property when the device reports it as an
/// option index, otherwise the processing-unit power-line frequency property.
/// </para>
/// <para>
/// The option list and the initial selection both come from the <see cref="CameraUiProperty"/>
/// read at creation and are passed straight into <see cref="CameraOptionSettingViewModel"/>.
/// Visible only while Auto Exposure is on, see <see cref="SubscribeToAutoExposureState"/>.
/// </para>
/// </summary>
internal class AntiFlickerSettingViewModel : CameraOptionSettingViewModel
{
    /// <summary>
    /// Label → localization key map for the anti-flicker options.
    /// </summary>
    protected override IReadOnlyDictionary<string, string> LabelToLocalizationKey =>
        CameraOptionLocalizationKeys.AntiFlicker;

    /// <inheritdoc />
    public override string PropertyId => "antiFlicker";

    /// <inheritdoc />
    public override string LocalizationKey => "Main_DeviceSettings_AntiFlickerTitle";

    #region Constructor

    /// <summary>
    /// Callers normally go through TryCreateAsync, which passes in the option list and the current
    /// option index from a single property read. The index is clamped into the range 0 to
    /// Options.Count - 1. For example, with 3 options, an index of 5 or -1 selects 0.
    /// </summary>
    public AntiFlickerSettingViewModel(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        CAMERA_UVC_PROPERTY_ID propertyId,
       ILocalizationManager localizationManager,
        IYearlyStatisticsRecorder yearlyStatistics,
        IAudioVideoState? audioVideoState = null,
        UvcOptionList? optionList = null,
        int initialOptionIndex = 0)
        : base(model, dispatcher, localizationManager, yearlyStatistics, audioVideoState,  propertyId, optionList)
    {
        // Mirror the creation-time read into the selection. Clamp: a backing value
        // beyond the option list would otherwise blank the ComboBox;
        // anything out-of-range falls back to index 0.
        ApplyFromModel(() => SelectedOptionIndex = initialOptionIndex >= 0 && initialOptionIndex < Options.Count
            ? initialOptionIndex
            : 0);
    }

    #endregion

    #region Static Methods

    /// <summary>
    /// Resolves the anti-flicker backing UVC property for the current device:
    /// the extension-unit anti-flicker property when it is supported and reports as
    /// OPTION_INDEX, otherwise the processing-unit power-line frequency property under
    /// the same conditions, otherwise null.
    /// </summary>
    internal static async Task<CameraUiProperty?> ReadUiPropertyAsync(IVideoDeviceModel model)
    {
        // The extension-unit property is queried first, so it wins when a device reports both. The
        // power-line frequency property is only read when this one is rejected.
        var xu = await model.Camera_GetUVCPropertyUIAsync(CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_XU_POWER_LINE_FREQUENCY);
        // The property pattern is false for a null read, so a null result falls through to the
        // power-line frequency query.
        if (xu is { IsSupported: true, IsOptionIndex: true })
        {
            return xu;
        }

        var pu = await model.Camera_GetUVCPropertyUIAsync(CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_PU_POWER_LINE_FREQUENCY);
        // Both checks must pass. A power-line frequency control that is not an option index yields
        // null, and then no dropdown is created.
        return pu is { IsSupported: true, IsOptionIndex: true } ? pu : null;
    }

    /// <summary>
    /// Creates a new <see cref="AntiFlickerSettingViewModel"/> if the device supports
    /// anti-flicker (see <see cref="ReadUiPropertyAsync"/> for the resolution chain).
    /// </summary>
    /// <param name="model">The video device model.</param>
    /// <param name="dispatcher">The dispatcher for UI thread marshaling.</param>
    /// <param name="yearlyStatistics">The yearly statistics recorder.</param>
    /// <param name="audioVideoState">The application's live audio/video state store for validation decisions.</param>
    /// <param name="localizationManager">The localization manager for the option labels.</param>
    /// <returns>The anti-flicker ViewModel if supported, or null otherwise.</returns>
    public static async Task<AntiFlickerSettingViewModel?> TryCreateAsync(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        IYearlyStatisticsRecorder yearlyStatistics,
        IAudioVideoState audioVideoState,
        ILocalizationManager localizationManager)
    {
        var prop = await ReadUiPropertyAsync(model);
       var logger = Log.LoggerFactory.CreateLogger<AntiFlickerSettingViewModel>();
        if (prop is null)
        {
            LoggerExtensions.LogDebug(logger,
                "Anti-flicker unavailable on {Device}: neither XU nor PU power-line frequency reported as an OPTION_INDEX property",
                model.Info?.Name);
            return null;
        }

        LoggerExtensions.LogDebug(logger,
            "Anti-flicker on {Device}: using {PropertyId}", model.Info?.Name, prop.PropertyId);

        // The option list and the initial index come from the same read, so the selection indexes
        // the list it was read with.
        var optionList = UvcOptionList.FromUiProperty(prop);
        int initialIndex = prop.CurrentOptionIndex;

        // prop.PropertyId is passed on, so later writes go to whichever of the two properties was
        // resolved.
        var vm = new AntiFlickerSettingViewModel(
            model,
            dispatcher,
            prop.PropertyId,
            localizationManager,
            yearlyStatistics,
            audioVideoState,
            optionList,
            initialIndex);
        // The enabled state is applied after construction, from the same read as the options.
        vm.ApplyDeviceEnabled(prop.IsEnabled);
        return vm;
    }

    #endregion

     #region Fields

    /// <summary>
    /// This stays null until SubscribeToAutoExposureState runs. It is kept so that Dispose can
    /// detach the handler.
    /// </summary>
    private AutoExposureSettingViewModel? _autoExposureVm;

    #endregion

    #region Methods

    /// <summary>
    /// Subscribes to Auto Exposure's IsOn state so the anti-flicker dropdown hides
    /// when Auto Exposure is off. Call this after creating both ViewModels.
    /// </summary>
    public void SubscribeToAutoExposureState(AutoExposureSettingViewModel autoExposureVm)
    {
        _autoExposureVm = autoExposureVm;
        // A null argument is accepted. No handler is attached and the dropdown stays hidden.
        if (_autoExposureVm != null)
        {
            _autoExposureVm.PropertyChanged += OnAutoExposurePropertyChanged;
        }
        // This applies the current Auto Exposure state right away instead of waiting for its next
        // change.
        UpdateVisibility();
    }

    /// <summary>
    /// Handles Auto Exposure's IsOn changes to gate anti-flicker visibility.
    /// </summary>
    private void OnAutoExposurePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(AutoExposureSettingViewModel.IsOn))
        {
            UpdateVisibility();
        }
    }

    private void UpdateVisibility()
    {
        // When no Auto Exposure ViewModel is linked, this resolves to hidden.
        IsShown = _autoExposureVm?.IsOn ?? false;
    }

    public override void Dispose()
    {
        // The Auto Exposure event holds a delegate to this instance. Detaching it stops further
        // visibility updates after disposal and stops that ViewModel from keeping this one
        // reachable.
        if (_autoExposureVm != null)
        {
            _autoExposureVm.PropertyChanged -= OnAutoExposurePropertyChanged;
        }
        base.Dispose();
    }

    #endregion
}
