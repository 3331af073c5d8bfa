#pragma warning disable 1591

namespace Obvoto.BaseClasses.WinUI.Obvoto_BaseClasses_WinUI_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private void set_236_SegmentedCornerRadiusConverter_MiddleItemCornerRadius(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.SegmentedCornerRadiusConverter)instance).MiddleItemCornerRadius = (global::Microsoft.UI.Xaml.CornerRadius)Value;
        }
        private global::System.Object  get_237_SegmentedCornerRadiusConverter_RightItemCornerRadius(global::System.Object instance)
        {
            return (global::System.Object)((global::Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.SegmentedCornerRadiusConverter)instance).RightItemCornerRadius;
        }
        private void set_237_SegmentedCornerRadiusConverter_RightItemCornerRadius(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.SegmentedCornerRadiusConverter)instance).RightItemCornerRadius = (global::Microsoft.UI.Xaml.CornerRadius)Value;
        }
        private global::System.Object  get_238_SegmentedCornerRadiusConverter_SingleItemCornerRadius(global::System.Object instance)
        {
            return (global::System.Object)((global::Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.SegmentedCornerRadiusConverter)instance).SingleItemCornerRadius;
        }
        private void set_238_SegmentedCornerRadiusConverter_SingleItemCornerRadius(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.SegmentedCornerRadiusConverter)instance).SingleItemCornerRadius = (global::Microsoft.UI.Xaml.CornerRadius)Value;
        }
        private global::System.Object  get_239_SegmentedItem_Icon(global::System.Object instance)
        {
            return (global::System.Object)((global::CommunityToolkit.WinUI.Controls.SegmentedItem)instance).Icon;
        }
        private void set_239_SegmentedItem_Icon(global::System.Object instance, global::System.Object Value)
        {
            (  (global::CommunityToolkit.WinUI.Controls.SegmentedItem)instance).Icon = (global::Microsoft.UI.Xaml.Controls.IconElement)Value;
        }
        private global::System.Object  get_240_ControlStyleFixer_SegmentedItemIconSize(global::System.Object instance)
        {
            return (global::System.Object)Obvoto.BaseClasses.WinUI.Ui.Resources.ControlStyleFixer.GetSegmentedItemIconSize((global::Microsoft.UI.Xaml.DependencyObject)instance);
        }
        private void set_240_ControlStyleFixer_SegmentedItemIconSize(global::System.Object instance, global::System.Object Value)
        {
            Obvoto.BaseClasses.WinUI.Ui.Resources.ControlStyleFixer.SetSegmentedItemIconSize((global::Microsoft.UI.Xaml.DependencyObject)instance, (double) Value);
        }
        private global::System.Object  get_241_CornerRadiusResource_Value(global::System.Object instance)
        {
            return (global::System.Object)((global::Obvoto.BaseClasses.WinUI.Ui.Resources.CornerRadiusResource)instance).Value;
        }
        private void set_241_CornerRadiusResource_Value(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Obvoto.BaseClasses.WinUI.Ui.Resources.CornerRadiusResource)instance).Value = (global::System.Double)Value;
        }
        private global::System.Object  get_242_CornerRadiusResource_DefaultValue(global::System.Object instance)
        {
            return (global::System.Object)((global::Obvoto.BaseClasses.WinUI.Ui.Resources.CornerRadiusResource)instance).DefaultValue;
        }
        private void set_242_CornerRadiusResource_DefaultValue(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Obvoto.BaseClasses.WinUI.Ui.Resources.CornerRadiusResource)instance).DefaultValue = (global::System.Double)Value;
        }
        private global::System.Object  get_243_CornerRadiusResource_TopLeft(global::System.Object instance)
        {
            return (global::System.Object)((global::Obvoto.BaseClasses.WinUI.Ui.Resources.CornerRadiusResource)instance).TopLeft;
        }
        private void set_243_CornerRadiusResource_TopLeft(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Obvoto.BaseClasses.WinUI.Ui.Resources.CornerRadiusResource)instance).TopLeft = (global::System.Boolean)Value;
        }
        private global::System.Object  get_244_CornerRadiusResource_TopRight(global::System.Object instance)
        {
            return (global::System.Object)((global::Obvoto.BaseClasses.WinUI.Ui.Resources.CornerRadiusResource)instance).TopRight;
        }
        private void set_244_CornerRadiusResource_TopRight(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Obvoto.BaseClasses.WinUI.Ui.Resources.CornerRadiusResource)instance).TopRight = (global::System.Boolean)Value;
        }
        private global::System.Object  get_245_CornerRadiusResource_BottomRight(global::System.Object instance)
        {
            return (global::System.Object)((global::Obvoto.BaseClasses.WinUI.Ui.Resources.CornerRadiusResource)instance).BottomRight;
        }
        private void set_245_CornerRadiusResource_BottomRight(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Obvoto.BaseClasses.WinUI.Ui.Resources.CornerRadiusResource)instance).BottomRight = (global::System.Boolean)Value;
        }
        private global::System.Object  get_246_CornerRadiusResource_BottomLeft(global::System.Object instance)
        {
            return (global::System.Object)((global::Obvoto.BaseClasses.WinUI.Ui.Resources.CornerRadiusResource)instance).BottomLeft;
        }
        private void set_246_CornerRadiusResource_BottomLeft(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Obvoto.BaseClasses.WinUI.Ui.Resources.CornerRadiusResource)instance).BottomLeft = (global::System.Boolean)Value;
        }
        private global::System.Object  get_247_ComboBoxEx_ItemAutomationIdGenerator(global::System.Object instance)
        {
            return (global::System.Object)((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx)instance).ItemAutomationIdGenerator;
        }
        private void set_247_ComboBoxEx_ItemAutomationIdGenerator(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx)instance).ItemAutomationIdGenerator = (global::System.Func<global::Microsoft.UI.Xaml.Controls.ComboBoxItem, global::System.String>)Value;
        }
        private global::System.Object  get_248_ComboBoxEx_ItemEnabledMemberPath(global::System.Object instance)
        {
            return (global::System.Object)((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx)instance).ItemEnabledMemberPath;
        }
        private void set_248_ComboBoxEx_ItemEnabledMemberPath(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx)instance).ItemEnabledMemberPath = (global::System.String)Value;
        }
        private global::System.Object  get_249_ComboBoxEx_ItemMaxWidth(global::System.Object instance)
        {
            return (global::System.Object)((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx)instance).ItemMaxWidth;
        }
        private void set_249_ComboBoxEx_ItemMaxWidth(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx)instance).ItemMaxWidth = (global::System.Double)Value;
        }
        private global::System.Object  get_250_WebView2_Source(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.WebView2)instance).Source;
        }
        private void set_250_WebView2_Source(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.WebView2)instance).Source = (global::System.Uri)Value;
        }
        private global::System.Object  get_251_WebView2_CanGoBack(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.WebView2)instance).CanGoBack;
        }
        private void set_251_WebView2_CanGoBack(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.WebView2)instance).CanGoBack = (global::System.Boolean)Value;
        }
        private global::System.Object  get_252_WebView2_CanGoForward(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.WebView2)instance).CanGoForward;
        }
        private void set_252_WebView2_CanGoForward(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.WebView2)instance).CanGoForward = (global::System.Boolean)Value;
        }
        private global::System.Object  get_253_WebView2_CoreWebView2(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.WebView2)instance).CoreWebView2;
        }
        private global::System.Object  get_254_WebView2_DefaultBackgroundColor(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.WebView2)instance).DefaultBackgroundColor;
        }
        private void set_254_WebView2_DefaultBackgroundColor(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.WebView2)instance).DefaultBackgroundColor = (global::Windows.UI.Color)Value;
        }
        private global::System.Object  get_255_InfoBar_Content(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Content;
        }
        private void set_255_InfoBar_Content(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Content = Value;
        }
        private global::System.Object  get_256_InfoBar_Title(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Title;
        }
        private void set_256_InfoBar_Title(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Title = (global::System.String)Value;
        }
        private global::System.Object  get_257_InfoBar_IsClosable(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsClosable;
        }
        private void set_257_InfoBar_IsClosable(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsClosable = (global::System.Boolean)Value;
        }
        private global::System.Object  get_258_InfoBar_IsOpen(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsOpen;
        }
        private void set_258_InfoBar_IsOpen(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsOpen = (global::System.Boolean)Value;
        }
        private global::System.Object  get_259_InfoBar_Message(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Message;
        }
        private void set_259_InfoBar_Message(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Message = (global::System.String)Value;
        }
        private global::System.Object  get_260_InfoBar_ActionButton(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).ActionButton;
        }
        private void set_260_InfoBar_ActionButton(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.InfoBar)instance).ActionButton = (global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)Value;
        }
        private global::System.Object  get_261_InfoBar_CloseButtonCommand(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonCommand;
        }
        private void set_261_InfoBar_CloseButtonCommand(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonCommand = (global::System.Windows.Input.ICommand)Value;
        }
        private global::System.Object  get_262_InfoBar_CloseButtonCommandParameter(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonCommandParameter;
        }
        private void set_262_InfoBar_CloseButtonCommandParameter(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonCommandParameter = (global::System.Object)Value;
        }
        private global::System.Object  get_263_InfoBar_CloseButtonStyle(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonStyle;
        }
        private void set_263_InfoBar_CloseButtonStyle(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonStyle = (global::Microsoft.UI.Xaml.Style)Value;
        }
        private global::System.Object  get_264_InfoBar_ContentTemplate(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).ContentTemplate;
        }
        private void set_264_InfoBar_ContentTemplate(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.InfoBar)instance).ContentTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private global::System.Object  get_265_InfoBar_IconSource(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IconSource;
        }
        private void set_265_InfoBar_IconSource(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IconSource = (global::Microsoft.UI.Xaml.Controls.IconSource)Value;
        }
        private global::System.Object  get_266_InfoBar_IsIconVisible(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsIconVisible;
        }
        private void set_266_InfoBar_IsIconVisible(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsIconVisible = (global::System.Boolean)Value;
        }
        private global::System.Object  get_267_InfoBar_Severity(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Severity;
        }
        private void set_267_InfoBar_Severity(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Severity = (global::Microsoft.UI.Xaml.Controls.InfoBarSeverity)Value;
        }
        private global::System.Object  get_268_InfoBar_TemplateSettings(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).TemplateSettings;
        }
        private global::System.Object  get_269_ControlStyleFixer_IsInfoBarTextSelectionEnabled(global::System.Object instance)
        {
            return (global::System.Object)Obvoto.BaseClasses.WinUI.Ui.Resources.ControlStyleFixer.GetIsInfoBarTextSelectionEnabled((global::Microsoft.UI.Xaml.DependencyObject)instance);
        }
        private void set_269_ControlStyleFixer_IsInfoBarTextSelectionEnabled(global::System.Object instance, global::System.Object Value)
        {
            Obvoto.BaseClasses.WinUI.Ui.Resources.ControlStyleFixer.SetIsInfoBarTextSelectionEnabled((global::Microsoft.UI.Xaml.DependencyObject)instance, (bool) Value);
        }
        private global::System.Object  get_270_DriverUpdateControl_Device(global::System.Object instance)
        {
            return (global::System.Object)((global::Obvoto.BaseClasses.WinUI.Views.DriverUpdateControl)instance).Device;
        }
        private void set_270_DriverUpdateControl_Device(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Obvoto.BaseClasses.WinUI.Views.DriverUpdateControl)instance).Device = (global::Obvoto.BaseClasses.WinUI.ViewModels.DeviceViewModel)Value;
        }
        private global::System.Object  get_271_ComboBoxItemTemplateSelector_ItemTemplate(global::System.Object instance)
        {
            return (global::System.Object)((global::Obvoto.BaseClasses.WinUI.Ui.Templates.ComboBoxItemTemplateSelector)instance).ItemTemplate;
        }
        private void set_271_ComboBoxItemTemplateSelector_ItemTemplate(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Obvoto.BaseClasses.WinUI.Ui.Templates.ComboBoxItemTemplateSelector)instance).ItemTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private global::System.Object  get_272_ComboBoxItemTemplateSelector_SelectedItemContentTemplate(global::System.Object instance)
        {
            return (global::System.Object)((global::Obvoto.BaseClasses.WinUI.Ui.Templates.ComboBoxItemTemplateSelector)instance).SelectedItemContentTemplate;
        }
        private void set_272_ComboBoxItemTemplateSelector_SelectedItemContentTemplate(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Obvoto.BaseClasses.WinUI.Ui.Templates.ComboBoxItemTemplateSelector)instance).SelectedItemContentTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private global::System.Object  get_273_NavigationView_AlwaysShowHeader(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).AlwaysShowHeader;
        }
        private void set_273_NavigationView_AlwaysShowHeader(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.NavigationView)instance).AlwaysShowHeader = (global::System.Boolean)Value;
        }
        private global::System.Object  get_274_NavigationView_IsBackButtonVisible(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsBackButtonVisible;
        }
        private void set_274_NavigationView_IsBackButtonVisible(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsBackButtonVisible = (global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible)Value;
        }
        private global::System.Object  get_275_NavigationView_IsBackEnabled(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsBackEnabled;
        }
        private void set_275_NavigationView_IsBackEnabled(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsBackEnabled = (global::System.Boolean)Value;
        }
        private global::System.Object  get_276_NavigationView_IsPaneToggleButtonVisible(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsPaneToggleButtonVisible;
        }
        private void set_276_NavigationView_IsPaneToggleButtonVisible(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsPaneToggleButtonVisible = (global::System.Boolean)Value;
        }
        private global::System.Object  get_277_NavigationView_IsSettingsVisible(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsSettingsVisible;
        }
        private void set_277_NavigationView_IsSettingsVisible(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsSettingsVisible = (global::System.Boolean)Value;
        }
        private global::System.Object  get_278_NavigationView_OpenPaneLength(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).OpenPaneLength;
        }
        private void set_278_NavigationView_OpenPaneLength(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.NavigationView)instance).OpenPaneLength = (global::System.Double)Value;
        }
        private global::System.Object  get_279_NavigationView_PaneDisplayMode(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneDisplayMode;
        }
        private void set_279_NavigationView_PaneDisplayMode(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneDisplayMode = (global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode)Value;
        }
        private global::System.Object  get_280_NavigationView_AutoSuggestBox(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).AutoSuggestBox;
        }
        private void set_280_NavigationView_AutoSuggestBox(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.NavigationView)instance).AutoSuggestBox = (global::Microsoft.UI.Xaml.Controls.AutoSuggestBox)Value;
        }
        private global::System.Object  get_281_NavigationView_CompactModeThresholdWidth(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).CompactModeThresholdWidth;
        }
        private void set_281_NavigationView_CompactModeThresholdWidth(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.NavigationView)instance).CompactModeThresholdWidth = (global::System.Double)Value;
        }
        private global::System.Object  get_282_NavigationView_CompactPaneLength(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).CompactPaneLength;
        }
        private void set_282_NavigationView_CompactPaneLength(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.NavigationView)instance).CompactPaneLength = (global::System.Double)Value;
        }
        private global::System.Object  get_283_NavigationView_ContentOverlay(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).ContentOverlay;
        }
        private void set_283_NavigationView_ContentOverlay(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.NavigationView)instance).ContentOverlay = (global::Microsoft.UI.Xaml.UIElement)Value;
        }
        private global::System.Object  get_284_NavigationView_DisplayMode(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).DisplayMode;
        }
        private global::System.Object  get_285_NavigationView_ExpandedModeThresholdWidth(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).ExpandedModeThresholdWidth;
        }
        private void set_285_NavigationView_ExpandedModeThresholdWidth(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.NavigationView)instance).ExpandedModeThresholdWidth = (global::System.Double)Value;
        }
        private global::System.Object  get_286_NavigationView_FooterMenuItems(global::System.Object instance)
        {
            return (global::System.Collections.Generic.IList<global::System.Object>)((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).FooterMenuItems;
        }
        private global::System.Object  get_287_NavigationView_FooterMenuItemsSource(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).FooterMenuItemsSource;
        }
        private void set_287_NavigationView_FooterMenuItemsSource(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.NavigationView)instance).FooterMenuItemsSource = (global::System.Object)Value;
        }
        private global::System.Object  get_288_NavigationView_Header(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).Header;
        }
        private void set_288_NavigationView_Header(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.NavigationView)instance).Header = (global::System.Object)Value;
        }
        private global::System.Object  get_289_NavigationView_HeaderTemplate(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).HeaderTemplate;
        }
        private void set_289_NavigationView_HeaderTemplate(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.NavigationView)instance).HeaderTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private global::System.Object  get_290_NavigationView_IsPaneOpen(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsPaneOpen;
        }
        private void set_290_NavigationView_IsPaneOpen(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsPaneOpen = (global::System.Boolean)Value;
        }
        private global::System.Object  get_291_NavigationView_IsPaneVisible(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsPaneVisible;
        }
        private void set_291_NavigationView_IsPaneVisible(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsPaneVisible = (global::System.Boolean)Value;
        }
        private global::System.Object  get_292_NavigationView_IsTitleBarAutoPaddingEnabled(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsTitleBarAutoPaddingEnabled;
        }
        private void set_292_NavigationView_IsTitleBarAutoPaddingEnabled(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsTitleBarAutoPaddingEnabled = (global::System.Boolean)Value;
        }
        private global::System.Object  get_293_NavigationView_MenuItemContainerStyle(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemContainerStyle;
        }
        private void set_293_NavigationView_MenuItemContainerStyle(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemContainerStyle = (global::Microsoft.UI.Xaml.Style)Value;
        }
        private global::System.Object  get_294_NavigationView_MenuItemContainerStyleSelector(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemContainerStyleSelector;
        }
        private void set_294_NavigationView_MenuItemContainerStyleSelector(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemContainerStyleSelector = (global::Microsoft.UI.Xaml.Controls.StyleSelector)Value;
        }
        private global::System.Object  get_295_NavigationView_MenuItemTemplate(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemTemplate;
        }
        private void set_295_NavigationView_MenuItemTemplate(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private global::System.Object  get_296_NavigationView_MenuItemTemplateSelector(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemTemplateSelector;
        }
        private void set_296_NavigationView_MenuItemTemplateSelector(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemTemplateSelector = (global::Microsoft.UI.Xaml.Controls.DataTemplateSelector)Value;
        }
        private global::System.Object  get_297_NavigationView_MenuItems(global::System.Object instance)
        {
            return (global::System.Collections.Generic.IList<global::System.Object>)((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItems;
        }
        private global::System.Object  get_298_NavigationView_MenuItemsSource(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemsSource;
        }
        private void set_298_NavigationView_MenuItemsSource(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemsSource = (global::System.Object)Value;
        }
        private global::System.Object  get_299_NavigationView_OverflowLabelMode(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).OverflowLabelMode;
        }
        private void set_299_NavigationView_OverflowLabelMode(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.NavigationView)instance).OverflowLabelMode = (global::Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode)Value;
        }
        private global::System.Object  get_300_NavigationView_PaneCustomContent(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneCustomContent;
        }
        private void set_300_NavigationView_PaneCustomContent(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneCustomContent = (global::Microsoft.UI.Xaml.UIElement)Value;
        }
        private global::System.Object  get_301_NavigationView_PaneFooter(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneFooter;
        }
        private void set_301_NavigationView_PaneFooter(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneFooter = (global::Microsoft.UI.Xaml.UIElement)Value;
        }
        private global::System.Object  get_302_NavigationView_PaneHeader(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneHeader;
        }
        private void set_302_NavigationView_PaneHeader(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneHeader = (global::Microsoft.UI.Xaml.UIElement)Value;
        }
        private global::System.Object  get_303_NavigationView_PaneTitle(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneTitle;
        }
        private void set_303_NavigationView_PaneTitle(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneTitle = (global::System.String)Value;
        }
        private global::System.Object  get_304_NavigationView_PaneToggleButtonStyle(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneToggleButtonStyle;
        }
        private void set_304_NavigationView_PaneToggleButtonStyle(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneToggleButtonStyle = (global::Microsoft.UI.Xaml.Style)Value;
        }
        private global::System.Object  get_305_NavigationView_SelectedItem(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).SelectedItem;
        }
        private void set_305_NavigationView_SelectedItem(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.NavigationView)instance).SelectedItem = (global::System.Object)Value;
        }
        private global::System.Object  get_306_NavigationView_SelectionFollowsFocus(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).SelectionFollowsFocus;
        }
        private void set_306_NavigationView_SelectionFollowsFocus(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.NavigationView)instance).SelectionFollowsFocus = (global::Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus)Value;
        }
        private global::System.Object  get_307_NavigationView_SettingsItem(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).SettingsItem;
        }
        private global::System.Object  get_308_NavigationView_ShoulderNavigationEnabled(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).ShoulderNavigationEnabled;
        }
        private void set_308_NavigationView_ShoulderNavigationEnabled(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Microsoft.UI.Xaml.Controls.NavigationView)instance).ShoulderNavigationEnabled = (global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled)Value;
        }
        private global::System.Object  get_309_NavigationView_TemplateSettings(global::System.Object instance)
        {
            return (global::System.Object)((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).TemplateSettings;
        }
        private global::System.Object  get_310_SettingsView_AdditionalWindowsSettingsCreator(global::System.Object instance)
        {
            return (global::System.Object)((global::Obvoto.BaseClasses.WinUI.Views.SettingsView)instance).AdditionalWindowsSettingsCreator;
        }
        private void set_310_SettingsView_AdditionalWindowsSettingsCreator(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Obvoto.BaseClasses.WinUI.Views.SettingsView)instance).AdditionalWindowsSettingsCreator = (global::System.Func<global::Microsoft.UI.Xaml.UIElement>)Value;
        }
        private global::System.Object  get_311_SettingsView_ReopenInitializer(global::System.Object instance)
        {
            return (global::System.Object)((global::Obvoto.BaseClasses.WinUI.Views.SettingsView)instance).ReopenInitializer;
        }
        private void set_311_SettingsView_ReopenInitializer(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Obvoto.BaseClasses.WinUI.Views.SettingsView)instance).ReopenInitializer = (global::System.Action<global::Obvoto.BaseClasses.WinUI.Views.SettingsView>)Value;
        }
        private global::System.Object  get_312_SettingsView_SelectedView(global::System.Object instance)
        {
            return (global::System.Object)((global::Obvoto.BaseClasses.WinUI.Views.SettingsView)instance).SelectedView;
        }
        private void set_312_SettingsView_SelectedView(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Obvoto.BaseClasses.WinUI.Views.SettingsView)instance).SelectedView = (global::System.String)Value;
        }
        private global::System.Object  get_313_SettingsView_ViewModel(global::System.Object instance)
        {
            return (global::System.Object)((global::Obvoto.BaseClasses.WinUI.Views.SettingsView)instance).ViewModel;
        }
        private global::System.Object  get_314_SettingsView_GeneralSettingsViewModel(global::System.Object instance)
        {
            return (global::System.Object)((global::Obvoto.BaseClasses.WinUI.Views.SettingsView)instance).GeneralSettingsViewModel;
        }
        private global::System.Object  get_315_SettingsView_UpdateViewModel(global::System.Object instance)
        {
            return (global::System.Object)((global::Obvoto.BaseClasses.WinUI.Views.SettingsView)instance).UpdateViewModel;
        }
        private global::System.Object  get_316_SettingsView_PromoViewModel(global::System.Object instance)
        {
            return (global::System.Object)((global::Obvoto.BaseClasses.WinUI.Views.SettingsView)instance).PromoViewModel;
        }
        private global::System.Object  get_317_SettingsView_MaxHeightNavigationView(global::System.Object instance)
        {
            return (global::System.Object)((global::Obvoto.BaseClasses.WinUI.Views.SettingsView)instance).MaxHeightNavigationView;
        }
        private void set_317_SettingsView_MaxHeightNavigationView(global::System.Object instance, global::System.Object Value)
        {
            (  (global::Obvoto.BaseClasses.WinUI.Views.SettingsView)instance).MaxHeightNavigationView = (global::System.Double)Value;
        }
    }
}

#pragma warning restore 1591
