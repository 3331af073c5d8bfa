using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.BaseClasses.WinUI.Ui.TitleBar;

/// <summary>
/// Content that draws its window's title bar: the element to drag by, the elements that stay clickable in it,
/// and the columns kept free for the system caption buttons.
/// </summary>
public interface IHasCustomTitleBar
{
    FrameworkElement CustomTitleBar { get; }

    IReadOnlyList<FrameworkElement> InteractiveTitleBarElements { get; }

    ColumnDefinition LeftTitleBarPaddingElement { get; }

    ColumnDefinition RightTitleBarPaddingElement { get; }

    TitleBarHeightOption PreferredTitleBarHeightOption { get; }

    void OnWindowActivated(WindowActivationState state);
}
