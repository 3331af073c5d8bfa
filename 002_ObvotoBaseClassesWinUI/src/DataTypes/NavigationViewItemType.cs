namespace Obvoto.BaseClasses.WinUI.DataTypes;

/// <summary>What an entry of a navigation pane is, which decides the template it is shown with.</summary>
public enum NavigationViewItemType
{
    /// <summary>An entry that can be selected.</summary>
    Item,

    /// <summary>A selectable entry of the pane's first rank.</summary>
    Primary,

    /// <summary>A caption above a group of entries.</summary>
    Header,

    /// <summary>A line between groups of entries.</summary>
    Separator,
}
