namespace Obvoto.WaveLink.Obvoto_WaveLink_XamlTypeInfo
{
    using global::System;
    using global::Microsoft.UI.Xaml;
    using global::Microsoft.UI.Xaml.Data;
    using global::Microsoft.UI.Xaml.Markup;
    using global::Microsoft.UI.Xaml.Media;
    using global::Microsoft.UI.Xaml.Media.Animation;
    using global::Windows.UI.Xaml.Interop;
    using global::System.Collections.Generic;
    using global::System.CodeDom.Compiler;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;

    internal partial class XamlTypeInfoProvider
    {
        private object get_308_LightingSegmentedControl_Hint(object instance)
        {
            return ((global::Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting.LightingSegmentedControl)instance).Hint;
        }

        private void set_308_LightingSegmentedControl_Hint(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting.LightingSegmentedControl)instance).Hint = (string)Value;
        }

        private object get_309_LightingSegmentedControl_ItemsSource(object instance)
        {
            return ((global::Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting.LightingSegmentedControl)instance).ItemsSource;
        }

        private void set_309_LightingSegmentedControl_ItemsSource(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting.LightingSegmentedControl)instance).ItemsSource = Value;
        }

        private object get_310_LightingSegmentedControl_SelectedItem(object instance)
        {
            return ((global::Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting.LightingSegmentedControl)instance).SelectedItem;
        }

        private void set_310_LightingSegmentedControl_SelectedItem(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting.LightingSegmentedControl)instance).SelectedItem = Value;
        }

        private object get_311_LightingSegmentedControl_Title(object instance)
        {
            return ((global::Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting.LightingSegmentedControl)instance).Title;
        }

        private void set_311_LightingSegmentedControl_Title(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting.LightingSegmentedControl)instance).Title = (string)Value;
        }

        private object get_312_LightingEffectToggleButton_IconGlyph(object instance)
        {
            return ((global::Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting.LightingEffectToggleButton)instance).IconGlyph;
        }

        private void set_312_LightingEffectToggleButton_IconGlyph(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting.LightingEffectToggleButton)instance).IconGlyph = (string)Value;
        }

        private object get_313_ElmetecVoxaraLightingTab_OpenMuralsHelpCommand(object instance)
        {
            return ((global::Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting.ElmetecVoxaraLightingTab)instance).OpenMuralsHelpCommand;
        }

        private object get_314_SampleBar_SampleValue(object instance)
        {
            return ((global::Obvoto.WaveLink.Views.ObvotoDevicePage.SampleRecorder.SampleBar)instance).SampleValue;
        }

        private void set_314_SampleBar_SampleValue(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.ObvotoDevicePage.SampleRecorder.SampleBar)instance).SampleValue = (double)Value;
        }

        private object get_315_SampleBar_IsRecording(object instance)
        {
            return ((global::Obvoto.WaveLink.Views.ObvotoDevicePage.SampleRecorder.SampleBar)instance).IsRecording;
        }

        private void set_315_SampleBar_IsRecording(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.ObvotoDevicePage.SampleRecorder.SampleBar)instance).IsRecording = (bool)Value;
        }

        private object get_316_SampleBar_IsPlaying(object instance)
        {
            return ((global::Obvoto.WaveLink.Views.ObvotoDevicePage.SampleRecorder.SampleBar)instance).IsPlaying;
        }

        private void set_316_SampleBar_IsPlaying(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.ObvotoDevicePage.SampleRecorder.SampleBar)instance).IsPlaying = (bool)Value;
        }

        private object get_317_IconAndTextToggleButton_CheckedText(object instance)
        {
            return ((global::Obvoto.WaveLink.Views.Resources.IconAndTextToggleButton)instance).CheckedText;
        }

        private void set_317_IconAndTextToggleButton_CheckedText(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.Resources.IconAndTextToggleButton)instance).CheckedText = (string)Value;
        }

        private object get_318_IconAndTextToggleButton_TextStyle(object instance)
        {
            return ((global::Obvoto.WaveLink.Views.Resources.IconAndTextToggleButton)instance).TextStyle;
        }

        private void set_318_IconAndTextToggleButton_TextStyle(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.Resources.IconAndTextToggleButton)instance).TextStyle = (global::Microsoft.UI.Xaml.Style)Value;
        }

        private object get_319_IconAndTextToggleButton_UncheckedText(object instance)
        {
            return ((global::Obvoto.WaveLink.Views.Resources.IconAndTextToggleButton)instance).UncheckedText;
        }

        private void set_319_IconAndTextToggleButton_UncheckedText(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.Resources.IconAndTextToggleButton)instance).UncheckedText = (string)Value;
        }

        private object get_320_IconAndTextToggleButton_IconUnchecked(object instance)
        {
            return ((global::Obvoto.WaveLink.Views.Resources.IconAndTextToggleButton)instance).IconUnchecked;
        }

        private void set_320_IconAndTextToggleButton_IconUnchecked(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.Resources.IconAndTextToggleButton)instance).IconUnchecked = Value;
        }

        private object get_321_IconAndTextToggleButton_IconChecked(object instance)
        {
            return ((global::Obvoto.WaveLink.Views.Resources.IconAndTextToggleButton)instance).IconChecked;
        }

        private void set_321_IconAndTextToggleButton_IconChecked(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.Resources.IconAndTextToggleButton)instance).IconChecked = Value;
        }

        private object get_322_IconAndTextToggleButton_IconGlyphChecked(object instance)
        {
            return ((global::Obvoto.WaveLink.Views.Resources.IconAndTextToggleButton)instance).IconGlyphChecked;
        }

        private void set_322_IconAndTextToggleButton_IconGlyphChecked(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.Resources.IconAndTextToggleButton)instance).IconGlyphChecked = (string)Value;
        }

        private object get_323_IconAndTextToggleButton_IconGlyphUnchecked(object instance)
        {
            return ((global::Obvoto.WaveLink.Views.Resources.IconAndTextToggleButton)instance).IconGlyphUnchecked;
        }

        private void set_323_IconAndTextToggleButton_IconGlyphUnchecked(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.Resources.IconAndTextToggleButton)instance).IconGlyphUnchecked = (string)Value;
        }

        private object get_324_IconAndTextToggleButton_IconStyle(object instance)
        {
            return ((global::Obvoto.WaveLink.Views.Resources.IconAndTextToggleButton)instance).IconStyle;
        }

        private void set_324_IconAndTextToggleButton_IconStyle(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.Resources.IconAndTextToggleButton)instance).IconStyle = (global::Microsoft.UI.Xaml.Style)Value;
        }

        private object get_325_IconAndTextToggleButton_IconAlignment(object instance)
        {
            return ((global::Obvoto.WaveLink.Views.Resources.IconAndTextToggleButton)instance).IconAlignment;
        }

        private void set_325_IconAndTextToggleButton_IconAlignment(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.Resources.IconAndTextToggleButton)instance).IconAlignment = (global::Obvoto.WaveLink.Views.Resources.HorizontalIconAlignment)Value;
        }

        private object get_326_IconToggleButton_IconGlyphChecked(object instance)
        {
            return ((global::Obvoto.WaveLink.Views.Resources.IconToggleButton)instance).IconGlyphChecked;
        }

        private void set_326_IconToggleButton_IconGlyphChecked(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.Resources.IconToggleButton)instance).IconGlyphChecked = (string)Value;
        }

        private object get_327_IconToggleButton_IconGlyphUnchecked(object instance)
        {
            return ((global::Obvoto.WaveLink.Views.Resources.IconToggleButton)instance).IconGlyphUnchecked;
        }

        private void set_327_IconToggleButton_IconGlyphUnchecked(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.Resources.IconToggleButton)instance).IconGlyphUnchecked = (string)Value;
        }

        private object get_328_IconToggleButton_IconStyle(object instance)
        {
            return ((global::Obvoto.WaveLink.Views.Resources.IconToggleButton)instance).IconStyle;
        }

        private void set_328_IconToggleButton_IconStyle(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.Resources.IconToggleButton)instance).IconStyle = (global::Microsoft.UI.Xaml.Style)Value;
        }

        private object get_329_ItemsRepeater_ItemTemplate(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemTemplate;
        }

        private void set_329_ItemsRepeater_ItemTemplate(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemTemplate = Value;
        }

        private object get_330_ItemsRepeater_ItemsSource(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemsSource;
        }

        private void set_330_ItemsRepeater_ItemsSource(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemsSource = Value;
        }

        private object get_331_ItemsRepeater_Layout(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).Layout;
        }

        private void set_331_ItemsRepeater_Layout(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).Layout = (global::Microsoft.UI.Xaml.Controls.Layout)Value;
        }

        private object get_332_ItemsRepeater_Background(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).Background;
        }

        private void set_332_ItemsRepeater_Background(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).Background = (global::Microsoft.UI.Xaml.Media.Brush)Value;
        }

        private object get_333_ItemsRepeater_HorizontalCacheLength(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).HorizontalCacheLength;
        }

        private void set_333_ItemsRepeater_HorizontalCacheLength(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).HorizontalCacheLength = (double)Value;
        }

        private object get_334_ItemsRepeater_ItemTransitionProvider(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemTransitionProvider;
        }

        private void set_334_ItemsRepeater_ItemTransitionProvider(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemTransitionProvider = (global::Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider)Value;
        }

        private object get_335_ItemsRepeater_ItemsSourceView(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemsSourceView;
        }

        private object get_336_ItemsRepeater_VerticalCacheLength(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).VerticalCacheLength;
        }

        private void set_336_ItemsRepeater_VerticalCacheLength(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).VerticalCacheLength = (double)Value;
        }

        private object get_337_StackLayout_Orientation(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.StackLayout)instance).Orientation;
        }

        private void set_337_StackLayout_Orientation(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.StackLayout)instance).Orientation = (global::Microsoft.UI.Xaml.Controls.Orientation)Value;
        }

        private object get_338_StackLayout_Spacing(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.StackLayout)instance).Spacing;
        }

        private void set_338_StackLayout_Spacing(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.StackLayout)instance).Spacing = (double)Value;
        }

        private object get_339_Layout_IndexBasedLayoutOrientation(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.Layout)instance).IndexBasedLayoutOrientation;
        }

        private object get_340_SampleRecorder_SampleRecorderViewModel(object instance)
        {
            return ((global::Obvoto.WaveLink.Views.ObvotoDevicePage.SampleRecorder.SampleRecorder)instance).SampleRecorderViewModel;
        }

        private void set_340_SampleRecorder_SampleRecorderViewModel(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.ObvotoDevicePage.SampleRecorder.SampleRecorder)instance).SampleRecorderViewModel = (global::Obvoto.WaveLink.ViewModels.SampleRecorder.SampleRecorderViewModel)Value;
        }

        private object get_341_XLRProSelectChannelsDialog_ViewModel(object instance)
        {
            return ((global::Obvoto.WaveLink.Views.HWSWMixerTransition.XLRProSelectChannelsDialog)instance).ViewModel;
        }

        private void set_341_XLRProSelectChannelsDialog_ViewModel(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.HWSWMixerTransition.XLRProSelectChannelsDialog)instance).ViewModel = (global::Obvoto.WaveLink.ViewModels.HWSWMixerTransition.XLRProSelectChannelsViewModel)Value;
        }

        private object get_342_NavigationView_FooterMenuItemsSource(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).FooterMenuItemsSource;
        }

        private void set_342_NavigationView_FooterMenuItemsSource(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).FooterMenuItemsSource = Value;
        }

        private object get_343_NavigationView_IsBackButtonVisible(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsBackButtonVisible;
        }

        private void set_343_NavigationView_IsBackButtonVisible(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsBackButtonVisible = (global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible)Value;
        }

        private object get_344_NavigationView_IsPaneOpen(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsPaneOpen;
        }

        private void set_344_NavigationView_IsPaneOpen(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsPaneOpen = (bool)Value;
        }

        private object get_345_NavigationView_IsPaneToggleButtonVisible(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsPaneToggleButtonVisible;
        }

        private void set_345_NavigationView_IsPaneToggleButtonVisible(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsPaneToggleButtonVisible = (bool)Value;
        }

        private object get_346_NavigationView_IsSettingsVisible(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsSettingsVisible;
        }

        private void set_346_NavigationView_IsSettingsVisible(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsSettingsVisible = (bool)Value;
        }

        private object get_347_NavigationView_MenuItemTemplateSelector(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemTemplateSelector;
        }

        private void set_347_NavigationView_MenuItemTemplateSelector(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemTemplateSelector = (global::Microsoft.UI.Xaml.Controls.DataTemplateSelector)Value;
        }

        private object get_348_NavigationView_OpenPaneLength(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).OpenPaneLength;
        }

        private void set_348_NavigationView_OpenPaneLength(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).OpenPaneLength = (double)Value;
        }

        private object get_349_NavigationView_PaneDisplayMode(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneDisplayMode;
        }

        private void set_349_NavigationView_PaneDisplayMode(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneDisplayMode = (global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode)Value;
        }

        private object get_350_NavigationView_SelectedItem(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).SelectedItem;
        }

        private void set_350_NavigationView_SelectedItem(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).SelectedItem = Value;
        }

        private object get_351_NavigationView_PaneFooter(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneFooter;
        }

        private void set_351_NavigationView_PaneFooter(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneFooter = (global::Microsoft.UI.Xaml.UIElement)Value;
        }

        private object get_352_NavigationView_AlwaysShowHeader(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).AlwaysShowHeader;
        }

        private void set_352_NavigationView_AlwaysShowHeader(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).AlwaysShowHeader = (bool)Value;
        }

        private object get_353_NavigationView_AutoSuggestBox(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).AutoSuggestBox;
        }

        private void set_353_NavigationView_AutoSuggestBox(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).AutoSuggestBox = (global::Microsoft.UI.Xaml.Controls.AutoSuggestBox)Value;
        }

        private object get_354_NavigationView_CompactModeThresholdWidth(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).CompactModeThresholdWidth;
        }

        private void set_354_NavigationView_CompactModeThresholdWidth(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).CompactModeThresholdWidth = (double)Value;
        }

        private object get_355_NavigationView_CompactPaneLength(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).CompactPaneLength;
        }

        private void set_355_NavigationView_CompactPaneLength(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).CompactPaneLength = (double)Value;
        }

        private object get_356_NavigationView_ContentOverlay(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).ContentOverlay;
        }

        private void set_356_NavigationView_ContentOverlay(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).ContentOverlay = (global::Microsoft.UI.Xaml.UIElement)Value;
        }

        private object get_357_NavigationView_DisplayMode(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).DisplayMode;
        }

        private object get_358_NavigationView_ExpandedModeThresholdWidth(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).ExpandedModeThresholdWidth;
        }

        private void set_358_NavigationView_ExpandedModeThresholdWidth(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).ExpandedModeThresholdWidth = (double)Value;
        }

        private object get_359_NavigationView_FooterMenuItems(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).FooterMenuItems;
        }

        private object get_360_NavigationView_Header(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).Header;
        }

        private void set_360_NavigationView_Header(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).Header = Value;
        }

        private object get_361_NavigationView_HeaderTemplate(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).HeaderTemplate;
        }

        private void set_361_NavigationView_HeaderTemplate(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).HeaderTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }

        private object get_362_NavigationView_IsBackEnabled(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsBackEnabled;
        }

        private void set_362_NavigationView_IsBackEnabled(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsBackEnabled = (bool)Value;
        }

        private object get_363_NavigationView_IsPaneVisible(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsPaneVisible;
        }

        private void set_363_NavigationView_IsPaneVisible(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsPaneVisible = (bool)Value;
        }

        private object get_364_NavigationView_IsTitleBarAutoPaddingEnabled(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsTitleBarAutoPaddingEnabled;
        }

        private void set_364_NavigationView_IsTitleBarAutoPaddingEnabled(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsTitleBarAutoPaddingEnabled = (bool)Value;
        }

        private object get_365_NavigationView_MenuItemContainerStyle(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemContainerStyle;
        }

        private void set_365_NavigationView_MenuItemContainerStyle(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemContainerStyle = (global::Microsoft.UI.Xaml.Style)Value;
        }

        private object get_366_NavigationView_MenuItemContainerStyleSelector(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemContainerStyleSelector;
        }

        private void set_366_NavigationView_MenuItemContainerStyleSelector(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemContainerStyleSelector = (global::Microsoft.UI.Xaml.Controls.StyleSelector)Value;
        }

        private object get_367_NavigationView_MenuItemTemplate(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemTemplate;
        }

        private void set_367_NavigationView_MenuItemTemplate(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }

        private object get_368_NavigationView_MenuItems(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItems;
        }

        private object get_369_NavigationView_MenuItemsSource(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemsSource;
        }

        private void set_369_NavigationView_MenuItemsSource(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemsSource = Value;
        }

        private object get_370_NavigationView_OverflowLabelMode(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).OverflowLabelMode;
        }

        private void set_370_NavigationView_OverflowLabelMode(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).OverflowLabelMode = (global::Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode)Value;
        }

        private object get_371_NavigationView_PaneCustomContent(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneCustomContent;
        }

        private void set_371_NavigationView_PaneCustomContent(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneCustomContent = (global::Microsoft.UI.Xaml.UIElement)Value;
        }

        private object get_372_NavigationView_PaneHeader(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneHeader;
        }

        private void set_372_NavigationView_PaneHeader(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneHeader = (global::Microsoft.UI.Xaml.UIElement)Value;
        }

        private object get_373_NavigationView_PaneTitle(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneTitle;
        }

        private void set_373_NavigationView_PaneTitle(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneTitle = (string)Value;
        }

        private object get_374_NavigationView_PaneToggleButtonStyle(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneToggleButtonStyle;
        }

        private void set_374_NavigationView_PaneToggleButtonStyle(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneToggleButtonStyle = (global::Microsoft.UI.Xaml.Style)Value;
        }

        private object get_375_NavigationView_SelectionFollowsFocus(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).SelectionFollowsFocus;
        }

        private void set_375_NavigationView_SelectionFollowsFocus(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).SelectionFollowsFocus = (global::Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus)Value;
        }

        private object get_376_NavigationView_SettingsItem(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).SettingsItem;
        }

        private object get_377_NavigationView_ShoulderNavigationEnabled(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).ShoulderNavigationEnabled;
        }

        private void set_377_NavigationView_ShoulderNavigationEnabled(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).ShoulderNavigationEnabled = (global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled)Value;
        }

        private object get_378_NavigationView_TemplateSettings(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).TemplateSettings;
        }

        private object get_379_NavigationViewCompactBehavior_HidePaneFooterWhenCompact(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.NavigationViewCompactBehavior)instance).HidePaneFooterWhenCompact;
        }

        private void set_379_NavigationViewCompactBehavior_HidePaneFooterWhenCompact(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.NavigationViewCompactBehavior)instance).HidePaneFooterWhenCompact = (bool)Value;
        }

        private object get_380_Behavior_AssociatedObject(object instance)
        {
            return ((global::Microsoft.Xaml.Interactivity.Behavior<global::Microsoft.UI.Xaml.Controls.NavigationView>)instance).AssociatedObject;
        }

        private object get_381_NavigationViewCompactBehavior_EnableCompactModeTooltip(object instance)
        {
            return global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.NavigationViewCompactBehavior.GetEnableCompactModeTooltip((global::Microsoft.UI.Xaml.DependencyObject)instance);
        }

        private void set_381_NavigationViewCompactBehavior_EnableCompactModeTooltip(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.NavigationViewCompactBehavior.SetEnableCompactModeTooltip((global::Microsoft.UI.Xaml.DependencyObject)instance, (bool)Value);
        }

        private object get_382_NavigationViewCompactBehavior_IsCompactMode(object instance)
        {
            return global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.NavigationViewCompactBehavior.GetIsCompactMode((global::Microsoft.UI.Xaml.DependencyObject)instance);
        }

        private void set_382_NavigationViewCompactBehavior_IsCompactMode(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.NavigationViewCompactBehavior.SetIsCompactMode((global::Microsoft.UI.Xaml.DependencyObject)instance, (bool)Value);
        }

        private object get_383_NavigationViewSettingsItemBehavior_AutomationId(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.NavigationViewSettingsItemBehavior)instance).AutomationId;
        }

        private void set_383_NavigationViewSettingsItemBehavior_AutomationId(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.NavigationViewSettingsItemBehavior)instance).AutomationId = (string)Value;
        }

        private object get_384_NavigationViewSettingsItemBehavior_IsBlueDotVisible(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.NavigationViewSettingsItemBehavior)instance).IsBlueDotVisible;
        }

        private void set_384_NavigationViewSettingsItemBehavior_IsBlueDotVisible(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.NavigationViewSettingsItemBehavior)instance).IsBlueDotVisible = (bool)Value;
        }

        private object get_385_NavigationViewSettingsItemBehavior_SelectsOnInvoked(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.NavigationViewSettingsItemBehavior)instance).SelectsOnInvoked;
        }

        private void set_385_NavigationViewSettingsItemBehavior_SelectsOnInvoked(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.NavigationViewSettingsItemBehavior)instance).SelectsOnInvoked = (bool)Value;
        }

        private object get_386_ThicknessResource_Value(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource)instance).Value;
        }
    }
}
