/*
 * Supplies no view model, and its page type is an empty nested class rather than a real page.
 */
using Obvoto.BaseClasses.WinUI.DataTypes;

namespace Obvoto.Studio.ViewModels.Navigation.Contexts;

internal sealed record MarketplaceLaunchNavigationContext : INavigationContext
{
    public Type PageType => typeof(NoNavigationPage);

    public object? ViewModel => null;

    internal sealed class NoNavigationPage;
}
