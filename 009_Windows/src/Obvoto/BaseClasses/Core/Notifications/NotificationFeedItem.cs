/*
 * Immutable feed entry used for both app-raised and CMS-loaded notifications; being a record, it
 * compares by value and supports with-copies.
 */
namespace Obvoto.BaseClasses.Core.Notifications;

public sealed record NotificationFeedItem
{
    public required Guid Id { get; init; }

    public required NotificationCategory Category { get; init; }

    public required string Title { get; init; }

    public required string Body { get; init; }

    public required DateTimeOffset PublishTime { get; init; }

    public DateTimeOffset? ExpirationTime { get; init; }

    public string? CtaLabel { get; init; }

    public Func<Task>? CtaAction { get; init; }

    public Uri? CtaUri { get; init; }

    /// <summary>
    /// A label alone is not enough: an action or a URI must also be set.
    /// </summary>
    public bool HasCta =>
        !string.IsNullOrEmpty(CtaLabel) && (CtaAction is not null || CtaUri is not null);
}
