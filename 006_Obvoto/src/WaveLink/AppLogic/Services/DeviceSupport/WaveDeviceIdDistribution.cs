using System.Diagnostics.CodeAnalysis;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Definitions;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Services.HardwareMixingObserver;
using Microsoft.Extensions.DependencyInjection;

namespace Obvoto.WaveLink.AppLogic.Services.DeviceSupport;

/// <summary>
/// Central registry for Wave Link device ID reservations.
/// A reservation is a hard reservation which is bound to reserve a specific device ID in our 
/// Wave Link application. It guarantees that the device ID is not reused by another device.
/// The reservation is only released when the device calls ReturnWaveLinkDeviceId.
/// </summary>
public class WaveDeviceIdDistribution(IHardwareMixingObserverService hardwareMixingObserver)
    : IWaveDeviceIdDistribution
{
    /// <summary>
    /// We explicitly use a System.Threading.Lock type instead of a regular object lock here. 
    /// Reason is that the new Lock is the new recommendation from Microsoft.
    /// By declaring it as its successor type, the C# compiler will automatically use advanced lock handling.
    /// Most importantly, thread contention is a lot more efficient now.
    /// </summary>
    private readonly Lock _lock = new();

    /// <summary>
    /// The active pool used by the virtual hardware input devices.
    /// This contains all devices which are currently reserved.
    /// The number of wave device IDs is depended on whether we have XLR Pro or hardware mixing enabled or not.
    /// </summary>
    private readonly HashSet<WaveLinkDeviceId> _virtualInputWaveDeviceIds = [];

    /// <summary>
    /// Reservations held for the up-to-3 reserved mic-pipeline slots. When XLR Pro hardware
    /// mixing is off, these slots carry the Wave Pro Mic 1/2/3 names and are only handed out to
    /// WaveHardwareAudioInputModel instances.
    /// Tracked separately from _virtualInputWaveDeviceIds on the reservation side so the mic slots
    /// are only handed out to mic-pipeline devices. Without this, an unrelated virtual input device
    /// (e.g. a third-party virtual input) could claim the Mic 1 GUID as a generic virtual input
    /// alias, after which the next real Wave Hardware Input couldn't get its mic-pipeline GUID
    /// and would fall back to a wave-custom alias.
    /// </summary>
    private readonly HashSet<WaveLinkDeviceId> _reservedVirtualInputWaveDeviceIds = [];

    /// <summary>
    /// The active pool used by the virtual hardware output devices.
    /// This contains all devices which are currently reserved.
    /// </summary>
    private readonly HashSet<WaveLinkDeviceId> _virtualOutputWaveDeviceIds = [];

    /// <summary>
    /// Ids that should be handed out again while preserving free Wave Link slots.
    /// </summary>
    private readonly HashSet<WaveLinkDeviceId> _reusePreferredWaveDeviceIds = [];

    /// <inheritdoc />
    public WaveLinkDeviceId RequestWaveLinkDeviceId(AudioDeviceType audioDeviceType)
    {
        // Device types without a pool of their own get WaveLinkDeviceId.Empty, which callers must
        // treat as "no ID reserved".
        return audioDeviceType switch
        {
            AudioDeviceType.WaveHardwareInputDevice => RequestWaveLinkDeviceIdForWaveHardwareInput(),
            AudioDeviceType.HardwareInputDevice => RequestWaveLinkDeviceIdForVirtualInput(),
            AudioDeviceType.WaveSoftwareInputDevice => RequestWaveLinkDeviceIdForVirtualInput(),
            AudioDeviceType.WaveSoftwareOutputDevice => RequestWaveLinkDeviceIdForVirtualOutput(),
            _ => WaveLinkDeviceId.Empty,
        };
    }

    /// <summary>
    /// Reserves a wave device ID for a Wave Hardware Input device.
    /// Hardware mixing on/off picks the pool:
    /// 
    /// If hardware mixing is off, we need to report the unique mic 1 to mic 3 Wave Link IDs to Wave Link.
    /// If hardware mixing is on, we need to report the XLR Pro Virtual Input 1 to XLR Virtual Input 3 to Wave Link.
    /// </summary>
    private WaveLinkDeviceId RequestWaveLinkDeviceIdForWaveHardwareInput()
    {
        using (_lock.EnterScope())
        {
            // The mixing flag is read inside the lock so the pool choice and the reservation come
            // from the same snapshot of the mixing state under this lock.
            var hardwareMixingIsOn = hardwareMixingObserver.IsHardwareMixingEnabled;
            var micSlotsFull = _reservedVirtualInputWaveDeviceIds.Count >= WaveDeviceIdDefinitions.MicPipelineDeviceCount;

            // Once all mic slots are taken, or while hardware mixing is on, a Wave Hardware Input
            // falls through to the general virtual input pool. With mixing on, that pool is the
            // XLR Pro block. Lock is re-entered there, which System.Threading.Lock allows for the
            // same thread.
            if (micSlotsFull || hardwareMixingIsOn)
            {
                return RequestWaveLinkDeviceIdForVirtualInput();
            }

            // No capacity check is needed here because micSlotsFull was false, so at least one mic
            // slot is still free in the pool.
            var claimed = PickFreeIdUnlocked(WaveDeviceIdDefinitions.MicPipelineWaveDeviceIds, _reservedVirtualInputWaveDeviceIds);
            _reservedVirtualInputWaveDeviceIds.Add(claimed);
            // A claimed ID is no longer a reuse candidate. Leaving it in the set would skew later
            // picks after the ID is returned.
            _reusePreferredWaveDeviceIds.Remove(claimed);
            return claimed;
        }
    }

    /// <summary>
    /// Reserves a free wave device ID for a virtual input device.
    /// If not found, it will return WaveLinkDeviceId.Empty.
    /// 
    /// The Pipeline for Wave Hardware Inputs are reserved, if hardware mixing is on, the incoming Wave Hardware Input device
    /// IDs are our unique XLR Pro Virtual Input 1 to virtual XLR Virtual Input 3 device IDs, which map to the unique XLR-Pro Virtual Input 1 to 3 Device GUIDs of Wave Link.
    /// If hardware mixing is off, the incoming Wave Hardware Input device IDs are our general Virtual Input device IDs.
    /// </summary>
    private WaveLinkDeviceId RequestWaveLinkDeviceIdForVirtualInput()
    {
        // The mixing flag is read before the lock is taken. The capacity check and the pick below
        // run on whichever pool was chosen from this reading.
        var mixing = hardwareMixingObserver.IsHardwareMixingEnabled;

        // For HardwareMixing, we need to report the XLR Pro specific device IDs to Wave Link.
        // For no hardware mixing, we need to report the default virtual input device IDs to Wave Link.
        var virtualInputWaveDeviceIds = mixing
            ? WaveDeviceIdDefinitions.XlrProVirtualInputWaveDeviceIds
            : WaveDeviceIdDefinitions.VirtualInputWaveDeviceIds;

        using (_lock.EnterScope())
        {
            // The count covers IDs from both the default and the XLR Pro input pools, since both
            // share _virtualInputWaveDeviceIds.
            if (_virtualInputWaveDeviceIds.Count >= WaveDeviceIdDefinitions.VirtualInputDeviceCount)
            {
                // all numbers are taken, return empty
                return WaveLinkDeviceId.Empty;
            }

            // PickFreeIdUnlocked needs at least one free ID, which the capacity check above is
            // relied on to guarantee.
            var free = PickFreeIdUnlocked(virtualInputWaveDeviceIds, _virtualInputWaveDeviceIds);
            _virtualInputWaveDeviceIds.Add(free);
            _reusePreferredWaveDeviceIds.Remove(free);
            return free;
        }
    }

    /// <summary>
    /// Reserves a free wave device ID for a virtual output device.
    /// If not found, it will return WaveLinkDeviceId.Empty.
    /// 
    /// Virtual Output devices are always needed to be reported by default, as they don't have hardware specific names with our XLR Pro devices we create.
    /// </summary>
    private WaveLinkDeviceId RequestWaveLinkDeviceIdForVirtualOutput()
    {
        using (_lock.EnterScope())
        {
            if (_virtualOutputWaveDeviceIds.Count >= WaveDeviceIdDefinitions.VirtualOutputDeviceCount)
            {
                // all numbers are taken, return empty
                return WaveLinkDeviceId.Empty;
            }

            // We can just request any free ID because the full virtual output device ID list
            // doesn't have a given name with Wave Link so we can freely distribute those.
            var free = WaveDeviceIdDefinitions.VirtualOutputWaveDeviceIds
                .Except(_virtualOutputWaveDeviceIds)
                .First();

            // Unlike the input paths, this path neither consults nor clears
            // _reusePreferredWaveDeviceIds.
            _virtualOutputWaveDeviceIds.Add(free);
            return free;
        }
    }

    /// <summary>
    /// Returns the first ID in <paramref name="pool"/> that is not in <paramref name="taken"/>,
    /// preferring IDs that are not marked for reuse.
    /// Used by the input paths so that the mic-only ID slots stay reserved for their device type
    /// and aren't filled by accidental callers in other device branches.
    /// Callers must hold the lock and must verify capacity beforehand.
    /// </summary>
    private WaveLinkDeviceId PickFreeIdUnlocked(IEnumerable<WaveLinkDeviceId> pool, HashSet<WaveLinkDeviceId> taken)
    {
        // ToList keeps one snapshot, so the fallback available[0] indexes the same sequence that
        // was searched. It throws if the pool has no free ID, which is why callers check capacity
        // first.
        var available = pool.Except(taken).ToList();
        // Example: with pool {A, B, C}, A taken and B marked for reuse, the result is C. With only
        // B free, the result is B.
        return available.FirstOrDefault(id => !_reusePreferredWaveDeviceIds.Contains(id)) ?? available[0];
    }

    /// <inheritdoc />
    public void PreferWaveLinkDeviceIdForReuse(WaveLinkDeviceId waveLinkDeviceId)
    {
        // Invalid IDs are ignored, so Empty never enters the reuse set.
        if (!waveLinkDeviceId.IsValid)
        {
            return;
        }

        using (_lock.EnterScope())
        {
            _reusePreferredWaveDeviceIds.Add(waveLinkDeviceId);
        }
    }

    /// <inheritdoc />
    public void ClearWaveLinkDeviceIdReusePreference(WaveLinkDeviceId waveLinkDeviceId)
    {
        if (!waveLinkDeviceId.IsValid)
        {
            return;
        }

        using (_lock.EnterScope())
        {
            _reusePreferredWaveDeviceIds.Remove(waveLinkDeviceId);
        }
    }

    /// <inheritdoc />
    public void ReturnWaveLinkDeviceId(WaveLinkDeviceId waveLinkDeviceId)
    {
        // Invalid IDs such as Empty are ignored, so returning an unassigned ID does nothing.
        if (!waveLinkDeviceId.IsValid)
        {
            return;
        }

        using (_lock.EnterScope())
        {
            // The ID is removed from all three sets because the caller does not say which pool it
            // came from. Returning an ID that is not held is a no-op.
            _reservedVirtualInputWaveDeviceIds.ExceptWith([waveLinkDeviceId]);
            _virtualInputWaveDeviceIds.ExceptWith([waveLinkDeviceId]);
            _virtualOutputWaveDeviceIds.ExceptWith([waveLinkDeviceId]);
        }
    }

    /// <summary>
    /// Checks whether a given wave device ID (WaveLinkDeviceId) is currently available
    /// Available means the ID is not already reserved by any device and it matches the kind of ID ranges we currently operate on.
    /// 
    /// Mic IDs only match the Mic1-Mic3 names Wave Link uses when hardware mixing is off, the
    /// 16-GUID XLR Pro block covers the XLR Pro virtual input/output IDs.
    /// </summary>
    [SuppressMessage("ReSharper", "MergeIntoPattern")]
    public bool IsWaveLinkDeviceIdAvailable(WaveLinkDeviceId waveLinkDeviceId)
    {
        // A null ID is reported as unavailable instead of throwing.
        if (waveLinkDeviceId == null || !waveLinkDeviceId.IsValid)
        {
            return false;
        }

        using (_lock.EnterScope())
        {
            // Mic 1 / Mic 2 / Mic 3 app id: the app will use the mic name / GUID only if hardware mixing is off.
            if (WaveDeviceIdDefinitions.MicPipelineWaveDeviceIds.Contains(waveLinkDeviceId))
            {
                // Mic IDs are checked against the mic reservation set, not against
                // _virtualInputWaveDeviceIds.
                return !hardwareMixingObserver.IsHardwareMixingEnabled && !_reservedVirtualInputWaveDeviceIds.Contains(waveLinkDeviceId);
            }

            // Default virtual input app id: only used when hardware mixing is off.
            if (WaveDeviceIdDefinitions.VirtualInputWaveDeviceIds.Contains(waveLinkDeviceId))
            {
                return !hardwareMixingObserver.IsHardwareMixingEnabled && !_virtualInputWaveDeviceIds.Contains(waveLinkDeviceId);
            }

            // Hardware Mixing app id: the app will use the XLR Pro specific device ID.
            if (WaveDeviceIdDefinitions.XlrProVirtualInputWaveDeviceIds.Contains(waveLinkDeviceId))
            {
                // XLR Pro inputs share _virtualInputWaveDeviceIds with the default virtual inputs.
                return hardwareMixingObserver.IsHardwareMixingEnabled && !_virtualInputWaveDeviceIds.Contains(waveLinkDeviceId);
            }

            // Default virtual output names are only used when hardware mixing is off.
            if (WaveDeviceIdDefinitions.VirtualOutputWaveDeviceIds.Contains(waveLinkDeviceId))
            {
                return !hardwareMixingObserver.IsHardwareMixingEnabled && !_virtualOutputWaveDeviceIds.Contains(waveLinkDeviceId);
            }

            // XLR Pro virtual output devices should only be reported when hardware mixing is on,
            // as they only exist when hardware mixing is on.
            if (WaveDeviceIdDefinitions.XlrProVirtualOutputWaveDeviceIds.Contains(waveLinkDeviceId))
            {
                return hardwareMixingObserver.IsHardwareMixingEnabled && !_virtualOutputWaveDeviceIds.Contains(waveLinkDeviceId);
            }

            // Device ID is not known to us, as it's an unsupported device type.
            return false;
        }
    }

    /// <summary>
    /// Attempts to mark the given WaveLink device ID as reserved in the internal tracking collection.
    /// Behaviour is the same as <see cref="RequestWaveLinkDeviceId"/> but for devices where we already know the device ID we want to report from our hardware and don't need a "free" ID to be allocated.
    /// </summary>
    [SuppressMessage("ReSharper", "MergeIntoPattern")]
    public bool ReserveWaveLinkDeviceId(WaveLinkDeviceId waveLinkDeviceId)
    {
        // The flag only keeps true if none of the branches below overwrites it, and every branch
        // does overwrite it.
        var success = true; // might be overridden if the device ID is a mic, virtual input, virtual output or xlr pro device ID, depending on current hardware mixing state.

        if (!waveLinkDeviceId.IsValid)
        {
            return false;
        }

        using (_lock.EnterScope())
        {
            // Mic 1 / Mic 2 / Mic 3 app id: the app will use the mic stand alone name / GUID.
            if (WaveDeviceIdDefinitions.MicPipelineWaveDeviceIds.Contains(waveLinkDeviceId))
            {
                // HashSet.Add returns false for an ID already held, so a duplicate reservation
                // fails. When mixing is on, && short-circuits and nothing is added.
                success = !hardwareMixingObserver.IsHardwareMixingEnabled && _reservedVirtualInputWaveDeviceIds.Add(waveLinkDeviceId);
            }
            // Default virtual input app id: only used when hardware mixing is off.
            else if (WaveDeviceIdDefinitions.VirtualInputWaveDeviceIds.Contains(waveLinkDeviceId))
            {
                success = !hardwareMixingObserver.IsHardwareMixingEnabled && _virtualInputWaveDeviceIds.Add(waveLinkDeviceId);
            }
            // Hardware Mixing app id: the app will use the normal virtual input name but map its audio to the XLR Pro Mics.
            else if (WaveDeviceIdDefinitions.XlrProVirtualInputWaveDeviceIds.Contains(waveLinkDeviceId))
            {
                success = hardwareMixingObserver.IsHardwareMixingEnabled && _virtualInputWaveDeviceIds.Add(waveLinkDeviceId);
            }
            // Default virtual output names are only used when hardware mixing is off.
            else if (WaveDeviceIdDefinitions.VirtualOutputWaveDeviceIds.Contains(waveLinkDeviceId))
            {
                success = !hardwareMixingObserver.IsHardwareMixingEnabled && _virtualOutputWaveDeviceIds.Add(waveLinkDeviceId);
            }
            // XLR Pro virtual output devices should only be reported when hardware mixing is on,
            // as they only exist when hardware mixing is on.
            else if (WaveDeviceIdDefinitions.XlrProVirtualOutputWaveDeviceIds.Contains(waveLinkDeviceId))
            {
                success = hardwareMixingObserver.IsHardwareMixingEnabled && _virtualOutputWaveDeviceIds.Add(waveLinkDeviceId);
            }
            // This device ID is not known to us as it's an unsupported device type.
            else
            {
                success = false;
            }
            
            // A reuse preference is cleared only after a successful reservation. A failed attempt
            // leaves the preference in place.
            if (success)
            {
                _reusePreferredWaveDeviceIds.Remove(waveLinkDeviceId);
            }
        }

        return success;
    }
}
