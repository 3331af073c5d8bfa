/*
 * A notification action that resolves the application's link service each time it runs and
 * launches the help link named at construction; the notification passed in is ignored.
 */
using Microsoft.Extensions.DependencyInjection;
using Obvoto.BaseClasses.WinUI.Services;

namespace Obvoto.BaseClasses.WinUI.Notifications;

/// <summary>Opens one of the application's help links (see <see cref="IObvotoLinkService"/>).</summary>
public sealed class HelpLinkAction(string helpLinkName) : INotificationAction
{
    public string HelpLinkName { get; } = helpLinkName;

    public Task ExecuteAsync(NotificationModel notification) =>
        ApplicationBase.Current.Services.GetRequiredService<IObvotoLinkService>().LaunchAsync(HelpLinkName);
}
