/*
 * Creates output device view models that all share the one dispatcher queue wrapper injected here.
 */
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Models.IODevices;

namespace Obvoto.WaveLink.ViewModels.AudioDevices;

public class OutputDeviceViewModelFactory : IOutputDeviceViewModelFactory
{
	private readonly IDispatcherQueueWrapper _queueWrapper;

	public OutputDeviceViewModelFactory(IDispatcherQueueWrapper queueWrapper)
	{
		_queueWrapper = queueWrapper;
	}

	/// <summary>
	/// Each call builds a new view model, and nothing is cached per device.
	/// </summary>
	public OutputDeviceViewModel New(IOutputDevice outputDevice)
		=> new(outputDevice, _queueWrapper);
}
