/*
 * Provides three relay commands, each opening the plugin window for one built-in effect of a
 * device input. Each command takes the first configuration in the input model's plugin list whose
 * filter config ID contains a fixed effect name. If one matches, it asks the plugin host service
 * to open that plugin's window at the given point; otherwise it does nothing.
 */
using CommunityToolkit.Mvvm.Input;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;
using Windows.Graphics;

namespace Obvoto.WaveLink.ViewModels.ObvotoDevice;

public partial class ObvotoDeviceDspEffectSettingsHelper
{
    private readonly IAudioInputModel _obvotoDeviceInputModel;
    private readonly IAudioPluginHostService _audioPluginHostService;

    public ObvotoDeviceDspEffectSettingsHelper(
        IAudioInputModel obvotoDeviceInputModel,
        IAudioPluginHostService audioPluginHostService)
    {
        _obvotoDeviceInputModel = obvotoDeviceInputModel;
        _audioPluginHostService = audioPluginHostService;
    }

    /// <summary>
    /// The toolkit's source generator builds an ExpanderSettingsCommand property from this private
    /// method, which is why the class is partial.
    /// </summary>
    [RelayCommand]
    private void ExpanderSettings(PointInt32 mainWindowCenterDpiScaled)
    {
        ShowDefaultEffectWindow("WaveExpander", mainWindowCenterDpiScaled);
    }

    [RelayCommand]
    private void CompressorSettings(PointInt32 mainWindowCenterDpiScaled)
    {
        ShowDefaultEffectWindow("WaveCompressor", mainWindowCenterDpiScaled);
    }

    [RelayCommand]
    private void FourBandEqualizerSettings(PointInt32 mainWindowCenterDpiScaled)
    {
        ShowDefaultEffectWindow("WaveEQ", mainWindowCenterDpiScaled);
    }

    private void ShowDefaultEffectWindow(string defaultEffectName, PointInt32 mainWindowCenterDpiScaled)
    {
        // Matching is by substring, so when several IDs contain the name, the list order decides
        // which configuration opens.
        var filterConfig = _obvotoDeviceInputModel.AllAudioPluginConfigurations.FirstOrDefault(filterConfig =>
            filterConfig.GetFilterConfigID().Contains(defaultEffectName));

        if (filterConfig != null)
        {
            _audioPluginHostService.OpenPluginWindow(_obvotoDeviceInputModel, filterConfig.GetFilterConfigID(),
                mainWindowCenterDpiScaled);
        }
    }
}
