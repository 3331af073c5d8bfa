using Obvoto.BaseClasses.Core.Shortcuts;
using Obvoto.Studio.Common.Services.Devices;

namespace Obvoto.Studio.ViewModels.Navigation;

internal interface IShortcutBindingViewModelFactory
{
    /// <summary>
    /// Creates a row for an available binding. The optional arguments preselect its device, action
    /// and key data.
    /// </summary>
    ShortcutBindingViewModel Create(
        IShortcutBindingOwner owner,
        IDeviceControlSurface? initialDevice = null,
        DeviceAction? initialAction = null,
        ShortcutBinding? initialBinding = null);

    /// <summary>
    /// Creates a row for a persisted binding whose owning extension is not loaded. The row
    /// preserves the tag and key data verbatim and never fires or attaches to a device.
    /// </summary>
    ShortcutBindingViewModel CreateUnavailable(
        IShortcutBindingOwner owner,
        string shortcutActionId,
        ShortcutBinding binding);
}
