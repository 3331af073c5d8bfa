/*
 * Holds the lighting settings of one device as bindable properties: the active effect, and the
 * speed, direction, color-mode, color and preset values for each effect. When an
 * IDeviceParameterSync is supplied, the constructor registers one inbound handler per device
 * parameter, so device values are pushed into the properties. The generated On…Changed hooks push
 * the properties back out through _sync. Colors are kept as one Color property, but on the device
 * they are three integer parameters. Because the generated setters skip unchanged values, a value
 * from the device is echoed back only when it differs from what the property already held.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using Windows.UI;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;

namespace Obvoto.WaveLink.ViewModels.ObvotoDevice;

using LightingSpeedViewModel = EnumViewModel<LightingSpeed>;
using LightingColorModeViewModel = EnumViewModel<LightingColorMode>;

/// <summary>
///     Lighting parameters from <see cref="DeviceSettingParameters.Lighting" />, modelled
///     as MVVM properties. Two ways to build one:
///     <list type="bullet">
///     <item>Pass a <see cref="IDeviceParameterSync" /> — the VM registers inbound handlers and
///     pulls every parameter, so the controls pre-fill with the device's current state and
///     stay in sync with any other writer.</item>
///     <item>Use the parameterless constructor; the values then stay local and nothing is
///     written to a device.</item>
///     </list>
///     Colors are merged from their R/G/B parameter triplet; assigning a new color writes all three channels.
/// </summary>
public sealed partial class ObvotoDeviceLightingPropertiesViewModel : ObservableObject
{
    /// <summary>
    /// Null after the parameterless constructor; every outbound write uses ?. so local edits go
    /// nowhere, and ReadColor then yields 0 for each channel.
    /// </summary>
    private readonly IDeviceParameterSync? _sync;
    /// <summary>
    /// Each effect has its own speed collection, so every ComboBox binds to its own list and
    /// ResolveEnum searches the list that belongs to that effect.
    /// </summary>
    public ObservableCollection<LightingSpeedViewModel> HorizonSpeeds { get; } = LightingSpeedViewModel.CreateCollection();

    /// <summary>
    /// Assigned from the device by the bool handler registered last in RegisterInboundHandlers.
    /// </summary>
    [ObservableProperty] public partial bool IsManagedByIcueMurals { get; set; }
    /// <summary>
    /// A change raises notifications for all seven Is…Selected properties and the header, so every
    /// radio button re-reads its state together; OnSelectedEffectChanged then writes the new value
    /// as an int.
    /// </summary>
    [ObservableProperty] [NotifyPropertyChangedFor(nameof(IsHorizonSelected))] [NotifyPropertyChangedFor(nameof(IsWatercolorSelected))] [NotifyPropertyChangedFor(nameof(IsColorShiftSelected))] [NotifyPropertyChangedFor(nameof(IsColorPulseSelected))] [NotifyPropertyChangedFor(nameof(IsRainbowSelected))] [NotifyPropertyChangedFor(nameof(IsStaticSelected))] [NotifyPropertyChangedFor(nameof(IsLevelMeterSelected))] [NotifyPropertyChangedFor(nameof(SelectedEffectHeader))]
    public partial LightingEffect SelectedEffect { get; set; }

    // Header shown above the detail pane — derived from the active effect; empty means
    // "no detail section" and the header is hidden along with the section.
    public string SelectedEffectHeader
        => EffectHasSettings(SelectedEffect) ? GetEffectLabel(SelectedEffect) : string.Empty;

    // Radio-button surface: each button binds its *own* effect property so
    // ToggleButton.IsChecked stays correct without converters. Setting a property to
    // "true" assigns the effect; setting to "false" re-raises the current state so the
    // UI snaps back rather than hanging unchecked.
    public bool IsHorizonSelected
    {
        // Each getter compares against the one shared SelectedEffect, so at most one of the seven
        // can read true at a time.
        get => SelectedEffect == LightingEffect.Horizon;
        set => SetEffectSelected(LightingEffect.Horizon, value);
    }

    public bool IsWatercolorSelected
    {
        get => SelectedEffect == LightingEffect.Watercolor;
        set => SetEffectSelected(LightingEffect.Watercolor, value);
    }

    public bool IsColorShiftSelected
    {
        get => SelectedEffect == LightingEffect.ColorShift;
        set => SetEffectSelected(LightingEffect.ColorShift, value);
    }

    public bool IsColorPulseSelected
    {
        get => SelectedEffect == LightingEffect.ColorPulse;
        set => SetEffectSelected(LightingEffect.ColorPulse, value);
    }

    public bool IsRainbowSelected
    {
        get => SelectedEffect == LightingEffect.Rainbow;
        set => SetEffectSelected(LightingEffect.Rainbow, value);
    }

    public bool IsStaticSelected
    {
        get => SelectedEffect == LightingEffect.Static;
        set => SetEffectSelected(LightingEffect.Static, value);
    }

    public bool IsLevelMeterSelected
    {
        get => SelectedEffect == LightingEffect.LevelMeter;
        set => SetEffectSelected(LightingEffect.LevelMeter, value);
    }

    /// <summary>
    /// Routes every radio-button write. A true value assigns the effect. A false value changes
    /// nothing and only re-raises that button's property. Example: clicking the already checked
    /// Horizon button sends false, the getter still returns true, and the button shows checked
    /// again. Values outside the seven effects throw.
    /// </summary>
    private void SetEffectSelected(LightingEffect effect, bool isSelected)
    {
        // If the effect is already selected, the generated setter sees an equal value, raises
        // nothing and writes nothing to the device.
        if (isSelected) SelectedEffect = effect;
        else OnPropertyChanged(effect switch
        {
            LightingEffect.Horizon => nameof(IsHorizonSelected),
            LightingEffect.Watercolor => nameof(IsWatercolorSelected),
            LightingEffect.ColorShift => nameof(IsColorShiftSelected),
            LightingEffect.ColorPulse => nameof(IsColorPulseSelected),
            LightingEffect.Rainbow => nameof(IsRainbowSelected),
            LightingEffect.Static => nameof(IsStaticSelected),
            LightingEffect.LevelMeter => nameof(IsLevelMeterSelected),
            _ => throw new ArgumentOutOfRangeException(nameof(effect), effect, null)
        });
    }

    /// <summary>
    /// Maps each effect to its localized display name and is used only when the effect has a detail
    /// section. Values outside the seven known effects throw instead of returning a fallback text.
    /// </summary>
    private static string GetEffectLabel(LightingEffect effect) => effect switch
    {
        LightingEffect.Horizon => LocalizedString.Get("ObvotoDevice_Lighting_Effect_Horizon"),
        LightingEffect.Watercolor => LocalizedString.Get("ObvotoDevice_Lighting_Effect_Watercolor"),
        LightingEffect.ColorShift => LocalizedString.Get("ObvotoDevice_Lighting_Effect_ColorShift"),
        LightingEffect.ColorPulse => LocalizedString.Get("ObvotoDevice_Lighting_Effect_ColorPulse"),
        LightingEffect.Rainbow => LocalizedString.Get("ObvotoDevice_Lighting_Effect_Rainbow"),
        LightingEffect.Static => LocalizedString.Get("ObvotoDevice_Lighting_Effect_Static"),
        LightingEffect.LevelMeter => LocalizedString.Get("ObvotoDevice_Lighting_Effect_LevelMeter"),
        _ => throw new ArgumentOutOfRangeException(nameof(effect), effect, null)
    };

    /// <summary>
    /// LevelMeter is the only effect reported as having no settings, so for it SelectedEffectHeader
    /// is the empty string.
    /// </summary>
    private static bool EffectHasSettings(LightingEffect effect) => effect != LightingEffect.LevelMeter;

    // Index companion for the combobox.
    public int HorizonDirectionIndex
    {
        // A plain cast in both directions, with no range check, so the ComboBox items must be in
        // the same order as the numeric values of LightingDirection.
        get => (int)SelectedHorizonDirection;
        // Routing through SelectedHorizonDirection makes the direction hook write to the device
        // and, through NotifyPropertyChangedFor, re-raises this index.
        set => SelectedHorizonDirection = (LightingDirection)value;
    }

    /// <summary>
    /// A separate instance from the ColorShift and ColorPulse mode lists, although all three are
    /// built by the same CreateCollection call.
    /// </summary>
    public ObservableCollection<LightingColorModeViewModel> WatercolorOverlayColorModes { get; } = LightingColorModeViewModel.CreateCollection();

    /// <summary>
    /// This starts as a new instance rather than an item of HorizonSpeeds; values from the device
    /// are later mapped onto list items by ResolveEnum.
    /// </summary>
    [ObservableProperty] public partial LightingSpeedViewModel SelectedHorizonSpeed { get; set; } = new(LightingSpeed.Slow);

    /// <summary>
    /// The direction has no collection of its own; HorizonDirectionIndex is the surface the
    /// ComboBox binds to.
    /// </summary>
    [ObservableProperty] [NotifyPropertyChangedFor(nameof(HorizonDirectionIndex))] public partial LightingDirection SelectedHorizonDirection { get; set; }

    /// <summary>
    /// A null selection gives the random-colors hint, because only Alternating selects the
    /// alternating text.
    /// </summary>
    public string WatercolorOverlayColorModeHint => GetColorModeHint(SelectedWatercolorOverlayColorMode?.Value);

    public string ColorShiftColorModeHint => GetColorModeHint(SelectedColorShiftColorMode?.Value);

    public string ColorPulseColorModeHint => GetColorModeHint(SelectedColorPulseColorMode?.Value);

    /// <summary>
    /// All default colors are fully opaque; they stay in place until the device reports values, or
    /// permanently without a sync.
    /// </summary>
    [ObservableProperty] public partial Color WatercolorColor1 { get; set; } = Color.FromArgb(255, 233, 56, 29);
    [ObservableProperty] public partial Color WatercolorColor2 { get; set; } = Color.FromArgb(255, 0, 0, 255);
    /// <summary>
    /// The three …ColorModeHint getters are not tied to their property by attributes; the matching
    /// change hooks raise them by hand.
    /// </summary>
    [ObservableProperty] public partial LightingColorModeViewModel SelectedWatercolorOverlayColorMode { get; set; } = new(LightingColorMode.Random);

    public ObservableCollection<LightingSpeedViewModel> WatercolorSpeeds { get; } = LightingSpeedViewModel.CreateCollection();

    [ObservableProperty] public partial LightingSpeedViewModel SelectedWatercolorSpeed { get; set; } = new(LightingSpeed.Slow);

    /// <summary>
    /// ColorShift and ColorPulse start from the same pair of default colors but keep separate
    /// device parameters.
    /// </summary>
    [ObservableProperty] public partial Color ColorShiftColor1 { get; set; } = Color.FromArgb(255, 255, 0, 0);
    [ObservableProperty] public partial Color ColorShiftColor2 { get; set; } = Color.FromArgb(255, 0, 0, 255);

    public ObservableCollection<LightingColorModeViewModel> ColorShiftColorModes { get; } = LightingColorModeViewModel.CreateCollection();

    [ObservableProperty] public partial LightingColorModeViewModel SelectedColorShiftColorMode { get; set; } = new(LightingColorMode.Random);

    public ObservableCollection<LightingSpeedViewModel> ColorShiftSpeeds { get; } = LightingSpeedViewModel.CreateCollection();
    /// <summary>
    /// As with every speed selector, the device value for this one arrives through ResolveEnum, so
    /// it lands on an item of ColorShiftSpeeds where one matches.
    /// </summary>
    [ObservableProperty] public partial LightingSpeedViewModel SelectedColorShiftSpeed { get; set; } = new(LightingSpeed.Slow);
    [ObservableProperty] public partial Color ColorPulseColor1 { get; set; } = Color.FromArgb(255, 255, 0, 0);

    [ObservableProperty] public partial Color ColorPulseColor2 { get; set; } = Color.FromArgb(255, 0, 0, 255);

    public ObservableCollection<LightingColorModeViewModel> ColorPulseColorModes { get; } = LightingColorModeViewModel.CreateCollection();
    [ObservableProperty] public partial LightingColorModeViewModel SelectedColorPulseColorMode { get; set; } = new(LightingColorMode.Random);
    public ObservableCollection<LightingSpeedViewModel> ColorPulseSpeeds { get; } = LightingSpeedViewModel.CreateCollection();

    /// <summary>
    /// Each effect has its own speed parameter on the device; changing this one does not touch the
    /// speeds of the other effects.
    /// </summary>
    [ObservableProperty] public partial LightingSpeedViewModel SelectedColorPulseSpeed { get; set; } = new(LightingSpeed.Slow);
    public ObservableCollection<LightingSpeedViewModel> RainbowSpeeds { get; } = LightingSpeedViewModel.CreateCollection();

    /// <summary>
    /// Rainbow has only a speed; it has no colors or color mode here.
    /// </summary>
    [ObservableProperty] public partial LightingSpeedViewModel SelectedRainbowSpeed { get; set; } = new(LightingSpeed.Slow);

    /// <summary>
    /// A zero-based index into the six static presets, where 0 to 5 map to IsStaticPreset1Selected
    /// to IsStaticPreset6Selected. Values from the device are not range-checked; any other number
    /// leaves all six toggles unchecked.
    /// </summary>
    [ObservableProperty] public partial int StaticSelectedPreset { get; set; }

    /// <summary>
    /// One color per preset slot, StaticColor1 to StaticColor6; each is written to its own triplet
    /// of device parameters.
    /// </summary>
    [ObservableProperty] public partial Color StaticColor1 { get; set; } = Color.FromArgb(255, 233, 56, 29);
    [ObservableProperty] public partial Color StaticColor2 { get; set; } = Color.FromArgb(255, 255, 255, 255);
    [ObservableProperty] public partial Color StaticColor3 { get; set; } = Color.FromArgb(255, 0, 255, 0);
    [ObservableProperty] public partial Color StaticColor4 { get; set; } = Color.FromArgb(255, 0, 0, 255);
    [ObservableProperty] public partial Color StaticColor5 { get; set; } = Color.FromArgb(255, 255, 0, 255);
    [ObservableProperty] public partial Color StaticColor6 { get; set; } = Color.FromArgb(255, 0, 0, 0);

    /// <summary>
    /// Each setter ignores false, so unchecking a preset never clears the selection. Unlike the
    /// effect buttons, it also raises no notification to make the button snap back.
    /// </summary>
    public bool IsStaticPreset1Selected { get => StaticSelectedPreset == 0; set { if (value) StaticSelectedPreset = 0; } }
    public bool IsStaticPreset2Selected { get => StaticSelectedPreset == 1; set { if (value) StaticSelectedPreset = 1; } }
    public bool IsStaticPreset3Selected { get => StaticSelectedPreset == 2; set { if (value) StaticSelectedPreset = 2; } }
    public bool IsStaticPreset4Selected { get => StaticSelectedPreset == 3; set { if (value) StaticSelectedPreset = 3; } }
    public bool IsStaticPreset5Selected { get => StaticSelectedPreset == 4; set { if (value) StaticSelectedPreset = 4; } }
    public bool IsStaticPreset6Selected { get => StaticSelectedPreset == 5; set { if (value) StaticSelectedPreset = 5; } }

    /// <summary>
    /// The values stay local: there is no sync, no handlers are registered and no writes leave this
    /// object.
    /// </summary>
    public ObvotoDeviceLightingPropertiesViewModel() { }

    /// <summary>
    /// The order matters: handlers are registered before SyncAllFromDevice, so any values that call
    /// reports back find a handler waiting for them.
    /// </summary>
    public ObvotoDeviceLightingPropertiesViewModel(IDeviceParameterSync sync)
    {
        _sync = sync;
        RegisterInboundHandlers();
        _sync.SyncAllFromDevice();
    }

    /// <summary>
    /// Subscribes one handler per mirrored parameter; colors get one handler per channel.
    /// </summary>
    private void RegisterInboundHandlers()
    {
        // This guard also covers RegisterColorInboundHandlers, which dereferences _sync with ! and
        // is only called from here.
        if (_sync is null) return;
        _sync.RegisterInboundHandler<int>(DeviceSettingParameters.Lighting.SelectedEffect, value =>
        {
            // Negative or undefined ids fall back to default(LightingEffect) instead of storing an
            // enum value that GetEffectLabel and SetEffectSelected would reject by throwing.
            // Example: 99 is not defined and becomes the default effect.
            SelectedEffect = value is >= 0 && Enum.IsDefined((LightingEffect)value)
                ? (LightingEffect)value
                : default;
        });
        // The int is cast without validation; an id with no entry in HorizonSpeeds still works,
        // because ResolveEnum wraps it in a new instance.
        _sync.RegisterInboundHandler<int>(DeviceSettingParameters.Lighting.HorizonSpeed, value => SelectedHorizonSpeed = ResolveEnum(HorizonSpeeds, (LightingSpeed)value));
        // Cast unchecked, so an undefined direction id is stored as is and reaches
        // HorizonDirectionIndex unchanged.
        _sync.RegisterInboundHandler<int>(DeviceSettingParameters.Lighting.HorizonDirection, value => SelectedHorizonDirection = (LightingDirection)value);

        // Colors arrive one channel at a time; the whole color is rebuilt whenever
        // any of its three channels changes.
        RegisterColorInboundHandlers(DeviceSettingParameters.Lighting.WatercolorColor1R, DeviceSettingParameters.Lighting.WatercolorColor1G, DeviceSettingParameters.Lighting.WatercolorColor1B, color => WatercolorColor1 = color);
        // Each call registers three handlers, one per channel; all three rebuild the same
        // property.
        RegisterColorInboundHandlers(DeviceSettingParameters.Lighting.WatercolorColor2R, DeviceSettingParameters.Lighting.WatercolorColor2G, DeviceSettingParameters.Lighting.WatercolorColor2B, color => WatercolorColor2 = color);
        // Assigning the resolved item runs OnSelectedWatercolorOverlayColorModeChanged, which also
        // refreshes WatercolorOverlayColorModeHint.
        _sync.RegisterInboundHandler<int>(DeviceSettingParameters.Lighting.WatercolorOverlayColorMode, value => SelectedWatercolorOverlayColorMode = ResolveEnum(WatercolorOverlayColorModes, (LightingColorMode)value));
        _sync.RegisterInboundHandler<int>(DeviceSettingParameters.Lighting.WatercolorSpeed, value => SelectedWatercolorSpeed = ResolveEnum(WatercolorSpeeds, (LightingSpeed)value));
        RegisterColorInboundHandlers(DeviceSettingParameters.Lighting.ColorShiftColor1R, DeviceSettingParameters.Lighting.ColorShiftColor1G, DeviceSettingParameters.Lighting.ColorShiftColor1B, color => ColorShiftColor1 = color);
        RegisterColorInboundHandlers(DeviceSettingParameters.Lighting.ColorShiftColor2R, DeviceSettingParameters.Lighting.ColorShiftColor2G, DeviceSettingParameters.Lighting.ColorShiftColor2B, color => ColorShiftColor2 = color);
        _sync.RegisterInboundHandler<int>(DeviceSettingParameters.Lighting.ColorShiftColorMode, value => SelectedColorShiftColorMode = ResolveEnum(ColorShiftColorModes, (LightingColorMode)value));
        _sync.RegisterInboundHandler<int>(DeviceSettingParameters.Lighting.ColorShiftSpeed, value => SelectedColorShiftSpeed = ResolveEnum(ColorShiftSpeeds, (LightingSpeed)value));
        RegisterColorInboundHandlers(DeviceSettingParameters.Lighting.ColorPulseColor1R, DeviceSettingParameters.Lighting.ColorPulseColor1G, DeviceSettingParameters.Lighting.ColorPulseColor1B, color => ColorPulseColor1 = color);
        RegisterColorInboundHandlers(DeviceSettingParameters.Lighting.ColorPulseColor2R, DeviceSettingParameters.Lighting.ColorPulseColor2G, DeviceSettingParameters.Lighting.ColorPulseColor2B, color => ColorPulseColor2 = color);
        _sync.RegisterInboundHandler<int>(DeviceSettingParameters.Lighting.ColorPulseColorMode, value => SelectedColorPulseColorMode = ResolveEnum(ColorPulseColorModes, (LightingColorMode)value));
        _sync.RegisterInboundHandler<int>(DeviceSettingParameters.Lighting.ColorPulseSpeed, value => SelectedColorPulseSpeed = ResolveEnum(ColorPulseSpeeds, (LightingSpeed)value));
        _sync.RegisterInboundHandler<int>(DeviceSettingParameters.Lighting.RainbowSpeed, value => SelectedRainbowSpeed = ResolveEnum(RainbowSpeeds, (LightingSpeed)value));
        // Stored without a range check; OnStaticSelectedPresetChanged then refreshes the six
        // preset toggles.
        _sync.RegisterInboundHandler<int>(DeviceSettingParameters.Lighting.StaticSelectedPreset, value => StaticSelectedPreset = value);
        RegisterColorInboundHandlers(DeviceSettingParameters.Lighting.StaticColor1R, DeviceSettingParameters.Lighting.StaticColor1G, DeviceSettingParameters.Lighting.StaticColor1B, color => StaticColor1 = color);
        RegisterColorInboundHandlers(DeviceSettingParameters.Lighting.StaticColor2R, DeviceSettingParameters.Lighting.StaticColor2G, DeviceSettingParameters.Lighting.StaticColor2B, color => StaticColor2 = color);
        RegisterColorInboundHandlers(DeviceSettingParameters.Lighting.StaticColor3R, DeviceSettingParameters.Lighting.StaticColor3G, DeviceSettingParameters.Lighting.StaticColor3B, color => StaticColor3 = color);
        RegisterColorInboundHandlers(DeviceSettingParameters.Lighting.StaticColor4R, DeviceSettingParameters.Lighting.StaticColor4G, DeviceSettingParameters.Lighting.StaticColor4B, color => StaticColor4 = color);
        RegisterColorInboundHandlers(DeviceSettingParameters.Lighting.StaticColor5R, DeviceSettingParameters.Lighting.StaticColor5G, DeviceSettingParameters.Lighting.StaticColor5B, color => StaticColor5 = color);
        RegisterColorInboundHandlers(DeviceSettingParameters.Lighting.StaticColor6R, DeviceSettingParameters.Lighting.StaticColor6G, DeviceSettingParameters.Lighting.StaticColor6B, color => StaticColor6 = color);
        // The only handler typed as bool; all the others receive int.
        _sync.RegisterInboundHandler<bool>(DeviceSettingParameters.Lighting.IsManagedByIcueMurals, value => IsManagedByIcueMurals = value);
    }

    /// <summary>
    /// Maps an inbound enum id to the matching collection instance (so the ComboBox highlights
    /// the right row) or a fresh instance for ids the collection doesn't hold.
    /// </summary>
    private static EnumViewModel<T> ResolveEnum<T>(ObservableCollection<EnumViewModel<T>> collection, T value) where T : struct, Enum
        => collection.FirstOrDefault(item => EnumViewModel<T>.ValueComparer(item, value)) ?? new EnumViewModel<T>(value);

    /// <summary>
    /// Alpha is always 255, and each channel comes from the sync's current stored value. The (byte)
    /// cast keeps the low eight bits in the default unchecked context, so 300 becomes 44. Without a
    /// sync, the result is opaque black.
    /// </summary>
    private Color ReadColor(DeviceSettingParameter<int> r, DeviceSettingParameter<int> g, DeviceSettingParameter<int> b)
        => Color.FromArgb(255,
            (byte)(_sync?.GetDeviceProperty<int>(r) ?? 0),
            (byte)(_sync?.GetDeviceProperty<int>(g) ?? 0),
            (byte)(_sync?.GetDeviceProperty<int>(b) ?? 0));

    /// <summary>
    /// Sends three separate writes in the order R, G, B; the alpha channel is never sent.
    /// </summary>
    private void WriteColor(DeviceSettingParameter<int> r, DeviceSettingParameter<int> g, DeviceSettingParameter<int> b, Color value)
    {
        // Each channel is widened to int, giving values from 0 to 255, to match the int parameters
        // that ReadColor reads back.
        _sync?.SetDevicePropertySafe(r, (int)value.R);
        _sync?.SetDevicePropertySafe(g, (int)value.G);
        _sync?.SetDevicePropertySafe(b, (int)value.B);
    }

    /// <summary>
    /// The enum is sent as its numeric value; the inbound handler on the SelectedEffect parameter
    /// turns that number back into an enum.
    /// </summary>
    partial void OnSelectedEffectChanged(LightingEffect value) => _sync?.SetDevicePropertySafe(DeviceSettingParameters.Lighting.SelectedEffect, (int)value);

    /// <summary>
    /// Runs for user picks and for values from the device alike, whenever the instance differs from
    /// the previous one.
    /// </summary>
    partial void OnSelectedHorizonSpeedChanged(LightingSpeedViewModel value) => _sync?.SetDevicePropertySafe<LightingSpeed>(DeviceSettingParameters.Lighting.HorizonSpeed, value);

    /// <summary>
    /// Like the index, the direction goes out as a raw int.
    /// </summary>
    partial void OnSelectedHorizonDirectionChanged(LightingDirection value) => _sync?.SetDevicePropertySafe(DeviceSettingParameters.Lighting.HorizonDirection, (int)value);

    /// <summary>
    /// Only a color that differs from the current one reaches this hook, and then all three
    /// channels are written, even those that did not change.
    /// </summary>
    partial void OnWatercolorColor1Changed(Color value) => WriteColor(DeviceSettingParameters.Lighting.WatercolorColor1R, DeviceSettingParameters.Lighting.WatercolorColor1G, DeviceSettingParameters.Lighting.WatercolorColor1B, value);

    partial void OnWatercolorColor2Changed(Color value) => WriteColor(DeviceSettingParameters.Lighting.WatercolorColor2R, DeviceSettingParameters.Lighting.WatercolorColor2G, DeviceSettingParameters.Lighting.WatercolorColor2B, value);

    /// <summary>
    /// Writes the mode first, then raises the hint, because WatercolorOverlayColorModeHint is
    /// computed and has no notification of its own.
    /// </summary>
    partial void OnSelectedWatercolorOverlayColorModeChanged(LightingColorModeViewModel value)
    {
        _sync?.SetDevicePropertySafe<LightingColorMode>(DeviceSettingParameters.Lighting.WatercolorOverlayColorMode, value);
        // Without this call the hint text would keep showing the previous mode.
        OnPropertyChanged(nameof(WatercolorOverlayColorModeHint));
    }

    /// <summary>
    /// This writes only the Watercolor speed parameter.
    /// </summary>
    partial void OnSelectedWatercolorSpeedChanged(LightingSpeedViewModel value) => _sync?.SetDevicePropertySafe<LightingSpeed>(DeviceSettingParameters.Lighting.WatercolorSpeed, value);

    partial void OnColorShiftColor1Changed(Color value) => WriteColor(DeviceSettingParameters.Lighting.ColorShiftColor1R, DeviceSettingParameters.Lighting.ColorShiftColor1G, DeviceSettingParameters.Lighting.ColorShiftColor1B, value);

    partial void OnColorShiftColor2Changed(Color value) => WriteColor(DeviceSettingParameters.Lighting.ColorShiftColor2R, DeviceSettingParameters.Lighting.ColorShiftColor2G, DeviceSettingParameters.Lighting.ColorShiftColor2B, value);

    /// <summary>
    /// Same order as the Watercolor mode hook: write the mode, then refresh the computed hint.
    /// </summary>
    partial void OnSelectedColorShiftColorModeChanged(LightingColorModeViewModel value)
    {
        _sync?.SetDevicePropertySafe<LightingColorMode>(DeviceSettingParameters.Lighting.ColorShiftColorMode, value);
        OnPropertyChanged(nameof(ColorShiftColorModeHint));
    }

    partial void OnSelectedColorShiftSpeedChanged(LightingSpeedViewModel value) => _sync?.SetDevicePropertySafe<LightingSpeed>(DeviceSettingParameters.Lighting.ColorShiftSpeed, value);

    partial void OnColorPulseColor1Changed(Color value) => WriteColor(DeviceSettingParameters.Lighting.ColorPulseColor1R, DeviceSettingParameters.Lighting.ColorPulseColor1G, DeviceSettingParameters.Lighting.ColorPulseColor1B, value);

    partial void OnColorPulseColor2Changed(Color value) => WriteColor(DeviceSettingParameters.Lighting.ColorPulseColor2R, DeviceSettingParameters.Lighting.ColorPulseColor2G, DeviceSettingParameters.Lighting.ColorPulseColor2B, value);

    /// <summary>
    /// The ColorPulse mode hook follows the same pattern: write, then refresh
    /// ColorPulseColorModeHint.
    /// </summary>
    partial void OnSelectedColorPulseColorModeChanged(LightingColorModeViewModel value)
    {
        _sync?.SetDevicePropertySafe<LightingColorMode>(DeviceSettingParameters.Lighting.ColorPulseColorMode, value);
        OnPropertyChanged(nameof(ColorPulseColorModeHint));
    }

    partial void OnSelectedColorPulseSpeedChanged(LightingSpeedViewModel value) => _sync?.SetDevicePropertySafe<LightingSpeed>(DeviceSettingParameters.Lighting.ColorPulseSpeed, value);

    partial void OnSelectedRainbowSpeedChanged(LightingSpeedViewModel value) => _sync?.SetDevicePropertySafe<LightingSpeed>(DeviceSettingParameters.Lighting.RainbowSpeed, value);

    /// <summary>
    /// The six IsStaticPreset…Selected properties are computed from this index, so all of them are
    /// re-raised to uncheck the old toggle and check the new one.
    /// </summary>
    partial void OnStaticSelectedPresetChanged(int value)
    {
        // Written before the toggles refresh; the int goes out unchanged, with no range check.
        _sync?.SetDevicePropertySafe(DeviceSettingParameters.Lighting.StaticSelectedPreset, value);
        OnPropertyChanged(nameof(IsStaticPreset1Selected));
        OnPropertyChanged(nameof(IsStaticPreset2Selected));
        OnPropertyChanged(nameof(IsStaticPreset3Selected));
        OnPropertyChanged(nameof(IsStaticPreset4Selected));
        OnPropertyChanged(nameof(IsStaticPreset5Selected));
        OnPropertyChanged(nameof(IsStaticPreset6Selected));
    }

    /// <summary>
    /// The six static color hooks differ only in which parameter triplet they write.
    /// </summary>
    partial void OnStaticColor1Changed(Color value) => WriteColor(DeviceSettingParameters.Lighting.StaticColor1R, DeviceSettingParameters.Lighting.StaticColor1G, DeviceSettingParameters.Lighting.StaticColor1B, value);

    partial void OnStaticColor2Changed(Color value) => WriteColor(DeviceSettingParameters.Lighting.StaticColor2R, DeviceSettingParameters.Lighting.StaticColor2G, DeviceSettingParameters.Lighting.StaticColor2B, value);

    partial void OnStaticColor3Changed(Color value) => WriteColor(DeviceSettingParameters.Lighting.StaticColor3R, DeviceSettingParameters.Lighting.StaticColor3G, DeviceSettingParameters.Lighting.StaticColor3B, value);

    partial void OnStaticColor4Changed(Color value) => WriteColor(DeviceSettingParameters.Lighting.StaticColor4R, DeviceSettingParameters.Lighting.StaticColor4G, DeviceSettingParameters.Lighting.StaticColor4B, value);

    partial void OnStaticColor5Changed(Color value) => WriteColor(DeviceSettingParameters.Lighting.StaticColor5R, DeviceSettingParameters.Lighting.StaticColor5G, DeviceSettingParameters.Lighting.StaticColor5B, value);

    partial void OnStaticColor6Changed(Color value) => WriteColor(DeviceSettingParameters.Lighting.StaticColor6R, DeviceSettingParameters.Lighting.StaticColor6G, DeviceSettingParameters.Lighting.StaticColor6B, value);

    /// <summary>Helper to register R/G/B together</summary>
    private void RegisterColorInboundHandlers(
        DeviceSettingParameter<int> r,
        DeviceSettingParameter<int> g,
        DeviceSettingParameter<int> b,
        Action<Color> setter)
    {
        // Each handler ignores the single value it receives and rereads all three channels through
        // ReadColor. It relies on GetDeviceProperty already returning the channel that just
        // arrived. During a full sync the setter can run up to three times. Example: R arrives as
        // 10 before G and B, so the first rebuilt color is (10, old G, old B).
        _sync!.RegisterInboundHandler<int>(r, _ => setter(ReadColor(r, g, b)));
        _sync!.RegisterInboundHandler<int>(g, _ => setter(ReadColor(r, g, b)));
        _sync!.RegisterInboundHandler<int>(b, _ => setter(ReadColor(r, g, b)));
    }
    /// <summary>Helper for color mode hint</summary>
    private static string GetColorModeHint(LightingColorMode? mode)
        => mode == LightingColorMode.Alternating
            ? LocalizedString.Get("ObvotoDevice_Lighting_AlternatingColorsHint")
            : LocalizedString.Get("ObvotoDevice_Lighting_RandomColorsHint");
}
