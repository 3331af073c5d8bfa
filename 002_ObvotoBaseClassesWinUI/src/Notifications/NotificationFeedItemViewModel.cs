using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Notifications;
using Windows.System;

namespace Obvoto.BaseClasses.WinUI.Notifications;

/// <summary>One entry of the notification center's feed.</summary>
public sealed partial class NotificationFeedItemViewModel(NotificationFeedItem item, bool isRead, INotificationFeedService feed) : ObservableObject
{
    public NotificationFeedItem Item { get; } = item;

    public Guid Id => Item.Id;

    public NotificationCategory Category => Item.Category;

    public string Title => Item.Title;

    public string Body => Item.Body;

    public DateTimeOffset PublishTime => Item.PublishTime;

    public string? CtaLabel => Item.CtaLabel;

    public bool HasCta => Item.HasCta;

    public bool IsRead { get; } = isRead;

    /// <summary>What a screen reader says for the entry.</summary>
    public string AutomationName => $"{Title}. {Body}";

    [RelayCommand]
    private void Dismiss() => feed.Dismiss(Id);

    /// <summary>Runs the entry's action or opens its link, which also marks it read.</summary>
    [RelayCommand]
    private async Task ExecuteCtaAsync()
    {
        feed.MarkAppNotificationAsRead(Id);
        if (Item.CtaAction is { } action)
        {
            await action();
        }
        else if (Item.CtaUri is { } uri)
        {
            await Launcher.LaunchUriAsync(uri);
        }
    }
}
