#pragma warning disable 1591

namespace Obvoto.Prompter.Obvoto_Studio_Prompter_XamlTypeInfo
{
    partial class XamlTypeInfoProvider
    {
        private object get_75_ChatListControl_AddAccountMenuItems(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Content.Chat.ChatListControl)instance).AddAccountMenuItems;
        }
        private object get_76_IMenuItemBase_IsEnabled(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Helper.IMenuItemBase)instance).IsEnabled;
        }
        private object get_77_IMenuItemBase_IsVisible(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Helper.IMenuItemBase)instance).IsVisible;
        }
        private object get_78_IMenuItemBase_Tag(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Helper.IMenuItemBase)instance).Tag;
        }
        private void set_78_IMenuItemBase_Tag(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Helper.IMenuItemBase)instance).Tag = Value;
        }
        private object get_79_ChatListControl_CanAddAccount(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Content.Chat.ChatListControl)instance).CanAddAccount;
        }
        private object get_80_ChatListControl_RemoveChatCommand(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Content.Chat.ChatListControl)instance).RemoveChatCommand;
        }
        private object get_81_ChatControl_ViewModel(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Content.Chat.ChatControl)instance).ViewModel;
        }
        private void set_81_ChatControl_ViewModel(object instance, object Value)
        {
            ((global::Obvoto.Prompter.Views.Content.Chat.ChatControl)instance).ViewModel = (global::Obvoto.Prompter.ViewModels.Content.Chat.ChatSettingsViewModel)Value;
        }
        private object get_82_IconGlyph_Name(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Resources.IconGlyph)instance).Name;
        }
        private void set_82_IconGlyph_Name(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Resources.IconGlyph)instance).Name = (global::System.String)Value;
        }
        private object get_83_SvgImageSourceEx_ThemeSource(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Resources.SvgImageSourceEx)instance).ThemeSource;
        }
        private void set_83_SvgImageSourceEx_ThemeSource(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Resources.SvgImageSourceEx)instance).ThemeSource = (global::Microsoft.UI.Xaml.FrameworkElement)Value;
        }
        private object get_84_SvgImageSourceEx_UriSourceDark(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Resources.SvgImageSourceEx)instance).UriSourceDark;
        }
        private void set_84_SvgImageSourceEx_UriSourceDark(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Resources.SvgImageSourceEx)instance).UriSourceDark = (global::System.Uri)Value;
        }
        private object get_85_SvgImageSourceEx_UriSourceLight(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Resources.SvgImageSourceEx)instance).UriSourceLight;
        }
        private void set_85_SvgImageSourceEx_UriSourceLight(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Resources.SvgImageSourceEx)instance).UriSourceLight = (global::System.Uri)Value;
        }
        private object get_86_SvgImageSourceEx_ActualTheme(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Resources.SvgImageSourceEx)instance).ActualTheme;
        }
        private void set_86_SvgImageSourceEx_ActualTheme(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Resources.SvgImageSourceEx)instance).ActualTheme = (global::Microsoft.UI.Xaml.ElementTheme)Value;
        }
        private object get_87_TeachingTip_Title(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).Title;
        }
        private void set_87_TeachingTip_Title(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).Title = (global::System.String)Value;
        }
        private object get_88_TeachingTip_Subtitle(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).Subtitle;
        }
        private void set_88_TeachingTip_Subtitle(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).Subtitle = (global::System.String)Value;
        }
        private object get_89_TeachingTip_ActionButtonCommand(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).ActionButtonCommand;
        }
        private void set_89_TeachingTip_ActionButtonCommand(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).ActionButtonCommand = (global::System.Windows.Input.ICommand)Value;
        }
        private object get_90_TeachingTip_ActionButtonCommandParameter(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).ActionButtonCommandParameter;
        }
        private void set_90_TeachingTip_ActionButtonCommandParameter(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).ActionButtonCommandParameter = Value;
        }
        private object get_91_TeachingTip_ActionButtonContent(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).ActionButtonContent;
        }
        private void set_91_TeachingTip_ActionButtonContent(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).ActionButtonContent = Value;
        }
        private object get_92_TeachingTip_ActionButtonStyle(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).ActionButtonStyle;
        }
        private void set_92_TeachingTip_ActionButtonStyle(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).ActionButtonStyle = (global::Microsoft.UI.Xaml.Style)Value;
        }
        private object get_93_TeachingTip_CloseButtonCommand(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).CloseButtonCommand;
        }
        private void set_93_TeachingTip_CloseButtonCommand(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).CloseButtonCommand = (global::System.Windows.Input.ICommand)Value;
        }
        private object get_94_TeachingTip_CloseButtonCommandParameter(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).CloseButtonCommandParameter;
        }
        private void set_94_TeachingTip_CloseButtonCommandParameter(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).CloseButtonCommandParameter = Value;
        }
        private object get_95_TeachingTip_CloseButtonContent(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).CloseButtonContent;
        }
        private void set_95_TeachingTip_CloseButtonContent(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).CloseButtonContent = Value;
        }
        private object get_96_TeachingTip_CloseButtonStyle(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).CloseButtonStyle;
        }
        private void set_96_TeachingTip_CloseButtonStyle(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).CloseButtonStyle = (global::Microsoft.UI.Xaml.Style)Value;
        }
        private object get_97_TeachingTip_HeroContent(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).HeroContent;
        }
        private void set_97_TeachingTip_HeroContent(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).HeroContent = (global::Microsoft.UI.Xaml.UIElement)Value;
        }
        private object get_98_TeachingTip_HeroContentPlacement(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).HeroContentPlacement;
        }
        private void set_98_TeachingTip_HeroContentPlacement(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).HeroContentPlacement = (global::Microsoft.UI.Xaml.Controls.TeachingTipHeroContentPlacementMode)Value;
        }
        private object get_99_TeachingTip_IconSource(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).IconSource;
        }
        private void set_99_TeachingTip_IconSource(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).IconSource = (global::Microsoft.UI.Xaml.Controls.IconSource)Value;
        }
        private object get_100_TeachingTip_IsLightDismissEnabled(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).IsLightDismissEnabled;
        }
        private void set_100_TeachingTip_IsLightDismissEnabled(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).IsLightDismissEnabled = (global::System.Boolean)Value;
        }
        private object get_101_TeachingTip_IsOpen(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).IsOpen;
        }
        private void set_101_TeachingTip_IsOpen(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).IsOpen = (global::System.Boolean)Value;
        }
        private object get_102_TeachingTip_PlacementMargin(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).PlacementMargin;
        }
        private void set_102_TeachingTip_PlacementMargin(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).PlacementMargin = (global::Microsoft.UI.Xaml.Thickness)Value;
        }
        private object get_103_TeachingTip_PreferredPlacement(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).PreferredPlacement;
        }
        private void set_103_TeachingTip_PreferredPlacement(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).PreferredPlacement = (global::Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode)Value;
        }
        private object get_104_TeachingTip_ShouldConstrainToRootBounds(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).ShouldConstrainToRootBounds;
        }
        private void set_104_TeachingTip_ShouldConstrainToRootBounds(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).ShouldConstrainToRootBounds = (global::System.Boolean)Value;
        }
        private object get_105_TeachingTip_TailVisibility(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).TailVisibility;
        }
        private void set_105_TeachingTip_TailVisibility(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).TailVisibility = (global::Microsoft.UI.Xaml.Controls.TeachingTipTailVisibility)Value;
        }
        private object get_106_TeachingTip_Target(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).Target;
        }
        private void set_106_TeachingTip_Target(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).Target = (global::Microsoft.UI.Xaml.FrameworkElement)Value;
        }
        private object get_107_TeachingTip_TemplateSettings(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).TemplateSettings;
        }
        private object get_108_ChatControlsControl_ViewModel(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Content.Chat.ChatControlsControl)instance).ViewModel;
        }
        private void set_108_ChatControlsControl_ViewModel(object instance, object Value)
        {
            ((global::Obvoto.Prompter.Views.Content.Chat.ChatControlsControl)instance).ViewModel = (global::Obvoto.Prompter.ViewModels.Content.Chat.ChatControlsViewModel)Value;
        }
        private object get_109_ItemsRepeater_ItemTemplate(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemTemplate;
        }
        private void set_109_ItemsRepeater_ItemTemplate(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemTemplate = Value;
        }
        private object get_110_ItemsRepeater_ItemsSource(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemsSource;
        }
        private void set_110_ItemsRepeater_ItemsSource(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemsSource = Value;
        }
        private object get_111_ItemsRepeater_Layout(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).Layout;
        }
        private void set_111_ItemsRepeater_Layout(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).Layout = (global::Microsoft.UI.Xaml.Controls.Layout)Value;
        }
        private object get_112_ItemsRepeater_Background(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).Background;
        }
        private void set_112_ItemsRepeater_Background(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).Background = (global::Microsoft.UI.Xaml.Media.Brush)Value;
        }
        private object get_113_ItemsRepeater_HorizontalCacheLength(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).HorizontalCacheLength;
        }
        private void set_113_ItemsRepeater_HorizontalCacheLength(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).HorizontalCacheLength = (global::System.Double)Value;
        }
        private object get_114_ItemsRepeater_ItemTransitionProvider(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemTransitionProvider;
        }
        private void set_114_ItemsRepeater_ItemTransitionProvider(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemTransitionProvider = (global::Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider)Value;
        }
        private object get_115_ItemsRepeater_ItemsSourceView(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemsSourceView;
        }
        private object get_116_ItemsRepeater_VerticalCacheLength(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).VerticalCacheLength;
        }
        private void set_116_ItemsRepeater_VerticalCacheLength(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).VerticalCacheLength = (global::System.Double)Value;
        }
        private object get_117_MenuFlyoutEx_ItemsSource(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.MenuFlyoutEx)instance).ItemsSource;
        }
        private void set_117_MenuFlyoutEx_ItemsSource(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.MenuFlyoutEx)instance).ItemsSource = (global::System.Collections.IEnumerable)Value;
        }
        private object get_118_StackLayout_Orientation(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.StackLayout)instance).Orientation;
        }
        private void set_118_StackLayout_Orientation(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.StackLayout)instance).Orientation = (global::Microsoft.UI.Xaml.Controls.Orientation)Value;
        }
        private object get_119_StackLayout_Spacing(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.StackLayout)instance).Spacing;
        }
        private void set_119_StackLayout_Spacing(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.StackLayout)instance).Spacing = (global::System.Double)Value;
        }
        private object get_120_Layout_IndexBasedLayoutOrientation(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.Layout)instance).IndexBasedLayoutOrientation;
        }
        private object get_121_ChatChannelCard_Connection(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Content.Chat.Status.ChatChannelCard)instance).Connection;
        }
        private void set_121_ChatChannelCard_Connection(object instance, object Value)
        {
            ((global::Obvoto.Prompter.Views.Content.Chat.Status.ChatChannelCard)instance).Connection = (global::Obvoto.Prompter.ViewModels.Content.Chat.ChatConnectionViewModel)Value;
        }
        private object get_122_ChatChannelCard_RemoveChatCommand(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Content.Chat.Status.ChatChannelCard)instance).RemoveChatCommand;
        }
        private void set_122_ChatChannelCard_RemoveChatCommand(object instance, object Value)
        {
            ((global::Obvoto.Prompter.Views.Content.Chat.Status.ChatChannelCard)instance).RemoveChatCommand = (global::System.Windows.Input.ICommand)Value;
        }
        private object get_123_ChatSignInButtons_ViewModel(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Content.Chat.ChatSignInButtons)instance).ViewModel;
        }
        private void set_123_ChatSignInButtons_ViewModel(object instance, object Value)
        {
            ((global::Obvoto.Prompter.Views.Content.Chat.ChatSignInButtons)instance).ViewModel = (global::Obvoto.Prompter.ViewModels.Content.Chat.ChatSettingsViewModel)Value;
        }
        private object get_124_ChatPlatformLogo_Platform(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Content.Chat.ChatPlatformLogo)instance).Platform;
        }
        private void set_124_ChatPlatformLogo_Platform(object instance, object Value)
        {
            ((global::Obvoto.Prompter.Views.Content.Chat.ChatPlatformLogo)instance).Platform = (global::Obvoto.Prompter.Datatypes.Enums.ChatPlatform)Value;
        }
        private object get_125_ResourcesServices_MergedResourceSource(object instance)
        {
            return global::Obvoto.BaseClasses.WinUI.Ui.Resources.ResourcesServices.GetMergedResourceSource((global::Microsoft.UI.Xaml.DependencyObject)instance);
        }
        private void set_125_ResourcesServices_MergedResourceSource(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Resources.ResourcesServices.SetMergedResourceSource((global::Microsoft.UI.Xaml.DependencyObject)instance, (global::System.Uri)Value);
        }
        private object get_126_ResourcesServices_Resources(object instance)
        {
            return global::Obvoto.BaseClasses.WinUI.Ui.Resources.ResourcesServices.GetResources((global::Microsoft.UI.Xaml.DependencyObject)instance);
        }
        private void set_126_ResourcesServices_Resources(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Resources.ResourcesServices.SetResources((global::Microsoft.UI.Xaml.DependencyObject)instance, (global::Microsoft.UI.Xaml.ResourceDictionary)Value);
        }
        private object get_127_LiveStatusControl_LiveStatusContent(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Content.Chat.Status.LiveStatusControl)instance).LiveStatusContent;
        }
        private void set_127_LiveStatusControl_LiveStatusContent(object instance, object Value)
        {
            ((global::Obvoto.Prompter.Views.Content.Chat.Status.LiveStatusControl)instance).LiveStatusContent = (global::Microsoft.UI.Xaml.FrameworkElement)Value;
        }
        private object get_128_LiveStatusControl_ViewCount(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Content.Chat.Status.LiveStatusControl)instance).ViewCount;
        }
        private void set_128_LiveStatusControl_ViewCount(object instance, object Value)
        {
            ((global::Obvoto.Prompter.Views.Content.Chat.Status.LiveStatusControl)instance).ViewCount = (global::System.Int32)Value;
        }
        private object get_129_LiveStatusControl_Title(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Content.Chat.Status.LiveStatusControl)instance).Title;
        }
        private void set_129_LiveStatusControl_Title(object instance, object Value)
        {
            ((global::Obvoto.Prompter.Views.Content.Chat.Status.LiveStatusControl)instance).Title = (global::System.String)Value;
        }
        private object get_130_SegmentedEx_IconConverter(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx)instance).IconConverter;
        }
        private void set_130_SegmentedEx_IconConverter(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx)instance).IconConverter = (global::Microsoft.UI.Xaml.Data.IValueConverter)Value;
        }
        private object get_131_SegmentedEx_TooltipConverter(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx)instance).TooltipConverter;
        }
        private void set_131_SegmentedEx_TooltipConverter(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx)instance).TooltipConverter = (global::Microsoft.UI.Xaml.Data.IValueConverter)Value;
        }
        private object get_132_SegmentedEx_TooltipPath(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx)instance).TooltipPath;
        }
        private void set_132_SegmentedEx_TooltipPath(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx)instance).TooltipPath = (global::System.String)Value;
        }
        private object get_133_SegmentedEx_AutomationNameConverter(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx)instance).AutomationNameConverter;
        }
        private void set_133_SegmentedEx_AutomationNameConverter(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx)instance).AutomationNameConverter = (global::Microsoft.UI.Xaml.Data.IValueConverter)Value;
        }
        private object get_134_SegmentedEx_AutomationNamePath(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx)instance).AutomationNamePath;
        }
        private void set_134_SegmentedEx_AutomationNamePath(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx)instance).AutomationNamePath = (global::System.String)Value;
        }
        private object get_135_SegmentedEx_AutomationIdMemberPath(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx)instance).AutomationIdMemberPath;
        }
        private void set_135_SegmentedEx_AutomationIdMemberPath(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx)instance).AutomationIdMemberPath = (global::System.String)Value;
        }
        private object get_136_SegmentedEx_AutomationIdPrefix(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx)instance).AutomationIdPrefix;
        }
        private void set_136_SegmentedEx_AutomationIdPrefix(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx)instance).AutomationIdPrefix = (global::System.String)Value;
        }
        private object get_137_SegmentedEx_IsIconOnly(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx)instance).IsIconOnly;
        }
        private void set_137_SegmentedEx_IsIconOnly(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx)instance).IsIconOnly = (global::System.Boolean)Value;
        }
        private object get_138_SegmentedEx_ForceSingleSelection(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx)instance).ForceSingleSelection;
        }
        private void set_138_SegmentedEx_ForceSingleSelection(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx)instance).ForceSingleSelection = (global::System.Boolean)Value;
        }
        private object get_139_SegmentedEx_ItemEnabledMemberPath(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx)instance).ItemEnabledMemberPath;
        }
        private void set_139_SegmentedEx_ItemEnabledMemberPath(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx)instance).ItemEnabledMemberPath = (global::System.String)Value;
        }
        private object get_140_ContentModeSelector_ItemsSource(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Content.ContentModeSelector)instance).ItemsSource;
        }
        private void set_140_ContentModeSelector_ItemsSource(object instance, object Value)
        {
            ((global::Obvoto.Prompter.Views.Content.ContentModeSelector)instance).ItemsSource = (global::System.Collections.Generic.IList<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Prompter.Datatypes.Devices.PrompterContentMode>>)Value;
        }
        private object get_141_EnumViewModel_Value(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Prompter.Datatypes.Devices.PrompterContentMode>)instance).Value;
        }
        private void set_141_EnumViewModel_Value(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Prompter.Datatypes.Devices.PrompterContentMode>)instance).Value = (global::Obvoto.Prompter.Datatypes.Devices.PrompterContentMode)Value;
        }
        private object get_142_ContentModeSelector_SelectedContentMode(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Content.ContentModeSelector)instance).SelectedContentMode;
        }
        private void set_142_ContentModeSelector_SelectedContentMode(object instance, object Value)
        {
            ((global::Obvoto.Prompter.Views.Content.ContentModeSelector)instance).SelectedContentMode = (global::Obvoto.Prompter.Datatypes.Devices.PrompterContentMode)Value;
        }
        private object get_143_ContentModeSelector_SelectorStyle(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Content.ContentModeSelector)instance).SelectorStyle;
        }
        private void set_143_ContentModeSelector_SelectorStyle(object instance, object Value)
        {
            ((global::Obvoto.Prompter.Views.Content.ContentModeSelector)instance).SelectorStyle = (global::Microsoft.UI.Xaml.Style)Value;
        }
        private object get_144_DisplayControl_ViewModel(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Content.Display.DisplayControl)instance).ViewModel;
        }
        private void set_144_DisplayControl_ViewModel(object instance, object Value)
        {
            ((global::Obvoto.Prompter.Views.Content.Display.DisplayControl)instance).ViewModel = (global::Obvoto.Prompter.ViewModels.Content.Display.DisplaySettingsViewModel)Value;
        }
        private object get_145_WindowBase_ThemeManager(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.WindowBase)instance).ThemeManager;
        }
        private object get_146_WindowBase_MinSize(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.WindowBase)instance).MinSize;
        }
        private void set_146_WindowBase_MinSize(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.WindowBase)instance).MinSize = (global::System.Nullable<global::Windows.Graphics.SizeInt32>)Value;
        }
        private object get_147_WindowBase_MaxSize(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.WindowBase)instance).MaxSize;
        }
        private void set_147_WindowBase_MaxSize(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.WindowBase)instance).MaxSize = (global::System.Nullable<global::Windows.Graphics.SizeInt32>)Value;
        }
        private object get_148_WindowBase_Icon(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.WindowBase)instance).Icon;
        }
        private void set_148_WindowBase_Icon(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.WindowBase)instance).Icon = (global::System.String)Value;
        }
        private object get_149_WindowBase_IsCloseButtonEnabled(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.WindowBase)instance).IsCloseButtonEnabled;
        }
        private void set_149_WindowBase_IsCloseButtonEnabled(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.WindowBase)instance).IsCloseButtonEnabled = (global::System.Boolean)Value;
        }
        private object get_150_WindowBase_CanDoubleClickToMaximize(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.WindowBase)instance).CanDoubleClickToMaximize;
        }
        private void set_150_WindowBase_CanDoubleClickToMaximize(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.WindowBase)instance).CanDoubleClickToMaximize = (global::System.Boolean)Value;
        }
        private object get_151_WindowBase_DpiScale(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.WindowBase)instance).DpiScale;
        }
        private object get_152_WindowBase_Hwnd(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.WindowBase)instance).Hwnd;
        }
        private object get_153_WindowBase_XamlRoot(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.WindowBase)instance).XamlRoot;
        }
        private object get_154_WindowBase_PresenterKind(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.WindowBase)instance).PresenterKind;
        }
        private object get_155_PrompterWindowTitleBar_InteractiveTitleBarElements(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Content.Prompter.PrompterWindowTitleBar)instance).InteractiveTitleBarElements;
        }
        private object get_156_UniformGridLayout_ItemsStretch(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).ItemsStretch;
        }
        private void set_156_UniformGridLayout_ItemsStretch(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).ItemsStretch = (global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch)Value;
        }
        private object get_157_UniformGridLayout_MaximumRowsOrColumns(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MaximumRowsOrColumns;
        }
    }
}
