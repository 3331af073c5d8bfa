/*
 * Points the Shortcuts destination at ShortcutsPage and stores it under a fixed persistence key.
 */
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.Studio.Common.Navigation;
using Obvoto.Studio.ViewModels;
using Obvoto.Studio.Views.Navigation;
using Microsoft.Extensions.DependencyInjection;

namespace Obvoto.Studio.ViewModels.Navigation.Contexts;

/// <summary>
/// Navigation context for the Shortcuts page.
/// </summary>
internal sealed record ShortcutsNavigationContext : INavigationContext, IPersistableNavigationContext
{
    public Type PageType => typeof(ShortcutsPage);

    /// <summary>
    /// Fetched from the service container on every read, not cached in this record.
    /// </summary>
    public object ViewModel => App.Current.Services.GetRequiredService<ShortcutsPageViewModel>();

    public string PersistenceKey => "tools:shortcuts";
}
