#pragma warning disable 1591

namespace Obvoto.WaveLink.Obvoto_WaveLink_XamlTypeInfo
{
    using global::System;
    
    
    internal partial class XamlTypeInfoProvider
    {
        private void set_386_ThicknessResource_Value(object instance, object Value)
        {
            (((global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource)instance).Value = (global::System.Double)Value);
        }
        private object get_387_ThicknessResource_DefaultValue(object instance)
        {
            return (object)(((global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource)instance).DefaultValue);
        }
        private void set_387_ThicknessResource_DefaultValue(object instance, object Value)
        {
            (((global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource)instance).DefaultValue = (global::System.Double)Value);
        }
        private object get_388_ThicknessResource_Right(object instance)
        {
            return (object)(((global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource)instance).Right);
        }
        private void set_388_ThicknessResource_Right(object instance, object Value)
        {
            (((global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource)instance).Right = (global::System.Boolean)Value);
        }
        private object get_389_ThicknessResource_Top(object instance)
        {
            return (object)(((global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource)instance).Top);
        }
        private void set_389_ThicknessResource_Top(object instance, object Value)
        {
            (((global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource)instance).Top = (global::System.Boolean)Value);
        }
        private object get_390_ThicknessResource_Bottom(object instance)
        {
            return (object)(((global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource)instance).Bottom);
        }
        private void set_390_ThicknessResource_Bottom(object instance, object Value)
        {
            (((global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource)instance).Bottom = (global::System.Boolean)Value);
        }
        private object get_391_ThicknessResource_Left(object instance)
        {
            return (object)(((global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource)instance).Left);
        }
        private void set_391_ThicknessResource_Left(object instance, object Value)
        {
            (((global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource)instance).Left = (global::System.Boolean)Value);
        }
        private object get_392_TextBlockExtensions_HtmlLinkCommand(object instance)
        {
            return (object)(global::Obvoto.BaseClasses.WinUI.Ui.Resources.TextBlockExtensions.GetHtmlLinkCommand((global::Microsoft.UI.Xaml.DependencyObject)instance));
        }
        private void set_392_TextBlockExtensions_HtmlLinkCommand(object instance, object Value)
        {
            (global::Obvoto.BaseClasses.WinUI.Ui.Resources.TextBlockExtensions.SetHtmlLinkCommand((global::Microsoft.UI.Xaml.DependencyObject)instance, (global::System.Windows.Input.ICommand)Value));
        }
        private object get_393_TextBlockExtensions_HtmlText(object instance)
        {
            return (object)(global::Obvoto.BaseClasses.WinUI.Ui.Resources.TextBlockExtensions.GetHtmlText((global::Microsoft.UI.Xaml.DependencyObject)instance));
        }
        private void set_393_TextBlockExtensions_HtmlText(object instance, object Value)
        {
            (global::Obvoto.BaseClasses.WinUI.Ui.Resources.TextBlockExtensions.SetHtmlText((global::Microsoft.UI.Xaml.DependencyObject)instance, (global::System.String)Value));
        }
        private object get_394_SidebarBannerControl_DestinationURL(object instance)
        {
            return (object)(((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Promo.SidebarBannerControl)instance).DestinationURL);
        }
        private void set_394_SidebarBannerControl_DestinationURL(object instance, object Value)
        {
            (((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Promo.SidebarBannerControl)instance).DestinationURL = (global::System.Uri)Value);
        }
        private object get_395_SidebarBannerControl_DismissCommand(object instance)
        {
            return (object)(((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Promo.SidebarBannerControl)instance).DismissCommand);
        }
        private void set_395_SidebarBannerControl_DismissCommand(object instance, object Value)
        {
            (((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Promo.SidebarBannerControl)instance).DismissCommand = (global::System.Windows.Input.ICommand)Value);
        }
        private object get_396_SidebarBannerControl_PromoThemedAsset(object instance)
        {
            return (object)(((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Promo.SidebarBannerControl)instance).PromoThemedAsset);
        }
        private void set_396_SidebarBannerControl_PromoThemedAsset(object instance, object Value)
        {
            (((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Promo.SidebarBannerControl)instance).PromoThemedAsset = (global::Obvoto.BaseClasses.WinUI.Promo.Json.PromoThemedAsset)Value);
        }
        private object get_397_SidebarBannerControl_AccessibilityName(object instance)
        {
            return (object)(((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Promo.SidebarBannerControl)instance).AccessibilityName);
        }
        private void set_397_SidebarBannerControl_AccessibilityName(object instance, object Value)
        {
            (((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Promo.SidebarBannerControl)instance).AccessibilityName = (global::System.String)Value);
        }
        private object get_398_ReleaseChannelBadge_BadgeStyle(object instance)
        {
            return (object)(((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ReleaseChannelBadge)instance).BadgeStyle);
        }
        private void set_398_ReleaseChannelBadge_BadgeStyle(object instance, object Value)
        {
            (((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ReleaseChannelBadge)instance).BadgeStyle = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ReleaseBadgeStyle)Value);
        }
        private object get_399_ReleaseChannelBadge_ReleaseChannel(object instance)
        {
            return (object)(((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ReleaseChannelBadge)instance).ReleaseChannel);
        }
        private void set_399_ReleaseChannelBadge_ReleaseChannel(object instance, object Value)
        {
            (((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ReleaseChannelBadge)instance).ReleaseChannel = (global::Obvoto.BaseClasses.Core.Settings.ReleaseChannel)Value);
        }
        private object get_400_ReleaseChannelBadge_LaunchFeedbackUrlCommand(object instance)
        {
            return (object)(((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ReleaseChannelBadge)instance).LaunchFeedbackUrlCommand);
        }
        private object get_401_MainView_OpenSettingsCommand(object instance)
        {
            return (object)(((global::Obvoto.WaveLink.Views.MainView)instance).OpenSettingsCommand);
        }
        private object get_402_AddInputChannelButton_Text(object instance)
        {
            return (object)(((global::Obvoto.WaveLink.Views.MixingTable.AddInputChannelButton)instance).Text);
        }
        private void set_402_AddInputChannelButton_Text(object instance, object Value)
        {
            (((global::Obvoto.WaveLink.Views.MixingTable.AddInputChannelButton)instance).Text = (global::System.String)Value);
        }
        private object get_403_AddInputChannelButton_AddInputChannelCommand(object instance)
        {
            return (object)(((global::Obvoto.WaveLink.Views.MixingTable.AddInputChannelButton)instance).AddInputChannelCommand);
        }
        private void set_403_AddInputChannelButton_AddInputChannelCommand(object instance, object Value)
        {
            (((global::Obvoto.WaveLink.Views.MixingTable.AddInputChannelButton)instance).AddInputChannelCommand = (global::System.Windows.Input.ICommand)Value);
        }
        private object get_404_AddInputChannelButton_InputAggregator(object instance)
        {
            return (object)(((global::Obvoto.WaveLink.Views.MixingTable.AddInputChannelButton)instance).InputAggregator);
        }
        private void set_404_AddInputChannelButton_InputAggregator(object instance, object Value)
        {
            (((global::Obvoto.WaveLink.Views.MixingTable.AddInputChannelButton)instance).InputAggregator = (global::Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputAggregator)Value);
        }
        private object get_405_AddInputChannelButton_GroupedCollectionView(object instance)
        {
            return (object)(((global::Obvoto.WaveLink.Views.MixingTable.AddInputChannelButton)instance).GroupedCollectionView);
        }
        private object get_406_Thickness_Left(object instance)
        {
            return (object)(((global::Microsoft.UI.Xaml.Thickness)instance).Left);
        }
        private void set_406_Thickness_Left(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Thickness obj = ((global::Microsoft.UI.Xaml.Thickness)instance);
            (obj.Left = (global::System.Double)Value);
        }
        private object get_407_Thickness_Top(object instance)
        {
            return (object)(((global::Microsoft.UI.Xaml.Thickness)instance).Top);
        }
        private void set_407_Thickness_Top(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Thickness obj = ((global::Microsoft.UI.Xaml.Thickness)instance);
            (obj.Top = (global::System.Double)Value);
        }
        private object get_408_Thickness_Right(object instance)
        {
            return (object)(((global::Microsoft.UI.Xaml.Thickness)instance).Right);
        }
        private void set_408_Thickness_Right(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Thickness obj = ((global::Microsoft.UI.Xaml.Thickness)instance);
            (obj.Right = (global::System.Double)Value);
        }
        private object get_409_Thickness_Bottom(object instance)
        {
            return (object)(((global::Microsoft.UI.Xaml.Thickness)instance).Bottom);
        }
        private void set_409_Thickness_Bottom(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Thickness obj = ((global::Microsoft.UI.Xaml.Thickness)instance);
            (obj.Bottom = (global::System.Double)Value);
        }
        private object get_410_HorizontalLevelSlider_IsAnimated(object instance)
        {
            return (object)(((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider)instance).IsAnimated);
        }
        private void set_410_HorizontalLevelSlider_IsAnimated(object instance, object Value)
        {
            (((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider)instance).IsAnimated = (global::System.Boolean)Value);
        }
        private object get_411_HorizontalLevelSlider_IsSliderDragging(object instance)
        {
            return (object)(((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider)instance).IsSliderDragging);
        }
        private void set_411_HorizontalLevelSlider_IsSliderDragging(object instance, object Value)
        {
            (((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider)instance).IsSliderDragging = (global::System.Boolean)Value);
        }
        private object get_412_HorizontalLevelSlider_SliderValue(object instance)
        {
            return (object)(((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider)instance).SliderValue);
        }
        private void set_412_HorizontalLevelSlider_SliderValue(object instance, object Value)
        {
            (((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider)instance).SliderValue = (global::System.Single)Value);
        }
        private object get_413_HorizontalLevelSlider_ValueLeft(object instance)
        {
            return (object)(((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider)instance).ValueLeft);
        }
        private void set_413_HorizontalLevelSlider_ValueLeft(object instance, object Value)
        {
            (((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider)instance).ValueLeft = (global::System.Double)Value);
        }
        private object get_414_HorizontalLevelSlider_ValueRight(object instance)
        {
            return (object)(((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider)instance).ValueRight);
        }
        private void set_414_HorizontalLevelSlider_ValueRight(object instance, object Value)
        {
            (((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider)instance).ValueRight = (global::System.Double)Value);
        }
        private object get_415_HorizontalLevelSlider_Spacing(object instance)
        {
            return (object)(((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider)instance).Spacing);
        }
        private void set_415_HorizontalLevelSlider_Spacing(object instance, object Value)
        {
            (((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider)instance).Spacing = (global::System.Double)Value);
        }
        private object get_416_DockPanel_LastChildFill(object instance)
        {
            return (object)(((global::CommunityToolkit.WinUI.Controls.DockPanel)instance).LastChildFill);
        }
        private void set_416_DockPanel_LastChildFill(object instance, object Value)
        {
            (((global::CommunityToolkit.WinUI.Controls.DockPanel)instance).LastChildFill = (global::System.Boolean)Value);
        }
        private object get_417_DockPanel_Padding(object instance)
        {
            return (object)(((global::CommunityToolkit.WinUI.Controls.DockPanel)instance).Padding);
        }
        private void set_417_DockPanel_Padding(object instance, object Value)
        {
            (((global::CommunityToolkit.WinUI.Controls.DockPanel)instance).Padding = (global::Microsoft.UI.Xaml.Thickness)Value);
        }
        private object get_418_DockPanel_HorizontalSpacing(object instance)
        {
            return (object)(((global::CommunityToolkit.WinUI.Controls.DockPanel)instance).HorizontalSpacing);
        }
        private void set_418_DockPanel_HorizontalSpacing(object instance, object Value)
        {
            (((global::CommunityToolkit.WinUI.Controls.DockPanel)instance).HorizontalSpacing = (global::System.Double)Value);
        }
        private object get_419_DockPanel_VerticalSpacing(object instance)
        {
            return (object)(((global::CommunityToolkit.WinUI.Controls.DockPanel)instance).VerticalSpacing);
        }
        private void set_419_DockPanel_VerticalSpacing(object instance, object Value)
        {
            (((global::CommunityToolkit.WinUI.Controls.DockPanel)instance).VerticalSpacing = (global::System.Double)Value);
        }
        private object get_420_DockPanel_Dock(object instance)
        {
            return (object)(global::CommunityToolkit.WinUI.Controls.DockPanel.GetDock((global::Microsoft.UI.Xaml.FrameworkElement)instance));
        }
        private void set_420_DockPanel_Dock(object instance, object Value)
        {
            (global::CommunityToolkit.WinUI.Controls.DockPanel.SetDock((global::Microsoft.UI.Xaml.FrameworkElement)instance, (global::CommunityToolkit.WinUI.Controls.Dock)Value));
        }
        private object get_421_ChannelItemControl_AudioLevel(object instance)
        {
            return (object)(((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).AudioLevel);
        }
        private void set_421_ChannelItemControl_AudioLevel(object instance, object Value)
        {
            (((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).AudioLevel = (global::Obvoto.WaveLink.AppLogic.Datatypes.AudioLevel)Value);
        }
        private object get_422_ChannelItemControl_ChannelClickCommand(object instance)
        {
            return (object)(((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).ChannelClickCommand);
        }
        private void set_422_ChannelItemControl_ChannelClickCommand(object instance, object Value)
        {
            (((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).ChannelClickCommand = (global::System.Windows.Input.ICommand)Value);
        }
        private object get_423_ChannelItemControl_ChannelIcon(object instance)
        {
            return (object)(((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).ChannelIcon);
        }
        private void set_423_ChannelItemControl_ChannelIcon(object instance, object Value)
        {
            (((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).ChannelIcon = (global::System.Guid)Value);
        }
        private object get_424_ChannelItemControl_ChannelIconInputChannels(object instance)
        {
            return (object)(((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).ChannelIconInputChannels);
        }
        private void set_424_ChannelItemControl_ChannelIconInputChannels(object instance, object Value)
        {
            (((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).ChannelIconInputChannels = (global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription>)Value);
        }
        private object get_425_ChannelItemControl_ChannelId(object instance)
        {
            return (object)(((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).ChannelId);
        }
        private void set_425_ChannelItemControl_ChannelId(object instance, object Value)
        {
            (((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).ChannelId = (global::System.String)Value);
        }
        private object get_426_ChannelItemControl_ChannelName(object instance)
        {
            return (object)(((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).ChannelName);
        }
        private void set_426_ChannelItemControl_ChannelName(object instance, object Value)
        {
            (((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).ChannelName = (global::System.String)Value);
        }
        private object get_427_ChannelItemControl_ChannelSubtitle(object instance)
        {
            return (object)(((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).ChannelSubtitle);
        }
        private void set_427_ChannelItemControl_ChannelSubtitle(object instance, object Value)
        {
            (((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).ChannelSubtitle = (global::System.String)Value);
        }
        private object get_428_ChannelItemControl_ChannelSubtitleWarning(object instance)
        {
            return (object)(((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).ChannelSubtitleWarning);
        }
        private void set_428_ChannelItemControl_ChannelSubtitleWarning(object instance, object Value)
        {
            (((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).ChannelSubtitleWarning = (global::System.String)Value);
        }
        private object get_429_ChannelItemControl_EffectsCommand(object instance)
        {
            return (object)(((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).EffectsCommand);
        }
        private void set_429_ChannelItemControl_EffectsCommand(object instance, object Value)
        {
            (((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).EffectsCommand = (global::System.Windows.Input.ICommand)Value);
        }
        private object get_430_ChannelItemControl_HasWindowsAudioEnhancements(object instance)
        {
            return (object)(((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).HasWindowsAudioEnhancements);
        }
        private void set_430_ChannelItemControl_HasWindowsAudioEnhancements(object instance, object Value)
        {
            (((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).HasWindowsAudioEnhancements = (global::System.Boolean)Value);
        }
        private object get_431_ChannelItemControl_IsChannelInteractive(object instance)
        {
            return (object)(((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).IsChannelInteractive);
        }
        private void set_431_ChannelItemControl_IsChannelInteractive(object instance, object Value)
        {
            (((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).IsChannelInteractive = (global::System.Boolean)Value);
        }
        private object get_432_ChannelItemControl_IsObvotoDeviceHardwareInputMuted(object instance)
        {
            return (object)(((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).IsObvotoDeviceHardwareInputMuted);
        }
        private void set_432_ChannelItemControl_IsObvotoDeviceHardwareInputMuted(object instance, object Value)
        {
            (((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).IsObvotoDeviceHardwareInputMuted = (global::System.Boolean)Value);
        }
        private object get_433_ChannelItemControl_IsMuted(object instance)
        {
            return (object)(((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).IsMuted);
        }
        private void set_433_ChannelItemControl_IsMuted(object instance, object Value)
        {
            (((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).IsMuted = (global::System.Boolean)Value);
        }
        private object get_434_ChannelItemControl_Presence(object instance)
        {
            return (object)(((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).Presence);
        }
        private void set_434_ChannelItemControl_Presence(object instance, object Value)
        {
            (((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).Presence = (global::Obvoto.WaveLink.ViewModels.MixingTable.InputPresence)Value);
        }
        private object get_435_ChannelItemControl_ShowChannelButton(object instance)
        {
            return (object)(((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).ShowChannelButton);
        }
        private void set_435_ChannelItemControl_ShowChannelButton(object instance, object Value)
        {
            (((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).ShowChannelButton = (global::Microsoft.UI.Xaml.Visibility)Value);
        }
        private object get_436_ChannelItemControl_ShowEffectsButton(object instance)
        {
            return (object)(((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).ShowEffectsButton);
        }
        private void set_436_ChannelItemControl_ShowEffectsButton(object instance, object Value)
        {
            (((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).ShowEffectsButton = (global::Microsoft.UI.Xaml.Visibility)Value);
        }
        private object get_437_ChannelItemControl_VolumeLevel(object instance)
        {
            return (object)(((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).VolumeLevel);
        }
        private void set_437_ChannelItemControl_VolumeLevel(object instance, object Value)
        {
            (((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).VolumeLevel = (global::System.Single)Value);
        }
        private object get_438_ChannelItemControl_WindowsAudioEnhancementCommand(object instance)
        {
            return (object)(((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).WindowsAudioEnhancementCommand);
        }
        private void set_438_ChannelItemControl_WindowsAudioEnhancementCommand(object instance, object Value)
        {
            (((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).WindowsAudioEnhancementCommand = (global::System.Windows.Input.ICommand)Value);
        }
        private object get_439_ChannelItemControl_ShowDragHandle(object instance)
        {
            return (object)(((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).ShowDragHandle);
        }
        private void set_439_ChannelItemControl_ShowDragHandle(object instance, object Value)
        {
            (((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).ShowDragHandle = (global::Microsoft.UI.Xaml.Visibility)Value);
        }
        private object get_440_ChannelItemControl_IsHoverEffectEnabled(object instance)
        {
            return (object)(((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).IsHoverEffectEnabled);
        }
        private void set_440_ChannelItemControl_IsHoverEffectEnabled(object instance, object Value)
        {
            (((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).IsHoverEffectEnabled = (global::System.Boolean)Value);
        }
        private object get_441_ChannelItemControl_ShowStaticChannelInfo(object instance)
        {
            return (object)(((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).ShowStaticChannelInfo);
        }
        private void set_441_ChannelItemControl_ShowStaticChannelInfo(object instance, object Value)
        {
            (((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).ShowStaticChannelInfo = (global::Microsoft.UI.Xaml.Visibility)Value);
        }
        private object get_442_ChannelItemControl_IsChannelClickEnabled(object instance)
        {
            return (object)(((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).IsChannelClickEnabled);
        }
        private void set_442_ChannelItemControl_IsChannelClickEnabled(object instance, object Value)
        {
            (((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).IsChannelClickEnabled = (global::System.Boolean)Value);
        }
        private object get_443_ChannelItemControl_IsEffectsActive(object instance)
        {
            return (object)(((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).IsEffectsActive);
        }
        private void set_443_ChannelItemControl_IsEffectsActive(object instance, object Value)
        {
            (((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).IsEffectsActive = (global::System.Boolean)Value);
        }
        private object get_444_ChannelItemControl_IsMutedOrHardwareMuted(object instance)
        {
            return (object)(((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).IsMutedOrHardwareMuted);
        }
        private void set_444_ChannelItemControl_IsMutedOrHardwareMuted(object instance, object Value)
        {
            (((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).IsMutedOrHardwareMuted = (global::System.Boolean)Value);
        }
        private object get_445_ChannelItemControl_IsSliderDragging(object instance)
        {
            return (object)(((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).IsSliderDragging);
        }
        private void set_445_ChannelItemControl_IsSliderDragging(object instance, object Value)
        {
            (((global::Obvoto.WaveLink.Views.MixingTable.ChannelItemControl)instance).IsSliderDragging = (global::System.Boolean)Value);
        }
        private object get_446_LevelmeterStereo_Spacing(object instance)
        {
            return (object)(((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.LevelmeterStereo)instance).Spacing);
        }
        private void set_446_LevelmeterStereo_Spacing(object instance, object Value)
        {
            (((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.LevelmeterStereo)instance).Spacing = (global::System.Double)Value);
        }
        private object get_447_LevelmeterStereo_ValueLeft(object instance)
        {
            return (object)(((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.LevelmeterStereo)instance).ValueLeft);
        }
        private void set_447_LevelmeterStereo_ValueLeft(object instance, object Value)
        {
            (((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.LevelmeterStereo)instance).ValueLeft = (global::System.Double)Value);
        }
        private object get_448_LevelmeterStereo_ValueRight(object instance)
        {
            return (object)(((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.LevelmeterStereo)instance).ValueRight);
        }
        private void set_448_LevelmeterStereo_ValueRight(object instance, object Value)
        {
            (((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.LevelmeterStereo)instance).ValueRight = (global::System.Double)Value);
        }
        private object get_449_LevelmeterStereo_AttenuationValueLeft(object instance)
        {
            return (object)(((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.LevelmeterStereo)instance).AttenuationValueLeft);
        }
        private void set_449_LevelmeterStereo_AttenuationValueLeft(object instance, object Value)
        {
            (((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.LevelmeterStereo)instance).AttenuationValueLeft = (global::System.Single)Value);
        }
        private object get_450_LevelmeterStereo_AttenuationValueRight(object instance)
        {
            return (object)(((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.LevelmeterStereo)instance).AttenuationValueRight);
        }
        private void set_450_LevelmeterStereo_AttenuationValueRight(object instance, object Value)
        {
            (((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.LevelmeterStereo)instance).AttenuationValueRight = (global::System.Single)Value);
        }
        private object get_451_LevelmeterStereo_IsAnimated(object instance)
        {
            return (object)(((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.LevelmeterStereo)instance).IsAnimated);
        }
        private void set_451_LevelmeterStereo_IsAnimated(object instance, object Value)
        {
            (((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.LevelmeterStereo)instance).IsAnimated = (global::System.Boolean)Value);
        }
        private object get_452_LevelmeterStereo_IsPeakVisible(object instance)
        {
            return (object)(((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.LevelmeterStereo)instance).IsPeakVisible);
        }
        private void set_452_LevelmeterStereo_IsPeakVisible(object instance, object Value)
        {
            (((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.LevelmeterStereo)instance).IsPeakVisible = (global::System.Boolean)Value);
        }
        private object get_453_CompactChannelItemTemplateSelector_ChannelTemplate(object instance)
        {
            return (object)(((global::Obvoto.WaveLink.Views.MixingTable.CompactChannelItemTemplateSelector)instance).ChannelTemplate);
        }
        private void set_453_CompactChannelItemTemplateSelector_ChannelTemplate(object instance, object Value)
        {
            (((global::Obvoto.WaveLink.Views.MixingTable.CompactChannelItemTemplateSelector)instance).ChannelTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value);
        }
        private object get_454_CompactChannelItemTemplateSelector_ElementTemplate(object instance)
        {
            return (object)(((global::Obvoto.WaveLink.Views.MixingTable.CompactChannelItemTemplateSelector)instance).ElementTemplate);
        }
        private void set_454_CompactChannelItemTemplateSelector_ElementTemplate(object instance, object Value)
        {
            (((global::Obvoto.WaveLink.Views.MixingTable.CompactChannelItemTemplateSelector)instance).ElementTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value);
        }
        private object get_455_VerticalLevelSlider_IsAnimated(object instance)
        {
            return (object)(((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider)instance).IsAnimated);
        }
        private void set_455_VerticalLevelSlider_IsAnimated(object instance, object Value)
        {
            (((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider)instance).IsAnimated = (global::System.Boolean)Value);
        }
        private object get_456_VerticalLevelSlider_ValueLeft(object instance)
        {
            return (object)(((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider)instance).ValueLeft);
        }
        private void set_456_VerticalLevelSlider_ValueLeft(object instance, object Value)
        {
            (((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider)instance).ValueLeft = (global::System.Double)Value);
        }
        private object get_457_VerticalLevelSlider_ValueRight(object instance)
        {
            return (object)(((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider)instance).ValueRight);
        }
        private void set_457_VerticalLevelSlider_ValueRight(object instance, object Value)
        {
            (((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider)instance).ValueRight = (global::System.Double)Value);
        }
        private object get_458_VerticalLevelSlider_Spacing(object instance)
        {
            return (object)(((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider)instance).Spacing);
        }
        private void set_458_VerticalLevelSlider_Spacing(object instance, object Value)
        {
            (((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider)instance).Spacing = (global::System.Double)Value);
        }
        private object get_459_VerticalLevelSlider_SliderValue(object instance)
        {
            return (object)(((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider)instance).SliderValue);
        }
    }
}
