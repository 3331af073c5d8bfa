using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.BaseClasses.WinUI.Helper;
using Obvoto.Icons;

namespace Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;

/// <summary>
///     Polymorphic item type for headers (e.g. <see cref="SidebarEntry"/>).
/// </summary>
public partial class SidebarHeaderItem : SidebarItem, ISidebarCompactModeItem
{
    /// <summary>
    /// Set through the generated property, so this and later title changes raise PropertyChanged.
    /// </summary>
    public SidebarHeaderItem(string title)
    {
        Title = title;
    }


    /// <summary>
    ///     Commands/submenu shown via a '...'-button on header's row.
    /// </summary>
    public ObservableCollection<IMenuItem> Actions { get; } = [];


    /// <summary>
    /// Headers render with the header template and take no selection.
    /// </summary>
    public override NavigationViewItemType Type => NavigationViewItemType.Header;


    [ObservableProperty]
    public partial string Title { get; set; }


    /// <summary>
    /// Observable so bound headers follow compact-mode switches at runtime.
    /// </summary>
    [ObservableProperty]
    public partial bool IsCompactMode { get; set; }


    /// <summary>
    ///     Glyph shown on the static actions button of a compact header.
    ///     Defaults to the universal three-dot ("more") glyph; replaceable at runtime by rebinding this property.
    /// </summary>
    [ObservableProperty]
    public partial string ActionsGlyph { get; set; } = ObvotoIcons.More_Outlined_M;
}
