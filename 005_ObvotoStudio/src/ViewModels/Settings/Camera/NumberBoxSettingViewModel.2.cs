/*
 * Mirrors one numeric UVC camera property in the UI: it is built from a queried UI property,
 * pushes user edits to the device and brings the shown value back in line with what the device
 * reports. A change to Value starts a device write unless the change itself came from the model. A
 * generation counter, raised by each write or restore, lets only the newest operation apply the
 * device's value. A pending flag stops plain refreshes from overwriting an edit that is still
 * being written. WebSocket clients write through the same SetUiValueAsync call, and
 * TryCreateNumberBoxAsync builds an instance only for a property the device reports as supported.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.Core.Logger;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Devices;
using Obvoto.Studio.Common.Services.WebSocket.Devices;
using Obvoto.Studio.Models.VideoDevice;
using Obvoto.Studio.ViewModels.Settings.Camera.Base;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.ViewModels.Settings.Camera
{
    internal abstract partial class NumberBoxSettingViewModel : CameraSettingViewModel
    {
        /// <summary>
        /// Pause between a successful write and its read-back; if a newer write starts inside this
        /// window, the read-back returns without querying the device.
        /// </summary>
        private static readonly TimeSpan ValueReconciliationDelay = TimeSpan.FromMilliseconds(150);

        /// <summary>
        /// Task of the latest write or restore, handed out by SetValueFromUiAsync. After a
        /// successful write this task completes before the delayed reconciliation has run.
        /// </summary>
        private Task _pendingWrite = Task.CompletedTask;
        /// <summary>
        /// Raised by each write and restore. Reconciliations and refreshes carrying an older number
        /// leave Value untouched.
        /// </summary>
        private int _valueWriteGeneration;
        /// <summary>
        /// Set when a write starts and cleared when the newest generation's reconciliation ends;
        /// while it is set, the parameterless refresh updates only the enabled state.
        /// </summary>
        private bool _isValueWritePending;

        protected NumberBoxSettingViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, CameraUiProperty uiProperty, IAudioVideoState audioVideoState)
            : base(model, dispatcher, audioVideoState)
        {
            ApplyDeviceEnabled(uiProperty.IsEnabled);
            // Math.Round uses banker's rounding by default, so a RangeMin of 2.5 becomes 2 while
            // 2.6 becomes 3.
            this.MinValue = (int)Math.Round(uiProperty.RangeMin);
            this.MaxValue = (int)Math.Round(uiProperty.RangeMax);
            this.DefaultValue = uiProperty.DefaultValue;
            this.UvcPropertyId = uiProperty.PropertyId;
            this.UiUnit = uiProperty.Unit;
            this.ValueFormatter = new CameraUnitNumberFormatter(this.UiUnit);
            // The value is assigned inside ApplyFromModel so that OnValueChanged sees
            // IsApplyingFromModel and does not write the initial value back to the device.
            this.ApplyFromModel(() => this.Value = (int)Math.Round(uiProperty.Value));
        }

        public CameraUnitNumberFormatter ValueFormatter { get; private set; }

        public int MinValue { get; private set; }

        public int MaxValue { get; private set; }

        public double DefaultValue { get; private set; }

        public CAMERA_UI_UNIT UiUnit { get; private set; }

        public override string ValuePropertyName => nameof(Value);

        public override IWebSocketProperty CreateWebSocketProperty(string localizedName)
        {
            // The value, read-only state and range are passed as lambdas, so each WebSocket read
            // sees current values; the range is MinValue to MaxValue in steps of 1.
            return new WebSocketProperty<int>(
                PropertyId,
                localizedName,
                () => Value,
                SetWebSocketValueAsync,
                () => IsReadOnly,
                () => WebSocketValueInfo.Range(MinValue, MaxValue, Step: 1, Unit: WebSocketUnitTag(UiUnit)),
                null);
        }

        /// <summary>
        /// A failed write reaches the WebSocket caller as an exception. After a success the refresh
        /// applies the device's value unless a UI write is still pending.
        /// </summary>
        private async Task SetWebSocketValueAsync(int value)
        {
            var success = await SetUiValueAsync(UvcPropertyId, value);
            if (!success)
            {
                throw new DeviceInvalidStateException($"The camera property '{PropertyId}' could not be set.");
            }

            await RefreshFromDeviceAsync();
        }

        [ObservableProperty]
        public partial int Value { get; set; }

        protected override CAMERA_UVC_PROPERTY_ID UvcPropertyId { get; }

        /// <summary>
        /// The generated setter raises no change when the value is unchanged, so in that case the
        /// returned task belongs to the previous write.
        /// </summary>
        internal Task SetValueFromUiAsync(int value)
        {
            this.Value = value;
            return this._pendingWrite;
        }

        // Issues the device write without awaiting it. The generation counter keeps only the newest
        // write reconciling against the device, so the applied value converges on the last change.
        partial void OnValueChanged(int value)
        {
            if (IsApplyingFromModel)
            {
                return;
            }

            this._pendingWrite = this.WriteValueAsync(value);
        }

        private Task WriteValueAsync(int value)
        {
            // For example, with generation 3 in flight this write becomes 4, and write 3's
            // reconciliation will then return without touching Value.
            var generation = ++this._valueWriteGeneration;
            this._isValueWritePending = true;

            return this.WriteValueAsync(value, generation);
        }

        private async Task WriteValueAsync(int value, int generation)
        {
            var success = await SetUiValueAsync(UvcPropertyId, value);
            if (!success)
            {
                // A failed write is read back at once, with the device's value applied, so the UI
                // reverts unless a newer write has already started.
                await ReconcileValueAsync(generation, delay: false, applyValue: true);
                return;
            }

            // Not awaited. With applyValue false the read-back refreshes only the enabled state,
            // keeps the user's number, and then clears the pending flag.
            _ = this.ReconcileValueAsync(generation, delay: true, applyValue: false);
        }

        private async Task ReconcileValueAsync(int generation, bool delay, bool applyValue)
        {
            if (delay)
            {
                await Task.Delay(ValueReconciliationDelay);
            }

            // A newer write has taken over, and its own reconciliation will clear the pending
            // flag.
            if (generation != this._valueWriteGeneration)
            {
                return;
            }

            try
            {
                await this.RefreshFromDeviceAsync(generation, applyValue);
            }
            finally
            {
                // Runs even if the refresh throws; only the newest generation may clear the flag,
                // so an older one cannot unblock a newer pending write.
                if (generation == this._valueWriteGeneration)
                {
                    this._isValueWritePending = false;
                }
            }
        }

        protected override Task RefreshFromDeviceAsync()
        {
            var generation = this._valueWriteGeneration;
            var applyValue = !this._isValueWritePending;

            return this.RefreshFromDeviceAsync(generation, applyValue);
        }

        internal Task RefreshFromDeviceForOwnerAsync()
        {
            return this.RefreshFromDeviceAsync();
        }

        private async Task RefreshFromDeviceAsync(int generation, bool applyValue)
        {
            var uiProperty = await Model.Camera_GetUVCPropertyUIAsync(UvcPropertyId);
            // A null or unsupported result leaves both the enabled state and Value unchanged.
            if (uiProperty is not { IsSupported: true })
            {
                return;
            }

            this.ApplyDeviceEnabled(uiProperty.IsEnabled);

            // The generation is checked again because a write may have started while the device
            // query was awaited.
            if (applyValue && generation == this._valueWriteGeneration)
            {
                this.ApplyFromModel(() => this.Value = (int)Math.Round(uiProperty.Value));
            }
        }

        internal override async Task RestoreDefaultsAsync()
        {
            var current = await Model.Camera_GetUVCPropertyUIAsync(UvcPropertyId);
            if (current is not { IsSupported: true })
            {
                return;
            }

            // A restore counts as a write, so it supersedes any reconciliation still in flight.
            var generation = ++this._valueWriteGeneration;
            this._isValueWritePending = true;

            // The result is ignored: the reconciliation that follows applies whatever the device
            // now reports, whether or not the write succeeded.
            await SetUiValueAsync(UvcPropertyId, current.DefaultValue);
            this._pendingWrite = this.ReconcileValueAsync(generation, delay: false, applyValue: true);
            await this._pendingWrite;
        }

        protected static async Task<T?> TryCreateNumberBoxAsync<T>(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState audioVideoState, CAMERA_UVC_PROPERTY_ID propertyId, Func<IVideoDeviceModel, IDispatcherQueueWrapper, CameraUiProperty, IAudioVideoState, T> factory, CameraUiProperty? testProperty = null)
            where T : NumberBoxSettingViewModel
        {
            // A supplied testProperty skips the device query entirely.
            CameraUiProperty? property = testProperty ?? await model.Camera_GetUVCPropertyUIAsync(propertyId);
            var logger = Log.LoggerFactory.CreateLogger<T>();

            if (property is not { IsSupported: true })
            {
                logger.LogDebug(
                    "{PropertyId} unavailable on {Device}: {Reason}",
                    propertyId, model.Info?.Name, property is null ? "query returned null" : "reported as not supported");
                // Null tells the caller that no view model was made for this property.
                return null;
            }

            logger.LogDebug("{PropertyId} available on {Device}: value {Value}", propertyId, model.Info?.Name, property.Value);
            return factory(model, dispatcher, property, audioVideoState);
        }
    }
}
