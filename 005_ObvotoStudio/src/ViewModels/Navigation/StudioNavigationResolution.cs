using Obvoto.BaseClasses.WinUI.DataTypes;

namespace Obvoto.Studio.ViewModels.Navigation;

/// <summary>
/// Represents the result of resolving a navigation item selection.
/// </summary>
/// <param name="Request">The page navigation request, or <see langword="null" /> when the page does not change.</param>
/// <param name="RedirectEntry">The entry that should become selected in place of the original entry.</param>
internal sealed record StudioNavigationResolution(StudioNavigationRequest? Request, INavigationEntry? RedirectEntry)
{
    /// <summary>
    /// Gets a resolution that makes no navigation or selection changes.
    /// </summary>
    public static StudioNavigationResolution None { get; } = new(null, null);
}
