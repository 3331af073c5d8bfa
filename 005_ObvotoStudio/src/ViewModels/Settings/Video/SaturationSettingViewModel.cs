/*
 * Gives a saturation slider its fixed bounds of 0 to 100, a midpoint default of 50, and a settable
 * current value.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;


namespace Obvoto.Studio.ViewModels.Settings.Video;

internal class SaturationSettingViewModel
{
	public IAudioVideoState AudioVideoState => null!;

	public int MinSaturation => 0;

	public int MaxSaturation => 100;

	public int DefaultSaturation => 50;

	public int SliderSaturationValue { get; set; }
}
