/*
 * Code-behind for a user control that holds an input-channel view model for its XAML bindings and
 * stops those bindings when unloaded.
 */
using Obvoto.WaveLink.ViewModels;
using Obvoto.WaveLink.ViewModels.MixingTable;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls.Primitives;
using Windows.Foundation;
using Windows.Globalization.NumberFormatting;
namespace Obvoto.WaveLink.Views.MixingTable;
public sealed partial class LocalChannelEffectsPanel : Microsoft.UI.Xaml.Controls.UserControl
{
/// <summary>
/// Plain auto-property with no change notification, so assigning it does not refresh bindings by
/// itself.
/// </summary>
public Obvoto.WaveLink.ViewModels.MixingTable.MixingTableInputChannelViewModel? ViewModel { get; set; }
public LocalChannelEffectsPanel()
{

this.InitializeComponent();
}
private void OnUnloaded(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
{

// Stops compiled x:Bind updates so the unloaded control no longer reacts to source changes.
this. Bindings.StopTracking();
}
}
