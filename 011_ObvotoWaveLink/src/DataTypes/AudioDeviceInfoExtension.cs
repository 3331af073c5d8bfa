/*
 * Extension methods that turn audio device and input models into display values: device images and
 * friendly names. The two model-based ToDeviceImage overloads read the model's WaveDeviceType and
 * forward it to the enum overload, so all three share one image lookup.
 */
using Obvoto.WaveLink.AppLogic.Datatypes.Records;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.Helpers;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;

// ReSharper disable once CheckNamespace
namespace Obvoto.WaveLink.DataTypes;

internal static class AudioDeviceInfoExtension
{
    internal static Uri ToDeviceImage(this AudioDeviceInfo deviceInfo, DeviceImageSelector selector = null)
    {
        return ToDeviceImage(deviceInfo.WaveDeviceType, selector);
    }

    internal static Uri ToDeviceImage(this IMMAudioDeviceModel deviceModel, DeviceImageSelector selector = null)
    {
        return ToDeviceImage(deviceModel.WaveDeviceType, selector);
    }

    /// <summary>
    /// The optional selector is passed through unchanged, null included. The path from
    /// ResourceHelper is wrapped in a Uri, whose constructor throws if the path is null or not a
    /// valid URI.
    /// </summary>
    internal static Uri ToDeviceImage(this WaveDeviceType deviceType, DeviceImageSelector selector = null)
    {
        return new Uri(ResourceHelper.GetDeviceImagePathByWaveDeviceType(deviceType, selector));
    }

    internal static string ToFriendlyName(this IAudioInputModel audioInputModel)
    {
        // Eight fixed input ids map to fixed labels. Any other id falls back to the model's Name,
        // then its ToString() result, then "Unknown Input", so a null Name still yields text.
        return audioInputModel.InputId.Id switch
        {
            "PCM_OUT_00_V_00_SD1" => "System",
            "PCM_OUT_00_V_02_SD2" => "Music",
            "PCM_OUT_00_V_04_SD3" => "Browser",
            "PCM_OUT_00_V_06_SD4" => "Voice",
            "PCM_OUT_00_V_08_SD5" => "SFX",
            "PCM_OUT_00_V_10_SD6" => "Game",
            "PCM_OUT_00_V_12_SD7" => "Aux 1",
            "PCM_OUT_00_V_14_SD8" => "Aux 2",
            _ => audioInputModel.Name ?? audioInputModel.ToString() ?? "Unknown Input"
        };
    }
}
