/*
 * Creates ShortcutBindingViewModel rows for an IShortcutBindingOwner through two separate creation
 * paths.
 */
using Obvoto.BaseClasses.Core.Shortcuts;
using Obvoto.Studio.Common.Services.Devices;

namespace Obvoto.Studio.ViewModels.Navigation;

internal interface IShortcutBindingViewModelFactory
{
    /// <summary>
    /// Every initial value is optional, so a row can start empty.
    /// </summary>
    ShortcutBindingViewModel Create(
        IShortcutBindingOwner owner,
        IDeviceControlSurface? initialDevice = null,
        DeviceAction? initialAction = null,
        ShortcutBinding? initialBinding = null);

    /// <summary>
    /// Unlike Create, this path requires both an action id and an existing binding.
    /// </summary>
    ShortcutBindingViewModel CreateUnavailable(
        IShortcutBindingOwner owner,
        string shortcutActionId,
        ShortcutBinding binding);
}
