namespace Obvoto.BaseClasses.WinUI.Obvoto_BaseClasses_WinUI_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
    private global::System.Collections.Generic.List<global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider> OtherProviders
    {
        get
        {
            if (_otherProviders == null)
            {
                global::System.Collections.Generic.List<global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider> otherProviders = new global::System.Collections.Generic.List<global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider>();
                global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider xamlMetaDataProvider;
            xamlMetaDataProvider = new global::Microsoft.UI.Xaml.XamlTypeInfo.XamlControlsXamlMetaDataProvider();
                otherProviders.Add(xamlMetaDataProvider);
            xamlMetaDataProvider = new global::CommunityToolkit.WinUI.Controls.SegmentedRns.CommunityToolkit_WinUI_Controls_Segmented_XamlTypeInfo.XamlMetaDataProvider();
                otherProviders.Add(xamlMetaDataProvider);
                _otherProviders = otherProviders;
            }
            return _otherProviders;
        }
    }
    private global::Microsoft.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForName(string typeName)
    {
        global::Microsoft.UI.Xaml.Markup.IXamlType xamlType = null;
        global::Microsoft.UI.Xaml.Markup.IXamlType noPublicConstructorXamlType = null;

        foreach (global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider xmp in OtherProviders)
        {
             xamlType = xmp.GetXamlType(typeName);
             if (xamlType != null)
             {
                 if (xamlType.IsConstructible) {
                     return xamlType;
                 }
                 noPublicConstructorXamlType = xamlType;
            }
        }
        return noPublicConstructorXamlType;
    }

    private global::Microsoft.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForType(global::System.Type type)
    {
        global::Microsoft.UI.Xaml.Markup.IXamlType xamlType = null;
        global::Microsoft.UI.Xaml.Markup.IXamlType noPublicConstructorXamlType = null;

        foreach (global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider xmp in OtherProviders)
        {
             xamlType = xmp.GetXamlType(type);
             if (xamlType != null)
             {
                 if (xamlType.IsConstructible) {
                     return xamlType;
                 }
                 noPublicConstructorXamlType = xamlType;
            }
        }
        return noPublicConstructorXamlType;
    }
    // Get Property Delegates
    private object get_0_ContentDialogEx_HeaderCloseButtonVisibility(object instance)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance;
        return that.HeaderCloseButtonVisibility;
    }
    private object get_1_ContentDialogEx_HeaderIcon(object instance)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance;
        return that.HeaderIcon;
    }
    private object get_2_ContentDialogEx_IsCloseButtonEnabled(object instance)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance;
        return that.IsCloseButtonEnabled;
    }
    private object get_3_ContentDialogEx_RequestedWidth(object instance)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance;
        return that.RequestedWidth;
    }
    private object get_4_ContentDialogEx_RequestedMinHeight(object instance)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance;
        return that.RequestedMinHeight;
    }
    private object get_5_ContentDialogEx_RequestedHeight(object instance)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance;
        return that.RequestedHeight;
    }
    private object get_6_ContentDialogEx_IsFullScreen(object instance)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance;
        return that.IsFullScreen;
    }
    private object get_7_ContentDialogEx_RequestedWindowHeight(object instance)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance;
        return that.RequestedWindowHeight;
    }
    private object get_8_ContentDialogEx_InternalInvokeCloseButtonCommand(object instance)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance;
        return that.InternalInvokeCloseButtonCommand;
    }
    private object get_9_ProgressBar_IsIndeterminate(object instance)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.ProgressBar)instance;
        return that.IsIndeterminate;
    }
    private object get_10_ProgressBar_ShowError(object instance)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.ProgressBar)instance;
        return that.ShowError;
    }
    private object get_11_ProgressBar_ShowPaused(object instance)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.ProgressBar)instance;
        return that.ShowPaused;
    }
    private object get_12_ProgressBar_TemplateSettings(object instance)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.ProgressBar)instance;
        return that.TemplateSettings;
    }
    private object get_13_ThicknessResource_Value(object instance)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource)instance;
        return that.Value;
    }
    private object get_14_ThicknessResource_DefaultValue(object instance)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource)instance;
        return that.DefaultValue;
    }
    private object get_15_ThicknessResource_Right(object instance)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource)instance;
        return that.Right;
    }
    private object get_16_ThicknessResource_Top(object instance)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource)instance;
        return that.Top;
    }
    private object get_17_ThicknessResource_Bottom(object instance)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource)instance;
        return that.Bottom;
    }
    private object get_18_ThicknessResource_Left(object instance)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource)instance;
        return that.Left;
    }
    private object get_19_DriverUpdateContentDialog_ViewModel(object instance)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.DriverUpdate.DriverUpdateContentDialog)instance;
        return that.ViewModel;
    }
    private object get_20_LocalizedString_Key(object instance)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Localization.LocalizedString)instance;
        return that.Key;
    }
    private object get_21_XamlControlsResources_UseCompactResources(object instance)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.XamlControlsResources)instance;
        return that.UseCompactResources;
    }
    private object get_22_FirmwareUpdateContentDialog_ViewModel(object instance)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.FirmwareUpdate.FirmwareUpdateContentDialog)instance;
        return that.ViewModel;
    }
    private object get_23_FirmwareUpdateSelectorContentDialog_ViewModel(object instance)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.FirmwareUpdate.FirmwareUpdateSelectorContentDialog)instance;
        return that.ViewModel;
    }
    private object get_24_FirmwareUpdateSelectorContentDialog_OpenFilePickerDialogCommand(object instance)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.FirmwareUpdate.FirmwareUpdateSelectorContentDialog)instance;
        return that.OpenFilePickerDialogCommand;
    }
    private object get_25_InfoBadge_IconSource(object instance)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.InfoBadge)instance;
        return that.IconSource;
    }
    private object get_26_InfoBadge_TemplateSettings(object instance)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.InfoBadge)instance;
        return that.TemplateSettings;
    }
    private object get_27_InfoBadge_Value(object instance)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.InfoBadge)instance;
        return that.Value;
    }
    private object get_28_Thickness_Left(object instance)
    {
        var that = (global::Microsoft.UI.Xaml.Thickness)instance;
        return that.Left;
    }
    private object get_29_Thickness_Top(object instance)
    {
        var that = (global::Microsoft.UI.Xaml.Thickness)instance;
        return that.Top;
    }
    private object get_30_Thickness_Right(object instance)
    {
        var that = (global::Microsoft.UI.Xaml.Thickness)instance;
        return that.Right;
    }
    private object get_31_Thickness_Bottom(object instance)
    {
        var that = (global::Microsoft.UI.Xaml.Thickness)instance;
        return that.Bottom;
    }
    private object get_32_NotificationCenterFlyoutContent_ViewModel(object instance)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Notifications.NotificationCenterFlyoutContent)instance;
        return that.ViewModel;
    }
    private object get_33_NotificationBellButton_ViewModel(object instance)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Notifications.NotificationBellButton)instance;
        return that.ViewModel;
    }
    private object get_34_AnimatedVisualPlayer_Source(object instance)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance;
        return that.Source;
    }
    private object get_35_AnimatedVisualPlayer_AnimationOptimization(object instance)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance;
        return that.AnimationOptimization;
    }
    private object get_36_AnimatedVisualPlayer_AutoPlay(object instance)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance;
        return that.AutoPlay;
    }
    private object get_37_AnimatedVisualPlayer_Diagnostics(object instance)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance;
        return that.Diagnostics;
    }
    private object get_38_AnimatedVisualPlayer_Duration(object instance)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance;
        return that.Duration;
    }
    private object get_39_AnimatedVisualPlayer_FallbackContent(object instance)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance;
        return that.FallbackContent;
    }
    private object get_40_AnimatedVisualPlayer_IsAnimatedVisualLoaded(object instance)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance;
        return that.IsAnimatedVisualLoaded;
    }
    private object get_41_AnimatedVisualPlayer_IsPlaying(object instance)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance;
        return that.IsPlaying;
    }
    private object get_42_AnimatedVisualPlayer_PlaybackRate(object instance)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance;
        return that.PlaybackRate;
    }
    private object get_43_AnimatedVisualPlayer_ProgressObject(object instance)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance;
        return that.ProgressObject;
    }
    private object get_44_AnimatedVisualPlayer_Stretch(object instance)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance;
        return that.Stretch;
    }
    private object get_45_EmptyNotificationsAnimation_FrameCount(object instance)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Notifications.AnimatedVisuals.EmptyNotificationsAnimation)instance;
        return that.FrameCount;
    }
    private object get_46_EmptyNotificationsAnimation_Framerate(object instance)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Notifications.AnimatedVisuals.EmptyNotificationsAnimation)instance;
        return that.Framerate;
    }
    private object get_47_EmptyNotificationsAnimation_Duration(object instance)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Notifications.AnimatedVisuals.EmptyNotificationsAnimation)instance;
        return that.Duration;
    }
    private object get_48_EmptyNotificationsAnimation_Markers(object instance)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Notifications.AnimatedVisuals.EmptyNotificationsAnimation)instance;
        return that.Markers;
    }
    private object get_49_NotificationFeedItemControl_ViewModel(object instance)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Notifications.NotificationFeedItemControl)instance;
        return that.ViewModel;
    }
    private object get_50_CopyButton_TextToCopy(object instance)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.CopyButton)instance;
        return that.TextToCopy;
    }
    private object get_51_CopyControl_Header(object instance)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.CopyControl)instance;
        return that.Header;
    }
    private object get_52_CopyControl_TextToCopy(object instance)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.CopyControl)instance;
        return that.TextToCopy;
    }
    private object get_53_EditableTextBlock_Text(object instance)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock)instance;
        return that.Text;
    }
    private object get_54_EditableTextBlock_IsEditing(object instance)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock)instance;
        return that.IsEditing;
    }
    private object get_55_EditableTextBlock_TextBlockStyle(object instance)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock)instance;
        return that.TextBlockStyle;
    }
    private object get_56_EditableTextBlock_TextBoxStyle(object instance)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock)instance;
        return that.TextBoxStyle;
    }
    private object get_57_EditableTextBlock_TextAlignment(object instance)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock)instance;
        return that.TextAlignment;
    }
    private object get_58_EditableTextBlock_ContextMenuEditOptionName(object instance)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock)instance;
        return that.ContextMenuEditOptionName;
    }
    private object get_59_IconGlyph_Name(object instance)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Resources.IconGlyph)instance;
        return that.Name;
    }
    private object get_60_PipsPager_MaxVisiblePips(object instance)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
        return that.MaxVisiblePips;
    }
    private object get_61_PipsPager_NextButtonVisibility(object instance)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
        return that.NextButtonVisibility;
    }
    private object get_62_PipsPager_NumberOfPages(object instance)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
        return that.NumberOfPages;
    }
    private object get_63_PipsPager_Orientation(object instance)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
        return that.Orientation;
    }
    private object get_64_PipsPager_PreviousButtonVisibility(object instance)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
        return that.PreviousButtonVisibility;
    }
    private object get_65_PipsPager_NextButtonStyle(object instance)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
        return that.NextButtonStyle;
    }
    private object get_66_PipsPager_NormalPipStyle(object instance)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
        return that.NormalPipStyle;
    }
    private object get_67_PipsPager_PreviousButtonStyle(object instance)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
        return that.PreviousButtonStyle;
    }
    private object get_68_PipsPager_SelectedPageIndex(object instance)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
        return that.SelectedPageIndex;
    }
    private object get_69_PipsPager_SelectedPipStyle(object instance)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
        return that.SelectedPipStyle;
    }
    private object get_70_PipsPager_TemplateSettings(object instance)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
        return that.TemplateSettings;
    }
    private object get_71_PipsPager_WrapMode(object instance)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
        return that.WrapMode;
    }
    private object get_72_ItemsRepeater_ItemTemplate(object instance)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance;
        return that.ItemTemplate;
    }
    private object get_73_ItemsRepeater_Layout(object instance)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance;
        return that.Layout;
    }
    private object get_74_ItemsRepeater_Background(object instance)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance;
        return that.Background;
    }
    private object get_75_ItemsRepeater_HorizontalCacheLength(object instance)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance;
        return that.HorizontalCacheLength;
    }
    private object get_76_ItemsRepeater_ItemTransitionProvider(object instance)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance;
        return that.ItemTransitionProvider;
    }
    private object get_77_ItemsRepeater_ItemsSource(object instance)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance;
        return that.ItemsSource;
    }
    // Set Property Delegates
    private void set_0_ContentDialogEx_HeaderCloseButtonVisibility(object instance, object Value)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance;
        that.HeaderCloseButtonVisibility = (global::Microsoft.UI.Xaml.Visibility)Value;
    }
    private void set_1_ContentDialogEx_HeaderIcon(object instance, object Value)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance;
        that.HeaderIcon = (global::Obvoto.BaseClasses.WinUI.Ui.Resources.IconType)Value;
    }
    private void set_2_ContentDialogEx_IsCloseButtonEnabled(object instance, object Value)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance;
        that.IsCloseButtonEnabled = (bool)Value;
    }
    private void set_3_ContentDialogEx_RequestedWidth(object instance, object Value)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance;
        that.RequestedWidth = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogExSize)Value;
    }
    private void set_4_ContentDialogEx_RequestedMinHeight(object instance, object Value)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance;
        that.RequestedMinHeight = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogExSize)Value;
    }
    private void set_5_ContentDialogEx_RequestedHeight(object instance, object Value)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance;
        that.RequestedHeight = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogExSize)Value;
    }
    private void set_6_ContentDialogEx_IsFullScreen(object instance, object Value)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance;
        that.IsFullScreen = (bool)Value;
    }
    private void set_7_ContentDialogEx_RequestedWindowHeight(object instance, object Value)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance;
        that.RequestedWindowHeight = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogExSize)Value;
    }
    private void set_9_ProgressBar_IsIndeterminate(object instance, object Value)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.ProgressBar)instance;
        that.IsIndeterminate = (bool)Value;
    }
    private void set_10_ProgressBar_ShowError(object instance, object Value)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.ProgressBar)instance;
        that.ShowError = (bool)Value;
    }
    private void set_11_ProgressBar_ShowPaused(object instance, object Value)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.ProgressBar)instance;
        that.ShowPaused = (bool)Value;
    }
    private void set_13_ThicknessResource_Value(object instance, object Value)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource)instance;
        that.Value = (double)Value;
    }
    private void set_14_ThicknessResource_DefaultValue(object instance, object Value)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource)instance;
        that.DefaultValue = (double)Value;
    }
    private void set_15_ThicknessResource_Right(object instance, object Value)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource)instance;
        that.Right = (bool)Value;
    }
    private void set_16_ThicknessResource_Top(object instance, object Value)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource)instance;
        that.Top = (bool)Value;
    }
    private void set_17_ThicknessResource_Bottom(object instance, object Value)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource)instance;
        that.Bottom = (bool)Value;
    }
    private void set_18_ThicknessResource_Left(object instance, object Value)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource)instance;
        that.Left = (bool)Value;
    }
    private void set_19_DriverUpdateContentDialog_ViewModel(object instance, object Value)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.DriverUpdate.DriverUpdateContentDialog)instance;
        that.ViewModel = (global::Obvoto.BaseClasses.WinUI.DriverUpdate.DriverUpdateViewModel)Value;
    }
    private void set_20_LocalizedString_Key(object instance, object Value)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Localization.LocalizedString)instance;
        that.Key = (string)Value;
    }
    private void set_21_XamlControlsResources_UseCompactResources(object instance, object Value)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.XamlControlsResources)instance;
        that.UseCompactResources = (bool)Value;
    }
    private void set_22_FirmwareUpdateContentDialog_ViewModel(object instance, object Value)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.FirmwareUpdate.FirmwareUpdateContentDialog)instance;
        that.ViewModel = (global::Obvoto.BaseClasses.WinUI.FirmwareUpdate.FirmwareUpdateViewModel)Value;
    }
    private void set_23_FirmwareUpdateSelectorContentDialog_ViewModel(object instance, object Value)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.FirmwareUpdate.FirmwareUpdateSelectorContentDialog)instance;
        that.ViewModel = (global::Obvoto.BaseClasses.WinUI.FirmwareUpdate.FirmwareUpdateViewModel)Value;
    }
    private void set_25_InfoBadge_IconSource(object instance, object Value)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.InfoBadge)instance;
        that.IconSource = (global::Microsoft.UI.Xaml.Controls.IconSource)Value;
    }
    private void set_27_InfoBadge_Value(object instance, object Value)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.InfoBadge)instance;
        that.Value = (int)Value;
    }
    private void set_28_Thickness_Left(object instance, object Value)
    {
        var that = (global::Microsoft.UI.Xaml.Thickness)instance;
        that.Left = (double)Value;
    }
    private void set_29_Thickness_Top(object instance, object Value)
    {
        var that = (global::Microsoft.UI.Xaml.Thickness)instance;
        that.Top = (double)Value;
    }
    private void set_30_Thickness_Right(object instance, object Value)
    {
        var that = (global::Microsoft.UI.Xaml.Thickness)instance;
        that.Right = (double)Value;
    }
    private void set_31_Thickness_Bottom(object instance, object Value)
    {
        var that = (global::Microsoft.UI.Xaml.Thickness)instance;
        that.Bottom = (double)Value;
    }
    private void set_32_NotificationCenterFlyoutContent_ViewModel(object instance, object Value)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Notifications.NotificationCenterFlyoutContent)instance;
        that.ViewModel = (global::Obvoto.BaseClasses.WinUI.Notifications.NotificationFeedViewModel)Value;
    }
    private void set_33_NotificationBellButton_ViewModel(object instance, object Value)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Notifications.NotificationBellButton)instance;
        that.ViewModel = (global::Obvoto.BaseClasses.WinUI.Notifications.NotificationFeedViewModel)Value;
    }
    private void set_34_AnimatedVisualPlayer_Source(object instance, object Value)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance;
        that.Source = (global::Microsoft.UI.Xaml.Controls.IAnimatedVisualSource)Value;
    }
    private void set_35_AnimatedVisualPlayer_AnimationOptimization(object instance, object Value)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance;
        that.AnimationOptimization = (global::Microsoft.UI.Xaml.Controls.PlayerAnimationOptimization)Value;
    }
    private void set_36_AnimatedVisualPlayer_AutoPlay(object instance, object Value)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance;
        that.AutoPlay = (bool)Value;
    }
    private void set_39_AnimatedVisualPlayer_FallbackContent(object instance, object Value)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance;
        that.FallbackContent = (global::Microsoft.UI.Xaml.DataTemplate)Value;
    }
    private void set_42_AnimatedVisualPlayer_PlaybackRate(object instance, object Value)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance;
        that.PlaybackRate = (double)Value;
    }
    private void set_44_AnimatedVisualPlayer_Stretch(object instance, object Value)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance;
        that.Stretch = (global::Microsoft.UI.Xaml.Media.Stretch)Value;
    }
    private void set_49_NotificationFeedItemControl_ViewModel(object instance, object Value)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Notifications.NotificationFeedItemControl)instance;
        that.ViewModel = (global::Obvoto.BaseClasses.WinUI.Notifications.NotificationFeedItemViewModel)Value;
    }
    private void set_50_CopyButton_TextToCopy(object instance, object Value)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.CopyButton)instance;
        that.TextToCopy = (string)Value;
    }
    private void set_51_CopyControl_Header(object instance, object Value)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.CopyControl)instance;
        that.Header = (global::Microsoft.UI.Xaml.FrameworkElement)Value;
    }
    private void set_52_CopyControl_TextToCopy(object instance, object Value)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.CopyControl)instance;
        that.TextToCopy = (string)Value;
    }
    private void set_53_EditableTextBlock_Text(object instance, object Value)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock)instance;
        that.Text = (string)Value;
    }
    private void set_55_EditableTextBlock_TextBlockStyle(object instance, object Value)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock)instance;
        that.TextBlockStyle = (global::Microsoft.UI.Xaml.Style)Value;
    }
    private void set_56_EditableTextBlock_TextBoxStyle(object instance, object Value)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock)instance;
        that.TextBoxStyle = (global::Microsoft.UI.Xaml.Style)Value;
    }
    private void set_57_EditableTextBlock_TextAlignment(object instance, object Value)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock)instance;
        that.TextAlignment = (global::Microsoft.UI.Xaml.TextAlignment)Value;
    }
    private void set_58_EditableTextBlock_ContextMenuEditOptionName(object instance, object Value)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock)instance;
        that.ContextMenuEditOptionName = (string)Value;
    }
    private void set_59_IconGlyph_Name(object instance, object Value)
    {
        var that = (global::Obvoto.BaseClasses.WinUI.Ui.Resources.IconGlyph)instance;
        that.Name = (string)Value;
    }
    private void set_60_PipsPager_MaxVisiblePips(object instance, object Value)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
        that.MaxVisiblePips = (int)Value;
    }
    private void set_61_PipsPager_NextButtonVisibility(object instance, object Value)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
        that.NextButtonVisibility = (global::Microsoft.UI.Xaml.Controls.PipsPagerButtonVisibility)Value;
    }
    private void set_62_PipsPager_NumberOfPages(object instance, object Value)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
        that.NumberOfPages = (int)Value;
    }
    private void set_63_PipsPager_Orientation(object instance, object Value)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
        that.Orientation = (global::Microsoft.UI.Xaml.Controls.Orientation)Value;
    }
    private void set_64_PipsPager_PreviousButtonVisibility(object instance, object Value)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
        that.PreviousButtonVisibility = (global::Microsoft.UI.Xaml.Controls.PipsPagerButtonVisibility)Value;
    }
    private void set_65_PipsPager_NextButtonStyle(object instance, object Value)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
        that.NextButtonStyle = (global::Microsoft.UI.Xaml.Style)Value;
    }
    private void set_66_PipsPager_NormalPipStyle(object instance, object Value)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
        that.NormalPipStyle = (global::Microsoft.UI.Xaml.Style)Value;
    }
    private void set_67_PipsPager_PreviousButtonStyle(object instance, object Value)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
        that.PreviousButtonStyle = (global::Microsoft.UI.Xaml.Style)Value;
    }
    private void set_68_PipsPager_SelectedPageIndex(object instance, object Value)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
        that.SelectedPageIndex = (int)Value;
    }
    private void set_69_PipsPager_SelectedPipStyle(object instance, object Value)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
        that.SelectedPipStyle = (global::Microsoft.UI.Xaml.Style)Value;
    }
    private void set_71_PipsPager_WrapMode(object instance, object Value)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
        that.WrapMode = (global::Microsoft.UI.Xaml.Controls.PipsPagerWrapMode)Value;
    }
    private void set_72_ItemsRepeater_ItemTemplate(object instance, object Value)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance;
        that.ItemTemplate = Value;
    }
    private void set_73_ItemsRepeater_Layout(object instance, object Value)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance;
        that.Layout = (global::Microsoft.UI.Xaml.Controls.Layout)Value;
    }
    private void set_74_ItemsRepeater_Background(object instance, object Value)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance;
        that.Background = (global::Microsoft.UI.Xaml.Media.Brush)Value;
    }
    private void set_75_ItemsRepeater_HorizontalCacheLength(object instance, object Value)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance;
        that.HorizontalCacheLength = (double)Value;
    }
    private void set_76_ItemsRepeater_ItemTransitionProvider(object instance, object Value)
    {
        var that = (global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance;
        that.ItemTransitionProvider = (global::Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider)Value;
    }
    }
}
