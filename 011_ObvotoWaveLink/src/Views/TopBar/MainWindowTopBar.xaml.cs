/*
 * A WinUI top-bar control that exposes its title and left and right content slots as dependency
 * properties, and exposes two padding columns defined in its markup. The constructor sets a
 * default title. The load handler and GoToWindowActivatedState switch the control between its
 * "WindowActivated" and "WindowDeactivated" visual states.
 */
using Microsoft.UI;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Graphics;

namespace Obvoto.WaveLink.Views.TopBar;

public sealed partial class MainWindowTopBar : UserControl
{
    #region Properties

    /// <summary>
    /// Read-only pass-through to the column named in markup, so a host can size the padding without
    /// reaching into the template.
    /// </summary>
    public ColumnDefinition LeftPaddingColumn => LeftPaddingColumnInternal;

    public ColumnDefinition RightPaddingColumn => RightPaddingColumnInternal;

    #endregion

    #region Dependency Properties

    /// <summary>
    /// Metadata defaults to null, but the constructor replaces this with "Wave Link" once
    /// InitializeComponent has run.
    /// </summary>
    public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(
        nameof(Title),
        typeof(string),
        typeof(MainWindowTopBar),
        new PropertyMetadata(default(string))
    );

    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public static readonly DependencyProperty RightContentProperty = DependencyProperty.Register(
        nameof(RightContent),
        typeof(FrameworkElement),
        typeof(MainWindowTopBar),
        new PropertyMetadata(default(FrameworkElement))
    );

    public FrameworkElement RightContent
    {
        get => (FrameworkElement)GetValue(RightContentProperty);
        set => SetValue(RightContentProperty, value);
    }

    public static readonly DependencyProperty LeftContentProperty = DependencyProperty.Register(
        nameof(LeftContent),
        typeof(FrameworkElement),
        typeof(MainWindowTopBar),
        new PropertyMetadata(default(FrameworkElement))
    );

    public FrameworkElement LeftContent
    {
        get => (FrameworkElement)GetValue(LeftContentProperty);
        set => SetValue(LeftContentProperty, value);
    }

    #endregion

    #region Constructor

    public MainWindowTopBar()
    {
        InitializeComponent();
        // Runs after InitializeComponent, so it replaces any Title set by the control's own
        // markup; a consumer can still set Title after construction.
        Title = "Wave Link";
    }

    #endregion

    #region Logic

    public void GoToWindowActivatedState(bool isActivated)
    {
        // Passing true plays any transitions. GoToState returns false without throwing if the
        // markup defines no state with that name.
        VisualStateManager.GoToState(this, isActivated ? "WindowActivated" : "WindowDeactivated", true);
    }

    #endregion

    #region Managing Events

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Starts in the activated look until the host reports an activation change.
        GoToWindowActivatedState(true);
    }

    #endregion
}
