using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Models.VideoDevice;
using Obvoto.Studio.ViewModels.Settings.Camera;
using Obvoto.Studio.Ui.Converters;
using Obvoto.BaseClasses.WinUI.Localization;

namespace Obvoto.Studio.ViewModels.Hud;

/// <summary>
/// Reads camera property values (lightweight, independent of the Settings view
/// models).
/// </summary>
internal sealed class CameraHudPropertyReader : ICameraHudSource
{
  private readonly IVideoDeviceModel model;
  private readonly ILocalizationManager localization;

  // A completed read carries EITHER a value (Value) OR a live-value issue (Issue), never
  // both. An absent/unsupported property leaves both unset. Issue is non-null only for a
  // live-capable property whose live value was suppressed.
  private readonly record struct ItemRead(CameraHudItemId Item, CameraHudValue? Value, CameraHudLiveValueIssue? Issue = null);

  public CameraHudPropertyReader(IVideoDeviceModel model, ILocalizationManager localization)
  {
    this.model = model;
    this.localization = localization;
  }

  /// <summary>
  /// Reads the current camera values asynchronously. Independent properties are read
  /// in parallel and awaited together.
  /// </summary>
  public async Task<CameraHudSnapshot> ReadAsync()
  {
    // Each auto mode is read once and its task is shared by every live-capable item that depends
    // on it, for example shutter and ISO both share autoExposure. Starting them first lets the
    // item reads await them without repeating the device round-trip.
    var autoExposure = ReadAutoModeAsync(CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_CT_AUTO_EXPOSURE_MODE,
        CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_CT_AUTO_EXPOSURE_MODE,
        AutoExposureLockSettingViewModel.IsSupportedAsync);
    var autoWhiteBalance = ReadAutoModeAsync(CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_PU_AUTO_WHITE_BALANCE_TEMP,
        CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_PU_WHITE_BALANCE_TEMP,
        AutoWhiteBalanceLockSettingViewModel.IsSupportedAsync);
    var autoFocus = ReadAutoModeAsync(CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_CT_AUTO_FOCUS,
        CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_CT_FOCUS,
        AutoFocusLockSettingViewModel.IsSupportedAsync);

    // Started up front so the 17 device round-trips overlap instead of
    // running one after another (the reads are independent). Awaited together below.
    var itemTasks = new[]
    {
      ReadSliderAsync(CameraHudItemId.Zoom, CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_CT_ZOOM),
      ReadOptionAsync(CameraHudItemId.ExposureMetering, CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_XU_AE_METERING,
          CameraOptionLocalizationKeys.ExposureMetering),
      ReadExposureCompensationAsync(),
      ReadLiveCapableAsync(CameraHudItemId.ShutterSpeed, autoExposure,
          CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_XU_EXPOSURE_TIME_ABSOLUTE,
          CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_XU_EXPOSURE_TIME_VALUE),
      ReadLiveCapableAsync(CameraHudItemId.Iso, autoExposure,
          CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_XU_VIRT_ISO,
          CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_XU_GAIN_VALUE),
      ReadOptionAsync(CameraHudItemId.DynamicRange, CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_XU_VIRT_DYNAMIC_RANGE,
          CameraOptionLocalizationKeys.DynamicRange),
      ReadOptionAsync(CameraHudItemId.FocusMetering, CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_XU_AF_METERING,
          CameraOptionLocalizationKeys.FocusMetering),
      ReadLiveCapableAsync(CameraHudItemId.Focus, autoFocus,
          CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_CT_FOCUS,
          CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_XU_FOCUS_VALUE),
      ReadLiveCapableAsync(CameraHudItemId.Temperature, autoWhiteBalance,
          CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_PU_WHITE_BALANCE_TEMP,
          CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_XU_WB_TEMPERATURE_VALUE),
      ReadLiveCapableAsync(CameraHudItemId.Tint, autoWhiteBalance,
          CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_XU_WHITE_BALANCE_TINT,
          CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_XU_TINT_VALUE),
      ReadSliderAsync(CameraHudItemId.Brightness, CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_PU_BRIGHTNESS),
      ReadSliderAsync(CameraHudItemId.Contrast, CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_PU_CONTRAST),
      ReadSliderAsync(CameraHudItemId.Saturation, CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_PU_SATURATION),
      ReadSliderAsync(CameraHudItemId.Vibrance, CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_XU_VIBRANCY),
      ReadSliderAsync(CameraHudItemId.Sharpness, CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_PU_SHARPNESS),
      ReadOptionAsync(CameraHudItemId.NoiseReduction, CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_XU_NOISE_REDUCTION,
          CameraOptionLocalizationKeys.NoiseReduction),
      ReadAntiFlickerAsync(),
    };

    // Every task in itemTasks is awaited here together; a single failed read faults the whole
    // snapshot rather than hiding just its row.
    var items = await Task.WhenAll(itemTasks);
    var values = new Dictionary<CameraHudItemId, CameraHudValue>();
    var issues = new Dictionary<CameraHudItemId, CameraHudLiveValueIssue>();
    foreach (var item in items)
    {
      // A read with neither a value nor an issue adds no entry, so the snapshot lacks that item
      // and the HUD omits the row.
      if (item.Value is { } v)
        values[item.Item] = v;
      if (item.Issue is { } issue)
        issues[item.Item] = issue;
    }

    // These were already awaited by each ReadLiveCapableAsync call, so the awaits here finish at
    // once. They still run after WhenAll so an auto-mode failure surfaces in the same call.
    var autoExposureState = await autoExposure;
    var autoWhiteBalanceState = await autoWhiteBalance;
    var autoFocusState = await autoFocus;

    return new CameraHudSnapshot(autoExposureState, autoWhiteBalanceState, autoFocusState, values, issues);
  }

  /// <summary>
  /// Why a live property cannot be used as its displayed value, or <c>null</c> when
  /// it can. Pure mapping (no device access). A live value that fails validation is
  /// reported as a <see cref="CameraHudLiveValueProblem"/> instead of being shown.
  /// </summary>
  internal static CameraHudLiveValueProblem? GetLiveValueProblem(CameraUiProperty settable, CameraUiProperty? live)
  {
    if (live is null || !live.IsSupported)
      return CameraHudLiveValueProblem.Unavailable;
    // An option index or a differing unit cannot be formatted with the settable control's scale.
    // For example, a live value in ns against a settable value in dB would print a meaningless
    // number.
    if (settable.IsOptionIndex || live.IsOptionIndex || live.Unit != settable.Unit)
      return CameraHudLiveValueProblem.UnitMismatch;
    // A dB live value outside the settable range, for example 12 against a range of -6..6, is
    // treated as a unit mismatch rather than shown as if it were valid.
    if (live.Unit is CAMERA_UI_UNIT.CAMERA_UI_UNIT_DB
        && (live.Value < settable.RangeMin || live.Value > settable.RangeMax))
      return CameraHudLiveValueProblem.UnitMismatch;
    // For ISO, ns and kelvin, zero or a negative number is taken to mean the camera has not filled
    // in the live value yet. Other units may legitimately be zero, so this check is limited to
    // these three.
    if (live.Unit is CAMERA_UI_UNIT.CAMERA_UI_UNIT_ISO or CAMERA_UI_UNIT.CAMERA_UI_UNIT_NS or CAMERA_UI_UNIT.CAMERA_UI_UNIT_KELVIN
        && live.Value <= 0)
      return CameraHudLiveValueProblem.NotPopulated;
    return null;
  }

  private async Task<CameraAutoModeState> ReadAutoModeAsync(
      CAMERA_UVC_PROPERTY_ID autoProperty, CAMERA_UVC_PROPERTY_ID lockProperty,
      Func<IVideoDeviceModel, Task<bool>> isLockSupportedAsync)
  {
    // The auto mode's current value (0/1) tells us whether auto is on. An unsupported
    // auto mode means there is simply no auto state (treated as off).
    var auto = await ReadSupportedAsync(autoProperty);
    if (auto is null)
      return default;

    var isOn = auto.Value != 0;
    // Some devices support the auto mode without a matching lock — guard, then read the
    // lock.
    var isLocked = false;
    // The lock is only queried while auto is on, so a mode that is off always reports IsLocked
    // false even if the device holds a lock.
    if (isOn && await isLockSupportedAsync(model))
      isLocked = await model.Camera_GetPropertyAutoLockAsync(lockProperty);

    return new CameraAutoModeState(IsSupported: true, isOn, isLocked);
  }

  /// <summary>
  /// Reads a property's UI description (range, value, unit). Returns null when the
  /// property is missing or not supported — the HUD then omits that item.
  /// </summary>
  private async Task<CameraUiProperty?> ReadSupportedAsync(CAMERA_UVC_PROPERTY_ID property)
  {
    var ui = await model.Camera_GetUVCPropertyUIAsync(property);
    return ui is { IsSupported: true } ? ui : null;
  }

  private static string FormatSlider(CameraUiDisplayValue value)
      => SliderDisplayFormat.Format(value.Value, value.MinValue, value.Unit);

  private async Task<ItemRead> ReadSliderAsync(CameraHudItemId item, CAMERA_UVC_PROPERTY_ID property)
  {
    var ui = await ReadSupportedAsync(property);
    return ui is null
        ? new ItemRead(item, null)
        : new ItemRead(item, new CameraHudValue(FormatSlider(CameraUiDisplayValue.From(ui)), OptionLabel: null, IsLive: false));
  }

  private async Task<ItemRead> ReadExposureCompensationAsync()
  {
    var ui = await ReadSupportedAsync(CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_XU_VIRT_EV_COMPENSATION);
    if (ui is null)
      return new ItemRead(CameraHudItemId.ExposureCompensation, null);
    var display = CameraUiDisplayValue.From(ui);
    return new ItemRead(CameraHudItemId.ExposureCompensation,
        new CameraHudValue(ExposureCompensationFormatter.FormatStops(display.Value, display.Unit), OptionLabel: null, IsLive: false));
  }

  /// <summary>
  /// A value that reads the LIVE property while its auto mode is active, falling back to
  /// the settable control otherwise: shutter/ISO with auto-exposure, focus with
  /// auto-focus, temperature/tint with auto white balance.
  /// </summary>
  private async Task<ItemRead> ReadLiveCapableAsync(
      CameraHudItemId item, Task<CameraAutoModeState> autoModeTask,
      CAMERA_UVC_PROPERTY_ID settableProperty, CAMERA_UVC_PROPERTY_ID liveProperty)
  {
    // Launch the settable-control read first, then await the auto mode and the read.
    var settableTask = ReadSupportedAsync(settableProperty);
    var autoMode = await autoModeTask;
    var settable = await settableTask;
    // When the settable control is unsupported, the row is hidden even if the auto mode is on and
    // a live property exists.
    if (settable is null)
      return new ItemRead(item, null);

    var settableValue = CameraUiDisplayValue.From(settable);
    if (autoMode is not { IsActive: true })
      return new ItemRead(item, new CameraHudValue(FormatSlider(settableValue), OptionLabel: null, IsLive: false));

    // This calls the model directly instead of ReadSupportedAsync, so an unsupported live property
    // still reaches GetLiveValueProblem and is reported as Unavailable instead of hiding the row.
    var live = await model.Camera_GetUVCPropertyUIAsync(liveProperty);
    if (GetLiveValueProblem(settable, live) is { } problem)
      return new ItemRead(item, null, new CameraHudLiveValueIssue(problem, liveProperty, live?.Unit, settable.Unit));
    // IsLive:true opts the value out of the HUD row tint.
    return new ItemRead(item, new CameraHudValue(SliderDisplayFormat.Format(live!.Value, settableValue.MinValue, live.Unit), OptionLabel: null, IsLive: true));
  }

  private async Task<ItemRead> ReadOptionAsync(CameraHudItemId item, CAMERA_UVC_PROPERTY_ID property, IReadOnlyDictionary<string, string> map)
  {
    var ui = await ReadSupportedAsync(property);
    return ToOptionRead(item, ui, map);
  }

  /// <summary>
  /// A categorical (option) item's current value as a <see cref="CameraHudValue"/>: the
  /// current option's raw label is mapped through the item's localization key, and the
  /// localized text is shown with the raw label as <see cref="CameraHudValue.OptionLabel"/>.
  /// An unmapped label hides the row.
  /// </summary>
  private ItemRead ToOptionRead(CameraHudItemId item, CameraUiProperty? ui, IReadOnlyDictionary<string, string> map)
  {
    // The raw label is kept as OptionLabel next to the localized text, so the current option stays
    // identifiable whatever the UI language is.
    if (ui is not null && CameraOptionLocalizationKeys.TryGetCurrent(ui, map, out var englishLabel, out var key))
      return new ItemRead(item, new CameraHudValue(localization.Get(key), OptionLabel: englishLabel, IsLive: false));
    return new ItemRead(item, null);
  }

  private async Task<ItemRead> ReadAntiFlickerAsync()
  {
    // Anti-flicker reads its property through the settings view model rather than
    // ReadSupportedAsync, so whatever that reader returns goes straight into the option mapping.
    var ui = await AntiFlickerSettingViewModel.ReadUiPropertyAsync(model);
    return ToOptionRead(CameraHudItemId.AntiFlicker, ui, CameraOptionLocalizationKeys.AntiFlicker);
  }
}
