/*
 * Picks the DataTemplate a navigation list uses for each item by matching the item's view-model
 * type to one of the template properties. The properties are set after construction. Each call to
 * SelectTemplateCore first checks that every required template is present, then switches on the
 * item's runtime type. The WaveCast section template is optional and is demanded only when an item
 * of that type arrives; an unknown item type throws.
 */
using System;
using Obvoto.WaveLink.ViewModels.Navigation;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.WaveLink.Views.Navigation {
    internal class NavigationItemTemplateSelectorInternal : DataTemplateSelector {
        /// <summary>
        /// The required templates use null! so no constructor has to set them; the null check in
        /// SelectTemplateCore catches any that were left unset.
        /// </summary>
        public DataTemplate SeparatorTemplate { get; set; } = null!;
        public DataTemplate HeaderTemplate { get; set; } = null!;
        public DataTemplate ObvotoDeviceTemplate { get; set; } = null!;
        public DataTemplate ObvotoDeviceXLRProTemplate { get; set; } = null!;
        public DataTemplate XLRProSubDeviceTemplate { get; set; } = null!;
        public DataTemplate BrickedObvotoDeviceTemplate { get; set; } = null!;
        public DataTemplate MixingTableTemplate { get; set; } = null!;
        public DataTemplate AudioFlowTemplate { get; set; } = null!;
        public DataTemplate SoundboardTemplate { get; set; } = null!;
        public DataTemplate MarketplaceTemplate { get; set; } = null!;
        public DataTemplate NoObvotoDeviceConnectedTemplate { get; set; } = null!;
        public DataTemplate ObsIntegrationTemplate { get; set; } = null!;

        /// <summary>
        /// Nullable unlike the others: the selector still works without it until a WaveCast section
        /// item needs a template.
        /// </summary>
        public DataTemplate? WaveCastSectionTemplate { get; set; }

        protected override DataTemplate SelectTemplateCore(object item) {
            if (SeparatorTemplate is null || HeaderTemplate is null || ObvotoDeviceTemplate is null ||
                ObvotoDeviceXLRProTemplate is null || XLRProSubDeviceTemplate is null || BrickedObvotoDeviceTemplate is null || 
                MixingTableTemplate is null || AudioFlowTemplate is null ||
                SoundboardTemplate is null || MarketplaceTemplate is null || NoObvotoDeviceConnectedTemplate is null || ObsIntegrationTemplate is null) {
                throw new NotImplementedException("DataTemplate for NavigationView not properly initialized.");
            }

            // Arms are tested top to bottom and the first matching type wins, so the order matters
            // if one view-model type derives from another. A null item matches no type pattern and
            // reaches the ArgumentException arm.
            return item switch {
                NavigationItemSeparatorViewModel => SeparatorTemplate,
                NavigationItemHeaderViewModel => HeaderTemplate,
                NavigationItemXLRProSubDeviceViewModel => XLRProSubDeviceTemplate,
                NavigationItemObvotoDeviceViewModel => ObvotoDeviceTemplate,
                NavigationItemObvotoDeviceXLRProViewModel => ObvotoDeviceXLRProTemplate,
                NavigationItemBrickedObvotoDeviceViewModel => BrickedObvotoDeviceTemplate,
                NavigationItemMixingTableViewModel => MixingTableTemplate,
                NavigationItemObsViewModel => ObsIntegrationTemplate,
                NavigationItemAudioFlowViewModel => AudioFlowTemplate,
                NavigationItemSoundboardViewModel => SoundboardTemplate,
                NavigationItemMarketplaceViewModel => MarketplaceTemplate,
                NavigationItemNoObvotoDeviceConnectedViewModel => NoObvotoDeviceConnectedTemplate,
                NavigationItemWaveCastSectionViewModel => WaveCastSectionTemplate ?? throw new NotImplementedException("WaveCastSectionTemplate not initialized."),
                _ => throw new ArgumentException("No DataTemplate for NavigationView specified."),
            };
        }
    }
}
