namespace Obvoto.WaveLink.Obvoto_WaveLink_XamlTypeInfo
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    internal partial class XamlTypeInfoProvider
    {
        private void set_459_VerticalLevelSlider_SliderValue(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider)instance).SliderValue =(global::System.Single)Value;
        }
        private object get_460_VerticalLevelSlider_IsSliderDragging(object instance)
        {
            return (object)((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider)instance).IsSliderDragging;
        }
        private void set_460_VerticalLevelSlider_IsSliderDragging(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider)instance).IsSliderDragging =(global::System.Boolean)Value;
        }
        private object get_461_VerticalLevelSlider_AccentBrush(object instance)
        {
            return (object)((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider)instance).AccentBrush;
        }
        private void set_461_VerticalLevelSlider_AccentBrush(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider)instance).AccentBrush =(global::Microsoft.UI.Xaml.Media.Brush)Value;
        }
        private object get_462_HorizontalCompactChannelStripControl_IsMuted(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.MixingTable.HorizontalCompactChannelStripControl)instance).IsMuted;
        }
        private void set_462_HorizontalCompactChannelStripControl_IsMuted(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.MixingTable.HorizontalCompactChannelStripControl)instance).IsMuted =(global::System.Boolean)Value;
        }
        private object get_463_UIElementExtensions_ClipToBounds(object instance)
        {
            return (object)global::CommunityToolkit.WinUI.UIElementExtensions.GetClipToBounds((global::Microsoft.UI.Xaml.UIElement)instance);
        }
        private void set_463_UIElementExtensions_ClipToBounds(object instance, object Value)
        {
            global::CommunityToolkit.WinUI.UIElementExtensions.SetClipToBounds((global::Microsoft.UI.Xaml.UIElement)instance,(global::System.Boolean)Value);
        }
        private object get_464_ListeningToMixSelector_Mixes(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.MixingTable.ListeningToMixSelector)instance).Mixes;
        }
        private void set_464_ListeningToMixSelector_Mixes(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.MixingTable.ListeningToMixSelector)instance).Mixes =Value;
        }
        private object get_465_LocalChannelEffectsPanel_ViewModel(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.MixingTable.LocalChannelEffectsPanel)instance).ViewModel;
        }
        private void set_465_LocalChannelEffectsPanel_ViewModel(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.MixingTable.LocalChannelEffectsPanel)instance).ViewModel =(global::Obvoto.WaveLink.ViewModels.MixingTable.MixingTableInputChannelViewModel)Value;
        }
        private object get_466_ItemsRepeaterSource_ReplaysMoves(object instance)
        {
            return (object)global::Obvoto.WaveLink.Views.Resources.ItemsRepeaterSource.GetReplaysMoves((global::Microsoft.UI.Xaml.DependencyObject)instance);
        }
        private void set_466_ItemsRepeaterSource_ReplaysMoves(object instance, object Value)
        {
            global::Obvoto.WaveLink.Views.Resources.ItemsRepeaterSource.SetReplaysMoves((global::Microsoft.UI.Xaml.DependencyObject)instance,(global::System.Boolean)Value);
        }
        private object get_467_ItemsRepeaterSource_WhileLoaded(object instance)
        {
            return (object)global::Obvoto.WaveLink.Views.Resources.ItemsRepeaterSource.GetWhileLoaded((global::Microsoft.UI.Xaml.DependencyObject)instance);
        }
        private void set_467_ItemsRepeaterSource_WhileLoaded(object instance, object Value)
        {
            global::Obvoto.WaveLink.Views.Resources.ItemsRepeaterSource.SetWhileLoaded((global::Microsoft.UI.Xaml.DependencyObject)instance,Value);
        }
        private object get_468_ReorderStackLayout_Orientation(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.Resources.ReorderStackLayout)instance).Orientation;
        }
        private void set_468_ReorderStackLayout_Orientation(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.Resources.ReorderStackLayout)instance).Orientation =(global::Microsoft.UI.Xaml.Controls.Orientation)Value;
        }
        private object get_469_ReorderStackLayout_ShowsParkedInGap(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.Resources.ReorderStackLayout)instance).ShowsParkedInGap;
        }
        private void set_469_ReorderStackLayout_ShowsParkedInGap(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.Resources.ReorderStackLayout)instance).ShowsParkedInGap =(global::System.Boolean)Value;
        }
        private object get_470_ReorderStackLayout_Spacing(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.Resources.ReorderStackLayout)instance).Spacing;
        }
        private void set_470_ReorderStackLayout_Spacing(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.Resources.ReorderStackLayout)instance).Spacing =(global::System.Double)Value;
        }
        private object get_471_ReorderStackLayout_InFlowSpans(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.Resources.ReorderStackLayout)instance).InFlowSpans;
        }
        private object get_472_ReorderStackLayout_GapSpan(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.Resources.ReorderStackLayout)instance).GapSpan;
        }
        private object get_473_MixingTableMixElement_ViewModel(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.MixingTable.MixingTableMixElement)instance).ViewModel;
        }
        private void set_473_MixingTableMixElement_ViewModel(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.MixingTable.MixingTableMixElement)instance).ViewModel =(global::Obvoto.WaveLink.ViewModels.MixingTable.IMixingTableElementViewModel)Value;
        }
        private object get_474_MixingTableMixElement_IsSliderDragging(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.MixingTable.MixingTableMixElement)instance).IsSliderDragging;
        }
        private void set_474_MixingTableMixElement_IsSliderDragging(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.MixingTable.MixingTableMixElement)instance).IsSliderDragging =(global::System.Boolean)Value;
        }
        private object get_475_MixingTableInputChannelView_DeleteCommand(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.MixingTable.MixingTableInputChannelView)instance).DeleteCommand;
        }
        private void set_475_MixingTableInputChannelView_DeleteCommand(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.MixingTable.MixingTableInputChannelView)instance).DeleteCommand =(global::System.Windows.Input.ICommand)Value;
        }
        private object get_476_MixingTableInputChannelView_ViewModel(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.MixingTable.MixingTableInputChannelView)instance).ViewModel;
        }
        private void set_476_MixingTableInputChannelView_ViewModel(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.MixingTable.MixingTableInputChannelView)instance).ViewModel =(global::Obvoto.WaveLink.ViewModels.MixingTable.IInputChannelSettingsViewModel)Value;
        }
        private object get_477_MixingTableInputChannelView_OnInputChannelEditClickCommand(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.MixingTable.MixingTableInputChannelView)instance).OnInputChannelEditClickCommand;
        }
        private object get_478_MixingTableInputChannelView_OnOpenChannelEffectsClickCommand(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.MixingTable.MixingTableInputChannelView)instance).OnOpenChannelEffectsClickCommand;
        }
        private object get_479_MixingTableOutputMixView_DeleteCommand(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.MixingTable.MixingTableOutputMixView)instance).DeleteCommand;
        }
        private void set_479_MixingTableOutputMixView_DeleteCommand(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.MixingTable.MixingTableOutputMixView)instance).DeleteCommand =(global::System.Windows.Input.ICommand)Value;
        }
        private object get_480_MixingTableOutputMixView_ViewModel(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.MixingTable.MixingTableOutputMixView)instance).ViewModel;
        }
        private void set_480_MixingTableOutputMixView_ViewModel(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.MixingTable.MixingTableOutputMixView)instance).ViewModel =(global::Obvoto.WaveLink.ViewModels.MixingTable.IOutputMixSettingsViewModel)Value;
        }
        private object get_481_MixingTableOutputMixView_OnOutputMixEditClickCommand(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.MixingTable.MixingTableOutputMixView)instance).OnOutputMixEditClickCommand;
        }
        private object get_482_MixingTableGrid_ViewModel(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.MixingTable.MixingTableGrid)instance).ViewModel;
        }
        private void set_482_MixingTableGrid_ViewModel(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.MixingTable.MixingTableGrid)instance).ViewModel =(global::Obvoto.WaveLink.ViewModels.MixingTable.IMixingTableViewModel)Value;
        }
        private object get_483_InputDescriptionTemplateSelector_AsyncImageTemplate(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.MixingTable.InputDescriptionTemplateSelector)instance).AsyncImageTemplate;
        }
        private void set_483_InputDescriptionTemplateSelector_AsyncImageTemplate(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.MixingTable.InputDescriptionTemplateSelector)instance).AsyncImageTemplate =(global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_484_InputDescriptionTemplateSelector_ChannelIconTemplate(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.MixingTable.InputDescriptionTemplateSelector)instance).ChannelIconTemplate;
        }
        private void set_484_InputDescriptionTemplateSelector_ChannelIconTemplate(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.MixingTable.InputDescriptionTemplateSelector)instance).ChannelIconTemplate =(global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_485_GlyphIconTile_IconId(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.Resources.GlyphIconTile)instance).IconId;
        }
        private void set_485_GlyphIconTile_IconId(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.Resources.GlyphIconTile)instance).IconId =(global::System.Guid)Value;
        }
        private object get_486_GlyphIconTile_ShowWaveCastBadge(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.Resources.GlyphIconTile)instance).ShowWaveCastBadge;
        }
        private void set_486_GlyphIconTile_ShowWaveCastBadge(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.Resources.GlyphIconTile)instance).ShowWaveCastBadge =(global::System.Boolean)Value;
        }
        private object get_487_GlyphIconTile_TileSize(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.Resources.GlyphIconTile)instance).TileSize;
        }
        private void set_487_GlyphIconTile_TileSize(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.Resources.GlyphIconTile)instance).TileSize =(global::System.Double)Value;
        }
        private object get_488_WrapPanel_HorizontalSpacing(object instance)
        {
            return (object)((global::CommunityToolkit.WinUI.Controls.WrapPanel)instance).HorizontalSpacing;
        }
        private void set_488_WrapPanel_HorizontalSpacing(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Controls.WrapPanel)instance).HorizontalSpacing =(global::System.Double)Value;
        }
        private object get_489_WrapPanel_Orientation(object instance)
        {
            return (object)((global::CommunityToolkit.WinUI.Controls.WrapPanel)instance).Orientation;
        }
        private void set_489_WrapPanel_Orientation(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Controls.WrapPanel)instance).Orientation =(global::Microsoft.UI.Xaml.Controls.Orientation)Value;
        }
        private object get_490_WrapPanel_VerticalSpacing(object instance)
        {
            return (object)((global::CommunityToolkit.WinUI.Controls.WrapPanel)instance).VerticalSpacing;
        }
        private void set_490_WrapPanel_VerticalSpacing(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Controls.WrapPanel)instance).VerticalSpacing =(global::System.Double)Value;
        }
        private object get_491_WrapPanel_Padding(object instance)
        {
            return (object)((global::CommunityToolkit.WinUI.Controls.WrapPanel)instance).Padding;
        }
        private void set_491_WrapPanel_Padding(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Controls.WrapPanel)instance).Padding =(global::Microsoft.UI.Xaml.Thickness)Value;
        }
        private object get_492_WrapPanel_StretchChild(object instance)
        {
            return (object)((global::CommunityToolkit.WinUI.Controls.WrapPanel)instance).StretchChild;
        }
        private void set_492_WrapPanel_StretchChild(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Controls.WrapPanel)instance).StretchChild =(global::CommunityToolkit.WinUI.Controls.StretchChild)Value;
        }
        private object get_493_SwitchPresenter_SwitchCases(object instance)
        {
            return (object)((global::CommunityToolkit.WinUI.Controls.SwitchPresenter)instance).SwitchCases;
        }
        private void set_493_SwitchPresenter_SwitchCases(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Controls.SwitchPresenter)instance).SwitchCases =(global::CommunityToolkit.WinUI.Controls.CaseCollection)Value;
        }
        private object get_494_SwitchPresenter_TargetType(object instance)
        {
            return (object)((global::CommunityToolkit.WinUI.Controls.SwitchPresenter)instance).TargetType;
        }
        private void set_494_SwitchPresenter_TargetType(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Controls.SwitchPresenter)instance).TargetType =(global::System.Type)Value;
        }
        private object get_495_SwitchPresenter_Value(object instance)
        {
            return (object)((global::CommunityToolkit.WinUI.Controls.SwitchPresenter)instance).Value;
        }
        private void set_495_SwitchPresenter_Value(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Controls.SwitchPresenter)instance).Value =Value;
        }
        private object get_496_SwitchPresenter_CurrentCase(object instance)
        {
            return (object)((global::CommunityToolkit.WinUI.Controls.SwitchPresenter)instance).CurrentCase;
        }
        private object get_497_Case_Content(object instance)
        {
            return (object)((global::CommunityToolkit.WinUI.Controls.Case)instance).Content;
        }
        private void set_497_Case_Content(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Controls.Case)instance).Content =Value;
        }
        private object get_498_Case_Value(object instance)
        {
            return (object)((global::CommunityToolkit.WinUI.Controls.Case)instance).Value;
        }
        private void set_498_Case_Value(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Controls.Case)instance).Value =Value;
        }
        private object get_499_Case_IsDefault(object instance)
        {
            return (object)((global::CommunityToolkit.WinUI.Controls.Case)instance).IsDefault;
        }
        private void set_499_Case_IsDefault(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Controls.Case)instance).IsDefault =(global::System.Boolean)Value;
        }
        private object get_500_DuckingTable_ViewModel(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.Resources.FxControls.DuckingTable)instance).ViewModel;
        }
        private void set_500_DuckingTable_ViewModel(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.Resources.FxControls.DuckingTable)instance).ViewModel =(global::Obvoto.WaveLink.ViewModels.Ducking.DuckingTableViewModel)Value;
        }
        private object get_501_MixingTableInputChannelDialog_ViewModel(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.MixingTable.MixingTableInputChannelDialog)instance).ViewModel;
        }
        private void set_501_MixingTableInputChannelDialog_ViewModel(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.MixingTable.MixingTableInputChannelDialog)instance).ViewModel =(global::Obvoto.WaveLink.ViewModels.MixingTable.IInputChannelSettingsViewModel)Value;
        }
        private object get_502_MixingTableInputChannelDialog_DuckingTableViewModel(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.MixingTable.MixingTableInputChannelDialog)instance).DuckingTableViewModel;
        }
        private void set_502_MixingTableInputChannelDialog_DuckingTableViewModel(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.MixingTable.MixingTableInputChannelDialog)instance).DuckingTableViewModel =(global::Obvoto.WaveLink.ViewModels.Ducking.DuckingTableViewModel)Value;
        }
        private object get_503_MixingTableInputChannelDialog_DeleteCommand(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.MixingTable.MixingTableInputChannelDialog)instance).DeleteCommand;
        }
        private void set_503_MixingTableInputChannelDialog_DeleteCommand(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.MixingTable.MixingTableInputChannelDialog)instance).DeleteCommand =(global::System.Windows.Input.ICommand)Value;
        }
        private object get_504_MixingTableInputChannelDialog_AvailableIcons(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.MixingTable.MixingTableInputChannelDialog)instance).AvailableIcons;
        }
        private void set_504_MixingTableInputChannelDialog_AvailableIcons(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.MixingTable.MixingTableInputChannelDialog)instance).AvailableIcons =(global::System.Collections.Generic.IList<global::Obvoto.WaveLink.Views.Resources.Icons.IIconDescription>)Value;
        }
        private object get_505_IIconDescription_Id(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.Resources.Icons.IIconDescription)instance).Id;
        }
        private object get_506_IIconDescription_Name(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.Resources.Icons.IIconDescription)instance).Name;
        }
        private object get_507_IIconDescription_IconGlyph(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.Resources.Icons.IIconDescription)instance).IconGlyph;
        }
        private object get_508_IIconDescription_Background(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.Resources.Icons.IIconDescription)instance).Background;
        }
        private object get_509_IIconDescription_Foreground(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.Resources.Icons.IIconDescription)instance).Foreground;
        }
        private object get_510_ActiveFxBadge_IsDucking(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.Resources.FxControls.ActiveFxBadge)instance).IsDucking;
        }
        private void set_510_ActiveFxBadge_IsDucking(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.Resources.FxControls.ActiveFxBadge)instance).IsDucking =(global::Obvoto.WaveLink.ViewModels.Ducking.DuckingElementViewModel)Value;
        }
        private object get_511_ActiveFxBadge_IsHardwareEffectsOnly(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.Resources.FxControls.ActiveFxBadge)instance).IsHardwareEffectsOnly;
        }
        private void set_511_ActiveFxBadge_IsHardwareEffectsOnly(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.Resources.FxControls.ActiveFxBadge)instance).IsHardwareEffectsOnly =(global::System.Boolean)Value;
        }
        private object get_512_FxSwitchContextMenuButton_DeleteRoutingCommand(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.Resources.FxControls.FxSwitchContextMenuButton)instance).DeleteRoutingCommand;
        }
        private void set_512_FxSwitchContextMenuButton_DeleteRoutingCommand(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.Resources.FxControls.FxSwitchContextMenuButton)instance).DeleteRoutingCommand =(global::System.Windows.Input.ICommand)Value;
        }
        private object get_513_FxSwitchContextMenuButton_IsDucking(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.Resources.FxControls.FxSwitchContextMenuButton)instance).IsDucking;
        }
        private void set_513_FxSwitchContextMenuButton_IsDucking(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.Resources.FxControls.FxSwitchContextMenuButton)instance).IsDucking =(global::Obvoto.WaveLink.ViewModels.Ducking.DuckingElementViewModel)Value;
        }
        private object get_514_FxSwitchContextMenuButton_IsLowLatencyMonitoring(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.Resources.FxControls.FxSwitchContextMenuButton)instance).IsLowLatencyMonitoring;
        }
        private void set_514_FxSwitchContextMenuButton_IsLowLatencyMonitoring(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.Resources.FxControls.FxSwitchContextMenuButton)instance).IsLowLatencyMonitoring =(global::Obvoto.WaveLink.ViewModels.Misc.SupportedProperty<global::System.Boolean>)Value;
        }
        private object get_515_OutputListItemTemplateSelector_OutputDeviceTemplate(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.MixingTable.OutputListItemTemplateSelector)instance).OutputDeviceTemplate;
        }
        private void set_515_OutputListItemTemplateSelector_OutputDeviceTemplate(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.MixingTable.OutputListItemTemplateSelector)instance).OutputDeviceTemplate =(global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_516_OutputListItemTemplateSelector_WaveCastTemplate(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.MixingTable.OutputListItemTemplateSelector)instance).WaveCastTemplate;
        }
        private void set_516_OutputListItemTemplateSelector_WaveCastTemplate(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.MixingTable.OutputListItemTemplateSelector)instance).WaveCastTemplate =(global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_517_ItemsView_ItemsSource(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ItemsView)instance).ItemsSource;
        }
        private void set_517_ItemsView_ItemsSource(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsView)instance).ItemsSource =Value;
        }
        private object get_518_ItemsView_ItemTemplate(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ItemsView)instance).ItemTemplate;
        }
        private void set_518_ItemsView_ItemTemplate(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsView)instance).ItemTemplate =(global::Microsoft.UI.Xaml.IElementFactory)Value;
        }
        private object get_519_ItemsView_Layout(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ItemsView)instance).Layout;
        }
        private void set_519_ItemsView_Layout(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsView)instance).Layout =(global::Microsoft.UI.Xaml.Controls.Layout)Value;
        }
        private object get_520_ItemsView_CurrentItemIndex(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ItemsView)instance).CurrentItemIndex;
        }
        private object get_521_ItemsView_IsItemInvokedEnabled(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ItemsView)instance).IsItemInvokedEnabled;
        }
        private void set_521_ItemsView_IsItemInvokedEnabled(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsView)instance).IsItemInvokedEnabled =(global::System.Boolean)Value;
        }
        private object get_522_ItemsView_ItemTransitionProvider(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ItemsView)instance).ItemTransitionProvider;
        }
        private void set_522_ItemsView_ItemTransitionProvider(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsView)instance).ItemTransitionProvider =(global::Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider)Value;
        }
        private object get_523_ItemsView_ScrollView(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ItemsView)instance).ScrollView;
        }
        private object get_524_ItemsView_SelectedItem(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ItemsView)instance).SelectedItem;
        }
        private object get_525_ItemsView_SelectedItems(object instance)
        {
            return (object)(global::System.Collections.Generic.IReadOnlyList<object>)((global::Microsoft.UI.Xaml.Controls.ItemsView)instance).SelectedItems;
        }
        private object get_526_ItemsView_SelectionMode(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ItemsView)instance).SelectionMode;
        }
        private void set_526_ItemsView_SelectionMode(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsView)instance).SelectionMode =(global::Microsoft.UI.Xaml.Controls.ItemsViewSelectionMode)Value;
        }
        private object get_527_ItemsView_VerticalScrollController(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ItemsView)instance).VerticalScrollController;
        }
        private void set_527_ItemsView_VerticalScrollController(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsView)instance).VerticalScrollController =(global::Microsoft.UI.Xaml.Controls.Primitives.IScrollController)Value;
        }
        private object get_528_ItemContainer_Child(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ItemContainer)instance).Child;
        }
        private void set_528_ItemContainer_Child(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemContainer)instance).Child =(global::Microsoft.UI.Xaml.UIElement)Value;
        }
        private object get_529_ItemContainer_IsSelected(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ItemContainer)instance).IsSelected;
        }
        private void set_529_ItemContainer_IsSelected(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemContainer)instance).IsSelected =(global::System.Boolean)Value;
        }
        private object get_530_UniformGridLayout_MaximumRowsOrColumns(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MaximumRowsOrColumns;
        }
        private void set_530_UniformGridLayout_MaximumRowsOrColumns(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MaximumRowsOrColumns =(global::System.Int32)Value;
        }
        private object get_531_UniformGridLayout_MinColumnSpacing(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MinColumnSpacing;
        }
        private void set_531_UniformGridLayout_MinColumnSpacing(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MinColumnSpacing =(global::System.Double)Value;
        }
        private object get_532_UniformGridLayout_MinItemHeight(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MinItemHeight;
        }
        private void set_532_UniformGridLayout_MinItemHeight(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MinItemHeight =(global::System.Double)Value;
        }
        private object get_533_UniformGridLayout_MinItemWidth(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MinItemWidth;
        }
        private void set_533_UniformGridLayout_MinItemWidth(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MinItemWidth =(global::System.Double)Value;
        }
        private object get_534_UniformGridLayout_MinRowSpacing(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MinRowSpacing;
        }
        private void set_534_UniformGridLayout_MinRowSpacing(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MinRowSpacing =(global::System.Double)Value;
        }
        private object get_535_UniformGridLayout_Orientation(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).Orientation;
        }
        private void set_535_UniformGridLayout_Orientation(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).Orientation =(global::Microsoft.UI.Xaml.Controls.Orientation)Value;
        }
        private object get_536_UniformGridLayout_ItemsJustification(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).ItemsJustification;
        }
        private void set_536_UniformGridLayout_ItemsJustification(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).ItemsJustification =(global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification)Value;
        }
        private object get_537_UniformGridLayout_ItemsStretch(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).ItemsStretch;
        }
        private void set_537_UniformGridLayout_ItemsStretch(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).ItemsStretch =(global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch)Value;
        }
        private object get_538_MixingTableOutputMixDialog_ViewModel(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.MixingTable.MixingTableOutputMixDialog)instance).ViewModel;
        }
        private void set_538_MixingTableOutputMixDialog_ViewModel(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.MixingTable.MixingTableOutputMixDialog)instance).ViewModel =(global::Obvoto.WaveLink.ViewModels.MixingTable.IOutputMixSettingsViewModel)Value;
        }
        private object get_539_MixingTableOutputMixDialog_DeleteCommand(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.MixingTable.MixingTableOutputMixDialog)instance).DeleteCommand;
        }
        private void set_539_MixingTableOutputMixDialog_DeleteCommand(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.MixingTable.MixingTableOutputMixDialog)instance).DeleteCommand =(global::System.Windows.Input.ICommand)Value;
        }
    }
}
