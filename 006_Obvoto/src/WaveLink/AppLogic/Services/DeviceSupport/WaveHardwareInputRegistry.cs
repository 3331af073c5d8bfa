/*
 * Keeps a lock-guarded, case-insensitive map of Wave hardware input models and raises
 * RegistryChanged after each successful add or remove. Queries copy their results while holding
 * the lock, so callers can enumerate them afterwards without it. Notifications run after the lock
 * is released, and each subscriber is called separately so one throwing handler is only logged.
 */
using Obvoto.WaveLink.AppLogic.Datatypes.Enums;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Services.DeviceSupport;

internal sealed class WaveHardwareInputRegistry(ILogger<WaveHardwareInputRegistry> logger) : IWaveHardwareInputRegistry
{
    private readonly Lock _lock = new();
    /// <summary>
    /// Keys ignore case, so "Abc" and "ABC" name the same entry.
    /// </summary>
    private readonly Dictionary<string, IWaveHardwareAudioInputModel> _devices = new(StringComparer.OrdinalIgnoreCase);

    public event EventHandler<(IWaveHardwareAudioInputModel Model, DeviceAction Action)>? RegistryChanged;

    public IReadOnlyCollection<IWaveHardwareAudioInputModel> Devices
    {
        get
        {
            using (_lock.EnterScope())
            {
                // Returns a snapshot copy; later registrations do not change it.
                return [.. _devices.Values];
            }
        }
    }

    public bool TryGet(string inputId, out IWaveHardwareAudioInputModel model)
    {
        using (_lock.EnterScope())
        {
            return _devices.TryGetValue(inputId, out model!);
        }
    }

    public bool TryGetByHardwareEndpointId(string hardwareEndpointId, out IWaveHardwareAudioInputModel model)
    {
        using (_lock.EnterScope())
        {
            // Linear scan with exact, case-sensitive string equality; the first match wins.
            model = _devices.Values.FirstOrDefault(m => m.HardwareDevice.DeviceId == hardwareEndpointId)!;
            return model != null;
        }
    }

    public IEnumerable<IWaveHardwareAudioInputModel> GetBySerial(string deviceSerial)
    {
        using (_lock.EnterScope())
        {
            // Substring match, so serial "12" also matches an id like "A123"; the list is built
            // before the lock is released.
            return _devices.Values.Where(m => m.InputId.Id.Contains(deviceSerial, StringComparison.CurrentCultureIgnoreCase)).ToList();
        }
    }

    public bool TryRegister(IWaveHardwareAudioInputModel model)
    {
        using (_lock.EnterScope())
        {
            // A duplicate key leaves the existing model in place and raises no event.
            if (!_devices.TryAdd(model.HardwareInputId.Id, model))
            {
                return false;
            }
        }

        // Runs outside the lock so subscriber code never executes while the lock is held.
        logger.LogInformation(
            "Registered Wave hardware input {InputId} (WaveDeviceType {WaveDeviceType}).",
            model.HardwareInputId.Id, model.WaveDeviceType);
        NotifyRegistryChanged(model, DeviceAction.Added);
        return true;
    }

    private void NotifyRegistryChanged(IWaveHardwareAudioInputModel model, DeviceAction action)
    {
        // The local copy stays non-null even if handlers unsubscribe concurrently.
        var subscribers = RegistryChanged;
        if (subscribers == null)
        {
            return;
        }

        foreach (var subscriber in subscribers.GetInvocationList().Cast<EventHandler<(IWaveHardwareAudioInputModel Model, DeviceAction Action)>>())
        {
            try
            {
                subscriber(this, (model, action));
            }
            catch (Exception exception)
            {
                logger.LogError(exception,
                    "Wave hardware registry subscriber failed for input {InputId} and action {Action}.",
                    model.InputId, action);
            }
        }
    }

    public bool TryRemove(string inputId, IWaveHardwareAudioInputModel expectedModel)
    {
        using (_lock.EnterScope())
        {
            // Only the exact registered instance can be removed; a caller holding a replaced model
            // gets false.
            if (!_devices.TryGetValue(inputId, out var currentlyRegistered) || !ReferenceEquals(currentlyRegistered, expectedModel))
            {
                return false;
            }

            _devices.Remove(inputId);
        }

        logger.LogInformation("Removed Wave hardware input {InputId} from registry.", inputId);
        NotifyRegistryChanged(expectedModel, DeviceAction.Removed);
        return true;
    }
}
