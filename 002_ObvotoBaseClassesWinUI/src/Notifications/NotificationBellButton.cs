/*
 * A button whose content is a bell glyph with an unread badge in its top-right corner, and whose
 * flyout hosts the feed's content view. Setting ViewModel hands it to that content and rebinds the
 * badge's value to UnreadCount and its visibility to HasUnread, the latter through a private
 * converter. Each opening of the flyout runs the view model's mark-all-read command, which passes
 * the request on to the feed.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Obvoto.Icons;

namespace Obvoto.BaseClasses.WinUI.Notifications;

/// <summary>
/// The bell that opens the notification center's feed in a flyout; a badge shows the count of unread entries,
/// which opening the feed marks read.
/// </summary>
public sealed partial class NotificationBellButton : Button
{
    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
        nameof(ViewModel), typeof(NotificationFeedViewModel), typeof(NotificationBellButton), new PropertyMetadata(null, OnViewModelChanged));

    private readonly InfoBadge _badge = new() { HorizontalAlignment = HorizontalAlignment.Right, VerticalAlignment = VerticalAlignment.Top };
    private readonly NotificationCenterFlyoutContent _content = new();

    public NotificationBellButton()
    {
        Content = new Grid
        {
            Children =
            {
                new FontIcon { FontFamily = new Microsoft.UI.Xaml.Media.FontFamily(ObvotoIcons.FontFamily), Glyph = ObvotoIcons.Notification_Outlined_M },
                _badge,
            },
        };
        var flyout = new Flyout { Content = _content };
        // Runs on every opening; while no view model is set, nothing happens.
        flyout.Opened += (_, _) => ViewModel?.MarkAllAsReadCommand.Execute(null);
        Flyout = flyout;
    }

    public NotificationFeedViewModel? ViewModel
    {
        get => (NotificationFeedViewModel?)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    private static void OnViewModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var button = (NotificationBellButton)d;
        var viewModel = e.NewValue as NotificationFeedViewModel;
        button._content.ViewModel = viewModel!;
        // The bindings are replaced on each change, so the badge follows only the latest view
        // model.
        button._badge.SetBinding(InfoBadge.ValueProperty, new Binding { Source = viewModel, Path = new PropertyPath(nameof(NotificationFeedViewModel.UnreadCount)) });
        button._badge.SetBinding(VisibilityProperty, new Binding
        {
            Source = viewModel,
            Path = new PropertyPath(nameof(NotificationFeedViewModel.HasUnread)),
            Converter = new BooleanToVisibilityConverter(),
        });
    }

    private sealed partial class BooleanToVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Anything other than a boxed true, null included, collapses the badge.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language) =>
            value is true ? Visibility.Visible : Visibility.Collapsed;

        public object ConvertBack(object value, Type targetType, object parameter, string language) =>
            value is Visibility.Visible;
    }
}
