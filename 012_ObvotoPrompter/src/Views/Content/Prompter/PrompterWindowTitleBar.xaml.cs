/*
 * A custom title bar control that hands its root element, its left and right padding columns, a
 * standard height option and its interactive elements to whatever consumes IHasCustomTitleBar.
 * Window activation changes only switch its visual state. A click on its fullscreen button is
 * passed on to listeners as FullscreenRequested.
 */
using System;
using System.Collections.Generic;
using Obvoto.BaseClasses.WinUI.Ui.TitleBar;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Microsoft.UI.Windowing;
using Path = Microsoft.UI.Xaml.Shapes.Path;

namespace Obvoto.Prompter.Views.Content.Prompter;

sealed partial class PrompterWindowTitleBar: IHasCustomTitleBar
{
    public PrompterWindowTitleBar()
    {
        this.InitializeComponent();
        // Set after InitializeComponent, because FullscreenButton is only assigned once the XAML
        // has been loaded.
        InteractiveTitleBarElements = [FullscreenButton];
    }

    internal event EventHandler? FullscreenRequested;

    internal string Title
    {
        get => TitleText.Text;
        set => TitleText.Text = value;
    }

    FrameworkElement IHasCustomTitleBar.CustomTitleBar => TitleBarRoot;
    public IReadOnlyList<FrameworkElement> InteractiveTitleBarElements { get; }
    ColumnDefinition IHasCustomTitleBar.LeftTitleBarPaddingElement => LeftPaddingColumn;
    ColumnDefinition IHasCustomTitleBar.RightTitleBarPaddingElement => RightPaddingColumn;
    TitleBarHeightOption IHasCustomTitleBar.PreferredTitleBarHeightOption => TitleBarHeightOption.Standard;
    void IHasCustomTitleBar.OnWindowActivated(WindowActivationState state)
    {
        // Only Deactivated maps to "WindowDeactivated"; every other activation state uses
        // "WindowActivated". Both names must match visual states defined in the XAML.
        VisualStateManager.GoToState(
            this,
            state == WindowActivationState.Deactivated ? "WindowDeactivated" : "WindowActivated",
            useTransitions: true
        );
    }

    /// <summary>
    /// Sends this control as the sender with empty event data; with no subscribers the click does
    /// nothing.
    /// </summary>
    void OnFullscreenButtonClick(object sender, RoutedEventArgs e)
        => FullscreenRequested?.Invoke(this, EventArgs.Empty);
}
