/*
 * Builds a resource dictionary for navigation items, hands its template selector the WaveCast
 * section template from a merged dictionary, and passes pointer presses on items to their
 * clickable view model.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Obvoto.WaveLink.ViewModels.Navigation;
using Obvoto.WaveLink.Views.WaveCast;

namespace Obvoto.WaveLink.Views.Navigation
{
    internal sealed partial class NavigationItemTemplateSelector : ResourceDictionary
    {
        public NavigationItemTemplateSelector()
        {
            // Loads the XAML-declared resources first, because the selector lookup below reads
            // them from this dictionary.
            InitializeComponent();
            var waveCastNavigationTemplates = new WaveCastNavigationTemplates();
            MergedDictionaries.Add(waveCastNavigationTemplates);
            ((NavigationItemTemplateSelectorInternal)this["NavigationItemTemplateSelector"]).WaveCastSectionTemplate = (DataTemplate)waveCastNavigationTemplates["WaveCastSectionTemplate"];
        }

        private void NavigationViewItem_PointerPressed(object sender, PointerRoutedEventArgs e)
        {
            if (sender is not NavigationViewItem navigationViewItem)
            {
                return;
            }

            // Items whose data context is not clickable ignore the press.
            if (navigationViewItem.DataContext is NavigationItemClickableViewModel viewModel)
            {
                viewModel.NavigationViewItem_PointerPressed(sender, e);
            }
        }
    }
}
