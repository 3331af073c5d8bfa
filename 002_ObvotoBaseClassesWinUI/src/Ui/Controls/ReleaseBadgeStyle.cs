/*
 * Lists the two release badge styles: drop-down button or navigation entry.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.BaseClasses.WinUI.Ui.Controls;

public enum ReleaseBadgeStyle
{
    DropDownButton,
    NavigationEntry
}
