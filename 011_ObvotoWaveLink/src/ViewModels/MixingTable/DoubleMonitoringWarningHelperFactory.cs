/*
 * Keeps the device manager, device support service, dispatcher queue and logger given to its
 * constructor. Each Create call passes them, together with the caller's input-channel and
 * output-mix collections, into a new DoubleMonitoringWarningHelper. Callers therefore supply only
 * the two collections, and every helper shares the same service instances.
 */
using System.Collections.ObjectModel;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.ViewModels.MixingTable;

/// <summary>
/// Factory for creating DoubleMonitoringWarningHelper instances.
/// </summary>
public class DoubleMonitoringWarningHelperFactory : IDoubleMonitoringWarningHelperFactory
{
    private readonly IAudioDeviceManager _audioDeviceManager;
    private readonly IDeviceSupportService _deviceSupportService;
    private readonly IDispatcherQueueWrapper _dispatcherQueue;
    /// <summary>
    /// Typed for the helper class and handed on unchanged, so log entries are attributed to the
    /// helper rather than the factory.
    /// </summary>
    private readonly ILogger<DoubleMonitoringWarningHelper> _logger;

    public DoubleMonitoringWarningHelperFactory(
        IAudioDeviceManager audioDeviceManager,
        IDeviceSupportService deviceSupportService,
        IDispatcherQueueWrapper dispatcherQueue,
        ILogger<DoubleMonitoringWarningHelper> logger)
    {
        _audioDeviceManager = audioDeviceManager;
        _deviceSupportService = deviceSupportService;
        _dispatcherQueue = dispatcherQueue;
        _logger = logger;
    }

    /// <inheritdoc />
    public DoubleMonitoringWarningHelper Create(
        ObservableCollection<MixingTableInputChannelViewModel> inputChannels,
        ObservableCollection<MixingTableOutputMixViewModel> outputMixes)
        => new(inputChannels, outputMixes, _audioDeviceManager, _deviceSupportService, _dispatcherQueue, _logger);
}
