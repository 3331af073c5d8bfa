using Obvoto.Studio.Common.Services.Statistics;
using System.Runtime.CompilerServices;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Devices;
using Obvoto.Studio.Common.Services.WebSocket.Devices;
using Obvoto.Studio.Models.VideoDevice;
using Obvoto.Studio.Ui.Converters;
using Microsoft.Extensions.Logging;
using WebSocketProp = Obvoto.Studio.Common.Services.WebSocket.Devices.WebSocketProperty<double>;
using WebSocketIndexProp = Obvoto.Studio.Common.Services.WebSocket.Devices.WebSocketProperty<int?>;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

/// <summary>
/// Base class for UVC sliders: min/max, step size, the value, and reading / writing it to
/// the device. The UVC property is taken from the UI description passed to the constructor.
/// </summary>
internal abstract partial class SliderSettingViewModel : CameraSettingViewModel
{
    protected SliderSettingViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, CameraUiProperty uiProperty, IYearlyStatisticsRecorder yearlyStatistics, IAudioVideoState? audioVideoState = null)
        : base(model, dispatcher, yearlyStatistics, audioVideoState)
    {
        UvcPropertyId = uiProperty.PropertyId;
        _requiresValueEnumeration = uiProperty.RequiresValueEnumeration;
        // Enablement is applied before any value is set, so the initial state reflects what the
        // device reports.
        ApplyDeviceEnabled(uiProperty.IsEnabled);

        UiUnit = uiProperty.Unit;
        SecondaryUnit = uiProperty.SecondaryUnit;
        SecondaryValue = uiProperty.SecondaryValue;

        _optionValues = uiProperty.IsOptionIndex ? uiProperty.OptionValues : null;
        _optionEnabled = uiProperty.IsOptionIndex ? uiProperty.OptionEnabled : null;
        // Labels are kept only when there is one per option value. That way a label index always
        // matches an option index.
        _optionLabels = (uiProperty.IsOptionIndex && uiProperty.OptionLabels.Count == uiProperty.OptionValues.Count)
            ? uiProperty.OptionLabels
            : null;
        if (_optionValues is { Count: > 0 } optionValues)
        {
            CameraUiDisplayValue display = CameraUiDisplayValue.From(uiProperty);
            MinValue = display.MinValue;
            // The maximum is the largest option value, not the option count.
            MaxValue = optionValues.Max();
            StepSize = 1;
            // A default index outside the option list falls back to MinValue.
            DefaultValue = uiProperty.DefaultOptionIndex >= 0 && uiProperty.DefaultOptionIndex < optionValues.Count
                ? optionValues[uiProperty.DefaultOptionIndex]
                : MinValue;
            InitializeSliderCoordinates(display.Value);
        }
        else
        {
            MinValue = uiProperty.RangeMin;
            MaxValue = uiProperty.RangeMax;
            DefaultValue = uiProperty.DefaultValue;
            if (NeedsReachableValues(uiProperty))
            {
                // Example: a span of 10 gives a step of 0.1, while a span of 255 gives 1.
                StepSize = Math.Max(StepForRange(MaxValue - MinValue), MinimumStepSize);
                InitializeSliderCoordinates(uiProperty.Value);
                // This call is not awaited. The slider starts on the range-derived step, and the
                // reachable values replace it when they arrive.
                _ = RefreshReachableValuesAsync();
            }
            else
            {
                _authoritativeStepSize = uiProperty.StepSize;
                StepSize = Math.Max(uiProperty.StepSize, MinimumStepSize);
                InitializeSliderCoordinates(uiProperty.Value);
            }
        }
    }

    public double MinValue { get; private set; }
    public double MaxValue { get; private set; }

    /// <summary>Increment used for fine adjustments. Defaults to a sensible fraction of the range.</summary>
    [ObservableProperty]
    public partial double StepSize { get; set; }

    /// <summary>The lower end of the control's rendered track.</summary>
    [ObservableProperty]
    public partial double SliderMinimum { get; set; }

    /// <summary>The upper end of the control's rendered track.</summary>
    [ObservableProperty]
    public partial double SliderMaximum { get; set; }

    /// <summary>The granularity of the control's rendered track.</summary>
    [ObservableProperty]
    public partial double SliderStepSize { get; set; }

    /// <summary>The value represented by the default detent in the control's rendered track.</summary>
    [ObservableProperty]
    public partial double SliderDefaultPosition { get; set; }

    /// <summary>The control's rendered value/position. Device values are applied asynchronously.</summary>
    [ObservableProperty]
    public partial double SliderPosition { get; set; }
    public double DefaultValue { get; private set; }

    /// <summary>The raw unit of the control's settable value.</summary>
    public CAMERA_UI_UNIT UiUnit { get; private set; }

    /// <summary>The unit shown to the user; equals <see cref="UiUnit"/> unless the value is scaled for display.</summary>
    public virtual CAMERA_UI_UNIT DisplayUnit => UiUnit;

    /// <remarks>
    /// Converts a raw value to the value shown in <see cref="DisplayUnit"/>; the base shows raw values.
    /// Override this method to add further scaling.
    /// </remarks>
    internal virtual double ToDisplayValue(double value) => value;

    protected virtual double FromDisplayValue(double displayValue) => displayValue;

    /// <summary>The secondary value's unit; <see cref="CAMERA_UI_UNIT.CAMERA_UI_UNIT_NONE"/> when absent.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasSecondaryValue))]
    public partial CAMERA_UI_UNIT SecondaryUnit { get; set; }

    /// <summary>
    /// The control's addressable secondary value in <see cref="SecondaryUnit"/>; zero when
    /// <see cref="SecondaryUnit"/> is generic.
    /// </summary>
    [ObservableProperty]
    public partial double SecondaryValue { get; set; }

    public bool HasSecondaryValue => SecondaryUnit != CAMERA_UI_UNIT.CAMERA_UI_UNIT_NONE;

    public override string ValuePropertyName => nameof(SliderValue);

    public override IWebSocketProperty CreateWebSocketProperty(string localizedName)
    {
        if (_optionValues is { Count: > 0 })
            return CreateOptionIndexWebSocketProperty(localizedName);
        if (_requiresValueEnumeration)
            return CreateReachableValueWebSocketProperty(localizedName);

        return new WebSocketProp(
            PropertyId,
            localizedName,
            getValue: () => ToWebSocketValue(SliderValue),
            setValue: SetWebSocketValueAsync,
            getReadOnly: () => IsReadOnly,
            getValueInfo: GetContinuousWebSocketValueInfo);
    }

    private Obvoto.Studio.Common.Services.WebSocket.Devices.WebSocketValueInfo GetContinuousWebSocketValueInfo() =>
        Obvoto.Studio.Common.Services.WebSocket.Devices.WebSocketValueInfo.Range(
            min: ToWebSocketValue(MinValue),
            max: ToWebSocketValue(MaxValue),
            stepSize: ToWebSocketValue(StepSize),
            unit: WebSocketUnitTag(UiUnit));

    // Percentages are exposed as 0..100 rather than the device's tenths-of-percent representation.
    private double ToWebSocketValue(double uiValue) =>
        UiUnit == CAMERA_UI_UNIT.CAMERA_UI_UNIT_PERCENT ? uiValue / 10.0 : uiValue;

    private double FromWebSocketValue(double webSocketValue) =>
        UiUnit == CAMERA_UI_UNIT.CAMERA_UI_UNIT_PERCENT ? webSocketValue * 10.0 : webSocketValue;

    private async Task SetWebSocketValueAsync(double value)
    {
        if (!await SetUiValueAsync(UvcPropertyId, FromWebSocketValue(value)))
            throw new DeviceInvalidStateException($"The camera property '{PropertyId}' could not be set.");
        await RefreshFromDeviceAsync();
    }

    private IWebSocketProperty CreateReachableValueWebSocketProperty(string localizedName) =>
        new Obvoto.Studio.Common.Services.WebSocket.Devices.WebSocketProperty<int?>(
            PropertyId,
            localizedName,
            getValue: () => GetReachableValueIndex() ?? -1,
            setValue: SetWebSocketReachableValueIndexAsync,
            getReadOnly: () => IsReadOnly,
            getValueInfo: GetReachableValueInfo);

    /// <summary>
    /// The indexed slider values when the control is discontinuous, otherwise its reachable
    /// values; <see langword="null"/> when none were enumerated.
    /// </summary>
    private IReadOnlyList<CameraUiReachableValue>? WebSocketIndexValues =>
        _indexedSliderValues ?? _reachableValues;

    private Obvoto.Studio.Common.Services.WebSocket.Devices.WebSocketValueInfo GetReachableValueInfo()
    {
        IReadOnlyList<CameraUiReachableValue>? values = WebSocketIndexValues;
        // With no enumerated values the control is described as a plain range.
        if (values is not { Count: > 0 })
            return GetContinuousWebSocketValueInfo();

        return Obvoto.Studio.Common.Services.WebSocket.Devices.WebSocketValueInfo.EnumValues(
            [.. values.Select((value, index) =>
                new Obvoto.Studio.Common.Services.WebSocket.Devices.WebSocketEnumValue(
                    index,
                    GetReachableDisplayName(value.Value)))]);
    }

    private int? GetReachableValueIndex()
    {
        IReadOnlyList<CameraUiReachableValue>? values = WebSocketIndexValues;
        // A null index is exposed to remote clients as -1.
        return values is { Count: > 0 }
            ? FindNearestValueIndex(values, SliderValue)
            : null;
    }

    private async Task SetWebSocketReachableValueIndexAsync(int? index)
    {
        if (index is null)
            throw new ArgumentNullException(nameof(index), "The requested camera value index cannot be null.");

        IReadOnlyList<CameraUiReachableValue>? values = WebSocketIndexValues;
        // The index is checked against the list in use when the request arrives. Either list can
        // be replaced by a later refresh.
        if (values is not { Count: > 0 } || index < 0 || index >= values.Count)
            throw new ArgumentOutOfRangeException(nameof(index), index, "The requested camera value index is not supported by this device.");
        if (!await SetUiValueAsync(UvcPropertyId, values[index.Value].Value))
            throw new DeviceInvalidStateException($"The camera property '{PropertyId}' could not be set.");
        await RefreshFromDeviceAsync();
    }

    /// <summary>The user-facing name for a discontinuous control's reachable value.</summary>
    protected virtual string GetReachableDisplayName(double value) =>
        SliderDisplayFormat.FormatForDisplay(this, value);

    private IWebSocketProperty CreateOptionIndexWebSocketProperty(string localizedName) =>
        new Obvoto.Studio.Common.Services.WebSocket.Devices.WebSocketProperty<int?>(
            PropertyId,
            localizedName,
            getValue: () => GetOptionIndex() ?? -1,
            setValue: SetWebSocketOptionIndexAsync,
            getReadOnly: () => IsReadOnly,
            getValueInfo: () => Obvoto.Studio.Common.Services.WebSocket.Devices.WebSocketValueInfo.EnumValues(
                [.. _optionValues!.Select((rawValue, index) =>
                    new Obvoto.Studio.Common.Services.WebSocket.Devices.WebSocketEnumValue(
                        index,
                        GetOptionDisplayName(index, rawValue)))]));

    private async Task SetWebSocketOptionIndexAsync(int? index)
    {
        if (index is null)
            throw new ArgumentNullException(nameof(index), "The requested camera option index cannot be null.");

        IReadOnlyList<int>? values = _optionValues;
        if (values is not { Count: > 0 } || index < 0 || index >= values.Count)
            throw new ArgumentOutOfRangeException(nameof(index), index, "The requested camera option index is not supported by this device.");
        // Disabled options are refused for remote clients, just as they are reverted in the UI.
        if (!IsOptionEnabled(index.Value))
            throw new InvalidOperationException("The requested camera option index is currently unavailable.");
        if (!await SetUiValueAsync(UvcPropertyId, index.Value))
            throw new DeviceInvalidStateException($"The camera property '{PropertyId}' could not be set.");
        await RefreshFromDeviceAsync();
    }

    /// <summary>
    /// RawToIndex returns a whole number whenever options exist, so the cast does not lose
    /// anything.
    /// </summary>
    private int? GetOptionIndex() => (int)RawToIndex(SliderValue);

    private void SetOptionIndex(int index)
    {
        IReadOnlyList<int>? values = _optionValues;
        if (values is not { Count: > 0 } || index < 0 || index >= values.Count)
            throw new ArgumentOutOfRangeException(nameof(index), index, "The requested camera option index is not supported by this device.");
        SliderValue = values[index];
    }

    /// <summary>The user-facing label for one coded setting; the raw value is only a fallback.</summary>
    protected virtual string GetOptionDisplayName(int index, int rawValue)
    {
        IReadOnlyList<string>? labels = _optionLabels;
        // A blank label falls back to the raw value.
        return labels is { Count: > 0 } && !string.IsNullOrWhiteSpace(labels[index])
            ? labels[index]
            : rawValue.ToString();
    }

    protected override EGAVDeviceSupport.CAMERA_UVC_PROPERTY_ID UvcPropertyId { get; }

    /// <summary>
    /// The control's value; accepted changes made by the user are written to the device.
    /// </summary>
    [ObservableProperty]
    public partial double SliderValue { get; set; }

    partial void OnSliderPositionChanged(double value)
    {
        // Changes made under ApplyFromModel come from the model or device and must not be written
        // back.
        if (IsApplyingFromModel)
            return;

        if (_indexedSliderValues is { Count: > 0 } values)
        {
            double detent = Math.Clamp(Math.Round(value), 0, values.Count - 1);
            // The track can report fractional positions. Writing back the rounded detent re-enters
            // this handler with a whole index; positions outside the list clamp to its ends.
            if (detent != value)
            {
                SliderPosition = detent;
                return;
            }
        }

        SliderValue = ValueForSliderPosition(value);
    }

    partial void OnSliderValueChanged(double oldValue, double newValue)
    {
        if (IsApplyingFromModel)
            return;

        // A disabled option is rejected without writing anything. Both the value and the position
        // are restored to the previous value under ApplyFromModel, so this handler does not run
        // again.
        if (_optionValues is { Count: > 0 } && !IsOptionEnabled((int)RawToIndex(newValue)))
        {
            ApplyFromModel(() =>
            {
                SliderValue = oldValue;
                SliderPosition = PositionForSliderValue(oldValue);
            });
            return;
        }

        // Reassigning the snapped value re-enters this handler with a value already on a step. The
        // write then happens once, from that nested call.
        double snapped = SnapToStep(newValue);
        if (snapped != newValue)
        {
            SliderValue = snapped;
            return;
        }

        ApplyFromModel(() => SliderPosition = PositionForSliderValue(newValue));
        OnSliderValueUpdated(newValue);
    }

    private double SnapToStep(double value)
    {
        // On the enumerated path the authoritative step stays 0. Snapping is then skipped unless a
        // subclass sets a minimum step.
        double step = Math.Max(_authoritativeStepSize, MinimumStepSize);
        if (step <= 0)
            return value;

        // Example: MinValue 0, step 5, value 7.5 gives 1.5 steps, which rounds away from zero to
        // 2, so the result is 10. The result is then clamped to the range.
        double steps = Math.Round((value - MinValue) / step, MidpointRounding.AwayFromZero);
        return Math.Clamp(MinValue + steps * step, MinValue, MaxValue);
    }

    /// <summary>
    /// Converts a continuous slider coordinate into the value it represents.
    /// Continuous controls use the coordinate itself; discontinuous controls map each detent
    /// to its currently reachable value.
    /// </summary>
    internal double ValueForSliderPosition(double position)
    {
        if (_indexedSliderValues is not { Count: > 0 } values)
            return position;

        // The position is rounded and clamped, so any coordinate maps to an existing value.
        int index = (int)Math.Clamp(Math.Round(position), 0, values.Count - 1);
        return values[index].Value;
    }

    /// <summary>
    /// Converts a device or typed value into its detent coordinate. Continuous controls use the
    /// value itself; discontinuous controls resolve it to the nearest supported value first.
    /// </summary>
    private double PositionForSliderValue(double value)
    {
        if (_indexedSliderValues is not { Count: > 0 } values)
            return value;

        // A value between supported values resolves to the nearest detent.
        return FindNearestValueIndex(values, value);
    }

    /// <summary>
    /// Sets the initial track bounds, step, default detent, value and position without
    /// writing to the device.
    /// </summary>
    private void InitializeSliderCoordinates(double value)
    {
        ApplyFromModel(() =>
        {
            SliderMinimum = MinValue;
            SliderMaximum = MaxValue;
            SliderStepSize = StepSize;
            SliderDefaultPosition = DefaultValue;
            SliderValue = value;
            SliderPosition = value;
        });
        OnSliderCoordinatesChanged();
    }

    /// <summary>
    /// Hook for subclasses whose values follow the track's bounds or its value-to-position mapping;
    /// called whenever either changes.
    /// </summary>
    protected virtual void OnSliderCoordinatesChanged()
    {
    }

    /// <summary>
    /// Where a raw value falls along the rendered track: 0 at <see cref="SliderMinimum"/>, 1 at
    /// <see cref="SliderMaximum"/>, clamped to that span.
    /// </summary>
    protected double TrackFractionForValue(double value)
    {
        double span = SliderMaximum - SliderMinimum;
        return span > 0 ? Math.Clamp((PositionForSliderValue(value) - SliderMinimum) / span, 0, 1) : 0;
    }

    /// <summary>Hook for subclasses that need to react to the accepted slider value.</summary>
    protected virtual void OnSliderValueUpdated(double value) =>
        _pendingWrite = WriteValueAsync(value);

    /// <summary>
    /// Applies a value from the UI, through the same step snapping and coalesced-write path
    /// as a direct value change.
    /// </summary>
    internal Task SetValueFromUiAsync(double value)
    {
        // If the reachable value equals the current one, no change event fires. The task returned
        // is then the previous write, or a completed task.
        SliderValue = ToReachableValue(value);
        return _pendingWrite;
    }

    /// <summary>The value write initiated by the most recent accepted value change.</summary>
    internal Task WhenValueWrittenAsync() => _pendingWrite;

    /// <summary>Coerces a raw value to the closest stop the device can actually hold.</summary>
    private double ToReachableValue(double value)
    {
        // The value is clamped first, so a typed or stepped value outside the range maps to the
        // nearest end.
        value = Math.Clamp(value, MinValue, MaxValue);
        if (_optionValues is { Count: > 0 } values)
            return values[(int)RawToIndex(value)];
        if (_reachableValues is { Count: > 0 } reachable)
            return reachable[FindNearestValueIndex(reachable, value)].Value;
        return value;
    }

    [RelayCommand]
    private void ApplyTypedValue(string? text)
    {
        if (TryParseTypedValue(text, out double value))
            SliderValue = ToReachableValue(value);
    }

    protected virtual bool TryParseTypedValue(string? text, out double value)
    {
        if (!SliderDisplayFormat.TryParse(text, DisplayUnit, out double displayValue))
        {
            value = 0;
            return false;
        }

        value = FromDisplayValue(displayValue);
        return true;
    }

    [RelayCommand]
    private void StepValue(int steps)
    {
        if (_optionValues is { Count: > 0 } values)
        {
            int current = (int)RawToIndex(SliderValue);
            // Stepping past the first or last option stops at that end.
            int next = Math.Clamp(current + steps, 0, values.Count - 1);
            SliderValue = values[next];
            return;
        }

        if (_indexedSliderValues is { Count: > 0 } indexedValues)
        {
            int current = FindNearestValueIndex(indexedValues, SliderValue);
            // The nearest detent is used so that a value between detents still steps from the
            // closest one.
            int next = Math.Clamp(current + steps, 0, indexedValues.Count - 1);
            SliderValue = indexedValues[next].Value;
            return;
        }

        // On a continuous control a step moves by the track step and is then coerced to a
        // reachable value. The result is clamped to the range.
        SliderValue = ToReachableValue(SliderValue + steps * SliderStepSize);
    }

    /// <summary>Writes a value to the device without blocking the UI on the <c>SetUiValue</c> call.</summary>
    protected Task WriteValueAsync(double value)
    {
        // Each accepted write takes a new generation. Reconciliations started for older
        // generations see the mismatch and do nothing, so only the latest write's readback can
        // touch the slider.
        int generation = ++_valueWriteGeneration;
        _isValueWritePending = true;
        return WriteValueAsync(value, generation);
    }

    private async Task WriteValueAsync(double value, int generation)
    {
        // For option controls the device is given the option's index, not its raw option value.
        // Example: with options [10, 20, 40], a slider value of 20 is written as 1.
        double raw = _optionValues is { Count: > 0 } ? RawToIndex(value) : value;
        if (!await SetUiValueAsync(UvcPropertyId, raw))
        {
            // On a failed write, the device is read back at once and its value is applied. The
            // slider then shows what the camera actually holds.
            await ReconcileValueAsync(generation, delay: false, applyPrimaryValue: true);
            return;
        }

        // After a short delay, read back the device state without overriding the value just
        // written; a later write supersedes this refresh.
        _ = ReconcileValueAsync(generation, delay: true, applyPrimaryValue: false);
    }

    private async Task ReconcileValueAsync(int generation, bool delay, bool applyPrimaryValue)
    {
        if (delay)
            await Task.Delay(ValueReconciliationDelay);
        if (generation != _valueWriteGeneration)
            return;

        try
        {
            await RefreshFromDeviceAsync(generation, applyPrimaryValue);
        }
        finally
        {
            // Only the newest generation clears the pending flag. An older reconciliation that
            // finishes late leaves it set for the write still in flight.
            if (generation == _valueWriteGeneration)
                _isValueWritePending = false;
        }
    }

    protected override Task RefreshFromDeviceAsync()
    {
        int generation = _valueWriteGeneration;
        // While a write is still pending, a refresh that is not tied to it must not overwrite the
        // value the user just chose. It still updates enablement, options and the secondary value.
        bool applyPrimaryValue = !_isValueWritePending;
        return RefreshFromDeviceAsync(generation, applyPrimaryValue);
    }

    /// <summary>
    /// Refreshes every property on an owning model, including secondary properties which are
    /// outside this slider's own settable value.
    /// </summary>
    internal Task RefreshFromDeviceForOwnerAsync() => RefreshFromDeviceAsync();

    private async Task RefreshFromDeviceAsync(int generation, bool applyPrimaryValue)
    {
        CameraUiProperty? uiProperty = await Model.Camera_GetUVCPropertyUIAsync(UvcPropertyId);
        // If the property is missing or unsupported, the refresh leaves all current state
        // unchanged.
        if (uiProperty is not { IsSupported: true })
            return;

        // Enablement and options can change after the initial control snapshot.
        ApplyDeviceEnabled(uiProperty.IsEnabled);
        // Option lists are replaced on every refresh. Index checks elsewhere therefore read the
        // current list.
        _optionValues = uiProperty.IsOptionIndex ? uiProperty.OptionValues : null;
        _optionEnabled = uiProperty.IsOptionIndex ? uiProperty.OptionEnabled : null;
        _optionLabels = (uiProperty.IsOptionIndex && uiProperty.OptionLabels.Count == uiProperty.OptionValues.Count)
            ? uiProperty.OptionLabels
            : null;
        double rawValue = CameraUiDisplayValue.From(uiProperty).Value;
        // The value is applied only if no newer write has started since this refresh began. A
        // stale readback cannot move the slider back.
        if (applyPrimaryValue && generation == _valueWriteGeneration)
        {
            ApplyFromModel(() =>
            {
                SliderValue = rawValue;
                SliderPosition = PositionForSliderValue(rawValue);
            });
        }
        SecondaryUnit = uiProperty.SecondaryUnit;
        SecondaryValue = uiProperty.SecondaryValue;
    }

    internal override async Task RestoreDefaultsAsync()
    {
        CameraUiProperty? uiProperty = await Model.Camera_GetUVCPropertyUIAsync(UvcPropertyId);
        if (uiProperty is not { IsSupported: true })
            return;

        // The default value is sent directly. The refresh that follows reads back whatever the
        // device holds.
        await SetUiValueAsync(UvcPropertyId, uiProperty.DefaultValue);
        await RefreshFromDeviceAsync();
    }

    /// <summary>
    /// Step size derived from the range: a fine tenth-of-a-unit step for spans under 20;
    /// otherwise one whole unit.
    /// </summary>
    private static double StepForRange(double span) => span >= 20 ? 1 : 0.1;

    /// <summary>
    /// The smallest step a subclass allows; derived steps are raised to at least this value.
    /// Defaults to zero so the device's own step applies.
    /// </summary>
    protected virtual double MinimumStepSize => 0;

    private readonly bool _requiresValueEnumeration;
    private int _valueWriteGeneration;
    private bool _isValueWritePending;
    private double _authoritativeStepSize;
    private IReadOnlyList<int>? _optionValues;
    private IReadOnlyList<string>? _optionLabels;
    private IReadOnlyList<bool>? _optionEnabled;
    private IReadOnlyList<CameraUiReachableValue>? _reachableValues;
    private IReadOnlyList<CameraUiReachableValue>? _indexedSliderValues;
    private static readonly TimeSpan ValueReconciliationDelay = TimeSpan.FromMilliseconds(150);
    private Task _pendingWrite = Task.CompletedTask;

    /// <summary>
    /// Whether the control's values must be enumerated rather than derived from a range: either
    /// enumeration is required, its reachable secondary values matter, or the SDK provided no
    /// usable step size at all.
    /// </summary>
    private static bool NeedsReachableValues(CameraUiProperty uiProperty) =>
        uiProperty.RequiresValueEnumeration || uiProperty.HasSecondaryValue || uiProperty.StepSize <= 0;

    private async Task RefreshReachableValuesAsync()
    {
        IReadOnlyList<CameraUiReachableValue>? values =
            await Model.Camera_GetUVCPropertyUIValuesAsync(UvcPropertyId);
        // With fewer than two values there is nothing to enumerate, and Count - 1 would be zero.
        // The range-derived step from the constructor stays in effect.
        if (values is not { Count: > 1 })
            return;

        _reachableValues = values;
        // The step spreads the range evenly over the reachable values. Example: a range of 0..100
        // with 5 values gives a step of 25. A subclass minimum step can raise it.
        StepSize = Math.Max((MaxValue - MinValue) / (values.Count - 1), MinimumStepSize);

        CameraUiReachableValue[] sortedValues = [.. values.OrderBy(value => value.Value)];
        // Detent mode, where the track runs over indices 0..n-1, is used only for unevenly spaced
        // values and only when no subclass minimum step applies. Evenly spaced values keep the
        // plain value track.
        if (MinimumStepSize <= 0 && !IsUniformlySpaced(sortedValues))
        {
            _indexedSliderValues = sortedValues;
            ApplyFromModel(() =>
            {
                SliderMinimum = 0;
                SliderMaximum = sortedValues.Length - 1;
                SliderStepSize = 1;
                SliderDefaultPosition = FindNearestValueIndex(sortedValues, DefaultValue);
                SliderPosition = FindNearestValueIndex(sortedValues, SliderValue);
            });
            OnSliderCoordinatesChanged();
        }
        else
        {
            SliderStepSize = StepSize;
        }
    }

    private static bool IsUniformlySpaced(IReadOnlyList<CameraUiReachableValue> values)
    {
        // Two or fewer values are always evenly spaced.
        if (values.Count < 3)
            return true;

        double step = values[1].Value - values[0].Value;
        // The tolerance scales with the step and is never based on less than 1. Example: a step of
        // 0.5 allows an error of 1e-9, and a step of 1000 allows 1e-6.
        double tolerance = Math.Max(Math.Abs(step), 1.0) * 1e-9;
        for (int index = 2; index < values.Count; index++)
        {
            if (Math.Abs(values[index].Value - values[index - 1].Value - step) > tolerance)
                return false;
        }

        return true;
    }

    private static int FindNearestValueIndex(IReadOnlyList<CameraUiReachableValue> values, double value)
    {
        int nearest = 0;
        double nearestDistance = double.MaxValue;
        for (int index = 0; index < values.Count; index++)
        {
            double distance = Math.Abs(values[index].Value - value);
            // A strict comparison keeps the first of two equally near values, so ties resolve to
            // the lower index.
            if (distance < nearestDistance)
            {
                nearestDistance = distance;
                nearest = index;
            }
        }

        return nearest;
    }

    /// <summary>
    /// The reachable secondary value paired with the reachable primary value nearest to
    /// <paramref name="rawValue"/>; <see langword="null"/> when there are no reachable values.
    /// </summary>
    internal double? FindReachableSecondaryValue(double rawValue)
    {
        if (!HasSecondaryValue || _reachableValues is not { Count: > 0 } values)
            return null;

        int nearest = 0;
        double nearestDistance = double.MaxValue;
        for (int index = 0; index < values.Count; index++)
        {
            double distance = Math.Abs(values[index].Value - rawValue);
            if (distance < nearestDistance)
            {
                nearestDistance = distance;
                nearest = index;
            }
        }

        return values[nearest].SecondaryValue;
    }

    /// <summary>
    /// The reachable primary value paired with the reachable secondary value nearest to
    /// <paramref name="secondaryValue"/>; <see langword="null"/> when there are no reachable
    /// values.
    /// </summary>
    protected double? FindReachableValueForSecondaryValue(double secondaryValue)
    {
        if (!HasSecondaryValue || _reachableValues is not { Count: > 0 } values)
            return null;

        int nearest = 0;
        double nearestDistance = double.MaxValue;
        for (int index = 0; index < values.Count; index++)
        {
            double distance = Math.Abs(values[index].SecondaryValue - secondaryValue);
            if (distance < nearestDistance)
            {
                nearestDistance = distance;
                nearest = index;
            }
        }

        return values[nearest].Value;
    }

    /// <summary>Returns the index of the option nearest to raw, or raw itself when there are no options.</summary>
    private double RawToIndex(double raw)
    {
        var values = _optionValues;
        if (values is not { Count: > 0 })
            return raw; // pass-through, same as the continuous path

        var bestIdx = 0;
        var best = double.MaxValue;
        for (var i = 0; i < values.Count; i++)
        {
            var distance = Math.Abs(values[i] - raw);
            if (distance < best) { best = distance; bestIdx = i; }
        }
        return bestIdx;
    }

    /// <summary>
    /// Whether an option can be selected. <paramref name="index"/> is a position in
    /// <see cref="CameraUiProperty.OptionValues"/>; an option beyond the device's enabled-state
    /// list is treated as enabled, and an option the device says is disabled cannot be selected.
    /// </summary>
    private bool IsOptionEnabled(int index) =>
        _optionEnabled is not { Count: > 0 } || index >= _optionEnabled.Count || _optionEnabled[index];

    /// <summary>
    /// Queries a UVC property's UI description and, when supported, constructs the view model
    /// with it; returns <see langword="null"/> if the property is absent or unsupported.
    /// </summary>
    /// <param name="model">The video device model.</param>
    /// <param name="dispatcher">The dispatcher queue wrapper.</param>
    /// <param name="yearlyStatistics">Records accepted setting changes.</param>
    /// <param name="propertyId">The UVC property to query.</param>
    /// <param name="factory">Constructs the view model from the queried UI description.</param>
    /// <param name="testProperty">When non-null, used directly instead of querying the device (test entry point).</param>
    protected static async Task<T?> TryCreateSliderAsync<T>(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        IYearlyStatisticsRecorder yearlyStatistics,
        IAudioVideoState? audioVideoState,
        CAMERA_UVC_PROPERTY_ID propertyId,
        Func<IVideoDeviceModel, IDispatcherQueueWrapper, CameraUiProperty, IYearlyStatisticsRecorder, IAudioVideoState?, T> factory,
        CameraUiProperty? testProperty = null)
        where T : SliderSettingViewModel
    {
        // A test property bypasses the device query entirely.
        var uiProperty = testProperty ?? await model.Camera_GetUVCPropertyUIAsync(propertyId);
        var logger = Obvoto.BaseClasses.Core.Logger.Log.LoggerFactory.CreateLogger<T>();
        if (uiProperty is not { IsSupported: true })
        {
            logger.LogDebug("{PropertyId} unavailable on {Device}: {Reason}",
                propertyId, model.Info?.Name, uiProperty is null ? "query returned null" : "reported as not supported");
            return null;
        }

        logger.LogDebug("{PropertyId} available on {Device}: value {Value}",
            propertyId, model.Info?.Name, uiProperty.Value);
        return factory(model, dispatcher, uiProperty, yearlyStatistics, audioVideoState);
    }
}
