using Obvoto.BaseClasses.Core.Notifications;

namespace Obvoto.BaseClasses.WinUI.Notifications;

/// <summary>
/// A contributor's stable identity used by its owning surface to report the specific contribution
/// selected by a notification interaction.
/// </summary>
public interface INotificationSource
{
    /// <summary>Plugin-defined source category.</summary>
    string Kind { get; }

    /// <summary>Stable plugin-defined source instance identifier.</summary>
    string Id { get; }
}
