/*
 * Compares a saved OBS audio setup, made of slot sources and mixer sources, with the live OBS
 * state reached through the websocket service, and then applies the differences. ComputeSlotDiff
 * and ComputeMixerDiff build diff entries. Device ids are resolved by a fallback chain: exact id,
 * then audio endpoint identity through the device manager, then exact name, then name substring,
 * and otherwise blind. ApplyRestoreAsync then runs in a fixed order: slot settings, then mixer
 * property changes, then recreation of missing sources and re-adding of scene memberships. The
 * last two phases share one read of the live scene list. Each step becomes a RestoreOperation with
 * its own status and error, reported through an optional progress callback.
 */
using System.Text.Json.Nodes;
using Microsoft.Extensions.Logging;
using Obvoto.WaveLink.Models.Obs;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.Services.Obs.Dto;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.ViewModels.Obs;

namespace Obvoto.WaveLink.Services.Obs;

/// <summary>
/// Its own fields are set once in the constructor. ResolveTargetScenesAsync does add newly created
/// scenes to the scene list its caller passes in.
/// </summary>
internal sealed class ObsRestoreService
{
  private readonly IObsWebSocketService       _obs;
  private readonly IAudioDeviceManager        _audioDeviceManager;
  private readonly ILocalizationManager       _loc;
  private readonly ILogger<ObsRestoreService> _log;

  public ObsRestoreService(IObsWebSocketService obs, IAudioDeviceManager audioDeviceManager, ILocalizationManager loc, ILogger<ObsRestoreService> log)
  {
    _obs                = obs;
    _audioDeviceManager = audioDeviceManager;
    _loc                = loc;
    _log                = log;
  }

  /// <summary>
  /// Returns a match only when four things hold: there is a saved stable id or container id, the
  /// matcher finds a device among all devices the device manager knows, that device's direction
  /// agrees with the wasapi kind, and OBS lists the device's endpoint id for this input. Any failed
  /// check returns (null, null), so the callers move on to name matching or blind.
  /// </summary>
  private (string? MatchedEndpointId, MatchMethod? Method) ResolveByAudioEndpointIdentity(string? savedStableId, string? savedContainerId,
                                                                                          string? savedDeviceName,
                                                                                          string? obsInputKind, List<ObsDeviceItem> liveDeviceList)
  {
    // With neither identifier there is nothing for the identity matcher to compare, so the lookup
    // is skipped.
    if (string.IsNullOrEmpty(savedStableId) && string.IsNullOrEmpty(savedContainerId))
    {
      return (null, null);
    }

    //Stable/device id are captured at the direction being restored (the slot setting, or the source kind for scene sources).
    AudioEndpointIdentity saved    = new(string.Empty, savedStableId ?? string.Empty, string.Empty, string.Empty,
                                         savedContainerId ?? string.Empty, savedDeviceName ?? string.Empty, null, AudioDeviceType.Unknown);
    AudioEndpointMatchTier? tier   = null;
    IMMAudioDeviceModel?    match  = AudioEndpointIdentityMatcher.FindUniqueMatch(
      saved, _audioDeviceManager.GetAllAudioDevices(), AudioEndpointIdentity.From, out tier);
    if (match is null)
    {
      return (null, null);
    }

    // For example, a saved kind of wasapi_input_capture paired with a matched output device is
    // rejected. For non-wasapi kinds this is null, so neither direction check runs.
    bool? wasapiIsInput = IsWasapiInputKind(obsInputKind);
    if (wasapiIsInput == true && match.DeviceType.IsOutputDevice())
    {
      return (null, null);
    }
    if (wasapiIsInput == false && match.DeviceType.IsInputDevice())
    {
      return (null, null);
    }

    //Matched endpoint not actually live in this OBS list -> treat as unresolved so the caller falls back on name/blind,
    //rather than returning a device id that is not valid in this OBS session.
    if (!liveDeviceList.Any(d => string.Equals(d.ItemValue, match.EndpointId, StringComparison.OrdinalIgnoreCase)))
    {
      return (null, null);
    }

    // Every tier other than ContainerId, including a null tier, is reported as StableId.
    MatchMethod method = tier == AudioEndpointMatchTier.ContainerId ? MatchMethod.ContainerId : MatchMethod.StableId;
    return (match.EndpointId, method);
  }

  /// <summary>
  /// Maps an OBS wasapi input kind ("wasapi_input_capture" = input/capture device, "wasapi_output_capture" = output/loopback device)
  /// to whether it is input. Returns null for non-wasapi kinds, where the wasapi direction does not apply.
  /// </summary>
  private static bool? IsWasapiInputKind(string? obsInputKind) => obsInputKind switch
  {
    "wasapi_input_capture"  => true,
    "wasapi_output_capture" => false,
    _                       => null
  };

  /// <summary>
  /// Produces one entry per saved slot, in saved order, and pairs each with the live slot that has
  /// the same key, ignoring case. ToDictionary throws if two live slots share a key ignoring case.
  /// Saved slots with no live counterpart get a null Live.
  /// </summary>
  public List<SlotDiffEntry> ComputeSlotDiff(List<ObsSlotResult> savedSlots, List<ObsSlotResult> liveSlots)
  {
    List<SlotDiffEntry> diff = [];
    Dictionary<string, ObsSlotResult> liveByKey = liveSlots.ToDictionary(s => s.Key, StringComparer.OrdinalIgnoreCase);

    foreach (ObsSlotResult saved in savedSlots)
    {
      liveByKey.TryGetValue(saved.Key, out ObsSlotResult? live);

      SlotDiffEntry entry = new()
      {
        Key    = saved.Key,
        Label  = saved.Label,
        Live   = live,
        Saved  = saved
      };

      // The checks run in order. A saved slot without a source gives NoSource. A live slot that is
      // missing or has no source gives Skip with reason Disabled. A saved source without a device
      // id gives NoSource. Only the rest go on to device resolution.
      if (saved.SourceName is null)
      {
        diff.Add(entry with { Action = DiffAction.NoSource });
        continue;
      }

      // The null-conditional covers both cases: no live slot with this key, and a live slot that
      // has no source.
      if (live?.SourceName is null)
      {
        diff.Add(entry with { Action = DiffAction.Skip, SkipReason = DiffSkipReason.Disabled });
        continue;
      }

      if (saved.DeviceId is null)
      {
        diff.Add(entry with { Action = DiffAction.NoSource });
        continue;
      }

      // Live is not null here, because the check above returned for a null live or a null live
      // source.
      diff.Add(ResolveSlotDevice(entry, saved, live));
    }

    return diff;
  }

  /// <summary>
  /// Uses the same fallback chain as ResolveDeviceId, but records the matched method and the
  /// resolved id on the entry. Each matched step gives AlreadySet when the live slot already uses
  /// the resolved id, and Set otherwise. ApplyRestoreAsync only writes entries marked Set.
  /// </summary>
  private SlotDiffEntry ResolveSlotDevice(SlotDiffEntry entry, ObsSlotResult saved, ObsSlotResult live)
  {
    // "default" is accepted without looking in the live device list. It counts as AlreadySet only
    // when the live slot is also on "default", ignoring case.
    if (saved.DeviceId == "default")
    {
      return entry with
      {
        MatchedVia       = MatchMethod.IdExact,
        ResolvedDeviceId = "default",
        Action           = string.Equals(live.DeviceId, "default", StringComparison.OrdinalIgnoreCase) ? DiffAction.AlreadySet : DiffAction.Set
      };
    }

    // Device ids are compared ignoring case, both here and when deciding AlreadySet.
    ObsDeviceItem? idMatch = live.DeviceList.FirstOrDefault(d => string.Equals(d.ItemValue, saved.DeviceId, StringComparison.OrdinalIgnoreCase));
    if (idMatch is not null)
    {
      return entry with
      {
        MatchedVia       = MatchMethod.IdExact,
        ResolvedDeviceId = saved.DeviceId,
        Action           = string.Equals(live.DeviceId, saved.DeviceId, StringComparison.OrdinalIgnoreCase) ? DiffAction.AlreadySet : DiffAction.Set
      };
    }

    (string? endpointMatch, MatchMethod? endpointMethod) = ResolveByAudioEndpointIdentity(saved.StableId, saved.ContainerId, saved.DeviceName, saved.InputKind, live.DeviceList);
    if (endpointMatch is not null)
    {
      return entry with
      {
        MatchedVia       = endpointMethod!.Value,
        ResolvedDeviceId = endpointMatch,
        Action           = string.Equals(live.DeviceId, endpointMatch, StringComparison.OrdinalIgnoreCase) ? DiffAction.AlreadySet : DiffAction.Set
      };
    }

    // The name steps need a non-empty live list and a saved name. Exact ordinal equality is tried
    // first. Then the first device whose name contains the saved name, ignoring case, is taken.
    // For example, a saved name "Microphone" matches a live "Microphone (USB Audio)" as NameFuzzy.
    if (live.DeviceList.Count > 0 && saved.DeviceName is not null)
    {
      ObsDeviceItem? nameMatch = live.DeviceList.FirstOrDefault(d => string.Equals(d.ItemName, saved.DeviceName, StringComparison.Ordinal));
      if (nameMatch is not null)
      {
        return entry with
        {
          MatchedVia       = MatchMethod.NameExact,
          ResolvedDeviceId = nameMatch.ItemValue,
          Action           = string.Equals(live.DeviceId, nameMatch.ItemValue, StringComparison.OrdinalIgnoreCase) ? DiffAction.AlreadySet : DiffAction.Set
        };
      }

      ObsDeviceItem? fuzzyMatch = live.DeviceList.FirstOrDefault(d => d.ItemName.Contains(saved.DeviceName, StringComparison.OrdinalIgnoreCase));
      if (fuzzyMatch is not null)
      {
        return entry with
        {
          MatchedVia       = MatchMethod.NameFuzzy,
          ResolvedDeviceId = fuzzyMatch.ItemValue,
          Action           = string.Equals(live.DeviceId, fuzzyMatch.ItemValue, StringComparison.OrdinalIgnoreCase) ? DiffAction.AlreadySet : DiffAction.Set
        };
      }
    }

    // Blind keeps the live slot's current device and marks the entry AlreadySet, so
    // ApplyRestoreAsync leaves the slot untouched.
    return entry with { MatchedVia = MatchMethod.Blind, ResolvedDeviceId = live.DeviceId, Action = DiffAction.AlreadySet };
  }

  //Special inputs (e.g. Mic/Aux, Desktop Audio) are not recreated when missing from the live OBS.
  //SpecialInputNames is the set of known special input names; missing sources in it are marked not recreatable.
  public List<MixerDiffEntry> ComputeMixerDiff(List<ObsMixerSource> savedMixer, List<ObsMixerSource> liveMixer,
                                               IReadOnlyCollection<string>? specialInputNames = null)
  {
    // Special names are compared ignoring case, and a null collection means no source counts as
    // special.
    List<MixerDiffEntry> diff = [];
    HashSet<string> specialNames = new(StringComparer.OrdinalIgnoreCase);
    if (specialInputNames is not null)
    {
      specialNames.UnionWith(specialInputNames);
    }
    // Only live sources that have a UUID are indexed here. If UUIDs repeat, the later live source
    // overwrites the earlier one.
    Dictionary<string, ObsMixerSource> liveByUuid = new(StringComparer.OrdinalIgnoreCase);
    foreach (ObsMixerSource live in liveMixer)
    {
      if (live.Uuid is not null) { liveByUuid[live.Uuid] = live; }
    }
    // Every live source is indexed by name, ignoring case. A later duplicate name overwrites the
    // earlier one.
    Dictionary<string, ObsMixerSource> liveByName = new(StringComparer.OrdinalIgnoreCase);
    foreach (ObsMixerSource live in liveMixer)
    {
      liveByName[live.Name] = live;
    }

    foreach (ObsMixerSource saved in savedMixer)
    {
      MixerDiffEntry entry = new() { Name = saved.Name, Saved = saved };

      ObsMixerSource? match = null;

      // UUID lookup comes first, so a source renamed in OBS still matches. The name index is the
      // fallback when the saved source has no UUID or the UUID is not found.
      if (saved.Uuid is not null) { liveByUuid.TryGetValue(saved.Uuid, out match); }
      if (match is null)          { match = liveByName.TryGetValue(saved.Name, out ObsMixerSource? byName) ? byName : null; }

      if (match is null)
      {
        entry.Action = DiffAction.Skip;
        entry.SkipReason = DiffSkipReason.SourceNotFound;
        // A special input missing from live OBS is still reported as SourceNotFound, but
        // ApplyRestoreAsync will not recreate it.
        entry.IsRecreatable = !specialNames.Contains(saved.Name);
        diff.Add(entry);
        continue;
      }

      entry.Live = match;
      // The entry takes the live name, so a source matched by UUID after a rename is labelled by
      // its current name. ApplyRestoreAsync also compares this name with the slot-restored source
      // names.
      entry.Name = match.Name;

      ComputeMixerChanges(entry, saved, match);
      entry.MissingSceneMemberships = ComputeMissingSceneMemberships(saved, match);
      // The entry is Set if any property differs or any saved scene membership is missing.
      // Otherwise it is AlreadySet.
      entry.Action = entry.Changes.Count > 0 || entry.MissingSceneMemberships.Count > 0 ? DiffAction.Set : DiffAction.AlreadySet;
      diff.Add(entry);
    }

    return diff;
  }

  /// <summary>
  /// Returns the saved scenes the live source is not in. A saved scene counts as present when a
  /// live scene has the same UUID ignoring case (only when the saved scene has a UUID), or exactly
  /// the same name. Null or empty saved scenes give an empty list.
  /// </summary>
  private static List<ObsSceneRef> ComputeMissingSceneMemberships(ObsMixerSource saved, ObsMixerSource live)
  {
    if (saved.Scenes is not { Count: > 0 } savedScenes)
    {
      return [];
    }

    // A null live scene list is treated as empty, so every saved scene is reported missing.
    IReadOnlyList<ObsSceneRef> liveScenes = live.Scenes ?? [];
    List<ObsSceneRef> missing = [];
    foreach (ObsSceneRef savedScene in savedScenes)
    {
      bool alreadyInScene = liveScenes.Any(ls => (savedScene.Uuid is not null && string.Equals(ls.Uuid, savedScene.Uuid, StringComparison.OrdinalIgnoreCase)) ||
                                                  string.Equals(ls.Name, savedScene.Name, StringComparison.Ordinal));
      if (!alreadyInScene)
      {
        missing.Add(savedScene);
      }
    }

    return missing;
  }

  /// <summary>
  /// For each property that differs, adds a change holding readable From and To strings plus the
  /// OBS request name and payload. ApplyRestoreAsync later sends that request and payload as they
  /// are. Every payload addresses the source by its live name, so renamed sources are updated in
  /// place.
  /// </summary>
  private void ComputeMixerChanges(MixerDiffEntry entry, ObsMixerSource saved, ObsMixerSource live)
  {
    string liveName = live.Name;

    // The payload always sends a multiplier, falling back to a derived one when the saved source
    // has none.
    if (VolumeChanged(saved, live))
    {
      entry.Changes.Add(new MixerPropertyChange
      {
        Prop    = MixerProperty.Volume,
        From    = ObsFormatHelpers.FormatDb(live.VolumeDb, live.VolumeMul, _loc),
        To      = ObsFormatHelpers.FormatDb(saved.VolumeDb, saved.VolumeMul, _loc),
        ApiCall = "SetInputVolume",
        ApiData = new { inputName = liveName, inputVolumeMul = EffectiveVolumeMul(saved) }
      });
    }

    if (saved.Muted != live.Muted)
    {
      entry.Changes.Add(new MixerPropertyChange
      {
        Prop    = MixerProperty.Mute,
        From    = live.Muted.ToString(),
        To      = saved.Muted.ToString(),
        ApiCall = "SetInputMute",
        ApiData = new { inputName = liveName, inputMuted = saved.Muted }
      });
    }

    // Balance differences of 0.001 or less are ignored.
    if (Math.Abs(saved.Balance - live.Balance) > 0.001)
    {
      entry.Changes.Add(new MixerPropertyChange
      {
        Prop    = MixerProperty.Balance,
        From    = ObsFormatHelpers.FormatBalance(live.Balance, _loc),
        To      = ObsFormatHelpers.FormatBalance(saved.Balance, _loc),
        ApiCall = "SetInputAudioBalance",
        ApiData = new { inputName = liveName, inputAudioBalance = saved.Balance }
      });
    }

    if (saved.SyncOffset != live.SyncOffset)
    {
      entry.Changes.Add(new MixerPropertyChange
      {
        Prop    = MixerProperty.SyncOffset,
        From    = string.Format(_loc.Get("Obs_Unit_Milliseconds"), live.SyncOffset),
        To      = string.Format(_loc.Get("Obs_Unit_Milliseconds"), saved.SyncOffset),
        ApiCall = "SetInputAudioSyncOffset",
        ApiData = new { inputName = liveName, inputAudioSyncOffset = saved.SyncOffset }
      });
    }

    // A null saved monitor type never produces a change, whatever the live value is. The same
    // holds for null saved tracks below.
    if (saved.MonitorType is not null && !string.Equals(saved.MonitorType, live.MonitorType, StringComparison.Ordinal))
    {
      entry.Changes.Add(new MixerPropertyChange
      {
        Prop    = MixerProperty.Monitor,
        From    = ObsFormatHelpers.FormatMonitorType(live.MonitorType, _loc),
        To      = ObsFormatHelpers.FormatMonitorType(saved.MonitorType, _loc),
        ApiCall = "SetInputAudioMonitorType",
        ApiData = new { inputName = liveName, monitorType = saved.MonitorType }
      });
    }

    if (saved.AudioTracks is not null && !TracksEqual(saved.AudioTracks, live.AudioTracks))
    {
      entry.Changes.Add(new MixerPropertyChange
      {
        Prop    = MixerProperty.Tracks,
        From    = ObsFormatHelpers.FormatTracks(live.AudioTracks, _loc),
        To      = ObsFormatHelpers.FormatTracks(saved.AudioTracks, _loc),
        ApiCall = "SetInputAudioTracks",
        ApiData = new { inputName = liveName, audioTracks = saved.AudioTracks }
      });
    }

    // Device resolution runs only for live kinds containing "wasapi", ignoring case, and only when
    // a device id was saved.
    if (saved.DeviceId is not null && live.Kind.Contains("wasapi", StringComparison.OrdinalIgnoreCase))
    {
      ResolveDeviceDiff(entry, saved, live);
    }
  }

  /// <summary>
  /// Adds a Device change only when the match is not Blind and the live device differs from the
  /// resolved id. The From and To labels show the live device and the saved device. The payload
  /// carries the saved full settings with device_id replaced by the resolved id.
  /// </summary>
  private void ResolveDeviceDiff(MixerDiffEntry entry, ObsMixerSource saved, ObsMixerSource live)
  {
    string liveName = live.Name;
    (string resolved, MatchMethod method) = ResolveDeviceId(saved.DeviceId, saved.DeviceName, saved.ContainerId, saved.StableId, saved.Kind, live.DeviceList);
    if (method != MatchMethod.Blind && !string.Equals(live.DeviceId, resolved, StringComparison.OrdinalIgnoreCase))
    {
      JsonObject mergedSettings = MergeSettings(saved.FullSettings, resolved);
      entry.Changes.Add(new MixerPropertyChange
      {
        Prop        = MixerProperty.Device,
        From        = ObsFormatHelpers.FormatDeviceName(live.DeviceName, live.DeviceId, _loc),
        To          = ObsFormatHelpers.FormatDeviceName(saved.DeviceName, saved.DeviceId, _loc),
        MatchedVia  = method,
        ApiCall     = "SetInputSettings",
        ApiData     = new { inputName = liveName, inputSettings = mergedSettings }
      });
    }
  }

  /// <summary>
  /// Same chain as ResolveSlotDevice, returned as a tuple. "default" is returned as IdExact. Next
  /// comes an id present in the live list, compared ignoring case. Then the endpoint identity
  /// match, then exact name, then name substring. Blind returns the saved id unchanged, and every
  /// caller in this class ignores a Blind result.
  /// </summary>
  internal (string ResolvedId, MatchMethod Method) ResolveDeviceId(string? savedDeviceId, string? savedDeviceName, string? savedContainerId, string? savedStableId, string? savedKind, List<ObsDeviceItem> liveDeviceList)
  {
    if (savedDeviceId == "default")
    {
      return ("default", MatchMethod.IdExact);
    }

    if (liveDeviceList.Any(d => string.Equals(d.ItemValue, savedDeviceId, StringComparison.OrdinalIgnoreCase)))
    {
      return (savedDeviceId!, MatchMethod.IdExact);
    }

    (string? endpointMatch, MatchMethod? endpointMethod) = ResolveByAudioEndpointIdentity(savedStableId, savedContainerId, savedDeviceName, savedKind, liveDeviceList);
    if (endpointMatch is not null)
    {
      return (endpointMatch, endpointMethod!.Value);
    }

    if (liveDeviceList.Count > 0 && savedDeviceName is not null)
    {
      ObsDeviceItem? nameMatch = liveDeviceList.FirstOrDefault(d => string.Equals(d.ItemName, savedDeviceName, StringComparison.Ordinal));
      if (nameMatch is not null)
      {
        return (nameMatch.ItemValue, MatchMethod.NameExact);
      }

      // This picks the first device in live list order whose name contains the saved name, so with
      // several candidates the list order decides.
      ObsDeviceItem? fuzzyMatch = liveDeviceList.FirstOrDefault(d => d.ItemName.Contains(savedDeviceName, StringComparison.OrdinalIgnoreCase));
      if (fuzzyMatch is not null)
      {
        return (fuzzyMatch.ItemValue, MatchMethod.NameFuzzy);
      }
    }

    return (savedDeviceId!, MatchMethod.Blind);
  }

  /// <summary>
  /// Works through the diffs in four phases: slot settings, mixer property changes, recreation of
  /// missing sources, and scene memberships. Each operation is added to the result and passed to
  /// onProgress before its status becomes InProgress. The callback therefore holds an object whose
  /// status keeps changing afterwards. A failing request is logged and marked Failed, and the loop
  /// carries on with the next operation.
  /// </summary>
  public async Task<List<RestoreOperation>> ApplyRestoreAsync(
    List<SlotDiffEntry> slotDiff,
    List<MixerDiffEntry> mixerDiff,
    Action<RestoreOperation>? onProgress = null)
  {
    List<RestoreOperation> operations = [];
    // Collects the live source names written by slot restores, ignoring case, so the mixer phase
    // can skip Device changes for those sources.
    HashSet<string> slotRestoredSourceNames = new(StringComparer.OrdinalIgnoreCase);

    //Slot sources: SetInputSettings with saved FullSettings + resolved device_id.
    foreach (SlotDiffEntry slot in slotDiff.Where(s => s.Action == DiffAction.Set))
    {
      if (slot.Live?.SourceName is not null)
      {
        slotRestoredSourceNames.Add(slot.Live.SourceName);
      }

      RestoreOperation op = new()
      {
        Label = string.Format(_loc.Get("Obs_Restore_SlotLabel"), slot.Label, slot.Saved?.DeviceName ?? slot.ResolvedDeviceId)
      };
      operations.Add(op);
      onProgress?.Invoke(op);
      op.Status = RestoreOperationStatus.InProgress;

      try
      {
        // The whole saved settings object is sent, not just the device, with device_id set to the
        // resolved id.
        JsonObject settings = MergeSettings(slot.Saved?.FullSettings, slot.ResolvedDeviceId);
        // Set slot entries come from ResolveSlotDevice, which is reached only when the live source
        // name is not null, so the null-forgiving operators hold for diffs built by
        // ComputeSlotDiff.
        await _obs.CallAsync<JsonNode>("SetInputSettings", new { inputName = slot.Live!.SourceName!, inputSettings = settings });
        op.Status = RestoreOperationStatus.Done;
      }
      catch (Exception ex)
      {
        _log.LogWarning(ex, "Failed to restore slot {Key}", slot.Key);
        op.Status       = RestoreOperationStatus.Failed;
        op.ErrorMessage = ex.Message;
      }
    }

    //Mixer channel sources: apply volume, mute, balance, sync offset, monitor type, audio tracks.
    //Device is set via SetInputSettings merge.
    foreach (MixerDiffEntry mixer in mixerDiff.Where(m => m.Action == DiffAction.Set))
    {
      foreach (MixerPropertyChange change in mixer.Changes)
      {
        //A device change on a source we already applied slot settings to would be a redundant (and possibly conflicting) SetInputSettings.
        if (change.Prop == MixerProperty.Device && slotRestoredSourceNames.Contains(mixer.Name))
        {
          continue;
        }

        RestoreOperation op = new()
        {
          Label = string.Format(_loc.Get("Obs_Restore_MixerLabel"), mixer.Name, change.Prop, change.To)
        };
        operations.Add(op);
        onProgress?.Invoke(op);
        op.Status = RestoreOperationStatus.InProgress;

        try
        {
          // The request name and payload were built in ComputeMixerChanges or ResolveDeviceDiff.
          await _obs.CallAsync<JsonNode>(change.ApiCall!, change.ApiData!);
          op.Status = RestoreOperationStatus.Done;
        }
        catch (Exception ex)
        {
          _log.LogWarning(ex, "Failed to apply mixer change {Prop} for {Name}", change.Prop, mixer.Name);
          op.Status       = RestoreOperationStatus.Failed;
          op.ErrorMessage = ex.Message;
        }
      }
    }

    //Sources that are in the bundle but missing from the live OBS — recreate them by name with the saved settings, then re-attach to their scene.
    List<MixerDiffEntry> missingSources = mixerDiff.Where(m => m.Action == DiffAction.Skip
                                                                && m.SkipReason == DiffSkipReason.SourceNotFound
                                                                && m.IsRecreatable).ToList();
    // Sources that matched in live OBS but lack saved scene memberships get scene items added.
    // Sources recreated above are handled entirely by CreateMissingSourceAsync.
    List<MixerDiffEntry> membershipAdds = mixerDiff.Where(m => m.Action == DiffAction.Set && m.Live is not null && m.MissingSceneMemberships.Count > 0).ToList();

    // The scene list is read only when one of the two later phases has work to do.
    if (missingSources.Count > 0 || membershipAdds.Count > 0)
    {
      // If reading the scenes fails, one Failed operation is recorded and both later phases are
      // skipped entirely.
      List<ObsSceneRef>? liveScenes = null;
      try
      {
        liveScenes = await FetchLiveScenesAsync();
      }
      catch (Exception ex)
      {
        _log.LogWarning(ex, "Failed to read OBS scenes; skipping source recreation and scene membership restore");
        RestoreOperation failedOp = new()
        {
          Label        = _loc.Get("Obs_Restore_SceneReadFailed"),
          Status       = RestoreOperationStatus.Failed,
          ErrorMessage = ex.Message
        };
        operations.Add(failedOp);
        onProgress?.Invoke(failedOp);
      }

      if (liveScenes is not null)
      {
        // Missing sources are created before memberships are added. Scenes created along the way
        // are appended to liveScenes, so later sources reuse those scenes instead of creating them
        // again.
        foreach (MixerDiffEntry mixer in missingSources)
        {
          RestoreOperation op = new()
          {
            Label = string.Format(_loc.Get("Obs_Restore_CreateSourceLabel"), mixer.Saved!.Name)
          };
          operations.Add(op);
          onProgress?.Invoke(op);
          op.Status = RestoreOperationStatus.InProgress;

          try
          {
            await CreateMissingSourceAsync(mixer.Saved, liveScenes);
            op.Status = RestoreOperationStatus.Done;
          }
          catch (Exception ex)
          {
            _log.LogWarning(ex, "Failed to create missing source {Name}", mixer.Saved.Name);
            op.Status       = RestoreOperationStatus.Failed;
            op.ErrorMessage = ex.Message;
          }
        }

        foreach (MixerDiffEntry mixer in membershipAdds)
        {
          // The target names are resolved without creating anything and are used only for the
          // label. A scene that no longer exists shows its saved name.
          List<string> targetSceneNames = ResolveTargetSceneNames(mixer.MissingSceneMemberships, liveScenes);
          RestoreOperation op = new()
          {
            Label = string.Format(_loc.Get("Obs_Restore_AddToSceneLabel"), mixer.Live!.Name, string.Join(", ", targetSceneNames))
          };
          operations.Add(op);
          onProgress?.Invoke(op);
          op.Status = RestoreOperationStatus.InProgress;

          try
          {
            await AddSceneMembershipsAsync(mixer.Live, mixer.MissingSceneMemberships, liveScenes);
            op.Status = RestoreOperationStatus.Done;
          }
          catch (Exception ex)
          {
            _log.LogWarning(ex, "Failed to add {Name} to scene(s)", mixer.Live.Name);
            op.Status       = RestoreOperationStatus.Failed;
            op.ErrorMessage = ex.Message;
          }
        }
      }
    }

    // The method waits a fixed 1.5 seconds after the last request before returning the operations.
    await Task.Delay(1500);

    return operations;
  }

  /// <summary>
  /// Reads the items of the input's device_id list property from OBS. A missing itemValue or
  /// itemName becomes an empty string. Any failure is logged and an empty list is returned. With an
  /// empty list, ResolveDeviceId cannot match by id, identity or name, so it returns Blind.
  /// </summary>
  private async Task<List<ObsDeviceItem>> FetchInputDeviceListAsync(string inputName)
  {
    List<ObsDeviceItem> result = [];
    try
    {
      JsonNode? resp = await _obs.CallAsync<JsonNode>("GetInputPropertiesListPropertyItems", new { inputName = inputName, propertyName = "device_id" });
      JsonArray? items = resp?["propertyItems"]?.AsArray();
      if (items is not null)
      {
        foreach (JsonNode? item in items)
        {
          result.Add(new ObsDeviceItem
          {
            ItemValue = item?["itemValue"]?.GetValue<string>() ?? string.Empty,
            ItemName  = item?["itemName"]?.GetValue<string>() ?? string.Empty
          });
        }
      }
    }
    catch (Exception ex)
    {
      _log.LogWarning(ex, "Failed to read device list for recreated source {Name}", inputName);
    }
    return result;
  }

  /// <summary>
  /// Scenes without a name are skipped, and the UUID is optional. Unlike the device list read,
  /// errors here propagate to ApplyRestoreAsync, which records them as a failed operation.
  /// </summary>
  private async Task<List<ObsSceneRef>> FetchLiveScenesAsync()
  {
    List<ObsSceneRef> result = [];
    JsonNode? resp = await _obs.CallAsync<JsonNode>("GetSceneList", null);
    JsonArray? scenes = resp?["scenes"]?.AsArray();
    if (scenes is not null)
    {
      foreach (JsonNode? scene in scenes)
      {
        string? name = scene?["sceneName"]?.GetValue<string>();
        if (name is not null)
        {
          result.Add(new ObsSceneRef { Name = name, Uuid = scene?["sceneUuid"]?.GetValue<string>() });
        }
      }
    }
    return result;
  }

  /// <summary>
  /// Resolves a saved scene reference to a live scene name: by UUID first (robust to renames), then by name.
  /// Returns null when the scene no longer exists in the live OBS.
  /// </summary>
  private static string? MatchLiveSceneName(ObsSceneRef savedScene, IReadOnlyList<ObsSceneRef> liveScenes)
  {
    if (savedScene.Uuid is not null)
    {
      ObsSceneRef? byUuid = liveScenes.FirstOrDefault(s => string.Equals(s.Uuid, savedScene.Uuid, StringComparison.OrdinalIgnoreCase));
      if (byUuid is not null) { return byUuid.Name; }
    }

    // Names are compared exactly here, whereas UUIDs above are compared ignoring case.
    return liveScenes.FirstOrDefault(s => string.Equals(s.Name, savedScene.Name, StringComparison.Ordinal))?.Name;
  }

  /// <summary>
  /// Maps saved scene references onto live scene names, deduplicated. Scenes that no longer exist keep their saved name (used for preview labels).
  /// </summary>
  public List<string> ResolveTargetSceneNames(List<ObsSceneRef>? savedScenes, IReadOnlyList<ObsSceneRef> liveScenes)
  {
    List<string> targets = [];
    if (savedScenes is null)
    {
      return targets;
    }

    foreach (ObsSceneRef savedScene in savedScenes)
    {
      // For example, saved scenes A (uuid u1) and B, with live OBS holding u1 renamed to "A2" and
      // no B, give ["A2", "B"].
      AddUnique(targets, MatchLiveSceneName(savedScene, liveScenes) ?? savedScene.Name);
    }

    return targets;
  }

  /// <summary>
  /// Recreates a source that exists in the bundle but not in the live OBS setup, then reconciles all of its properties.
  /// Scenes the source belonged to that no longer exist are recreated first.
  /// </summary>
  private async Task CreateMissingSourceAsync(ObsMixerSource saved, List<ObsSceneRef> liveScenes)
  {
    // This may create scenes in OBS and add them to liveScenes before the source exists.
    List<string> targetScenes = await ResolveTargetScenesAsync(saved.Scenes, liveScenes);
    // With no saved scenes, the source goes into the current program scene. If that name cannot be
    // read, the exception marks the operation Failed in ApplyRestoreAsync.
    if (targetScenes.Count == 0)
    {
      JsonNode? currentScene = await _obs.CallAsync<JsonNode>("GetCurrentProgramScene", null);
      string? sceneName = currentScene?["currentProgramSceneName"]?.GetValue<string>();
      if (sceneName is null)
      {
        throw new InvalidOperationException("Could not determine current OBS scene.");
      }
      targetScenes.Add(sceneName);
    }

    //Create the input in the first target scene (the call adds it to sceneName automatically)
    await _obs.CallAsync<JsonNode>("CreateInput", new
    {
      sceneName        = targetScenes[0],
      inputName        = saved.Name,
      inputKind        = saved.Kind,
      inputSettings    = saved.FullSettings,
      sceneItemEnabled = true
    });

    // Scenes after the first get a scene item that refers to the input just created.
    for (int sceneIndex = 1; sceneIndex < targetScenes.Count; sceneIndex++)
    {
      await _obs.CallAsync<JsonNode>("CreateSceneItem", new { sceneName = targetScenes[sceneIndex], sourceName = saved.Name, sceneItemEnabled = true });
    }

    string inputName = saved.Name;

    //Resolve the captured device against the recreated source's live device list and set it explicitly.
    if (saved.DeviceId is not null && saved.Kind.Contains("wasapi", StringComparison.OrdinalIgnoreCase))
    {
      // If the device list read failed or was empty, resolution is Blind. No explicit set is made,
      // and the device_id in FullSettings passed to CreateInput stays in effect.
      List<ObsDeviceItem> liveDevices = await FetchInputDeviceListAsync(inputName);
      (string resolved, MatchMethod method) = ResolveDeviceId(saved.DeviceId, saved.DeviceName, saved.ContainerId, saved.StableId, saved.Kind, liveDevices);
      if (method != MatchMethod.Blind)
      {
        JsonObject mergedSettings = MergeSettings(saved.FullSettings, resolved);
        await _obs.CallAsync<JsonNode>("SetInputSettings", new { inputName = inputName, inputSettings = mergedSettings });
      }
    }

    // No live state exists to compare with, so volume, mute, balance and sync offset are sent
    // without any comparison. Monitor type and tracks are sent only when they were saved.
    await _obs.CallAsync<JsonNode>("SetInputVolume", new { inputName = inputName, inputVolumeMul = EffectiveVolumeMul(saved) });
    await _obs.CallAsync<JsonNode>("SetInputMute", new { inputName = inputName, inputMuted = saved.Muted });
    await _obs.CallAsync<JsonNode>("SetInputAudioBalance", new { inputName = inputName, inputAudioBalance = saved.Balance });
    await _obs.CallAsync<JsonNode>("SetInputAudioSyncOffset", new { inputName = inputName, inputAudioSyncOffset = saved.SyncOffset });

    if (saved.MonitorType is not null)
    {
      await _obs.CallAsync<JsonNode>("SetInputAudioMonitorType", new { inputName = inputName, monitorType = saved.MonitorType });
    }

    if (saved.AudioTracks is not null)
    {
      await _obs.CallAsync<JsonNode>("SetInputAudioTracks", new { inputName = inputName, audioTracks = saved.AudioTracks });
    }
  }

  /// <summary>
  /// Adds an existing source to the saved scene(s) it used to belong to, creating any scenes that no longer exist.
  /// </summary>
  private async Task AddSceneMembershipsAsync(ObsMixerSource live, List<ObsSceneRef> missingScenes, List<ObsSceneRef> liveScenes)
  {
    // Only the missing scenes are passed in, and duplicates are removed, so each scene gets at
    // most one new item per call.
    List<string> sceneNames = await ResolveTargetScenesAsync(missingScenes, liveScenes);
    foreach (string sceneName in sceneNames)
    {
      await _obs.CallAsync<JsonNode>("CreateSceneItem", new { sceneName = sceneName, sourceName = live.Name, sceneItemEnabled = true });
    }
  }

  /// <summary>
  /// Maps saved scene references onto live scene names, creating scenes that no longer exist. Deduplicated.
  /// </summary>
  private async Task<List<string>> ResolveTargetScenesAsync(List<ObsSceneRef>? savedScenes, List<ObsSceneRef> liveScenes)
  {
    // Unlike ResolveTargetSceneNames, this creates missing scenes in OBS as a side effect.
    List<string> targets = [];
    if (savedScenes is null)
    {
      return targets;
    }

    foreach (ObsSceneRef savedScene in savedScenes)
    {
      string? matched = MatchLiveSceneName(savedScene, liveScenes);
      if (matched is not null)
      {
        AddUnique(targets, matched);
        continue;
      }

      //The scene no longer exists — recreate it by name.
      JsonNode? createResult = await _obs.CallAsync<JsonNode>("CreateScene", new { sceneName = savedScene.Name });
      // Appending to the caller's list lets later sources in the same restore match this scene by
      // name or UUID instead of sending CreateScene again.
      liveScenes.Add(new ObsSceneRef { Name = savedScene.Name, Uuid = createResult?["sceneUuid"]?.GetValue<string>() });
      AddUnique(targets, savedScene.Name);
    }

    return targets;
  }

  /// <summary>
  /// Keeps first-seen order and compares names ordinally, so names differing only in case are both
  /// kept.
  /// </summary>
  private static void AddUnique(List<string> targets, string sceneName)
  {
    if (!targets.Contains(sceneName, StringComparer.Ordinal))
    {
      targets.Add(sceneName);
    }
  }

  /// <summary>
  /// Two multipliers count as equal when they differ by at most this amount. For example, 0.5000001
  /// and 0.5 differ by 1e-7, so no change is reported.
  /// </summary>
  private const double VolumeMulEpsilon = 1e-6;

  /// <summary>
  /// Prefers the stored multiplier. Otherwise the percentage is scaled, so 50 becomes 0.5.
  /// </summary>
  private static double EffectiveVolumeMul(ObsMixerSource source)
    => source.VolumeMul ?? (source.VolumePct / 100.0);

  /// <summary>
  /// Multipliers are compared only when both sources have one. Otherwise the percentages are
  /// compared exactly.
  /// </summary>
  internal static bool VolumeChanged(ObsMixerSource saved, ObsMixerSource live)
  {
    if (saved.VolumeMul is { } savedMul && live.VolumeMul is { } liveMul)
    {
      return Math.Abs(savedMul - liveMul) > VolumeMulEpsilon;
    }
    return saved.VolumePct != live.VolumePct;
  }

  /// <summary>
  /// The deep clone keeps the saved settings untouched, because the same saved object can be merged
  /// more than once. A null input yields an object holding only device_id.
  /// </summary>
  private static JsonObject MergeSettings(JsonObject? fullSettings, string resolvedDeviceId)
  {
    JsonObject settings = fullSettings?.DeepClone().AsObject() ?? new JsonObject();
    settings["device_id"] = resolvedDeviceId;
    return settings;
  }

  /// <summary>
  /// Two null maps are equal, and exactly one null makes them unequal. Otherwise the maps are equal
  /// when their counts match and every key of a exists in b with the same value. For example, {"1":
  /// true, "2": false} and {"1": true, "2": true} are unequal.
  /// </summary>
  internal static bool TracksEqual(Dictionary<string, bool>? a, Dictionary<string, bool>? b)
  {
    if (a is null && b is null) { return true; }
    if (a is null || b is null) { return false; }
    if (a.Count != b.Count) { return false; }
    return a.All(kvp => b.TryGetValue(kvp.Key, out bool val) && val == kvp.Value);
  }
}
