/*
 * Builds shortcut binding row view models, handing the same four injected services to every row.
 * Create makes a row from an optional device, action and binding, while CreateUnavailable makes a
 * row for a stored action id, taking its target info from the store or, when the store has none,
 * deriving fallback info from the id itself.
 */
using Obvoto.BaseClasses.Core.Shortcuts;

using Obvoto.Studio.Common.Services.Devices;
using Obvoto.Studio.Common.Services.Shortcuts;
using Obvoto.Studio.Services.Shortcuts;

namespace Obvoto.Studio.ViewModels.Navigation;

/// <summary>
/// Production factory used by the shortcuts page view model. Holds onto the long-lived singletons
/// that every <see cref="ShortcutBindingViewModel"/> shares so each call to <see cref="Create"/> is
/// a tiny allocation + property assignment.
/// </summary>
internal sealed class ShortcutBindingViewModelFactory : IShortcutBindingViewModelFactory
{
    private readonly IShortcutManager m_ShortcutManager;
    private readonly IDeviceShortcutCoordinator m_Coordinator;
    private readonly IShortcutTargetInfoStore m_TargetInfoStore;
    private readonly IShortcutDisplayFormatter m_DisplayFormatter;

    public ShortcutBindingViewModelFactory(IShortcutManager shortcutManager, IDeviceShortcutCoordinator coordinator, IShortcutTargetInfoStore targetInfoStore, IShortcutDisplayFormatter displayFormatter)
    {
        m_ShortcutManager = shortcutManager;
        m_Coordinator = coordinator;
        m_TargetInfoStore = targetInfoStore;
        m_DisplayFormatter = displayFormatter;
    }

    /// <summary>
    /// With every optional argument left null, Create(owner) yields a blank row.
    /// </summary>
    public ShortcutBindingViewModel Create(IShortcutBindingOwner owner, IDeviceControlSurface? initialDevice = null, DeviceAction? initialAction = null, ShortcutBinding? initialBinding = null)
    {
        return new ShortcutBindingViewModel(m_ShortcutManager, m_Coordinator, m_TargetInfoStore, m_DisplayFormatter, owner, initialDevice, initialAction, initialBinding);
    }

    public ShortcutBindingViewModel CreateUnavailable(IShortcutBindingOwner owner, string shortcutActionId, ShortcutBinding binding)
    {
        ShortcutTargetInfo targetInfo = m_TargetInfoStore.TryGet(shortcutActionId);
        // A null result means the store holds no info for this id, so fallback info is built from
        // the id.
        if (targetInfo is null)
        {
            // A parsable id fills all three fallback parts; otherwise the whole id goes in the
            // device-key position with empty class and action.
            targetInfo = ShortcutActionId.TryParse(shortcutActionId, out string deviceClass, out string deviceKey, out string actionKey)
                ? ShortcutTargetInfo.Fallback(deviceClass, deviceKey, actionKey)
                : ShortcutTargetInfo.Fallback(string.Empty, shortcutActionId, string.Empty);
        }

        // Uses the constructor overload that takes an action id and target info rather than a
        // device and action.
        return new ShortcutBindingViewModel(m_ShortcutManager, m_Coordinator, m_TargetInfoStore, m_DisplayFormatter, owner, shortcutActionId, targetInfo, binding);
    }
}
