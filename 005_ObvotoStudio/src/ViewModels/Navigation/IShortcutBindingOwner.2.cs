using System.Collections.ObjectModel;
using Obvoto.Studio.Common.Services.Devices;

namespace Obvoto.Studio.ViewModels.Navigation;

/// <summary>
/// Surface that ShortcutBindingViewModel uses to validate user input against
/// other rows and to trigger app-level rebind after capture.
/// </summary>
internal interface IShortcutBindingOwner
{
    /// <summary>
    /// Devices that can be chosen for a binding.
    /// </summary>
    ObservableCollection<IDeviceControlSurface> Devices { get; }

    /// <summary>
    /// Returns true when <paramref name="actionId"/> is already used by a different
    /// connected binding. Identity is shortcut action id, never display name.
    /// </summary>
    bool IsActionIdUsedByOther(ShortcutBindingViewModel binding, string actionId);

    /// <summary>
    /// Notified by the binding when a capture starts.
    /// </summary>
    void OnCaptureStarted(ShortcutBindingViewModel binding);

    /// <summary>
    /// Re-applies effective bindings for all relevant apps. Called by the binding
    /// after it has saved a new <see cref="BaseClasses.Core.Shortcuts.ShortcutBinding"/>.
    /// </summary>
    void RefreshHotkeys();

    /// <summary>
    /// Removes a binding UI row.
    /// </summary>
    void Remove(ShortcutBindingViewModel binding);
}
