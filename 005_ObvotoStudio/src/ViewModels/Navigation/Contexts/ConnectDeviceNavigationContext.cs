/*
 * Opens the no-device page with no view model; since the record has no members, all its instances
 * compare equal.
 */
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.Studio.Views.Navigation;

namespace Obvoto.Studio.ViewModels.Navigation.Contexts;

internal sealed record ConnectDeviceNavigationContext : INavigationContext
{
    public Type PageType => typeof(NoDevicePage);
    public object? ViewModel => null;
}
