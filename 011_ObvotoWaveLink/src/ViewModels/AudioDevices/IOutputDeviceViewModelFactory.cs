/*
 * Contract for wrapping one IOutputDevice in an OutputDeviceViewModel.
 */
using Obvoto.WaveLink.AppLogic.Models.IODevices;

namespace Obvoto.WaveLink.ViewModels.AudioDevices;

public interface IOutputDeviceViewModelFactory
{
	OutputDeviceViewModel New(IOutputDevice outputDevice);
}
