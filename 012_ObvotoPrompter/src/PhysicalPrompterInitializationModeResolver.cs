/*
 * Chooses how a physical prompter is initialized from its device status and DisplayLink flags.
 */
using Obvoto.Prompter.ViewModels.Devices;

namespace Obvoto.Prompter;

internal static class PhysicalPrompterInitializationModeResolver
{
    /// <summary>
    /// MissingDisplayLink gives AfterDriverInstall only when DisplayLink is supported and an update
    /// is in progress; otherwise it yields Normal, like every status except DisplayDisconnected.
    /// </summary>
    public static PhysicalPrompterInitializationMode Resolve(PrompterDeviceStatus status, bool supportsDisplayLink, bool isDisplayLinkUpdateInProgress) =>
        status switch
        {
            PrompterDeviceStatus.MissingDisplayLink when supportsDisplayLink && isDisplayLinkUpdateInProgress =>
            PhysicalPrompterInitializationMode.AfterDriverInstall,
            PrompterDeviceStatus.DisplayDisconnected => PhysicalPrompterInitializationMode.Reconnect,
            _ => PhysicalPrompterInitializationMode.Normal
        };
}
