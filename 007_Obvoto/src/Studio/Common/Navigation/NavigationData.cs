using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.BaseClasses.WinUI.Helper;

namespace Obvoto.Studio.Common.Navigation;

/// <summary>
/// Marks a navigation context that survives a restart: its full
/// <see cref="INavigationContext.NavigationKey"/> embeds transient per-session identifiers
/// (a connection instance id, a per-run file token), so the session cache keys it by the
/// stable string instead — and restoring it therefore has to recreate the context rather than
/// look up a previously live one.
/// </summary>
public interface IPersistableNavigationContext
{
    /// <summary>
    /// The cache key that survives a restart. Must not embed transient per-session
    /// identifiers such as a connection instance id or a per-run asset token.
    /// </summary>
    string PersistenceKey { get; }

    /// <summary>
    /// A key this context was stored under before its key scheme settled, when that format
    /// embedded a transient per-session identifier and so could not be relied on to match.
    /// Restore consults one only while its session cache is cold, so this has to stay unclaimed
    /// until the <see cref="PersistenceKey"/> format is final; a current
    /// <see cref="PersistenceKey"/> always restores first.
    /// </summary>
    string? LegacyPersistenceKey => null;
}

/// <param name="Name">Display name shown in the tab strip.</param>
/// <param name="NavigationContext">The context that owns the navigation frame.</param>
/// <param name="Actions">Optional immediate actions surfaced in the tab context menu.</param>
/// <param name="RenameAction">
/// Commits a rename for the tab's navigation context — called by the tab's rename, once this entry's
/// <see cref="Name"/> has been updated.
/// </param>
/// <param name="PowerState">
/// Optional live value this tab wants shown beside its name in the tab strip, such as a device's
/// power state.
/// </param>
public record NavigationData(
    string Name,
    INavigationContext NavigationContext,
    IReadOnlyList<IMenuItemBase>? Actions = null,
    Action<string>? RenameAction = null,
    INavigationPowerState? PowerState = null
);
