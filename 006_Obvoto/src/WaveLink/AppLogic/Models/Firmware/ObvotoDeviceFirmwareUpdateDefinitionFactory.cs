/*
 * Builds a firmware update definition for one device per call. It pairs the device ID and update
 * info it is given with the device support and task wrapper services it was given once at
 * construction.
 */
using Obvoto.BaseClasses.Core.FirmwareUpdate;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.WaveLink.AppLogic.Definitions;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Models.Firmware;

public class ObvotoDeviceFirmwareUpdateDefinitionFactory : IObvotoDeviceFirmwareUpdateDefinitionFactory
{
    private readonly IDeviceSupportService _deviceSupport;
    private readonly ITaskWrapper _taskWrapper;
    private readonly ILoggerFactory _loggerFactory;

    public ObvotoDeviceFirmwareUpdateDefinitionFactory(
        IDeviceSupportService deviceSupport,
        ITaskWrapper taskWrapper,
        ILoggerFactory loggerFactory)
    {
        _deviceSupport = deviceSupport;
        _taskWrapper = taskWrapper;
        _loggerFactory = loggerFactory;
    }

    /// <summary>
    /// Each call returns a new definition with its own typed logger. All definitions from one
    /// factory share the same device support and task wrapper instances.
    /// </summary>
    public ObvotoDeviceFirmwareUpdateDefinition New(string obvotoDeviceID, FirmwareUpdateInfo firmwareUpdateInfo)
    {
        return new ObvotoDeviceFirmwareUpdateDefinition(
            obvotoDeviceID,
            firmwareUpdateInfo,
            _deviceSupport,
            _taskWrapper,
            _loggerFactory.CreateLogger<ObvotoDeviceFirmwareUpdateDefinition>());
    }
}
