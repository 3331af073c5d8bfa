using System.Collections.Generic;
using System.Collections.Immutable;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Datatypes.Extensions;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Services.Configuration;
using Obvoto.WaveLink.AppLogic.Services.Mocks;

namespace Obvoto.WaveLink.AppLogic.Services.DeviceSupport;

/// <summary>
/// Per-type classes implementing <see cref="IDeviceParameterHandler"/>.
/// </summary>
internal partial class DeviceSupportService
{
    // Presentation fake

    /// <summary>
    /// Writes presentation fakes' settings directly (no bridge round-trip). Triggering the
    /// AutoGain event cancels the running presentation AutoGain for the input. XLR Pro fakes
    /// propagate writes of shared parameters across their siblings.
    /// </summary>
    private sealed partial class PresentationFakeDeviceParameterHandler(
        DeviceSupportService owner,
        IPresentationFakeDeviceInput target) : IDeviceParameterHandler
    {
        public void SetParameter(DeviceSettingParameter parameter, object value)
        {
            // Cancelling AutoGain happens before the write, so the trigger value is still stored
            // or propagated afterwards like any other parameter.
            if (parameter == DeviceSettingParameters.Device.TriggerEvent &&
                value is int evt && (EWLW_DEVICE_EVENT)evt == EWLW_DEVICE_EVENT.EWLW_DEVICE_EVENT_CONFIGURATION_AUTO_GAIN)
            {
                owner._presentationFakeAutoGain.Cancel(target.InputId.Id);
            }

            if (target is PresentationFakeXlrProInputModel xlrPro)
            {
                var siblings = xlrPro.Siblings;
                // Shared parameters written on an XLR Pro fake with siblings go to every sibling
                // and skip the plain write below. This assumes the sibling list includes this
                // input itself, or the target is left unchanged.
                if (siblings is { Count: > 0 } && PresentationFakeXlrProInputModel.SharedParameters.Contains(parameter))
                {
                    foreach (var sibling in siblings)
                    {
                        Set(sibling, parameter, value);
                    }
                    return;
                }
            }

            Set(target, parameter, value);
        }

        private void Set(IPresentationFakeDeviceInput target, DeviceSettingParameter parameter, object value)
        {
            var deviceSettings = GetDeviceSettings(target);
            // Parameters the fake's settings do not support are ignored without raising an event,
            // which makes sibling propagation tolerant of uneven support.
            if (!deviceSettings.SupportedParameters.Contains(parameter)) return;
            // Writing a value equal to the current one is dropped, so no update event fires for
            // it. Equals also covers boxed values, where an int 3 matches a stored int 3.
            if (Equals(deviceSettings.GetParameter(parameter), value)) return;
            if (deviceSettings.SetParameter(parameter, value))
            {
                // The update is reported with source Hardware even though no bridge call happens,
                // so listeners handle fake and real devices alike.
                owner.WaveDeviceSettingsUpdated?.Invoke(owner, new WaveDeviceSettingUpdate(
                    target.InputId.Id,
                    parameter,
                    value,
                    WaveDeviceSettingSource.Hardware));
            }
        }
    }

    // Obvoto wave device

    /// <summary>
    /// Talks to a physical hardware device via the bridge.
    /// </summary>
    private sealed partial class WaveDeviceParameterHandler : IDeviceParameterHandler
    {
        private readonly DeviceSupportService _owner;
        private readonly AudioInputId _inputId;
        private readonly EWLW_DEVICE_HANDLE _deviceHandle;
        private readonly IObvotoHardwareAudioInputModel _hardwareInput;

        // Supported parameters of the device model, or of the catalog template for the device type
        // when the device model is not available.
        private readonly IReadOnlySet<DeviceSettingParameter> _supportedParameters;

        internal WaveDeviceParameterHandler(
            DeviceSupportService owner,
            AudioInputId inputId,
            EWLW_DEVICE_HANDLE deviceHandle,
            IObvotoHardwareAudioInputModel hardwareInput)
        {
            _owner = owner;
            _inputId = inputId;
            _deviceHandle = deviceHandle;
            _hardwareInput = hardwareInput;
            // The device model's settings come first. When the model is null, a fresh settings
            // object for the device type supplies the supported set, and that set is fixed for the
            // life of this handler.
            _supportedParameters = _hardwareInput.HardwareDevice.AudioDeviceModel?.DeviceSettings.SupportedParameters
                                   ?? _hardwareInput.WaveDeviceType.CreateDeviceSettings().SupportedParameters;
        }
    }
}
