/*
 * Choices for handling a physical prompter disconnect and for how initialization started.
 */
namespace Obvoto.Prompter;

internal enum PhysicalPrompterDisconnectAction
{
    Ignore,
    ParkInOverlay,
    RemoveFromUi
}

internal enum PhysicalPrompterInitializationMode
{
    Normal,
    Reconnect,
    AfterDriverInstall
}
