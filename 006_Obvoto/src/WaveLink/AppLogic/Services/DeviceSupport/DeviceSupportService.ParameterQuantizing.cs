/*
 * Gives WaveDeviceParameterHandler, nested in DeviceSupportService, a way to quantize float
 * parameter values by handing them to the owning service together with the device's wave type and
 * input id. It also declares the handler interface, whose get and set methods carry values as
 * object.
 */
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Datatypes.Records;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Services.Configuration;
using System;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Web;

namespace Obvoto.WaveLink.AppLogic.Services.DeviceSupport
{
    internal partial class DeviceSupportService : IDeviceSupportService, IConfigurationChangeSource, IDisposable
    {
        private sealed partial class WaveDeviceParameterHandler : IDeviceParameterHandler
        {
            private object QuantizeFloatParameter(DeviceSettingParameter parameter, object value)
            {
                float quantizableValue;
                // Only boxed floats are quantized; any other type, including null, goes to default
                // and comes back unchanged.
                switch (value)
                {
                    case float floatValue:
                        quantizableValue = floatValue;
                        break;
                    default:
                        return value;
                }
                // Passing the wave device type and input id lets the owner quantize the same
                // parameter differently per device and input.
                return _owner.QuantizeValueForParameter(_hardwareInput.WaveDeviceType, parameter, quantizableValue, _inputId);
            }
        }

        /// <summary>
        /// Values are typed as object, so each handler must accept whatever boxed type a parameter
        /// uses.
        /// </summary>
        private interface IDeviceParameterHandler
        {
            object GetParameter(DeviceSettingParameter parameter);

            void SetParameter(DeviceSettingParameter parameter, object value);
        }
    }
}
