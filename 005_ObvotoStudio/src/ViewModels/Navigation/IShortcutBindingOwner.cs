using System.Collections.ObjectModel;
using Obvoto.Studio.Common.Services.Devices;

namespace Obvoto.Studio.ViewModels.Navigation;

/// <summary>
/// Table-level services a binding row calls: shared device list, duplicate-action checks, hotkey
/// re-registration and removal.
/// </summary>
internal interface IShortcutBindingOwner
{
    /// <summary>Tracked devices selectable by every binding.</summary>
    ObservableCollection<IDeviceControlSurface> Devices { get; }

    /// <summary>
    /// True when any other binding has an action with the given ID
    /// </summary>
    bool IsActionIdUsedByOther(ShortcutBindingViewModel binding, string actionId);

    /// <summary>Entering capture; keyboard actions inhibited app-wide.</summary>
    void OnCaptureStarted(ShortcutBindingViewModel binding);

    /// <summary>Re-register keyboard bindings after a batch of capture-time edits.</summary>
    void RefreshHotkeys();

    /// <summary>Run the deferred whole-table scan once a field edit settles.</summary>
    void OnAssignmentSettled();

    /// <summary>
    /// Removes the given binding row from the owner's table.
    /// </summary>
    void Remove(ShortcutBindingViewModel binding);
}
