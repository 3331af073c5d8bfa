// C# side of the native EWLWApi library: an enum of the native audio engine, which is not part of
// this source. Only the members that Wave Link uses are declared; their values are the ones the
// engine's device settings take (DeviceSettingParameters.DefaultParameterValues: USB outputs
// source 2, hardware outputs source 3).

/// <summary>
/// The engine's software devices that an MK2 device's outputs can take their signal from.
/// </summary>
public enum EWLW_SW_DEVICE_NAME
{
    EWLW_SW_DEVICE_USB = 2,
    EWLW_SW_DEVICE_G2 = 3,
}
