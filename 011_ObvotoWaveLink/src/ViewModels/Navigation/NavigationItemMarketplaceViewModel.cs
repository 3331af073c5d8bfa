/*
 * Sidebar navigation item that, on every pointer press, sends a marketplace-visit analytics event
 * with a count of 1 through the default weak-reference messenger, then runs the inherited press
 * handling.
 */
using CommunityToolkit.Mvvm.Messaging;
using Obvoto.WaveLink.DataTypes.Analytics;
using Obvoto.WaveLink.ViewModels;

namespace Obvoto.WaveLink.ViewModels.Navigation
{
    internal class NavigationItemMarketplaceViewModel : NavigationItemClickableViewModel
    {
        public NavigationItemMarketplaceViewModel() : base()
        {

        }

        public override void NavigationViewItem_PointerPressed(object sender, Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
        {
            WeakReferenceMessenger.Default.Send(new AnalyticsEvent(AnalyticsEventType.MarketplaceVisit, 1));
            base.NavigationViewItem_PointerPressed(sender, e); // Call base implementation to handle selection and command execution
        }
    }
}
