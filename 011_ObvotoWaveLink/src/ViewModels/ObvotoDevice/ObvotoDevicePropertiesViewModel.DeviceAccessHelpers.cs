using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Services;
using Windows.UI;
using Obvoto.WaveLink.AppLogic.Definitions;
using Microsoft.Extensions.Logging;
using Windows.Foundation.Collections;
using WinRT;

namespace Obvoto.WaveLink.ViewModels.ObvotoDevice
{
    public partial class ObvotoDevicePropertiesViewModel : ObservableObject, IDisposable
    {


        #region Device Properties and Methods

        // UpdatePropertyFromDevice passes the untyped parameter it has matched against a typed one.
        private T GetDeviceProperty<T>(DeviceSettingParameter deviceSettingParameter) where T : struct
        {
            return _deviceSupportService.GetDeviceSettingsParameterByInputId(ObvotoDeviceID, (DeviceSettingParameter<T>)deviceSettingParameter);
        }

        // Writes a device property, unless the change is currently being applied from the device
        // (_isUpdatingFromDevice), which would otherwise echo the value back.
        private void SetDevicePropertySafe<T>(DeviceSettingParameter<T> deviceSettingParameter, T value) where T : struct
        {
            if (!_isUpdatingFromDevice)
            {
                _logger.LogDebug("[DeviceSync] UI SET {Parameter}={Value} on {InputId}", deviceSettingParameter.Name, value, ObvotoDeviceID.Id);
                // Recorded before the write so the device's own echo of this value can be told
                // apart from a genuine hardware change.
                MarkChangedByUI(deviceSettingParameter, value);
                _deviceSupportService.SetDeviceSettingsParameterByInputId(ObvotoDeviceID, deviceSettingParameter, value);
            }
            else
            {
                _logger.LogDebug("[DeviceSync] BLOCKED UI SET for {Parameter}={Value} on {InputId} (_isUpdatingFromDevice=true)", deviceSettingParameter.Name, value, ObvotoDeviceID.Id);
            }
        }

        private void SetDevicePropertySafe<T>(DeviceSettingParameter<int> deviceSettingParameter, EnumViewModel<T> value) where T : struct, Enum
        {
            if (!_isUpdatingFromDevice)
            {
                _logger.LogDebug("[DeviceSync] UI SET {Parameter}={Value} on {InputId}", deviceSettingParameter.Name, value.Value, ObvotoDeviceID.Id);
                // Boxing to object is needed because a generic enum cannot be cast straight to
                // int. The device stores the enum's underlying number.
                int intValue = (int)(object)value.Value;
                MarkChangedByUI(deviceSettingParameter, intValue);
                _deviceSupportService.SetDeviceSettingsParameterByInputId(ObvotoDeviceID, deviceSettingParameter, intValue);
            }
            else
            {
                _logger.LogDebug("[DeviceSync] BLOCKED UI SET for {Parameter}={Value} on {InputId} (_isUpdatingFromDevice=true)", deviceSettingParameter.Name, value.Value, ObvotoDeviceID.Id);
            }
        }

        /// <summary>
        /// Reacts to hardware mute changes of the output device.
        /// Mirrors the mute state received from the hardware into the corresponding view-model property.
        /// </summary>
        private void OnObvotoHardwareOutputDeviceMuteChanged(object sender, bool e)
        {
            // Hardware events can arrive off the UI thread. The property is set on the dispatcher
            // queue, and the flag is only read and written there.
            _dispatcherQueueWrapper.TryEnqueue(() =>
            {
                // Raised before the assignment so any device write triggered by the IsOutputMuted
                // change is skipped by the Safe setters instead of being sent back to the
                // hardware.
                _isUpdatingFromDevice = true;
                try
                {
                    IsOutputMuted = e;
                }
                finally
                {
                    // Reset in finally so an exception in a change handler cannot leave UI writes
                    // blocked for good.
                    _isUpdatingFromDevice = false;
                }
            });
        }

        /// <summary>
        /// Reacts to hardware mute changes of the input device.
        /// Mirrors the mute state received from the hardware into the corresponding view-model property.
        /// </summary>
        private void OnObvotoHardwareInputDeviceMuteChanged(object sender, bool e)
        {
            _dispatcherQueueWrapper.TryEnqueue(() =>
            {
                // Same echo guard as the output mute handler, applied to IsInputMuted.
                _isUpdatingFromDevice = true;
                try
                {
                    IsInputMuted = e;
                }
                finally
                {
                    _isUpdatingFromDevice = false;
                }
            });
        }

        private float GetDefaultPluginParameter(string pluginName, string parameterID)
        {
            // The input is looked up again on every call rather than cached, so a removed input is
            // seen as missing.
            IAudioInputModel input = _audioMixerService.Inputs.FirstOrDefault(inp
                => inp.InputId == ObvotoDeviceInputModel.InputId);

            if (input is null)
            {
                // -1 is the sentinel for "input not found". Callers must not treat it as a real
                // parameter value.
                return -1.0f;
            }

            return _audioPluginHostService.GetDefaultPluginParameter(input, pluginName, parameterID);
        }

        private void SetDefaultPluginParameterSafe(string pluginName, string parameterID, float value)
        {
            // _isUpdatingFromDevice means the caller is applying an external change to the UI.
            // Writing that value back would echo the change, so skip in that case.
            if (!_isUpdatingFromDevice)
            {
                IAudioInputModel input = _audioMixerService.Inputs.FirstOrDefault(inp
                => inp.InputId == ObvotoDeviceInputModel.InputId);

                if (input is null)
                {
                    return;
                }

                _audioPluginHostService.SetDefaultPluginParameter(input, pluginName, parameterID, value);
            }

        }

        private bool GetDefaultPluginBypassState(string pluginName)
        {
            IAudioInputModel input = _audioMixerService.Inputs.FirstOrDefault(inp
                => inp.InputId == ObvotoDeviceInputModel.InputId);

            // Returns true when the device's input is not found.
            return input is null || _audioPluginHostService.GetDefaultPluginBypassState(input, pluginName);
        }

        private void SetDefaultPluginBypassStateSafe(string pluginName, bool bypass)
        {
            // Same check as above — skip the re-application when we're already reacting to an external
            // change so we don't bounce the bypass state back and forth.
            if (!_isUpdatingFromDevice)
            {
                IAudioInputModel input = _audioMixerService.Inputs.FirstOrDefault(inp
                => inp.InputId == ObvotoDeviceInputModel.InputId);

                if (input is null)
                {
                    return;
                }

                _audioPluginHostService.SetDefaultPluginBypassState(input, pluginName, bypass);
            }

        }
        #endregion

        /// <summary>
        /// Encodes lowcut settings into two bool values and writes them to the device.
        /// </summary>
        /// <param name="isEnabled">Whether the lowcut filter is enabled.</param>
        /// <param name="lowcutXlrValue">The lowcut xlr value.</param>
        private void SetLowcutXlrForDevice(bool isEnabled, LowcutXlrValues lowcutXlrValue)
        {
            (bool lowCut1On, bool lowCut2On) = LowcutXlrBandEncoding.Encode(isEnabled, lowcutXlrValue);

            // Both bands are written as one pair from the encoding. Writing only one would leave
            // the device in a combination the encoding did not produce.
            SetDevicePropertySafe(DeviceSettingParameters.Input.IsLowCut1On, lowCut1On);
            SetDevicePropertySafe(DeviceSettingParameters.Input.IsLowCut2On, lowCut2On);
        }

        /// <summary>
        /// Converts the direct monitor volume between view model and device format.
        /// </summary>
        private float ConvertDirectMonitorVolume(float value)
        {
            // Devices with an inverted PC mix take the value as is, all others get it inverted
            return WaveDeviceType.IsMicPcMixInverted() ? value : 1.0f - value;
        }

        /// <summary>
        /// Converts a normalized value (0..1) to its 0…100 percent ViewModel representation.
        /// </summary>
        private int ConvertNormalizedToPercent(double value) => ChannelEffectScaling.NormalizedToPercent(value);

        /// <summary>
        /// Converts a percent ViewModel value (0…100) to its normalized device form (0.0…1.0).
        /// </summary>
        private double ConvertPercentToNormalized(int value) => ChannelEffectScaling.PercentToNormalized(value);

        private void StartListeningToLevelMeterUpdates()
        {
            IAudioInputModel input = ObvotoDeviceInputModel;
            // Must be paired with StopListeningToLevelMeterUpdates. Calling Start twice subscribes
            // twice and doubles the updates.
            input.LevelMeterUpdated += OnLevelMeterUpdate;
        }

        /// <summary>
        /// Stops listening to the LevelMeterUpdated event.
        /// </summary>
        private void StopListeningToLevelMeterUpdates()
        {
            IAudioInputModel input = ObvotoDeviceInputModel;
            input.LevelMeterUpdated -= OnLevelMeterUpdate;
        }

        private void OnLevelMeterUpdate(object? sender, AudioLevel e)
        {
            // Repeated samples don't trigger redundant redraws.
            if (e == _latestLevelmeterValue)
            {
                return;
            }

            _latestLevelmeterValue = e;
            // Request() gets the view to read _latestLevelmeterValue; the value is stored first so
            // the refresh sees it.
            _levelmeterNotification.Request();
        }

        private static uint GetWRGBFromColor(Color color)
        {
            // Calculate min and remainder per channel in a single pass
            byte w = Math.Min(color.R, Math.Min(color.G, color.B));

            // Each channel keeps only what exceeds the shared white part, so subtracting w never
            // goes below zero. Example: (200, 120, 80) gives w=80 and r,g,b = 120, 40, 0, packed
            // as 0x50782800.
            byte r = (byte)(color.R - w);
            byte g = (byte)(color.G - w);
            byte b = (byte)(color.B - w);

            // Layout is white in the top byte, then red, green, blue. The colour's alpha is
            // dropped, and at least one colour byte is always zero for values produced here.
            return ((uint)w << 24) | ((uint)r << 16) | ((uint)g << 8) | b;
        }

        private static Color GetColorFromWRGB(uint wrgb)
        {
            byte w = (byte)((wrgb >> 24) & 0xFF);
            byte r = (byte)((wrgb >> 16) & 0xFF);
            byte g = (byte)((wrgb >> 8) & 0xFF);
            byte b = (byte)(wrgb & 0xFF);

            // Reconstruct RGB by adding W to each color channel
            // Clamp each value to 255 max
            byte finalR = (byte)Math.Min(r + w, 255);
            byte finalG = (byte)Math.Min(g + w, 255);
            byte finalB = (byte)Math.Min(b + w, 255);

            // Alpha is always returned fully opaque, since the packed format carries none.
            return Color.FromArgb(255, finalR, finalG, finalB);
        }

    }
}
