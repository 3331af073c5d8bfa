/*
 * Tells whether a display area belongs to a prompter device by matching the area against the
 * device's persistent display id, or against its unique id when the persistent id is null or
 * empty.
 */
using Obvoto.Prompter.Models.Prompter.EGAVDS;
using Obvoto.Prompter.Services;

namespace Obvoto.Prompter.Models.Prompter.Display;

internal static class PrompterDisplayAttachmentMatcher
{
    public static bool IsDisplayAttachedToDevice(PrompterDeviceInformation deviceInformation, DisplayAreaInfo area)
    {
        var identity = deviceInformation.PrompterIdentity;
        return !string.IsNullOrEmpty(identity.PersistentDisplayId)
            ? area.MatchesIdentity(identity.PersistentDisplayId)
            : area.MatchesIdentity(identity.UniqueId);
    }
}
