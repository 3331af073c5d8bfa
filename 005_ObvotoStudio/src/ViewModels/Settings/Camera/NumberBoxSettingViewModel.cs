/*
 * Wraps one integer UVC camera property as a bindable setting that writes edits to the device and
 * then reconciles the shown value with what the device reports back. Edits from the UI and from
 * WebSocket clients both reach the device through SetUiValueAsync. A generation counter lets only
 * the newest write's read-back overwrite Value, and a pending flag keeps general refreshes from
 * replacing a value the device is still applying. OnValueChanged writes only when
 * IsApplyingFromModel is false, and device read-backs are assigned inside ApplyFromModel.
 * TryCreateNumberBoxAsync queries the property first and builds the view model only when the
 * device reports it as supported.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.ViewModels.Settings.Camera.Base;
using Obvoto.Studio.Models.VideoDevice;
using Obvoto.Studio.Common.Services.WebSocket.Devices;
using Obvoto.Studio.Common.Services.Devices;
using Obvoto.BaseClasses.Core.Logger;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

/// <summary>Shared setting row plus range, default-value, and formatter behavior for integer camera controls.</summary>
internal abstract partial class NumberBoxSettingViewModel : CameraSettingViewModel
{
    /// <summary>
    /// Wait before the read-back that follows a successful write, giving the device time to settle.
    /// </summary>
    private static readonly TimeSpan ValueReconciliationDelay = TimeSpan.FromMilliseconds(150);

    private Task _pendingWrite = Task.CompletedTask;
    /// <summary>
    /// Raised by each write or restore; a reconciliation holding an older number neither applies a
    /// value nor clears the pending flag. For example, writes of 10 then 20 get generations 1 and
    /// 2, so generation 1's delayed read-back returns early.
    /// </summary>
    private int _valueWriteGeneration;
    /// <summary>
    /// Set from the start of a write until that write's own reconciliation finishes; while set,
    /// RefreshFromDeviceAsync() updates only the enabled state and leaves Value alone.
    /// </summary>
    private bool _isValueWritePending;

    protected NumberBoxSettingViewModel(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        CameraUiProperty uiProperty,
        IYearlyStatisticsRecorder yearlyStatistics,
        IAudioVideoState audioVideoState)
        : base(model, dispatcher, yearlyStatistics, audioVideoState)
    {
        ApplyDeviceEnabled(uiProperty.IsEnabled);
        // Math.Round defaults to rounding half to even, so a range bound of 2.5 becomes 2 and 3.5
        // becomes 4.
        MinValue = (int)Math.Round(uiProperty.RangeMin);
        MaxValue = (int)Math.Round(uiProperty.RangeMax);
        DefaultValue = uiProperty.DefaultValue;
        UvcPropertyId = uiProperty.PropertyId;
        UiUnit = uiProperty.Unit;
        ValueFormatter = new CameraUnitNumberFormatter(UiUnit);
        // Assigned inside ApplyFromModel so that setting the initial value does not write it back
        // to the device.
        ApplyFromModel(() => Value = (int)Math.Round(uiProperty.Value));
    }

    public CameraUnitNumberFormatter ValueFormatter { get; private set; }

    public int MinValue { get; private set; }

    public int MaxValue { get; private set; }

    public double DefaultValue { get; private set; }

    public CAMERA_UI_UNIT UiUnit { get; private set; }

    public override string ValuePropertyName => nameof(Value);

    public override IWebSocketProperty CreateWebSocketProperty(string localizedName)
    {
        // The remote range uses a step of 1 between the rounded bounds.
        return new WebSocketProperty<int>(
            PropertyId,
            localizedName,
            () => Value,
            SetWebSocketValueAsync,
            () => IsReadOnly,
            () => WebSocketValueInfo.Range(MinValue, MaxValue, 1, WebSocketUnitTag(UiUnit)));
    }

    private async Task SetWebSocketValueAsync(int value)
    {
        var success = await SetUiValueAsync(UvcPropertyId, value);
        if (!success)
        {
            // Remote callers receive the failure as an exception rather than a false result.
            throw new DeviceInvalidStateException($"The camera property '{PropertyId}' could not be set.");
        }

        // The UI write may return before the device has applied the value. Reconcile once so
        // the app and remote clients see the same value.
        await RefreshFromDeviceAsync();
    }

    [ObservableProperty]
    public partial int Value { get; set; }

    partial void OnValueChanged(int value)
    {
        if (!IsApplyingFromModel)
        {
            // Kept so SetValueFromUiAsync can hand the write back to its caller.
            _pendingWrite = WriteValueAsync(value);
        }
    }

    protected override CAMERA_UVC_PROPERTY_ID UvcPropertyId { get; }

    /// <summary>
    /// If value equals the current Value, the generated setter raises no change, and the earlier
    /// _pendingWrite is returned. The returned task does not include the delayed reconciliation
    /// that follows a successful write.
    /// </summary>
    internal Task SetValueFromUiAsync(int value)
    {
        Value = value;
        return _pendingWrite;
    }

    private Task WriteValueAsync(int value)
    {
        var generation = ++_valueWriteGeneration;
        _isValueWritePending = true;
        return WriteValueAsync(value, generation);
    }

    private async Task WriteValueAsync(int value, int generation)
    {
        var success = await SetUiValueAsync(UvcPropertyId, value);
        // UI writes may return before hardware converges. Start one bounded reconciliation whether
        // the write succeeded or not; refresh once when it fails.
        if (!success)
        {
            // On failure, read back at once and apply, so Value returns to what the device
            // actually holds.
            await ReconcileValueAsync(generation, delay: false, applyValue: true);
            return;
        }

        // Not awaited; applyValue is false, so the user's value stays and only the enabled state
        // and pending flag are updated.
        _ = ReconcileValueAsync(generation, delay: true, applyValue: false);
    }

    private async Task ReconcileValueAsync(int generation, bool delay, bool applyValue)
    {
        try
        {
            // Give the device time to apply the value before asking for the read-back value,
            // without blocking the write result.
            if (delay)
            {
                await Task.Delay(ValueReconciliationDelay);
            }

            // A newer write started during the delay, so its own reconciliation takes over.
            if (generation != _valueWriteGeneration)
            {
                return;
            }

            await RefreshFromDeviceAsync(generation, applyValue);
        }
        finally
        {
            // An older reconciliation finishing late must not clear the flag set by a newer write.
            if (generation == _valueWriteGeneration)
            {
                _isValueWritePending = false;
            }
        }
    }

    protected override Task RefreshFromDeviceAsync()
    {
        return RefreshFromDeviceAsync(_valueWriteGeneration, applyValue: !_isValueWritePending);
    }

    internal Task RefreshFromDeviceForOwnerAsync()
    {
        return RefreshFromDeviceAsync();
    }

    private async Task RefreshFromDeviceAsync(int generation, bool applyValue)
    {
        var uiProperty = await Model.Camera_GetUVCPropertyUIAsync(UvcPropertyId);
        // A null or unsupported result leaves both enabled state and value unchanged.
        if (uiProperty is not { IsSupported: true })
        {
            return;
        }

        ApplyDeviceEnabled(uiProperty.IsEnabled);
        // Generation is checked again after the await, because a new write may have started while
        // the query was running.
        if (applyValue && generation == _valueWriteGeneration)
        {
            ApplyFromModel(() => Value = (int)Math.Round(uiProperty.Value));
        }
    }

    internal override async Task RestoreDefaultsAsync()
    {
        var uiProperty = await Model.Camera_GetUVCPropertyUIAsync(UvcPropertyId);
        if (uiProperty is not { IsSupported: true })
        {
            return;
        }

        // Bumping the generation discards any in-flight reconciliations; the write's result is
        // ignored, and the read-back is applied either way.
        var generation = ++_valueWriteGeneration;
        _isValueWritePending = true;
        await SetUiValueAsync(UvcPropertyId, uiProperty.DefaultValue);
        _pendingWrite = ReconcileValueAsync(generation, delay: false, applyValue: true);
        await _pendingWrite;
    }

    protected static async Task<T?> TryCreateNumberBoxAsync<T>(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        IYearlyStatisticsRecorder yearlyStatistics,
        IAudioVideoState audioVideoState,
        CAMERA_UVC_PROPERTY_ID propertyId,
        Func<IVideoDeviceModel, IDispatcherQueueWrapper, CameraUiProperty, IYearlyStatisticsRecorder, IAudioVideoState, T> factory,
        CameraUiProperty? testProperty = null) where T : NumberBoxSettingViewModel
    {
        // A supplied testProperty skips the device query.
        var uiProperty = testProperty ?? await model.Camera_GetUVCPropertyUIAsync(propertyId);
        var logger = Log.LoggerFactory.CreateLogger<T>();
        // Returns null for an unsupported property, so no view model is built for it.
        if (uiProperty is not { IsSupported: true })
        {
            logger.LogDebug("{PropertyId} unavailable on {Device}: {Reason}", propertyId, model.Info?.Name,
                uiProperty is null ? "query returned null" : "reported as not supported");
            return null;
        }

        logger.LogDebug("{PropertyId} available on {Device}: value {Value}", propertyId, model.Info?.Name, uiProperty.Value);
        return factory(model, dispatcher, uiProperty, yearlyStatistics, audioVideoState);
    }
}
