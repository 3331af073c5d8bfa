using Obvoto.WaveLink.AppLogic.Models.IODevices;

namespace Obvoto.WaveLink.AppLogic.Models.DeviceSettings;

/// <summary>
/// Contains parameter values for various device settings.
/// </summary>
public static class DeviceSettingsParameterValues
{
    /// <summary>
    /// A value of a mixer input's source post-DSP.
    /// </summary>
    public const int RoutingMixerInputsSourceSelect_PostDSP = 1;

    /// <summary>
    /// A value of a mixer input's source post-VST.
    /// </summary>
    public const int RoutingMixerInputsSourceSelect_PostVST = 2;
}
