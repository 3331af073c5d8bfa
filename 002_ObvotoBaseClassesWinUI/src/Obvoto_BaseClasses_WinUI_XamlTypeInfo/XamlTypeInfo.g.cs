#pragma warning disable CS0105
#pragma warning disable 1591

namespace Obvoto.BaseClasses.WinUI.Obvoto_BaseClasses_WinUI_XamlTypeInfo
{
    partial class XamlTypeInfoProvider
    {
        private void set_77_ItemsRepeater_ItemsSource(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemsSource = Value;
        }

        private object get_78_ItemsRepeater_ItemsSourceView(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemsSourceView;
        }

        private object get_79_ItemsRepeater_VerticalCacheLength(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).VerticalCacheLength;
        }

        private void set_79_ItemsRepeater_VerticalCacheLength(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).VerticalCacheLength = (double) Value;
        }

        private object get_80_StackLayout_Orientation(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.StackLayout)instance).Orientation;
        }

        private void set_80_StackLayout_Orientation(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.StackLayout)instance).Orientation = (global::Microsoft.UI.Xaml.Controls.Orientation) Value;
        }

        private object get_81_StackLayout_Spacing(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.StackLayout)instance).Spacing;
        }

        private void set_81_StackLayout_Spacing(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.StackLayout)instance).Spacing = (double) Value;
        }

        private object get_82_Layout_IndexBasedLayoutOrientation(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.Layout)instance).IndexBasedLayoutOrientation;
        }

        private object get_83_ItemCarousel_ItemsSource(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ItemCarousel)instance).ItemsSource;
        }

        private void set_83_ItemCarousel_ItemsSource(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ItemCarousel)instance).ItemsSource = Value;
        }

        private object get_84_ItemCarousel_CarouselItemTemplate(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ItemCarousel)instance).CarouselItemTemplate;
        }

        private void set_84_ItemCarousel_CarouselItemTemplate(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ItemCarousel)instance).CarouselItemTemplate = (global::Microsoft.UI.Xaml.DataTemplate) Value;
        }

        private object get_85_ItemCarousel_ItemSpacing(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ItemCarousel)instance).ItemSpacing;
        }

        private void set_85_ItemCarousel_ItemSpacing(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ItemCarousel)instance).ItemSpacing = (double) Value;
        }

        private object get_86_ItemCarousel_MaxVisibleCarouselItems(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ItemCarousel)instance).MaxVisibleCarouselItems;
        }

        private object get_87_UIElementExtensions_ClipToBounds(object instance)
        {
            return global::CommunityToolkit.WinUI.UIElementExtensions.GetClipToBounds((global::Microsoft.UI.Xaml.UIElement)instance);
        }

        private void set_87_UIElementExtensions_ClipToBounds(object instance, object Value)
        {
            global::CommunityToolkit.WinUI.UIElementExtensions.SetClipToBounds((global::Microsoft.UI.Xaml.UIElement)instance, (bool) Value);
        }

        private object get_88_Levelmeter_IsAnimated(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter)instance).IsAnimated;
        }

        private void set_88_Levelmeter_IsAnimated(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter)instance).IsAnimated = (bool) Value;
        }

        private object get_89_Levelmeter_UpdateInterval(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter)instance).UpdateInterval;
        }

        private void set_89_Levelmeter_UpdateInterval(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter)instance).UpdateInterval = (global::System.TimeSpan) Value;
        }

        private object get_90_Levelmeter_IsPeakVisible(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter)instance).IsPeakVisible;
        }

        private void set_90_Levelmeter_IsPeakVisible(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter)instance).IsPeakVisible = (bool) Value;
        }

        private object get_91_Levelmeter_GreenColor(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter)instance).GreenColor;
        }

        private void set_91_Levelmeter_GreenColor(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter)instance).GreenColor = (global::Windows.UI.Color) Value;
        }

        private object get_92_Levelmeter_OrangeColor(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter)instance).OrangeColor;
        }

        private void set_92_Levelmeter_OrangeColor(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter)instance).OrangeColor = (global::Windows.UI.Color) Value;
        }

        private object get_93_Levelmeter_RedColor(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter)instance).RedColor;
        }

        private void set_93_Levelmeter_RedColor(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter)instance).RedColor = (global::Windows.UI.Color) Value;
        }

        private object get_94_Levelmeter_NeutralPeakColor(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter)instance).NeutralPeakColor;
        }

        private void set_94_Levelmeter_NeutralPeakColor(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter)instance).NeutralPeakColor = (global::Windows.UI.Color) Value;
        }

        private object get_95_Levelmeter_PeakThickness(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter)instance).PeakThickness;
        }

        private void set_95_Levelmeter_PeakThickness(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter)instance).PeakThickness = (double) Value;
        }

        private object get_96_Levelmeter_OrangeStartPosition(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter)instance).OrangeStartPosition;
        }

        private void set_96_Levelmeter_OrangeStartPosition(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter)instance).OrangeStartPosition = (double) Value;
        }

        private object get_97_Levelmeter_RedStartPosition(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter)instance).RedStartPosition;
        }

        private void set_97_Levelmeter_RedStartPosition(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter)instance).RedStartPosition = (double) Value;
        }

        private object get_98_Levelmeter_AttenuationValue(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter)instance).AttenuationValue;
        }

        private void set_98_Levelmeter_AttenuationValue(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter)instance).AttenuationValue = (float) Value;
        }

        private object get_99_Levelmeter_AttenuationColor(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter)instance).AttenuationColor;
        }

        private void set_99_Levelmeter_AttenuationColor(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.Levelmeter)instance).AttenuationColor = (global::Windows.UI.Color) Value;
        }

        private object get_100_HorizontalLevelSlider_ValueLeft(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider)instance).ValueLeft;
        }

        private void set_100_HorizontalLevelSlider_ValueLeft(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider)instance).ValueLeft = (double) Value;
        }

        private object get_101_HorizontalLevelSlider_ValueRight(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider)instance).ValueRight;
        }

        private void set_101_HorizontalLevelSlider_ValueRight(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider)instance).ValueRight = (double) Value;
        }

        private object get_102_HorizontalLevelSlider_IsAnimated(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider)instance).IsAnimated;
        }

        private void set_102_HorizontalLevelSlider_IsAnimated(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider)instance).IsAnimated = (bool) Value;
        }

        private object get_103_HorizontalLevelSlider_Spacing(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider)instance).Spacing;
        }

        private void set_103_HorizontalLevelSlider_Spacing(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider)instance).Spacing = (double) Value;
        }

        private object get_104_HorizontalLevelSlider_SliderValue(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider)instance).SliderValue;
        }

        private void set_104_HorizontalLevelSlider_SliderValue(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider)instance).SliderValue = (float) Value;
        }

        private object get_105_HorizontalLevelSlider_IsSliderDragging(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider)instance).IsSliderDragging;
        }

        private void set_105_HorizontalLevelSlider_IsSliderDragging(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider)instance).IsSliderDragging = (bool) Value;
        }

        private object get_106_VerticalLevelSlider_ValueLeft(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider)instance).ValueLeft;
        }

        private void set_106_VerticalLevelSlider_ValueLeft(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider)instance).ValueLeft = (double) Value;
        }

        private object get_107_VerticalLevelSlider_ValueRight(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider)instance).ValueRight;
        }

        private void set_107_VerticalLevelSlider_ValueRight(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider)instance).ValueRight = (double) Value;
        }

        private object get_108_VerticalLevelSlider_IsAnimated(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider)instance).IsAnimated;
        }

        private void set_108_VerticalLevelSlider_IsAnimated(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider)instance).IsAnimated = (bool) Value;
        }

        private object get_109_VerticalLevelSlider_Spacing(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider)instance).Spacing;
        }

        private void set_109_VerticalLevelSlider_Spacing(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider)instance).Spacing = (double) Value;
        }

        private object get_110_VerticalLevelSlider_SliderValue(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider)instance).SliderValue;
        }

        private void set_110_VerticalLevelSlider_SliderValue(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider)instance).SliderValue = (float) Value;
        }

        private object get_111_VerticalLevelSlider_IsSliderDragging(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider)instance).IsSliderDragging;
        }

        private void set_111_VerticalLevelSlider_IsSliderDragging(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider)instance).IsSliderDragging = (bool) Value;
        }

        private object get_112_VerticalLevelSlider_AccentBrush(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider)instance).AccentBrush;
        }

        private void set_112_VerticalLevelSlider_AccentBrush(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider)instance).AccentBrush = (global::Microsoft.UI.Xaml.Media.Brush) Value;
        }

        private object get_113_LottieVisualSource_Options(object instance)
        {
            return ((global::CommunityToolkit.WinUI.Lottie.LottieVisualSource)instance).Options;
        }

        private void set_113_LottieVisualSource_Options(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Lottie.LottieVisualSource)instance).Options = (global::CommunityToolkit.WinUI.Lottie.LottieVisualOptions) Value;
        }

        private object get_114_LottieVisualSource_UriSource(object instance)
        {
            return ((global::CommunityToolkit.WinUI.Lottie.LottieVisualSource)instance).UriSource;
        }

        private void set_114_LottieVisualSource_UriSource(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Lottie.LottieVisualSource)instance).UriSource = (global::System.Uri) Value;
        }

        private object get_115_SidebarBannerControl_PromoThemedAsset(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Promo.SidebarBannerControl)instance).PromoThemedAsset;
        }

        private void set_115_SidebarBannerControl_PromoThemedAsset(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Promo.SidebarBannerControl)instance).PromoThemedAsset = (global::Obvoto.BaseClasses.WinUI.Promo.Json.PromoThemedAsset) Value;
        }

        private object get_116_SidebarBannerControl_DestinationURL(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Promo.SidebarBannerControl)instance).DestinationURL;
        }

        private void set_116_SidebarBannerControl_DestinationURL(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Promo.SidebarBannerControl)instance).DestinationURL = (global::System.Uri) Value;
        }

        private object get_117_SidebarBannerControl_AccessibilityName(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Promo.SidebarBannerControl)instance).AccessibilityName;
        }

        private void set_117_SidebarBannerControl_AccessibilityName(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Promo.SidebarBannerControl)instance).AccessibilityName = (string) Value;
        }

        private object get_118_SidebarBannerControl_DismissCommand(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Promo.SidebarBannerControl)instance).DismissCommand;
        }

        private void set_118_SidebarBannerControl_DismissCommand(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.Promo.SidebarBannerControl)instance).DismissCommand = (global::System.Windows.Input.ICommand) Value;
        }

        private object get_119_TextBlockExtensions_HtmlLinkCommand(object instance)
        {
            return global::Obvoto.BaseClasses.WinUI.Ui.Resources.TextBlockExtensions.GetHtmlLinkCommand((global::Microsoft.UI.Xaml.DependencyObject)instance);
        }

        private void set_119_TextBlockExtensions_HtmlLinkCommand(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Resources.TextBlockExtensions.SetHtmlLinkCommand((global::Microsoft.UI.Xaml.DependencyObject)instance, (global::System.Windows.Input.ICommand) Value);
        }

        private object get_120_TextBlockExtensions_HtmlText(object instance)
        {
            return global::Obvoto.BaseClasses.WinUI.Ui.Resources.TextBlockExtensions.GetHtmlText((global::Microsoft.UI.Xaml.DependencyObject)instance);
        }

        private void set_120_TextBlockExtensions_HtmlText(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Resources.TextBlockExtensions.SetHtmlText((global::Microsoft.UI.Xaml.DependencyObject)instance, (string) Value);
        }

        private object get_121_ReleaseChannelBadge_BadgeStyle(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ReleaseChannelBadge)instance).BadgeStyle;
        }

        private void set_121_ReleaseChannelBadge_BadgeStyle(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ReleaseChannelBadge)instance).BadgeStyle = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ReleaseBadgeStyle) Value;
        }

        private object get_122_ReleaseChannelBadge_ReleaseChannel(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ReleaseChannelBadge)instance).ReleaseChannel;
        }

        private void set_122_ReleaseChannelBadge_ReleaseChannel(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ReleaseChannelBadge)instance).ReleaseChannel = (global::Obvoto.BaseClasses.Core.Settings.ReleaseChannel) Value;
        }

        private object get_123_ReleaseChannelBadge_LaunchFeedbackUrlCommand(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ReleaseChannelBadge)instance).LaunchFeedbackUrlCommand;
        }

        private object get_124_WizardBackButton_Command(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardBackButton)instance).Command;
        }

        private void set_124_WizardBackButton_Command(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardBackButton)instance).Command = (global::System.Windows.Input.ICommand) Value;
        }

        private object get_125_WizardBackButton_IsBackButtonEnabled(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardBackButton)instance).IsBackButtonEnabled;
        }

        private void set_125_WizardBackButton_IsBackButtonEnabled(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardBackButton)instance).IsBackButtonEnabled = (bool) Value;
        }

        private object get_126_WizardBackButton_IsBackButtonVisible(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardBackButton)instance).IsBackButtonVisible;
        }

        private void set_126_WizardBackButton_IsBackButtonVisible(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardBackButton)instance).IsBackButtonVisible = (bool) Value;
        }

        private object get_127_WizardBackButton_AutomationId(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardBackButton)instance).AutomationId;
        }

        private void set_127_WizardBackButton_AutomationId(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardBackButton)instance).AutomationId = (string) Value;
        }

        private object get_128_WizardFinishPage_ViewModel(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardFinishPage)instance).ViewModel;
        }

        private object get_129_WizardFinishPage_Title(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardFinishPage)instance).Title;
        }

        private object get_130_WizardFinishPage_Description(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardFinishPage)instance).Description;
        }

        private object get_131_WizardSplitPageLayout_ImageUri(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardSplitPageLayout)instance).ImageUri;
        }

        private void set_131_WizardSplitPageLayout_ImageUri(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardSplitPageLayout)instance).ImageUri = (global::System.Uri) Value;
        }

        private object get_132_WizardSplitPageLayout_RightContent(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardSplitPageLayout)instance).RightContent;
        }

        private void set_132_WizardSplitPageLayout_RightContent(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardSplitPageLayout)instance).RightContent = Value;
        }

        private object get_133_WizardSplitPageLayout_ImageStyle(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardSplitPageLayout)instance).ImageStyle;
        }

        private void set_133_WizardSplitPageLayout_ImageStyle(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardSplitPageLayout)instance).ImageStyle = (global::Microsoft.UI.Xaml.Style) Value;
        }

        private object get_134_WizardSplitPageLayout_PanelStyle(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardSplitPageLayout)instance).PanelStyle;
        }

        private void set_134_WizardSplitPageLayout_PanelStyle(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardSplitPageLayout)instance).PanelStyle = (global::Microsoft.UI.Xaml.Style) Value;
        }

        private object get_135_WizardSplitPageLayout_ImageBorderPadding(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardSplitPageLayout)instance).ImageBorderPadding;
        }

        private void set_135_WizardSplitPageLayout_ImageBorderPadding(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardSplitPageLayout)instance).ImageBorderPadding = (global::Microsoft.UI.Xaml.Thickness) Value;
        }

        private object get_136_WizardSplitPageLayout_TopOverlayContent(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardSplitPageLayout)instance).TopOverlayContent;
        }

        private void set_136_WizardSplitPageLayout_TopOverlayContent(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardSplitPageLayout)instance).TopOverlayContent = Value;
        }

        private object get_137_WizardSplitPageLayout_LeftOverlayContent(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardSplitPageLayout)instance).LeftOverlayContent;
        }

        private void set_137_WizardSplitPageLayout_LeftOverlayContent(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardSplitPageLayout)instance).LeftOverlayContent = Value;
        }

        private object get_138_ScrollView_Content(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).Content;
        }

        private void set_138_ScrollView_Content(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).Content = (global::Microsoft.UI.Xaml.UIElement) Value;
        }

        private object get_139_ScrollView_ComputedHorizontalScrollBarVisibility(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).ComputedHorizontalScrollBarVisibility;
        }

        private object get_140_ScrollView_ComputedHorizontalScrollMode(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).ComputedHorizontalScrollMode;
        }

        private object get_141_ScrollView_ComputedVerticalScrollBarVisibility(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).ComputedVerticalScrollBarVisibility;
        }

        private object get_142_ScrollView_ComputedVerticalScrollMode(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).ComputedVerticalScrollMode;
        }

        private object get_143_ScrollView_ContentOrientation(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).ContentOrientation;
        }

        private void set_143_ScrollView_ContentOrientation(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).ContentOrientation = (global::Microsoft.UI.Xaml.Controls.ScrollingContentOrientation) Value;
        }

        private object get_144_ScrollView_CurrentAnchor(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).CurrentAnchor;
        }

        private object get_145_ScrollView_ExpressionAnimationSources(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).ExpressionAnimationSources;
        }

        private object get_146_ScrollView_ExtentHeight(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).ExtentHeight;
        }

        private object get_147_ScrollView_ExtentWidth(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).ExtentWidth;
        }

        private object get_148_ScrollView_HorizontalAnchorRatio(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).HorizontalAnchorRatio;
        }

        private void set_148_ScrollView_HorizontalAnchorRatio(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).HorizontalAnchorRatio = (double) Value;
        }

        private object get_149_ScrollView_HorizontalOffset(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).HorizontalOffset;
        }

        private object get_150_ScrollView_HorizontalScrollBarVisibility(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).HorizontalScrollBarVisibility;
        }

        private void set_150_ScrollView_HorizontalScrollBarVisibility(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).HorizontalScrollBarVisibility = (global::Microsoft.UI.Xaml.Controls.ScrollingScrollBarVisibility) Value;
        }

        private object get_151_ScrollView_HorizontalScrollChainMode(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).HorizontalScrollChainMode;
        }

        private void set_151_ScrollView_HorizontalScrollChainMode(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).HorizontalScrollChainMode = (global::Microsoft.UI.Xaml.Controls.ScrollingChainMode) Value;
        }

        private object get_152_ScrollView_HorizontalScrollMode(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).HorizontalScrollMode;
        }

        private void set_152_ScrollView_HorizontalScrollMode(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).HorizontalScrollMode = (global::Microsoft.UI.Xaml.Controls.ScrollingScrollMode) Value;
        }

        private object get_153_ScrollView_HorizontalScrollRailMode(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).HorizontalScrollRailMode;
        }

        private void set_153_ScrollView_HorizontalScrollRailMode(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).HorizontalScrollRailMode = (global::Microsoft.UI.Xaml.Controls.ScrollingRailMode) Value;
        }

        private object get_154_ScrollView_IgnoredInputKinds(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).IgnoredInputKinds;
        }

        private void set_154_ScrollView_IgnoredInputKinds(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).IgnoredInputKinds = (global::Microsoft.UI.Xaml.Controls.ScrollingInputKinds) Value;
        }

        private object get_155_ScrollView_MaxZoomFactor(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).MaxZoomFactor;
        }

        private void set_155_ScrollView_MaxZoomFactor(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).MaxZoomFactor = (double) Value;
        }
    }
}
