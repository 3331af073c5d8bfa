#pragma warning disable 114
namespace Obvoto.WaveLink.Obvoto_WaveLink_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {

        private void InitTypeTables()
        {
            _typeNameTable = new global::System.String[532];
            
            _typeNameTable[0] = "Obvoto.BaseClasses.WinUI.ApplicationBase";
            
            _typeNameTable[1] = "Microsoft.UI.Xaml.Application";
            
            _typeNameTable[2] = "Microsoft.Extensions.DependencyInjection.ServiceProvider";
            
            _typeNameTable[3] = "Object";
            
            _typeNameTable[4] = "System.Collections.Generic.IReadOnlyList`1<Obvoto.BaseClasses.WinUI.IWindowBase" +
                ">";
            
            _typeNameTable[5] = "Obvoto.BaseClasses.WinUI.IWindowBase";
            
            _typeNameTable[6] = "Obvoto.WaveLink.Views.Resources.MixingTableResources";
            
            _typeNameTable[7] = "Microsoft.UI.Xaml.ResourceDictionary";
            
            _typeNameTable[8] = "Obvoto.WaveLink.Views.Navigation.NavigationItemTemplateSelector";
            
            _typeNameTable[9] = "Obvoto.BaseClasses.WinUI.WindowBase";
            
            _typeNameTable[10] = "Microsoft.UI.Xaml.Window";
            
            _typeNameTable[11] = "Obvoto.BaseClasses.WinUI.Theme.WindowThemeManager";
            
            _typeNameTable[12] = "System.Nullable`1<Windows.Graphics.SizeInt32>";
            
            _typeNameTable[13] = "System.ValueType";
            
            _typeNameTable[14] = "Windows.Graphics.SizeInt32";
            
            _typeNameTable[15] = "String";
            
            _typeNameTable[16] = "Boolean";
            
            _typeNameTable[17] = "Double";
            
            _typeNameTable[18] = "Windows.Win32.Foundation.HWND";
            
            _typeNameTable[19] = "Microsoft.UI.Xaml.XamlRoot";
            
            _typeNameTable[20] = "Microsoft.UI.Windowing.AppWindowPresenterKind";
            
            _typeNameTable[21] = "System.Enum";
            
            _typeNameTable[22] = "Microsoft.UI.Xaml.Media.MicaBackdrop";
            
            _typeNameTable[23] = "Microsoft.UI.Xaml.Media.SystemBackdrop";
            
            _typeNameTable[24] = "Microsoft.UI.Composition.SystemBackdrops.MicaKind";
            
            _typeNameTable[25] = "Obvoto.WaveLink.Views.MixingTable.CompactMixesPage";
            
            _typeNameTable[26] = "Obvoto.WaveLink.Views.TopBar.PageWithTopBar";
            
            _typeNameTable[27] = "Microsoft.UI.Xaml.Controls.Page";
            
            _typeNameTable[28] = "Microsoft.UI.Xaml.Controls.UserControl";
            
            _typeNameTable[29] = "Obvoto.WaveLink.ViewModels.MixingTable.MixingTableViewModel";
            
            _typeNameTable[30] = "CommunityToolkit.Mvvm.ComponentModel.ObservableObject";
            
            _typeNameTable[31] = "Obvoto.WaveLink.Views.MixingTable.CompactMixSelector";
            
            _typeNameTable[32] = "System.Collections.ObjectModel.ObservableCollection`1<Object>";
            
            _typeNameTable[33] = "System.Collections.ObjectModel.Collection`1<Object>";
            
            _typeNameTable[34] = "System.Collections.ObjectModel.ObservableCollection`1<Obvoto.WaveLink.Views." +
                "MixingTable.CompactMixSelector>";
            
            _typeNameTable[35] = "System.Collections.ObjectModel.Collection`1<Obvoto.WaveLink.Views.MixingTabl" +
                "e.CompactMixSelector>";
            
            _typeNameTable[36] = "Obvoto.WaveLink.ViewModels.MixingTable.MixingTableOutputMixViewModel";
            
            _typeNameTable[37] = "Microsoft.UI.Xaml.FrameworkElement";
            
            _typeNameTable[38] = "System.Collections.Generic.IReadOnlyList`1<Microsoft.UI.Xaml.FrameworkElement" +
                ">";
            
            _typeNameTable[39] = "Microsoft.UI.Xaml.Controls.ColumnDefinition";
            
            _typeNameTable[40] = "Microsoft.UI.Windowing.TitleBarHeightOption";
            
            _typeNameTable[41] = "Obvoto.WaveLink.Views.LoadingContent";
            
            _typeNameTable[42] = "Obvoto.WaveLink.CompactMixesWindow";
            
            _typeNameTable[43] = "Obvoto.WaveLink.Views.MixingTable.HorizontalCompactMixesPage";
            
            _typeNameTable[44] = "System.Collections.ObjectModel.ObservableCollection`1<Obvoto.WaveLink.Views." +
                "MixingTable.HorizontalChannelStripData>";
            
            _typeNameTable[45] = "System.Collections.ObjectModel.Collection`1<Obvoto.WaveLink.Views.MixingTabl" +
                "e.HorizontalChannelStripData>";
            
            _typeNameTable[46] = "Obvoto.WaveLink.Views.MixingTable.HorizontalChannelStripData";
            
            _typeNameTable[47] = "Obvoto.WaveLink.ViewModels.MixingTable.MixingTableInputChannelViewModel";
            
            _typeNameTable[48] = "Obvoto.WaveLink.ViewModels.MixingTable.MixingTableElementViewModel";
            
            _typeNameTable[49] = "Obvoto.WaveLink.HorizontalCompactWindow";
            
            _typeNameTable[50] = "Obvoto.WaveLink.MainWindow";
            
            _typeNameTable[51] = "Windows.Graphics.PointInt32";
            
            _typeNameTable[52] = "Obvoto.WaveLink.UI.NetworkAdapterToIconConverter";
            
            _typeNameTable[53] = "Obvoto.WaveLink.UI.DiscoveredPeerToIconGlyphConverter";
            
            _typeNameTable[54] = "Obvoto.WaveLink.UI.DiscoveredPeerToOpacityConverter";
            
            _typeNameTable[55] = "Obvoto.WaveLink.UI.EmptyStringToCollapsedConverter";
            
            _typeNameTable[56] = "Obvoto.WaveLink.UI.WaveCastComboBoxTemplates";
            
            _typeNameTable[57] = "Obvoto.BaseClasses.WinUI.Ui.Controls.TruncatedTextBlock";
            
            _typeNameTable[58] = "Microsoft.UI.Xaml.Controls.TextBlock";
            
            _typeNameTable[59] = "Obvoto.BaseClasses.WinUI.Localization.LocalizedString";
            
            _typeNameTable[60] = "Microsoft.UI.Xaml.Markup.MarkupExtension";
            
            _typeNameTable[61] = "Microsoft.UI.Xaml.Controls.DropDownButton";
            
            _typeNameTable[62] = "Microsoft.UI.Xaml.Controls.Button";
            
            _typeNameTable[63] = "Microsoft.UI.Xaml.Controls.ContentControl";
            
            _typeNameTable[64] = "Obvoto.WaveLink.Views.AudioDevices.MainOutputDeviceView";
            
            _typeNameTable[65] = "Obvoto.WaveLink.ViewModels.AudioDevices.MainOutputDeviceViewModel";
            
            _typeNameTable[66] = "Obvoto.WaveLink.Views.Resources.Properties.PropertyBaseControl";
            
            _typeNameTable[67] = "Obvoto.BaseClasses.WinUI.Ui.Resources.MuteToggleButtonHelper";
            
            _typeNameTable[68] = "Microsoft.UI.Xaml.DependencyObject";
            
            _typeNameTable[69] = "Obvoto.WaveLink.Views.AudioDevices.OutputDeviceItem";
            
            _typeNameTable[70] = "Obvoto.WaveLink.ViewModels.MixingTable.IOutputDeviceRowViewModel";
            
            _typeNameTable[71] = "System.Windows.Input.ICommand";
            
            _typeNameTable[72] = "Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx";
            
            _typeNameTable[73] = "Microsoft.UI.Xaml.Controls.ContentDialog";
            
            _typeNameTable[74] = "Microsoft.UI.Xaml.Visibility";
            
            _typeNameTable[75] = "Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogExSize";
            
            _typeNameTable[76] = "Obvoto.BaseClasses.WinUI.Ui.Resources.IconType";
            
            _typeNameTable[77] = "CommunityToolkit.Mvvm.Input.RelayCommand";
            
            _typeNameTable[78] = "Obvoto.WaveLink.Views.Resources.InfoButton";
            
            _typeNameTable[79] = "Obvoto.WaveLink.Views.Resources.InfoButtonSize";
            
            _typeNameTable[80] = "Microsoft.Xaml.Interactivity.Interaction";
            
            _typeNameTable[81] = "Microsoft.Xaml.Interactivity.BehaviorCollection";
            
            _typeNameTable[82] = "Microsoft.UI.Xaml.DependencyObjectCollection";
            
            _typeNameTable[83] = "Obvoto.BaseClasses.WinUI.Ui.Behaviors.TrimmedTextToolTipBehavior";
            
            _typeNameTable[84] = "Microsoft.Xaml.Interactivity.Behavior`1<Microsoft.UI.Xaml.Controls.TextBlock" +
                ">";
            
            _typeNameTable[85] = "Microsoft.Xaml.Interactivity.Behavior";
            
            _typeNameTable[86] = "Obvoto.WaveLink.Views.AudioDevices.OutputDevicePriorityDialog";
            
            _typeNameTable[87] = "Obvoto.WaveLink.Views.AudioDevices.WaveCastOutputItem";
            
            _typeNameTable[88] = "Obvoto.WaveLink.ViewModels.MixingTable.WaveCastOutputRowViewModel";
            
            _typeNameTable[89] = "Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDevicePageResources";
            
            _typeNameTable[90] = "Obvoto.WaveLink.Views.Resources.ListViewItemEx";
            
            _typeNameTable[91] = "Microsoft.UI.Xaml.Controls.ListViewItem";
            
            _typeNameTable[92] = "Microsoft.UI.Xaml.Controls.TeachingTip";
            
            _typeNameTable[93] = "Microsoft.UI.Xaml.Style";
            
            _typeNameTable[94] = "Microsoft.UI.Xaml.UIElement";
            
            _typeNameTable[95] = "Microsoft.UI.Xaml.Controls.TeachingTipHeroContentPlacementMode";
            
            _typeNameTable[96] = "Microsoft.UI.Xaml.Controls.IconSource";
            
            _typeNameTable[97] = "Microsoft.UI.Xaml.Thickness";
            
            _typeNameTable[98] = "Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode";
            
            _typeNameTable[99] = "Microsoft.UI.Xaml.Controls.TeachingTipTailVisibility";
            
            _typeNameTable[100] = "Microsoft.UI.Xaml.Controls.TeachingTipTemplateSettings";
            
            _typeNameTable[101] = "Obvoto.WaveLink.Views.Resources.IconAndTextButton";
            
            _typeNameTable[102] = "Obvoto.WaveLink.Views.Resources.HorizontalIconAlignment";
            
            _typeNameTable[103] = "Microsoft.UI.Xaml.Controls.Expander";
            
            _typeNameTable[104] = "Microsoft.UI.Xaml.Controls.ExpandDirection";
            
            _typeNameTable[105] = "Microsoft.UI.Xaml.DataTemplate";
            
            _typeNameTable[106] = "Microsoft.UI.Xaml.Controls.DataTemplateSelector";
            
            _typeNameTable[107] = "Microsoft.UI.Xaml.Controls.ExpanderTemplateSettings";
            
            _typeNameTable[108] = "Obvoto.WaveLink.Views.Resources.AudioEffects.AudioEffectControl";
            
            _typeNameTable[109] = "Microsoft.UI.Xaml.Controls.ProgressBar";
            
            _typeNameTable[110] = "Microsoft.UI.Xaml.Controls.Primitives.RangeBase";
            
            _typeNameTable[111] = "Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings";
            
            _typeNameTable[112] = "Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceAudioEffectSliderControl" +
                "";
            
            _typeNameTable[113] = "Microsoft.UI.Xaml.Controls.ToggleSwitch";
            
            _typeNameTable[114] = "Obvoto.BaseClasses.WinUI.Ui.Resources.SvgImageSourceEx";
            
            _typeNameTable[115] = "Microsoft.UI.Xaml.Media.Imaging.SvgImageSource";
            
            _typeNameTable[116] = "System.Uri";
            
            _typeNameTable[117] = "Microsoft.UI.Xaml.ElementTheme";
            
            _typeNameTable[118] = "Obvoto.WaveLink.Views.AudioEffects.AudioEffectsList";
            
            _typeNameTable[119] = "Obvoto.WaveLink.ViewModels.AudioEffectListViewModel";
            
            _typeNameTable[120] = "Obvoto.WaveLink.Views.Resources.GrayscaleHelper";
            
            _typeNameTable[121] = "Obvoto.WaveLink.Views.Resources.InputChannelIcon";
            
            _typeNameTable[122] = "System.Collections.ObjectModel.ObservableCollection`1<Obvoto.WaveLink.ViewMo" +
                "dels.MixingTable.IAsyncInputDescription>";
            
            _typeNameTable[123] = "System.Collections.ObjectModel.Collection`1<Obvoto.WaveLink.ViewModels.Mix" +
                "ingTable.IAsyncInputDescription>";
            
            _typeNameTable[124] = "Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription";
            
            _typeNameTable[125] = "Obvoto.BaseClasses.WinUI.DataTypes.IAsyncImageSource";
            
            _typeNameTable[126] = "Obvoto.WaveLink.ViewModels.MixingTable.InputGroupType";
            
            _typeNameTable[127] = "Guid";
            
            _typeNameTable[128] = "Obvoto.WaveLink.ViewModels.MixingTable.InputPresence";
            
            _typeNameTable[129] = "Obvoto.WaveLink.DataTypes.StackSize";
            
            _typeNameTable[130] = "Obvoto.WaveLink.Views.AudioFlow.AudioFlowNodeCard";
            
            _typeNameTable[131] = "Obvoto.WaveLink.ViewModels.AudioFlow.AudioFlowNodeViewModel";
            
            _typeNameTable[132] = "Obvoto.WaveLink.Views.TopBar.MainWindowTopBar";
            
            _typeNameTable[133] = "Obvoto.WaveLink.Views.Resources.AdminButton";
            
            _typeNameTable[134] = "Obvoto.WaveLink.Views.DriverAndPermissions.DriverAndPermissionsView";
            
            _typeNameTable[135] = "Microsoft.UI.Xaml.Controls.InfoBar";
            
            _typeNameTable[136] = "Microsoft.UI.Xaml.Controls.Control";
            
            _typeNameTable[137] = "Microsoft.UI.Xaml.Controls.InfoBarSeverity";
            
            _typeNameTable[138] = "Microsoft.UI.Xaml.Controls.Primitives.ButtonBase";
            
            _typeNameTable[139] = "Microsoft.UI.Xaml.Controls.InfoBarTemplateSettings";
            
            _typeNameTable[140] = "Microsoft.UI.Xaml.Controls.ProgressRing";
            
            _typeNameTable[141] = "Microsoft.UI.Xaml.Controls.ProgressRingTemplateSettings";
            
            _typeNameTable[142] = "Obvoto.WaveLink.Views.DriverAndPermissions.DriverMissingOrUpdateAvailableVie" +
                "w";
            
            _typeNameTable[143] = "Obvoto.WaveLink.Views.Resources.ColorButton";
            
            _typeNameTable[144] = "Windows.UI.Color";
            
            _typeNameTable[145] = "Obvoto.WaveLink.Views.ObvotoDevicePage.ColorSelectionControl";
            
            _typeNameTable[146] = "Microsoft.UI.Xaml.Controls.ScrollView";
            
            _typeNameTable[147] = "Microsoft.UI.Xaml.Controls.ScrollingScrollMode";
            
            _typeNameTable[148] = "Microsoft.UI.Xaml.Controls.ScrollingContentOrientation";
            
            _typeNameTable[149] = "Microsoft.UI.Composition.CompositionPropertySet";
            
            _typeNameTable[150] = "Microsoft.UI.Composition.CompositionObject";
            
            _typeNameTable[151] = "Microsoft.UI.Xaml.Controls.ScrollingScrollBarVisibility";
            
            _typeNameTable[152] = "Microsoft.UI.Xaml.Controls.ScrollingChainMode";
            
            _typeNameTable[153] = "Microsoft.UI.Xaml.Controls.ScrollingRailMode";
            
            _typeNameTable[154] = "Microsoft.UI.Xaml.Controls.ScrollingInputKinds";
            
            _typeNameTable[155] = "Microsoft.UI.Xaml.Controls.Primitives.ScrollPresenter";
            
            _typeNameTable[156] = "Microsoft.UI.Xaml.Controls.ScrollingInteractionState";
            
            _typeNameTable[157] = "Single";
            
            _typeNameTable[158] = "Microsoft.UI.Xaml.Controls.ScrollingZoomMode";
            
            _typeNameTable[159] = "Obvoto.BaseClasses.WinUI.Ui.Resources.CustomThicknessResource";
            
            _typeNameTable[160] = "Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx";
            
            _typeNameTable[161] = "Microsoft.UI.Xaml.Controls.ComboBox";
            
            _typeNameTable[162] = "Microsoft.UI.Xaml.Controls.ItemsControl";
            
            _typeNameTable[163] = "System.Func`2<Microsoft.UI.Xaml.Controls.ComboBoxItem, String>";
            
            _typeNameTable[164] = "System.MulticastDelegate";
            
            _typeNameTable[165] = "System.Delegate";
            
            _typeNameTable[166] = "Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceLowcutXlrControl";
            
            _typeNameTable[167] = "System.Collections.ObjectModel.ObservableCollection`1<Obvoto.BaseClasses.Wi" +
                "nUI.Ui.EnumViewModel`1<Obvoto.WaveLink.ViewModels.ObvotoDevice.LowcutXlrValues>>";
            
            _typeNameTable[168] = "System.Collections.ObjectModel.Collection`1<Obvoto.BaseClasses.WinUI.Ui.En" +
                "umViewModel`1<Obvoto.WaveLink.ViewModels.ObvotoDevice.LowcutXlrValues>>";
            
            _typeNameTable[169] = "Obvoto.BaseClasses.WinUI.Ui.EnumViewModel`1<Obvoto.WaveLink.ViewModels.Elga" +
                "toDevice.LowcutXlrValues>";
            
            _typeNameTable[170] = "Obvoto.WaveLink.ViewModels.ObvotoDevice.LowcutXlrValues";
            
            _typeNameTable[171] = "Obvoto.WaveLink.Views.Resources.Properties.ToggleSwitchPropertyControl";
            
            _typeNameTable[172] = "CommunityToolkit.WinUI.IsEqualStateTrigger";
            
            _typeNameTable[173] = "Microsoft.UI.Xaml.StateTriggerBase";
            
            _typeNameTable[174] = "Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceAudioEffects";
            
            _typeNameTable[175] = "Obvoto.WaveLink.AppLogic.Models.WaveDeviceType";
            
            _typeNameTable[176] = "System.Collections.Generic.IReadOnlyList`1<Obvoto.WaveLink.AppLogic.Models." +
                "Configuration.AudioMix.IAudioMixModel>";
            
            _typeNameTable[177] = "Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix.IAudioMixModel";
            
            _typeNameTable[178] = "Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDevicePropertyBaseControl";
            
            _typeNameTable[179] = "Obvoto.WaveLink.ViewModels.ObvotoDevice.ObvotoDeviceViewModel";
            
            _typeNameTable[180] = "Obvoto.BaseClasses.WinUI.ViewModels.DeviceViewModel";
            
            _typeNameTable[181] = "Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceAudioEffectsWrapper";
            
            _typeNameTable[182] = "Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDevicePropertyCheckboxControl" +
                "";
            
            _typeNameTable[183] = "Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceClipguardAndIndicatorCon" +
                "trol";
            
            _typeNameTable[184] = "Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDevicePropertyComboboxControl" +
                "";
            
            _typeNameTable[185] = "Obvoto.WaveLink.Views.Resources.Behaviors.TextBoxUpdateOnEnterBehavior";
            
            _typeNameTable[186] = "Microsoft.Xaml.Interactivity.Behavior`1<Microsoft.UI.Xaml.Controls.TextBox" +
                ">";
            
            _typeNameTable[187] = "Microsoft.UI.Xaml.Controls.TextBox";
            
            _typeNameTable[188] = "Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceGeneralSectionControl";
            
            _typeNameTable[189] = "Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx";
            
            _typeNameTable[190] = "CommunityToolkit.WinUI.Controls.Segmented";
            
            _typeNameTable[191] = "Microsoft.UI.Xaml.Controls.ListViewBase";
            
            _typeNameTable[192] = "Microsoft.UI.Xaml.Data.IValueConverter";
            
            _typeNameTable[193] = "CommunityToolkit.WinUI.Controls.SegmentedItem";
            
            _typeNameTable[194] = "Microsoft.UI.Xaml.Controls.IconElement";
            
            _typeNameTable[195] = "Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDevicePropertySliderControl";
            
            _typeNameTable[196] = "Microsoft.UI.Xaml.Controls.Primitives.TickPlacement";
            
            _typeNameTable[197] = "Microsoft.UI.Xaml.Controls.Primitives.SliderSnapsTo";
            
            _typeNameTable[198] = "Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDevicePropertiesInputGainContr" +
                "ol";
            
            _typeNameTable[199] = "System.Collections.Generic.IReadOnlyList`1<System.ValueTuple`2<Double, Doub" +
                "le>>";
            
            _typeNameTable[200] = "Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDevicePropertyVolumeControl";
            
            _typeNameTable[201] = "Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting.LightingEffectControlBase";
            
            _typeNameTable[202] = "Obvoto.WaveLink.ViewModels.ObvotoDevice.ObvotoDeviceLightingPropertiesView" +
                "Model";
            
            _typeNameTable[203] = "Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting.LightingSegmentedControl";
            
            _typeNameTable[204] = "Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting.ColorPulseEffectControl";
            
            _typeNameTable[205] = "Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting.ColorShiftEffectControl";
            
            _typeNameTable[206] = "Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting.LightingEffectToggleButton" +
                "";
            
            _typeNameTable[207] = "Microsoft.UI.Xaml.Controls.Primitives.ToggleButton";
            
            _typeNameTable[208] = "Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting.ElmetecVoxaraLightingEffect" +
                "SelectionControl";
            
            _typeNameTable[209] = "Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting.HorizonEffectControl";
            
            _typeNameTable[210] = "Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting.WatercolorEffectControl";
            
            _typeNameTable[211] = "Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting.RainbowEffectControl";
            
            _typeNameTable[212] = "Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting.StaticEffectControl";
            
            _typeNameTable[213] = "Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting.ElmetecVoxaraLightingTab";
            
            _typeNameTable[214] = "CommunityToolkit.Mvvm.Input.IAsyncRelayCommand";
            
            _typeNameTable[215] = "Microsoft.UI.Xaml.Controls.ListBoxItem";
            
            _typeNameTable[216] = "Obvoto.WaveLink.Views.ObvotoDevicePage.SampleRecorder.SampleBar";
            
            _typeNameTable[217] = "Obvoto.WaveLink.Views.Resources.IconAndTextToggleButton";
            
            _typeNameTable[218] = "Obvoto.WaveLink.Views.Resources.IconToggleButton";
            
            _typeNameTable[219] = "Microsoft.UI.Xaml.Controls.AppBarToggleButton";
            
            _typeNameTable[220] = "Microsoft.UI.Xaml.Controls.ItemsRepeater";
            
            _typeNameTable[221] = "Microsoft.UI.Xaml.Controls.Layout";
            
            _typeNameTable[222] = "Microsoft.UI.Xaml.Media.Brush";
            
            _typeNameTable[223] = "Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider";
            
            _typeNameTable[224] = "Microsoft.UI.Xaml.Controls.ItemsSourceView";
            
            _typeNameTable[225] = "Microsoft.UI.Xaml.Controls.StackLayout";
            
            _typeNameTable[226] = "Microsoft.UI.Xaml.Controls.VirtualizingLayout";
            
            _typeNameTable[227] = "Microsoft.UI.Xaml.Controls.Orientation";
            
            _typeNameTable[228] = "Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation";
            
            _typeNameTable[229] = "Obvoto.WaveLink.Views.ObvotoDevicePage.SampleRecorder.SampleRecorder";
            
            _typeNameTable[230] = "Obvoto.WaveLink.ViewModels.SampleRecorder.SampleRecorderViewModel";
            
            _typeNameTable[231] = "Obvoto.WaveLink.Views.HWSWMixerTransition.XLRProAdjustMixerConfigDialog";
            
            _typeNameTable[232] = "Obvoto.WaveLink.Views.HWSWMixerTransition.XLRProApplyingConfigDialog";
            
            _typeNameTable[233] = "Obvoto.WaveLink.Views.HWSWMixerTransition.XLRProConfirmChannelSelectionDial" +
                "og";
            
            _typeNameTable[234] = "Obvoto.WaveLink.Views.HWSWMixerTransition.XLRProInitializingDialog";
            
            _typeNameTable[235] = "Obvoto.WaveLink.Views.HWSWMixerTransition.XLRProSelectChannelsDialog";
            
            _typeNameTable[236] = "Obvoto.WaveLink.ViewModels.HWSWMixerTransition.XLRProSelectChannelsViewMode" +
                "l";
            
            _typeNameTable[237] = "Obvoto.WaveLink.Views.HWSWMixerTransition.XLRProSwitchingToSoftwareDialog";
            
            _typeNameTable[238] = "Obvoto.WaveLink.Views.LoadingView";
            
            _typeNameTable[239] = "Microsoft.UI.Xaml.Controls.NavigationView";
            
            _typeNameTable[240] = "Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible";
            
            _typeNameTable[241] = "Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode";
            
            _typeNameTable[242] = "Microsoft.UI.Xaml.Controls.AutoSuggestBox";
            
            _typeNameTable[243] = "Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode";
            
            _typeNameTable[244] = "System.Collections.Generic.IList`1<Object>";
            
            _typeNameTable[245] = "Microsoft.UI.Xaml.Controls.StyleSelector";
            
            _typeNameTable[246] = "Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode";
            
            _typeNameTable[247] = "Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus";
            
            _typeNameTable[248] = "Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled";
            
            _typeNameTable[249] = "Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings";
            
            _typeNameTable[250] = "Obvoto.BaseClasses.WinUI.Ui.Behaviors.NavigationViewCompactBehavior";
            
            _typeNameTable[251] = "Microsoft.Xaml.Interactivity.Behavior`1<Microsoft.UI.Xaml.Controls.Navigat" +
                "ionView>";
            
            _typeNameTable[252] = "Obvoto.BaseClasses.WinUI.Ui.Behaviors.NavigationViewSettingsItemBehavior";
            
            _typeNameTable[253] = "Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource";
            
            _typeNameTable[254] = "Obvoto.BaseClasses.WinUI.Ui.Resources.TextBlockExtensions";
            
            _typeNameTable[255] = "Obvoto.BaseClasses.WinUI.Ui.Controls.Promo.SidebarBannerControl";
            
            _typeNameTable[256] = "Obvoto.BaseClasses.WinUI.Promo.Json.PromoThemedAsset";
            
            _typeNameTable[257] = "Obvoto.BaseClasses.WinUI.Ui.Controls.ReleaseChannelBadge";
            
            _typeNameTable[258] = "Obvoto.BaseClasses.WinUI.Ui.Controls.ReleaseBadgeStyle";
            
            _typeNameTable[259] = "Obvoto.BaseClasses.Core.Settings.ReleaseChannel";
            
            _typeNameTable[260] = "Obvoto.WaveLink.Views.MainView";
            
            _typeNameTable[261] = "CommunityToolkit.Mvvm.Input.IAsyncRelayCommand`1<String>";
            
            _typeNameTable[262] = "Obvoto.WaveLink.Views.MixingTable.AddInputChannelButton";
            
            _typeNameTable[263] = "Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputAggregator";
            
            _typeNameTable[264] = "Microsoft.UI.Xaml.Data.CollectionViewSource";
            
            _typeNameTable[265] = "Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider";
            
            _typeNameTable[266] = "CommunityToolkit.WinUI.Controls.DockPanel";
            
            _typeNameTable[267] = "Microsoft.UI.Xaml.Controls.Panel";
            
            _typeNameTable[268] = "CommunityToolkit.WinUI.Controls.Dock";
            
            _typeNameTable[269] = "Obvoto.WaveLink.Views.MixingTable.ChannelItemControl";
            
            _typeNameTable[270] = "Obvoto.WaveLink.AppLogic.Datatypes.AudioLevel";
            
            _typeNameTable[271] = "Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.LevelmeterStereo";
            
            _typeNameTable[272] = "Obvoto.WaveLink.Views.MixingTable.CompactChannelItemTemplateSelector";
            
            _typeNameTable[273] = "Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider";
            
            _typeNameTable[274] = "Obvoto.WaveLink.Views.MixingTable.HorizontalCompactChannelStripControl";
            
            _typeNameTable[275] = "CommunityToolkit.WinUI.UIElementExtensions";
            
            _typeNameTable[276] = "Obvoto.WaveLink.Views.MixingTable.ListeningToMixSelector";
            
            _typeNameTable[277] = "Obvoto.WaveLink.Views.MixingTable.LocalChannelEffectsPanel";
            
            _typeNameTable[278] = "Obvoto.WaveLink.Views.Resources.ItemsRepeaterSource";
            
            _typeNameTable[279] = "Obvoto.WaveLink.Views.Resources.ReorderStackLayout";
            
            _typeNameTable[280] = "Microsoft.UI.Xaml.Controls.NonVirtualizingLayout";
            
            _typeNameTable[281] = "System.Collections.Generic.IReadOnlyList`1<Obvoto.WaveLink.Views.Resources." +
                "LinearSpan>";
            
            _typeNameTable[282] = "System.Nullable`1<Obvoto.WaveLink.Views.Resources.LinearSpan>";
            
            _typeNameTable[283] = "Obvoto.WaveLink.Views.Resources.LinearSpan";
            
            _typeNameTable[284] = "Obvoto.WaveLink.Views.MixingTable.MixingTableMixElement";
            
            _typeNameTable[285] = "Obvoto.WaveLink.ViewModels.MixingTable.IMixingTableElementViewModel";
            
            _typeNameTable[286] = "Obvoto.WaveLink.Views.MixingTable.MixingTableInputChannelView";
            
            _typeNameTable[287] = "Obvoto.WaveLink.ViewModels.MixingTable.IInputChannelSettingsViewModel";
            
            _typeNameTable[288] = "Obvoto.WaveLink.Views.MixingTable.MixingTableOutputMixView";
            
            _typeNameTable[289] = "Obvoto.WaveLink.ViewModels.MixingTable.IOutputMixSettingsViewModel";
            
            _typeNameTable[290] = "Obvoto.WaveLink.Views.Resources.DropSlotIndicator";
            
            _typeNameTable[291] = "Obvoto.WaveLink.Views.MixingTable.MixingTableGrid";
            
            _typeNameTable[292] = "Obvoto.WaveLink.ViewModels.MixingTable.IMixingTableViewModel";
            
            _typeNameTable[293] = "Obvoto.WaveLink.Views.MixingTable.InputDescriptionTemplateSelector";
            
            _typeNameTable[294] = "Obvoto.WaveLink.Views.Resources.GlyphIconTile";
            
            _typeNameTable[295] = "CommunityToolkit.WinUI.Controls.WrapPanel";
            
            _typeNameTable[296] = "CommunityToolkit.WinUI.Controls.StretchChild";
            
            _typeNameTable[297] = "CommunityToolkit.WinUI.Controls.SwitchPresenter";
            
            _typeNameTable[298] = "Microsoft.UI.Xaml.Controls.ContentPresenter";
            
            _typeNameTable[299] = "CommunityToolkit.WinUI.Controls.CaseCollection";
            
            _typeNameTable[300] = "System.Type";
            
            _typeNameTable[301] = "System.Reflection.MemberInfo";
            
            _typeNameTable[302] = "CommunityToolkit.WinUI.Controls.Case";
            
            _typeNameTable[303] = "Obvoto.WaveLink.Views.MixingTable.ChannelTab";
            
            _typeNameTable[304] = "Obvoto.WaveLink.Views.Resources.FxControls.DuckingTable";
            
            _typeNameTable[305] = "Obvoto.WaveLink.ViewModels.Ducking.DuckingTableViewModel";
            
            _typeNameTable[306] = "Obvoto.WaveLink.Views.MixingTable.MixingTableInputChannelDialog";
            
            _typeNameTable[307] = "System.Collections.Generic.IList`1<Obvoto.WaveLink.Views.Resources.Icons.IIc" +
                "onDescription>";
            
            _typeNameTable[308] = "Obvoto.WaveLink.Views.Resources.Icons.IIconDescription";
            
            _typeNameTable[309] = "Obvoto.WaveLink.Views.Resources.FxControls.ActiveFxBadge";
            
            _typeNameTable[310] = "Obvoto.WaveLink.ViewModels.Ducking.DuckingElementViewModel";
            
            _typeNameTable[311] = "Obvoto.WaveLink.Views.Resources.FxControls.FxSwitchContextMenuButton";
            
            _typeNameTable[312] = "Obvoto.WaveLink.ViewModels.Misc.SupportedProperty`1<Boolean>";
            
            _typeNameTable[313] = "Obvoto.WaveLink.Views.MixingTable.OutputListItemTemplateSelector";
            
            _typeNameTable[314] = "Obvoto.WaveLink.Views.MixingTable.ItemType";
            
            _typeNameTable[315] = "Microsoft.UI.Xaml.Controls.ItemsView";
            
            _typeNameTable[316] = "Microsoft.UI.Xaml.IElementFactory";
            
            _typeNameTable[317] = "Int32";
            
            _typeNameTable[318] = "System.Collections.Generic.IReadOnlyList`1<Object>";
            
            _typeNameTable[319] = "Microsoft.UI.Xaml.Controls.ItemsViewSelectionMode";
            
            _typeNameTable[320] = "Microsoft.UI.Xaml.Controls.Primitives.IScrollController";
            
            _typeNameTable[321] = "Microsoft.UI.Xaml.Controls.ItemContainer";
            
            _typeNameTable[322] = "Microsoft.UI.Xaml.Controls.UniformGridLayout";
            
            _typeNameTable[323] = "Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification";
            
            _typeNameTable[324] = "Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch";
            
            _typeNameTable[325] = "Obvoto.WaveLink.Views.MixingTable.MixingTableOutputMixDialog";
            
            _typeNameTable[326] = "System.Collections.Generic.IList`1<Obvoto.WaveLink.Views.Resources.Icons.IS" +
                "electableIcon>";
            
            _typeNameTable[327] = "Obvoto.WaveLink.Views.Resources.Icons.ISelectableIcon";
            
            _typeNameTable[328] = "Obvoto.WaveLink.Views.Resources.OutputMixIcon";
            
            _typeNameTable[329] = "Obvoto.WaveLink.ViewModels.MixingTable.IMixingTableOutputMixViewModel";
            
            _typeNameTable[330] = "Obvoto.WaveLink.Views.Navigation.ObvotoDeviceAdvertisingControl";
            
            _typeNameTable[331] = "Microsoft.UI.Xaml.Media.ImageSource";
            
            _typeNameTable[332] = "Obvoto.WaveLink.Views.Navigation.NavigationItemTemplateSelectorInternal";
            
            _typeNameTable[333] = "Microsoft.UI.Xaml.Controls.NavigationViewItem";
            
            _typeNameTable[334] = "Microsoft.UI.Xaml.Controls.NavigationViewItemBase";
            
            _typeNameTable[335] = "Microsoft.UI.Xaml.Controls.InfoBadge";
            
            _typeNameTable[336] = "Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock";
            
            _typeNameTable[337] = "Microsoft.UI.Xaml.TextAlignment";
            
            _typeNameTable[338] = "Microsoft.UI.Xaml.Controls.NavigationViewItemHeader";
            
            _typeNameTable[339] = "Microsoft.UI.Xaml.Controls.NavigationViewItemSeparator";
            
            _typeNameTable[340] = "Microsoft.UI.Xaml.Controls.InfoBadgeTemplateSettings";
            
            _typeNameTable[341] = "Obvoto.WaveLink.Views.Navigation.NavigationPageAudioFlow";
            
            _typeNameTable[342] = "Obvoto.WaveLink.ViewModels.AudioFlow.AudioFlowViewModel";
            
            _typeNameTable[343] = "Obvoto.WaveLink.Views.Navigation.NavigationPageBrickedObvotoDevice";
            
            _typeNameTable[344] = "Obvoto.WaveLink.Views.Resources.SelfMonitoringControl";
            
            _typeNameTable[345] = "Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter";
            
            _typeNameTable[346] = "TimeSpan";
            
            _typeNameTable[347] = "Obvoto.WaveLink.Views.Navigation.NavigationPageObvotoDevice";
            
            _typeNameTable[348] = "Obvoto.WaveLink.Views.Navigation.NavigationPageObvotoDeviceWaveGo";
            
            _typeNameTable[349] = "Obvoto.WaveLink.Views.Resources.Properties.XLRProHeadphones1Control";
            
            _typeNameTable[350] = "Obvoto.WaveLink.ViewModels.ObvotoDevice.ObvotoDeviceXLRProViewModel";
            
            _typeNameTable[351] = "Obvoto.WaveLink.Views.Resources.Properties.XLRProHeadphones2Control";
            
            _typeNameTable[352] = "Obvoto.WaveLink.Views.Navigation.XLRProSubDeviceSection";
            
            _typeNameTable[353] = "Obvoto.WaveLink.ViewModels.ObvotoDevice.ObvotoDeviceXLRProSubDeviceViewMod" +
                "el";
            
            _typeNameTable[354] = "Obvoto.WaveLink.Views.Navigation.NavigationPageObvotoDeviceXLRPro";
            
            _typeNameTable[355] = "Obvoto.WaveLink.Views.Resources.Behaviors.HandCursorBehavior";
            
            _typeNameTable[356] = "Microsoft.Xaml.Interactivity.Behavior`1<Microsoft.UI.Xaml.FrameworkElement" +
                ">";
            
            _typeNameTable[357] = "Obvoto.WaveLink.Views.Navigation.NavigationPageObvotoDeviceXLRProLineInUSB" +
                "Aux";
            
            _typeNameTable[358] = "Obvoto.WaveLink.Views.Navigation.NavigationPageObvotoDeviceXLRProMic12";
            
            _typeNameTable[359] = "Microsoft.UI.Xaml.Controls.WebView2";
            
            _typeNameTable[360] = "Microsoft.Web.WebView2.Core.CoreWebView2";
            
            _typeNameTable[361] = "Obvoto.WaveLink.Views.Navigation.NavigationPageMarketplace";
            
            _typeNameTable[362] = "Obvoto.WaveLink.Views.Onboarding.MixingTable.OnboardingButton";
            
            _typeNameTable[363] = "Obvoto.WaveLink.ViewModels.Onboarding.MixingViewOnboardingViewModel";
            
            _typeNameTable[364] = "Obvoto.WaveLink.Views.Navigation.NavigationPageMixingTable";
            
            _typeNameTable[365] = "Obvoto.WaveLink.Views.Navigation.NavigationPageNoObvotoDeviceConnected";
            
            _typeNameTable[366] = "Obvoto.WaveLink.Views.Resources.HotkeyWarningSeverityConverter";
            
            _typeNameTable[367] = "Obvoto.WaveLink.Views.Resources.SecondsToolTipConverter";
            
            _typeNameTable[368] = "Obvoto.WaveLink.Views.Soundboard.EmojiPickerView";
            
            _typeNameTable[369] = "Microsoft.UI.Xaml.Controls.NumberBox";
            
            _typeNameTable[370] = "Microsoft.UI.Xaml.Controls.NumberBoxSpinButtonPlacementMode";
            
            _typeNameTable[371] = "Windows.Globalization.NumberFormatting.INumberFormatter2";
            
            _typeNameTable[372] = "Microsoft.UI.Xaml.Controls.Primitives.FlyoutBase";
            
            _typeNameTable[373] = "Microsoft.UI.Xaml.Media.SolidColorBrush";
            
            _typeNameTable[374] = "Microsoft.UI.Xaml.TextReadingOrder";
            
            _typeNameTable[375] = "Microsoft.UI.Xaml.Controls.NumberBoxValidationMode";
            
            _typeNameTable[376] = "Obvoto.WaveLink.Views.Soundboard.WaveformTrimEditor";
            
            _typeNameTable[377] = "System.Collections.Generic.IReadOnlyList`1<Single>";
            
            _typeNameTable[378] = "Obvoto.WaveLink.Views.Soundboard.SoundboardIntroDemo";
            
            _typeNameTable[379] = "Obvoto.WaveLink.Views.Resources.TileWrapLayout";
            
            _typeNameTable[380] = "Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard";
            
            _typeNameTable[381] = "Obvoto.WaveLink.ViewModels.Soundboard.SoundboardViewModel";
            
            _typeNameTable[382] = "Obvoto.WaveLink.Views.WaveCast.RemoteMainOutputDeviceView";
            
            _typeNameTable[383] = "Obvoto.WaveLink.ViewModels.WaveCast.RemoteMixerViewModel";
            
            _typeNameTable[384] = "Obvoto.WaveLink.Views.Navigation.NavigationPageWaveCastRemoteMixer";
            
            _typeNameTable[385] = "Obvoto.WaveLink.Views.Navigation.NavigationPageXLRProOnboardingDummy";
            
            _typeNameTable[386] = "Obvoto.WaveLink.Views.Notifications.ObsBreakingUpdateDialog";
            
            _typeNameTable[387] = "System.Nullable`1<Boolean>";
            
            _typeNameTable[388] = "Obvoto.WaveLink.Views.Notifications.ObsRestorePromptDialog";
            
            _typeNameTable[389] = "Obvoto.WaveLink.Views.Notifications.PluginScanNoResultsDialog";
            
            _typeNameTable[390] = "Obvoto.WaveLink.Views.Notifications.PluginScanProgressDialog";
            
            _typeNameTable[391] = "Obvoto.WaveLink.Views.Notifications.PluginScanProgressDialogViewModel";
            
            _typeNameTable[392] = "Obvoto.WaveLink.Views.Notifications.PluginScanResultDialog";
            
            _typeNameTable[393] = "Obvoto.WaveLink.AppLogic.Services.AudioPluginHost.PluginScanResult";
            
            _typeNameTable[394] = "System.Collections.Generic.List`1<String>";
            
            _typeNameTable[395] = "Obvoto.WaveLink.Views.Notifications.UnblockAllPluginsDialog";
            
            _typeNameTable[396] = "Obvoto.WaveLink.Views.Notifications.Vst2FolderCheckDialog";
            
            _typeNameTable[397] = "Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.HighlightToggleButton";
            
            _typeNameTable[398] = "Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer";
            
            _typeNameTable[399] = "Microsoft.UI.Xaml.Controls.IAnimatedVisualSource";
            
            _typeNameTable[400] = "Microsoft.UI.Xaml.Controls.PlayerAnimationOptimization";
            
            _typeNameTable[401] = "Microsoft.UI.Xaml.Media.Stretch";
            
            _typeNameTable[402] = "CommunityToolkit.WinUI.Lottie.LottieVisualSource";
            
            _typeNameTable[403] = "CommunityToolkit.WinUI.Lottie.LottieVisualOptions";
            
            _typeNameTable[404] = "Obvoto.WaveLink.Views.Onboarding.Device.LevelmeterScaleSegment2";
            
            _typeNameTable[405] = "Obvoto.WaveLink.Views.Onboarding.Device.LevelmeterScaleSegment3";
            
            _typeNameTable[406] = "Obvoto.WaveLink.Views.Resources.TransparentIconToggleButton";
            
            _typeNameTable[407] = "Obvoto.WaveLink.Views.Onboarding.Device.WizardAudioSampleControl";
            
            _typeNameTable[408] = "Obvoto.WaveLink.Views.Onboarding.Device.WizardMicHeadphonesConnectionContro" +
                "l";
            
            _typeNameTable[409] = "Obvoto.WaveLink.Views.Onboarding.Device.WizardPageBase";
            
            _typeNameTable[410] = "Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardContentPageBase";
            
            _typeNameTable[411] = "Obvoto.WaveLink.Views.Onboarding.Device.WizardPageAutoGain";
            
            _typeNameTable[412] = "Obvoto.BaseClasses.WinUI.Ui.Resources.IconGlyph";
            
            _typeNameTable[413] = "CommunityToolkit.WinUI.Effects";
            
            _typeNameTable[414] = "CommunityToolkit.WinUI.AttachedShadowBase";
            
            _typeNameTable[415] = "CommunityToolkit.WinUI.AttachedDropShadow";
            
            _typeNameTable[416] = "Obvoto.WaveLink.Views.Onboarding.Device.WizardPageConnectHeadphones";
            
            _typeNameTable[417] = "Obvoto.WaveLink.Views.Onboarding.Device.WizardPageConnectHeadphonesXLRPro";
            
            _typeNameTable[418] = "Obvoto.WaveLink.Views.Onboarding.Device.WizardPageConnectMicrophone";
            
            _typeNameTable[419] = "Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardSplitPageLayout";
            
            _typeNameTable[420] = "Obvoto.WaveLink.Views.Onboarding.Device.WizardPageElmetecVoxaraLighting";
            
            _typeNameTable[421] = "Obvoto.WaveLink.Views.Onboarding.Device.WizardPageGain";
            
            _typeNameTable[422] = "Obvoto.WaveLink.Views.Onboarding.Device.WizardPageHardwareControlsVoxara";
            
            _typeNameTable[423] = "Obvoto.WaveLink.Views.Onboarding.Device.WizardPageHardwareControlsWave1";
            
            _typeNameTable[424] = "Obvoto.WaveLink.Views.Onboarding.Device.WizardPageHardwareControlsWave3";
            
            _typeNameTable[425] = "Obvoto.WaveLink.Views.Onboarding.Device.WizardPageHardwareControlsWaveNeo";
            
            _typeNameTable[426] = "Obvoto.WaveLink.Views.Onboarding.Device.WizardPageHardwareControlsWaveXlr";
            
            _typeNameTable[427] = "Obvoto.WaveLink.Views.Onboarding.Device.WizardPageHardwareControlsWaveXlrM" +
                "k2";
            
            _typeNameTable[428] = "Obvoto.WaveLink.Views.Onboarding.Device.WizardPageHardwareControlsWaveXlrP" +
                "ro";
            
            _typeNameTable[429] = "Obvoto.WaveLink.Views.Onboarding.Device.WizardPageHardwareControlsXlrDock";
            
            _typeNameTable[430] = "Obvoto.WaveLink.Views.Onboarding.Device.WizardPageMonitoring";
            
            _typeNameTable[431] = "Obvoto.WaveLink.Views.Onboarding.Device.WizardPagePositionMicrophone";
            
            _typeNameTable[432] = "Obvoto.WaveLink.Views.Onboarding.Device.WizardPageVoiceMonitoringXLRPro";
            
            _typeNameTable[433] = "Obvoto.WaveLink.Views.Resources.MockAppQrCode";
            
            _typeNameTable[434] = "Obvoto.WaveLink.Views.Onboarding.Device.WizardPageWaveGoMobileApp";
            
            _typeNameTable[435] = "Byte";
            
            _typeNameTable[436] = "Obvoto.WaveLink.Views.Onboarding.MixingTable.OnboardingTemplate";
            
            _typeNameTable[437] = "Obvoto.WaveLink.Views.Onboarding.MixingTable.OnboardingContentPage";
            
            _typeNameTable[438] = "Obvoto.WaveLink.ViewModels.Onboarding.TutorialContentViewModel";
            
            _typeNameTable[439] = "Microsoft.UI.Xaml.Controls.PipsPager";
            
            _typeNameTable[440] = "Microsoft.UI.Xaml.Controls.PipsPagerButtonVisibility";
            
            _typeNameTable[441] = "Microsoft.UI.Xaml.Controls.PipsPagerTemplateSettings";
            
            _typeNameTable[442] = "Microsoft.UI.Xaml.Controls.PipsPagerWrapMode";
            
            _typeNameTable[443] = "Obvoto.WaveLink.Views.Onboarding.MixingTable.OnboardingPage";
            
            _typeNameTable[444] = "Obvoto.WaveLink.Views.Resources.AddButton";
            
            _typeNameTable[445] = "Microsoft.UI.Xaml.Controls.AppBarButton";
            
            _typeNameTable[446] = "Obvoto.WaveLink.Views.Resources.AudioEffects.BlockedPluginItemControl";
            
            _typeNameTable[447] = "Obvoto.WaveLink.Views.Resources.Converters.StackMultiItemSizeConverter";
            
            _typeNameTable[448] = "Obvoto.WaveLink.Views.Resources.FxControls.FxBadges";
            
            _typeNameTable[449] = "Obvoto.WaveLink.Views.Resources.Converters.NormalizedToRatioStringConverter";
            
            _typeNameTable[450] = "Microsoft.UI.Xaml.GridLength";
            
            _typeNameTable[451] = "Microsoft.UI.Xaml.GridUnitType";
            
            _typeNameTable[452] = "Microsoft.UI.Xaml.Controls.MenuFlyoutItem";
            
            _typeNameTable[453] = "Microsoft.UI.Xaml.Controls.TabViewItem";
            
            _typeNameTable[454] = "Microsoft.UI.Xaml.Controls.TabViewItemTemplateSettings";
            
            _typeNameTable[455] = "CommunityToolkit.WinUI.Animations.ImplicitAnimationSet";
            
            _typeNameTable[456] = "Obvoto.BaseClasses.WinUI.Ui.Resources.ResourcesServices";
            
            _typeNameTable[457] = "CommunityToolkit.WinUI.Animations.OpacityAnimation";
            
            _typeNameTable[458] = "CommunityToolkit.WinUI.Animations.ImplicitAnimation`2<System.Nullable`1<Dou" +
                "ble>, Double>";
            
            _typeNameTable[459] = "CommunityToolkit.WinUI.Animations.Animation`2<System.Nullable`1<Double>, Do" +
                "uble>";
            
            _typeNameTable[460] = "CommunityToolkit.WinUI.Animations.Animation";
            
            _typeNameTable[461] = "System.Collections.Generic.IList`1<CommunityToolkit.WinUI.Animations.IKeyFr" +
                "ame`1<Double>>";
            
            _typeNameTable[462] = "CommunityToolkit.WinUI.Animations.IKeyFrame`1<Double>";
            
            _typeNameTable[463] = "System.Nullable`1<Microsoft.UI.Xaml.Media.Animation.EasingMode>";
            
            _typeNameTable[464] = "Microsoft.UI.Xaml.Media.Animation.EasingMode";
            
            _typeNameTable[465] = "System.Nullable`1<Double>";
            
            _typeNameTable[466] = "System.Nullable`1<TimeSpan>";
            
            _typeNameTable[467] = "System.Nullable`1<CommunityToolkit.WinUI.Animations.EasingType>";
            
            _typeNameTable[468] = "CommunityToolkit.WinUI.Animations.EasingType";
            
            _typeNameTable[469] = "CommunityToolkit.WinUI.Animations.RepeatOption";
            
            _typeNameTable[470] = "Microsoft.UI.Composition.AnimationDelayBehavior";
            
            _typeNameTable[471] = "CommunityToolkit.WinUI.Animations.TranslationAnimation";
            
            _typeNameTable[472] = "CommunityToolkit.WinUI.Animations.ImplicitAnimation`2<String, System.Numeri" +
                "cs.Vector3>";
            
            _typeNameTable[473] = "CommunityToolkit.WinUI.Animations.Animation`2<String, System.Numerics.Vecto" +
                "r3>";
            
            _typeNameTable[474] = "System.Collections.Generic.IList`1<CommunityToolkit.WinUI.Animations.IKeyFr" +
                "ame`1<System.Numerics.Vector3>>";
            
            _typeNameTable[475] = "CommunityToolkit.WinUI.Animations.IKeyFrame`1<System.Numerics.Vector3>";
            
            _typeNameTable[476] = "CommunityToolkit.WinUI.Animations.OffsetAnimation";
            
            _typeNameTable[477] = "Microsoft.UI.Xaml.CornerRadius";
            
            _typeNameTable[478] = "CommunityToolkit.WinUI.Animations.Implicit";
            
            _typeNameTable[479] = "Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem";
            
            _typeNameTable[480] = "Microsoft.UI.Xaml.Controls.MenuFlyoutSubItem";
            
            _typeNameTable[481] = "Obvoto.WaveLink.Views.ServiceCheck.WavelinkSEServiceNotRunningDialog";
            
            _typeNameTable[482] = "Obvoto.BaseClasses.WinUI.Ui.Resources.Views.SettingsView";
            
            _typeNameTable[483] = "Obvoto.WaveLink.Views.Settings.AudioDevicesSettingsView";
            
            _typeNameTable[484] = "Obvoto.WaveLink.ViewModels.Devices.DeviceListViewModel";
            
            _typeNameTable[485] = "CommunityToolkit.Mvvm.Input.IRelayCommand";
            
            _typeNameTable[486] = "Obvoto.WaveLink.Views.Settings.AudioEffectsSettingsView";
            
            _typeNameTable[487] = "Obvoto.WaveLink.Views.Settings.BackupRestoreConfirmDialog";
            
            _typeNameTable[488] = "Obvoto.WaveLink.Views.Settings.BackupRestoreSettingsView";
            
            _typeNameTable[489] = "Obvoto.WaveLink.Views.Settings.DuckingSettingsView";
            
            _typeNameTable[490] = "Obvoto.WaveLink.Views.Settings.ObsSettingsView";
            
            _typeNameTable[491] = "Obvoto.WaveLink.Views.Settings.PreferredInputOutputDeviceControl";
            
            _typeNameTable[492] = "Obvoto.WaveLink.Views.Settings.PresentationModeOptionTemplateSelector";
            
            _typeNameTable[493] = "Obvoto.WaveLink.Views.Settings.PresentationModeSettingsView";
            
            _typeNameTable[494] = "Obvoto.WaveLink.UI.SliderTooltipConverter";
            
            _typeNameTable[495] = "Obvoto.WaveLink.UI.PeerTrustStateToIndexConverter";
            
            _typeNameTable[496] = "Obvoto.WaveLink.UI.WaveCastSectionedTemplateSelector";
            
            _typeNameTable[497] = "Obvoto.WaveLink.UI.WaveCastComboBoxItemContainerStyleSelector";
            
            _typeNameTable[498] = "Obvoto.BaseClasses.WinUI.Ui.Templates.ComboBoxItemTemplateSelector";
            
            _typeNameTable[499] = "Obvoto.WaveLink.Views.Settings.WaveCastSettingsView";
            
            _typeNameTable[500] = "Obvoto.WaveLink.Views.Soundboard.ImageCropView";
            
            _typeNameTable[501] = "Obvoto.WaveLink.AppLogic.Models.Soundboard.CropSquare";
            
            _typeNameTable[502] = "Obvoto.WaveLink.Views.Soundboard.SoundboardArtworkButton";
            
            _typeNameTable[503] = "Obvoto.WaveLink.Views.Soundboard.SoundboardDeleteSoundsDialog";
            
            _typeNameTable[504] = "Obvoto.WaveLink.Views.Soundboard.SoundboardHotkeyInUseDialog";
            
            _typeNameTable[505] = "Obvoto.WaveLink.Views.Soundboard.SoundboardImageCropDialog";
            
            _typeNameTable[506] = "Obvoto.WaveLink.Views.Soundboard.SoundboardImportDialog";
            
            _typeNameTable[507] = "Obvoto.WaveLink.Views.Soundboard.SoundboardStreamDeckDemo";
            
            _typeNameTable[508] = "Obvoto.WaveLink.Views.Soundboard.SoundboardStreamDeckAnnouncementDialog";
            
            _typeNameTable[509] = "Obvoto.WaveLink.Views.WaveCast.RemoteObvotoDeviceAudioEffects";
            
            _typeNameTable[510] = "Obvoto.WaveLink.ViewModels.WaveCast.RemoteChannelEffectsViewModel";
            
            _typeNameTable[511] = "Obvoto.WaveLink.Views.WaveCast.RemoteChannelEffectsPanel";
            
            _typeNameTable[512] = "Obvoto.WaveLink.ViewModels.WaveCast.RemoteMixerChannelViewModel";
            
            _typeNameTable[513] = "Obvoto.WaveLink.Views.WaveCast.WaveCastChannelPickerFlyout";
            
            _typeNameTable[514] = "Microsoft.UI.Xaml.Controls.Flyout";
            
            _typeNameTable[515] = "System.Collections.Generic.IEnumerable`1<Obvoto.WaveLink.ViewModels.WaveCas" +
                "t.WaveCastChannelPickerItem>";
            
            _typeNameTable[516] = "Obvoto.WaveLink.Views.WaveCast.WaveCastConnectedPeerRowView";
            
            _typeNameTable[517] = "Obvoto.WaveLink.ViewModels.WaveCast.WaveCastConnectionViewModel";
            
            _typeNameTable[518] = "Obvoto.WaveLink.Views.WaveCast.WaveCastFirstConnectionDialog";
            
            _typeNameTable[519] = "Obvoto.WaveLink.Views.WaveCast.WaveCastFirstConnectionChoice";
            
            _typeNameTable[520] = "Obvoto.WaveLink.UI.WaveCastLicenseStateToErrorMessageConverter";
            
            _typeNameTable[521] = "Obvoto.WaveLink.Views.WaveCast.WaveCastLicenseButton";
            
            _typeNameTable[522] = "Obvoto.WaveLink.ViewModels.WaveCast.WaveCastLicensingViewModel";
            
            _typeNameTable[523] = "Obvoto.WaveLink.ViewModels.WaveCast.WaveCastStartupErrorViewModel";
            
            _typeNameTable[524] = "Obvoto.WaveLink.Views.WaveCast.WaveCastLocationAccessDialog";
            
            _typeNameTable[525] = "Obvoto.WaveLink.Views.Resources.NavigationViewItemSelectionIndicator";
            
            _typeNameTable[526] = "Obvoto.WaveLink.Views.WaveCast.WaveCastNavigationTemplates";
            
            _typeNameTable[527] = "Obvoto.WaveLink.Views.WaveCast.WaveCastOnboardingDialog";
            
            _typeNameTable[528] = "Obvoto.WaveLink.Views.WaveCast.WaveCastRoutingConflictDialog";
            
            _typeNameTable[529] = "Obvoto.WaveLink.ViewModels.WaveCast.WaveCastRoutingConflictViewModel";
            
            _typeNameTable[530] = "Microsoft.UI.Xaml.Controls.TreeViewNode";
            
            _typeNameTable[531] = "System.Collections.Generic.IList`1<Microsoft.UI.Xaml.Controls.TreeViewNode>";
            
            _typeTable = new global::System.Type[532];
            
            _typeTable[0] = typeof(global::Obvoto.BaseClasses.WinUI.ApplicationBase);
            
            _typeTable[1] = typeof(global::Microsoft.UI.Xaml.Application);
            
            _typeTable[2] = typeof(global::Microsoft.Extensions.DependencyInjection.ServiceProvider);
            
            _typeTable[3] = typeof(object);
            
            _typeTable[4] = typeof(global::System.Collections.Generic.IReadOnlyList<global::Obvoto.BaseClasses.WinUI.IWindowBase>);
            
            _typeTable[5] = typeof(global::Obvoto.BaseClasses.WinUI.IWindowBase);
            
            _typeTable[6] = typeof(global::Obvoto.WaveLink.Views.Resources.MixingTableResources);
            
            _typeTable[7] = typeof(global::Microsoft.UI.Xaml.ResourceDictionary);
            
            _typeTable[8] = typeof(global::Obvoto.WaveLink.Views.Navigation.NavigationItemTemplateSelector);
            
            _typeTable[9] = typeof(global::Obvoto.BaseClasses.WinUI.WindowBase);
            
            _typeTable[10] = typeof(global::Microsoft.UI.Xaml.Window);
            
            _typeTable[11] = typeof(global::Obvoto.BaseClasses.WinUI.Theme.WindowThemeManager);
            
            _typeTable[12] = typeof(global::System.Nullable<global::Windows.Graphics.SizeInt32>);
            
            _typeTable[13] = typeof(global::System.ValueType);
            
            _typeTable[14] = typeof(global::Windows.Graphics.SizeInt32);
            
            _typeTable[15] = typeof(string);
            
            _typeTable[16] = typeof(bool);
            
            _typeTable[17] = typeof(double);
            
            _typeTable[18] = typeof(global::Windows.Win32.Foundation.HWND);
            
            _typeTable[19] = typeof(global::Microsoft.UI.Xaml.XamlRoot);
            
            _typeTable[20] = typeof(global::Microsoft.UI.Windowing.AppWindowPresenterKind);
            
            _typeTable[21] = typeof(global::System.Enum);
            
            _typeTable[22] = typeof(global::Microsoft.UI.Xaml.Media.MicaBackdrop);
            
            _typeTable[23] = typeof(global::Microsoft.UI.Xaml.Media.SystemBackdrop);
            
            _typeTable[24] = typeof(global::Microsoft.UI.Composition.SystemBackdrops.MicaKind);
            
            _typeTable[25] = typeof(global::Obvoto.WaveLink.Views.MixingTable.CompactMixesPage);
            
            _typeTable[26] = typeof(global::Obvoto.WaveLink.Views.TopBar.PageWithTopBar);
            
            _typeTable[27] = typeof(global::Microsoft.UI.Xaml.Controls.Page);
            
            _typeTable[28] = typeof(global::Microsoft.UI.Xaml.Controls.UserControl);
            
            _typeTable[29] = typeof(global::Obvoto.WaveLink.ViewModels.MixingTable.MixingTableViewModel);
            
            _typeTable[30] = typeof(global::CommunityToolkit.Mvvm.ComponentModel.ObservableObject);
            
            _typeTable[31] = typeof(global::Obvoto.WaveLink.Views.MixingTable.CompactMixSelector);
            
            _typeTable[32] = typeof(global::System.Collections.ObjectModel.ObservableCollection<object>);
            
            _typeTable[33] = typeof(global::System.Collections.ObjectModel.Collection<object>);
            
            _typeTable[34] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.WaveLink.Views.MixingTable.CompactMixSelector>);
            
            _typeTable[35] = typeof(global::System.Collections.ObjectModel.Collection<global::Obvoto.WaveLink.Views.MixingTable.CompactMixSelector>);
            
            _typeTable[36] = typeof(global::Obvoto.WaveLink.ViewModels.MixingTable.MixingTableOutputMixViewModel);
            
            _typeTable[37] = typeof(global::Microsoft.UI.Xaml.FrameworkElement);
            
            _typeTable[38] = typeof(global::System.Collections.Generic.IReadOnlyList<global::Microsoft.UI.Xaml.FrameworkElement>);
            
            _typeTable[39] = typeof(global::Microsoft.UI.Xaml.Controls.ColumnDefinition);
            
            _typeTable[40] = typeof(global::Microsoft.UI.Windowing.TitleBarHeightOption);
            
            _typeTable[41] = typeof(global::Obvoto.WaveLink.Views.LoadingContent);
            
            _typeTable[42] = typeof(global::Obvoto.WaveLink.CompactMixesWindow);
            
            _typeTable[43] = typeof(global::Obvoto.WaveLink.Views.MixingTable.HorizontalCompactMixesPage);
            
            _typeTable[44] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.WaveLink.Views.MixingTable.HorizontalChannelStripData>);
            
            _typeTable[45] = typeof(global::System.Collections.ObjectModel.Collection<global::Obvoto.WaveLink.Views.MixingTable.HorizontalChannelStripData>);
            
            _typeTable[46] = typeof(global::Obvoto.WaveLink.Views.MixingTable.HorizontalChannelStripData);
            
            _typeTable[47] = typeof(global::Obvoto.WaveLink.ViewModels.MixingTable.MixingTableInputChannelViewModel);
            
            _typeTable[48] = typeof(global::Obvoto.WaveLink.ViewModels.MixingTable.MixingTableElementViewModel);
            
            _typeTable[49] = typeof(global::Obvoto.WaveLink.HorizontalCompactWindow);
            
            _typeTable[50] = typeof(global::Obvoto.WaveLink.MainWindow);
            
            _typeTable[51] = typeof(global::Windows.Graphics.PointInt32);
            
            _typeTable[52] = typeof(global::Obvoto.WaveLink.UI.NetworkAdapterToIconConverter);
            
            _typeTable[53] = typeof(global::Obvoto.WaveLink.UI.DiscoveredPeerToIconGlyphConverter);
            
            _typeTable[54] = typeof(global::Obvoto.WaveLink.UI.DiscoveredPeerToOpacityConverter);
            
            _typeTable[55] = typeof(global::Obvoto.WaveLink.UI.EmptyStringToCollapsedConverter);
            
            _typeTable[56] = typeof(global::Obvoto.WaveLink.UI.WaveCastComboBoxTemplates);
            
            _typeTable[57] = typeof(global::Obvoto.BaseClasses.WinUI.Ui.Controls.TruncatedTextBlock);
            
            _typeTable[58] = typeof(global::Microsoft.UI.Xaml.Controls.TextBlock);
            
            _typeTable[59] = typeof(global::Obvoto.BaseClasses.WinUI.Localization.LocalizedString);
            
            _typeTable[60] = typeof(global::Microsoft.UI.Xaml.Markup.MarkupExtension);
            
            _typeTable[61] = typeof(global::Microsoft.UI.Xaml.Controls.DropDownButton);
            
            _typeTable[62] = typeof(global::Microsoft.UI.Xaml.Controls.Button);
            
            _typeTable[63] = typeof(global::Microsoft.UI.Xaml.Controls.ContentControl);
            
            _typeTable[64] = typeof(global::Obvoto.WaveLink.Views.AudioDevices.MainOutputDeviceView);
            
            _typeTable[65] = typeof(global::Obvoto.WaveLink.ViewModels.AudioDevices.MainOutputDeviceViewModel);
            
            _typeTable[66] = typeof(global::Obvoto.WaveLink.Views.Resources.Properties.PropertyBaseControl);
            
            _typeTable[67] = typeof(global::Obvoto.BaseClasses.WinUI.Ui.Resources.MuteToggleButtonHelper);
            
            _typeTable[68] = typeof(global::Microsoft.UI.Xaml.DependencyObject);
            
            _typeTable[69] = typeof(global::Obvoto.WaveLink.Views.AudioDevices.OutputDeviceItem);
            
            _typeTable[70] = typeof(global::Obvoto.WaveLink.ViewModels.MixingTable.IOutputDeviceRowViewModel);
            
            _typeTable[71] = typeof(global::System.Windows.Input.ICommand);
            
            _typeTable[72] = typeof(global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx);
            
            _typeTable[73] = typeof(global::Microsoft.UI.Xaml.Controls.ContentDialog);
            
            _typeTable[74] = typeof(global::Microsoft.UI.Xaml.Visibility);
            
            _typeTable[75] = typeof(global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogExSize);
            
            _typeTable[76] = typeof(global::Obvoto.BaseClasses.WinUI.Ui.Resources.IconType);
            
            _typeTable[77] = typeof(global::CommunityToolkit.Mvvm.Input.RelayCommand);
            
            _typeTable[78] = typeof(global::Obvoto.WaveLink.Views.Resources.InfoButton);
            
            _typeTable[79] = typeof(global::Obvoto.WaveLink.Views.Resources.InfoButtonSize);
            
            _typeTable[80] = typeof(global::Microsoft.Xaml.Interactivity.Interaction);
            
            _typeTable[81] = typeof(global::Microsoft.Xaml.Interactivity.BehaviorCollection);
            
            _typeTable[82] = typeof(global::Microsoft.UI.Xaml.DependencyObjectCollection);
            
            _typeTable[83] = typeof(global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.TrimmedTextToolTipBehavior);
            
            _typeTable[84] = typeof(global::Microsoft.Xaml.Interactivity.Behavior<global::Microsoft.UI.Xaml.Controls.TextBlock>);
            
            _typeTable[85] = typeof(global::Microsoft.Xaml.Interactivity.Behavior);
            
            _typeTable[86] = typeof(global::Obvoto.WaveLink.Views.AudioDevices.OutputDevicePriorityDialog);
            
            _typeTable[87] = typeof(global::Obvoto.WaveLink.Views.AudioDevices.WaveCastOutputItem);
            
            _typeTable[88] = typeof(global::Obvoto.WaveLink.ViewModels.MixingTable.WaveCastOutputRowViewModel);
            
            _typeTable[89] = typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDevicePageResources);
            
            _typeTable[90] = typeof(global::Obvoto.WaveLink.Views.Resources.ListViewItemEx);
            
            _typeTable[91] = typeof(global::Microsoft.UI.Xaml.Controls.ListViewItem);
            
            _typeTable[92] = typeof(global::Microsoft.UI.Xaml.Controls.TeachingTip);
            
            _typeTable[93] = typeof(global::Microsoft.UI.Xaml.Style);
            
            _typeTable[94] = typeof(global::Microsoft.UI.Xaml.UIElement);
            
            _typeTable[95] = typeof(global::Microsoft.UI.Xaml.Controls.TeachingTipHeroContentPlacementMode);
            
            _typeTable[96] = typeof(global::Microsoft.UI.Xaml.Controls.IconSource);
            
            _typeTable[97] = typeof(global::Microsoft.UI.Xaml.Thickness);
            
            _typeTable[98] = typeof(global::Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode);
            
            _typeTable[99] = typeof(global::Microsoft.UI.Xaml.Controls.TeachingTipTailVisibility);
            
            _typeTable[100] = typeof(global::Microsoft.UI.Xaml.Controls.TeachingTipTemplateSettings);
            
            _typeTable[101] = typeof(global::Obvoto.WaveLink.Views.Resources.IconAndTextButton);
            
            _typeTable[102] = typeof(global::Obvoto.WaveLink.Views.Resources.HorizontalIconAlignment);
            
            _typeTable[103] = typeof(global::Microsoft.UI.Xaml.Controls.Expander);
            
            _typeTable[104] = typeof(global::Microsoft.UI.Xaml.Controls.ExpandDirection);
            
            _typeTable[105] = typeof(global::Microsoft.UI.Xaml.DataTemplate);
            
            _typeTable[106] = typeof(global::Microsoft.UI.Xaml.Controls.DataTemplateSelector);
            
            _typeTable[107] = typeof(global::Microsoft.UI.Xaml.Controls.ExpanderTemplateSettings);
            
            _typeTable[108] = typeof(global::Obvoto.WaveLink.Views.Resources.AudioEffects.AudioEffectControl);
            
            _typeTable[109] = typeof(global::Microsoft.UI.Xaml.Controls.ProgressBar);
            
            _typeTable[110] = typeof(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase);
            
            _typeTable[111] = typeof(global::Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings);
            
            _typeTable[112] = typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceAudioEffectSliderControl);
            
            _typeTable[113] = typeof(global::Microsoft.UI.Xaml.Controls.ToggleSwitch);
            
            _typeTable[114] = typeof(global::Obvoto.BaseClasses.WinUI.Ui.Resources.SvgImageSourceEx);
            
            _typeTable[115] = typeof(global::Microsoft.UI.Xaml.Media.Imaging.SvgImageSource);
            
            _typeTable[116] = typeof(global::System.Uri);
            
            _typeTable[117] = typeof(global::Microsoft.UI.Xaml.ElementTheme);
            
            _typeTable[118] = typeof(global::Obvoto.WaveLink.Views.AudioEffects.AudioEffectsList);
            
            _typeTable[119] = typeof(global::Obvoto.WaveLink.ViewModels.AudioEffectListViewModel);
            
            _typeTable[120] = typeof(global::Obvoto.WaveLink.Views.Resources.GrayscaleHelper);
            
            _typeTable[121] = typeof(global::Obvoto.WaveLink.Views.Resources.InputChannelIcon);
            
            _typeTable[122] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription>);
            
            _typeTable[123] = typeof(global::System.Collections.ObjectModel.Collection<global::Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription>);
            
            _typeTable[124] = typeof(global::Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription);
            
            _typeTable[125] = typeof(global::Obvoto.BaseClasses.WinUI.DataTypes.IAsyncImageSource);
            
            _typeTable[126] = typeof(global::Obvoto.WaveLink.ViewModels.MixingTable.InputGroupType);
            
            _typeTable[127] = typeof(global::System.Guid);
            
            _typeTable[128] = typeof(global::Obvoto.WaveLink.ViewModels.MixingTable.InputPresence);
            
            _typeTable[129] = typeof(global::Obvoto.WaveLink.DataTypes.StackSize);
            
            _typeTable[130] = typeof(global::Obvoto.WaveLink.Views.AudioFlow.AudioFlowNodeCard);
            
            _typeTable[131] = typeof(global::Obvoto.WaveLink.ViewModels.AudioFlow.AudioFlowNodeViewModel);
            
            _typeTable[132] = typeof(global::Obvoto.WaveLink.Views.TopBar.MainWindowTopBar);
            
            _typeTable[133] = typeof(global::Obvoto.WaveLink.Views.Resources.AdminButton);
            
            _typeTable[134] = typeof(global::Obvoto.WaveLink.Views.DriverAndPermissions.DriverAndPermissionsView);
            
            _typeTable[135] = typeof(global::Microsoft.UI.Xaml.Controls.InfoBar);
            
            _typeTable[136] = typeof(global::Microsoft.UI.Xaml.Controls.Control);
            
            _typeTable[137] = typeof(global::Microsoft.UI.Xaml.Controls.InfoBarSeverity);
            
            _typeTable[138] = typeof(global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase);
            
            _typeTable[139] = typeof(global::Microsoft.UI.Xaml.Controls.InfoBarTemplateSettings);
            
            _typeTable[140] = typeof(global::Microsoft.UI.Xaml.Controls.ProgressRing);
            
            _typeTable[141] = typeof(global::Microsoft.UI.Xaml.Controls.ProgressRingTemplateSettings);
            
            _typeTable[142] = typeof(global::Obvoto.WaveLink.Views.DriverAndPermissions.DriverMissingOrUpdateAvailableView);
            
            _typeTable[143] = typeof(global::Obvoto.WaveLink.Views.Resources.ColorButton);
            
            _typeTable[144] = typeof(global::Windows.UI.Color);
            
            _typeTable[145] = typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.ColorSelectionControl);
            
            _typeTable[146] = typeof(global::Microsoft.UI.Xaml.Controls.ScrollView);
            
            _typeTable[147] = typeof(global::Microsoft.UI.Xaml.Controls.ScrollingScrollMode);
            
            _typeTable[148] = typeof(global::Microsoft.UI.Xaml.Controls.ScrollingContentOrientation);
            
            _typeTable[149] = typeof(global::Microsoft.UI.Composition.CompositionPropertySet);
            
            _typeTable[150] = typeof(global::Microsoft.UI.Composition.CompositionObject);
            
            _typeTable[151] = typeof(global::Microsoft.UI.Xaml.Controls.ScrollingScrollBarVisibility);
            
            _typeTable[152] = typeof(global::Microsoft.UI.Xaml.Controls.ScrollingChainMode);
            
            _typeTable[153] = typeof(global::Microsoft.UI.Xaml.Controls.ScrollingRailMode);
            
            _typeTable[154] = typeof(global::Microsoft.UI.Xaml.Controls.ScrollingInputKinds);
            
            _typeTable[155] = typeof(global::Microsoft.UI.Xaml.Controls.Primitives.ScrollPresenter);
            
            _typeTable[156] = typeof(global::Microsoft.UI.Xaml.Controls.ScrollingInteractionState);
            
            _typeTable[157] = typeof(float);
            
            _typeTable[158] = typeof(global::Microsoft.UI.Xaml.Controls.ScrollingZoomMode);
            
            _typeTable[159] = typeof(global::Obvoto.BaseClasses.WinUI.Ui.Resources.CustomThicknessResource);
            
            _typeTable[160] = typeof(global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx);
            
            _typeTable[161] = typeof(global::Microsoft.UI.Xaml.Controls.ComboBox);
            
            _typeTable[162] = typeof(global::Microsoft.UI.Xaml.Controls.ItemsControl);
            
            _typeTable[163] = typeof(global::System.Func<global::Microsoft.UI.Xaml.Controls.ComboBoxItem, string>);
            
            _typeTable[164] = typeof(global::System.MulticastDelegate);
            
            _typeTable[165] = typeof(global::System.Delegate);
            
            _typeTable[166] = typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceLowcutXlrControl);
            
            _typeTable[167] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.WaveLink.ViewModels.ObvotoDevice.LowcutXlrValues>>);
            
            _typeTable[168] = typeof(global::System.Collections.ObjectModel.Collection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.WaveLink.ViewModels.ObvotoDevice.LowcutXlrValues>>);
            
            _typeTable[169] = typeof(global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.WaveLink.ViewModels.ObvotoDevice.LowcutXlrValues>);
            
            _typeTable[170] = typeof(global::Obvoto.WaveLink.ViewModels.ObvotoDevice.LowcutXlrValues);
            
            _typeTable[171] = typeof(global::Obvoto.WaveLink.Views.Resources.Properties.ToggleSwitchPropertyControl);
            
            _typeTable[172] = typeof(global::CommunityToolkit.WinUI.IsEqualStateTrigger);
            
            _typeTable[173] = typeof(global::Microsoft.UI.Xaml.StateTriggerBase);
            
            _typeTable[174] = typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceAudioEffects);
            
            _typeTable[175] = typeof(global::Obvoto.WaveLink.AppLogic.Models.WaveDeviceType);
            
            _typeTable[176] = typeof(global::System.Collections.Generic.IReadOnlyList<global::Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix.IAudioMixModel>);
            
            _typeTable[177] = typeof(global::Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix.IAudioMixModel);
            
            _typeTable[178] = typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDevicePropertyBaseControl);
            
            _typeTable[179] = typeof(global::Obvoto.WaveLink.ViewModels.ObvotoDevice.ObvotoDeviceViewModel);
            
            _typeTable[180] = typeof(global::Obvoto.BaseClasses.WinUI.ViewModels.DeviceViewModel);
            
            _typeTable[181] = typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceAudioEffectsWrapper);
            
            _typeTable[182] = typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDevicePropertyCheckboxControl);
            
            _typeTable[183] = typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceClipguardAndIndicatorControl);
            
            _typeTable[184] = typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDevicePropertyComboboxControl);
            
            _typeTable[185] = typeof(global::Obvoto.WaveLink.Views.Resources.Behaviors.TextBoxUpdateOnEnterBehavior);
            
            _typeTable[186] = typeof(global::Microsoft.Xaml.Interactivity.Behavior<global::Microsoft.UI.Xaml.Controls.TextBox>);
            
            _typeTable[187] = typeof(global::Microsoft.UI.Xaml.Controls.TextBox);
            
            _typeTable[188] = typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceGeneralSectionControl);
            
            _typeTable[189] = typeof(global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx);
            
            _typeTable[190] = typeof(global::CommunityToolkit.WinUI.Controls.Segmented);
            
            _typeTable[191] = typeof(global::Microsoft.UI.Xaml.Controls.ListViewBase);
            
            _typeTable[192] = typeof(global::Microsoft.UI.Xaml.Data.IValueConverter);
            
            _typeTable[193] = typeof(global::CommunityToolkit.WinUI.Controls.SegmentedItem);
            
            _typeTable[194] = typeof(global::Microsoft.UI.Xaml.Controls.IconElement);
            
            _typeTable[195] = typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDevicePropertySliderControl);
            
            _typeTable[196] = typeof(global::Microsoft.UI.Xaml.Controls.Primitives.TickPlacement);
            
            _typeTable[197] = typeof(global::Microsoft.UI.Xaml.Controls.Primitives.SliderSnapsTo);
            
            _typeTable[198] = typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDevicePropertiesInputGainControl);
            
            _typeTable[199] = typeof(global::System.Collections.Generic.IReadOnlyList<global::System.ValueTuple<double, double>>);
            
            _typeTable[200] = typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDevicePropertyVolumeControl);
            
            _typeTable[201] = typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting.LightingEffectControlBase);
            
            _typeTable[202] = typeof(global::Obvoto.WaveLink.ViewModels.ObvotoDevice.ObvotoDeviceLightingPropertiesViewModel);
            
            _typeTable[203] = typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting.LightingSegmentedControl);
            
            _typeTable[204] = typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting.ColorPulseEffectControl);
            
            _typeTable[205] = typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting.ColorShiftEffectControl);
            
            _typeTable[206] = typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting.LightingEffectToggleButton);
            
            _typeTable[207] = typeof(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton);
            
            _typeTable[208] = typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting.ElmetecVoxaraLightingEffectSelectionControl);
            
            _typeTable[209] = typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting.HorizonEffectControl);
            
            _typeTable[210] = typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting.WatercolorEffectControl);
            
            _typeTable[211] = typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting.RainbowEffectControl);
            
            _typeTable[212] = typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting.StaticEffectControl);
            
            _typeTable[213] = typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting.ElmetecVoxaraLightingTab);
            
            _typeTable[214] = typeof(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand);
            
            _typeTable[215] = typeof(global::Microsoft.UI.Xaml.Controls.ListBoxItem);
            
            _typeTable[216] = typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.SampleRecorder.SampleBar);
            
            _typeTable[217] = typeof(global::Obvoto.WaveLink.Views.Resources.IconAndTextToggleButton);
            
            _typeTable[218] = typeof(global::Obvoto.WaveLink.Views.Resources.IconToggleButton);
            
            _typeTable[219] = typeof(global::Microsoft.UI.Xaml.Controls.AppBarToggleButton);
            
            _typeTable[220] = typeof(global::Microsoft.UI.Xaml.Controls.ItemsRepeater);
            
            _typeTable[221] = typeof(global::Microsoft.UI.Xaml.Controls.Layout);
            
            _typeTable[222] = typeof(global::Microsoft.UI.Xaml.Media.Brush);
            
            _typeTable[223] = typeof(global::Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider);
            
            _typeTable[224] = typeof(global::Microsoft.UI.Xaml.Controls.ItemsSourceView);
            
            _typeTable[225] = typeof(global::Microsoft.UI.Xaml.Controls.StackLayout);
            
            _typeTable[226] = typeof(global::Microsoft.UI.Xaml.Controls.VirtualizingLayout);
            
            _typeTable[227] = typeof(global::Microsoft.UI.Xaml.Controls.Orientation);
            
            _typeTable[228] = typeof(global::Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation);
            
            _typeTable[229] = typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.SampleRecorder.SampleRecorder);
            
            _typeTable[230] = typeof(global::Obvoto.WaveLink.ViewModels.SampleRecorder.SampleRecorderViewModel);
            
            _typeTable[231] = typeof(global::Obvoto.WaveLink.Views.HWSWMixerTransition.XLRProAdjustMixerConfigDialog);
            
            _typeTable[232] = typeof(global::Obvoto.WaveLink.Views.HWSWMixerTransition.XLRProApplyingConfigDialog);
            
            _typeTable[233] = typeof(global::Obvoto.WaveLink.Views.HWSWMixerTransition.XLRProConfirmChannelSelectionDialog);
            
            _typeTable[234] = typeof(global::Obvoto.WaveLink.Views.HWSWMixerTransition.XLRProInitializingDialog);
            
            _typeTable[235] = typeof(global::Obvoto.WaveLink.Views.HWSWMixerTransition.XLRProSelectChannelsDialog);
            
            _typeTable[236] = typeof(global::Obvoto.WaveLink.ViewModels.HWSWMixerTransition.XLRProSelectChannelsViewModel);
            
            _typeTable[237] = typeof(global::Obvoto.WaveLink.Views.HWSWMixerTransition.XLRProSwitchingToSoftwareDialog);
            
            _typeTable[238] = typeof(global::Obvoto.WaveLink.Views.LoadingView);
            
            _typeTable[239] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationView);
            
            _typeTable[240] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible);
            
            _typeTable[241] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode);
            
            _typeTable[242] = typeof(global::Microsoft.UI.Xaml.Controls.AutoSuggestBox);
            
            _typeTable[243] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode);
            
            _typeTable[244] = typeof(global::System.Collections.Generic.IList<object>);
            
            _typeTable[245] = typeof(global::Microsoft.UI.Xaml.Controls.StyleSelector);
            
            _typeTable[246] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode);
            
            _typeTable[247] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus);
            
            _typeTable[248] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled);
            
            _typeTable[249] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings);
            
            _typeTable[250] = typeof(global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.NavigationViewCompactBehavior);
            
            _typeTable[251] = typeof(global::Microsoft.Xaml.Interactivity.Behavior<global::Microsoft.UI.Xaml.Controls.NavigationView>);
            
            _typeTable[252] = typeof(global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.NavigationViewSettingsItemBehavior);
            
            _typeTable[253] = typeof(global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource);
            
            _typeTable[254] = typeof(global::Obvoto.BaseClasses.WinUI.Ui.Resources.TextBlockExtensions);
            
            _typeTable[255] = typeof(global::Obvoto.BaseClasses.WinUI.Ui.Controls.Promo.SidebarBannerControl);
            
            _typeTable[256] = typeof(global::Obvoto.BaseClasses.WinUI.Promo.Json.PromoThemedAsset);
            
            _typeTable[257] = typeof(global::Obvoto.BaseClasses.WinUI.Ui.Controls.ReleaseChannelBadge);
            
            _typeTable[258] = typeof(global::Obvoto.BaseClasses.WinUI.Ui.Controls.ReleaseBadgeStyle);
            
            _typeTable[259] = typeof(global::Obvoto.BaseClasses.Core.Settings.ReleaseChannel);
            
            _typeTable[260] = typeof(global::Obvoto.WaveLink.Views.MainView);
            
            _typeTable[261] = typeof(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand<string>);
            
            _typeTable[262] = typeof(global::Obvoto.WaveLink.Views.MixingTable.AddInputChannelButton);
            
            _typeTable[263] = typeof(global::Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputAggregator);
            
            _typeTable[264] = typeof(global::Microsoft.UI.Xaml.Data.CollectionViewSource);
            
            _typeTable[265] = typeof(global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider);
            
            _typeTable[266] = typeof(global::CommunityToolkit.WinUI.Controls.DockPanel);
            
            _typeTable[267] = typeof(global::Microsoft.UI.Xaml.Controls.Panel);
            
            _typeTable[268] = typeof(global::CommunityToolkit.WinUI.Controls.Dock);
            
            _typeTable[269] = typeof(global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl);
            
            _typeTable[270] = typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.AudioLevel);
            
            _typeTable[271] = typeof(global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.LevelmeterStereo);
            
            _typeTable[272] = typeof(global::Obvoto.WaveLink.Views.MixingTable.CompactChannelItemTemplateSelector);
            
            _typeTable[273] = typeof(global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider);
            
            _typeTable[274] = typeof(global::Obvoto.WaveLink.Views.MixingTable.HorizontalCompactChannelStripControl);
            
            _typeTable[275] = typeof(global::CommunityToolkit.WinUI.UIElementExtensions);
            
            _typeTable[276] = typeof(global::Obvoto.WaveLink.Views.MixingTable.ListeningToMixSelector);
            
            _typeTable[277] = typeof(global::Obvoto.WaveLink.Views.MixingTable.LocalChannelEffectsPanel);
            
            _typeTable[278] = typeof(global::Obvoto.WaveLink.Views.Resources.ItemsRepeaterSource);
            
            _typeTable[279] = typeof(global::Obvoto.WaveLink.Views.Resources.ReorderStackLayout);
            
            _typeTable[280] = typeof(global::Microsoft.UI.Xaml.Controls.NonVirtualizingLayout);
            
            _typeTable[281] = typeof(global::System.Collections.Generic.IReadOnlyList<global::Obvoto.WaveLink.Views.Resources.LinearSpan>);
            
            _typeTable[282] = typeof(global::System.Nullable<global::Obvoto.WaveLink.Views.Resources.LinearSpan>);
            
            _typeTable[283] = typeof(global::Obvoto.WaveLink.Views.Resources.LinearSpan);
            
            _typeTable[284] = typeof(global::Obvoto.WaveLink.Views.MixingTable.MixingTableMixElement);
            
            _typeTable[285] = typeof(global::Obvoto.WaveLink.ViewModels.MixingTable.IMixingTableElementViewModel);
            
            _typeTable[286] = typeof(global::Obvoto.WaveLink.Views.MixingTable.MixingTableInputChannelView);
            
            _typeTable[287] = typeof(global::Obvoto.WaveLink.ViewModels.MixingTable.IInputChannelSettingsViewModel);
            
            _typeTable[288] = typeof(global::Obvoto.WaveLink.Views.MixingTable.MixingTableOutputMixView);
            
            _typeTable[289] = typeof(global::Obvoto.WaveLink.ViewModels.MixingTable.IOutputMixSettingsViewModel);
            
            _typeTable[290] = typeof(global::Obvoto.WaveLink.Views.Resources.DropSlotIndicator);
            
            _typeTable[291] = typeof(global::Obvoto.WaveLink.Views.MixingTable.MixingTableGrid);
            
            _typeTable[292] = typeof(global::Obvoto.WaveLink.ViewModels.MixingTable.IMixingTableViewModel);
            
            _typeTable[293] = typeof(global::Obvoto.WaveLink.Views.MixingTable.InputDescriptionTemplateSelector);
            
            _typeTable[294] = typeof(global::Obvoto.WaveLink.Views.Resources.GlyphIconTile);
            
            _typeTable[295] = typeof(global::CommunityToolkit.WinUI.Controls.WrapPanel);
            
            _typeTable[296] = typeof(global::CommunityToolkit.WinUI.Controls.StretchChild);
            
            _typeTable[297] = typeof(global::CommunityToolkit.WinUI.Controls.SwitchPresenter);
            
            _typeTable[298] = typeof(global::Microsoft.UI.Xaml.Controls.ContentPresenter);
            
            _typeTable[299] = typeof(global::CommunityToolkit.WinUI.Controls.CaseCollection);
            
            _typeTable[300] = typeof(global::System.Type);
            
            _typeTable[301] = typeof(global::System.Reflection.MemberInfo);
            
            _typeTable[302] = typeof(global::CommunityToolkit.WinUI.Controls.Case);
            
            _typeTable[303] = typeof(global::Obvoto.WaveLink.Views.MixingTable.ChannelTab);
            
            _typeTable[304] = typeof(global::Obvoto.WaveLink.Views.Resources.FxControls.DuckingTable);
            
            _typeTable[305] = typeof(global::Obvoto.WaveLink.ViewModels.Ducking.DuckingTableViewModel);
            
            _typeTable[306] = typeof(global::Obvoto.WaveLink.Views.MixingTable.MixingTableInputChannelDialog);
            
            _typeTable[307] = typeof(global::System.Collections.Generic.IList<global::Obvoto.WaveLink.Views.Resources.Icons.IIconDescription>);
            
            _typeTable[308] = typeof(global::Obvoto.WaveLink.Views.Resources.Icons.IIconDescription);
            
            _typeTable[309] = typeof(global::Obvoto.WaveLink.Views.Resources.FxControls.ActiveFxBadge);
            
            _typeTable[310] = typeof(global::Obvoto.WaveLink.ViewModels.Ducking.DuckingElementViewModel);
            
            _typeTable[311] = typeof(global::Obvoto.WaveLink.Views.Resources.FxControls.FxSwitchContextMenuButton);
            
            _typeTable[312] = typeof(global::Obvoto.WaveLink.ViewModels.Misc.SupportedProperty<global::System.Boolean>);
            
            _typeTable[313] = typeof(global::Obvoto.WaveLink.Views.MixingTable.OutputListItemTemplateSelector);
            
            _typeTable[314] = typeof(global::Obvoto.WaveLink.Views.MixingTable.ItemType);
            
            _typeTable[315] = typeof(global::Microsoft.UI.Xaml.Controls.ItemsView);
            
            _typeTable[316] = typeof(global::Microsoft.UI.Xaml.IElementFactory);
            
            _typeTable[317] = typeof(int);
            
            _typeTable[318] = typeof(global::System.Collections.Generic.IReadOnlyList<object>);
            
            _typeTable[319] = typeof(global::Microsoft.UI.Xaml.Controls.ItemsViewSelectionMode);
            
            _typeTable[320] = typeof(global::Microsoft.UI.Xaml.Controls.Primitives.IScrollController);
            
            _typeTable[321] = typeof(global::Microsoft.UI.Xaml.Controls.ItemContainer);
            
            _typeTable[322] = typeof(global::Microsoft.UI.Xaml.Controls.UniformGridLayout);
            
            _typeTable[323] = typeof(global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification);
            
            _typeTable[324] = typeof(global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch);
            
            _typeTable[325] = typeof(global::Obvoto.WaveLink.Views.MixingTable.MixingTableOutputMixDialog);
            
            _typeTable[326] = typeof(global::System.Collections.Generic.IList<global::Obvoto.WaveLink.Views.Resources.Icons.ISelectableIcon>);
            
            _typeTable[327] = typeof(global::Obvoto.WaveLink.Views.Resources.Icons.ISelectableIcon);
            
            _typeTable[328] = typeof(global::Obvoto.WaveLink.Views.Resources.OutputMixIcon);
            
            _typeTable[329] = typeof(global::Obvoto.WaveLink.ViewModels.MixingTable.IMixingTableOutputMixViewModel);
            
            _typeTable[330] = typeof(global::Obvoto.WaveLink.Views.Navigation.ObvotoDeviceAdvertisingControl);
            
            _typeTable[331] = typeof(global::Microsoft.UI.Xaml.Media.ImageSource);
            
            _typeTable[332] = typeof(global::Obvoto.WaveLink.Views.Navigation.NavigationItemTemplateSelectorInternal);
            
            _typeTable[333] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewItem);
            
            _typeTable[334] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewItemBase);
            
            _typeTable[335] = typeof(global::Microsoft.UI.Xaml.Controls.InfoBadge);
            
            _typeTable[336] = typeof(global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock);
            
            _typeTable[337] = typeof(global::Microsoft.UI.Xaml.TextAlignment);
            
            _typeTable[338] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewItemHeader);
            
            _typeTable[339] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewItemSeparator);
            
            _typeTable[340] = typeof(global::Microsoft.UI.Xaml.Controls.InfoBadgeTemplateSettings);
            
            _typeTable[341] = typeof(global::Obvoto.WaveLink.Views.Navigation.NavigationPageAudioFlow);
            
            _typeTable[342] = typeof(global::Obvoto.WaveLink.ViewModels.AudioFlow.AudioFlowViewModel);
            
            _typeTable[343] = typeof(global::Obvoto.WaveLink.Views.Navigation.NavigationPageBrickedObvotoDevice);
            
            _typeTable[344] = typeof(global::Obvoto.WaveLink.Views.Resources.SelfMonitoringControl);
            
            _typeTable[345] = typeof(global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter);
            
            _typeTable[346] = typeof(global::System.TimeSpan);
            
            _typeTable[347] = typeof(global::Obvoto.WaveLink.Views.Navigation.NavigationPageObvotoDevice);
            
            _typeTable[348] = typeof(global::Obvoto.WaveLink.Views.Navigation.NavigationPageObvotoDeviceWaveGo);
            
            _typeTable[349] = typeof(global::Obvoto.WaveLink.Views.Resources.Properties.XLRProHeadphones1Control);
            
            _typeTable[350] = typeof(global::Obvoto.WaveLink.ViewModels.ObvotoDevice.ObvotoDeviceXLRProViewModel);
            
            _typeTable[351] = typeof(global::Obvoto.WaveLink.Views.Resources.Properties.XLRProHeadphones2Control);
            
            _typeTable[352] = typeof(global::Obvoto.WaveLink.Views.Navigation.XLRProSubDeviceSection);
            
            _typeTable[353] = typeof(global::Obvoto.WaveLink.ViewModels.ObvotoDevice.ObvotoDeviceXLRProSubDeviceViewModel);
            
            _typeTable[354] = typeof(global::Obvoto.WaveLink.Views.Navigation.NavigationPageObvotoDeviceXLRPro);
            
            _typeTable[355] = typeof(global::Obvoto.WaveLink.Views.Resources.Behaviors.HandCursorBehavior);
            
            _typeTable[356] = typeof(global::Microsoft.Xaml.Interactivity.Behavior<global::Microsoft.UI.Xaml.FrameworkElement>);
            
            _typeTable[357] = typeof(global::Obvoto.WaveLink.Views.Navigation.NavigationPageObvotoDeviceXLRProLineInUSBAux);
            
            _typeTable[358] = typeof(global::Obvoto.WaveLink.Views.Navigation.NavigationPageObvotoDeviceXLRProMic12);
            
            _typeTable[359] = typeof(global::Microsoft.UI.Xaml.Controls.WebView2);
            
            _typeTable[360] = typeof(global::Microsoft.Web.WebView2.Core.CoreWebView2);
            
            _typeTable[361] = typeof(global::Obvoto.WaveLink.Views.Navigation.NavigationPageMarketplace);
            
            _typeTable[362] = typeof(global::Obvoto.WaveLink.Views.Onboarding.MixingTable.OnboardingButton);
            
            _typeTable[363] = typeof(global::Obvoto.WaveLink.ViewModels.Onboarding.MixingViewOnboardingViewModel);
            
            _typeTable[364] = typeof(global::Obvoto.WaveLink.Views.Navigation.NavigationPageMixingTable);
            
            _typeTable[365] = typeof(global::Obvoto.WaveLink.Views.Navigation.NavigationPageNoObvotoDeviceConnected);
            
            _typeTable[366] = typeof(global::Obvoto.WaveLink.Views.Resources.HotkeyWarningSeverityConverter);
            
            _typeTable[367] = typeof(global::Obvoto.WaveLink.Views.Resources.SecondsToolTipConverter);
            
            _typeTable[368] = typeof(global::Obvoto.WaveLink.Views.Soundboard.EmojiPickerView);
            
            _typeTable[369] = typeof(global::Microsoft.UI.Xaml.Controls.NumberBox);
            
            _typeTable[370] = typeof(global::Microsoft.UI.Xaml.Controls.NumberBoxSpinButtonPlacementMode);
            
            _typeTable[371] = typeof(global::Windows.Globalization.NumberFormatting.INumberFormatter2);
            
            _typeTable[372] = typeof(global::Microsoft.UI.Xaml.Controls.Primitives.FlyoutBase);
            
            _typeTable[373] = typeof(global::Microsoft.UI.Xaml.Media.SolidColorBrush);
            
            _typeTable[374] = typeof(global::Microsoft.UI.Xaml.TextReadingOrder);
            
            _typeTable[375] = typeof(global::Microsoft.UI.Xaml.Controls.NumberBoxValidationMode);
            
            _typeTable[376] = typeof(global::Obvoto.WaveLink.Views.Soundboard.WaveformTrimEditor);
            
            _typeTable[377] = typeof(global::System.Collections.Generic.IReadOnlyList<float>);
            
            _typeTable[378] = typeof(global::Obvoto.WaveLink.Views.Soundboard.SoundboardIntroDemo);
            
            _typeTable[379] = typeof(global::Obvoto.WaveLink.Views.Resources.TileWrapLayout);
            
            _typeTable[380] = typeof(global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard);
            
            _typeTable[381] = typeof(global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardViewModel);
            
            _typeTable[382] = typeof(global::Obvoto.WaveLink.Views.WaveCast.RemoteMainOutputDeviceView);
            
            _typeTable[383] = typeof(global::Obvoto.WaveLink.ViewModels.WaveCast.RemoteMixerViewModel);
            
            _typeTable[384] = typeof(global::Obvoto.WaveLink.Views.Navigation.NavigationPageWaveCastRemoteMixer);
            
            _typeTable[385] = typeof(global::Obvoto.WaveLink.Views.Navigation.NavigationPageXLRProOnboardingDummy);
            
            _typeTable[386] = typeof(global::Obvoto.WaveLink.Views.Notifications.ObsBreakingUpdateDialog);
            
            _typeTable[387] = typeof(global::System.Nullable<bool>);
            
            _typeTable[388] = typeof(global::Obvoto.WaveLink.Views.Notifications.ObsRestorePromptDialog);
            
            _typeTable[389] = typeof(global::Obvoto.WaveLink.Views.Notifications.PluginScanNoResultsDialog);
            
            _typeTable[390] = typeof(global::Obvoto.WaveLink.Views.Notifications.PluginScanProgressDialog);
            
            _typeTable[391] = typeof(global::Obvoto.WaveLink.Views.Notifications.PluginScanProgressDialogViewModel);
            
            _typeTable[392] = typeof(global::Obvoto.WaveLink.Views.Notifications.PluginScanResultDialog);
            
            _typeTable[393] = typeof(global::Obvoto.WaveLink.AppLogic.Services.AudioPluginHost.PluginScanResult);
            
            _typeTable[394] = typeof(global::System.Collections.Generic.List<string>);
            
            _typeTable[395] = typeof(global::Obvoto.WaveLink.Views.Notifications.UnblockAllPluginsDialog);
            
            _typeTable[396] = typeof(global::Obvoto.WaveLink.Views.Notifications.Vst2FolderCheckDialog);
            
            _typeTable[397] = typeof(global::Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.HighlightToggleButton);
            
            _typeTable[398] = typeof(global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer);
            
            _typeTable[399] = typeof(global::Microsoft.UI.Xaml.Controls.IAnimatedVisualSource);
            
            _typeTable[400] = typeof(global::Microsoft.UI.Xaml.Controls.PlayerAnimationOptimization);
            
            _typeTable[401] = typeof(global::Microsoft.UI.Xaml.Media.Stretch);
            
            _typeTable[402] = typeof(global::CommunityToolkit.WinUI.Lottie.LottieVisualSource);
            
            _typeTable[403] = typeof(global::CommunityToolkit.WinUI.Lottie.LottieVisualOptions);
            
            _typeTable[404] = typeof(global::Obvoto.WaveLink.Views.Onboarding.Device.LevelmeterScaleSegment2);
            
            _typeTable[405] = typeof(global::Obvoto.WaveLink.Views.Onboarding.Device.LevelmeterScaleSegment3);
            
            _typeTable[406] = typeof(global::Obvoto.WaveLink.Views.Resources.TransparentIconToggleButton);
            
            _typeTable[407] = typeof(global::Obvoto.WaveLink.Views.Onboarding.Device.WizardAudioSampleControl);
            
            _typeTable[408] = typeof(global::Obvoto.WaveLink.Views.Onboarding.Device.WizardMicHeadphonesConnectionControl);
            
            _typeTable[409] = typeof(global::Obvoto.WaveLink.Views.Onboarding.Device.WizardPageBase);
            
            _typeTable[410] = typeof(global::Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardContentPageBase);
            
            _typeTable[411] = typeof(global::Obvoto.WaveLink.Views.Onboarding.Device.WizardPageAutoGain);
            
            _typeTable[412] = typeof(global::Obvoto.BaseClasses.WinUI.Ui.Resources.IconGlyph);
            
            _typeTable[413] = typeof(global::CommunityToolkit.WinUI.Effects);
            
            _typeTable[414] = typeof(global::CommunityToolkit.WinUI.AttachedShadowBase);
            
            _typeTable[415] = typeof(global::CommunityToolkit.WinUI.AttachedDropShadow);
            
            _typeTable[416] = typeof(global::Obvoto.WaveLink.Views.Onboarding.Device.WizardPageConnectHeadphones);
            
            _typeTable[417] = typeof(global::Obvoto.WaveLink.Views.Onboarding.Device.WizardPageConnectHeadphonesXLRPro);
            
            _typeTable[418] = typeof(global::Obvoto.WaveLink.Views.Onboarding.Device.WizardPageConnectMicrophone);
            
            _typeTable[419] = typeof(global::Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardSplitPageLayout);
            
            _typeTable[420] = typeof(global::Obvoto.WaveLink.Views.Onboarding.Device.WizardPageElmetecVoxaraLighting);
            
            _typeTable[421] = typeof(global::Obvoto.WaveLink.Views.Onboarding.Device.WizardPageGain);
            
            _typeTable[422] = typeof(global::Obvoto.WaveLink.Views.Onboarding.Device.WizardPageHardwareControlsVoxara);
            
            _typeTable[423] = typeof(global::Obvoto.WaveLink.Views.Onboarding.Device.WizardPageHardwareControlsWave1);
            
            _typeTable[424] = typeof(global::Obvoto.WaveLink.Views.Onboarding.Device.WizardPageHardwareControlsWave3);
            
            _typeTable[425] = typeof(global::Obvoto.WaveLink.Views.Onboarding.Device.WizardPageHardwareControlsWaveNeo);
            
            _typeTable[426] = typeof(global::Obvoto.WaveLink.Views.Onboarding.Device.WizardPageHardwareControlsWaveXlr);
            
            _typeTable[427] = typeof(global::Obvoto.WaveLink.Views.Onboarding.Device.WizardPageHardwareControlsWaveXlrMk2);
            
            _typeTable[428] = typeof(global::Obvoto.WaveLink.Views.Onboarding.Device.WizardPageHardwareControlsWaveXlrPro);
            
            _typeTable[429] = typeof(global::Obvoto.WaveLink.Views.Onboarding.Device.WizardPageHardwareControlsXlrDock);
            
            _typeTable[430] = typeof(global::Obvoto.WaveLink.Views.Onboarding.Device.WizardPageMonitoring);
            
            _typeTable[431] = typeof(global::Obvoto.WaveLink.Views.Onboarding.Device.WizardPagePositionMicrophone);
            
            _typeTable[432] = typeof(global::Obvoto.WaveLink.Views.Onboarding.Device.WizardPageVoiceMonitoringXLRPro);
            
            _typeTable[433] = typeof(global::Obvoto.WaveLink.Views.Resources.MockAppQrCode);
            
            _typeTable[434] = typeof(global::Obvoto.WaveLink.Views.Onboarding.Device.WizardPageWaveGoMobileApp);
            
            _typeTable[435] = typeof(byte);
            
            _typeTable[436] = typeof(global::Obvoto.WaveLink.Views.Onboarding.MixingTable.OnboardingTemplate);
            
            _typeTable[437] = typeof(global::Obvoto.WaveLink.Views.Onboarding.MixingTable.OnboardingContentPage);
            
            _typeTable[438] = typeof(global::Obvoto.WaveLink.ViewModels.Onboarding.TutorialContentViewModel);
            
            _typeTable[439] = typeof(global::Microsoft.UI.Xaml.Controls.PipsPager);
            
            _typeTable[440] = typeof(global::Microsoft.UI.Xaml.Controls.PipsPagerButtonVisibility);
            
            _typeTable[441] = typeof(global::Microsoft.UI.Xaml.Controls.PipsPagerTemplateSettings);
            
            _typeTable[442] = typeof(global::Microsoft.UI.Xaml.Controls.PipsPagerWrapMode);
            
            _typeTable[443] = typeof(global::Obvoto.WaveLink.Views.Onboarding.MixingTable.OnboardingPage);
            
            _typeTable[444] = typeof(global::Obvoto.WaveLink.Views.Resources.AddButton);
            
            _typeTable[445] = typeof(global::Microsoft.UI.Xaml.Controls.AppBarButton);
            
            _typeTable[446] = typeof(global::Obvoto.WaveLink.Views.Resources.AudioEffects.BlockedPluginItemControl);
            
            _typeTable[447] = typeof(global::Obvoto.WaveLink.Views.Resources.Converters.StackMultiItemSizeConverter);
            
            _typeTable[448] = typeof(global::Obvoto.WaveLink.Views.Resources.FxControls.FxBadges);
            
            _typeTable[449] = typeof(global::Obvoto.WaveLink.Views.Resources.Converters.NormalizedToRatioStringConverter);
            
            _typeTable[450] = typeof(global::Microsoft.UI.Xaml.GridLength);
            
            _typeTable[451] = typeof(global::Microsoft.UI.Xaml.GridUnitType);
            
            _typeTable[452] = typeof(global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem);
            
            _typeTable[453] = typeof(global::Microsoft.UI.Xaml.Controls.TabViewItem);
            
            _typeTable[454] = typeof(global::Microsoft.UI.Xaml.Controls.TabViewItemTemplateSettings);
            
            _typeTable[455] = typeof(global::CommunityToolkit.WinUI.Animations.ImplicitAnimationSet);
            
            _typeTable[456] = typeof(global::Obvoto.BaseClasses.WinUI.Ui.Resources.ResourcesServices);
            
            _typeTable[457] = typeof(global::CommunityToolkit.WinUI.Animations.OpacityAnimation);
            
            _typeTable[458] = typeof(global::CommunityToolkit.WinUI.Animations.ImplicitAnimation<global::System.Nullable<double>, double>);
            
            _typeTable[459] = typeof(global::CommunityToolkit.WinUI.Animations.Animation<global::System.Nullable<double>, double>);
            
            _typeTable[460] = typeof(global::CommunityToolkit.WinUI.Animations.Animation);
            
            _typeTable[461] = typeof(global::System.Collections.Generic.IList<global::CommunityToolkit.WinUI.Animations.IKeyFrame<double>>);
            
            _typeTable[462] = typeof(global::CommunityToolkit.WinUI.Animations.IKeyFrame<double>);
            
            _typeTable[463] = typeof(global::System.Nullable<global::Microsoft.UI.Xaml.Media.Animation.EasingMode>);
            
            _typeTable[464] = typeof(global::Microsoft.UI.Xaml.Media.Animation.EasingMode);
            
            _typeTable[465] = typeof(global::System.Nullable<double>);
            
            _typeTable[466] = typeof(global::System.Nullable<global::System.TimeSpan>);
            
            _typeTable[467] = typeof(global::System.Nullable<global::CommunityToolkit.WinUI.Animations.EasingType>);
            
            _typeTable[468] = typeof(global::CommunityToolkit.WinUI.Animations.EasingType);
            
            _typeTable[469] = typeof(global::CommunityToolkit.WinUI.Animations.RepeatOption);
            
            _typeTable[470] = typeof(global::Microsoft.UI.Composition.AnimationDelayBehavior);
            
            _typeTable[471] = typeof(global::CommunityToolkit.WinUI.Animations.TranslationAnimation);
            
            _typeTable[472] = typeof(global::CommunityToolkit.WinUI.Animations.ImplicitAnimation<string, global::System.Numerics.Vector3>);
            
            _typeTable[473] = typeof(global::CommunityToolkit.WinUI.Animations.Animation<string, global::System.Numerics.Vector3>);
            
            _typeTable[474] = typeof(global::System.Collections.Generic.IList<global::CommunityToolkit.WinUI.Animations.IKeyFrame<global::System.Numerics.Vector3>>);
            
            _typeTable[475] = typeof(global::CommunityToolkit.WinUI.Animations.IKeyFrame<global::System.Numerics.Vector3>);
            
            _typeTable[476] = typeof(global::CommunityToolkit.WinUI.Animations.OffsetAnimation);
            
            _typeTable[477] = typeof(global::Microsoft.UI.Xaml.CornerRadius);
            
            _typeTable[478] = typeof(global::CommunityToolkit.WinUI.Animations.Implicit);
            
            _typeTable[479] = typeof(global::Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem);
            
            _typeTable[480] = typeof(global::Microsoft.UI.Xaml.Controls.MenuFlyoutSubItem);
            
            _typeTable[481] = typeof(global::Obvoto.WaveLink.Views.ServiceCheck.WavelinkSEServiceNotRunningDialog);
            
            _typeTable[482] = typeof(global::Obvoto.BaseClasses.WinUI.Ui.Resources.Views.SettingsView);
            
            _typeTable[483] = typeof(global::Obvoto.WaveLink.Views.Settings.AudioDevicesSettingsView);
            
            _typeTable[484] = typeof(global::Obvoto.WaveLink.ViewModels.Devices.DeviceListViewModel);
            
            _typeTable[485] = typeof(global::CommunityToolkit.Mvvm.Input.IRelayCommand);
            
            _typeTable[486] = typeof(global::Obvoto.WaveLink.Views.Settings.AudioEffectsSettingsView);
            
            _typeTable[487] = typeof(global::Obvoto.WaveLink.Views.Settings.BackupRestoreConfirmDialog);
            
            _typeTable[488] = typeof(global::Obvoto.WaveLink.Views.Settings.BackupRestoreSettingsView);
            
            _typeTable[489] = typeof(global::Obvoto.WaveLink.Views.Settings.DuckingSettingsView);
            
            _typeTable[490] = typeof(global::Obvoto.WaveLink.Views.Settings.ObsSettingsView);
            
            _typeTable[491] = typeof(global::Obvoto.WaveLink.Views.Settings.PreferredInputOutputDeviceControl);
            
            _typeTable[492] = typeof(global::Obvoto.WaveLink.Views.Settings.PresentationModeOptionTemplateSelector);
            
            _typeTable[493] = typeof(global::Obvoto.WaveLink.Views.Settings.PresentationModeSettingsView);
            
            _typeTable[494] = typeof(global::Obvoto.WaveLink.UI.SliderTooltipConverter);
            
            _typeTable[495] = typeof(global::Obvoto.WaveLink.UI.PeerTrustStateToIndexConverter);
            
            _typeTable[496] = typeof(global::Obvoto.WaveLink.UI.WaveCastSectionedTemplateSelector);
            
            _typeTable[497] = typeof(global::Obvoto.WaveLink.UI.WaveCastComboBoxItemContainerStyleSelector);
            
            _typeTable[498] = typeof(global::Obvoto.BaseClasses.WinUI.Ui.Templates.ComboBoxItemTemplateSelector);
            
            _typeTable[499] = typeof(global::Obvoto.WaveLink.Views.Settings.WaveCastSettingsView);
            
            _typeTable[500] = typeof(global::Obvoto.WaveLink.Views.Soundboard.ImageCropView);
            
            _typeTable[501] = typeof(global::Obvoto.WaveLink.AppLogic.Models.Soundboard.CropSquare);
            
            _typeTable[502] = typeof(global::Obvoto.WaveLink.Views.Soundboard.SoundboardArtworkButton);
            
            _typeTable[503] = typeof(global::Obvoto.WaveLink.Views.Soundboard.SoundboardDeleteSoundsDialog);
            
            _typeTable[504] = typeof(global::Obvoto.WaveLink.Views.Soundboard.SoundboardHotkeyInUseDialog);
            
            _typeTable[505] = typeof(global::Obvoto.WaveLink.Views.Soundboard.SoundboardImageCropDialog);
            
            _typeTable[506] = typeof(global::Obvoto.WaveLink.Views.Soundboard.SoundboardImportDialog);
            
            _typeTable[507] = typeof(global::Obvoto.WaveLink.Views.Soundboard.SoundboardStreamDeckDemo);
            
            _typeTable[508] = typeof(global::Obvoto.WaveLink.Views.Soundboard.SoundboardStreamDeckAnnouncementDialog);
            
            _typeTable[509] = typeof(global::Obvoto.WaveLink.Views.WaveCast.RemoteObvotoDeviceAudioEffects);
            
            _typeTable[510] = typeof(global::Obvoto.WaveLink.ViewModels.WaveCast.RemoteChannelEffectsViewModel);
            
            _typeTable[511] = typeof(global::Obvoto.WaveLink.Views.WaveCast.RemoteChannelEffectsPanel);
            
            _typeTable[512] = typeof(global::Obvoto.WaveLink.ViewModels.WaveCast.RemoteMixerChannelViewModel);
            
            _typeTable[513] = typeof(global::Obvoto.WaveLink.Views.WaveCast.WaveCastChannelPickerFlyout);
            
            _typeTable[514] = typeof(global::Microsoft.UI.Xaml.Controls.Flyout);
            
            _typeTable[515] = typeof(global::System.Collections.Generic.IEnumerable<global::Obvoto.WaveLink.ViewModels.WaveCast.WaveCastChannelPickerItem>);
            
            _typeTable[516] = typeof(global::Obvoto.WaveLink.Views.WaveCast.WaveCastConnectedPeerRowView);
            
            _typeTable[517] = typeof(global::Obvoto.WaveLink.ViewModels.WaveCast.WaveCastConnectionViewModel);
            
            _typeTable[518] = typeof(global::Obvoto.WaveLink.Views.WaveCast.WaveCastFirstConnectionDialog);
            
            _typeTable[519] = typeof(global::Obvoto.WaveLink.Views.WaveCast.WaveCastFirstConnectionChoice);
            
            _typeTable[520] = typeof(global::Obvoto.WaveLink.UI.WaveCastLicenseStateToErrorMessageConverter);
            
            _typeTable[521] = typeof(global::Obvoto.WaveLink.Views.WaveCast.WaveCastLicenseButton);
            
            _typeTable[522] = typeof(global::Obvoto.WaveLink.ViewModels.WaveCast.WaveCastLicensingViewModel);
            
            _typeTable[523] = typeof(global::Obvoto.WaveLink.ViewModels.WaveCast.WaveCastStartupErrorViewModel);
            
            _typeTable[524] = typeof(global::Obvoto.WaveLink.Views.WaveCast.WaveCastLocationAccessDialog);
            
            _typeTable[525] = typeof(global::Obvoto.WaveLink.Views.Resources.NavigationViewItemSelectionIndicator);
            
            _typeTable[526] = typeof(global::Obvoto.WaveLink.Views.WaveCast.WaveCastNavigationTemplates);
            
            _typeTable[527] = typeof(global::Obvoto.WaveLink.Views.WaveCast.WaveCastOnboardingDialog);
            
            _typeTable[528] = typeof(global::Obvoto.WaveLink.Views.WaveCast.WaveCastRoutingConflictDialog);
            
            _typeTable[529] = typeof(global::Obvoto.WaveLink.ViewModels.WaveCast.WaveCastRoutingConflictViewModel);
            
            _typeTable[530] = typeof(global::Microsoft.UI.Xaml.Controls.TreeViewNode);
            
            _typeTable[531] = typeof(global::System.Collections.Generic.IList<global::Microsoft.UI.Xaml.Controls.TreeViewNode>);
            
        }

    }
}

#pragma warning restore 114
