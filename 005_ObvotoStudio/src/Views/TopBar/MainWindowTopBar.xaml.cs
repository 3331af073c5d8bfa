/*
 * Code-behind for a window title bar control that exposes its title and optional left and right
 * content slots as bindable dependency properties, and re-exposes two columns named in its markup.
 * The constructor builds the default title through Common.AppendBranchName.
 * GoToWindowActivatedState switches between the WindowActivated and WindowDeactivated visual
 * states, and loading starts the bar in the activated state.
 */
using System.Diagnostics.CodeAnalysis;
using Obvoto.BaseClasses.Core;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Windows.UI.ViewManagement;


namespace Obvoto.Studio.Views.TopBar;


public sealed partial class MainWindowTopBar
{
    #region Public Properties

    /// <summary>
    /// Makes the column named in the markup reachable from code outside the control.
    /// </summary>
    public ColumnDefinition LeftPaddingColumn => LeftPaddingColumnInternal;

    public ColumnDefinition RightPaddingColumn => RightPaddingColumnInternal;

    #endregion


    #region Public Interface

    /// <summary>
    /// The default is null, but the constructor replaces it right away.
    /// </summary>
    public static readonly DependencyProperty TitleProperty =
        DependencyProperty.Register(nameof(Title), typeof(string), typeof(MainWindowTopBar)
                                  , new PropertyMetadata(default(string)));

    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public static readonly DependencyProperty RightContentProperty =
        DependencyProperty.Register(nameof(RightContent), typeof(FrameworkElement), typeof(MainWindowTopBar)
                                  , new PropertyMetadata(default(FrameworkElement)));

    public FrameworkElement? RightContent
    {
        // A null value passes through the reference cast unchanged, which matches the nullable
        // property type.
        get => (FrameworkElement)GetValue(RightContentProperty);
        set => SetValue(RightContentProperty, value);
    }

    public static readonly DependencyProperty LeftContentProperty =
        DependencyProperty.Register(nameof(LeftContent), typeof(FrameworkElement), typeof(MainWindowTopBar)
                                  , new PropertyMetadata(default(FrameworkElement)));

    public FrameworkElement? LeftContent
    {
        get => (FrameworkElement)GetValue(LeftContentProperty);
        set => SetValue(LeftContentProperty, value);
    }

    #endregion


    #region Constructor and Co

    public MainWindowTopBar()
    {
        InitializeComponent();
        // This must run after InitializeComponent; any later binding or assignment to Title
        // overrides it.
        Title = Obvoto.BaseClasses.Core.Common.AppendBranchName("Studio");
    }

    #endregion


    #region Public Methods

    public void GoToWindowActivatedState(bool isActivated)
    {
        // The state names come from nameof on the generated state fields, so renaming a state in
        // the markup causes a compile error. Passing true plays the visual transitions.
        VisualStateManager.GoToState(this, isActivated ? nameof(WindowActivated) : nameof(WindowDeactivated), true);
    }

    #endregion


    #region Event Handlers

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // The bar is marked activated on load, so it does not show the deactivated look before any
        // activation change is reported.
        GoToWindowActivatedState(true);
    }

    #endregion
}
