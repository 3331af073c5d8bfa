namespace Obvoto.WaveLink.ViewModels.Navigation;

/// <summary>
/// Shows a message that the user has no Obvoto Device connected
/// </summary>
internal class NavigationItemNoObvotoDeviceConnectedViewModel : NavigationItemClickableViewModel
{
    /// <summary>
    /// Placeholder row; the composer adds it only when asked to.
    /// </summary>
    public NavigationItemNoObvotoDeviceConnectedViewModel() : base()
    {

    }
}
