/*
 * Shows a list of channels in a flyout and reports the user's choice through PickCommand: a
 * channel row passes its ChannelId, and the add-empty button passes null. The dependency-property
 * callbacks copy new values straight onto the named ChannelList and AddEmptyChannelButton
 * controls. Blocked rows get a cannot-send marker and ignore clicks.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Obvoto.WaveLink.ViewModels.WaveCast;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Obvoto.WaveLink.Views.Resources;

namespace Obvoto.WaveLink.Views.WaveCast;

internal sealed partial class WaveCastChannelPickerFlyout
{
    public static readonly DependencyProperty ItemsProperty = DependencyProperty.Register(
        nameof(Items),
        typeof(IEnumerable<WaveCastChannelPickerItem>),
        typeof(WaveCastChannelPickerFlyout),
        new PropertyMetadata(null, OnItemsChanged));

    public static readonly DependencyProperty PickCommandProperty = DependencyProperty.Register(
        nameof(PickCommand),
        typeof(ICommand),
        typeof(WaveCastChannelPickerFlyout),
        new PropertyMetadata(null));

    public static readonly DependencyProperty CanAddEmptyChannelProperty = DependencyProperty.Register(
        nameof(CanAddEmptyChannel),
        typeof(bool),
        typeof(WaveCastChannelPickerFlyout),
        new PropertyMetadata(true, OnCanAddEmptyChannelChanged));

    public WaveCastChannelPickerFlyout()
    {
        InitializeComponent();
    }

    public IEnumerable<WaveCastChannelPickerItem>? Items
    {
        get => (IEnumerable<WaveCastChannelPickerItem>?)GetValue(ItemsProperty);
        set => SetValue(ItemsProperty, value);
    }

    private static void OnItemsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is WaveCastChannelPickerFlyout flyout)
        {
            // Sets ItemsSource directly rather than binding it, so assigning null here empties the
            // list.
            flyout.ChannelList.ItemsSource = e.NewValue;
        }
    }

    public ICommand? PickCommand
    {
        get => (ICommand?)GetValue(PickCommandProperty);
        set => SetValue(PickCommandProperty, value);
    }

    public bool CanAddEmptyChannel
    {
        get => (bool)GetValue(CanAddEmptyChannelProperty);
        set => SetValue(CanAddEmptyChannelProperty, value);
    }

    private static void OnCanAddEmptyChannelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is WaveCastChannelPickerFlyout flyout)
        {
            flyout.AddEmptyChannelButton.Visibility = (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed;
        }
    }

    private void OnChannelListContainerContentChanging(
        ListViewBase sender,
        ContainerContentChangingEventArgs args)
    {
        var container = args.ItemContainer;
        // This runs every time a container is prepared for an item, so each row is given its
        // current item's state, blocked or not, before it is shown.
        var isForbidden = args.Item is WaveCastChannelPickerItem item && item.IsBlocked;
        FeedbackLoopPresentation.ApplyToRow(
            container,
            isForbidden ? FeedbackLoopPresentation.CannotSendText : null);
    }

    private void OnItemClick(object sender, ItemClickEventArgs e)
    {
        if (e.ClickedItem is WaveCastChannelPickerItem blockedItem && blockedItem.IsBlocked)
        {
            // Returns before Hide, so clicking a blocked row leaves the flyout open.
            return;
        }

        if (e.ClickedItem is WaveCastChannelPickerItem item && (PickCommand?.CanExecute(item.ChannelId) ?? false))
        {
            PickCommand.Execute(item.ChannelId);
        }

        // Reached for any unblocked click, even when the command is null or CanExecute is false,
        // so the flyout closes without picking.
        Hide();
    }

    private void OnAddEmptyChannelClick(object sender, RoutedEventArgs e)
    {
        // A null parameter marks the empty-channel request, as opposed to the ChannelId sent for a
        // row.
        if (PickCommand?.CanExecute(null) ?? false)
        {
            PickCommand.Execute(null);
        }

        Hide();
    }
}
