/*
 * Wraps a parent device view model for a single XLR Pro sub device. It picks an image from the
 * parent's sub type, keeps its own page UI state and raises click events that subscribers act on.
 */
using System;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.WaveLink.AppLogic.Models;

namespace Obvoto.WaveLink.ViewModels.ObvotoDevice;

public class ObvotoDeviceXLRProSubDeviceViewModel : ObservableObject
{
    public event EventHandler? SubDeviceSectionClicked;
    public event EventHandler? ParentDeviceClicked;

    public ObvotoDeviceViewModel ObvotoDeviceViewModel { get; init; }

    public string DeviceImagePath
    {
        get
        {
            // Mic1 and Mic2 share one image; None and any other sub type fall through to the
            // generic XLR Pro image.
            var imagePath = ObvotoDeviceViewModel.XLRProSubType switch
            {
                XLRProSubType.Mic1 or XLRProSubType.Mic2 => "ms-appx:///Assets/ObvotoWaveXlrProMic12.png",
                XLRProSubType.LineIn => "ms-appx:///Assets/ObvotoWaveXlrProLineIn.png",
                XLRProSubType.USBAux => "ms-appx:///Assets/ObvotoWaveXlrProUsbAux.png",
                _ => "ms-appx:///Assets/ObvotoWaveXlrPro.png"
            };
            return imagePath;
        }
    }

    /// <summary>
    /// A separate UI state instance from the parent's, so each sub device keeps its own page state.
    /// </summary>
    public ObvotoDevicePageUiStateViewModel ObvotoDevicePageUiStateViewModel { get; } = new();

    public ObvotoDeviceXLRProSubDeviceViewModel(ObvotoDeviceViewModel obvotoDeviceViewModel)
    {
        ObvotoDeviceViewModel = obvotoDeviceViewModel;
    }

    /// <summary>
    /// These two methods are the only places the click events are raised.
    /// </summary>
    public void OnSubDeviceSectionClicked()
    {
        SubDeviceSectionClicked?.Invoke(this, EventArgs.Empty);
    }

    public void OnParentDeviceClicked()
    {
        ParentDeviceClicked?.Invoke(this, EventArgs.Empty);
    }
}
