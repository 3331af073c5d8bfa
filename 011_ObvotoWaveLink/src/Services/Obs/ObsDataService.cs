/*
 * Reads audio state from OBS through its WebSocket request interface and adds local audio device
 * identity to it. It builds results for six fixed special-input slots (desktop and mic/aux) and
 * for every input whose kind is a known audio-capture kind. For each of these it queries settings,
 * device lists and mixer values concurrently and writes the answers onto the result objects in
 * place. One GetInputList response can be shared, so the combined fetch requests the input list
 * only once. Per-input requests go through SafeCallAsync, so a failed one only leaves fields unset
 * and logs a warning; the GetSpecialInputs and GetInputList calls are not wrapped and can throw.
 */
using System.Text.Json;
using System.Text.Json.Nodes;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.Services.Obs.Dto;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.Services.Obs;

internal sealed class ObsDataService
{
    /// <summary>
    /// Only inputs whose kind is in this set become mixer sources. The set uses the default
    /// comparer, so matching is case-sensitive.
    /// </summary>
    private static readonly HashSet<string> AudioCaptureKinds = new()
    {
        "wasapi_input_capture",
        "wasapi_output_capture",
        "coreaudio_input_capture",
        "coreaudio_output_capture",
        "pulse_input_capture",
        "pulse_output_capture",
        "alsa_input_capture",
    };

    /// <summary>
    /// Each key is looked up in the GetSpecialInputs response and paired with a display label. The
    /// array order fixes the order of the slot results.
    /// </summary>
    private static readonly (string Key, string Label)[] SlotDefinitions =
    [
        ("desktop1", "Desktop Audio"),
        ("desktop2", "Desktop Audio 2"),
        ("mic1", "Mic/Aux"),
        ("mic2", "Mic/Aux 2"),
        ("mic3", "Mic/Aux 3"),
        ("mic4", "Mic/Aux 4"),
    ];

    private readonly IObsWebSocketService _obs;
    private readonly IAudioDeviceManager _audioDeviceManager;
    private readonly Microsoft.Extensions.Logging.ILogger<ObsDataService> _log;

    public ObsDataService(
        IObsWebSocketService obs,
        IAudioDeviceManager audioDeviceManager,
        Microsoft.Extensions.Logging.ILogger<ObsDataService> log)
    {
        _obs = obs;
        _audioDeviceManager = audioDeviceManager;
        _log = log;
    }

    /// <summary>
    /// A device id from OBS is matched case-insensitively against the endpoint ids of all devices
    /// the manager reports. Null, empty and "default" return (null, null) without enumerating
    /// devices, and an id with no match also returns both nulls.
    /// </summary>
    private (string? ContainerId, string? StableId) ResolveDeviceIdentity(string? deviceId)
    {
        if (string.IsNullOrEmpty(deviceId) || deviceId == "default")
            return (null, null);

        var match = _audioDeviceManager.GetAllAudioDevices()
            .FirstOrDefault(d => string.Equals(d.EndpointId, deviceId, StringComparison.OrdinalIgnoreCase));
        return (match?.ContainerId, match?.StableId);
    }

    /// <summary>
    /// The slot phase is awaited before the mixer phase starts, so the two run one after the other
    /// and share a single GetInputList response.
    /// </summary>
    public async Task<(List<ObsSlotResult> Slots, List<ObsMixerSource> Mixer, List<ObsSceneRef> Scenes)> FetchSlotsAndMixerAsync()
    {
        var inputListResponse = await _obs.CallAsync<JsonObject>("GetInputList");
        var slots = await FetchSlotsAsync(inputListResponse);
        var (mixer, scenes) = await FetchMixerAsync(inputListResponse);
        return (slots, mixer, scenes);
    }

    /// <summary>
    /// This public overload passes null, so the private overload requests its own input list.
    /// </summary>
    public Task<List<ObsSlotResult>> FetchSlotsAsync() => FetchSlotsAsync(null);

    private async Task<List<ObsSlotResult>> FetchSlotsAsync(JsonObject? inputListResponse)
    {
        var slotsResult = await _obs.CallAsync<JsonObject>("GetSpecialInputs");

        inputListResponse ??= await _obs.CallAsync<JsonObject>("GetInputList");

        var inputsArray = inputListResponse?["inputs"]?.AsArray() ?? [];
        // Builds a case-insensitive name-to-kind map. If two inputs share a name, the later one
        // overwrites the earlier.
        var kindLookup = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        foreach (var node in inputsArray)
        {
            var name = node?["inputName"]?.GetValue<string>();
            var kind = node?["inputKind"]?.GetValue<string>();
            if (name != null && kind != null)
                kindLookup[name] = kind;
        }

        var results = new List<ObsSlotResult>();
        var deviceTasks = new List<Task>();

        foreach (var def in SlotDefinitions)
        {
            // An empty string is treated like a missing key, so that slot ends up unassigned.
            var sourceName = slotsResult?[def.Key]?.GetValue<string>();
            if (string.IsNullOrEmpty(sourceName)) sourceName = null;

            var slot = new ObsSlotResult
            {
                Key = def.Key,
                Label = def.Label,
                SourceName = sourceName,
            };

            // Unassigned slots get no device queries, and their InputKind stays unset.
            if (sourceName is null)
            {
                slot.ResolvedVia = "unassigned";
                results.Add(slot);
                continue;
            }

            // When the source is absent from the input list, kind is null, but the device queries
            // below still run.
            kindLookup.TryGetValue(sourceName, out var kind);
            slot.InputKind = kind;

            // The slot is added before its device info exists. The task fills it in place, so the
            // results are complete only after the WhenAll below.
            results.Add(slot);
            deviceTasks.Add(PopulateSlotDeviceInfoAsync(slot, sourceName));
        }

        await Task.WhenAll(deviceTasks);
        return results;
    }

    /// <summary>
    /// Both requests run at once, and either result may be null when its request failed.
    /// </summary>
    private async Task PopulateSlotDeviceInfoAsync(ObsSlotResult slot, string sourceName)
    {
        var settingsTask = SafeCallAsync<JsonObject>("GetInputSettings", new { inputName = sourceName });
        var deviceListTask = SafeCallAsync<JsonObject>("GetInputPropertiesListPropertyItems", new { inputName = sourceName, propertyName = "device_id" });

        await Task.WhenAll(settingsTask, deviceListTask);

        var settingsResult = await settingsTask;
        var deviceListResult = await deviceListTask;

        if (settingsResult is not null)
        {
            var inputSettings = settingsResult["inputSettings"];
            if (inputSettings is not null)
            {
                // DeepClone detaches the settings from the response tree, so the slot holds its
                // own copy.
                slot.FullSettings = inputSettings.DeepClone().AsObject();
                slot.DeviceId = inputSettings["device_id"]?.GetValue<string>();
            }
        }

        if (deviceListResult is not null)
            slot.DeviceList.AddRange(ParseDeviceList(deviceListResult));

        // This step must come after DeviceId and DeviceList are set, because it reads both.
        ResolveDeviceName(slot);
        (slot.ContainerId, slot.StableId) = ResolveDeviceIdentity(slot.DeviceId);
    }

    private static List<ObsDeviceItem> ParseDeviceList(JsonObject? deviceListResult)
    {
        // A missing propertyItems array gives an empty list. A missing itemValue or itemName
        // becomes an empty string.
        var items = new List<ObsDeviceItem>();
        var propertyItems = deviceListResult?["propertyItems"]?.AsArray();
        if (propertyItems is not null)
        {
            foreach (var item in propertyItems)
                items.Add(new ObsDeviceItem
                {
                    ItemValue = item?["itemValue"]?.GetValue<string>() ?? string.Empty,
                    ItemName = item?["itemName"]?.GetValue<string>() ?? string.Empty,
                });
        }
        return items;
    }

    /// <summary>
    /// "default" maps to "System Default" whatever the list holds. Any other id is matched
    /// case-insensitively on ItemValue, and null comes back when nothing matches.
    /// </summary>
    private static string? ResolveDeviceNameFromList(string? deviceId, List<ObsDeviceItem> deviceList)
    {
        if (deviceId == "default")
            return "System Default";
        if (deviceId is null)
            return null;
        return deviceList.FirstOrDefault(d =>
            string.Equals(d.ItemValue, deviceId, StringComparison.OrdinalIgnoreCase))?.ItemName;
    }

    /// <summary>
    /// ResolvedVia is "default", "properties-list" or "unresolved". For example, device_id "abc"
    /// with a list item whose value is "ABC" and name "Mic" gives DeviceName "Mic" and
    /// "properties-list".
    /// </summary>
    private static void ResolveDeviceName(ObsSlotResult slot)
    {
        if (slot.DeviceId is null)
        {
            slot.ResolvedVia = "unresolved";
            return;
        }

        slot.DeviceName = ResolveDeviceNameFromList(slot.DeviceId, slot.DeviceList);
        slot.ResolvedVia = slot.DeviceId == "default"
            ? "default"
            : slot.DeviceName is not null
                ? "properties-list"
                : "unresolved";
    }

    /// <summary>
    /// Only the mixer list is returned, and the scene list built along the way is discarded.
    /// </summary>
    public async Task<List<ObsMixerSource>> FetchMixerAsync()
    {
        var (mixer, _) = await FetchMixerAsync(null);
        return mixer;
    }

    private async Task<(List<ObsMixerSource> Mixer, List<ObsSceneRef> Scenes)> FetchMixerAsync(JsonObject? inputListResponse)
    {
        inputListResponse ??= await _obs.CallAsync<JsonObject>("GetInputList");

        var inputsArray = inputListResponse?["inputs"]?.AsArray() ?? [];

        var results = new List<ObsMixerSource>();
        var tasks = new List<Task>();

        foreach (var node in inputsArray)
        {
            var name = node?["inputName"]?.GetValue<string>();
            var kind = node?["inputKind"]?.GetValue<string>();
            // Entries without a name or kind are skipped, as are non-audio kinds.
            if (name is null || kind is null) continue;
            if (!AudioCaptureKinds.Contains(kind)) continue;

            var source = new ObsMixerSource
            {
                Name = name,
                Kind = kind,
                Uuid = node?["inputUuid"]?.GetValue<string>(),
            };
            results.Add(source);
            tasks.Add(PopulateMixerSourceAsync(source));
        }

        await Task.WhenAll(tasks);
        // Scene membership is gathered only after all per-source requests have finished, so the
        // scene queries do not overlap them.
        var scenes = await PopulateSceneMembershipAsync(results);
        return (results, scenes);
    }

    private async Task<List<ObsSceneRef>> PopulateSceneMembershipAsync(List<ObsMixerSource> sources)
    {
        // With no audio sources, no scene requests are sent and an empty scene list is returned,
        // even if OBS has scenes.
        if (sources.Count == 0) return new List<ObsSceneRef>();

        var sceneListResult = await SafeCallAsync<JsonObject>("GetSceneList");
        var scenesArray = sceneListResult?["scenes"]?.AsArray();
        if (scenesArray is null) return new List<ObsSceneRef>();

        var sceneRefs = new List<ObsSceneRef>();
        foreach (var node in scenesArray)
        {
            var sceneName = node?["sceneName"]?.GetValue<string>();
            if (sceneName is null) continue;
            sceneRefs.Add(new ObsSceneRef
            {
                Name = sceneName,
                Uuid = node?["sceneUuid"]?.GetValue<string>(),
            });
        }

        // Scene item lists are requested at most four at a time, and each chunk is awaited before
        // the next starts. With 10 scenes, the chunks are 4, 4 and 2. Results are stored by index,
        // so sceneItems[i] matches sceneRefs[i]; a failed request stays null and that scene is
        // skipped below.
        const int chunkSize = 4;
        var sceneItems = new JsonObject?[sceneRefs.Count];
        for (var i = 0; i < sceneRefs.Count; i += chunkSize)
        {
            var chunkCount = Math.Min(chunkSize, sceneRefs.Count - i);
            var chunkTasks = new Task<JsonObject?>[chunkCount];
            for (var j = 0; j < chunkCount; j++)
                chunkTasks[j] = SafeCallAsync<JsonObject>("GetSceneItemList", new { sceneName = sceneRefs[i + j].Name });
            var chunkResults = await Task.WhenAll(chunkTasks);
            for (var j = 0; j < chunkCount; j++)
                sceneItems[i + j] = chunkResults[j];
        }

        // Two indexes map a source's uuid or name to every scene that contains it. A source that
        // appears in three scenes maps to three refs.
        var lookupByUuid = new Dictionary<string, List<ObsSceneRef>>(StringComparer.OrdinalIgnoreCase);
        var lookupByName = new Dictionary<string, List<ObsSceneRef>>(StringComparer.OrdinalIgnoreCase);
        for (var i = 0; i < sceneRefs.Count; i++)
        {
            var itemsArray = sceneItems[i]?["sceneItems"]?.AsArray();
            if (itemsArray is null) continue;
            foreach (var itemNode in itemsArray)
            {
                var sourceUuid = itemNode?["sourceUuid"]?.GetValue<string>();
                var sourceName = itemNode?["sourceName"]?.GetValue<string>();
                if (sourceUuid is not null)
                    AddSceneRef(lookupByUuid, sourceUuid, sceneRefs[i]);
                if (sourceName is not null)
                    AddSceneRef(lookupByName, sourceName, sceneRefs[i]);
            }
        }

        // A uuid match wins. The name index is used only when the source has no Uuid or its Uuid
        // is not indexed. Sources with no match keep their existing Scenes value.
        foreach (var source in sources)
        {
            List<ObsSceneRef>? matches = null;
            if (source.Uuid is not null && lookupByUuid.TryGetValue(source.Uuid, out var byUuid))
                matches = byUuid;
            else if (lookupByName.TryGetValue(source.Name, out var byName))
                matches = byName;
            if (matches is not null)
                source.Scenes = matches;
        }

        // All named scenes are returned, including those whose item list could not be fetched.
        return sceneRefs;
    }

    /// <summary>
    /// Duplicates are skipped before adding. When the new ref has a Uuid, Uuids are compared
    /// case-insensitively; otherwise names are compared ordinally. A scene that lists the same
    /// source twice is therefore recorded once.
    /// </summary>
    private static void AddSceneRef(Dictionary<string, List<ObsSceneRef>> lookup, string key, ObsSceneRef sceneRef)
    {
        if (!lookup.TryGetValue(key, out var list))
        {
            list = new List<ObsSceneRef>();
            lookup[key] = list;
        }
        if (!list.Any(r => sceneRef.Uuid is not null
            ? string.Equals(r.Uuid, sceneRef.Uuid, StringComparison.OrdinalIgnoreCase)
            : string.Equals(r.Name, sceneRef.Name, StringComparison.Ordinal)))
            list.Add(sceneRef);
    }

    /// <summary>
    /// All eight requests start together. Each result is applied on its own, and a failed one
    /// leaves its property untouched.
    /// </summary>
    private async Task PopulateMixerSourceAsync(ObsMixerSource source)
    {
        var volumeTask = SafeCallAsync<JsonObject>("GetInputVolume", new { inputName = source.Name });
        var muteTask = SafeCallAsync<JsonObject>("GetInputMute", new { inputName = source.Name });
        var balanceTask = SafeCallAsync<JsonObject>("GetInputAudioBalance", new { inputName = source.Name });
        var syncTask = SafeCallAsync<JsonObject>("GetInputAudioSyncOffset", new { inputName = source.Name });
        var monitorTask = SafeCallAsync<JsonObject>("GetInputAudioMonitorType", new { inputName = source.Name });
        var tracksTask = SafeCallAsync<JsonObject>("GetInputAudioTracks", new { inputName = source.Name });
        var settingsTask = SafeCallAsync<JsonObject>("GetInputSettings", new { inputName = source.Name });
        var deviceListTask = SafeCallAsync<JsonObject>("GetInputPropertiesListPropertyItems", new { inputName = source.Name, propertyName = "device_id" });

        await Task.WhenAll(volumeTask, muteTask, balanceTask, syncTask, monitorTask, tracksTask, settingsTask, deviceListTask);

        var volume = await volumeTask;
        if (volume is not null)
        {
            // A missing multiplier counts as 0. The percentage is clamped: 1.5 becomes 1.0 and
            // gives 100, while 0.254 gives 25.4 and rounds to 25. VolumeMul keeps the unclamped
            // value.
            var mul = volume["inputVolumeMul"]?.GetValue<double>() ?? 0.0;
            source.VolumePct = (int)Math.Round(Math.Clamp(mul, 0.0, 1.0) * 100.0);
            source.VolumeMul = mul;
            source.VolumeDb = volume["inputVolumeDb"]?.GetValue<double>() ?? 0.0;
        }

        var mute = await muteTask;
        if (mute is not null)
            source.Muted = mute["inputMuted"]?.GetValue<bool>() ?? false;

        var balance = await balanceTask;
        if (balance is not null)
            source.Balance = balance["inputAudioBalance"]?.GetValue<double>() ?? 0.5;

        var sync = await syncTask;
        if (sync is not null)
            source.SyncOffset = sync["inputAudioSyncOffset"]?.GetValue<int>() ?? 0;

        var monitor = await monitorTask;
        if (monitor is not null)
            source.MonitorType = monitor["monitorType"]?.GetValue<string>();

        var tracks = await tracksTask;
        if (tracks is not null)
        {
            var tracksNode = tracks["inputAudioTracks"];
            if (tracksNode is not null)
            {
                // The track map is written out as JSON text and read back through the
                // source-generated serializer context as a string-to-bool dictionary.
                source.AudioTracks = JsonSerializer.Deserialize<Dictionary<string, bool>>(
                    tracksNode.ToJsonString(),
                    ObsSerializerContext.Default.DictionaryStringBoolean);
            }
        }

        var settings = await settingsTask;
        if (settings is not null)
        {
            var inputSettings = settings["inputSettings"];
            if (inputSettings is not null)
            {
                source.FullSettings = inputSettings.DeepClone().AsObject();
                source.DeviceId = inputSettings["device_id"]?.GetValue<string>();
            }
        }

        var deviceList = await deviceListTask;
        // ParseDeviceList accepts null, so a failed device-list request simply adds nothing.
        source.DeviceList.AddRange(ParseDeviceList(deviceList));

        // Unlike the slot path, mixer sources get no ResolvedVia value.
        source.DeviceName = ResolveDeviceNameFromList(source.DeviceId, source.DeviceList);
        (source.ContainerId, source.StableId) = ResolveDeviceIdentity(source.DeviceId);
    }

    /// <summary>
    /// Any exception, cancellation included, is logged as a warning with the request type and
    /// turned into null. Callers read null as "leave the fields unset".
    /// </summary>
    private async Task<T?> SafeCallAsync<T>(string requestType, object? requestData = null) where T : class
    {
        try { return await _obs.CallAsync<T>(requestType, requestData); }
        catch (Exception ex) { _log.LogWarning(ex, "OBS call {RequestType} failed", requestType); return null; }
    }
}
