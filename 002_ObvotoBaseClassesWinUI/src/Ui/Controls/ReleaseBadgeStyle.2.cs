namespace Obvoto.BaseClasses.WinUI.Ui.Controls;

/// <summary>
/// Identifies which style slot <see cref="ReleaseIndicatorBadge"/> should apply when it sets its own style.
/// </summary>
public enum ReleaseBadgeStyle
{
    /// <summary>
    /// Rectangle foreground for use as the <c>ItemBadge</c> of a <c>NavigationViewItem</c>.
    /// </summary>
    DropDownButton,

    /// <summary>
    /// Ellipse foreground for use as the <c>ItemBadge</c> of a <c>FlatSiblingNavigationEntryView</c>.
    /// </summary>
    NavigationEntry,
}
