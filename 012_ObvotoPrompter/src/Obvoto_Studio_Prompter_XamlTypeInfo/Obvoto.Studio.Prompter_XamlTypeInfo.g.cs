namespace Obvoto.Prompter.Obvoto_Studio_Prompter_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private void set_237_DeviceInfoRow_IsValueEditable(object instance, object Value)
        {
            ((global::Obvoto.Studio.Ui.DeviceInfoRow)instance).IsValueEditable = (bool)Value;
        }
        private object get_238_DeviceInfoRow_ValueMaxLength(object instance)
        {
            return ((global::Obvoto.Studio.Ui.DeviceInfoRow)instance).ValueMaxLength;
        }
        private void set_238_DeviceInfoRow_ValueMaxLength(object instance, object Value)
        {
            ((global::Obvoto.Studio.Ui.DeviceInfoRow)instance).ValueMaxLength = (int)Value;
        }
        private object get_239_DeviceInfoRow_TitleAutomationId(object instance)
        {
            return ((global::Obvoto.Studio.Ui.DeviceInfoRow)instance).TitleAutomationId;
        }
        private void set_239_DeviceInfoRow_TitleAutomationId(object instance, object Value)
        {
            ((global::Obvoto.Studio.Ui.DeviceInfoRow)instance).TitleAutomationId = (string)Value;
        }
        private object get_240_DeviceInfoRow_ValueAutomationId(object instance)
        {
            return ((global::Obvoto.Studio.Ui.DeviceInfoRow)instance).ValueAutomationId;
        }
        private void set_240_DeviceInfoRow_ValueAutomationId(object instance, object Value)
        {
            ((global::Obvoto.Studio.Ui.DeviceInfoRow)instance).ValueAutomationId = (string)Value;
        }
        private object get_241_DeviceInfoRow_Value(object instance)
        {
            return ((global::Obvoto.Studio.Ui.DeviceInfoRow)instance).Value;
        }
        private void set_241_DeviceInfoRow_Value(object instance, object Value)
        {
            ((global::Obvoto.Studio.Ui.DeviceInfoRow)instance).Value = (string)Value;
        }
        private object get_242_InfoBar_Content(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Content;
        }
        private void set_242_InfoBar_Content(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Content = Value;
        }
        private object get_243_InfoBar_Title(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Title;
        }
        private void set_243_InfoBar_Title(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Title = (string)Value;
        }
        private object get_244_InfoBar_IsClosable(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsClosable;
        }
        private void set_244_InfoBar_IsClosable(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsClosable = (bool)Value;
        }
        private object get_245_InfoBar_IsOpen(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsOpen;
        }
        private void set_245_InfoBar_IsOpen(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsOpen = (bool)Value;
        }
        private object get_246_InfoBar_Message(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Message;
        }
        private void set_246_InfoBar_Message(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Message = (string)Value;
        }
        private object get_247_InfoBar_ActionButton(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).ActionButton;
        }
        private void set_247_InfoBar_ActionButton(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).ActionButton = (global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)Value;
        }
        private object get_248_InfoBar_CloseButtonCommand(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonCommand;
        }
        private void set_248_InfoBar_CloseButtonCommand(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonCommand = (global::System.Windows.Input.ICommand)Value;
        }
        private object get_249_InfoBar_CloseButtonCommandParameter(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonCommandParameter;
        }
        private void set_249_InfoBar_CloseButtonCommandParameter(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonCommandParameter = Value;
        }
        private object get_250_InfoBar_CloseButtonStyle(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonStyle;
        }
        private void set_250_InfoBar_CloseButtonStyle(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonStyle = (global::Microsoft.UI.Xaml.Style)Value;
        }
        private object get_251_InfoBar_ContentTemplate(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).ContentTemplate;
        }
        private void set_251_InfoBar_ContentTemplate(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).ContentTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_252_InfoBar_IconSource(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IconSource;
        }
        private void set_252_InfoBar_IconSource(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IconSource = (global::Microsoft.UI.Xaml.Controls.IconSource)Value;
        }
        private object get_253_InfoBar_IsIconVisible(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsIconVisible;
        }
        private void set_253_InfoBar_IsIconVisible(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsIconVisible = (bool)Value;
        }
        private object get_254_InfoBar_Severity(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Severity;
        }
        private void set_254_InfoBar_Severity(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Severity = (global::Microsoft.UI.Xaml.Controls.InfoBarSeverity)Value;
        }
        private object get_255_InfoBar_TemplateSettings(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).TemplateSettings;
        }
        private object get_256_ControlStyleFixer_IsInfoBarTextSelectionEnabled(object instance)
        {
            return global::Obvoto.BaseClasses.WinUI.Ui.Resources.ControlStyleFixer.GetIsInfoBarTextSelectionEnabled(
                       (global::Microsoft.UI.Xaml.DependencyObject)instance);
        }
        private void set_256_ControlStyleFixer_IsInfoBarTextSelectionEnabled(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Resources.ControlStyleFixer.SetIsInfoBarTextSelectionEnabled(
                (global::Microsoft.UI.Xaml.DependencyObject)instance , (bool)Value);
        }
        private object get_257_ControlStyleFixer_FixAppBarToggleButton(object instance)
        {
            return global::Obvoto.BaseClasses.WinUI.Ui.Resources.ControlStyleFixer.GetFixAppBarToggleButton(
                       (global::Microsoft.UI.Xaml.DependencyObject)instance);
        }
        private void set_257_ControlStyleFixer_FixAppBarToggleButton(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Resources.ControlStyleFixer.SetFixAppBarToggleButton(
                (global::Microsoft.UI.Xaml.DependencyObject)instance , (bool)Value);
        }
        private object get_258_ControlStyleFixer_FixContentDialogAccentColor(object instance)
        {
            return global::Obvoto.BaseClasses.WinUI.Ui.Resources.ControlStyleFixer.GetFixContentDialogAccentColor(
                       (global::Microsoft.UI.Xaml.DependencyObject)instance);
        }
        private void set_258_ControlStyleFixer_FixContentDialogAccentColor(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Resources.ControlStyleFixer.SetFixContentDialogAccentColor(
                (global::Microsoft.UI.Xaml.DependencyObject)instance , (bool)Value);
        }
        private object get_259_ControlStyleFixer_FixExpanderInitialExpanded(object instance)
        {
            return global::Obvoto.BaseClasses.WinUI.Ui.Resources.ControlStyleFixer.GetFixExpanderInitialExpanded(
                       (global::Microsoft.UI.Xaml.DependencyObject)instance);
        }
        private void set_259_ControlStyleFixer_FixExpanderInitialExpanded(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Resources.ControlStyleFixer.SetFixExpanderInitialExpanded(
                (global::Microsoft.UI.Xaml.DependencyObject)instance , (bool)Value);
        }
        private object get_260_ControlStyleFixer_SegmentedItemIconSize(object instance)
        {
            return global::Obvoto.BaseClasses.WinUI.Ui.Resources.ControlStyleFixer.GetSegmentedItemIconSize(
                       (global::Microsoft.UI.Xaml.DependencyObject)instance);
        }
        private void set_260_ControlStyleFixer_SegmentedItemIconSize(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Resources.ControlStyleFixer.SetSegmentedItemIconSize(
                (global::Microsoft.UI.Xaml.DependencyObject)instance , (double)Value);
        }
        private object get_261_PrompterInfoFlyoutControl_ViewModel(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Devices.PrompterInfoFlyoutControl)instance).ViewModel;
        }
        private void set_261_PrompterInfoFlyoutControl_ViewModel(object instance, object Value)
        {
            ((global::Obvoto.Prompter.Views.Devices.PrompterInfoFlyoutControl)instance).ViewModel = (global::Obvoto.Prompter.ViewModels.Devices.ObvotoPrompterViewModel)Value;
        }
        private object get_262_TextBlockExtensions_HtmlLinkCommand(object instance)
        {
            return global::Obvoto.BaseClasses.WinUI.Ui.Resources.TextBlockExtensions.GetHtmlLinkCommand(
                       (global::Microsoft.UI.Xaml.DependencyObject)instance);
        }
        private void set_262_TextBlockExtensions_HtmlLinkCommand(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Resources.TextBlockExtensions.SetHtmlLinkCommand(
                (global::Microsoft.UI.Xaml.DependencyObject)instance , (global::System.Windows.Input.ICommand)Value);
        }
        private object get_263_TextBlockExtensions_HtmlText(object instance)
        {
            return global::Obvoto.BaseClasses.WinUI.Ui.Resources.TextBlockExtensions.GetHtmlText(
                       (global::Microsoft.UI.Xaml.DependencyObject)instance);
        }
        private void set_263_TextBlockExtensions_HtmlText(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Resources.TextBlockExtensions.SetHtmlText(
                (global::Microsoft.UI.Xaml.DependencyObject)instance , (string)Value);
        }
        private object get_264_PrompterSetupOverlay_Image(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Devices.PrompterSetupOverlay)instance).Image;
        }
        private void set_264_PrompterSetupOverlay_Image(object instance, object Value)
        {
            ((global::Obvoto.Prompter.Views.Devices.PrompterSetupOverlay)instance).Image = (global::System.Uri)Value;
        }
        private object get_265_PrompterSetupOverlay_Title(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Devices.PrompterSetupOverlay)instance).Title;
        }
        private void set_265_PrompterSetupOverlay_Title(object instance, object Value)
        {
            ((global::Obvoto.Prompter.Views.Devices.PrompterSetupOverlay)instance).Title = (string)Value;
        }
        private object get_266_PrompterSetupOverlay_Description(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Devices.PrompterSetupOverlay)instance).Description;
        }
        private void set_266_PrompterSetupOverlay_Description(object instance, object Value)
        {
            ((global::Obvoto.Prompter.Views.Devices.PrompterSetupOverlay)instance).Description = (string)Value;
        }
        private object get_267_PrompterSetupOverlay_IsBusy(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Devices.PrompterSetupOverlay)instance).IsBusy;
        }
        private void set_267_PrompterSetupOverlay_IsBusy(object instance, object Value)
        {
            ((global::Obvoto.Prompter.Views.Devices.PrompterSetupOverlay)instance).IsBusy = (bool)Value;
        }
        private object get_268_PrompterSetupOverlay_Action(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Devices.PrompterSetupOverlay)instance).Action;
        }
        private void set_268_PrompterSetupOverlay_Action(object instance, object Value)
        {
            ((global::Obvoto.Prompter.Views.Devices.PrompterSetupOverlay)instance).Action = Value;
        }
        private object get_269_PrompterSetupOverlay_Note(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Devices.PrompterSetupOverlay)instance).Note;
        }
        private void set_269_PrompterSetupOverlay_Note(object instance, object Value)
        {
            ((global::Obvoto.Prompter.Views.Devices.PrompterSetupOverlay)instance).Note = (string)Value;
        }
        private object get_270_PrompterSetupOverlay_HelpText(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Devices.PrompterSetupOverlay)instance).HelpText;
        }
        private void set_270_PrompterSetupOverlay_HelpText(object instance, object Value)
        {
            ((global::Obvoto.Prompter.Views.Devices.PrompterSetupOverlay)instance).HelpText = (string)Value;
        }
        private object get_271_PrompterSetupOverlay_HelpLinkCommand(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Devices.PrompterSetupOverlay)instance).HelpLinkCommand;
        }
        private void set_271_PrompterSetupOverlay_HelpLinkCommand(object instance, object Value)
        {
            ((global::Obvoto.Prompter.Views.Devices.PrompterSetupOverlay)instance).HelpLinkCommand = (global::System.Windows.Input.ICommand)Value;
        }
        private object get_272_DeviceInfoButton_IsUpdateAvailable(object instance)
        {
            return ((global::Obvoto.Studio.Ui.DeviceInfoButton)instance).IsUpdateAvailable;
        }
        private void set_272_DeviceInfoButton_IsUpdateAvailable(object instance, object Value)
        {
            ((global::Obvoto.Studio.Ui.DeviceInfoButton)instance).IsUpdateAvailable = (bool)Value;
        }
        private object get_273_DeviceInfoButton_FlyoutContent(object instance)
        {
            return ((global::Obvoto.Studio.Ui.DeviceInfoButton)instance).FlyoutContent;
        }
        private void set_273_DeviceInfoButton_FlyoutContent(object instance, object Value)
        {
            ((global::Obvoto.Studio.Ui.DeviceInfoButton)instance).FlyoutContent = (global::Microsoft.UI.Xaml.UIElement)Value;
        }
        private object get_274_PrompterView_OpenSupportLinkCommand(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Devices.PrompterView)instance).OpenSupportLinkCommand;
        }
        private object get_275_PrompterView_OpenDisplaySettingsCommand(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Devices.PrompterView)instance).OpenDisplaySettingsCommand;
        }
        private object get_276_NotchPlacementSettingsControl_ViewModel(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Devices.VirtualPrompter.NotchPlacementSettingsControl)instance).ViewModel;
        }
        private void set_276_NotchPlacementSettingsControl_ViewModel(object instance, object Value)
        {
            ((global::Obvoto.Prompter.Views.Devices.VirtualPrompter.NotchPlacementSettingsControl)instance).ViewModel = (global::Obvoto.Prompter.ViewModels.Content.Display.NotchSettingsViewModel)Value;
        }
        private object get_277_VirtualPrompterInfoFlyoutControl_ViewModel(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Devices.VirtualPrompterInfoFlyoutControl)instance).ViewModel;
        }
        private void set_277_VirtualPrompterInfoFlyoutControl_ViewModel(object instance, object Value)
        {
            ((global::Obvoto.Prompter.Views.Devices.VirtualPrompterInfoFlyoutControl)instance).ViewModel = (global::Obvoto.Prompter.ViewModels.Devices.VirtualPrompterViewModel)Value;
        }
        private object get_278_VirtualPrompterPaywallControl_ViewModel(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Devices.VirtualPrompterPaywallControl)instance).ViewModel;
        }
        private void set_278_VirtualPrompterPaywallControl_ViewModel(object instance, object Value)
        {
            ((global::Obvoto.Prompter.Views.Devices.VirtualPrompterPaywallControl)instance).ViewModel = (global::Obvoto.Prompter.ViewModels.Devices.VirtualPrompterLicensingViewModel)Value;
        }
        private object get_279_ContentDialogEx_HeaderCloseButtonVisibility(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance).HeaderCloseButtonVisibility;
        }
        private void set_279_ContentDialogEx_HeaderCloseButtonVisibility(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance).HeaderCloseButtonVisibility = (global::Microsoft.UI.Xaml.Visibility)Value;
        }
        private object get_280_ContentDialogEx_RequestedWidth(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance).RequestedWidth;
        }
        private void set_280_ContentDialogEx_RequestedWidth(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance).RequestedWidth = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogExSize)Value;
        }
        private object get_281_ContentDialogEx_IsCloseButtonEnabled(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance).IsCloseButtonEnabled;
        }
        private void set_281_ContentDialogEx_IsCloseButtonEnabled(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance).IsCloseButtonEnabled = (bool)Value;
        }
        private object get_282_ContentDialogEx_HeaderIcon(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance).HeaderIcon;
        }
        private void set_282_ContentDialogEx_HeaderIcon(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance).HeaderIcon = (global::Obvoto.BaseClasses.WinUI.Ui.Resources.IconType)Value;
        }
        private object get_283_ContentDialogEx_RequestedMinHeight(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance).RequestedMinHeight;
        }
        private void set_283_ContentDialogEx_RequestedMinHeight(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance).RequestedMinHeight = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogExSize)Value;
        }
        private object get_284_ContentDialogEx_RequestedHeight(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance).RequestedHeight;
        }
        private void set_284_ContentDialogEx_RequestedHeight(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance).RequestedHeight = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogExSize)Value;
        }
        private object get_285_ContentDialogEx_IsFullScreen(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance).IsFullScreen;
        }
        private void set_285_ContentDialogEx_IsFullScreen(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance).IsFullScreen = (bool)Value;
        }
        private object get_286_ContentDialogEx_RequestedWindowHeight(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance).RequestedWindowHeight;
        }
        private void set_286_ContentDialogEx_RequestedWindowHeight(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance).RequestedWindowHeight = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogExSize)Value;
        }
        private object get_287_ContentDialogEx_InternalInvokeCloseButtonCommand(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance).InternalInvokeCloseButtonCommand;
        }
        private object get_288_ImportScriptsContentDialog_ViewModel(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Dialogs.ImportScriptsContentDialog)instance).ViewModel;
        }
        private object get_289_ImportScriptsContentDialog_LibraryService(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Dialogs.ImportScriptsContentDialog)instance).LibraryService;
        }
        private void set_289_ImportScriptsContentDialog_LibraryService(object instance, object Value)
        {
            ((global::Obvoto.Prompter.Views.Dialogs.ImportScriptsContentDialog)instance).LibraryService = (global::Obvoto.Prompter.Services.ScriptManagement.IPrompterScriptLibraryService)Value;
        }
        private object get_290_ImportScriptsContentDialog_InitialFilePaths(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Dialogs.ImportScriptsContentDialog)instance).InitialFilePaths;
        }
        private void set_290_ImportScriptsContentDialog_InitialFilePaths(object instance, object Value)
        {
            ((global::Obvoto.Prompter.Views.Dialogs.ImportScriptsContentDialog)instance).InitialFilePaths = (global::System.Collections.Generic.IReadOnlyList<global::System.String>)Value;
        }
        private object get_291_RenameScriptContentDialog_ScriptTitle(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Dialogs.RenameScriptContentDialog)instance).ScriptTitle;
        }
        private void set_291_RenameScriptContentDialog_ScriptTitle(object instance, object Value)
        {
            ((global::Obvoto.Prompter.Views.Dialogs.RenameScriptContentDialog)instance).ScriptTitle = (string)Value;
        }
        private object get_292_ScriptChangedExternallyContentDialog_ScriptName(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Dialogs.ScriptChangedExternallyContentDialog)instance).ScriptName;
        }
        private void set_292_ScriptChangedExternallyContentDialog_ScriptName(object instance, object Value)
        {
            ((global::Obvoto.Prompter.Views.Dialogs.ScriptChangedExternallyContentDialog)instance).ScriptName = (string)Value;
        }
        private object get_293_ScriptDeletedContentDialog_ScriptName(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Dialogs.ScriptDeletedContentDialog)instance).ScriptName;
        }
        private void set_293_ScriptDeletedContentDialog_ScriptName(object instance, object Value)
        {
            ((global::Obvoto.Prompter.Views.Dialogs.ScriptDeletedContentDialog)instance).ScriptName = (string)Value;
        }
        private object get_294_SignOutConfirmationDialog_DisplayName(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Dialogs.SignOutConfirmationDialog)instance).DisplayName;
        }
        private void set_294_SignOutConfirmationDialog_DisplayName(object instance, object Value)
        {
            ((global::Obvoto.Prompter.Views.Dialogs.SignOutConfirmationDialog)instance).DisplayName = (string)Value;
        }
        private object get_295_SignOutConfirmationDialog_PlatformName(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Dialogs.SignOutConfirmationDialog)instance).PlatformName;
        }
        private void set_295_SignOutConfirmationDialog_PlatformName(object instance, object Value)
        {
            ((global::Obvoto.Prompter.Views.Dialogs.SignOutConfirmationDialog)instance).PlatformName = (string)Value;
        }
        private object get_296_UnsavedChangesContentDialog_ScriptName(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Dialogs.UnsavedChangesContentDialog)instance).ScriptName;
        }
        private void set_296_UnsavedChangesContentDialog_ScriptName(object instance, object Value)
        {
            ((global::Obvoto.Prompter.Views.Dialogs.UnsavedChangesContentDialog)instance).ScriptName = (string)Value;
        }
        private object get_297_TabViewItem_Header(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TabViewItem)instance).Header;
        }
        private void set_297_TabViewItem_Header(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TabViewItem)instance).Header = Value;
        }
        private object get_298_TabViewItem_HeaderTemplate(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TabViewItem)instance).HeaderTemplate;
        }
        private void set_298_TabViewItem_HeaderTemplate(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TabViewItem)instance).HeaderTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_299_TabViewItem_IconSource(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TabViewItem)instance).IconSource;
        }
        private void set_299_TabViewItem_IconSource(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TabViewItem)instance).IconSource = (global::Microsoft.UI.Xaml.Controls.IconSource)Value;
        }
        private object get_300_TabViewItem_IsClosable(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TabViewItem)instance).IsClosable;
        }
        private void set_300_TabViewItem_IsClosable(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TabViewItem)instance).IsClosable = (bool)Value;
        }
        private object get_301_TabViewItem_TabViewTemplateSettings(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TabViewItem)instance).TabViewTemplateSettings;
        }
        private object get_302_DocumentView_DocumentViewModel(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Editor.DocumentView)instance).DocumentViewModel;
        }
        private void set_302_DocumentView_DocumentViewModel(object instance, object Value)
        {
            ((global::Obvoto.Prompter.Views.Editor.DocumentView)instance).DocumentViewModel = (global::Obvoto.Prompter.ViewModels.Editor.Documents.DocumentViewModel)Value;
        }
        private object get_303_DocumentView_OpenDocumentCommand(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Editor.DocumentView)instance).OpenDocumentCommand;
        }
        private void set_303_DocumentView_OpenDocumentCommand(object instance, object Value)
        {
            ((global::Obvoto.Prompter.Views.Editor.DocumentView)instance).OpenDocumentCommand = (global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand<global::System.String>)Value;
        }
        private object get_304_DocumentView_SaveDocumentCommand(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Editor.DocumentView)instance).SaveDocumentCommand;
        }
        private void set_304_DocumentView_SaveDocumentCommand(object instance, object Value)
        {
            ((global::Obvoto.Prompter.Views.Editor.DocumentView)instance).SaveDocumentCommand = (global::System.Windows.Input.ICommand)Value;
        }
        private object get_305_DocumentView_CloseDocumentCommand(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Editor.DocumentView)instance).CloseDocumentCommand;
        }
        private void set_305_DocumentView_CloseDocumentCommand(object instance, object Value)
        {
            ((global::Obvoto.Prompter.Views.Editor.DocumentView)instance).CloseDocumentCommand = (global::System.Windows.Input.ICommand)Value;
        }
        private object get_306_DocumentView_IsTabInlineRenaming(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Editor.DocumentView)instance).IsTabInlineRenaming;
        }
        private void set_306_DocumentView_IsTabInlineRenaming(object instance, object Value)
        {
            ((global::Obvoto.Prompter.Views.Editor.DocumentView)instance).IsTabInlineRenaming = (bool)Value;
        }
        private object get_307_DocumentView_TabInlineRenameText(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Editor.DocumentView)instance).TabInlineRenameText;
        }
        private void set_307_DocumentView_TabInlineRenameText(object instance, object Value)
        {
            ((global::Obvoto.Prompter.Views.Editor.DocumentView)instance).TabInlineRenameText = (string)Value;
        }
        private object get_308_EditorHomePage_ViewModel(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Editor.EditorHomePage)instance).ViewModel;
        }
        private void set_308_EditorHomePage_ViewModel(object instance, object Value)
        {
            ((global::Obvoto.Prompter.Views.Editor.EditorHomePage)instance).ViewModel = (global::Obvoto.Prompter.ViewModels.Editor.EditorViewModel)Value;
        }
        private object get_309_EditorHomePage_FavoriteColumnWidth(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Editor.EditorHomePage)instance).FavoriteColumnWidth;
        }
        private object get_310_EditorHomePage_NameColumnWidth(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Editor.EditorHomePage)instance).NameColumnWidth;
        }
        private object get_311_EditorHomePage_DateCreatedColumnWidth(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Editor.EditorHomePage)instance).DateCreatedColumnWidth;
        }
        private object get_312_EditorHomePage_LastModifiedColumnWidth(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Editor.EditorHomePage)instance).LastModifiedColumnWidth;
        }
        private object get_313_EditorHomePage_LocationColumnWidth(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Editor.EditorHomePage)instance).LocationColumnWidth;
        }
        private object get_314_EditorHomePage_TableMinWidth(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Editor.EditorHomePage)instance).TableMinWidth;
        }
        private object get_315_EditorHomePage_ActionsColumnWidth(object instance)
        {
            return ((global::Obvoto.Prompter.Views.Editor.EditorHomePage)instance).ActionsColumnWidth;
        }
        private object get_316_TabView_TabItems(object instance)
        {
            return (global::System.Collections.Generic.IList<object>)((global::Microsoft.UI.Xaml.Controls.TabView)instance).TabItems;
        }
        private object get_317_TabView_AddTabButtonCommand(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TabView)instance).AddTabButtonCommand;
        }
        private void set_317_TabView_AddTabButtonCommand(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TabView)instance).AddTabButtonCommand = (global::System.Windows.Input.ICommand)Value;
        }
        private object get_318_TabView_SelectedItem(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TabView)instance).SelectedItem;
        }
    }
}
