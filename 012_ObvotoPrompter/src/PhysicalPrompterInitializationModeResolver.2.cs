namespace Obvoto.Prompter;

using Obvoto.Prompter.ViewModels.Devices;

/// <summary>
/// Selects the physical prompter reconnect or overlay-dismissal behavior.
/// </summary>
internal static class PhysicalPrompterInitializationModeResolver
{
    /// <summary>
    /// Resolves the register reload mode for a physical prompter.
    /// </summary>
    /// <param name="status">The prompter status at callback time.</param>
    /// <param name="supportsDisplayLink">A value indicating whether the device owns width and height update resources.</param>
    /// <param name="isDisplayLinkUpdateInProgress">A value indicating whether width and height reinitialization is active.</param>
    public static PhysicalPrompterInitializationMode Resolve(PrompterDeviceStatus status, bool supportsDisplayLink, bool isDisplayLinkUpdateInProgress)
    {
        // A missing display link maps to AfterDriverInstall only when the device supports display
        // link and an update is running. In any other case it falls through to Normal. A
        // disconnected display always reconnects, whatever the flags.
        return status switch
        {
            PrompterDeviceStatus.MissingDisplayLink when supportsDisplayLink && isDisplayLinkUpdateInProgress => PhysicalPrompterInitializationMode.AfterDriverInstall,
            PrompterDeviceStatus.DisplayDisconnected => PhysicalPrompterInitializationMode.Reconnect,
            _ => PhysicalPrompterInitializationMode.Normal
        };
    }
}
