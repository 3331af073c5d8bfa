using Obvoto.Prompter.ViewModels.Devices;

namespace Obvoto.Prompter.Services.Devices;

internal interface IPrompterDeviceRegistry
{
    /// <summary>
    /// Live read of the registry's current device list. Callers that need to react to
    /// additions or removals subscribe to <see cref="DevicesChanged"/> and re-read
    /// <see cref="Devices"/> from inside the handler.
    /// </summary>
    IReadOnlyList<BasePrompterViewModel> Devices { get; }

    /// <summary>
    /// Carries no data; handlers re-read Devices.
    /// </summary>
    event EventHandler DevicesChanged;

    /// <summary>
    /// Fires after a prompter has been permanently removed.
    /// </summary>
    event EventHandler<PrompterDeviceRemovedEventArgs> DevicePermanentlyRemoved;

    /// <summary>
    /// True when the launch prompters are listed.
    /// </summary>
    bool AreLaunchPromptersListed { get; }

    /// <summary>
    /// Fires when the launch prompters get listed.
    /// </summary>
    event EventHandler LaunchPromptersListed;
}
