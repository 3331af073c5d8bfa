/*
 * Answers sidebar queries about availability, labels, icons and lock reasons by combining the
 * static layout in StudioSidebarItems with entries held by StudioNavigationViewModel. Declared
 * keys are looked up directly, and other keys are searched across the dynamic groups. The view
 * model's SidebarItemsChanged is forwarded as this catalog's Changed event, so Dispose must be
 * called to remove that subscription.
 */
using Obvoto.BaseClasses.Core.Sidebar;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;
using Obvoto.Studio.ViewModels.Navigation.Contexts;
using Obvoto.Studio.Views.Navigation;
using Obvoto.Studio.Common.Navigation;
using Obvoto.Prompter.Navigation.Contexts;

namespace Obvoto.Studio.ViewModels.Navigation;

internal sealed class StudioSidebarItemCatalog : ISidebarItemCatalog, IDisposable
{
    private readonly StudioNavigationViewModel _navigation;
    private readonly ILocalizationManager _localization;

    public StudioSidebarItemCatalog(StudioNavigationViewModel navigation, ILocalizationManager localization)
    {
        _navigation = navigation;
        _localization = localization;
        _navigation.SidebarItemsChanged += OnSidebarItemsChanged;
    }

    public event EventHandler? Changed;

    public bool IsAvailable(string key) =>
        StudioSidebarItems.Definition.IsDeclared(key) || FindDynamicEntry(key) is not null;

    /// <summary>
    /// Prefers the section title, then the entry's title, and falls back to the raw key.
    /// </summary>
    public string GetLabel(string key) =>
        _navigation.GetSectionTitle(key) ?? FindEntry(key)?.Title ?? key;

    /// <summary>
    /// The two group keys get fixed glyphs, and a capture entry uses its device's glyph. Unknown or
    /// missing entries get the same glyph as Devices.
    /// </summary>
    public string GetIconGlyph(string key) => key switch
    {
        StudioSidebarItems.Devices => "\uEC21",
        StudioSidebarItems.Tools => "\uF022",
        _ => FindEntry(key)?.Context switch
        {
            CaptureDeviceNavigationContext capture => capture.VideoDevice.IconGlyph,
            PrompterDeviceNavigationContext => "\uEF37",
            PrompterEditorNavigationContext => "\uF022",
            ShortcutsNavigationContext => "\uEC6B",
            _ => "\uEC21"
        }
    };

    /// <summary>
    /// The Devices group and every item found under it get the same localized reason, while all
    /// other keys return null.
    /// </summary>
    public string? GetLockedReason(string key) =>
        key == StudioSidebarItems.Devices || _navigation.FindSidebarEntry(new SidebarItemKey(StudioSidebarItems.Devices, key)) is not null
            ? _localization.Get("Sidebar_LockedReason_Devices")
            : null;

    public string? GetHiddenNote(string key) => null;

    public IReadOnlyList<string> GetDynamicItemKeys(string group) =>
        StudioSidebarItems.Definition.IsDynamicGroup(group)
            ? _navigation.GetSidebarKeys(group)
            : Array.Empty<string>();

    public void Dispose() => _navigation.SidebarItemsChanged -= OnSidebarItemsChanged;

    /// <summary>
    /// Returns the first non-null match, taking the dynamic groups in the order Definition.Groups
    /// yields them, so a key present in more than one group resolves to the earliest group.
    /// </summary>
    private SidebarNavigationEntry? FindDynamicEntry(string key) =>
        StudioSidebarItems.Definition.Groups
            .Where(StudioSidebarItems.Definition.IsDynamicGroup)
            .Select(group => _navigation.FindSidebarEntry(new SidebarItemKey(group, key)))
            .FirstOrDefault(static entry => entry is not null);

    private SidebarNavigationEntry? FindEntry(string key) =>
        StudioSidebarItems.Definition.TryGetDeclared(key, out var declaredKey)
            ? _navigation.FindSidebarEntry(declaredKey)
            : FindDynamicEntry(key);

    private void OnSidebarItemsChanged(object? sender, EventArgs e) => Changed?.Invoke(this, EventArgs.Empty);
}
