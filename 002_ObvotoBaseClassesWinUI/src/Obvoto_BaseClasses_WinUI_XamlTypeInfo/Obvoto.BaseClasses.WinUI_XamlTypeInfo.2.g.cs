using System;
using System.Collections.Generic;
using Microsoft.UI.Xaml.Markup;

namespace Obvoto.BaseClasses.WinUI.Obvoto_BaseClasses_WinUI_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider 
    {
        private IXamlMember CreateXamlMember(String longMemberName)
        {
            XamlMember xamlMember = null;

            switch(longMemberName)
            {
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx.HeaderCloseButtonVisibility":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_ContentDialogEx = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx");
                    xamlMember = new XamlMember(this, @"HeaderCloseButtonVisibility", @"Microsoft.UI.Xaml.Visibility");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_0_ContentDialogEx_HeaderCloseButtonVisibility;
                    xamlMember.Setter = set_0_ContentDialogEx_HeaderCloseButtonVisibility;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx.HeaderIcon":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_ContentDialogEx1 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx");
                    xamlMember = new XamlMember(this, @"HeaderIcon", @"Obvoto.BaseClasses.WinUI.Ui.Resources.IconType");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_1_ContentDialogEx_HeaderIcon;
                    xamlMember.Setter = set_1_ContentDialogEx_HeaderIcon;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx.IsCloseButtonEnabled":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_ContentDialogEx2 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx");
                    xamlMember = new XamlMember(this, @"IsCloseButtonEnabled", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_2_ContentDialogEx_IsCloseButtonEnabled;
                    xamlMember.Setter = set_2_ContentDialogEx_IsCloseButtonEnabled;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx.RequestedWidth":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_ContentDialogEx3 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx");
                    xamlMember = new XamlMember(this, @"RequestedWidth", @"Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogExSize");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_3_ContentDialogEx_RequestedWidth;
                    xamlMember.Setter = set_3_ContentDialogEx_RequestedWidth;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx.RequestedMinHeight":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_ContentDialogEx4 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx");
                    xamlMember = new XamlMember(this, @"RequestedMinHeight", @"Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogExSize");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_4_ContentDialogEx_RequestedMinHeight;
                    xamlMember.Setter = set_4_ContentDialogEx_RequestedMinHeight;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx.RequestedHeight":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_ContentDialogEx5 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx");
                    xamlMember = new XamlMember(this, @"RequestedHeight", @"Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogExSize");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_5_ContentDialogEx_RequestedHeight;
                    xamlMember.Setter = set_5_ContentDialogEx_RequestedHeight;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx.IsFullScreen":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_ContentDialogEx6 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx");
                    xamlMember = new XamlMember(this, @"IsFullScreen", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_6_ContentDialogEx_IsFullScreen;
                    xamlMember.Setter = set_6_ContentDialogEx_IsFullScreen;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx.RequestedWindowHeight":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_ContentDialogEx7 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx");
                    xamlMember = new XamlMember(this, @"RequestedWindowHeight", @"Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogExSize");
                    xamlMember.Getter = get_7_ContentDialogEx_RequestedWindowHeight;
                    xamlMember.Setter = set_7_ContentDialogEx_RequestedWindowHeight;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx.InternalInvokeCloseButtonCommand":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_ContentDialogEx8 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx");
                    xamlMember = new XamlMember(this, @"InternalInvokeCloseButtonCommand", @"CommunityToolkit.Mvvm.Input.RelayCommand");
                    xamlMember.Getter = get_8_ContentDialogEx_InternalInvokeCloseButtonCommand;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.ProgressBar.IsIndeterminate":
                    var oMicrosoft_UI_Xaml_Controls_ProgressBar = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ProgressBar");
                    xamlMember = new XamlMember(this, @"IsIndeterminate", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_9_ProgressBar_IsIndeterminate;
                    xamlMember.Setter = set_9_ProgressBar_IsIndeterminate;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ProgressBar.ShowError":
                    var oMicrosoft_UI_Xaml_Controls_ProgressBar1 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ProgressBar");
                    xamlMember = new XamlMember(this, @"ShowError", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_10_ProgressBar_ShowError;
                    xamlMember.Setter = set_10_ProgressBar_ShowError;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ProgressBar.ShowPaused":
                    var oMicrosoft_UI_Xaml_Controls_ProgressBar2 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ProgressBar");
                    xamlMember = new XamlMember(this, @"ShowPaused", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_11_ProgressBar_ShowPaused;
                    xamlMember.Setter = set_11_ProgressBar_ShowPaused;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ProgressBar.TemplateSettings":
                    var oMicrosoft_UI_Xaml_Controls_ProgressBar3 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ProgressBar");
                    xamlMember = new XamlMember(this, @"TemplateSettings", @"Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings");
                    xamlMember.Getter = get_12_ProgressBar_TemplateSettings;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource.Value":
                    var oObvoto_BaseClasses_WinUI_Ui_Resources_ThicknessResource = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource");
                    xamlMember = new XamlMember(this, @"Value", @"Double");
                    xamlMember.Getter = get_13_ThicknessResource_Value;
                    xamlMember.Setter = set_13_ThicknessResource_Value;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource.DefaultValue":
                    var oObvoto_BaseClasses_WinUI_Ui_Resources_ThicknessResource1 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource");
                    xamlMember = new XamlMember(this, @"DefaultValue", @"Double");
                    xamlMember.Getter = get_14_ThicknessResource_DefaultValue;
                    xamlMember.Setter = set_14_ThicknessResource_DefaultValue;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource.Right":
                    var oObvoto_BaseClasses_WinUI_Ui_Resources_ThicknessResource2 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource");
                    xamlMember = new XamlMember(this, @"Right", @"Boolean");
                    xamlMember.Getter = get_15_ThicknessResource_Right;
                    xamlMember.Setter = set_15_ThicknessResource_Right;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource.Top":
                    var oObvoto_BaseClasses_WinUI_Ui_Resources_ThicknessResource3 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource");
                    xamlMember = new XamlMember(this, @"Top", @"Boolean");
                    xamlMember.Getter = get_16_ThicknessResource_Top;
                    xamlMember.Setter = set_16_ThicknessResource_Top;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource.Bottom":
                    var oObvoto_BaseClasses_WinUI_Ui_Resources_ThicknessResource4 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource");
                    xamlMember = new XamlMember(this, @"Bottom", @"Boolean");
                    xamlMember.Getter = get_17_ThicknessResource_Bottom;
                    xamlMember.Setter = set_17_ThicknessResource_Bottom;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource.Left":
                    var oObvoto_BaseClasses_WinUI_Ui_Resources_ThicknessResource5 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource");
                    xamlMember = new XamlMember(this, @"Left", @"Boolean");
                    xamlMember.Getter = get_18_ThicknessResource_Left;
                    xamlMember.Setter = set_18_ThicknessResource_Left;
                    break;
                case @"Obvoto.BaseClasses.WinUI.DriverUpdate.DriverUpdateContentDialog.ViewModel":
                    var oObvoto_BaseClasses_WinUI_DriverUpdate_DriverUpdateContentDialog = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.DriverUpdate.DriverUpdateContentDialog");
                    xamlMember = new XamlMember(this, @"ViewModel", @"Obvoto.BaseClasses.WinUI.DriverUpdate.DriverUpdateViewModel");
                    xamlMember.Getter = get_19_DriverUpdateContentDialog_ViewModel;
                    xamlMember.Setter = set_19_DriverUpdateContentDialog_ViewModel;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Localization.LocalizedString.Key":
                    var oObvoto_BaseClasses_WinUI_Localization_LocalizedString = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Localization.LocalizedString");
                    xamlMember = new XamlMember(this, @"Key", @"String");
                    xamlMember.Getter = get_20_LocalizedString_Key;
                    xamlMember.Setter = set_20_LocalizedString_Key;
                    break;
                case @"Microsoft.UI.Xaml.Controls.XamlControlsResources.UseCompactResources":
                    var oMicrosoft_UI_Xaml_Controls_XamlControlsResources = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.XamlControlsResources");
                    xamlMember = new XamlMember(this, @"UseCompactResources", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_21_XamlControlsResources_UseCompactResources;
                    xamlMember.Setter = set_21_XamlControlsResources_UseCompactResources;
                    break;
                case @"Obvoto.BaseClasses.WinUI.FirmwareUpdate.FirmwareUpdateContentDialog.ViewModel":
                    var oObvoto_BaseClasses_WinUI_FirmwareUpdate_FirmwareUpdateContentDialog = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.FirmwareUpdate.FirmwareUpdateContentDialog");
                    xamlMember = new XamlMember(this, @"ViewModel", @"Obvoto.BaseClasses.WinUI.FirmwareUpdate.FirmwareUpdateViewModel");
                    xamlMember.Getter = get_22_FirmwareUpdateContentDialog_ViewModel;
                    xamlMember.Setter = set_22_FirmwareUpdateContentDialog_ViewModel;
                    break;
                case @"Obvoto.BaseClasses.WinUI.FirmwareUpdate.FirmwareUpdateSelectorContentDialog.ViewModel":
                    var oObvoto_BaseClasses_WinUI_FirmwareUpdate_FirmwareUpdateSelectorContentDialog = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.FirmwareUpdate.FirmwareUpdateSelectorContentDialog");
                    xamlMember = new XamlMember(this, @"ViewModel", @"Obvoto.BaseClasses.WinUI.FirmwareUpdate.FirmwareUpdateViewModel");
                    xamlMember.Getter = get_23_FirmwareUpdateSelectorContentDialog_ViewModel;
                    xamlMember.Setter = set_23_FirmwareUpdateSelectorContentDialog_ViewModel;
                    break;
                case @"Obvoto.BaseClasses.WinUI.FirmwareUpdate.FirmwareUpdateSelectorContentDialog.OpenFilePickerDialogCommand":
                    var oObvoto_BaseClasses_WinUI_FirmwareUpdate_FirmwareUpdateSelectorContentDialog1 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.FirmwareUpdate.FirmwareUpdateSelectorContentDialog");
                    xamlMember = new XamlMember(this, @"OpenFilePickerDialogCommand", @"CommunityToolkit.Mvvm.Input.IAsyncRelayCommand");
                    xamlMember.Getter = get_24_FirmwareUpdateSelectorContentDialog_OpenFilePickerDialogCommand;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.InfoBadge.IconSource":
                    var oMicrosoft_UI_Xaml_Controls_InfoBadge = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.InfoBadge");
                    xamlMember = new XamlMember(this, @"IconSource", @"Microsoft.UI.Xaml.Controls.IconSource");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_25_InfoBadge_IconSource;
                    xamlMember.Setter = set_25_InfoBadge_IconSource;
                    break;
                case @"Microsoft.UI.Xaml.Controls.InfoBadge.TemplateSettings":
                    var oMicrosoft_UI_Xaml_Controls_InfoBadge1 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.InfoBadge");
                    xamlMember = new XamlMember(this, @"TemplateSettings", @"Microsoft.UI.Xaml.Controls.InfoBadgeTemplateSettings");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_26_InfoBadge_TemplateSettings;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.InfoBadge.Value":
                    var oMicrosoft_UI_Xaml_Controls_InfoBadge2 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.InfoBadge");
                    xamlMember = new XamlMember(this, @"Value", @"Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_27_InfoBadge_Value;
                    xamlMember.Setter = set_27_InfoBadge_Value;
                    break;
                case @"Microsoft.UI.Xaml.Thickness.Left":
                    var oMicrosoft_UI_Xaml_Thickness = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Thickness");
                    xamlMember = new XamlMember(this, @"Left", @"Double");
                    xamlMember.Getter = get_28_Thickness_Left;
                    xamlMember.Setter = set_28_Thickness_Left;
                    break;
                case @"Microsoft.UI.Xaml.Thickness.Top":
                    var oMicrosoft_UI_Xaml_Thickness1 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Thickness");
                    xamlMember = new XamlMember(this, @"Top", @"Double");
                    xamlMember.Getter = get_29_Thickness_Top;
                    xamlMember.Setter = set_29_Thickness_Top;
                    break;
                case @"Microsoft.UI.Xaml.Thickness.Right":
                    var oMicrosoft_UI_Xaml_Thickness2 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Thickness");
                    xamlMember = new XamlMember(this, @"Right", @"Double");
                    xamlMember.Getter = get_30_Thickness_Right;
                    xamlMember.Setter = set_30_Thickness_Right;
                    break;
                case @"Microsoft.UI.Xaml.Thickness.Bottom":
                    var oMicrosoft_UI_Xaml_Thickness3 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Thickness");
                    xamlMember = new XamlMember(this, @"Bottom", @"Double");
                    xamlMember.Getter = get_31_Thickness_Bottom;
                    xamlMember.Setter = set_31_Thickness_Bottom;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Notifications.NotificationCenterFlyoutContent.ViewModel":
                    var oObvoto_BaseClasses_WinUI_Notifications_NotificationCenterFlyoutContent = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Notifications.NotificationCenterFlyoutContent");
                    xamlMember = new XamlMember(this, @"ViewModel", @"Obvoto.BaseClasses.WinUI.Notifications.NotificationFeedViewModel");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_32_NotificationCenterFlyoutContent_ViewModel;
                    xamlMember.Setter = set_32_NotificationCenterFlyoutContent_ViewModel;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Notifications.NotificationBellButton.ViewModel":
                    var oObvoto_BaseClasses_WinUI_Notifications_NotificationBellButton = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Notifications.NotificationBellButton");
                    xamlMember = new XamlMember(this, @"ViewModel", @"Obvoto.BaseClasses.WinUI.Notifications.NotificationFeedViewModel");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_33_NotificationBellButton_ViewModel;
                    xamlMember.Setter = set_33_NotificationBellButton_ViewModel;
                    break;
                case @"Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer.Source":
                    var oMicrosoft_UI_Xaml_Controls_AnimatedVisualPlayer = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer");
                    xamlMember = new XamlMember(this, @"Source", @"Microsoft.UI.Xaml.Controls.IAnimatedVisualSource");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_34_AnimatedVisualPlayer_Source;
                    xamlMember.Setter = set_34_AnimatedVisualPlayer_Source;
                    break;
                case @"Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer.AnimationOptimization":
                    var oMicrosoft_UI_Xaml_Controls_AnimatedVisualPlayer1 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer");
                    xamlMember = new XamlMember(this, @"AnimationOptimization", @"Microsoft.UI.Xaml.Controls.PlayerAnimationOptimization");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_35_AnimatedVisualPlayer_AnimationOptimization;
                    xamlMember.Setter = set_35_AnimatedVisualPlayer_AnimationOptimization;
                    break;
                case @"Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer.AutoPlay":
                    var oMicrosoft_UI_Xaml_Controls_AnimatedVisualPlayer2 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer");
                    xamlMember = new XamlMember(this, @"AutoPlay", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_36_AnimatedVisualPlayer_AutoPlay;
                    xamlMember.Setter = set_36_AnimatedVisualPlayer_AutoPlay;
                    break;
                case @"Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer.Diagnostics":
                    var oMicrosoft_UI_Xaml_Controls_AnimatedVisualPlayer3 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer");
                    xamlMember = new XamlMember(this, @"Diagnostics", @"Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_37_AnimatedVisualPlayer_Diagnostics;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer.Duration":
                    var oMicrosoft_UI_Xaml_Controls_AnimatedVisualPlayer4 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer");
                    xamlMember = new XamlMember(this, @"Duration", @"TimeSpan");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_38_AnimatedVisualPlayer_Duration;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer.FallbackContent":
                    var oMicrosoft_UI_Xaml_Controls_AnimatedVisualPlayer5 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer");
                    xamlMember = new XamlMember(this, @"FallbackContent", @"Microsoft.UI.Xaml.DataTemplate");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_39_AnimatedVisualPlayer_FallbackContent;
                    xamlMember.Setter = set_39_AnimatedVisualPlayer_FallbackContent;
                    break;
                case @"Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer.IsAnimatedVisualLoaded":
                    var oMicrosoft_UI_Xaml_Controls_AnimatedVisualPlayer6 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer");
                    xamlMember = new XamlMember(this, @"IsAnimatedVisualLoaded", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_40_AnimatedVisualPlayer_IsAnimatedVisualLoaded;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer.IsPlaying":
                    var oMicrosoft_UI_Xaml_Controls_AnimatedVisualPlayer7 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer");
                    xamlMember = new XamlMember(this, @"IsPlaying", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_41_AnimatedVisualPlayer_IsPlaying;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer.PlaybackRate":
                    var oMicrosoft_UI_Xaml_Controls_AnimatedVisualPlayer8 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer");
                    xamlMember = new XamlMember(this, @"PlaybackRate", @"Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_42_AnimatedVisualPlayer_PlaybackRate;
                    xamlMember.Setter = set_42_AnimatedVisualPlayer_PlaybackRate;
                    break;
                case @"Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer.ProgressObject":
                    var oMicrosoft_UI_Xaml_Controls_AnimatedVisualPlayer9 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer");
                    xamlMember = new XamlMember(this, @"ProgressObject", @"Microsoft.UI.Composition.CompositionObject");
                    xamlMember.Getter = get_43_AnimatedVisualPlayer_ProgressObject;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer.Stretch":
                    var oMicrosoft_UI_Xaml_Controls_AnimatedVisualPlayer10 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer");
                    xamlMember = new XamlMember(this, @"Stretch", @"Microsoft.UI.Xaml.Media.Stretch");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_44_AnimatedVisualPlayer_Stretch;
                    xamlMember.Setter = set_44_AnimatedVisualPlayer_Stretch;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Notifications.AnimatedVisuals.EmptyNotificationsAnimation.FrameCount":
                    var oObvoto_BaseClasses_WinUI_Notifications_AnimatedVisuals_EmptyNotificationsAnimation = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Notifications.AnimatedVisuals.EmptyNotificationsAnimation");
                    xamlMember = new XamlMember(this, @"FrameCount", @"Double");
                    xamlMember.Getter = get_45_EmptyNotificationsAnimation_FrameCount;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Obvoto.BaseClasses.WinUI.Notifications.AnimatedVisuals.EmptyNotificationsAnimation.Framerate":
                    var oObvoto_BaseClasses_WinUI_Notifications_AnimatedVisuals_EmptyNotificationsAnimation1 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Notifications.AnimatedVisuals.EmptyNotificationsAnimation");
                    xamlMember = new XamlMember(this, @"Framerate", @"Double");
                    xamlMember.Getter = get_46_EmptyNotificationsAnimation_Framerate;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Obvoto.BaseClasses.WinUI.Notifications.AnimatedVisuals.EmptyNotificationsAnimation.Duration":
                    var oObvoto_BaseClasses_WinUI_Notifications_AnimatedVisuals_EmptyNotificationsAnimation2 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Notifications.AnimatedVisuals.EmptyNotificationsAnimation");
                    xamlMember = new XamlMember(this, @"Duration", @"TimeSpan");
                    xamlMember.Getter = get_47_EmptyNotificationsAnimation_Duration;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Obvoto.BaseClasses.WinUI.Notifications.AnimatedVisuals.EmptyNotificationsAnimation.Markers":
                    var oObvoto_BaseClasses_WinUI_Notifications_AnimatedVisuals_EmptyNotificationsAnimation3 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Notifications.AnimatedVisuals.EmptyNotificationsAnimation");
                    xamlMember = new XamlMember(this, @"Markers", @"System.Collections.Generic.IReadOnlyDictionary`2<String, Double>");
                    xamlMember.Getter = get_48_EmptyNotificationsAnimation_Markers;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Obvoto.BaseClasses.WinUI.Notifications.NotificationFeedItemControl.ViewModel":
                    var oObvoto_BaseClasses_WinUI_Notifications_NotificationFeedItemControl = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Notifications.NotificationFeedItemControl");
                    xamlMember = new XamlMember(this, @"ViewModel", @"Obvoto.BaseClasses.WinUI.Notifications.NotificationFeedItemViewModel");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_49_NotificationFeedItemControl_ViewModel;
                    xamlMember.Setter = set_49_NotificationFeedItemControl_ViewModel;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.CopyButton.TextToCopy":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_CopyButton = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.CopyButton");
                    xamlMember = new XamlMember(this, @"TextToCopy", @"String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_50_CopyButton_TextToCopy;
                    xamlMember.Setter = set_50_CopyButton_TextToCopy;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.CopyControl.Header":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_CopyControl = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.CopyControl");
                    xamlMember = new XamlMember(this, @"Header", @"Microsoft.UI.Xaml.FrameworkElement");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_51_CopyControl_Header;
                    xamlMember.Setter = set_51_CopyControl_Header;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.CopyControl.TextToCopy":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_CopyControl1 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.CopyControl");
                    xamlMember = new XamlMember(this, @"TextToCopy", @"String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_52_CopyControl_TextToCopy;
                    xamlMember.Setter = set_52_CopyControl_TextToCopy;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock.Text":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_EditableTextBlock = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock");
                    xamlMember = new XamlMember(this, @"Text", @"String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_53_EditableTextBlock_Text;
                    xamlMember.Setter = set_53_EditableTextBlock_Text;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock.IsEditing":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_EditableTextBlock1 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock");
                    xamlMember = new XamlMember(this, @"IsEditing", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_54_EditableTextBlock_IsEditing;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock.TextBlockStyle":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_EditableTextBlock2 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock");
                    xamlMember = new XamlMember(this, @"TextBlockStyle", @"Microsoft.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_55_EditableTextBlock_TextBlockStyle;
                    xamlMember.Setter = set_55_EditableTextBlock_TextBlockStyle;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock.TextBoxStyle":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_EditableTextBlock3 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock");
                    xamlMember = new XamlMember(this, @"TextBoxStyle", @"Microsoft.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_56_EditableTextBlock_TextBoxStyle;
                    xamlMember.Setter = set_56_EditableTextBlock_TextBoxStyle;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock.TextAlignment":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_EditableTextBlock4 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock");
                    xamlMember = new XamlMember(this, @"TextAlignment", @"Microsoft.UI.Xaml.TextAlignment");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_57_EditableTextBlock_TextAlignment;
                    xamlMember.Setter = set_57_EditableTextBlock_TextAlignment;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock.ContextMenuEditOptionName":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_EditableTextBlock5 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock");
                    xamlMember = new XamlMember(this, @"ContextMenuEditOptionName", @"String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_58_EditableTextBlock_ContextMenuEditOptionName;
                    xamlMember.Setter = set_58_EditableTextBlock_ContextMenuEditOptionName;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Resources.IconGlyph.Name":
                    var oObvoto_BaseClasses_WinUI_Ui_Resources_IconGlyph = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Resources.IconGlyph");
                    xamlMember = new XamlMember(this, @"Name", @"String");
                    xamlMember.Getter = get_59_IconGlyph_Name;
                    xamlMember.Setter = set_59_IconGlyph_Name;
                    break;
                case @"Microsoft.UI.Xaml.Controls.PipsPager.MaxVisiblePips":
                    var oMicrosoft_UI_Xaml_Controls_PipsPager = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.PipsPager");
                    xamlMember = new XamlMember(this, @"MaxVisiblePips", @"Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_60_PipsPager_MaxVisiblePips;
                    xamlMember.Setter = set_60_PipsPager_MaxVisiblePips;
                    break;
                case @"Microsoft.UI.Xaml.Controls.PipsPager.NextButtonVisibility":
                    var oMicrosoft_UI_Xaml_Controls_PipsPager1 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.PipsPager");
                    xamlMember = new XamlMember(this, @"NextButtonVisibility", @"Microsoft.UI.Xaml.Controls.PipsPagerButtonVisibility");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_61_PipsPager_NextButtonVisibility;
                    xamlMember.Setter = set_61_PipsPager_NextButtonVisibility;
                    break;
                case @"Microsoft.UI.Xaml.Controls.PipsPager.NumberOfPages":
                    var oMicrosoft_UI_Xaml_Controls_PipsPager2 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.PipsPager");
                    xamlMember = new XamlMember(this, @"NumberOfPages", @"Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_62_PipsPager_NumberOfPages;
                    xamlMember.Setter = set_62_PipsPager_NumberOfPages;
                    break;
                case @"Microsoft.UI.Xaml.Controls.PipsPager.Orientation":
                    var oMicrosoft_UI_Xaml_Controls_PipsPager3 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.PipsPager");
                    xamlMember = new XamlMember(this, @"Orientation", @"Microsoft.UI.Xaml.Controls.Orientation");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_63_PipsPager_Orientation;
                    xamlMember.Setter = set_63_PipsPager_Orientation;
                    break;
                case @"Microsoft.UI.Xaml.Controls.PipsPager.PreviousButtonVisibility":
                    var oMicrosoft_UI_Xaml_Controls_PipsPager4 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.PipsPager");
                    xamlMember = new XamlMember(this, @"PreviousButtonVisibility", @"Microsoft.UI.Xaml.Controls.PipsPagerButtonVisibility");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_64_PipsPager_PreviousButtonVisibility;
                    xamlMember.Setter = set_64_PipsPager_PreviousButtonVisibility;
                    break;
                case @"Microsoft.UI.Xaml.Controls.PipsPager.NextButtonStyle":
                    var oMicrosoft_UI_Xaml_Controls_PipsPager5 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.PipsPager");
                    xamlMember = new XamlMember(this, @"NextButtonStyle", @"Microsoft.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_65_PipsPager_NextButtonStyle;
                    xamlMember.Setter = set_65_PipsPager_NextButtonStyle;
                    break;
                case @"Microsoft.UI.Xaml.Controls.PipsPager.NormalPipStyle":
                    var oMicrosoft_UI_Xaml_Controls_PipsPager6 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.PipsPager");
                    xamlMember = new XamlMember(this, @"NormalPipStyle", @"Microsoft.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_66_PipsPager_NormalPipStyle;
                    xamlMember.Setter = set_66_PipsPager_NormalPipStyle;
                    break;
                case @"Microsoft.UI.Xaml.Controls.PipsPager.PreviousButtonStyle":
                    var oMicrosoft_UI_Xaml_Controls_PipsPager7 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.PipsPager");
                    xamlMember = new XamlMember(this, @"PreviousButtonStyle", @"Microsoft.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_67_PipsPager_PreviousButtonStyle;
                    xamlMember.Setter = set_67_PipsPager_PreviousButtonStyle;
                    break;
                case @"Microsoft.UI.Xaml.Controls.PipsPager.SelectedPageIndex":
                    var oMicrosoft_UI_Xaml_Controls_PipsPager8 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.PipsPager");
                    xamlMember = new XamlMember(this, @"SelectedPageIndex", @"Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_68_PipsPager_SelectedPageIndex;
                    xamlMember.Setter = set_68_PipsPager_SelectedPageIndex;
                    break;
                case @"Microsoft.UI.Xaml.Controls.PipsPager.SelectedPipStyle":
                    var oMicrosoft_UI_Xaml_Controls_PipsPager9 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.PipsPager");
                    xamlMember = new XamlMember(this, @"SelectedPipStyle", @"Microsoft.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_69_PipsPager_SelectedPipStyle;
                    xamlMember.Setter = set_69_PipsPager_SelectedPipStyle;
                    break;
                case @"Microsoft.UI.Xaml.Controls.PipsPager.TemplateSettings":
                    var oMicrosoft_UI_Xaml_Controls_PipsPager10 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.PipsPager");
                    xamlMember = new XamlMember(this, @"TemplateSettings", @"Microsoft.UI.Xaml.Controls.PipsPagerTemplateSettings");
                    xamlMember.Getter = get_70_PipsPager_TemplateSettings;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.PipsPager.WrapMode":
                    var oMicrosoft_UI_Xaml_Controls_PipsPager11 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.PipsPager");
                    xamlMember = new XamlMember(this, @"WrapMode", @"Microsoft.UI.Xaml.Controls.PipsPagerWrapMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_71_PipsPager_WrapMode;
                    xamlMember.Setter = set_71_PipsPager_WrapMode;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemTemplate":
                    var oMicrosoft_UI_Xaml_Controls_ItemsRepeater = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ItemsRepeater");
                    xamlMember = new XamlMember(this, @"ItemTemplate", @"Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_72_ItemsRepeater_ItemTemplate;
                    xamlMember.Setter = set_72_ItemsRepeater_ItemTemplate;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ItemsRepeater.Layout":
                    var oMicrosoft_UI_Xaml_Controls_ItemsRepeater1 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ItemsRepeater");
                    xamlMember = new XamlMember(this, @"Layout", @"Microsoft.UI.Xaml.Controls.Layout");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_73_ItemsRepeater_Layout;
                    xamlMember.Setter = set_73_ItemsRepeater_Layout;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ItemsRepeater.Background":
                    var oMicrosoft_UI_Xaml_Controls_ItemsRepeater2 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ItemsRepeater");
                    xamlMember = new XamlMember(this, @"Background", @"Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_74_ItemsRepeater_Background;
                    xamlMember.Setter = set_74_ItemsRepeater_Background;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ItemsRepeater.HorizontalCacheLength":
                    var oMicrosoft_UI_Xaml_Controls_ItemsRepeater3 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ItemsRepeater");
                    xamlMember = new XamlMember(this, @"HorizontalCacheLength", @"Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_75_ItemsRepeater_HorizontalCacheLength;
                    xamlMember.Setter = set_75_ItemsRepeater_HorizontalCacheLength;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemTransitionProvider":
                    var oMicrosoft_UI_Xaml_Controls_ItemsRepeater4 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ItemsRepeater");
                    xamlMember = new XamlMember(this, @"ItemTransitionProvider", @"Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_76_ItemsRepeater_ItemTransitionProvider;
                    xamlMember.Setter = set_76_ItemsRepeater_ItemTransitionProvider;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemsSource":
                    var oMicrosoft_UI_Xaml_Controls_ItemsRepeater5 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ItemsRepeater");
                    xamlMember = new XamlMember(this, @"ItemsSource", @"Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_77_ItemsRepeater_ItemsSource;
                    xamlMember.Setter = set_77_ItemsRepeater_ItemsSource;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemsSourceView":
                    var oMicrosoft_UI_Xaml_Controls_ItemsRepeater6 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ItemsRepeater");
                    xamlMember = new XamlMember(this, @"ItemsSourceView", @"Microsoft.UI.Xaml.Controls.ItemsSourceView");
                    xamlMember.Getter = get_78_ItemsRepeater_ItemsSourceView;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.ItemsRepeater.VerticalCacheLength":
                    var oMicrosoft_UI_Xaml_Controls_ItemsRepeater7 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ItemsRepeater");
                    xamlMember = new XamlMember(this, @"VerticalCacheLength", @"Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_79_ItemsRepeater_VerticalCacheLength;
                    xamlMember.Setter = set_79_ItemsRepeater_VerticalCacheLength;
                    break;
                case @"Microsoft.UI.Xaml.Controls.StackLayout.Orientation":
                    var oMicrosoft_UI_Xaml_Controls_StackLayout = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.StackLayout");
                    xamlMember = new XamlMember(this, @"Orientation", @"Microsoft.UI.Xaml.Controls.Orientation");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_80_StackLayout_Orientation;
                    xamlMember.Setter = set_80_StackLayout_Orientation;
                    break;
                case @"Microsoft.UI.Xaml.Controls.StackLayout.Spacing":
                    var oMicrosoft_UI_Xaml_Controls_StackLayout1 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.StackLayout");
                    xamlMember = new XamlMember(this, @"Spacing", @"Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_81_StackLayout_Spacing;
                    xamlMember.Setter = set_81_StackLayout_Spacing;
                    break;
                case @"Microsoft.UI.Xaml.Controls.Layout.IndexBasedLayoutOrientation":
                    var oMicrosoft_UI_Xaml_Controls_Layout = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.Layout");
                    xamlMember = new XamlMember(this, @"IndexBasedLayoutOrientation", @"Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation");
                    xamlMember.Getter = get_82_Layout_IndexBasedLayoutOrientation;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.ItemCarousel.ItemsSource":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_ItemCarousel = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.ItemCarousel");
                    xamlMember = new XamlMember(this, @"ItemsSource", @"Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_83_ItemCarousel_ItemsSource;
                    xamlMember.Setter = set_83_ItemCarousel_ItemsSource;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.ItemCarousel.CarouselItemTemplate":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_ItemCarousel1 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.ItemCarousel");
                    xamlMember = new XamlMember(this, @"CarouselItemTemplate", @"Microsoft.UI.Xaml.DataTemplate");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_84_ItemCarousel_CarouselItemTemplate;
                    xamlMember.Setter = set_84_ItemCarousel_CarouselItemTemplate;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.ItemCarousel.ItemSpacing":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_ItemCarousel2 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.ItemCarousel");
                    xamlMember = new XamlMember(this, @"ItemSpacing", @"Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_85_ItemCarousel_ItemSpacing;
                    xamlMember.Setter = set_85_ItemCarousel_ItemSpacing;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.ItemCarousel.MaxVisibleCarouselItems":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_ItemCarousel3 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.ItemCarousel");
                    xamlMember = new XamlMember(this, @"MaxVisibleCarouselItems", @"Int32");
                    xamlMember.Getter = get_86_ItemCarousel_MaxVisibleCarouselItems;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"CommunityToolkit.WinUI.UIElementExtensions.ClipToBounds":
                    var oCommunityToolkit_WinUI_UIElementExtensions = (XamlUserType)GetXamlTypeByName(@"CommunityToolkit.WinUI.UIElementExtensions");
                    xamlMember = new XamlMember(this, @"ClipToBounds", @"Boolean");
                    xamlMember.SetTargetTypeName("Microsoft.UI.Xaml.UIElement");
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = get_87_UIElementExtensions_ClipToBounds;
                    xamlMember.Setter = set_87_UIElementExtensions_ClipToBounds;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter.IsAnimated":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_Levelmeters_Levelmeter = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter");
                    xamlMember = new XamlMember(this, @"IsAnimated", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_88_Levelmeter_IsAnimated;
                    xamlMember.Setter = set_88_Levelmeter_IsAnimated;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter.UpdateInterval":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_Levelmeters_Levelmeter1 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter");
                    xamlMember = new XamlMember(this, @"UpdateInterval", @"TimeSpan");
                    xamlMember.Getter = get_89_Levelmeter_UpdateInterval;
                    xamlMember.Setter = set_89_Levelmeter_UpdateInterval;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter.IsPeakVisible":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_Levelmeters_Levelmeter2 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter");
                    xamlMember = new XamlMember(this, @"IsPeakVisible", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_90_Levelmeter_IsPeakVisible;
                    xamlMember.Setter = set_90_Levelmeter_IsPeakVisible;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter.GreenColor":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_Levelmeters_Levelmeter3 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter");
                    xamlMember = new XamlMember(this, @"GreenColor", @"Windows.UI.Color");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_91_Levelmeter_GreenColor;
                    xamlMember.Setter = set_91_Levelmeter_GreenColor;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter.OrangeColor":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_Levelmeters_Levelmeter4 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter");
                    xamlMember = new XamlMember(this, @"OrangeColor", @"Windows.UI.Color");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_92_Levelmeter_OrangeColor;
                    xamlMember.Setter = set_92_Levelmeter_OrangeColor;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter.RedColor":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_Levelmeters_Levelmeter5 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter");
                    xamlMember = new XamlMember(this, @"RedColor", @"Windows.UI.Color");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_93_Levelmeter_RedColor;
                    xamlMember.Setter = set_93_Levelmeter_RedColor;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter.NeutralPeakColor":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_Levelmeters_Levelmeter6 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter");
                    xamlMember = new XamlMember(this, @"NeutralPeakColor", @"Windows.UI.Color");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_94_Levelmeter_NeutralPeakColor;
                    xamlMember.Setter = set_94_Levelmeter_NeutralPeakColor;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter.PeakThickness":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_Levelmeters_Levelmeter7 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter");
                    xamlMember = new XamlMember(this, @"PeakThickness", @"Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_95_Levelmeter_PeakThickness;
                    xamlMember.Setter = set_95_Levelmeter_PeakThickness;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter.OrangeStartPosition":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_Levelmeters_Levelmeter8 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter");
                    xamlMember = new XamlMember(this, @"OrangeStartPosition", @"Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_96_Levelmeter_OrangeStartPosition;
                    xamlMember.Setter = set_96_Levelmeter_OrangeStartPosition;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter.RedStartPosition":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_Levelmeters_Levelmeter9 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter");
                    xamlMember = new XamlMember(this, @"RedStartPosition", @"Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_97_Levelmeter_RedStartPosition;
                    xamlMember.Setter = set_97_Levelmeter_RedStartPosition;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter.AttenuationValue":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_Levelmeters_Levelmeter10 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter");
                    xamlMember = new XamlMember(this, @"AttenuationValue", @"Single");
                    xamlMember.Getter = get_98_Levelmeter_AttenuationValue;
                    xamlMember.Setter = set_98_Levelmeter_AttenuationValue;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter.AttenuationColor":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_Levelmeters_Levelmeter11 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter");
                    xamlMember = new XamlMember(this, @"AttenuationColor", @"Windows.UI.Color");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_99_Levelmeter_AttenuationColor;
                    xamlMember.Setter = set_99_Levelmeter_AttenuationColor;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider.ValueLeft":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_Levelmeters_HorizontalLevelSlider = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider");
                    xamlMember = new XamlMember(this, @"ValueLeft", @"Double");
                    xamlMember.Getter = get_100_HorizontalLevelSlider_ValueLeft;
                    xamlMember.Setter = set_100_HorizontalLevelSlider_ValueLeft;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider.ValueRight":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_Levelmeters_HorizontalLevelSlider1 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider");
                    xamlMember = new XamlMember(this, @"ValueRight", @"Double");
                    xamlMember.Getter = get_101_HorizontalLevelSlider_ValueRight;
                    xamlMember.Setter = set_101_HorizontalLevelSlider_ValueRight;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider.IsAnimated":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_Levelmeters_HorizontalLevelSlider2 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider");
                    xamlMember = new XamlMember(this, @"IsAnimated", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_102_HorizontalLevelSlider_IsAnimated;
                    xamlMember.Setter = set_102_HorizontalLevelSlider_IsAnimated;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider.Spacing":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_Levelmeters_HorizontalLevelSlider3 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider");
                    xamlMember = new XamlMember(this, @"Spacing", @"Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_103_HorizontalLevelSlider_Spacing;
                    xamlMember.Setter = set_103_HorizontalLevelSlider_Spacing;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider.SliderValue":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_Levelmeters_HorizontalLevelSlider4 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider");
                    xamlMember = new XamlMember(this, @"SliderValue", @"Single");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_104_HorizontalLevelSlider_SliderValue;
                    xamlMember.Setter = set_104_HorizontalLevelSlider_SliderValue;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider.IsSliderDragging":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_Levelmeters_HorizontalLevelSlider5 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider");
                    xamlMember = new XamlMember(this, @"IsSliderDragging", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_105_HorizontalLevelSlider_IsSliderDragging;
                    xamlMember.Setter = set_105_HorizontalLevelSlider_IsSliderDragging;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider.ValueLeft":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_Levelmeters_VerticalLevelSlider = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider");
                    xamlMember = new XamlMember(this, @"ValueLeft", @"Double");
                    xamlMember.Getter = get_106_VerticalLevelSlider_ValueLeft;
                    xamlMember.Setter = set_106_VerticalLevelSlider_ValueLeft;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider.ValueRight":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_Levelmeters_VerticalLevelSlider1 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider");
                    xamlMember = new XamlMember(this, @"ValueRight", @"Double");
                    xamlMember.Getter = get_107_VerticalLevelSlider_ValueRight;
                    xamlMember.Setter = set_107_VerticalLevelSlider_ValueRight;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider.IsAnimated":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_Levelmeters_VerticalLevelSlider2 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider");
                    xamlMember = new XamlMember(this, @"IsAnimated", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_108_VerticalLevelSlider_IsAnimated;
                    xamlMember.Setter = set_108_VerticalLevelSlider_IsAnimated;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider.Spacing":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_Levelmeters_VerticalLevelSlider3 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider");
                    xamlMember = new XamlMember(this, @"Spacing", @"Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_109_VerticalLevelSlider_Spacing;
                    xamlMember.Setter = set_109_VerticalLevelSlider_Spacing;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider.SliderValue":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_Levelmeters_VerticalLevelSlider4 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider");
                    xamlMember = new XamlMember(this, @"SliderValue", @"Single");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_110_VerticalLevelSlider_SliderValue;
                    xamlMember.Setter = set_110_VerticalLevelSlider_SliderValue;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider.IsSliderDragging":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_Levelmeters_VerticalLevelSlider5 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider");
                    xamlMember = new XamlMember(this, @"IsSliderDragging", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_111_VerticalLevelSlider_IsSliderDragging;
                    xamlMember.Setter = set_111_VerticalLevelSlider_IsSliderDragging;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider.AccentBrush":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_Levelmeters_VerticalLevelSlider6 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider");
                    xamlMember = new XamlMember(this, @"AccentBrush", @"Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_112_VerticalLevelSlider_AccentBrush;
                    xamlMember.Setter = set_112_VerticalLevelSlider_AccentBrush;
                    break;
                case @"CommunityToolkit.WinUI.Lottie.LottieVisualSource.Options":
                    var oCommunityToolkit_WinUI_Lottie_LottieVisualSource = (XamlUserType)GetXamlTypeByName(@"CommunityToolkit.WinUI.Lottie.LottieVisualSource");
                    xamlMember = new XamlMember(this, @"Options", @"CommunityToolkit.WinUI.Lottie.LottieVisualOptions");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_113_LottieVisualSource_Options;
                    xamlMember.Setter = set_113_LottieVisualSource_Options;
                    break;
                case @"CommunityToolkit.WinUI.Lottie.LottieVisualSource.UriSource":
                    var oCommunityToolkit_WinUI_Lottie_LottieVisualSource1 = (XamlUserType)GetXamlTypeByName(@"CommunityToolkit.WinUI.Lottie.LottieVisualSource");
                    xamlMember = new XamlMember(this, @"UriSource", @"System.Uri");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_114_LottieVisualSource_UriSource;
                    xamlMember.Setter = set_114_LottieVisualSource_UriSource;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.Promo.SidebarBannerControl.PromoThemedAsset":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_Promo_SidebarBannerControl = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.Promo.SidebarBannerControl");
                    xamlMember = new XamlMember(this, @"PromoThemedAsset", @"Obvoto.BaseClasses.WinUI.Promo.Json.PromoThemedAsset");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_115_SidebarBannerControl_PromoThemedAsset;
                    xamlMember.Setter = set_115_SidebarBannerControl_PromoThemedAsset;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.Promo.SidebarBannerControl.DestinationURL":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_Promo_SidebarBannerControl1 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.Promo.SidebarBannerControl");
                    xamlMember = new XamlMember(this, @"DestinationURL", @"System.Uri");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_116_SidebarBannerControl_DestinationURL;
                    xamlMember.Setter = set_116_SidebarBannerControl_DestinationURL;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.Promo.SidebarBannerControl.AccessibilityName":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_Promo_SidebarBannerControl2 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.Promo.SidebarBannerControl");
                    xamlMember = new XamlMember(this, @"AccessibilityName", @"String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_117_SidebarBannerControl_AccessibilityName;
                    xamlMember.Setter = set_117_SidebarBannerControl_AccessibilityName;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.Promo.SidebarBannerControl.DismissCommand":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_Promo_SidebarBannerControl3 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.Promo.SidebarBannerControl");
                    xamlMember = new XamlMember(this, @"DismissCommand", @"System.Windows.Input.ICommand");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_118_SidebarBannerControl_DismissCommand;
                    xamlMember.Setter = set_118_SidebarBannerControl_DismissCommand;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Resources.TextBlockExtensions.HtmlLinkCommand":
                    var oObvoto_BaseClasses_WinUI_Ui_Resources_TextBlockExtensions = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Resources.TextBlockExtensions");
                    xamlMember = new XamlMember(this, @"HtmlLinkCommand", @"System.Windows.Input.ICommand");
                    xamlMember.SetTargetTypeName("Microsoft.UI.Xaml.DependencyObject");
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = get_119_TextBlockExtensions_HtmlLinkCommand;
                    xamlMember.Setter = set_119_TextBlockExtensions_HtmlLinkCommand;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Resources.TextBlockExtensions.HtmlText":
                    var oObvoto_BaseClasses_WinUI_Ui_Resources_TextBlockExtensions1 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Resources.TextBlockExtensions");
                    xamlMember = new XamlMember(this, @"HtmlText", @"String");
                    xamlMember.SetTargetTypeName("Microsoft.UI.Xaml.DependencyObject");
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = get_120_TextBlockExtensions_HtmlText;
                    xamlMember.Setter = set_120_TextBlockExtensions_HtmlText;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.ReleaseChannelBadge.BadgeStyle":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_ReleaseChannelBadge = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.ReleaseChannelBadge");
                    xamlMember = new XamlMember(this, @"BadgeStyle", @"Obvoto.BaseClasses.WinUI.Ui.Controls.ReleaseBadgeStyle");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_121_ReleaseChannelBadge_BadgeStyle;
                    xamlMember.Setter = set_121_ReleaseChannelBadge_BadgeStyle;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.ReleaseChannelBadge.ReleaseChannel":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_ReleaseChannelBadge1 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.ReleaseChannelBadge");
                    xamlMember = new XamlMember(this, @"ReleaseChannel", @"Obvoto.BaseClasses.Core.Settings.ReleaseChannel");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_122_ReleaseChannelBadge_ReleaseChannel;
                    xamlMember.Setter = set_122_ReleaseChannelBadge_ReleaseChannel;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.ReleaseChannelBadge.LaunchFeedbackUrlCommand":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_ReleaseChannelBadge2 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.ReleaseChannelBadge");
                    xamlMember = new XamlMember(this, @"LaunchFeedbackUrlCommand", @"CommunityToolkit.Mvvm.Input.IAsyncRelayCommand");
                    xamlMember.Getter = get_123_ReleaseChannelBadge_LaunchFeedbackUrlCommand;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardBackButton.Command":
                    var oObvoto_BaseClasses_WinUI_Ui_DeviceOnboarding_WizardBackButton = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardBackButton");
                    xamlMember = new XamlMember(this, @"Command", @"System.Windows.Input.ICommand");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_124_WizardBackButton_Command;
                    xamlMember.Setter = set_124_WizardBackButton_Command;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardBackButton.IsBackButtonEnabled":
                    var oObvoto_BaseClasses_WinUI_Ui_DeviceOnboarding_WizardBackButton1 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardBackButton");
                    xamlMember = new XamlMember(this, @"IsBackButtonEnabled", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_125_WizardBackButton_IsBackButtonEnabled;
                    xamlMember.Setter = set_125_WizardBackButton_IsBackButtonEnabled;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardBackButton.IsBackButtonVisible":
                    var oObvoto_BaseClasses_WinUI_Ui_DeviceOnboarding_WizardBackButton2 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardBackButton");
                    xamlMember = new XamlMember(this, @"IsBackButtonVisible", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_126_WizardBackButton_IsBackButtonVisible;
                    xamlMember.Setter = set_126_WizardBackButton_IsBackButtonVisible;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardBackButton.AutomationId":
                    var oObvoto_BaseClasses_WinUI_Ui_DeviceOnboarding_WizardBackButton3 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardBackButton");
                    xamlMember = new XamlMember(this, @"AutomationId", @"String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_127_WizardBackButton_AutomationId;
                    xamlMember.Setter = set_127_WizardBackButton_AutomationId;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardFinishPage.ViewModel":
                    var oObvoto_BaseClasses_WinUI_Ui_DeviceOnboarding_WizardFinishPage = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardFinishPage");
                    xamlMember = new XamlMember(this, @"ViewModel", @"Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.IWizardEngine");
                    xamlMember.Getter = get_128_WizardFinishPage_ViewModel;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardFinishPage.Title":
                    var oObvoto_BaseClasses_WinUI_Ui_DeviceOnboarding_WizardFinishPage1 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardFinishPage");
                    xamlMember = new XamlMember(this, @"Title", @"String");
                    xamlMember.Getter = get_129_WizardFinishPage_Title;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardFinishPage.Description":
                    var oObvoto_BaseClasses_WinUI_Ui_DeviceOnboarding_WizardFinishPage2 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardFinishPage");
                    xamlMember = new XamlMember(this, @"Description", @"String");
                    xamlMember.Getter = get_130_WizardFinishPage_Description;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardSplitPageLayout.ImageUri":
                    var oObvoto_BaseClasses_WinUI_Ui_DeviceOnboarding_WizardSplitPageLayout = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardSplitPageLayout");
                    xamlMember = new XamlMember(this, @"ImageUri", @"System.Uri");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_131_WizardSplitPageLayout_ImageUri;
                    xamlMember.Setter = set_131_WizardSplitPageLayout_ImageUri;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardSplitPageLayout.RightContent":
                    var oObvoto_BaseClasses_WinUI_Ui_DeviceOnboarding_WizardSplitPageLayout1 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardSplitPageLayout");
                    xamlMember = new XamlMember(this, @"RightContent", @"Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_132_WizardSplitPageLayout_RightContent;
                    xamlMember.Setter = set_132_WizardSplitPageLayout_RightContent;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardSplitPageLayout.ImageStyle":
                    var oObvoto_BaseClasses_WinUI_Ui_DeviceOnboarding_WizardSplitPageLayout2 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardSplitPageLayout");
                    xamlMember = new XamlMember(this, @"ImageStyle", @"Microsoft.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_133_WizardSplitPageLayout_ImageStyle;
                    xamlMember.Setter = set_133_WizardSplitPageLayout_ImageStyle;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardSplitPageLayout.PanelStyle":
                    var oObvoto_BaseClasses_WinUI_Ui_DeviceOnboarding_WizardSplitPageLayout3 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardSplitPageLayout");
                    xamlMember = new XamlMember(this, @"PanelStyle", @"Microsoft.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_134_WizardSplitPageLayout_PanelStyle;
                    xamlMember.Setter = set_134_WizardSplitPageLayout_PanelStyle;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardSplitPageLayout.ImageBorderPadding":
                    var oObvoto_BaseClasses_WinUI_Ui_DeviceOnboarding_WizardSplitPageLayout4 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardSplitPageLayout");
                    xamlMember = new XamlMember(this, @"ImageBorderPadding", @"Microsoft.UI.Xaml.Thickness");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_135_WizardSplitPageLayout_ImageBorderPadding;
                    xamlMember.Setter = set_135_WizardSplitPageLayout_ImageBorderPadding;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardSplitPageLayout.TopOverlayContent":
                    var oObvoto_BaseClasses_WinUI_Ui_DeviceOnboarding_WizardSplitPageLayout5 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardSplitPageLayout");
                    xamlMember = new XamlMember(this, @"TopOverlayContent", @"Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_136_WizardSplitPageLayout_TopOverlayContent;
                    xamlMember.Setter = set_136_WizardSplitPageLayout_TopOverlayContent;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardSplitPageLayout.LeftOverlayContent":
                    var oObvoto_BaseClasses_WinUI_Ui_DeviceOnboarding_WizardSplitPageLayout6 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardSplitPageLayout");
                    xamlMember = new XamlMember(this, @"LeftOverlayContent", @"Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_137_WizardSplitPageLayout_LeftOverlayContent;
                    xamlMember.Setter = set_137_WizardSplitPageLayout_LeftOverlayContent;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ScrollView.Content":
                    var oMicrosoft_UI_Xaml_Controls_ScrollView = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ScrollView");
                    xamlMember = new XamlMember(this, @"Content", @"Microsoft.UI.Xaml.UIElement");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_138_ScrollView_Content;
                    xamlMember.Setter = set_138_ScrollView_Content;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ScrollView.ComputedHorizontalScrollBarVisibility":
                    var oMicrosoft_UI_Xaml_Controls_ScrollView1 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ScrollView");
                    xamlMember = new XamlMember(this, @"ComputedHorizontalScrollBarVisibility", @"Microsoft.UI.Xaml.Visibility");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_139_ScrollView_ComputedHorizontalScrollBarVisibility;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.ScrollView.ComputedHorizontalScrollMode":
                    var oMicrosoft_UI_Xaml_Controls_ScrollView2 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ScrollView");
                    xamlMember = new XamlMember(this, @"ComputedHorizontalScrollMode", @"Microsoft.UI.Xaml.Controls.ScrollingScrollMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_140_ScrollView_ComputedHorizontalScrollMode;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.ScrollView.ComputedVerticalScrollBarVisibility":
                    var oMicrosoft_UI_Xaml_Controls_ScrollView3 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ScrollView");
                    xamlMember = new XamlMember(this, @"ComputedVerticalScrollBarVisibility", @"Microsoft.UI.Xaml.Visibility");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_141_ScrollView_ComputedVerticalScrollBarVisibility;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.ScrollView.ComputedVerticalScrollMode":
                    var oMicrosoft_UI_Xaml_Controls_ScrollView4 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ScrollView");
                    xamlMember = new XamlMember(this, @"ComputedVerticalScrollMode", @"Microsoft.UI.Xaml.Controls.ScrollingScrollMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_142_ScrollView_ComputedVerticalScrollMode;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.ScrollView.ContentOrientation":
                    var oMicrosoft_UI_Xaml_Controls_ScrollView5 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ScrollView");
                    xamlMember = new XamlMember(this, @"ContentOrientation", @"Microsoft.UI.Xaml.Controls.ScrollingContentOrientation");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_143_ScrollView_ContentOrientation;
                    xamlMember.Setter = set_143_ScrollView_ContentOrientation;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ScrollView.CurrentAnchor":
                    var oMicrosoft_UI_Xaml_Controls_ScrollView6 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ScrollView");
                    xamlMember = new XamlMember(this, @"CurrentAnchor", @"Microsoft.UI.Xaml.UIElement");
                    xamlMember.Getter = get_144_ScrollView_CurrentAnchor;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.ScrollView.ExpressionAnimationSources":
                    var oMicrosoft_UI_Xaml_Controls_ScrollView7 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ScrollView");
                    xamlMember = new XamlMember(this, @"ExpressionAnimationSources", @"Microsoft.UI.Composition.CompositionPropertySet");
                    xamlMember.Getter = get_145_ScrollView_ExpressionAnimationSources;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.ScrollView.ExtentHeight":
                    var oMicrosoft_UI_Xaml_Controls_ScrollView8 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ScrollView");
                    xamlMember = new XamlMember(this, @"ExtentHeight", @"Double");
                    xamlMember.Getter = get_146_ScrollView_ExtentHeight;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.ScrollView.ExtentWidth":
                    var oMicrosoft_UI_Xaml_Controls_ScrollView9 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ScrollView");
                    xamlMember = new XamlMember(this, @"ExtentWidth", @"Double");
                    xamlMember.Getter = get_147_ScrollView_ExtentWidth;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.ScrollView.HorizontalAnchorRatio":
                    var oMicrosoft_UI_Xaml_Controls_ScrollView10 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ScrollView");
                    xamlMember = new XamlMember(this, @"HorizontalAnchorRatio", @"Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_148_ScrollView_HorizontalAnchorRatio;
                    xamlMember.Setter = set_148_ScrollView_HorizontalAnchorRatio;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ScrollView.HorizontalOffset":
                    var oMicrosoft_UI_Xaml_Controls_ScrollView11 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ScrollView");
                    xamlMember = new XamlMember(this, @"HorizontalOffset", @"Double");
                    xamlMember.Getter = get_149_ScrollView_HorizontalOffset;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.ScrollView.HorizontalScrollBarVisibility":
                    var oMicrosoft_UI_Xaml_Controls_ScrollView12 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ScrollView");
                    xamlMember = new XamlMember(this, @"HorizontalScrollBarVisibility", @"Microsoft.UI.Xaml.Controls.ScrollingScrollBarVisibility");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_150_ScrollView_HorizontalScrollBarVisibility;
                    xamlMember.Setter = set_150_ScrollView_HorizontalScrollBarVisibility;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ScrollView.HorizontalScrollChainMode":
                    var oMicrosoft_UI_Xaml_Controls_ScrollView13 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ScrollView");
                    xamlMember = new XamlMember(this, @"HorizontalScrollChainMode", @"Microsoft.UI.Xaml.Controls.ScrollingChainMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_151_ScrollView_HorizontalScrollChainMode;
                    xamlMember.Setter = set_151_ScrollView_HorizontalScrollChainMode;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ScrollView.HorizontalScrollMode":
                    var oMicrosoft_UI_Xaml_Controls_ScrollView14 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ScrollView");
                    xamlMember = new XamlMember(this, @"HorizontalScrollMode", @"Microsoft.UI.Xaml.Controls.ScrollingScrollMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_152_ScrollView_HorizontalScrollMode;
                    xamlMember.Setter = set_152_ScrollView_HorizontalScrollMode;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ScrollView.HorizontalScrollRailMode":
                    var oMicrosoft_UI_Xaml_Controls_ScrollView15 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ScrollView");
                    xamlMember = new XamlMember(this, @"HorizontalScrollRailMode", @"Microsoft.UI.Xaml.Controls.ScrollingRailMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_153_ScrollView_HorizontalScrollRailMode;
                    xamlMember.Setter = set_153_ScrollView_HorizontalScrollRailMode;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ScrollView.IgnoredInputKinds":
                    var oMicrosoft_UI_Xaml_Controls_ScrollView16 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ScrollView");
                    xamlMember = new XamlMember(this, @"IgnoredInputKinds", @"Microsoft.UI.Xaml.Controls.ScrollingInputKinds");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_154_ScrollView_IgnoredInputKinds;
                    xamlMember.Setter = set_154_ScrollView_IgnoredInputKinds;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ScrollView.MaxZoomFactor":
                    var oMicrosoft_UI_Xaml_Controls_ScrollView17 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ScrollView");
                    xamlMember = new XamlMember(this, @"MaxZoomFactor", @"Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_155_ScrollView_MaxZoomFactor;
                    xamlMember.Setter = set_155_ScrollView_MaxZoomFactor;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ScrollView.MinZoomFactor":
                    var oMicrosoft_UI_Xaml_Controls_ScrollView18 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ScrollView");
                    xamlMember = new XamlMember(this, @"MinZoomFactor", @"Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_156_ScrollView_MinZoomFactor;
                    xamlMember.Setter = set_156_ScrollView_MinZoomFactor;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ScrollView.ScrollPresenter":
                    var oMicrosoft_UI_Xaml_Controls_ScrollView19 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ScrollView");
                    xamlMember = new XamlMember(this, @"ScrollPresenter", @"Microsoft.UI.Xaml.Controls.Primitives.ScrollPresenter");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_157_ScrollView_ScrollPresenter;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.Primitives.ScrollPresenter.Content":
                    var oMicrosoft_UI_Xaml_Controls_Primitives_ScrollPresenter = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.Primitives.ScrollPresenter");
                    xamlMember = new XamlMember(this, @"Content", @"Microsoft.UI.Xaml.UIElement");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_158_ScrollPresenter_Content;
                    xamlMember.Setter = set_158_ScrollPresenter_Content;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ScrollView.ScrollableHeight":
                    var oMicrosoft_UI_Xaml_Controls_ScrollView20 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ScrollView");
                    xamlMember = new XamlMember(this, @"ScrollableHeight", @"Double");
                    xamlMember.Getter = get_159_ScrollView_ScrollableHeight;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.ScrollView.ScrollableWidth":
                    var oMicrosoft_UI_Xaml_Controls_ScrollView21 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ScrollView");
                    xamlMember = new XamlMember(this, @"ScrollableWidth", @"Double");
                    xamlMember.Getter = get_160_ScrollView_ScrollableWidth;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.ScrollView.State":
                    var oMicrosoft_UI_Xaml_Controls_ScrollView22 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ScrollView");
                    xamlMember = new XamlMember(this, @"State", @"Microsoft.UI.Xaml.Controls.ScrollingInteractionState");
                    xamlMember.Getter = get_161_ScrollView_State;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.ScrollView.VerticalAnchorRatio":
                    var oMicrosoft_UI_Xaml_Controls_ScrollView23 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ScrollView");
                    xamlMember = new XamlMember(this, @"VerticalAnchorRatio", @"Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_162_ScrollView_VerticalAnchorRatio;
                    xamlMember.Setter = set_162_ScrollView_VerticalAnchorRatio;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ScrollView.VerticalOffset":
                    var oMicrosoft_UI_Xaml_Controls_ScrollView24 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ScrollView");
                    xamlMember = new XamlMember(this, @"VerticalOffset", @"Double");
                    xamlMember.Getter = get_163_ScrollView_VerticalOffset;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.ScrollView.VerticalScrollBarVisibility":
                    var oMicrosoft_UI_Xaml_Controls_ScrollView25 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ScrollView");
                    xamlMember = new XamlMember(this, @"VerticalScrollBarVisibility", @"Microsoft.UI.Xaml.Controls.ScrollingScrollBarVisibility");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_164_ScrollView_VerticalScrollBarVisibility;
                    xamlMember.Setter = set_164_ScrollView_VerticalScrollBarVisibility;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ScrollView.VerticalScrollChainMode":
                    var oMicrosoft_UI_Xaml_Controls_ScrollView26 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ScrollView");
                    xamlMember = new XamlMember(this, @"VerticalScrollChainMode", @"Microsoft.UI.Xaml.Controls.ScrollingChainMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_165_ScrollView_VerticalScrollChainMode;
                    xamlMember.Setter = set_165_ScrollView_VerticalScrollChainMode;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ScrollView.VerticalScrollMode":
                    var oMicrosoft_UI_Xaml_Controls_ScrollView27 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ScrollView");
                    xamlMember = new XamlMember(this, @"VerticalScrollMode", @"Microsoft.UI.Xaml.Controls.ScrollingScrollMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_166_ScrollView_VerticalScrollMode;
                    xamlMember.Setter = set_166_ScrollView_VerticalScrollMode;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ScrollView.VerticalScrollRailMode":
                    var oMicrosoft_UI_Xaml_Controls_ScrollView28 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ScrollView");
                    xamlMember = new XamlMember(this, @"VerticalScrollRailMode", @"Microsoft.UI.Xaml.Controls.ScrollingRailMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_167_ScrollView_VerticalScrollRailMode;
                    xamlMember.Setter = set_167_ScrollView_VerticalScrollRailMode;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ScrollView.ViewportHeight":
                    var oMicrosoft_UI_Xaml_Controls_ScrollView29 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ScrollView");
                    xamlMember = new XamlMember(this, @"ViewportHeight", @"Double");
                    xamlMember.Getter = get_168_ScrollView_ViewportHeight;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.ScrollView.ViewportWidth":
                    var oMicrosoft_UI_Xaml_Controls_ScrollView30 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ScrollView");
                    xamlMember = new XamlMember(this, @"ViewportWidth", @"Double");
                    xamlMember.Getter = get_169_ScrollView_ViewportWidth;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.ScrollView.ZoomChainMode":
                    var oMicrosoft_UI_Xaml_Controls_ScrollView31 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ScrollView");
                    xamlMember = new XamlMember(this, @"ZoomChainMode", @"Microsoft.UI.Xaml.Controls.ScrollingChainMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_170_ScrollView_ZoomChainMode;
                    xamlMember.Setter = set_170_ScrollView_ZoomChainMode;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ScrollView.ZoomFactor":
                    var oMicrosoft_UI_Xaml_Controls_ScrollView32 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ScrollView");
                    xamlMember = new XamlMember(this, @"ZoomFactor", @"Single");
                    xamlMember.Getter = get_171_ScrollView_ZoomFactor;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.ScrollView.ZoomMode":
                    var oMicrosoft_UI_Xaml_Controls_ScrollView33 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.ScrollView");
                    xamlMember = new XamlMember(this, @"ZoomMode", @"Microsoft.UI.Xaml.Controls.ScrollingZoomMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_172_ScrollView_ZoomMode;
                    xamlMember.Setter = set_172_ScrollView_ZoomMode;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardFirmwareUpdatePage.ViewModel":
                    var oObvoto_BaseClasses_WinUI_Ui_DeviceOnboarding_WizardFirmwareUpdatePage = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardFirmwareUpdatePage");
                    xamlMember = new XamlMember(this, @"ViewModel", @"Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.IWizardEngine");
                    xamlMember.Getter = get_173_WizardFirmwareUpdatePage_ViewModel;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardPipsPager.NumberOfPages":
                    var oObvoto_BaseClasses_WinUI_Ui_DeviceOnboarding_WizardPipsPager = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardPipsPager");
                    xamlMember = new XamlMember(this, @"NumberOfPages", @"Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_174_WizardPipsPager_NumberOfPages;
                    xamlMember.Setter = set_174_WizardPipsPager_NumberOfPages;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardPipsPager.SelectedPageIndex":
                    var oObvoto_BaseClasses_WinUI_Ui_DeviceOnboarding_WizardPipsPager1 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardPipsPager");
                    xamlMember = new XamlMember(this, @"SelectedPageIndex", @"Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_175_WizardPipsPager_SelectedPageIndex;
                    xamlMember.Setter = set_175_WizardPipsPager_SelectedPageIndex;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardWelcomePage.ViewModel":
                    var oObvoto_BaseClasses_WinUI_Ui_DeviceOnboarding_WizardWelcomePage = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardWelcomePage");
                    xamlMember = new XamlMember(this, @"ViewModel", @"Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.IWizardEngine");
                    xamlMember.Getter = get_176_WizardWelcomePage_ViewModel;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardWelcomePage.Title":
                    var oObvoto_BaseClasses_WinUI_Ui_DeviceOnboarding_WizardWelcomePage1 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardWelcomePage");
                    xamlMember = new XamlMember(this, @"Title", @"String");
                    xamlMember.Getter = get_177_WizardWelcomePage_Title;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationViewItem.SelectsOnInvoked":
                    var oMicrosoft_UI_Xaml_Controls_NavigationViewItem = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationViewItem");
                    xamlMember = new XamlMember(this, @"SelectsOnInvoked", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_178_NavigationViewItem_SelectsOnInvoked;
                    xamlMember.Setter = set_178_NavigationViewItem_SelectsOnInvoked;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationViewItemBase.IsSelected":
                    var oMicrosoft_UI_Xaml_Controls_NavigationViewItemBase = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationViewItemBase");
                    xamlMember = new XamlMember(this, @"IsSelected", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_179_NavigationViewItemBase_IsSelected;
                    xamlMember.Setter = set_179_NavigationViewItemBase_IsSelected;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationViewItem.MenuItemsSource":
                    var oMicrosoft_UI_Xaml_Controls_NavigationViewItem1 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationViewItem");
                    xamlMember = new XamlMember(this, @"MenuItemsSource", @"Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_180_NavigationViewItem_MenuItemsSource;
                    xamlMember.Setter = set_180_NavigationViewItem_MenuItemsSource;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationViewItem.CompactPaneLength":
                    var oMicrosoft_UI_Xaml_Controls_NavigationViewItem2 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationViewItem");
                    xamlMember = new XamlMember(this, @"CompactPaneLength", @"Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_181_NavigationViewItem_CompactPaneLength;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationViewItem.HasUnrealizedChildren":
                    var oMicrosoft_UI_Xaml_Controls_NavigationViewItem3 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationViewItem");
                    xamlMember = new XamlMember(this, @"HasUnrealizedChildren", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_182_NavigationViewItem_HasUnrealizedChildren;
                    xamlMember.Setter = set_182_NavigationViewItem_HasUnrealizedChildren;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationViewItem.Icon":
                    var oMicrosoft_UI_Xaml_Controls_NavigationViewItem4 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationViewItem");
                    xamlMember = new XamlMember(this, @"Icon", @"Microsoft.UI.Xaml.Controls.IconElement");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_183_NavigationViewItem_Icon;
                    xamlMember.Setter = set_183_NavigationViewItem_Icon;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationViewItem.InfoBadge":
                    var oMicrosoft_UI_Xaml_Controls_NavigationViewItem5 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationViewItem");
                    xamlMember = new XamlMember(this, @"InfoBadge", @"Microsoft.UI.Xaml.Controls.InfoBadge");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_184_NavigationViewItem_InfoBadge;
                    xamlMember.Setter = set_184_NavigationViewItem_InfoBadge;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationViewItem.IsChildSelected":
                    var oMicrosoft_UI_Xaml_Controls_NavigationViewItem6 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationViewItem");
                    xamlMember = new XamlMember(this, @"IsChildSelected", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_185_NavigationViewItem_IsChildSelected;
                    xamlMember.Setter = set_185_NavigationViewItem_IsChildSelected;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationViewItem.IsExpanded":
                    var oMicrosoft_UI_Xaml_Controls_NavigationViewItem7 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationViewItem");
                    xamlMember = new XamlMember(this, @"IsExpanded", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_186_NavigationViewItem_IsExpanded;
                    xamlMember.Setter = set_186_NavigationViewItem_IsExpanded;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationViewItem.MenuItems":
                    var oMicrosoft_UI_Xaml_Controls_NavigationViewItem8 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationViewItem");
                    xamlMember = new XamlMember(this, @"MenuItems", @"System.Collections.Generic.IList`1<Object>");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_187_NavigationViewItem_MenuItems;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarTemplateSelector.HeaderTemplate":
                    var oObvoto_BaseClasses_WinUI_Ui_Navigation_Sidebar_SidebarTemplateSelector = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarTemplateSelector");
                    xamlMember = new XamlMember(this, @"HeaderTemplate", @"Microsoft.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_188_SidebarTemplateSelector_HeaderTemplate;
                    xamlMember.Setter = set_188_SidebarTemplateSelector_HeaderTemplate;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarTemplateSelector.ItemTemplate":
                    var oObvoto_BaseClasses_WinUI_Ui_Navigation_Sidebar_SidebarTemplateSelector1 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarTemplateSelector");
                    xamlMember = new XamlMember(this, @"ItemTemplate", @"Microsoft.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_189_SidebarTemplateSelector_ItemTemplate;
                    xamlMember.Setter = set_189_SidebarTemplateSelector_ItemTemplate;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarTemplateSelector.SeparatorTemplate":
                    var oObvoto_BaseClasses_WinUI_Ui_Navigation_Sidebar_SidebarTemplateSelector2 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarTemplateSelector");
                    xamlMember = new XamlMember(this, @"SeparatorTemplate", @"Microsoft.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_190_SidebarTemplateSelector_SeparatorTemplate;
                    xamlMember.Setter = set_190_SidebarTemplateSelector_SeparatorTemplate;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Behaviors.NavigationViewCompactBehavior.HidePaneFooterWhenCompact":
                    var oObvoto_BaseClasses_WinUI_Ui_Behaviors_NavigationViewCompactBehavior = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Behaviors.NavigationViewCompactBehavior");
                    xamlMember = new XamlMember(this, @"HidePaneFooterWhenCompact", @"Boolean");
                    xamlMember.Getter = get_191_NavigationViewCompactBehavior_HidePaneFooterWhenCompact;
                    xamlMember.Setter = set_191_NavigationViewCompactBehavior_HidePaneFooterWhenCompact;
                    break;
                case @"Microsoft.Xaml.Interactivity.Behavior`1<Microsoft.UI.Xaml.Controls.NavigationView>.AssociatedObject":
                    var oMicrosoft_Xaml_Interactivity_Behavior_Microsoft_UI_Xaml_Controls_NavigationView = (XamlUserType)GetXamlTypeByName(@"Microsoft.Xaml.Interactivity.Behavior`1<Microsoft.UI.Xaml.Controls.NavigationView>");
                    xamlMember = new XamlMember(this, @"AssociatedObject", @"Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember.Getter = get_192_Behavior_AssociatedObject;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Behaviors.NavigationViewCompactBehavior.EnableCompactModeTooltip":
                    var oObvoto_BaseClasses_WinUI_Ui_Behaviors_NavigationViewCompactBehavior1 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Behaviors.NavigationViewCompactBehavior");
                    xamlMember = new XamlMember(this, @"EnableCompactModeTooltip", @"Boolean");
                    xamlMember.SetTargetTypeName("Microsoft.UI.Xaml.DependencyObject");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = get_193_NavigationViewCompactBehavior_EnableCompactModeTooltip;
                    xamlMember.Setter = set_193_NavigationViewCompactBehavior_EnableCompactModeTooltip;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Behaviors.NavigationViewCompactBehavior.IsCompactMode":
                    var oObvoto_BaseClasses_WinUI_Ui_Behaviors_NavigationViewCompactBehavior2 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Behaviors.NavigationViewCompactBehavior");
                    xamlMember = new XamlMember(this, @"IsCompactMode", @"Boolean");
                    xamlMember.SetTargetTypeName("Microsoft.UI.Xaml.DependencyObject");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = get_194_NavigationViewCompactBehavior_IsCompactMode;
                    xamlMember.Setter = set_194_NavigationViewCompactBehavior_IsCompactMode;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.MenuFlyoutEx.ItemsSource":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_MenuFlyoutEx = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.MenuFlyoutEx");
                    xamlMember = new XamlMember(this, @"ItemsSource", @"System.Collections.IEnumerable");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_195_MenuFlyoutEx_ItemsSource;
                    xamlMember.Setter = set_195_MenuFlyoutEx_ItemsSource;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Resources.ResourcesServices.MergedResourceSource":
                    var oObvoto_BaseClasses_WinUI_Ui_Resources_ResourcesServices = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Resources.ResourcesServices");
                    xamlMember = new XamlMember(this, @"MergedResourceSource", @"System.Uri");
                    xamlMember.SetTargetTypeName("Microsoft.UI.Xaml.DependencyObject");
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = get_196_ResourcesServices_MergedResourceSource;
                    xamlMember.Setter = set_196_ResourcesServices_MergedResourceSource;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Resources.ControlStyleFixer.FixAppBarToggleButton":
                    var oObvoto_BaseClasses_WinUI_Ui_Resources_ControlStyleFixer = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Resources.ControlStyleFixer");
                    xamlMember = new XamlMember(this, @"FixAppBarToggleButton", @"Boolean");
                    xamlMember.SetTargetTypeName("Microsoft.UI.Xaml.DependencyObject");
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = get_197_ControlStyleFixer_FixAppBarToggleButton;
                    xamlMember.Setter = set_197_ControlStyleFixer_FixAppBarToggleButton;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Resources.MuteToggleButtonHelper.EnableMuteTooltip":
                    var oObvoto_BaseClasses_WinUI_Ui_Resources_MuteToggleButtonHelper = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Resources.MuteToggleButtonHelper");
                    xamlMember = new XamlMember(this, @"EnableMuteTooltip", @"Boolean");
                    xamlMember.SetTargetTypeName("Microsoft.UI.Xaml.DependencyObject");
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = get_198_MuteToggleButtonHelper_EnableMuteTooltip;
                    xamlMember.Setter = set_198_MuteToggleButtonHelper_EnableMuteTooltip;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Resources.CustomThicknessResource.Right":
                    var oObvoto_BaseClasses_WinUI_Ui_Resources_CustomThicknessResource = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Resources.CustomThicknessResource");
                    xamlMember = new XamlMember(this, @"Right", @"Double");
                    xamlMember.Getter = get_199_CustomThicknessResource_Right;
                    xamlMember.Setter = set_199_CustomThicknessResource_Right;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Resources.CustomThicknessResource.Top":
                    var oObvoto_BaseClasses_WinUI_Ui_Resources_CustomThicknessResource1 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Resources.CustomThicknessResource");
                    xamlMember = new XamlMember(this, @"Top", @"Double");
                    xamlMember.Getter = get_200_CustomThicknessResource_Top;
                    xamlMember.Setter = set_200_CustomThicknessResource_Top;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Resources.CustomThicknessResource.Bottom":
                    var oObvoto_BaseClasses_WinUI_Ui_Resources_CustomThicknessResource2 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Resources.CustomThicknessResource");
                    xamlMember = new XamlMember(this, @"Bottom", @"Double");
                    xamlMember.Getter = get_201_CustomThicknessResource_Bottom;
                    xamlMember.Setter = set_201_CustomThicknessResource_Bottom;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Resources.CustomThicknessResource.Left":
                    var oObvoto_BaseClasses_WinUI_Ui_Resources_CustomThicknessResource3 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Resources.CustomThicknessResource");
                    xamlMember = new XamlMember(this, @"Left", @"Double");
                    xamlMember.Getter = get_202_CustomThicknessResource_Left;
                    xamlMember.Setter = set_202_CustomThicknessResource_Left;
                    break;
                case @"Microsoft.UI.Xaml.Controls.AnimatedIcon.Source":
                    var oMicrosoft_UI_Xaml_Controls_AnimatedIcon = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.AnimatedIcon");
                    xamlMember = new XamlMember(this, @"Source", @"Microsoft.UI.Xaml.Controls.IAnimatedVisualSource2");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_203_AnimatedIcon_Source;
                    xamlMember.Setter = set_203_AnimatedIcon_Source;
                    break;
                case @"Microsoft.UI.Xaml.Controls.AnimatedIcon.FallbackIconSource":
                    var oMicrosoft_UI_Xaml_Controls_AnimatedIcon1 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.AnimatedIcon");
                    xamlMember = new XamlMember(this, @"FallbackIconSource", @"Microsoft.UI.Xaml.Controls.IconSource");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_204_AnimatedIcon_FallbackIconSource;
                    xamlMember.Setter = set_204_AnimatedIcon_FallbackIconSource;
                    break;
                case @"Microsoft.UI.Xaml.Controls.AnimatedIcon.MirroredWhenRightToLeft":
                    var oMicrosoft_UI_Xaml_Controls_AnimatedIcon2 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.AnimatedIcon");
                    xamlMember = new XamlMember(this, @"MirroredWhenRightToLeft", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_205_AnimatedIcon_MirroredWhenRightToLeft;
                    xamlMember.Setter = set_205_AnimatedIcon_MirroredWhenRightToLeft;
                    break;
                case @"Microsoft.UI.Xaml.Controls.AnimatedIcon.State":
                    var oMicrosoft_UI_Xaml_Controls_AnimatedIcon3 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.AnimatedIcon");
                    xamlMember = new XamlMember(this, @"State", @"String");
                    xamlMember.SetTargetTypeName("Microsoft.UI.Xaml.DependencyObject");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = get_206_AnimatedIcon_State;
                    xamlMember.Setter = set_206_AnimatedIcon_State;
                    break;
                case @"Microsoft.UI.Xaml.Controls.AnimatedVisuals.AnimatedChevronDownSmallVisualSource.Markers":
                    var oMicrosoft_UI_Xaml_Controls_AnimatedVisuals_AnimatedChevronDownSmallVisualSource = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.AnimatedVisuals.AnimatedChevronDownSmallVisualSource");
                    xamlMember = new XamlMember(this, @"Markers", @"System.Collections.Generic.IReadOnlyDictionary`2<String, Double>");
                    xamlMember.Getter = get_207_AnimatedChevronDownSmallVisualSource_Markers;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Resources.ControlStyleFixer.FixContentDialogAccentColor":
                    var oObvoto_BaseClasses_WinUI_Ui_Resources_ControlStyleFixer1 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Resources.ControlStyleFixer");
                    xamlMember = new XamlMember(this, @"FixContentDialogAccentColor", @"Boolean");
                    xamlMember.SetTargetTypeName("Microsoft.UI.Xaml.DependencyObject");
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = get_208_ControlStyleFixer_FixContentDialogAccentColor;
                    xamlMember.Setter = set_208_ControlStyleFixer_FixContentDialogAccentColor;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Resources.ResourcesServices.Resources":
                    var oObvoto_BaseClasses_WinUI_Ui_Resources_ResourcesServices1 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Resources.ResourcesServices");
                    xamlMember = new XamlMember(this, @"Resources", @"Microsoft.UI.Xaml.ResourceDictionary");
                    xamlMember.SetTargetTypeName("Microsoft.UI.Xaml.DependencyObject");
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = get_209_ResourcesServices_Resources;
                    xamlMember.Setter = set_209_ResourcesServices_Resources;
                    break;
                case @"Windows.UI.Color.A":
                    var oWindows_UI_Color = (XamlUserType)GetXamlTypeByName(@"Windows.UI.Color");
                    xamlMember = new XamlMember(this, @"A", @"Byte");
                    xamlMember.Getter = get_210_Color_A;
                    xamlMember.Setter = set_210_Color_A;
                    break;
                case @"Windows.UI.Color.R":
                    var oWindows_UI_Color1 = (XamlUserType)GetXamlTypeByName(@"Windows.UI.Color");
                    xamlMember = new XamlMember(this, @"R", @"Byte");
                    xamlMember.Getter = get_211_Color_R;
                    xamlMember.Setter = set_211_Color_R;
                    break;
                case @"Windows.UI.Color.G":
                    var oWindows_UI_Color2 = (XamlUserType)GetXamlTypeByName(@"Windows.UI.Color");
                    xamlMember = new XamlMember(this, @"G", @"Byte");
                    xamlMember.Getter = get_212_Color_G;
                    xamlMember.Setter = set_212_Color_G;
                    break;
                case @"Windows.UI.Color.B":
                    var oWindows_UI_Color3 = (XamlUserType)GetXamlTypeByName(@"Windows.UI.Color");
                    xamlMember = new XamlMember(this, @"B", @"Byte");
                    xamlMember.Getter = get_213_Color_B;
                    xamlMember.Setter = set_213_Color_B;
                    break;
                case @"Microsoft.UI.Xaml.CornerRadius.TopLeft":
                    var oMicrosoft_UI_Xaml_CornerRadius = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.CornerRadius");
                    xamlMember = new XamlMember(this, @"TopLeft", @"Double");
                    xamlMember.Getter = get_214_CornerRadius_TopLeft;
                    xamlMember.Setter = set_214_CornerRadius_TopLeft;
                    break;
                case @"Microsoft.UI.Xaml.CornerRadius.TopRight":
                    var oMicrosoft_UI_Xaml_CornerRadius1 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.CornerRadius");
                    xamlMember = new XamlMember(this, @"TopRight", @"Double");
                    xamlMember.Getter = get_215_CornerRadius_TopRight;
                    xamlMember.Setter = set_215_CornerRadius_TopRight;
                    break;
                case @"Microsoft.UI.Xaml.CornerRadius.BottomRight":
                    var oMicrosoft_UI_Xaml_CornerRadius2 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.CornerRadius");
                    xamlMember = new XamlMember(this, @"BottomRight", @"Double");
                    xamlMember.Getter = get_216_CornerRadius_BottomRight;
                    xamlMember.Setter = set_216_CornerRadius_BottomRight;
                    break;
                case @"Microsoft.UI.Xaml.CornerRadius.BottomLeft":
                    var oMicrosoft_UI_Xaml_CornerRadius3 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.CornerRadius");
                    xamlMember = new XamlMember(this, @"BottomLeft", @"Double");
                    xamlMember.Getter = get_217_CornerRadius_BottomLeft;
                    xamlMember.Setter = set_217_CornerRadius_BottomLeft;
                    break;
                case @"Microsoft.UI.Xaml.Controls.Expander.Header":
                    var oMicrosoft_UI_Xaml_Controls_Expander = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.Expander");
                    xamlMember = new XamlMember(this, @"Header", @"Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_218_Expander_Header;
                    xamlMember.Setter = set_218_Expander_Header;
                    break;
                case @"Microsoft.UI.Xaml.Controls.Expander.ExpandDirection":
                    var oMicrosoft_UI_Xaml_Controls_Expander1 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.Expander");
                    xamlMember = new XamlMember(this, @"ExpandDirection", @"Microsoft.UI.Xaml.Controls.ExpandDirection");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_219_Expander_ExpandDirection;
                    xamlMember.Setter = set_219_Expander_ExpandDirection;
                    break;
                case @"Microsoft.UI.Xaml.Controls.Expander.HeaderTemplate":
                    var oMicrosoft_UI_Xaml_Controls_Expander2 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.Expander");
                    xamlMember = new XamlMember(this, @"HeaderTemplate", @"Microsoft.UI.Xaml.DataTemplate");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_220_Expander_HeaderTemplate;
                    xamlMember.Setter = set_220_Expander_HeaderTemplate;
                    break;
                case @"Microsoft.UI.Xaml.Controls.Expander.HeaderTemplateSelector":
                    var oMicrosoft_UI_Xaml_Controls_Expander3 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.Expander");
                    xamlMember = new XamlMember(this, @"HeaderTemplateSelector", @"Microsoft.UI.Xaml.Controls.DataTemplateSelector");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_221_Expander_HeaderTemplateSelector;
                    xamlMember.Setter = set_221_Expander_HeaderTemplateSelector;
                    break;
                case @"Microsoft.UI.Xaml.Controls.Expander.IsExpanded":
                    var oMicrosoft_UI_Xaml_Controls_Expander4 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.Expander");
                    xamlMember = new XamlMember(this, @"IsExpanded", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_222_Expander_IsExpanded;
                    xamlMember.Setter = set_222_Expander_IsExpanded;
                    break;
                case @"Microsoft.UI.Xaml.Controls.Expander.TemplateSettings":
                    var oMicrosoft_UI_Xaml_Controls_Expander5 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.Expander");
                    xamlMember = new XamlMember(this, @"TemplateSettings", @"Microsoft.UI.Xaml.Controls.ExpanderTemplateSettings");
                    xamlMember.Getter = get_223_Expander_TemplateSettings;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Resources.ControlStyleFixer.FixExpanderInitialExpanded":
                    var oObvoto_BaseClasses_WinUI_Ui_Resources_ControlStyleFixer2 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Resources.ControlStyleFixer");
                    xamlMember = new XamlMember(this, @"FixExpanderInitialExpanded", @"Boolean");
                    xamlMember.SetTargetTypeName("Microsoft.UI.Xaml.DependencyObject");
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = get_224_ControlStyleFixer_FixExpanderInitialExpanded;
                    xamlMember.Setter = set_224_ControlStyleFixer_FixExpanderInitialExpanded;
                    break;
                case @"Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem.GroupName":
                    var oMicrosoft_UI_Xaml_Controls_RadioMenuFlyoutItem = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem");
                    xamlMember = new XamlMember(this, @"GroupName", @"String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_225_RadioMenuFlyoutItem_GroupName;
                    xamlMember.Setter = set_225_RadioMenuFlyoutItem_GroupName;
                    break;
                case @"Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem.IsChecked":
                    var oMicrosoft_UI_Xaml_Controls_RadioMenuFlyoutItem1 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem");
                    xamlMember = new XamlMember(this, @"IsChecked", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_226_RadioMenuFlyoutItem_IsChecked;
                    xamlMember.Setter = set_226_RadioMenuFlyoutItem_IsChecked;
                    break;
                case @"Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem.AreCheckStatesEnabled":
                    var oMicrosoft_UI_Xaml_Controls_RadioMenuFlyoutItem2 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem");
                    xamlMember = new XamlMember(this, @"AreCheckStatesEnabled", @"Boolean");
                    xamlMember.SetTargetTypeName("Microsoft.UI.Xaml.Controls.MenuFlyoutSubItem");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = get_227_RadioMenuFlyoutItem_AreCheckStatesEnabled;
                    xamlMember.Setter = set_227_RadioMenuFlyoutItem_AreCheckStatesEnabled;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.LevelmeterStereo.ValueLeft":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_Levelmeters_LevelmeterStereo = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.LevelmeterStereo");
                    xamlMember = new XamlMember(this, @"ValueLeft", @"Double");
                    xamlMember.Getter = get_228_LevelmeterStereo_ValueLeft;
                    xamlMember.Setter = set_228_LevelmeterStereo_ValueLeft;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.LevelmeterStereo.ValueRight":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_Levelmeters_LevelmeterStereo1 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.LevelmeterStereo");
                    xamlMember = new XamlMember(this, @"ValueRight", @"Double");
                    xamlMember.Getter = get_229_LevelmeterStereo_ValueRight;
                    xamlMember.Setter = set_229_LevelmeterStereo_ValueRight;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.LevelmeterStereo.AttenuationValueLeft":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_Levelmeters_LevelmeterStereo2 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.LevelmeterStereo");
                    xamlMember = new XamlMember(this, @"AttenuationValueLeft", @"Single");
                    xamlMember.Getter = get_230_LevelmeterStereo_AttenuationValueLeft;
                    xamlMember.Setter = set_230_LevelmeterStereo_AttenuationValueLeft;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.LevelmeterStereo.AttenuationValueRight":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_Levelmeters_LevelmeterStereo3 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.LevelmeterStereo");
                    xamlMember = new XamlMember(this, @"AttenuationValueRight", @"Single");
                    xamlMember.Getter = get_231_LevelmeterStereo_AttenuationValueRight;
                    xamlMember.Setter = set_231_LevelmeterStereo_AttenuationValueRight;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.LevelmeterStereo.Spacing":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_Levelmeters_LevelmeterStereo4 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.LevelmeterStereo");
                    xamlMember = new XamlMember(this, @"Spacing", @"Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_232_LevelmeterStereo_Spacing;
                    xamlMember.Setter = set_232_LevelmeterStereo_Spacing;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.LevelmeterStereo.IsAnimated":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_Levelmeters_LevelmeterStereo5 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.LevelmeterStereo");
                    xamlMember = new XamlMember(this, @"IsAnimated", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_233_LevelmeterStereo_IsAnimated;
                    xamlMember.Setter = set_233_LevelmeterStereo_IsAnimated;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.LevelmeterStereo.IsPeakVisible":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_Levelmeters_LevelmeterStereo6 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.LevelmeterStereo");
                    xamlMember = new XamlMember(this, @"IsPeakVisible", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_234_LevelmeterStereo_IsPeakVisible;
                    xamlMember.Setter = set_234_LevelmeterStereo_IsPeakVisible;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.SegmentedCornerRadiusConverter.LeftItemCornerRadius":
                    var oObvoto_BaseClasses_WinUI_Ui_Resources_Converters_SegmentedCornerRadiusConverter = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.SegmentedCornerRadiusConverter");
                    xamlMember = new XamlMember(this, @"LeftItemCornerRadius", @"Microsoft.UI.Xaml.CornerRadius");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_235_SegmentedCornerRadiusConverter_LeftItemCornerRadius;
                    xamlMember.Setter = set_235_SegmentedCornerRadiusConverter_LeftItemCornerRadius;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.SegmentedCornerRadiusConverter.MiddleItemCornerRadius":
                    var oObvoto_BaseClasses_WinUI_Ui_Resources_Converters_SegmentedCornerRadiusConverter1 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.SegmentedCornerRadiusConverter");
                    xamlMember = new XamlMember(this, @"MiddleItemCornerRadius", @"Microsoft.UI.Xaml.CornerRadius");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_236_SegmentedCornerRadiusConverter_MiddleItemCornerRadius;
                    xamlMember.Setter = set_236_SegmentedCornerRadiusConverter_MiddleItemCornerRadius;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.SegmentedCornerRadiusConverter.RightItemCornerRadius":
                    var oObvoto_BaseClasses_WinUI_Ui_Resources_Converters_SegmentedCornerRadiusConverter2 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.SegmentedCornerRadiusConverter");
                    xamlMember = new XamlMember(this, @"RightItemCornerRadius", @"Microsoft.UI.Xaml.CornerRadius");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_237_SegmentedCornerRadiusConverter_RightItemCornerRadius;
                    xamlMember.Setter = set_237_SegmentedCornerRadiusConverter_RightItemCornerRadius;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.SegmentedCornerRadiusConverter.SingleItemCornerRadius":
                    var oObvoto_BaseClasses_WinUI_Ui_Resources_Converters_SegmentedCornerRadiusConverter3 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.SegmentedCornerRadiusConverter");
                    xamlMember = new XamlMember(this, @"SingleItemCornerRadius", @"Microsoft.UI.Xaml.CornerRadius");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_238_SegmentedCornerRadiusConverter_SingleItemCornerRadius;
                    xamlMember.Setter = set_238_SegmentedCornerRadiusConverter_SingleItemCornerRadius;
                    break;
                case @"CommunityToolkit.WinUI.Controls.SegmentedItem.Icon":
                    var oCommunityToolkit_WinUI_Controls_SegmentedItem = (XamlUserType)GetXamlTypeByName(@"CommunityToolkit.WinUI.Controls.SegmentedItem");
                    xamlMember = new XamlMember(this, @"Icon", @"Microsoft.UI.Xaml.Controls.IconElement");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_239_SegmentedItem_Icon;
                    xamlMember.Setter = set_239_SegmentedItem_Icon;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Resources.ControlStyleFixer.SegmentedItemIconSize":
                    var oObvoto_BaseClasses_WinUI_Ui_Resources_ControlStyleFixer3 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Resources.ControlStyleFixer");
                    xamlMember = new XamlMember(this, @"SegmentedItemIconSize", @"Double");
                    xamlMember.SetTargetTypeName("Microsoft.UI.Xaml.DependencyObject");
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = get_240_ControlStyleFixer_SegmentedItemIconSize;
                    xamlMember.Setter = set_240_ControlStyleFixer_SegmentedItemIconSize;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Resources.CornerRadiusResource.Value":
                    var oObvoto_BaseClasses_WinUI_Ui_Resources_CornerRadiusResource = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Resources.CornerRadiusResource");
                    xamlMember = new XamlMember(this, @"Value", @"Double");
                    xamlMember.Getter = get_241_CornerRadiusResource_Value;
                    xamlMember.Setter = set_241_CornerRadiusResource_Value;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Resources.CornerRadiusResource.DefaultValue":
                    var oObvoto_BaseClasses_WinUI_Ui_Resources_CornerRadiusResource1 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Resources.CornerRadiusResource");
                    xamlMember = new XamlMember(this, @"DefaultValue", @"Double");
                    xamlMember.Getter = get_242_CornerRadiusResource_DefaultValue;
                    xamlMember.Setter = set_242_CornerRadiusResource_DefaultValue;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Resources.CornerRadiusResource.TopLeft":
                    var oObvoto_BaseClasses_WinUI_Ui_Resources_CornerRadiusResource2 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Resources.CornerRadiusResource");
                    xamlMember = new XamlMember(this, @"TopLeft", @"Boolean");
                    xamlMember.Getter = get_243_CornerRadiusResource_TopLeft;
                    xamlMember.Setter = set_243_CornerRadiusResource_TopLeft;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Resources.CornerRadiusResource.TopRight":
                    var oObvoto_BaseClasses_WinUI_Ui_Resources_CornerRadiusResource3 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Resources.CornerRadiusResource");
                    xamlMember = new XamlMember(this, @"TopRight", @"Boolean");
                    xamlMember.Getter = get_244_CornerRadiusResource_TopRight;
                    xamlMember.Setter = set_244_CornerRadiusResource_TopRight;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Resources.CornerRadiusResource.BottomRight":
                    var oObvoto_BaseClasses_WinUI_Ui_Resources_CornerRadiusResource4 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Resources.CornerRadiusResource");
                    xamlMember = new XamlMember(this, @"BottomRight", @"Boolean");
                    xamlMember.Getter = get_245_CornerRadiusResource_BottomRight;
                    xamlMember.Setter = set_245_CornerRadiusResource_BottomRight;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Resources.CornerRadiusResource.BottomLeft":
                    var oObvoto_BaseClasses_WinUI_Ui_Resources_CornerRadiusResource5 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Resources.CornerRadiusResource");
                    xamlMember = new XamlMember(this, @"BottomLeft", @"Boolean");
                    xamlMember.Getter = get_246_CornerRadiusResource_BottomLeft;
                    xamlMember.Setter = set_246_CornerRadiusResource_BottomLeft;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx.ItemAutomationIdGenerator":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_ComboBoxEx = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx");
                    xamlMember = new XamlMember(this, @"ItemAutomationIdGenerator", @"System.Func`2<Microsoft.UI.Xaml.Controls.ComboBoxItem, String>");
                    xamlMember.Getter = get_247_ComboBoxEx_ItemAutomationIdGenerator;
                    xamlMember.Setter = set_247_ComboBoxEx_ItemAutomationIdGenerator;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx.ItemEnabledMemberPath":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_ComboBoxEx1 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx");
                    xamlMember = new XamlMember(this, @"ItemEnabledMemberPath", @"String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_248_ComboBoxEx_ItemEnabledMemberPath;
                    xamlMember.Setter = set_248_ComboBoxEx_ItemEnabledMemberPath;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx.ItemMaxWidth":
                    var oObvoto_BaseClasses_WinUI_Ui_Controls_ComboBoxEx2 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx");
                    xamlMember = new XamlMember(this, @"ItemMaxWidth", @"Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_249_ComboBoxEx_ItemMaxWidth;
                    xamlMember.Setter = set_249_ComboBoxEx_ItemMaxWidth;
                    break;
                case @"Microsoft.UI.Xaml.Controls.WebView2.Source":
                    var oMicrosoft_UI_Xaml_Controls_WebView2 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.WebView2");
                    xamlMember = new XamlMember(this, @"Source", @"System.Uri");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_250_WebView2_Source;
                    xamlMember.Setter = set_250_WebView2_Source;
                    break;
                case @"Microsoft.UI.Xaml.Controls.WebView2.CanGoBack":
                    var oMicrosoft_UI_Xaml_Controls_WebView21 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.WebView2");
                    xamlMember = new XamlMember(this, @"CanGoBack", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_251_WebView2_CanGoBack;
                    xamlMember.Setter = set_251_WebView2_CanGoBack;
                    break;
                case @"Microsoft.UI.Xaml.Controls.WebView2.CanGoForward":
                    var oMicrosoft_UI_Xaml_Controls_WebView22 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.WebView2");
                    xamlMember = new XamlMember(this, @"CanGoForward", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_252_WebView2_CanGoForward;
                    xamlMember.Setter = set_252_WebView2_CanGoForward;
                    break;
                case @"Microsoft.UI.Xaml.Controls.WebView2.CoreWebView2":
                    var oMicrosoft_UI_Xaml_Controls_WebView23 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.WebView2");
                    xamlMember = new XamlMember(this, @"CoreWebView2", @"Microsoft.Web.WebView2.Core.CoreWebView2");
                    xamlMember.Getter = get_253_WebView2_CoreWebView2;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.WebView2.DefaultBackgroundColor":
                    var oMicrosoft_UI_Xaml_Controls_WebView24 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.WebView2");
                    xamlMember = new XamlMember(this, @"DefaultBackgroundColor", @"Windows.UI.Color");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_254_WebView2_DefaultBackgroundColor;
                    xamlMember.Setter = set_254_WebView2_DefaultBackgroundColor;
                    break;
                case @"Microsoft.UI.Xaml.Controls.InfoBar.Content":
                    var oMicrosoft_UI_Xaml_Controls_InfoBar = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.InfoBar");
                    xamlMember = new XamlMember(this, @"Content", @"Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_255_InfoBar_Content;
                    xamlMember.Setter = set_255_InfoBar_Content;
                    break;
                case @"Microsoft.UI.Xaml.Controls.InfoBar.Title":
                    var oMicrosoft_UI_Xaml_Controls_InfoBar1 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.InfoBar");
                    xamlMember = new XamlMember(this, @"Title", @"String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_256_InfoBar_Title;
                    xamlMember.Setter = set_256_InfoBar_Title;
                    break;
                case @"Microsoft.UI.Xaml.Controls.InfoBar.IsClosable":
                    var oMicrosoft_UI_Xaml_Controls_InfoBar2 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.InfoBar");
                    xamlMember = new XamlMember(this, @"IsClosable", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_257_InfoBar_IsClosable;
                    xamlMember.Setter = set_257_InfoBar_IsClosable;
                    break;
                case @"Microsoft.UI.Xaml.Controls.InfoBar.IsOpen":
                    var oMicrosoft_UI_Xaml_Controls_InfoBar3 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.InfoBar");
                    xamlMember = new XamlMember(this, @"IsOpen", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_258_InfoBar_IsOpen;
                    xamlMember.Setter = set_258_InfoBar_IsOpen;
                    break;
                case @"Microsoft.UI.Xaml.Controls.InfoBar.Message":
                    var oMicrosoft_UI_Xaml_Controls_InfoBar4 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.InfoBar");
                    xamlMember = new XamlMember(this, @"Message", @"String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_259_InfoBar_Message;
                    xamlMember.Setter = set_259_InfoBar_Message;
                    break;
                case @"Microsoft.UI.Xaml.Controls.InfoBar.ActionButton":
                    var oMicrosoft_UI_Xaml_Controls_InfoBar5 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.InfoBar");
                    xamlMember = new XamlMember(this, @"ActionButton", @"Microsoft.UI.Xaml.Controls.Primitives.ButtonBase");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_260_InfoBar_ActionButton;
                    xamlMember.Setter = set_260_InfoBar_ActionButton;
                    break;
                case @"Microsoft.UI.Xaml.Controls.InfoBar.CloseButtonCommand":
                    var oMicrosoft_UI_Xaml_Controls_InfoBar6 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.InfoBar");
                    xamlMember = new XamlMember(this, @"CloseButtonCommand", @"System.Windows.Input.ICommand");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_261_InfoBar_CloseButtonCommand;
                    xamlMember.Setter = set_261_InfoBar_CloseButtonCommand;
                    break;
                case @"Microsoft.UI.Xaml.Controls.InfoBar.CloseButtonCommandParameter":
                    var oMicrosoft_UI_Xaml_Controls_InfoBar7 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.InfoBar");
                    xamlMember = new XamlMember(this, @"CloseButtonCommandParameter", @"Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_262_InfoBar_CloseButtonCommandParameter;
                    xamlMember.Setter = set_262_InfoBar_CloseButtonCommandParameter;
                    break;
                case @"Microsoft.UI.Xaml.Controls.InfoBar.CloseButtonStyle":
                    var oMicrosoft_UI_Xaml_Controls_InfoBar8 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.InfoBar");
                    xamlMember = new XamlMember(this, @"CloseButtonStyle", @"Microsoft.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_263_InfoBar_CloseButtonStyle;
                    xamlMember.Setter = set_263_InfoBar_CloseButtonStyle;
                    break;
                case @"Microsoft.UI.Xaml.Controls.InfoBar.ContentTemplate":
                    var oMicrosoft_UI_Xaml_Controls_InfoBar9 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.InfoBar");
                    xamlMember = new XamlMember(this, @"ContentTemplate", @"Microsoft.UI.Xaml.DataTemplate");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_264_InfoBar_ContentTemplate;
                    xamlMember.Setter = set_264_InfoBar_ContentTemplate;
                    break;
                case @"Microsoft.UI.Xaml.Controls.InfoBar.IconSource":
                    var oMicrosoft_UI_Xaml_Controls_InfoBar10 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.InfoBar");
                    xamlMember = new XamlMember(this, @"IconSource", @"Microsoft.UI.Xaml.Controls.IconSource");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_265_InfoBar_IconSource;
                    xamlMember.Setter = set_265_InfoBar_IconSource;
                    break;
                case @"Microsoft.UI.Xaml.Controls.InfoBar.IsIconVisible":
                    var oMicrosoft_UI_Xaml_Controls_InfoBar11 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.InfoBar");
                    xamlMember = new XamlMember(this, @"IsIconVisible", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_266_InfoBar_IsIconVisible;
                    xamlMember.Setter = set_266_InfoBar_IsIconVisible;
                    break;
                case @"Microsoft.UI.Xaml.Controls.InfoBar.Severity":
                    var oMicrosoft_UI_Xaml_Controls_InfoBar12 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.InfoBar");
                    xamlMember = new XamlMember(this, @"Severity", @"Microsoft.UI.Xaml.Controls.InfoBarSeverity");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_267_InfoBar_Severity;
                    xamlMember.Setter = set_267_InfoBar_Severity;
                    break;
                case @"Microsoft.UI.Xaml.Controls.InfoBar.TemplateSettings":
                    var oMicrosoft_UI_Xaml_Controls_InfoBar13 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.InfoBar");
                    xamlMember = new XamlMember(this, @"TemplateSettings", @"Microsoft.UI.Xaml.Controls.InfoBarTemplateSettings");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_268_InfoBar_TemplateSettings;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Resources.ControlStyleFixer.IsInfoBarTextSelectionEnabled":
                    var oObvoto_BaseClasses_WinUI_Ui_Resources_ControlStyleFixer4 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Resources.ControlStyleFixer");
                    xamlMember = new XamlMember(this, @"IsInfoBarTextSelectionEnabled", @"Boolean");
                    xamlMember.SetTargetTypeName("Microsoft.UI.Xaml.DependencyObject");
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = get_269_ControlStyleFixer_IsInfoBarTextSelectionEnabled;
                    xamlMember.Setter = set_269_ControlStyleFixer_IsInfoBarTextSelectionEnabled;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Views.DriverUpdateControl.Device":
                    var oObvoto_BaseClasses_WinUI_Views_DriverUpdateControl = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Views.DriverUpdateControl");
                    xamlMember = new XamlMember(this, @"Device", @"Obvoto.BaseClasses.WinUI.ViewModels.DeviceViewModel");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_270_DriverUpdateControl_Device;
                    xamlMember.Setter = set_270_DriverUpdateControl_Device;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Templates.ComboBoxItemTemplateSelector.ItemTemplate":
                    var oObvoto_BaseClasses_WinUI_Ui_Templates_ComboBoxItemTemplateSelector = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Templates.ComboBoxItemTemplateSelector");
                    xamlMember = new XamlMember(this, @"ItemTemplate", @"Microsoft.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_271_ComboBoxItemTemplateSelector_ItemTemplate;
                    xamlMember.Setter = set_271_ComboBoxItemTemplateSelector_ItemTemplate;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Ui.Templates.ComboBoxItemTemplateSelector.SelectedItemContentTemplate":
                    var oObvoto_BaseClasses_WinUI_Ui_Templates_ComboBoxItemTemplateSelector1 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Ui.Templates.ComboBoxItemTemplateSelector");
                    xamlMember = new XamlMember(this, @"SelectedItemContentTemplate", @"Microsoft.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_272_ComboBoxItemTemplateSelector_SelectedItemContentTemplate;
                    xamlMember.Setter = set_272_ComboBoxItemTemplateSelector_SelectedItemContentTemplate;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.AlwaysShowHeader":
                    var oMicrosoft_UI_Xaml_Controls_NavigationView = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new XamlMember(this, @"AlwaysShowHeader", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_273_NavigationView_AlwaysShowHeader;
                    xamlMember.Setter = set_273_NavigationView_AlwaysShowHeader;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.IsBackButtonVisible":
                    var oMicrosoft_UI_Xaml_Controls_NavigationView1 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new XamlMember(this, @"IsBackButtonVisible", @"Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_274_NavigationView_IsBackButtonVisible;
                    xamlMember.Setter = set_274_NavigationView_IsBackButtonVisible;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.IsBackEnabled":
                    var oMicrosoft_UI_Xaml_Controls_NavigationView2 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new XamlMember(this, @"IsBackEnabled", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_275_NavigationView_IsBackEnabled;
                    xamlMember.Setter = set_275_NavigationView_IsBackEnabled;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.IsPaneToggleButtonVisible":
                    var oMicrosoft_UI_Xaml_Controls_NavigationView3 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new XamlMember(this, @"IsPaneToggleButtonVisible", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_276_NavigationView_IsPaneToggleButtonVisible;
                    xamlMember.Setter = set_276_NavigationView_IsPaneToggleButtonVisible;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.IsSettingsVisible":
                    var oMicrosoft_UI_Xaml_Controls_NavigationView4 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new XamlMember(this, @"IsSettingsVisible", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_277_NavigationView_IsSettingsVisible;
                    xamlMember.Setter = set_277_NavigationView_IsSettingsVisible;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.OpenPaneLength":
                    var oMicrosoft_UI_Xaml_Controls_NavigationView5 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new XamlMember(this, @"OpenPaneLength", @"Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_278_NavigationView_OpenPaneLength;
                    xamlMember.Setter = set_278_NavigationView_OpenPaneLength;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.PaneDisplayMode":
                    var oMicrosoft_UI_Xaml_Controls_NavigationView6 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new XamlMember(this, @"PaneDisplayMode", @"Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_279_NavigationView_PaneDisplayMode;
                    xamlMember.Setter = set_279_NavigationView_PaneDisplayMode;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.AutoSuggestBox":
                    var oMicrosoft_UI_Xaml_Controls_NavigationView7 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new XamlMember(this, @"AutoSuggestBox", @"Microsoft.UI.Xaml.Controls.AutoSuggestBox");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_280_NavigationView_AutoSuggestBox;
                    xamlMember.Setter = set_280_NavigationView_AutoSuggestBox;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.CompactModeThresholdWidth":
                    var oMicrosoft_UI_Xaml_Controls_NavigationView8 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new XamlMember(this, @"CompactModeThresholdWidth", @"Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_281_NavigationView_CompactModeThresholdWidth;
                    xamlMember.Setter = set_281_NavigationView_CompactModeThresholdWidth;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.CompactPaneLength":
                    var oMicrosoft_UI_Xaml_Controls_NavigationView9 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new XamlMember(this, @"CompactPaneLength", @"Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_282_NavigationView_CompactPaneLength;
                    xamlMember.Setter = set_282_NavigationView_CompactPaneLength;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.ContentOverlay":
                    var oMicrosoft_UI_Xaml_Controls_NavigationView10 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new XamlMember(this, @"ContentOverlay", @"Microsoft.UI.Xaml.UIElement");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_283_NavigationView_ContentOverlay;
                    xamlMember.Setter = set_283_NavigationView_ContentOverlay;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.DisplayMode":
                    var oMicrosoft_UI_Xaml_Controls_NavigationView11 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new XamlMember(this, @"DisplayMode", @"Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_284_NavigationView_DisplayMode;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.ExpandedModeThresholdWidth":
                    var oMicrosoft_UI_Xaml_Controls_NavigationView12 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new XamlMember(this, @"ExpandedModeThresholdWidth", @"Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_285_NavigationView_ExpandedModeThresholdWidth;
                    xamlMember.Setter = set_285_NavigationView_ExpandedModeThresholdWidth;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.FooterMenuItems":
                    var oMicrosoft_UI_Xaml_Controls_NavigationView13 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new XamlMember(this, @"FooterMenuItems", @"System.Collections.Generic.IList`1<Object>");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_286_NavigationView_FooterMenuItems;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.FooterMenuItemsSource":
                    var oMicrosoft_UI_Xaml_Controls_NavigationView14 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new XamlMember(this, @"FooterMenuItemsSource", @"Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_287_NavigationView_FooterMenuItemsSource;
                    xamlMember.Setter = set_287_NavigationView_FooterMenuItemsSource;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.Header":
                    var oMicrosoft_UI_Xaml_Controls_NavigationView15 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new XamlMember(this, @"Header", @"Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_288_NavigationView_Header;
                    xamlMember.Setter = set_288_NavigationView_Header;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.HeaderTemplate":
                    var oMicrosoft_UI_Xaml_Controls_NavigationView16 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new XamlMember(this, @"HeaderTemplate", @"Microsoft.UI.Xaml.DataTemplate");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_289_NavigationView_HeaderTemplate;
                    xamlMember.Setter = set_289_NavigationView_HeaderTemplate;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.IsPaneOpen":
                    var oMicrosoft_UI_Xaml_Controls_NavigationView17 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new XamlMember(this, @"IsPaneOpen", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_290_NavigationView_IsPaneOpen;
                    xamlMember.Setter = set_290_NavigationView_IsPaneOpen;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.IsPaneVisible":
                    var oMicrosoft_UI_Xaml_Controls_NavigationView18 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new XamlMember(this, @"IsPaneVisible", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_291_NavigationView_IsPaneVisible;
                    xamlMember.Setter = set_291_NavigationView_IsPaneVisible;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.IsTitleBarAutoPaddingEnabled":
                    var oMicrosoft_UI_Xaml_Controls_NavigationView19 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new XamlMember(this, @"IsTitleBarAutoPaddingEnabled", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_292_NavigationView_IsTitleBarAutoPaddingEnabled;
                    xamlMember.Setter = set_292_NavigationView_IsTitleBarAutoPaddingEnabled;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.MenuItemContainerStyle":
                    var oMicrosoft_UI_Xaml_Controls_NavigationView20 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new XamlMember(this, @"MenuItemContainerStyle", @"Microsoft.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_293_NavigationView_MenuItemContainerStyle;
                    xamlMember.Setter = set_293_NavigationView_MenuItemContainerStyle;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.MenuItemContainerStyleSelector":
                    var oMicrosoft_UI_Xaml_Controls_NavigationView21 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new XamlMember(this, @"MenuItemContainerStyleSelector", @"Microsoft.UI.Xaml.Controls.StyleSelector");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_294_NavigationView_MenuItemContainerStyleSelector;
                    xamlMember.Setter = set_294_NavigationView_MenuItemContainerStyleSelector;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.MenuItemTemplate":
                    var oMicrosoft_UI_Xaml_Controls_NavigationView22 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new XamlMember(this, @"MenuItemTemplate", @"Microsoft.UI.Xaml.DataTemplate");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_295_NavigationView_MenuItemTemplate;
                    xamlMember.Setter = set_295_NavigationView_MenuItemTemplate;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.MenuItemTemplateSelector":
                    var oMicrosoft_UI_Xaml_Controls_NavigationView23 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new XamlMember(this, @"MenuItemTemplateSelector", @"Microsoft.UI.Xaml.Controls.DataTemplateSelector");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_296_NavigationView_MenuItemTemplateSelector;
                    xamlMember.Setter = set_296_NavigationView_MenuItemTemplateSelector;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.MenuItems":
                    var oMicrosoft_UI_Xaml_Controls_NavigationView24 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new XamlMember(this, @"MenuItems", @"System.Collections.Generic.IList`1<Object>");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_297_NavigationView_MenuItems;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.MenuItemsSource":
                    var oMicrosoft_UI_Xaml_Controls_NavigationView25 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new XamlMember(this, @"MenuItemsSource", @"Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_298_NavigationView_MenuItemsSource;
                    xamlMember.Setter = set_298_NavigationView_MenuItemsSource;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.OverflowLabelMode":
                    var oMicrosoft_UI_Xaml_Controls_NavigationView26 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new XamlMember(this, @"OverflowLabelMode", @"Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_299_NavigationView_OverflowLabelMode;
                    xamlMember.Setter = set_299_NavigationView_OverflowLabelMode;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.PaneCustomContent":
                    var oMicrosoft_UI_Xaml_Controls_NavigationView27 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new XamlMember(this, @"PaneCustomContent", @"Microsoft.UI.Xaml.UIElement");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_300_NavigationView_PaneCustomContent;
                    xamlMember.Setter = set_300_NavigationView_PaneCustomContent;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.PaneFooter":
                    var oMicrosoft_UI_Xaml_Controls_NavigationView28 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new XamlMember(this, @"PaneFooter", @"Microsoft.UI.Xaml.UIElement");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_301_NavigationView_PaneFooter;
                    xamlMember.Setter = set_301_NavigationView_PaneFooter;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.PaneHeader":
                    var oMicrosoft_UI_Xaml_Controls_NavigationView29 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new XamlMember(this, @"PaneHeader", @"Microsoft.UI.Xaml.UIElement");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_302_NavigationView_PaneHeader;
                    xamlMember.Setter = set_302_NavigationView_PaneHeader;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.PaneTitle":
                    var oMicrosoft_UI_Xaml_Controls_NavigationView30 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new XamlMember(this, @"PaneTitle", @"String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_303_NavigationView_PaneTitle;
                    xamlMember.Setter = set_303_NavigationView_PaneTitle;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.PaneToggleButtonStyle":
                    var oMicrosoft_UI_Xaml_Controls_NavigationView31 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new XamlMember(this, @"PaneToggleButtonStyle", @"Microsoft.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_304_NavigationView_PaneToggleButtonStyle;
                    xamlMember.Setter = set_304_NavigationView_PaneToggleButtonStyle;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.SelectedItem":
                    var oMicrosoft_UI_Xaml_Controls_NavigationView32 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new XamlMember(this, @"SelectedItem", @"Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_305_NavigationView_SelectedItem;
                    xamlMember.Setter = set_305_NavigationView_SelectedItem;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.SelectionFollowsFocus":
                    var oMicrosoft_UI_Xaml_Controls_NavigationView33 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new XamlMember(this, @"SelectionFollowsFocus", @"Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_306_NavigationView_SelectionFollowsFocus;
                    xamlMember.Setter = set_306_NavigationView_SelectionFollowsFocus;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.SettingsItem":
                    var oMicrosoft_UI_Xaml_Controls_NavigationView34 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new XamlMember(this, @"SettingsItem", @"Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_307_NavigationView_SettingsItem;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.ShoulderNavigationEnabled":
                    var oMicrosoft_UI_Xaml_Controls_NavigationView35 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new XamlMember(this, @"ShoulderNavigationEnabled", @"Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_308_NavigationView_ShoulderNavigationEnabled;
                    xamlMember.Setter = set_308_NavigationView_ShoulderNavigationEnabled;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.TemplateSettings":
                    var oMicrosoft_UI_Xaml_Controls_NavigationView36 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new XamlMember(this, @"TemplateSettings", @"Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_309_NavigationView_TemplateSettings;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Obvoto.BaseClasses.WinUI.Views.SettingsView.AdditionalWindowsSettingsCreator":
                    var oObvoto_BaseClasses_WinUI_Views_SettingsView = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Views.SettingsView");
                    xamlMember = new XamlMember(this, @"AdditionalWindowsSettingsCreator", @"System.Func`1<Microsoft.UI.Xaml.UIElement>");
                    xamlMember.Getter = get_310_SettingsView_AdditionalWindowsSettingsCreator;
                    xamlMember.Setter = set_310_SettingsView_AdditionalWindowsSettingsCreator;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Views.SettingsView.ReopenInitializer":
                    var oObvoto_BaseClasses_WinUI_Views_SettingsView1 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Views.SettingsView");
                    xamlMember = new XamlMember(this, @"ReopenInitializer", @"System.Action`1<Obvoto.BaseClasses.WinUI.Views.SettingsView>");
                    xamlMember.Getter = get_311_SettingsView_ReopenInitializer;
                    xamlMember.Setter = set_311_SettingsView_ReopenInitializer;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Views.SettingsView.SelectedView":
                    var oObvoto_BaseClasses_WinUI_Views_SettingsView2 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Views.SettingsView");
                    xamlMember = new XamlMember(this, @"SelectedView", @"String");
                    xamlMember.Getter = get_312_SettingsView_SelectedView;
                    xamlMember.Setter = set_312_SettingsView_SelectedView;
                    break;
                case @"Obvoto.BaseClasses.WinUI.Views.SettingsView.ViewModel":
                    var oObvoto_BaseClasses_WinUI_Views_SettingsView3 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Views.SettingsView");
                    xamlMember = new XamlMember(this, @"ViewModel", @"Obvoto.BaseClasses.WinUI.ViewModels.SettingsViewModel");
                    xamlMember.Getter = get_313_SettingsView_ViewModel;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Obvoto.BaseClasses.WinUI.Views.SettingsView.GeneralSettingsViewModel":
                    var oObvoto_BaseClasses_WinUI_Views_SettingsView4 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Views.SettingsView");
                    xamlMember = new XamlMember(this, @"GeneralSettingsViewModel", @"Obvoto.BaseClasses.WinUI.ViewModels.GeneralSettingsViewModel");
                    xamlMember.Getter = get_314_SettingsView_GeneralSettingsViewModel;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Obvoto.BaseClasses.WinUI.Views.SettingsView.UpdateViewModel":
                    var oObvoto_BaseClasses_WinUI_Views_SettingsView5 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Views.SettingsView");
                    xamlMember = new XamlMember(this, @"UpdateViewModel", @"Obvoto.BaseClasses.WinUI.Update.UpdateViewModel");
                    xamlMember.Getter = get_315_SettingsView_UpdateViewModel;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Obvoto.BaseClasses.WinUI.Views.SettingsView.PromoViewModel":
                    var oObvoto_BaseClasses_WinUI_Views_SettingsView6 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Views.SettingsView");
                    xamlMember = new XamlMember(this, @"PromoViewModel", @"Obvoto.BaseClasses.WinUI.ViewModels.PromoContentSettingsViewModel");
                    xamlMember.Getter = get_316_SettingsView_PromoViewModel;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Obvoto.BaseClasses.WinUI.Views.SettingsView.MaxHeightNavigationView":
                    var oObvoto_BaseClasses_WinUI_Views_SettingsView7 = (XamlUserType)GetXamlTypeByName(@"Obvoto.BaseClasses.WinUI.Views.SettingsView");
                    xamlMember = new XamlMember(this, @"MaxHeightNavigationView", @"Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_317_SettingsView_MaxHeightNavigationView;
                    xamlMember.Setter = set_317_SettingsView_MaxHeightNavigationView;
                    break;
                case @"Microsoft.UI.Xaml.Controls.TreeViewNode.Children":
                    var oMicrosoft_UI_Xaml_Controls_TreeViewNode = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.TreeViewNode");
                    xamlMember = new XamlMember(this, @"Children", @"System.Collections.Generic.IList`1<Microsoft.UI.Xaml.Controls.TreeViewNode>");
                    xamlMember.Getter = get_318_TreeViewNode_Children;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.TreeViewNode.Content":
                    var oMicrosoft_UI_Xaml_Controls_TreeViewNode1 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.TreeViewNode");
                    xamlMember = new XamlMember(this, @"Content", @"Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_319_TreeViewNode_Content;
                    xamlMember.Setter = set_319_TreeViewNode_Content;
                    break;
                case @"Microsoft.UI.Xaml.Controls.TreeViewNode.Depth":
                    var oMicrosoft_UI_Xaml_Controls_TreeViewNode2 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.TreeViewNode");
                    xamlMember = new XamlMember(this, @"Depth", @"Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_320_TreeViewNode_Depth;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.TreeViewNode.HasChildren":
                    var oMicrosoft_UI_Xaml_Controls_TreeViewNode3 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.TreeViewNode");
                    xamlMember = new XamlMember(this, @"HasChildren", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_321_TreeViewNode_HasChildren;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.TreeViewNode.HasUnrealizedChildren":
                    var oMicrosoft_UI_Xaml_Controls_TreeViewNode4 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.TreeViewNode");
                    xamlMember = new XamlMember(this, @"HasUnrealizedChildren", @"Boolean");
                    xamlMember.Getter = get_322_TreeViewNode_HasUnrealizedChildren;
                    xamlMember.Setter = set_322_TreeViewNode_HasUnrealizedChildren;
                    break;
                case @"Microsoft.UI.Xaml.Controls.TreeViewNode.IsExpanded":
                    var oMicrosoft_UI_Xaml_Controls_TreeViewNode5 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.TreeViewNode");
                    xamlMember = new XamlMember(this, @"IsExpanded", @"Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_323_TreeViewNode_IsExpanded;
                    xamlMember.Setter = set_323_TreeViewNode_IsExpanded;
                    break;
                case @"Microsoft.UI.Xaml.Controls.TreeViewNode.Parent":
                    var oMicrosoft_UI_Xaml_Controls_TreeViewNode6 = (XamlUserType)GetXamlTypeByName(@"Microsoft.UI.Xaml.Controls.TreeViewNode");
                    xamlMember = new XamlMember(this, @"Parent", @"Microsoft.UI.Xaml.Controls.TreeViewNode");
                    xamlMember.Getter = get_324_TreeViewNode_Parent;
                    xamlMember.SetIsReadOnly();
                    break;
            }
            return xamlMember;
        }
    }
}
