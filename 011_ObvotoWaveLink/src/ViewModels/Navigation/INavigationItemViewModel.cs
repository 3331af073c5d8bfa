namespace Obvoto.WaveLink.ViewModels.Navigation;

/// <summary>
/// An entry of the navigation list: a header, separator, placeholder or clickable item.
/// </summary>
internal interface INavigationItemViewModel
{
}
