// C# side of the native EWLWApi library: an enum of the native audio engine, which is not part of
// this source. Only the member that Wave Link uses is declared; its value is the Auto Gain event
// that the device's TriggerEvent setting receives to end a running Auto Gain
// (WaveDeviceDefinitions.DeviceSettingParameterTriggerEvent.CancelAutoGainWizard).

/// <summary>
/// Events that the engine's devices take through their TriggerEvent setting.
/// </summary>
public enum EWLW_DEVICE_EVENT
{
    EWLW_DEVICE_EVENT_CONFIGURATION_AUTO_GAIN = 6,
}
