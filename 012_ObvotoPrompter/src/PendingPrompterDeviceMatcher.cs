namespace Obvoto.Prompter;

using System.Collections.Generic;
using System.Linq;

using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.Models.Prompter.Display;
using Obvoto.Prompter.Models.Prompter.EGAVDS;
using Obvoto.Prompter.Services;

/// <summary>
/// Selects the enumerated device that corresponds to a discovery callback.
/// </summary>
internal static class PendingPrompterDeviceMatcher
{
    /// <summary>
    /// Returns the first pending, supported device whose calibrated display area matches the callback display.
    /// </summary>
    /// <param name="displayAreaInfo">The callback display geometry.</param>
    /// <param name="pendingDeviceIds">Device identifiers already reported by activation callbacks.</param>
    /// <param name="enumeratedDevices">Devices present in the latest enumeration.</param>
    /// <returns>The matching device, or <see langword="null"/> when no exact calibrated display match exists yet.</returns>
    public static PrompterDeviceInformation? Match(DisplayAreaInfo displayAreaInfo, IEnumerable<PrompterDeviceId> pendingDeviceIds, IEnumerable<PrompterDeviceInformation> enumeratedDevices)
    {
        ArgumentNullException.ThrowIfNull(pendingDeviceIds);
        ArgumentNullException.ThrowIfNull(enumeratedDevices);

        // Materializing once avoids re-enumerating the ids for each device, and duplicate ids
        // collapse into one entry.
        HashSet<PrompterDeviceId> pendingIds = pendingDeviceIds.ToHashSet();
        // No activation callback has reported a device yet, so nothing can match and the device
        // sequence is never enumerated.
        if (pendingIds.Count is 0)
        {
            return null;
        }

        // Enumeration order decides the winner when several pending devices match. The support and
        // attachment checks run only on pending devices. Null means no match yet, not an error.
        return enumeratedDevices
            .Where(device => pendingIds.Contains(device.PrompterDeviceId))
            .FirstOrDefault(device => device.PrompterDeviceType.IsSupportedPrompterType() &&
                                      PrompterDisplayAttachmentMatcher.IsDisplayAttachedToDevice(device, displayAreaInfo));
    }
}
