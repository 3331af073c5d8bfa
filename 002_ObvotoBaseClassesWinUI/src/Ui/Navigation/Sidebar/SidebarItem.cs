using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.DataTypes;

namespace Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;

/// <summary>
///     Polymorphic item type for a sidebar (e.g. <see cref="SidebarEntry"/>). The derived type tells the renderer
///     which template to use and governs how events are handled (e.g. key handling).
/// </summary>
public abstract partial class SidebarItem : ObservableObject
{
    /// <summary>
    /// The renderer picks a template from this value, so every subclass must fix one.
    /// </summary>
    public abstract NavigationViewItemType Type { get; }
}
