using Obvoto.BaseClasses.WinUI.Ui.Resources;

namespace Obvoto.BaseClasses.WinUI.Notifications;

/// <summary>
/// One queued notification: a <see cref="NotificationData"/> with its <see cref="NotificationContext"/>. It closes
/// once, raising <see cref="Closed"/> with the reason.
/// </summary>
public sealed class NotificationModel(NotificationData data, NotificationContext? context = null)
{
    public Guid Id { get; } = Guid.NewGuid();

    public NotificationData Data { get; } = data;

    public NotificationContext Context { get; } = context ?? NotificationContext.Empty;

    public string Name => Data.Name;

    public IconType Icon => Data.Icon;

    public INotificationAction? Action => Data.Action;

    public bool AllowMultiplePerName => Data.AllowMultiplePerName;

    public NotificationScope Scope => Context.Scope;

    public IReadOnlyCollection<INotificationSource> Sources => Scope.Sources;

    public bool IsClosed { get; private set; }

    /// <summary>Raised once, when the notification closes.</summary>
    public event EventHandler<CloseSource>? Closed;

    /// <summary>Closes the notification; closing it again does nothing.</summary>
    public void Close(CloseSource closeSource)
    {
        if (IsClosed)
        {
            return;
        }
        IsClosed = true;
        Closed?.Invoke(this, closeSource);
    }
}
