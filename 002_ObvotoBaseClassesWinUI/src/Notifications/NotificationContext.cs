namespace Obvoto.BaseClasses.WinUI.Notifications;

/// <summary>
/// What one notification shows and does beyond its <see cref="NotificationData"/>: the arguments of its
/// description, its scope, and the action of a <see cref="CustomContextAction"/>.
/// </summary>
public sealed record NotificationContext
{
    /// <summary>No arguments, machine-wide.</summary>
    public static NotificationContext Empty { get; } = new();

    public NotificationContext(params object[] descriptionArgs)
    {
        DescriptionArgs = descriptionArgs;
    }

    /// <summary>The values placed into the notification's description.</summary>
    public object[] DescriptionArgs { get; init; }

    /// <summary>The items a teaching tip of the notification lists; null when it has none.</summary>
    public object[]? TeachingTipArgs { get; init; }

    public NotificationScope Scope { get; init; } = NotificationScope.MachineWide;

    /// <summary>Run by a notification whose action is a <see cref="CustomContextAction"/>.</summary>
    public Func<Task>? CustomAction { get; init; }

    /// <summary>This context, for the device with the given id.</summary>
    public NotificationContext ForDevice(string deviceId) => this with { Scope = NotificationScope.ForDevice(deviceId) };
}
