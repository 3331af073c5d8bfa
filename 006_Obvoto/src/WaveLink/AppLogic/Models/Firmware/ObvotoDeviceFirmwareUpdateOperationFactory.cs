/*
 * Creates one firmware update operation per device, from a device ID, display name and app
 * version. Every operation it creates shares the definition factory, audio engine, device support
 * service and update manager that were injected here. Each one gets its own typed logger from the
 * logger factory.
 */
using System;
using Obvoto.BaseClasses.Core.DeviceUpdate;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Models.Firmware
{
    /// <inheritdoc/>
    public class ObvotoDeviceFirmwareUpdateOperationFactory : IObvotoDeviceFirmwareUpdateOperationFactory
    {
        /// <summary>
        /// These dependencies are held only to be passed unchanged to each new operation.
        /// </summary>
        private readonly IObvotoDeviceFirmwareUpdateDefinitionFactory _obvotoDeviceFirmwareUpdateDefinitionFactory;
        private readonly IAudioEngine _audioEngine;
        private readonly IDeviceSupportService _deviceSupportService;
        private readonly IDeviceUpdateManager _updateManager;
        private readonly ILoggerFactory _loggerFactory;

        public ObvotoDeviceFirmwareUpdateOperationFactory(
            IObvotoDeviceFirmwareUpdateDefinitionFactory obvotoDeviceFirmwareUpdateDefinitionFactory,
            IAudioEngine audioEngine,
            IDeviceSupportService deviceSupportService,
            IDeviceUpdateManager updateManager,
            ILoggerFactory loggerFactory)
        {
            _obvotoDeviceFirmwareUpdateDefinitionFactory = obvotoDeviceFirmwareUpdateDefinitionFactory;
            _audioEngine = audioEngine;
            _deviceSupportService = deviceSupportService;
            _updateManager = updateManager;
            _loggerFactory = loggerFactory;
        }

        /// <inheritdoc/>
        public ObvotoDeviceFirmwareUpdateOperation New(string obvotoDeviceID, string obvotoDeviceName, Version currentAppVersion)
        {
            // A new operation is returned on every call, so each one holds its own lists of
            // firmware infos and potential updates, which stay empty until it is refreshed.
            return new ObvotoDeviceFirmwareUpdateOperation(
                obvotoDeviceID,
                obvotoDeviceName,
                currentAppVersion,
                _obvotoDeviceFirmwareUpdateDefinitionFactory,
                _audioEngine,
                _deviceSupportService,
                _updateManager,
                _loggerFactory.CreateLogger<ObvotoDeviceFirmwareUpdateOperation>());
        }
    }
}
