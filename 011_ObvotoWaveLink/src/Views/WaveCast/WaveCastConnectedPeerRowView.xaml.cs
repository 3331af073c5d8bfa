/*
 * Renders one connected-peer row whose connection, navigation command and selection come from
 * bindings through dependency properties. Pointer enter/exit and focus events set two private
 * flags, and every change to them or to IsSelected goes through UpdateControlStates. That method
 * picks the disconnect button's visual state and shows at most one of the selected or hover
 * backgrounds. The constructor pins the peer name's wrapping and trimming.
 */
using System.Windows.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Obvoto.WaveLink.ViewModels.WaveCast;

namespace Obvoto.WaveLink.Views.WaveCast;

public sealed partial class WaveCastConnectedPeerRowView : UserControl
{
    public static readonly DependencyProperty ConnectionProperty =
        DependencyProperty.Register(nameof(Connection), typeof(WaveCastConnectionViewModel),
            typeof(WaveCastConnectedPeerRowView), null);

    public static readonly DependencyProperty NavigateToRemoteCommandProperty =
        DependencyProperty.Register(nameof(NavigateToRemoteCommand), typeof(ICommand),
            typeof(WaveCastConnectedPeerRowView), null);

    public static readonly DependencyProperty IsSelectedProperty =
        DependencyProperty.Register(nameof(IsSelected), typeof(bool),
            typeof(WaveCastConnectedPeerRowView), new PropertyMetadata(false, OnIsSelectedChanged));

    private bool _isContainerHover;
    private bool _isContainerFocus;

    public WaveCastConnectedPeerRowView()
    {
        InitializeComponent();

        // Read after InitializeComponent so these are the values the markup set.
        var currentWrapping = PeerNameText.TextWrapping;
        var currentTrimming = PeerNameText.TextTrimming;

        // Any later change, for example from a style or state setter, is undone at once, so the
        // name keeps its markup wrapping and trimming.
        PeerNameText.RegisterPropertyChangedCallback(TextBlock.TextWrappingProperty, (_, _) => PeerNameText.TextWrapping = currentWrapping);
        PeerNameText.RegisterPropertyChangedCallback(TextBlock.TextTrimmingProperty, (_, _) => PeerNameText.TextTrimming = currentTrimming);
    }

    public WaveCastConnectionViewModel Connection
    {
        get => (WaveCastConnectionViewModel)GetValue(ConnectionProperty);
        set => SetValue(ConnectionProperty, value);
    }

    public ICommand NavigateToRemoteCommand
    {
        get => (ICommand)GetValue(NavigateToRemoteCommandProperty);
        set => SetValue(NavigateToRemoteCommandProperty, value);
    }

    public bool IsSelected
    {
        get => (bool)GetValue(IsSelectedProperty);
        set => SetValue(IsSelectedProperty, value);
    }

    private static void OnIsSelectedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((WaveCastConnectedPeerRowView)d).UpdateControlStates();
    }

    private void OnContainerPointerEntered(object sender, Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
    {
        _isContainerHover = true;
        UpdateControlStates();
    }

    private void OnContainerPointerExited(object sender, Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
    {
        _isContainerHover = false;
        UpdateControlStates();
    }

    private void OnContainerGotFocus(object sender, RoutedEventArgs e)
    {
        _isContainerFocus = true;
        UpdateControlStates();
    }

    private void OnContainerLostFocus(object sender, RoutedEventArgs e)
    {
        _isContainerFocus = false;
        UpdateControlStates();
    }

    private void UpdateControlStates()
    {
        // Keyboard focus counts like hover, so a focused row shows the disconnect button as a
        // hovered row does.
        var showHover = _isContainerHover || _isContainerFocus;
        var stateName = showHover ? "DisconnectButton_PointerOver" : "DisconnectButton_Normal";
        // The state names have to match visual states defined for this control; GoToState does
        // nothing visible when no state matches.
        VisualStateManager.GoToState(this, stateName, true);

        SelectedBackground.Visibility = IsSelected ? Visibility.Visible : Visibility.Collapsed;
        // Selection wins over hover: a selected, hovered row shows only SelectedBackground.
        PointerOverBackground.Visibility = showHover && !IsSelected ? Visibility.Visible : Visibility.Collapsed;
    }
}
