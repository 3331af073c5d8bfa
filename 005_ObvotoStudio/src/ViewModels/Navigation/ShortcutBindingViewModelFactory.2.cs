/*
 * Builds shortcut binding rows by handing each new ShortcutBindingViewModel the four services held
 * in fields, plus the owner and the per-row arguments. Create passes the optional device, action
 * and binding straight through. CreateUnavailable first resolves target info for a raw action id,
 * then uses the constructor that takes that id and info. The factory keeps no per-row state, so
 * one instance can serve every row.
 */
using Obvoto.BaseClasses.Core.Shortcuts;
using Obvoto.Studio.Common.Services.Devices;
using Obvoto.Studio.Common.Services.Shortcuts;
using Obvoto.Studio.Services.Shortcuts;

namespace Obvoto.Studio.ViewModels.Navigation;

/// <summary>
/// Фабрика строк шорткат-биндингов. Держит на себе зависимости, которые разделяют все
/// строки (менеджер, координатор, каталог целей, форматтер отображения), — чтобы конструкторы
/// моделей не переполнялись ими; владелец строки передаётся в <see cref="Create"/> вместе с
/// целью строки, которую тоже задаёт <c>ShortcutsPageViewModel</c>.
/// </summary>
internal sealed class ShortcutBindingViewModelFactory : IShortcutBindingViewModelFactory
{
    private readonly IShortcutManager shortcutManager;
    private readonly IDeviceShortcutCoordinator coordinator;
    private readonly IShortcutTargetInfoStore targetInfoStore;
    private readonly IShortcutDisplayFormatter displayFormatter;

    public ShortcutBindingViewModelFactory(
        IShortcutManager shortcutManager,
        IDeviceShortcutCoordinator coordinator,
        IShortcutTargetInfoStore targetInfoStore,
        IShortcutDisplayFormatter displayFormatter)
    {
        this.shortcutManager = shortcutManager;
        this.coordinator = coordinator;
        this.targetInfoStore = targetInfoStore;
        this.displayFormatter = displayFormatter;
    }

    public ShortcutBindingViewModel Create(
        IShortcutBindingOwner owner,
        IDeviceControlSurface? initialDevice = null,
        DeviceAction? initialAction = null,
        ShortcutBinding? initialBinding = null)
    {
        return new ShortcutBindingViewModel(
            shortcutManager,
            coordinator,
            targetInfoStore,
            displayFormatter,
            owner,
            initialDevice,
            initialAction,
            initialBinding);
    }

    public ShortcutBindingViewModel CreateUnavailable(
        IShortcutBindingOwner owner,
        string shortcutActionId,
        ShortcutBinding binding)
    {
        // Stored target info wins, and a fallback is built only when the store returns null for
        // this id.
        var targetInfo = targetInfoStore.TryGet(shortcutActionId);
        if (targetInfo is null)
        {
            // When the id parses, the fallback is made from its class, device key and action key,
            // and the null-forgiving operators rely on TryParse filling the keys on success. When
            // it doesn't parse, the whole raw id goes into the device-key slot between two empty
            // strings, so the row can still show it.
            targetInfo = ShortcutActionId.TryParse(shortcutActionId, out var targetDeviceClass, out var targetDeviceKey, out var targetActionKey)
                ? ShortcutTargetInfo.Fallback(targetDeviceClass, targetDeviceKey!, targetActionKey!)
                : ShortcutTargetInfo.Fallback(string.Empty, shortcutActionId, string.Empty);
        }

        return new ShortcutBindingViewModel(
            shortcutManager,
            coordinator,
            targetInfoStore,
            displayFormatter,
            owner,
            shortcutActionId,
            targetInfo,
            binding);
    }
}
