using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Obvoto.BaseClasses.Hid;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Hid;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Services.Hid
{
    /// <summary>
    /// Public device registry exposing connected Voxara / Xlr Dock devices
    /// to the plugin API and to internal consumers.
    /// </summary>
    internal sealed class HidDeviceRegistry : IHidDeviceRegistry
    {
        private readonly IAudioEngine _audioEngine;
        private readonly ILogger<VoxaraDeviceModel> _logger;
        private readonly ConcurrentDictionary<string, IVoxaraDeviceModel> _devices =
            new(StringComparer.OrdinalIgnoreCase);

        private bool _disposed;

        /// <summary>
        /// Creates a new <see cref="HidDeviceRegistry"/> and adopts any HID devices that are already open.
        /// </summary>
        /// <param name="audioEngine">The audio engine whose HID device events the registry subscribes to.</param>
        /// <param name="logger">The logger used for adopted devices.</param>
        public HidDeviceRegistry(IAudioEngine audioEngine, ILogger<VoxaraDeviceModel> logger)
        {
            _audioEngine = audioEngine;
            _logger = logger;

            // The handlers are subscribed before the open devices are adopted, so a device that
            // connects in between is not missed. AddDevice's TryAdd drops the duplicate if both
            // paths see it.
            _audioEngine.HidDeviceConnected += OnHidDeviceConnected;
            _audioEngine.HidDeviceDisconnected += OnHidDeviceDisconnected;

            // Adopt any HID device already open
            foreach (IHidDeviceModel hidDevice in audioEngine.GetOpenHidDevices().Values)
            {
                AddDevice(hidDevice);
            }
        }

        /// <inheritdoc />
        public IReadOnlyList<IVoxaraDeviceModel> Devices => _devices.Values.ToList();

        /// <inheritdoc />
        public IVoxaraDeviceModel FindByContainerId(string containerId)
        {
            return _devices.Values.FirstOrDefault(d => string.Equals(d.ContainerId, containerId, StringComparison.OrdinalIgnoreCase));
        }

        /// <inheritdoc />
        public event EventHandler<IVoxaraDeviceModel> DeviceConnected;
        /// <inheritdoc />
        public event EventHandler<IVoxaraDeviceModel> DeviceDisconnected;

        private void OnHidDeviceConnected(object sender, IHidDeviceModel hidDevice)
        {
            AddDevice(hidDevice);
        }

        private void OnHidDeviceDisconnected(object sender, IHidDeviceModel hidDevice)
        {
            // The wrapper is keyed by the HID DeviceId, so the disconnect finds it by that same
            // ID.
            if (_devices.TryRemove(hidDevice.DeviceId, out IVoxaraDeviceModel device))
            {
                DeviceDisconnected?.Invoke(this, device);
                device.Dispose();
            }
        }

        private void AddDevice(IHidDeviceModel hidDevice)
        {
            // A wrapper is built before the TryAdd. If the ID is already registered, the spare
            // wrapper is disposed and no event is raised.
            VoxaraDeviceModel wrapper = new(hidDevice, _logger);
            if (_devices.TryAdd(hidDevice.DeviceId, wrapper))
            {
                DeviceConnected?.Invoke(this, wrapper);
            }
            else
            {
                wrapper.Dispose();
            }
        }

        /// <inheritdoc />
        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }

            _disposed = true;
            _audioEngine.HidDeviceConnected -= OnHidDeviceConnected;
            _audioEngine.HidDeviceDisconnected -= OnHidDeviceDisconnected;
            // Disposal disposes the wrappers but raises no DeviceDisconnected, which is different
            // from a normal disconnect.
            foreach (IVoxaraDeviceModel device in _devices.Values)
            {
                device.Dispose();
            }
            _devices.Clear();
        }
    }
}
