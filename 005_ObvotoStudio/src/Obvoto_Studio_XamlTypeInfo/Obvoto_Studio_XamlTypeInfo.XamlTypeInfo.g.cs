#nullable disable
#pragma warning disable 1591

namespace Obvoto.Studio.Obvoto_Studio_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private int LookupTypeIndexByName(string typeName)
        {
            if (_typeNameTable == null)
            {
                InitTypeTables();
            }

            for (int i = 0; i < _typeNameTable.Length; i++)
            {
                if (global::System.StringComparer.Ordinal.Equals(_typeNameTable[i], typeName))
                {
                    return i;
                }
            }

            return -1;
        }
        private int LookupTypeIndexByType(global::System.Type type)
        {
            if (_typeTable == null)
            {
                InitTypeTables();
            }

            for (int i = 0; i < _typeTable.Length; i++)
            {
                if (type == _typeTable[i])
                {
                    return i;
                }
            }

            return -1;
        }

        private object Activate_6_CommonDataTemplates() { return new global::Obvoto.Studio.Ui.CommonDataTemplates(); }
        private object Activate_8_InfoScreenDataTemplates() { return new global::Obvoto.Studio.Ui.InfoScreens.InfoScreenDataTemplates(); }
        private object Activate_9_SettingsView() { return new global::Obvoto.BaseClasses.WinUI.Ui.Resources.Views.SettingsView(); }
        private object Activate_23_MicaBackdrop() { return new global::Microsoft.UI.Xaml.Media.MicaBackdrop(); }
        private object Activate_26_MainView() { return new global::Obvoto.Studio.Views.MainView(); }
        private object Activate_35_DropDownButton() { return new global::Microsoft.UI.Xaml.Controls.DropDownButton(); }
        private object Activate_38_LocalizedString() { return new global::Obvoto.BaseClasses.WinUI.Localization.LocalizedString(); }
        private object Activate_40_ActionPickerControl() { return new global::Obvoto.Studio.Ui.ActionPickerControl(); }
        private object Activate_43_ConstrainedBox() { return new global::CommunityToolkit.WinUI.Controls.ConstrainedBox(); }
        private object Activate_48_BehaviorCollection() { return new global::Microsoft.Xaml.Interactivity.BehaviorCollection(); }
        private object Activate_51_RecordingIndicatorDot() { return new global::Obvoto.Studio.Ui.RecordingIndicatorDot(); }
        private object Activate_52_CameraHudView() { return new global::Obvoto.Studio.Ui.CameraHudView(); }
        private object Activate_55_ThicknessResource() { return new global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource(); }
        private object Activate_56_FlashEffectBehavior() { return new global::Obvoto.Studio.Ui.Behaviors.FlashEffectBehavior(); }
        private object Activate_64_AudioVideoPlayer() { return new global::Obvoto.Studio.Ui.AudioVideoPlayer(); }
        private object Activate_66_MediaPlayer() { return new global::Windows.Media.Playback.MediaPlayer(); }
        private object Activate_70_DeviceInfoRow() { return new global::Obvoto.Studio.Ui.DeviceInfoRow(); }
        private object Activate_71_InfoBar() { return new global::Microsoft.UI.Xaml.Controls.InfoBar(); }
        private object Activate_79_InfoBarTemplateSettings() { return new global::Microsoft.UI.Xaml.Controls.InfoBarTemplateSettings(); }
        private object Activate_81_CameraDeviceInfoFlyoutControl() { return new global::Obvoto.Studio.Ui.CameraDeviceInfoFlyoutControl(); }
        private object Activate_85_CameraHudItemTemplateSelector() { return new global::Obvoto.Studio.Ui.CameraHudItemTemplateSelector(); }
        private object Activate_87_CameraHudBarPanel() { return new global::Obvoto.Studio.Ui.CameraHudBarPanel(); }
        private object Activate_89_ContentDrivenWidthPanel() { return new global::Obvoto.Studio.Ui.ContentDrivenWidthPanel(); }
        private object Activate_90_DynamicRangeBadge() { return new global::Obvoto.Studio.Ui.DynamicRangeBadge(); }
        private object Activate_91_CameraRecordingFlyoutControl() { return new global::Obvoto.Studio.Ui.CameraRecordingFlyoutControl(); }
        private object Activate_94_MultiObservableObject() { return new global::Obvoto.BaseClasses.WinUI.Helper.MultiObservableObject(); }
        private object Activate_95_NullToCollapsedConverter() { return new global::Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.NullToCollapsedConverter(); }
        private object Activate_96_BoolToVisibleConverter() { return new global::Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.BoolToVisibleConverter(); }
        private object Activate_97_CameraMeteringIconConverter() { return new global::Obvoto.Studio.Ui.Converters.CameraMeteringIconConverter(); }
        private object Activate_98_SegmentedEx() { return new global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx(); }
        private object Activate_99_Segmented() { return new global::CommunityToolkit.WinUI.Controls.Segmented(); }
        private object Activate_103_DeviceSettingsGroup() { return new global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup(); }
        private object Activate_104_Expander() { return new global::Microsoft.UI.Xaml.Controls.Expander(); }
        private object Activate_107_DeviceSetting() { return new global::Obvoto.Studio.Ui.DeviceSetting(); }
        private object Activate_109_TeachingTip() { return new global::Microsoft.UI.Xaml.Controls.TeachingTip(); }
        private object Activate_111_SliderDefaultValueBehavior() { return new global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior(); }
        private object Activate_114_ComboBoxEx() { return new global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx(); }
        private object Activate_123_TeachingTipTemplateSettings() { return new global::Microsoft.UI.Xaml.Controls.TeachingTipTemplateSettings(); }
        private object Activate_124_SegmentedItem() { return new global::CommunityToolkit.WinUI.Controls.SegmentedItem(); }
        private object Activate_127_FramingFlyoutControl() { return new global::Obvoto.Studio.Ui.FramingFlyoutControl(); }
        private object Activate_130_NumberBox() { return new global::Microsoft.UI.Xaml.Controls.NumberBox(); }
        private object Activate_137_CameraSettingsTemplates() { return new global::Obvoto.Studio.Ui.CameraSettingsTemplates(); }
        private object Activate_139_CaptureDeviceInfoFlyoutControl() { return new global::Obvoto.Studio.Ui.CaptureDeviceInfoFlyoutControl(); }
        private object Activate_141_CaptureSettingSectionTitleConverter() { return new global::Obvoto.Studio.Ui.Converters.CaptureSettingSectionTitleConverter(); }
        private object Activate_142_PaneSettingTemplateSelector() { return new global::Obvoto.Studio.Ui.PaneSettingTemplateSelector(); }
        private object Activate_143_MediaPlayerAutoLoopBehavior() { return new global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.MediaPlayerAutoLoopBehavior(); }
        private object Activate_146_GroupedListView() { return new global::Obvoto.BaseClasses.WinUI.Ui.Controls.GroupedListView(); }
        private object Activate_156_ProgressRing() { return new global::Microsoft.UI.Xaml.Controls.ProgressRing(); }
        private object Activate_158_ComboBoxItemDisabledStyleSelector() { return new global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxItemDisabledStyleSelector(); }
        private object Activate_161_PercentageStringConverter() { return new global::Obvoto.Studio.Ui.Converters.PercentageStringConverter(); }
        private object Activate_162_IntPercentageStringConverter() { return new global::Obvoto.Studio.Ui.Converters.IntPercentageStringConverter(); }
        private object Activate_163_DoubleToStringConverter() { return new global::Obvoto.Studio.Ui.Converters.DoubleToStringConverter(); }
        private object Activate_164_BoolToTransparencyConverter() { return new global::Obvoto.Studio.Ui.Converters.BoolToTransparencyConverter(); }
        private object Activate_165_EDIDToNameConverter() { return new global::Obvoto.Studio.Ui.Converters.EDIDToNameConverter(); }
        private object Activate_166_BoolToStyleConverter() { return new global::Obvoto.Studio.Ui.Converters.BoolToStyleConverter(); }
        private object Activate_167_ContentDialogEx() { return new global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx(); }
        private object Activate_172_RecordingWindowCloseDialog() { return new global::Obvoto.Studio.Ui.Dialogs.RecordingWindowCloseDialog(); }
        private object Activate_173_ResetToFactoryDefaultsDialog() { return new global::Obvoto.Studio.Ui.Dialogs.ResetToFactoryDefaultsDialog(); }
        private object Activate_174_IsEqualStateTrigger() { return new global::CommunityToolkit.WinUI.IsEqualStateTrigger(); }
        private object Activate_176_FrameRegionPad() { return new global::Obvoto.Studio.Ui.FrameRegionPad(); }
        private object Activate_177_ResourcesServices() { return new global::Obvoto.BaseClasses.WinUI.Ui.Resources.ResourcesServices(); }
        private object Activate_179_InfoScreenTemplateSelector() { return new global::Obvoto.Studio.Ui.InfoScreens.InfoScreenTemplateSelector(); }
        private object Activate_180_ItemsRepeater() { return new global::Microsoft.UI.Xaml.Controls.ItemsRepeater(); }
        private object Activate_183_ItemCollectionTransitionProvider() { return new global::Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider(); }
        private object Activate_185_StackLayout() { return new global::Microsoft.UI.Xaml.Controls.StackLayout(); }
        private object Activate_186_VirtualizingLayout() { return new global::Microsoft.UI.Xaml.Controls.VirtualizingLayout(); }
        private object Activate_189_PermissionEntry() { return new global::Obvoto.Studio.Ui.InfoScreens.PermissionEntry(); }
        private object Activate_191_InfoBadge() { return new global::Microsoft.UI.Xaml.Controls.InfoBadge(); }
        private object Activate_192_InfoBadgeTemplateSettings() { return new global::Microsoft.UI.Xaml.Controls.InfoBadgeTemplateSettings(); }
        private object Activate_195_AttachedCardShadow() { return new global::CommunityToolkit.WinUI.Media.AttachedCardShadow(); }
        private object Activate_197_LibraryButton() { return new global::Obvoto.Studio.Ui.LibraryButton(); }
        private object Activate_200_AnimatedIcon() { return new global::Microsoft.UI.Xaml.Controls.AnimatedIcon(); }
        private object Activate_202_MultiviewNoSignalOverlay() { return new global::Obvoto.Studio.Ui.MultiviewNoSignalOverlay(); }
        private object Activate_203_MultiviewSlotOverlay() { return new global::Obvoto.Studio.Ui.MultiviewSlotOverlay(); }
        private object Activate_204_RecordButton() { return new global::Obvoto.Studio.Ui.RecordButton(); }
        private object Activate_207_RecordingFlyoutControl() { return new global::Obvoto.Studio.Ui.RecordingFlyoutControl(); }
        private object Activate_209_ShortcutActionField() { return new global::Obvoto.Studio.Ui.ShortcutActionField(); }
        private object Activate_210_ShortcutDeviceField() { return new global::Obvoto.Studio.Ui.ShortcutDeviceField(); }
        private object Activate_214_ShortcutRecorderControl() { return new global::Obvoto.Studio.Ui.ShortcutRecorderControl(); }
        private object Activate_215_ShortcutBinding() { return new global::Obvoto.BaseClasses.Core.Shortcuts.ShortcutBinding(); }
        private object Activate_216_ShortcutKeyField() { return new global::Obvoto.Studio.Ui.ShortcutKeyField(); }
        private object Activate_217_FlashbackSettingsView() { return new global::Obvoto.Studio.Views.FlashbackSettingsView(); }
        private object Activate_218_DataTemplates() { return new global::Obvoto.BaseClasses.WinUI.Views.DataTemplates(); }
        private object Activate_219_StudioNavigationTemplateSelector() { return new global::Obvoto.Studio.Ui.Navigation.StudioNavigationTemplateSelector(); }
        private object Activate_220_NavigationTemplateSelector() { return new global::Obvoto.BaseClasses.WinUI.Ui.Navigation.NavigationTemplateSelector(); }
        private object Activate_221_NavigationViewItem() { return new global::Microsoft.UI.Xaml.Controls.NavigationViewItem(); }
        private object Activate_224_ExternalLinkMenuFlyoutItem() { return new global::Obvoto.BaseClasses.WinUI.Ui.Controls.ExternalLinkMenuFlyoutItem(); }
        private object Activate_226_PersonPicture() { return new global::Microsoft.UI.Xaml.Controls.PersonPicture(); }
        private object Activate_228_Contact() { return new global::Windows.ApplicationModel.Contacts.Contact(); }
        private object Activate_230_NavigationViewCompactBehavior() { return new global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.NavigationViewCompactBehavior(); }
        private object Activate_232_NavigationView() { return new global::Microsoft.UI.Xaml.Controls.NavigationView(); }
        private object Activate_233_MenuFlyoutEx() { return new global::Obvoto.BaseClasses.WinUI.Ui.Controls.MenuFlyoutEx(); }
        private object Activate_236_EditableTextBlock() { return new global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock(); }
        private object Activate_238_MainWindowTopBar() { return new global::Obvoto.Studio.Views.TopBar.MainWindowTopBar(); }
        private object Activate_246_NavigationViewTemplateSettings() { return new global::Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings(); }
        private object Activate_247_NavigationViewSettingsItemBehavior() { return new global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.NavigationViewSettingsItemBehavior(); }
        private object Activate_248_SidebarBannerControl() { return new global::Obvoto.BaseClasses.WinUI.Ui.Controls.Promo.SidebarBannerControl(); }
        private object Activate_250_ReleaseChannelBadge() { return new global::Obvoto.BaseClasses.WinUI.Ui.Controls.ReleaseChannelBadge(); }
        private object Activate_253_NotificationBellButton() { return new global::Obvoto.BaseClasses.WinUI.Notifications.NotificationBellButton(); }
        private object Activate_255_CaptureSettingCategoryTitleConverter() { return new global::Obvoto.Studio.Ui.Converters.CaptureSettingCategoryTitleConverter(); }
        private object Activate_256_CaptureSettingCategoryTemplateSelector() { return new global::Obvoto.Studio.Ui.CaptureSettingCategoryTemplateSelector(); }
        private object Activate_257_CaptureSettingFooterTemplateSelector() { return new global::Obvoto.Studio.Ui.CaptureSettingFooterTemplateSelector(); }
        private object Activate_258_HorizontalLevelSlider() { return new global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider(); }
        private object Activate_259_PreviewToPrompterButton() { return new global::Obvoto.Studio.Common.Ui.Controls.PreviewToPrompterButton(); }
        private object Activate_262_CustomThicknessResource() { return new global::Obvoto.BaseClasses.WinUI.Ui.Resources.CustomThicknessResource(); }
        private object Activate_265_DeviceInfoButton() { return new global::Obvoto.Studio.Ui.DeviceInfoButton(); }
        private object Activate_266_CaptureDevicePage() { return new global::Obvoto.Studio.Views.Navigation.CaptureDevicePage(); }
        private object Activate_267_NoDeviceCategoryGlyphConverter() { return new global::Obvoto.Studio.Ui.Converters.NoDeviceCategoryGlyphConverter(); }
        private object Activate_268_NoDeviceCategoryTitleConverter() { return new global::Obvoto.Studio.Ui.Converters.NoDeviceCategoryTitleConverter(); }
        private object Activate_269_NoDeviceActionGlyphConverter() { return new global::Obvoto.Studio.Ui.Converters.NoDeviceActionGlyphConverter(); }
        private object Activate_270_NoDeviceActionHintConverter() { return new global::Obvoto.Studio.Ui.Converters.NoDeviceActionHintConverter(); }
        private object Activate_271_StarRatingGlyphsConverter() { return new global::Obvoto.Studio.Ui.Converters.StarRatingGlyphsConverter(); }
        private object Activate_272_ItemCarousel() { return new global::Obvoto.BaseClasses.WinUI.Ui.Controls.ItemCarousel(); }
        private object Activate_273_NoDevicePage() { return new global::Obvoto.Studio.Views.Navigation.NoDevicePage(); }
        private object Activate_274_ShortcutsPage() { return new global::Obvoto.Studio.Views.Navigation.ShortcutsPage(); }
        private object Activate_275_RecordingSettingsView() { return new global::Obvoto.Studio.Views.RecordingSettingsView(); }
        private object Activate_276_TreeViewNode() { return new global::Microsoft.UI.Xaml.Controls.TreeViewNode(); }
        private void StaticInitializer_0_ApplicationBase() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.BaseClasses.WinUI.ApplicationBase).TypeHandle); }
        private void StaticInitializer_2_ServiceProvider() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.Extensions.DependencyInjection.ServiceProvider).TypeHandle); }
        private void StaticInitializer_4_IReadOnlyList() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.Generic.IReadOnlyList<global::Obvoto.BaseClasses.WinUI.IWindowBase>).TypeHandle); }
        private void StaticInitializer_5_IWindowBase() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.BaseClasses.WinUI.IWindowBase).TypeHandle); }
        private void StaticInitializer_6_CommonDataTemplates() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.Studio.Ui.CommonDataTemplates).TypeHandle); }
        private void StaticInitializer_8_InfoScreenDataTemplates() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.Studio.Ui.InfoScreens.InfoScreenDataTemplates).TypeHandle); }
        private void StaticInitializer_9_SettingsView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.BaseClasses.WinUI.Ui.Resources.Views.SettingsView).TypeHandle); }
        private void StaticInitializer_10_WindowBase() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.BaseClasses.WinUI.WindowBase).TypeHandle); }
        private void StaticInitializer_12_WindowThemeManager() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.BaseClasses.WinUI.Theme.WindowThemeManager).TypeHandle); }
        private void StaticInitializer_13_Nullable() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Nullable<global::Windows.Graphics.SizeInt32>).TypeHandle); }
        private void StaticInitializer_14_ValueType() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.ValueType).TypeHandle); }
        private void StaticInitializer_15_SizeInt32() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Windows.Graphics.SizeInt32).TypeHandle); }
        private void StaticInitializer_19_HWND() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Windows.Win32.Foundation.HWND).TypeHandle); }
        private void StaticInitializer_21_AppWindowPresenterKind() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Windowing.AppWindowPresenterKind).TypeHandle); }
        private void StaticInitializer_22_Enum() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Enum).TypeHandle); }
        private void StaticInitializer_23_MicaBackdrop() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Media.MicaBackdrop).TypeHandle); }
        private void StaticInitializer_25_MicaKind() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Composition.SystemBackdrops.MicaKind).TypeHandle); }
        private void StaticInitializer_26_MainView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.Studio.Views.MainView).TypeHandle); }
        private void StaticInitializer_29_IAsyncRelayCommand() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand<string>).TypeHandle); }
        private void StaticInitializer_31_IReadOnlyList() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.Generic.IReadOnlyList<global::Microsoft.UI.Xaml.FrameworkElement>).TypeHandle); }
        private void StaticInitializer_33_TitleBarHeightOption() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Windowing.TitleBarHeightOption).TypeHandle); }
        private void StaticInitializer_34_MainWindow() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::MainWindow).TypeHandle); }
        private void StaticInitializer_35_DropDownButton() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.DropDownButton).TypeHandle); }
        private void StaticInitializer_38_LocalizedString() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.BaseClasses.WinUI.Localization.LocalizedString).TypeHandle); }
        private void StaticInitializer_40_ActionPickerControl() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.Studio.Ui.ActionPickerControl).TypeHandle); }
        private void StaticInitializer_41_IEnumerable() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.Generic.IEnumerable<global::Obvoto.Studio.Common.Services.Devices.DeviceAction>).TypeHandle); }
        private void StaticInitializer_42_DeviceAction() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.Studio.Common.Services.Devices.DeviceAction).TypeHandle); }
        private void StaticInitializer_43_ConstrainedBox() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CommunityToolkit.WinUI.Controls.ConstrainedBox).TypeHandle); }
        private void StaticInitializer_45_AspectRatio() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CommunityToolkit.WinUI.Controls.AspectRatio).TypeHandle); }
        private void StaticInitializer_47_Interaction() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.Xaml.Interactivity.Interaction).TypeHandle); }
        private void StaticInitializer_48_BehaviorCollection() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.Xaml.Interactivity.BehaviorCollection).TypeHandle); }
        private void StaticInitializer_51_RecordingIndicatorDot() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.Studio.Ui.RecordingIndicatorDot).TypeHandle); }
        private void StaticInitializer_52_CameraHudView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.Studio.Ui.CameraHudView).TypeHandle); }
        private void StaticInitializer_53_CameraHudViewModel() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.Studio.ViewModels.Hud.CameraHudViewModel).TypeHandle); }
        private void StaticInitializer_54_ObservableObject() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CommunityToolkit.Mvvm.ComponentModel.ObservableObject).TypeHandle); }
        private void StaticInitializer_55_ThicknessResource() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource).TypeHandle); }
        private void StaticInitializer_56_FlashEffectBehavior() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.Studio.Ui.Behaviors.FlashEffectBehavior).TypeHandle); }
        private void StaticInitializer_57_Behavior() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.Xaml.Interactivity.Behavior<global::Microsoft.UI.Xaml.FrameworkElement>).TypeHandle); }
        private void StaticInitializer_58_Behavior() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.Xaml.Interactivity.Behavior).TypeHandle); }
        private void StaticInitializer_59_CornerRadius() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.CornerRadius).TypeHandle); }
        private void StaticInitializer_60_RelayCommand() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CommunityToolkit.Mvvm.Input.RelayCommand).TypeHandle); }
        private void StaticInitializer_61_Color() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Windows.UI.Color).TypeHandle); }
        private void StaticInitializer_63_TimeSpan() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.TimeSpan).TypeHandle); }
        private void StaticInitializer_64_AudioVideoPlayer() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.Studio.Ui.AudioVideoPlayer).TypeHandle); }
        private void StaticInitializer_65_IMediaPlaybackSource() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Windows.Media.Playback.IMediaPlaybackSource).TypeHandle); }
        private void StaticInitializer_66_MediaPlayer() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Windows.Media.Playback.MediaPlayer).TypeHandle); }
        private void StaticInitializer_67_MediaPlayerStatus() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.Studio.ViewModels.MediaPlayerStatus).TypeHandle); }
        private void StaticInitializer_68_MediaPlayerFailedEventArgs() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Windows.Media.Playback.MediaPlayerFailedEventArgs).TypeHandle); }
        private void StaticInitializer_69_IPreviewController() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.Studio.Services.IPreviewController).TypeHandle); }
        private void StaticInitializer_70_DeviceInfoRow() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.Studio.Ui.DeviceInfoRow).TypeHandle); }
        private void StaticInitializer_71_InfoBar() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.InfoBar).TypeHandle); }
        private void StaticInitializer_75_InfoBarSeverity() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.InfoBarSeverity).TypeHandle); }
        private void StaticInitializer_76_ICommand() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Windows.Input.ICommand).TypeHandle); }
        private void StaticInitializer_79_InfoBarTemplateSettings() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.InfoBarTemplateSettings).TypeHandle); }
        private void StaticInitializer_80_ControlStyleFixer() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.BaseClasses.WinUI.Ui.Resources.ControlStyleFixer).TypeHandle); }
        private void StaticInitializer_81_CameraDeviceInfoFlyoutControl() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.Studio.Ui.CameraDeviceInfoFlyoutControl).TypeHandle); }
        private void StaticInitializer_82_VideoDeviceViewModel() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.Studio.ViewModels.VideoDevice.VideoDeviceViewModel).TypeHandle); }
        private void StaticInitializer_83_DeviceViewModel() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.BaseClasses.WinUI.ViewModels.DeviceViewModel).TypeHandle); }
        private void StaticInitializer_84_CameraDeviceInfoSettingGroupViewModel() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.CameraDeviceInfoSettingGroupViewModel).TypeHandle); }
        private void StaticInitializer_85_CameraHudItemTemplateSelector() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.Studio.Ui.CameraHudItemTemplateSelector).TypeHandle); }
        private void StaticInitializer_87_CameraHudBarPanel() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.Studio.Ui.CameraHudBarPanel).TypeHandle); }
        private void StaticInitializer_89_ContentDrivenWidthPanel() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.Studio.Ui.ContentDrivenWidthPanel).TypeHandle); }
    }
}

#pragma warning restore 1591
