namespace Obvoto.Prompter;

/// <summary>
/// Selects the lifecycle action for a physical prompter disconnect callback.
/// </summary>
internal static class PhysicalPrompterDisconnectPolicy
{
    /// <summary>
    /// Chooses the action for a monitor removal callback.
    /// </summary>
    /// <param name="ignoreDuringDisplayLinkUpdate">A value indicating whether removals are ignored while width and height reinitialization is active.</param>
    public static PhysicalPrompterDisconnectAction ForDisplayRemoval(bool ignoreDuringDisplayLinkUpdate)
    {
        return PhysicalPrompterDisconnectAction.ParkInOverlay;
    }

    /// <summary>
    /// Chooses the action for an HID removal callback.
    /// </summary>
    /// <param name="ignoreDuringDisplayLinkUpdate">A value indicating whether removals are ignored while width and height reinitialization is active.</param>
    public static PhysicalPrompterDisconnectAction ForDeviceRemoval(bool ignoreDuringDisplayLinkUpdate)
    {
        // While width and height reinitialization is active, an HID removal is treated as part of
        // that update, so the device stays in the UI. Otherwise it is removed.
        return ignoreDuringDisplayLinkUpdate
            ? PhysicalPrompterDisconnectAction.Ignore
            : PhysicalPrompterDisconnectAction.RemoveFromUi;
    }
}
