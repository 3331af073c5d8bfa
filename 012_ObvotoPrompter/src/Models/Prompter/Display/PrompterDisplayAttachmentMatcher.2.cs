/*
 * Tests whether a display area belongs to a prompter device by asking the area to match one of the
 * device's identity strings.
 */
using Obvoto.Prompter.Models.Prompter.EGAVDS;
using Obvoto.Prompter.Services;

namespace Obvoto.Prompter.Models.Prompter.Display;

internal static class PrompterDisplayAttachmentMatcher
{
    public static bool IsDisplayAttachedToDevice(
        PrompterDeviceInformation deviceInformation,
        DisplayAreaInfo area)
    {
        // Loose check: either the unique ID or the persistent display ID may match.
        return area.MatchesIdentity(deviceInformation.PrompterIdentity.UniqueId)
            || area.MatchesIdentity(deviceInformation.PrompterIdentity.PersistentDisplayId);
    }

    public static bool IsDisplayPersistentlyAttachedToDevice(
        PrompterDeviceInformation deviceInformation,
        DisplayAreaInfo area)
    {
        // Strict check: only the persistent display ID counts.
        return area.MatchesIdentity(deviceInformation.PrompterIdentity.PersistentDisplayId);
    }
}
