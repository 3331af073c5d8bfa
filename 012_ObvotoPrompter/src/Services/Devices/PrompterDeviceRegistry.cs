/*
 * Holds prompter view models keyed by serial number. DevicesChanged is raised on every add, on
 * every removal that finds its serial, and on NotifyChanged, with DevicePermanentlyRemoved raised
 * as well for permanent removals. The launch-listed flag only moves one way, so its event fires at
 * most once.
 */
using Obvoto.Prompter.ViewModels.Devices;

namespace Obvoto.Prompter.Services.Devices;

/// <summary>
/// Keeps the live list of Virtual Prompters and signals additions and removals.
/// </summary>
internal sealed class PrompterDeviceRegistry : IPrompterDeviceRegistry
{
    /// <summary>
    /// Adding a view model whose serial number is already present replaces the old entry instead of
    /// adding a second one.
    /// </summary>
    private readonly Dictionary<string, BasePrompterViewModel> _devicesBySerialNumber = [];

    /// <inheritdoc/>
    public IReadOnlyList<BasePrompterViewModel> Devices => [.. _devicesBySerialNumber.Values];

    /// <inheritdoc/>
    public bool AreLaunchPromptersListed { get; private set; }

    /// <inheritdoc/>
    public event EventHandler? DevicesChanged;

    /// <inheritdoc/>
    public event EventHandler<PrompterDeviceRemovedEventArgs>? DevicePermanentlyRemoved;

    /// <inheritdoc/>
    public event EventHandler? LaunchPromptersListed;

    public void MarkLaunchPromptersListed()
    {
        if (AreLaunchPromptersListed)
        {
            return;
        }

        AreLaunchPromptersListed = true;
        LaunchPromptersListed?.Invoke(this, EventArgs.Empty);
    }

    public void Add(BasePrompterViewModel viewModel)
    {
        ArgumentNullException.ThrowIfNull(viewModel);

        _devicesBySerialNumber[viewModel.SerialNumber] = viewModel;
        DevicesChanged?.Invoke(this, EventArgs.Empty);
    }

    public void Remove(string serialNumber, bool permanent)
    {
        // An unknown serial number returns without raising any event.
        if (!_devicesBySerialNumber.Remove(serialNumber))
        {
            return;
        }

        // DevicesChanged fires before DevicePermanentlyRemoved, so handlers of the second event
        // already see the shortened list.
        DevicesChanged?.Invoke(this, EventArgs.Empty);

        if (permanent)
        {
            DevicePermanentlyRemoved?.Invoke(
                this,
                new PrompterDeviceRemovedEventArgs(serialNumber)
            );
        }
    }

    public void NotifyChanged() => DevicesChanged?.Invoke(this, EventArgs.Empty);
}
