/*
 * Builds audio input models for three kinds of source. Software inputs take a Wave device id from
 * the id distribution. Wave XLR Pro, Voxara and other hardware inputs are keyed by their source
 * endpoint. Generic hardware paths request or reserve a sink id, hold it in a
 * SinkDeviceIdReservation until a model takes it over, and return it if building fails. Wave
 * hardware and Voxara models are shared through a registry, so an existing entry is reused,
 * replaced or raced for by RegisterOrGetExisting. The public hardware create and load overloads,
 * and cache removal, run under one lock so they don't interleave.
 */
using System;
using System.Linq;
using System.Threading;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Datatypes.Exceptions.AudioInputExceptions;
using Obvoto.WaveLink.AppLogic.Datatypes.Records;
using Obvoto.WaveLink.AppLogic.Definitions;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Services.AudioPipelines;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.EventTracker;
using Obvoto.WaveLink.AppLogic.Services.Mocks;
using Obvoto.WaveLink.AppLogic.Settings;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput; 

internal class AudioInputModelFactory : IAudioInputModelFactory
{
    private readonly IAudioDeviceManager _audioDeviceManager;

    private readonly IAudioEngine _audioEngine;

    private readonly IAudioPipelines _audioPipelines;

    private readonly IWaveDeviceIdDistribution _waveDeviceIdDistribution;

    private readonly IIODeviceManager _ioDeviceManager;

    private readonly IPresentationMode _presentationMode;

    private readonly ILoggerFactory _loggerFactory;

    private readonly IDispatcherQueueWrapper _dispatcherQueue;

    private readonly IEventTrackerService _eventTrackerService;

    private readonly ILogger<AudioInputModelFactory> _log;

    /// <summary>
    /// Taken by Create(name, sourceDeviceId), the hardware Load overload and TryRemoveFromCache, so
    /// registry lookups, replacement and registration on those paths happen one at a time.
    /// </summary>
    private readonly Lock _lock;

    /// <summary>
    /// Registry of live Wave hardware and Voxara models, keyed by hardware input id, so repeated
    /// creates for one source can share a model.
    /// </summary>
    private readonly IWaveHardwareInputRegistry _registry;

    public AudioInputModelFactory(IAudioDeviceManager audioDeviceManager, IAudioEngine audioEngine, IAudioPipelines audioPipelines, IWaveDeviceIdDistribution waveDeviceIdDistribution, IIODeviceManager ioDeviceManager, IPresentationMode presentationMode, IDispatcherQueueWrapper dispatcherQueue, IEventTrackerService eventTrackerService, IWaveHardwareInputRegistry waveHardwareInputRegistry, ILoggerFactory loggerFactory)
    {
        _audioDeviceManager = audioDeviceManager;
        _audioEngine = audioEngine;
        _audioPipelines = audioPipelines;
        _waveDeviceIdDistribution = waveDeviceIdDistribution;
        _ioDeviceManager = ioDeviceManager;
        _presentationMode = presentationMode;
        _loggerFactory = loggerFactory;
        _dispatcherQueue = dispatcherQueue;
        _eventTrackerService = eventTrackerService;
        _log = loggerFactory.CreateLogger<AudioInputModelFactory>();
        _lock = new Lock();
        _registry = waveHardwareInputRegistry;
    }
    private (Settings.DeviceSettings, WaveDeviceType) GetMMDeviceSettingsInfo(WaveLinkDeviceId waveDeviceId)
    {
        return GetMMDeviceSettingsInfo(waveDeviceId.Id);
    }

    private (Settings.DeviceSettings, WaveDeviceType) GetMMDeviceSettingsInfo(string waveDeviceId)
    {
        // An empty or null id never reaches the device manager. Both that case and an id that
        // doesn't resolve end in NoAudioDeviceFoundException; only the log level differs.
        IMMAudioDeviceModel mmAudioDeviceFromWaveDeviceId = (string.IsNullOrEmpty(waveDeviceId) ? null : _audioDeviceManager.GetAudioDeviceFromInputId(waveDeviceId));
        if (mmAudioDeviceFromWaveDeviceId == null)
        {
            if (string.IsNullOrEmpty(waveDeviceId))
            {
                _log.LogDebug("No sink slot assigned; nothing to resolve MMDevice settings for.");
            }
            else
            {
                _log.LogWarning("Could not resolve MMDevice settings for endpoint {EndpointId}.", waveDeviceId);
            }
            throw new NoAudioDeviceFoundException();
        }
        // Copies the resolved endpoint's identity into a fresh settings record and returns the
        // endpoint's Wave device type beside it; callers that only need settings discard the type.
        return (new Settings.DeviceSettings
        {
            DeviceId = mmAudioDeviceFromWaveDeviceId.EndpointId,
            DeviceName = mmAudioDeviceFromWaveDeviceId.Name,
            DeviceSerialKey = mmAudioDeviceFromWaveDeviceId.SerialKey,
            DeviceType = mmAudioDeviceFromWaveDeviceId.DeviceType,
            ContainerId = mmAudioDeviceFromWaveDeviceId.ContainerId,
            WaveLinkDeviceId = mmAudioDeviceFromWaveDeviceId.WaveLinkDeviceId.Id,
            InstancePath = mmAudioDeviceFromWaveDeviceId.InstancePath,
            StableId = mmAudioDeviceFromWaveDeviceId.StableId
        }, mmAudioDeviceFromWaveDeviceId.WaveDeviceType);
    }

    public IAudioInputModel Create(string name)
    {
        // The id is owned from here on. The finally block below returns it whenever no model was
        // built, including when the settings lookup throws.
        WaveLinkDeviceId waveDeviceId = _waveDeviceIdDistribution.RequestWaveLinkDeviceId(AudioDeviceType.WaveSoftwareInputDevice);
        IAudioInputModel result = null;
        try
        {
            var (mmBase, _) = GetMMDeviceSettingsInfo(waveDeviceId);
            // The settings come from the endpoint behind the id; only the display name is replaced
            // by the caller's name.
            result = BuildVirtualInputModel(waveDeviceId, mmBase with { DeviceName = name });
            return result;
        }
        finally
        {
            // result stays null only if an exception left the try block, so a successful build
            // keeps the id.
            if (result == null)
            {
                _waveDeviceIdDistribution.ReturnWaveLinkDeviceId(waveDeviceId);
            }
        }
    }

    public IAudioInputModel Load(WaveLinkDeviceId waveDeviceId, string name)
    {
        // A persisted id is kept when it can still be reserved; otherwise a fresh software-input
        // id replaces it.
        if (!_waveDeviceIdDistribution.ReserveWaveLinkDeviceId(waveDeviceId))
        {
            _log.LogWarning("Could not reserve Wave Device Id {WaveDeviceId} for Audio Input {InputId}. Requesting new Wave Device Id.", waveDeviceId, name);
            waveDeviceId = _waveDeviceIdDistribution.RequestWaveLinkDeviceId(AudioDeviceType.WaveSoftwareInputDevice);
        }
        // Checked after the fallback because RequestWaveLinkDeviceId can also hand back an id that
        // is not valid.
        if (!waveDeviceId.IsValid)
        {
            throw new NoWaveDeviceAvailableException();
        }
        IAudioInputModel result = null;
        try
        {
            var (mmBase, _) = GetMMDeviceSettingsInfo(waveDeviceId);
            result = BuildVirtualInputModel(waveDeviceId, mmBase with { DeviceName = name });
            return result;
        }
        finally
        {
            if (result == null)
            {
                _waveDeviceIdDistribution.ReturnWaveLinkDeviceId(waveDeviceId);
            }
        }
    }

    private VirtualAudioInputModel BuildVirtualInputModel(WaveLinkDeviceId waveLinkDeviceId, Settings.DeviceSettings deviceSettings)
    {
        return new VirtualAudioInputModel(waveLinkDeviceId, deviceSettings, _audioDeviceManager, _audioEngine, _waveDeviceIdDistribution, _presentationMode, _loggerFactory.CreateLogger<VirtualAudioInputModel>());
    }
    /// <summary>
    /// AppLogic-driven hardware-input creation.
    /// </summary>
    public IAudioInputModel Create(string name, string sourceDeviceId)
    {
        using (_lock.EnterScope())
        {
            return CreateHardwareInput(name, sourceDeviceId);
        }
    }

    private IAudioInputModel CreateHardwareInput(string name, string sourceDeviceId)
    {
        // Settings and Wave type come from the source endpoint itself and pick the branch below;
        // an unresolvable source throws before any id is requested.
        var (mmBase, waveType) = GetMMDeviceSettingsInfo(sourceDeviceId);

        if (waveType == WaveDeviceType.WaveXLRPro)
        {
            IOAudioDeviceInformation ioDeviceInformation = IOAudioDeviceInformation.Create(mmBase, sourceDeviceId);
            IInputDevice inputDevice = _ioDeviceManager.GetOrCreateInputDevice(ioDeviceInformation);
            // XLR Pro models use the source device's own Wave id, not a requested sink, so nothing
            // is reserved on this path.
            WaveLinkDeviceId waveLinkDeviceId = _audioDeviceManager.GetAudioDeviceFromInputId(sourceDeviceId)?.WaveLinkDeviceId;
            if (waveLinkDeviceId == null)
            {
                throw new NoAudioDeviceFoundException();
            }
            return BuildWaveXLRProInputModel(waveLinkDeviceId, mmBase, inputDevice);
        }

        if (waveType == WaveDeviceType.ElmetecVoxara)
        {
            var ioDeviceInformation = IOAudioDeviceInformation.Create(mmBase, sourceDeviceId);
            var inputDevice = _ioDeviceManager.GetOrCreateInputDevice(ioDeviceInformation);
            // A missing device or container id becomes string.Empty.
            string containerId = _audioDeviceManager.GetAudioDeviceFromInputId(sourceDeviceId)?.ContainerId ?? string.Empty;
            string serial = mmBase.DeviceSerialKey;
            return BuildElmetecVoxaraInputModel(inputDevice, containerId, serial, name);
        }

        // Generic path: the sink id is requested with the source's AudioDeviceType. The using
        // reservation returns it when this method exits, unless a model took ownership.
        var sinkDeviceId = _waveDeviceIdDistribution.RequestWaveLinkDeviceId(mmBase.DeviceType);
        using var sinkReservation = new SinkDeviceIdReservation(_waveDeviceIdDistribution, sinkDeviceId);
        var (sinkMmBase, _) = GetMMDeviceSettingsInfo(sinkDeviceId);
        // The sink settings are those of the sink endpoint renamed to the input's name, while the
        // source settings decide the model kind in BuildHardwareInputModel.
        return BuildHardwareInputModel(sinkDeviceId, sinkMmBase with { DeviceName = name }, sourceDeviceId, mmBase, waveType, sinkReservation);
    }

    /// <summary>
    /// Persisted-state restore for hardware inputs.
    /// </summary>
    public IAudioInputModel Load(WaveLinkDeviceId sinkDeviceId, string name, string sourceDeviceId, Settings.DeviceSettings sourceDeviceSettings, WaveDeviceType waveDeviceType)
    {
        using (_lock.EnterScope())
        {
            return LoadHardwareInput(sinkDeviceId, name, sourceDeviceId, sourceDeviceSettings, waveDeviceType);
        }
    }

    private IAudioInputModel LoadHardwareInput(WaveLinkDeviceId sinkDeviceId, string name, string sourceDeviceId, Settings.DeviceSettings sourceDeviceSettings, WaveDeviceType waveDeviceType)
    {
        if (waveDeviceType == WaveDeviceType.WaveXLRPro)
        {
            // On restore, XLR Pro reuses the persisted sink id as the model id without reserving
            // it.
            IOAudioDeviceInformation info = IOAudioDeviceInformation.Create(sourceDeviceSettings, sourceDeviceId);
            IInputDevice hardwareDevice = _ioDeviceManager.GetOrCreateInputDevice(info);
            return BuildWaveXLRProInputModel(sinkDeviceId, sourceDeviceSettings, hardwareDevice);
        }

        if (waveDeviceType == WaveDeviceType.ElmetecVoxara)
        {
            // Voxara restores key on the persisted endpoint id in the settings, not on
            // sourceDeviceId.
            string endpointId = sourceDeviceSettings.DeviceId;
            var info = IOAudioDeviceInformation.Create(sourceDeviceSettings, endpointId);
            var inputDevice = _ioDeviceManager.GetOrCreateInputDevice(info);
            string containerId = _audioDeviceManager.GetAudioDeviceFromInputId(endpointId)?.ContainerId ?? string.Empty;
            string serial = sourceDeviceSettings.DeviceSerialKey;
            return BuildElmetecVoxaraInputModel(inputDevice, containerId, serial, name);
        }

        // Same reserve-or-replace rule as the software Load: a persisted sink that is taken is
        // swapped for a fresh id of the source's device type.
        if (!_waveDeviceIdDistribution.ReserveWaveLinkDeviceId(sinkDeviceId))
        {
            _log.LogWarning("Could not reserve Wave Device Id {WaveDeviceId} for Audio Input {Name} with source id {InputId}. Requesting new Wave Device Id.", sinkDeviceId, name, sourceDeviceId);
            sinkDeviceId = _waveDeviceIdDistribution.RequestWaveLinkDeviceId(sourceDeviceSettings.DeviceType);
        }
        if (!sinkDeviceId.IsValid)
        {
            throw new NoWaveDeviceAvailableException();
        }
        // From here a thrown exception, such as an unresolvable sink endpoint, returns the sink id
        // when the reservation is disposed.
        using var sinkReservation = new SinkDeviceIdReservation(_waveDeviceIdDistribution, sinkDeviceId);
        var (sinkMmBase, _) = GetMMDeviceSettingsInfo(sinkDeviceId);
        return BuildHardwareInputModel(sinkDeviceId, sinkMmBase with { DeviceName = name }, sourceDeviceId, sourceDeviceSettings, waveDeviceType, sinkReservation);
    }

    /// <summary>
    /// Restores an XLR Pro input without taking the lock or touching the registry.
    /// </summary>
    public IAudioInputModel Load(string sourceDeviceId, Settings.DeviceSettings sourceDeviceSettings, WaveDeviceType waveDeviceType)
    {
        IOAudioDeviceInformation ioDeviceInformation = IOAudioDeviceInformation.Create(sourceDeviceSettings, sourceDeviceId);
        IInputDevice inputDevice = _ioDeviceManager.GetOrCreateInputDevice(ioDeviceInformation);
        // The model id is built from the internal id of the input id with "_" appended, plus the
        // serial number parsed from the same input id.
        string inputStableId = string.Concat(WaveDeviceDefinitions.GetInternalIdFromInputId(sourceDeviceId), "_");
        string text = WaveDeviceDefinitions.GetSerialNumberFromInputId(sourceDeviceId);
        // Without a serial number no id can be formed, so the input is treated as absent.
        if (string.IsNullOrEmpty(text))
        {
            throw new NoAudioDeviceFoundException();
        }
        WaveLinkDeviceId waveDeviceId = Obvoto.WaveLink.AppLogic.Datatypes.WaveLinkDeviceId.New(inputStableId, text, AudioDeviceType.WaveHardwareInputDevice);
        return BuildWaveXLRProInputModel(waveDeviceId, sourceDeviceSettings, inputDevice);
    }

    private IAudioInputModel BuildHardwareInputModel(WaveLinkDeviceId sinkDeviceId, Settings.DeviceSettings sinkDeviceSettings, string sourceDeviceId, Settings.DeviceSettings sourceDeviceSettings, WaveDeviceType waveDeviceType, SinkDeviceIdReservation reservation)
    {
        // The choice follows the source's AudioDeviceType, not its Wave type. Any type other than
        // the two hardware kinds throws, and the caller's reservation then returns the sink id.
        return sourceDeviceSettings.DeviceType switch
        {
            AudioDeviceType.WaveHardwareInputDevice => BuildWaveHardwareInputModel(sinkDeviceId, sinkDeviceSettings, sourceDeviceId, sourceDeviceSettings, waveDeviceType, reservation),
            AudioDeviceType.HardwareInputDevice => BuildExternalHardwareInputModel(sinkDeviceId, sinkDeviceSettings, sourceDeviceId, sourceDeviceSettings, reservation),
            _ => throw new NotSupportedException(),
        };
    }

    private IWaveHardwareAudioInputModel BuildWaveHardwareInputModel(WaveLinkDeviceId sinkDeviceId, Settings.DeviceSettings sinkDeviceSettings, string sourceDeviceId, Settings.DeviceSettings sourceDeviceSettings, WaveDeviceType waveDeviceType, SinkDeviceIdReservation reservation)
    {
        // Reuse needs the registered model to already hold this exact sink. A registered model
        // with another sink is stale and gets rebuilt.
        if (_registry.TryGet(sourceDeviceId, out var existing) && existing != null)
        {
            if (existing.SinkDeviceInputId.Id == sinkDeviceId.Id)
            {
                // sinkAlreadyReserved is true because the caller reserved this sink. If attaching
                // fails, the throw leaves the reservation untransferred, so the sink id goes back
                // to the distribution.
                if (!existing.AttachMixResources(sinkAlreadyReserved: true))
                {
                    throw new NoWaveDeviceAvailableException();
                }
                // Ownership of the sink passes to the existing model, so the caller's reservation
                // will not return it.
                reservation.TransferTo(existing);
                return existing;
            }
            _log.LogInformation("WaveHardware registry entry for source {SourceDeviceId} has stale sink {OldSink}; rebuilding against new sink {NewSink}.", sourceDeviceId, existing.SinkDeviceInputId.Id, sinkDeviceId.Id);
            // The stale model is disposed only when this call actually removed it from the
            // registry.
            if (_registry.TryRemove(sourceDeviceId, existing))
            {
                existing.Dispose();
            }
        }

        IOAudioDeviceInformation ioDeviceInformation = IOAudioDeviceInformation.Create(sourceDeviceSettings, sourceDeviceId);
        IInputDevice hardwareDevice = _ioDeviceManager.GetOrCreateInputDevice(ioDeviceInformation);
        // The Wave type reported by the resolved hardware model wins over the passed one;
        // NoWaveDevice or a missing model leaves the passed type unchanged.
        WaveDeviceType resolvedWaveType = hardwareDevice.AudioDeviceModel?.WaveDeviceType ?? WaveDeviceType.NoWaveDevice;
        if (resolvedWaveType != WaveDeviceType.NoWaveDevice)
        {
            waveDeviceType = resolvedWaveType;
        }
        var candidate = new WaveHardwareAudioInputModel(sinkDeviceId, sinkDeviceSettings, sourceDeviceId, hardwareDevice, waveDeviceType, _audioDeviceManager, _audioEngine, _audioPipelines, _waveDeviceIdDistribution, _presentationMode, _dispatcherQueue, _loggerFactory.CreateLogger<WaveHardwareAudioInputModel>(), false);
        // Ownership is transferred before registration, so a candidate that loses the race is
        // disposed as the owner of its sink.
        reservation.TransferTo(candidate);
        IWaveHardwareAudioInputModel registered = RegisterOrGetExisting(candidate);
        // Initialization telemetry fires only for a newly registered model. A tracking failure is
        // logged and never fails creation.
        if (ReferenceEquals(registered, candidate))
        {
            try
            {
                _eventTrackerService.DeviceInitializedEvent(candidate);
            }
            catch (Exception ex)
            {
                _log.LogWarning(ex, "Failed to track device initialization for Wave hardware input {InputId}.", candidate.InputId);
            }
        }
        return registered;
    }

    private WaveXLRProInputModel BuildWaveXLRProInputModel(WaveLinkDeviceId waveLinkDeviceId, Settings.DeviceSettings deviceSettings, IInputDevice hardwareDevice)
    {
        var result = new WaveXLRProInputModel(waveLinkDeviceId, deviceSettings, hardwareDevice, _audioDeviceManager, _audioEngine, _waveDeviceIdDistribution, _presentationMode, _loggerFactory.CreateLogger<WaveXLRProInputModel>());
        // Telemetry goes out only for the Mic1 sub-device, so a multi-part XLR Pro reports once.
        // An unrecognized input id logs a warning, and any other sub-type is skipped silently.
        XLRProSubType xLRProSubType = WaveDeviceDefinitions.GetXLRProSubTypeFromInputId(result.InputId);
        switch (xLRProSubType)
        {
            case XLRProSubType.Mic1:
                _eventTrackerService.DeviceInitializedEvent(result);
                break;
            case XLRProSubType.None:
                _log.LogWarning("Unrecognized XLR Pro sub-device InputId {InputId}; device-initialized telemetry skipped.", result.InputId);
                break;
        }

        return result;
    }

    /// <summary>
    /// Build the Voxara input model, reusing a registered model when its endpoint
    /// matches and it can be attached again; otherwise the entry is replaced.
    /// </summary>
    private IWaveHardwareAudioInputModel BuildElmetecVoxaraInputModel(IInputDevice hardwareDevice, string containerId, string serialNumber, string name)
    {
        // The registry key comes from serial and container id alone, so reuse is decided per
        // controller rather than per endpoint.
        string inputId = ElmetecVoxaraInputModel.InputIdFor(serialNumber, containerId);

        if (_registry.TryGet(inputId, out var existing) && existing != null)
        {
            // Reuse only when the endpoint is the same and the mix resources attach again.
            bool endpointMatches = string.Equals(existing.HardwareDevice.DeviceId, hardwareDevice.DeviceId, StringComparison.OrdinalIgnoreCase);
            // No sink is held at this point, so the model must re-reserve its own; a failed attach
            // falls through to replacement.
            if (endpointMatches && existing.AttachMixResources(sinkAlreadyReserved: false))
            {
                return existing;
            }

            _log.LogInformation("Replacing Voxara registry entry {InputId}: endpointMatches={EndpointMatches}, detached={IsDetached}.", inputId, endpointMatches, existing.IsDetachedFromMix);
            if (!_registry.TryRemove(inputId, existing))
            {
                // The entry was swapped by another path between lookup and removal; it is left
                // alone rather than disposing a model the registry no longer holds.
                throw new InvalidOperationException($"Voxara registry entry {inputId} changed during replacement.");
            }
            existing.Dispose();
        }

        // A new Voxara model always gets a freshly requested sink. If the sink lookup or
        // construction throws, the reservation hands the id back.
        WaveLinkDeviceId sinkId = _waveDeviceIdDistribution.RequestWaveLinkDeviceId(AudioDeviceType.WaveHardwareInputDevice);
        using var reservation = new SinkDeviceIdReservation(_waveDeviceIdDistribution, sinkId);
        var (sinkSettings, _) = GetMMDeviceSettingsInfo(sinkId);
        // keep the persisted name when restoring
        sinkSettings = sinkSettings with { DeviceName = string.IsNullOrWhiteSpace(name) ? ElmetecVoxaraInputModel.DisplayName : name };
        var model = new ElmetecVoxaraInputModel(hardwareDevice, containerId, serialNumber, sinkId, sinkSettings, _audioPipelines, _audioDeviceManager, _audioEngine, _waveDeviceIdDistribution, _presentationMode, _dispatcherQueue, _loggerFactory.CreateLogger<ElmetecVoxaraInputModel>());
        reservation.TransferTo(model);
        // The built model still goes through RegisterOrGetExisting, so if a concurrent
        // registration wins, that model is returned and this one is disposed.
        return RegisterOrGetExisting(model);
    }


    public bool IsCached(IMMAudioDeviceModel deviceModel, out IWaveHardwareAudioInputModel waveHardwareAudioInputModel)
    {
        // Looked up by the hardware endpoint id, not by input id.
        return _registry.TryGetByHardwareEndpointId(deviceModel.EndpointId, out waveHardwareAudioInputModel);
    }

    public bool TryRemoveFromCache(IWaveHardwareAudioInputModel waveHardwareAudioInputModel)
    {
        using (_lock.EnterScope())
        {
            // Passing the instance makes removal conditional on that model still being the
            // registered one.
            return _registry.TryRemove(waveHardwareAudioInputModel.HardwareInputId.Id, waveHardwareAudioInputModel);
        }
    }
    private IExternalHardwareAudioInputModel BuildExternalHardwareInputModel(WaveLinkDeviceId sinkDeviceId, Settings.DeviceSettings sinkDeviceSettings, string sourceDeviceId, Settings.DeviceSettings sourceDeviceSettings, SinkDeviceIdReservation reservation)
    {
        // External inputs are neither registered nor reused, so each call builds a new model.
        IOAudioDeviceInformation ioDeviceInformation = IOAudioDeviceInformation.Create(sourceDeviceSettings, string.Empty);
        IInputDevice hardwareDevice = _ioDeviceManager.GetOrCreateInputDevice(ioDeviceInformation);
        var candidate = new ExternalHardwareAudioInputModel(sinkDeviceId, sinkDeviceSettings, hardwareDevice, _audioDeviceManager, _audioEngine, _audioPipelines, _waveDeviceIdDistribution, _presentationMode, _loggerFactory.CreateLogger<ExternalHardwareAudioInputModel>());
        reservation.TransferTo(candidate);
        return candidate;
    }

    /// <summary>
    /// Resolve a create-time race when multiple WaveHardware ctors arrive for the
    /// same source: register attempts atomically. Dispose discards losing candidate.
    /// </summary>
    private IWaveHardwareAudioInputModel RegisterOrGetExisting(IWaveHardwareAudioInputModel model)
    {
        // TryRegister either adds the model or reports that the key is taken, so exactly one
        // candidate per input id wins.
        if (_registry.TryRegister(model))
        {
            return model;
        }

        // Read before Dispose so the id is still available for the lookup and the error message.
        string inputId = model.HardwareInputId.Id;
        model.Dispose();
        if (_registry.TryGet(inputId, out var existing) && existing != null)
        {
            return existing;
        }

        // Reached when registration failed and the blocking entry disappeared before the lookup.
        throw new InvalidOperationException($"Wave hardware input {inputId} could not be registered.");
    }
    /// <summary>
    /// Tracks ownership of a requested sink ID. Dispose returns the ID unless
    /// ownership was transferred to a model.
    /// </summary>
    private sealed class SinkDeviceIdReservation : IDisposable
    {
        private readonly IWaveDeviceIdDistribution _distribution;
        private readonly WaveLinkDeviceId _deviceId;
        /// <summary>
        /// Set once by TransferTo; it decides whether Dispose returns the id.
        /// </summary>
        private bool _transferred;

        public SinkDeviceIdReservation(IWaveDeviceIdDistribution distribution, WaveLinkDeviceId deviceId)
        {
            _distribution = distribution;
            _deviceId = deviceId;
        }

        public void TransferTo(IAudioInputModel model)
        {
            // A second transfer throws, so one id can't end up owned by two models.
            if (_transferred)
            {
                throw new InvalidOperationException("Sink reservation ownership has already been transferred.");
            }

            // Compared case-insensitively. A model with another sink can't take ownership, because
            // the reserved id would then never be returned.
            if (!string.Equals(model.SinkDeviceInputId.Id, _deviceId.Id, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException("Cannot transfer a sink reservation to a model with a different sink ID.");
            }

            _transferred = true;
        }

        public void Dispose()
        {
            // Leaving a using scope without a transfer, whether by exception or early return, puts
            // the id back.
            if (!_transferred)
            {
                _distribution.ReturnWaveLinkDeviceId(_deviceId);
            }
        }
    }
}
