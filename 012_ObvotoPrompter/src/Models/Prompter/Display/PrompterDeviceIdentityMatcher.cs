/*
 * Decides whether two prompter device records describe the same physical hardware, treating the
 * serial number and the unique ID as two independent keys.
 */
using Obvoto.Prompter.Models.Prompter.EGAVDS;

namespace Obvoto.Prompter.Models.Prompter.Display;

internal static class PrompterDeviceIdentityMatcher
{
    public static bool HasAnyPhysicalIdentity(
        PrompterDeviceInformation device)
    {
        // True when at least one key is non-empty; a device with neither key can never match
        // another in IsSamePhysicalPrompter.
        return ! string.IsNullOrEmpty(device.PrompterDeviceId.SerialNumber)
          || ! string.IsNullOrEmpty(device.PrompterIdentity.UniqueId);
    }

    public static bool IsSamePhysicalPrompter(
        PrompterDeviceInformation left,
        PrompterDeviceInformation right)
    {
        // Both sides need a non-empty serial, so two empty serials never count as a match; case is
        // ignored, so "ab12" equals "AB12".
        var serialMatch = ! string.IsNullOrEmpty(left.PrompterDeviceId.SerialNumber)
                       && ! string.IsNullOrEmpty(right.PrompterDeviceId.SerialNumber)
                       && string.Equals(
                            left.PrompterDeviceId.SerialNumber,
                            right.PrompterDeviceId.SerialNumber,
                            StringComparison.OrdinalIgnoreCase);

        var uniqueIdMatch = ! string.IsNullOrEmpty(left.PrompterIdentity.UniqueId)
                         && ! string.IsNullOrEmpty(right.PrompterIdentity.UniqueId)
                         && string.Equals(
                              left.PrompterIdentity.UniqueId,
                              right.PrompterIdentity.UniqueId,
                              StringComparison.OrdinalIgnoreCase);

        // One matching key is enough, so equal serials with different unique IDs still mean the
        // same prompter.
        return serialMatch
            || uniqueIdMatch;
    }
}
