/*
 * Gives a contrast slider its fixed bounds of 0 to 100, a midpoint default of 50, and a settable
 * current value.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;


namespace Obvoto.Studio.ViewModels.Settings.Video;

internal class ContrastSettingViewModel
{
	public IAudioVideoState AudioVideoState => null!;
	public int MinContrast => 0;

	public int MaxContrast => 100;

	public int DefaultContrast => 50;

	public int SliderContrastValue { get; set; }
}
