/*
 * A page base that implements IHasCustomTitleBar by routing every member to a MainWindowTopBar,
 * which subclasses assign through the init-only TopBar.
 */
using System.Collections.Generic;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Obvoto.BaseClasses.WinUI.Ui.TitleBar;

namespace Obvoto.WaveLink.Views.TopBar;

internal class PageWithTopBar : Page, IHasCustomTitleBar
{
    protected MainWindowTopBar TopBar { get; init; }

    public FrameworkElement CustomTitleBar => TopBar;

    /// <summary>
    /// If only RightContent is set, the result is [right]. A null TopBar makes both values null and
    /// gives an empty list.
    /// </summary>
    public IReadOnlyList<FrameworkElement> InteractiveTitleBarElements =>
        (TopBar?.RightContent, TopBar?.LeftContent) switch
        {
            ({ } right, { } left) => new[] { right, left },
            ({ } right, null) => new[] { right },
            (null, { } left) => new[] { left },
            _ => [],
        };

    /// <summary>
    /// These members read TopBar directly, so TopBar must be assigned.
    /// </summary>
    public ColumnDefinition LeftTitleBarPaddingElement => TopBar.LeftPaddingColumn;

    public ColumnDefinition RightTitleBarPaddingElement => TopBar.RightPaddingColumn;

    public TitleBarHeightOption PreferredTitleBarHeightOption => TitleBarHeightOption.Standard;

    /// <summary>
    /// Any state other than Deactivated counts as active, including both code and pointer
    /// activation.
    /// </summary>
    void IHasCustomTitleBar.OnWindowActivated(WindowActivationState state) =>
        TopBar.GoToWindowActivatedState(state != WindowActivationState.Deactivated);
}
