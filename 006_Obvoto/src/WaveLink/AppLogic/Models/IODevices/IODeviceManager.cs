using System;
using System.Collections.Generic;
using Obvoto.WaveLink.AppLogic.Datatypes.Enums;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Models.IODevices;

/// <summary>
///   Manages a collection of IO devices, including input and output devices.
/// </summary>
internal sealed class IODeviceManager(IAudioDeviceManager audioDeviceManager, ILogger<IODeviceManager> logger, ILoggerFactory loggerFactory) : IIODeviceManager, IDisposable
{
    private readonly object _lock = new();
    private readonly IAudioDeviceManager _audioDeviceManager = audioDeviceManager;
    private readonly ILogger<IODeviceManager> _logger = logger;
    private readonly ILoggerFactory _loggerFactory = loggerFactory;

    /// <summary>
    /// Keys are endpoint ids compared without case, matching the case-insensitive id checks
    /// elsewhere in these devices.
    /// </summary>
    private readonly Dictionary<string, InputDevice> _inputDevices = new(StringComparer.OrdinalIgnoreCase);
    private readonly Dictionary<string, OutputDevice> _outputDevices = new(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    ///   Fake outputs used for presentation showcases. They are not backed by Windows MMDevices,
    ///   so they are kept apart from snapshot rebuilds while still surfacing
    ///   in <see cref="GetAllOutputDevices"/> so the UI can bind to them.
    /// </summary>
    private readonly Dictionary<string, IOutputDevice> _fakeOutputDevices = new(StringComparer.OrdinalIgnoreCase);
    private bool _isDisposed;
    private bool _isInitialized;

    /// <summary>
    ///   Gets an input device by its ID.
    /// </summary>
    public IInputDevice? GetInputDevice(string deviceId)
    {
        // Every read and write of the dictionaries takes this lock, because device change
        // callbacks can run alongside UI calls.
        lock (_lock)
        {
            _inputDevices.TryGetValue(deviceId, out var device);
            return device;
        }
    }

    /// <summary>
    ///   Gets an output device by its ID.
    /// </summary>
    public IOutputDevice? GetOutputDevice(string deviceId)
    {
        lock (_lock)
        {
            // Real outputs are checked first, so a fake output sharing an id with a real endpoint
            // stays hidden from this lookup.
            if (_outputDevices.TryGetValue(deviceId, out var device))
            {
                return device;
            }

            _fakeOutputDevices.TryGetValue(deviceId, out var fakeDevice);
            return fakeDevice;
        }
    }

    /// <summary>
    ///   Registers a presentation-only fake output so the UI can bind to it. No-op if a fake
    ///   output with the same ID already exists.
    /// </summary>
    public void AddPresentationFakeOutput(IOutputDevice outputDevice)
    {
        lock (_lock)
        {
            // TryAdd keeps the first registration; a repeated id raises no event.
            if (!_fakeOutputDevices.TryAdd(outputDevice.DeviceId, outputDevice))
            {
                return;
            }
        }

        // The event is raised outside the lock so handlers that call back into this manager cannot
        // deadlock on it.
        OutputDeviceChanged?.Invoke(this, (outputDevice, DeviceAction.Added));
    }

    /// <summary>
    ///   Removes a previously registered presentation fake output.
    /// </summary>
    public void RemovePresentationFakeOutput(string deviceId)
    {
        IOutputDevice removed;
        lock (_lock)
        {
            // The removed device is captured inside the lock so the event after the lock still
            // reports it.
            if (!_fakeOutputDevices.Remove(deviceId, out removed!))
            {
                return;
            }
        }

        OutputDeviceChanged?.Invoke(this, (removed, DeviceAction.Removed));
    }

    /// <summary>
    ///   Fires when an input device is added or removed.
    /// </summary>
    public event EventHandler<(IInputDevice Device, DeviceAction Action)>? InputDeviceChanged;

    /// <summary>
    ///   Fires when an output device is added or removed.
    /// </summary>
    public event EventHandler<(IOutputDevice Device, DeviceAction Action)>? OutputDeviceChanged;

    /// <summary>
    ///   Initializes the device manager from the current and disabled audio devices
    ///   and subscribes to audio device changes.
    /// </summary>
    public void InitializeWithMMDevices()
    {
        // The flag is set before any work, so a second call only logs and returns. The check
        // itself takes no lock, so calls are expected from one thread.
        if (_isInitialized)
        {
            _logger.LogWarning("IODeviceManager.Initialize() called multiple times");
            return;
        }

        _isInitialized = true;
        _logger.LogInformation("Initializing remaining devices not created from configuration");

        var currentMmDevices = _audioDeviceManager.GetAllAudioDevices();
        // The snapshot is taken before subscribing. A device that appears in between may also
        // arrive through the handler; GetOrCreate leaves it as one entry.
        _audioDeviceManager.AudioDeviceChange += OnAudioDeviceChange;

        // A device type can count as both input and output, so each check stands alone and both
        // wrappers may be created.
        foreach (var immDevice in currentMmDevices)
        {
            var deviceInfo = IOAudioDeviceInformation.Create(immDevice);
            if (immDevice.DeviceType.IsOutputDevice())
            {
                GetOrCreateOutputDevice(deviceInfo);
            }

            if (immDevice.DeviceType.IsInputDevice())
            {
                GetOrCreateInputDevice(deviceInfo);
            }
        }

        _logger.LogInformation(
            "IODeviceManager initialization complete. Input devices: {InputCount}, Output devices: {OutputCount}",
            _inputDevices.Count,
            _outputDevices.Count);

        // Disabled devices come after live ones, so a live entry with the same endpoint id and
        // Wave Link id is kept. A disabled input skips the output check.
        foreach (var disabledDevice in _audioDeviceManager.GetDisabledHardwareDeviceInformations())
        {
            if (disabledDevice.DeviceType.IsInputDevice())
            {
                GetOrCreateInputDevice(disabledDevice);
                continue;
            }

            if (disabledDevice.DeviceType.IsOutputDevice())
            {
                GetOrCreateOutputDevice(disabledDevice);
            }
        }

        _logger.LogInformation(
            "IODeviceManager initialization complete with disabled devices. Input devices: {InputCount}, Output devices: {OutputCount}",
            _inputDevices.Count,
            _outputDevices.Count);
    }

    /// <summary>
    ///   Clears and repopulates device wrappers from the current
    ///   audio device catalog.
    /// </summary>
    public void RefreshFromAudioDeviceManager()
    {
        if (_isDisposed)
        {
            return;
        }

        // A refresh before initialization would fill the maps without the change subscription, so
        // it is ignored.
        if (!_isInitialized)
        {
            return;
        }

        _logger.LogInformation("Refreshing IODeviceManager from AudioDeviceManager snapshot");

        // Cleared wrappers are disposed here, as in Dispose. Between clearing and rebuilding,
        // lookups return nothing.
        DisposeDevices();

        // Rebuilding raises an Added event for every device again. Fake outputs are in a separate
        // map, so the refresh leaves them in place.
        var mmDevices = _audioDeviceManager.GetAllAudioDevices();
        foreach (var mmDevice in mmDevices)
        {
            var deviceInfo = IOAudioDeviceInformation.Create(mmDevice);
            if (mmDevice.DeviceType.IsOutputDevice())
            {
                GetOrCreateOutputDevice(deviceInfo);
            }

            if (mmDevice.DeviceType.IsInputDevice())
            {
                GetOrCreateInputDevice(deviceInfo);
            }
        }

        var disabledDevices = _audioDeviceManager.GetDisabledHardwareDeviceInformations();
        foreach (var disabledDevice in disabledDevices)
        {
            if (disabledDevice.DeviceType.IsInputDevice())
            {
                GetOrCreateInputDevice(disabledDevice);
                continue;
            }

            if (disabledDevice.DeviceType.IsOutputDevice())
            {
                GetOrCreateOutputDevice(disabledDevice);
            }
        }

        _logger.LogInformation(
            "IODeviceManager refresh complete. Input devices: {InputCount}, Output devices: {OutputCount}",
            _inputDevices.Count,
            _outputDevices.Count);
    }

    /// <summary>
    ///   Gets or creates an input device using device information.
    /// </summary>
    /// <param name="deviceInfo">Information about the device to get or create.</param>
    public IInputDevice GetOrCreateInputDevice(IOAudioDeviceInformation deviceInfo)
    {
        InputDevice inputDevice = null!;
        lock (_lock)
        {
            // When the endpoint id matches but the Wave Link id differs, the old wrapper is
            // dropped and replaced by a new one, and an Added event fires. The old wrapper is not
            // disposed here.
            if (_inputDevices.TryGetValue(deviceInfo.EndpointId, out var existing))
            {
                // Check for WaveLinkDeviceId conflict - same endpoint ID with different WaveLink ID indicates a collision scenario
                if (existing.WaveLinkDeviceId != deviceInfo.WaveLinkDeviceId)
                {
                    _logger.LogWarning(
                        "Input device ID conflict for {DeviceId}. Existing WaveLinkDeviceId: {ExistingWaveLinkId}, New WaveLinkDeviceId: {NewWaveLinkId}. Replacing existing device.",
                        deviceInfo.EndpointId,
                        existing.WaveLinkDeviceId,
                        deviceInfo.WaveLinkDeviceId);

                    _inputDevices.Remove(deviceInfo.EndpointId);
                }
                else
                {
                    return existing;
                }
            }

            // Create new device
            inputDevice = new InputDevice(deviceInfo, _audioDeviceManager, _loggerFactory.CreateLogger<InputDevice>());
            // The key was just checked or removed under the same lock, so this add always
            // succeeds.
            _inputDevices.TryAdd(deviceInfo.EndpointId, inputDevice);
        }

        // Logging and the event happen only on creation, outside the lock; returning an existing
        // device is silent.
        _logger.LogInformation("Created input device {DeviceId} - {DeviceName} (Present: {IsPresent})", inputDevice.Id, inputDevice.Name, inputDevice.IsPresent);
        InputDeviceChanged?.Invoke(this, (inputDevice, DeviceAction.Added));

        return inputDevice;
    }

    /// <summary>
    ///   Gets or creates an output device using device information.
    /// </summary>
    /// <param name="deviceInfo">Information about the device to get or create.</param>
    public IOutputDevice GetOrCreateOutputDevice(IOAudioDeviceInformation deviceInfo)
    {
        OutputDevice outputDevice = null!;
        lock (_lock)
        {
            // Outputs never check for a Wave Link id conflict: the first wrapper for an endpoint
            // id is kept whatever the new information says.
            if (_outputDevices.TryGetValue(deviceInfo.EndpointId, out var existing))
            {
                return existing;
            }

            // Create new device
            outputDevice = new OutputDevice(deviceInfo, _audioDeviceManager, _loggerFactory.CreateLogger<OutputDevice>());
            _outputDevices.TryAdd(deviceInfo.EndpointId, outputDevice);
        }

        _logger.LogInformation("Created output device {DeviceId} - {DeviceName} (Present: {IsPresent})", outputDevice.Id, outputDevice.Name, outputDevice.IsPresent);
        OutputDeviceChanged?.Invoke(this, (outputDevice, DeviceAction.Added));

        return outputDevice;
    }

    /// <summary>
    ///   Handles device change events from the audio device manager.
    /// </summary>
    private void OnAudioDeviceChange(object? sender, (IMMAudioDeviceModel AudioDevice, DeviceAction Action) e)
    {
        if (_isDisposed)
        {
            return;
        }

        var deviceInfo = IOAudioDeviceInformation.Create(e.AudioDevice);

        // Removed events are ignored, so wrappers for unplugged devices stay in the maps. An
        // Updated event only creates missing wrappers and does not change existing ones.
        if (e.Action is DeviceAction.Added or DeviceAction.Updated)
        {
            if (e.AudioDevice.DeviceType.IsInputDevice())
            {
                GetOrCreateInputDevice(deviceInfo);
            }

            if (e.AudioDevice.DeviceType.IsOutputDevice())
            {
                GetOrCreateOutputDevice(deviceInfo);
            }
        }
    }

    /// <summary>
    ///   Gets all input devices.
    /// </summary>
    public IEnumerable<IInputDevice> GetAllInputDevices()
    {
        lock (_lock)
        {
            // Returns a copy so callers can enumerate it after the lock is released.
            return [.. _inputDevices.Values];
        }
    }

    /// <summary>
    ///   Gets all output devices, including presentation fake outputs.
    /// </summary>
    public IEnumerable<IOutputDevice> GetAllOutputDevices()
    {
        lock (_lock)
        {
            // Real outputs come first, then fake ones.
            return [.. _outputDevices.Values, .. _fakeOutputDevices.Values];
        }
    }

    /// <summary>
    ///   Disposes the device manager and releases all resources.
    /// </summary>
    public void Dispose()
    {
        if (_isDisposed)
        {
            return;
        }

        // The flag is set before unsubscribing so that a change event already in flight returns
        // early. Fake outputs are not disposed here.
        _isDisposed = true;

        // Unsubscribe from events
        _audioDeviceManager.AudioDeviceChange -= OnAudioDeviceChange;

        // Dispose all devices
        DisposeDevices();
    }

    private void DisposeDevices()
    {
        lock (_lock)
        {
            foreach (var device in _inputDevices.Values)
            {
                device.Dispose();
            }
            _inputDevices.Clear();

            foreach (var device in _outputDevices.Values)
            {
                device.Dispose();
            }
            _outputDevices.Clear();
        }
    }
}
