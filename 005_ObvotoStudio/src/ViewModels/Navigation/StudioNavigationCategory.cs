/*
 * Top-level navigation categories. Devices is the first member, so it is the default value.
 */
namespace Obvoto.Studio.ViewModels.Navigation;

public enum StudioNavigationCategory
{
    Devices,
    Tools,
    Marketplace
}
