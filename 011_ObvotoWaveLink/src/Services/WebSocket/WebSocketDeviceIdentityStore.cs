using Obvoto.BaseClasses.Core.Settings;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Settings;

namespace Obvoto.WaveLink.Services.WebSocket;

/// <summary>
/// Owns the persisted remapping between the IDs exposed over the WebSocket API and the
/// audio endpoints currently enumerated.
/// </summary>
/// <remarks>
/// The id -> device lookup names a live endpoint from the given candidates. The
/// device -> id lookup may return a stored stable identity even if the endpoint's own ID
/// changed during a re-enumeration.
/// </remarks>
internal sealed class WebSocketDeviceIdentityStore
{
    private readonly ISettingsService _settings;
    private readonly Setting<List<WebSocketOutputDeviceIdentitySetting>> _identitySetting;
    /// <summary>
    /// One lock serialises the read, match and write of the stored list, so two concurrent lookups
    /// cannot persist conflicting identities.
    /// </summary>
    private readonly object _lock = new();

    public WebSocketDeviceIdentityStore(
        ISettingsService settings,
        Setting<List<WebSocketOutputDeviceIdentitySetting>> identitySetting)
    {
        _settings = settings;
        _identitySetting = identitySetting;
    }

    internal string GetId(IIOAudioDevice device, IReadOnlyCollection<IIOAudioDevice> candidates)
    {
        var ids = GetIds(candidates);
        // A device missing from the candidates gets no mapping and falls back to its own raw
        // device ID.
        return ids.TryGetValue(device, out var id) ? id : device.DeviceId;
    }

    internal IIOAudioDevice? Resolve(string id, IReadOnlyCollection<IIOAudioDevice> candidates)
    {
        // Blank IDs never match, so an empty stored or raw ID cannot resolve to a device.
        if (string.IsNullOrWhiteSpace(id))
        {
            return null;
        }

        var ids = GetIds(candidates);

        // First the exact id -> device mapping.
        var mapped = ids.FirstOrDefault(pair => string.Equals(pair.Value, id, StringComparison.Ordinal)).Key;
        // A stable mapped ID takes precedence over a raw ID, even when another live device's raw
        // ID happens to equal it.
        if (mapped is not null)
        {
            return mapped;
        }

        // Fall back to the raw device ID of a live endpoint.
        return candidates.FirstOrDefault(candidate => string.Equals(candidate.DeviceId, id, StringComparison.Ordinal));
    }

    private Dictionary<IIOAudioDevice, string> GetIds(IReadOnlyCollection<IIOAudioDevice> candidates)
    {
        lock (_lock)
        {
            // A missing setting is treated as an empty list, so the first call records every
            // candidate.
            var stored = _settings.Get(_identitySetting) ?? [];

            // Resolve each stored entry against the snapshot just observed. An entry claims
            // a device only when it uniquely matches one endpoint and no other stored entry
            // matches that same endpoint; otherwise the device stays unclaimed.
            var owners = stored
                .Select(entry => (Entry: entry, Device: FindUniqueMatch(entry, candidates)))
                .Where(match => match.Device is not null)
                .GroupBy(match => match.Device!)
                .Where(group => group.Count() == 1)
                .ToDictionary(group => group.Key, group => group.Single().Entry);

            var ids = new Dictionary<IIOAudioDevice, string>();
            // This working copy is compared against the stored list below to decide whether
            // anything needs saving.
            var identities = new List<WebSocketOutputDeviceIdentitySetting>(stored);

            foreach (var device in candidates)
            {
                if (owners.TryGetValue(device, out var owner))
                {
                    // This is the stable ID that survives a change of the endpoint's own device
                    // ID.
                    ids.Add(device, owner.Id);

                    // The stored entry keeps its id and is refreshed with the identity
                    // the device currently reports.
                    var index = identities.IndexOf(owner);
                    // The owner came from the stored list, so IndexOf finds it by reference or
                    // record equality and the index is valid.
                    identities[index] = Capture(device, owner.Id);
                    continue;
                }

                // Devices whose match was ambiguous or contested also land here under their raw
                // ID.
                ids.Add(device, device.DeviceId);

                // An unclaimed device is persisted under its raw device id only when no
                // stored entry already carries that id.
                if (!stored.Any(entry => string.Equals(entry.Id, device.DeviceId, StringComparison.Ordinal)))
                {
                    // Stored entries that match nothing are kept, so a device that disappears can
                    // reclaim its ID when it returns.
                    identities.Add(Capture(device, device.DeviceId));
                }
            }

            // Only a real change touches the settings file.
            if (!identities.SequenceEqual(stored))
            {
                // The save happens inside the lock, so the persisted list always matches the
                // dictionary returned.
                _settings.Set(_identitySetting, identities);
            }

            return ids;
        }
    }

    private static IIOAudioDevice? FindUniqueMatch(
        WebSocketOutputDeviceIdentitySetting entry,
        IReadOnlyCollection<IIOAudioDevice> candidates)
    {
        // The null slot is a field that stored entries do not keep, so it takes no part in the
        // match.
        return AudioEndpointIdentityMatcher.FindUniqueMatch(
            new(entry.EndpointId, entry.StableId, entry.WaveLinkDeviceId, entry.InstancePath, entry.ContainerId, entry.Name, null, entry.DeviceType),
            candidates,
            AudioEndpointIdentity.From,
            out _);
    }

    private static WebSocketOutputDeviceIdentitySetting Capture(IIOAudioDevice device, string id) => new()
    {
        Id = id,
        EndpointId = device.DeviceId,
        StableId = device.EndpointStableId,
        WaveLinkDeviceId = device.WaveLinkDeviceId,
        InstancePath = device.EndpointInstancePath,
        ContainerId = device.EndpointContainerId,
        Name = device.Name,
        DeviceType = device.DeviceType
    };
}
