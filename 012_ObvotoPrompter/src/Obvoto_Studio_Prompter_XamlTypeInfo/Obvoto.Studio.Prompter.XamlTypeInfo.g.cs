#pragma warning disable 1591

namespace Obvoto.Prompter.Obvoto_Studio_Prompter_XamlTypeInfo
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class XamlTypeInfoProvider
    {
        private void set_157_UniformGridLayout_MinColumnSpacing(object instance, object Value){
            ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MinColumnSpacing = (global::System.Double)Value;
        }
        private object get_158_UniformGridLayout_MinRowSpacing(object instance){
            return ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MinRowSpacing;
        }
        private void set_158_UniformGridLayout_MinRowSpacing(object instance, object Value){
            ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MinRowSpacing = (global::System.Double)Value;
        }
        private object get_159_UniformGridLayout_Orientation(object instance){
            return ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).Orientation;
        }
        private void set_159_UniformGridLayout_Orientation(object instance, object Value){
            ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).Orientation = (global::Microsoft.UI.Xaml.Controls.Orientation)Value;
        }
        private object get_160_UniformGridLayout_ItemsJustification(object instance){
            return ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).ItemsJustification;
        }
        private void set_160_UniformGridLayout_ItemsJustification(object instance, object Value){
            ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).ItemsJustification = (global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification)Value;
        }
        private object get_161_UniformGridLayout_MinItemHeight(object instance){
            return ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MinItemHeight;
        }
        private void set_161_UniformGridLayout_MinItemHeight(object instance, object Value){
            ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MinItemHeight = (global::System.Double)Value;
        }
        private object get_162_UniformGridLayout_MinItemWidth(object instance){
            return ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MinItemWidth;
        }
        private void set_162_UniformGridLayout_MinItemWidth(object instance, object Value){
            ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MinItemWidth = (global::System.Double)Value;
        }
        private object get_163_OverlayPositionPicker_ViewModel(object instance){
            return ((global::Obvoto.Prompter.Views.Content.Script.OverlayPositionPicker)instance).ViewModel;
        }
        private void set_163_OverlayPositionPicker_ViewModel(object instance, object Value){
            ((global::Obvoto.Prompter.Views.Content.Script.OverlayPositionPicker)instance).ViewModel = (global::Obvoto.Prompter.ViewModels.Content.Script.OverlaysViewModel)Value;
        }
        private object get_164_PlaybackButtons_ViewModel(object instance){
            return ((global::Obvoto.Prompter.Views.Content.Script.PlaybackButtons)instance).ViewModel;
        }
        private void set_164_PlaybackButtons_ViewModel(object instance, object Value){
            ((global::Obvoto.Prompter.Views.Content.Script.PlaybackButtons)instance).ViewModel = (global::Obvoto.Prompter.ViewModels.Content.Script.ScriptModeViewModel)Value;
        }
        private object get_165_ScriptAppearanceControl_ViewModel(object instance){
            return ((global::Obvoto.Prompter.Views.Content.Script.ScriptAppearanceControl)instance).ViewModel;
        }
        private void set_165_ScriptAppearanceControl_ViewModel(object instance, object Value){
            ((global::Obvoto.Prompter.Views.Content.Script.ScriptAppearanceControl)instance).ViewModel = (global::Obvoto.Prompter.ViewModels.Content.Script.ScriptAppearanceViewModel)Value;
        }
        private object get_166_SegmentedItem_Icon(object instance){
            return ((global::CommunityToolkit.WinUI.Controls.SegmentedItem)instance).Icon;
        }
        private void set_166_SegmentedItem_Icon(object instance, object Value){
            ((global::CommunityToolkit.WinUI.Controls.SegmentedItem)instance).Icon = (global::Microsoft.UI.Xaml.Controls.IconElement)Value;
        }
        private object get_167_RadioMenuFlyoutItem_GroupName(object instance){
            return ((global::Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem)instance).GroupName;
        }
        private void set_167_RadioMenuFlyoutItem_GroupName(object instance, object Value){
            ((global::Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem)instance).GroupName = (global::System.String)Value;
        }
        private object get_168_RadioMenuFlyoutItem_IsChecked(object instance){
            return ((global::Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem)instance).IsChecked;
        }
        private void set_168_RadioMenuFlyoutItem_IsChecked(object instance, object Value){
            ((global::Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem)instance).IsChecked = (global::System.Boolean)Value;
        }
        private object get_169_RadioMenuFlyoutItem_AreCheckStatesEnabled(object instance){
            return global::Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem.GetAreCheckStatesEnabled((global::Microsoft.UI.Xaml.Controls.MenuFlyoutSubItem)instance);
        }
        private void set_169_RadioMenuFlyoutItem_AreCheckStatesEnabled(object instance, object Value){
            global::Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem.SetAreCheckStatesEnabled((global::Microsoft.UI.Xaml.Controls.MenuFlyoutSubItem)instance, (global::System.Boolean)Value);
        }
        private object get_170_ScriptControl_ViewModel(object instance){
            return ((global::Obvoto.Prompter.Views.Content.Script.ScriptControl)instance).ViewModel;
        }
        private void set_170_ScriptControl_ViewModel(object instance, object Value){
            ((global::Obvoto.Prompter.Views.Content.Script.ScriptControl)instance).ViewModel = (global::Obvoto.Prompter.ViewModels.Content.Script.ScriptSelectionViewModel)Value;
        }
        private object get_172_ScriptModeControlBar_ViewModel(object instance){
            return ((global::Obvoto.Prompter.Views.Content.Script.ScriptModeControlBar)instance).ViewModel;
        }
        private void set_172_ScriptModeControlBar_ViewModel(object instance, object Value){
            ((global::Obvoto.Prompter.Views.Content.Script.ScriptModeControlBar)instance).ViewModel = (global::Obvoto.Prompter.ViewModels.Content.Script.ScriptModeViewModel)Value;
        }
        private object get_174_ScriptSettingsControl_ViewModel(object instance){
            return ((global::Obvoto.Prompter.Views.Content.Script.ScriptSettingsControl)instance).ViewModel;
        }
        private void set_174_ScriptSettingsControl_ViewModel(object instance, object Value){
            ((global::Obvoto.Prompter.Views.Content.Script.ScriptSettingsControl)instance).ViewModel = (global::Obvoto.Prompter.ViewModels.Content.Script.ScriptModeViewModel)Value;
        }
        private object get_175_VoiceSyncErrorControl_ViewModel(object instance){
            return ((global::Obvoto.Prompter.Views.Content.Script.VoiceSync.VoiceSyncErrorControl)instance).ViewModel;
        }
        private void set_175_VoiceSyncErrorControl_ViewModel(object instance, object Value){
            ((global::Obvoto.Prompter.Views.Content.Script.VoiceSync.VoiceSyncErrorControl)instance).ViewModel = (global::Obvoto.Prompter.ViewModels.Content.Script.VoiceSync.SpeechModelViewModel)Value;
        }
        private object get_176_VoiceSyncPermissionControl_ViewModel(object instance){
            return ((global::Obvoto.Prompter.Views.Content.Script.VoiceSync.VoiceSyncPermissionControl)instance).ViewModel;
        }
        private void set_176_VoiceSyncPermissionControl_ViewModel(object instance, object Value){
            ((global::Obvoto.Prompter.Views.Content.Script.VoiceSync.VoiceSyncPermissionControl)instance).ViewModel = (global::Obvoto.Prompter.ViewModels.Content.Script.VoiceSync.VoiceSyncPermissionViewModel)Value;
        }
        private object get_177_ProgressRing_IsIndeterminate(object instance){
            return ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).IsIndeterminate;
        }
        private void set_177_ProgressRing_IsIndeterminate(object instance, object Value){
            ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).IsIndeterminate = (global::System.Boolean)Value;
        }
        private object get_178_ProgressRing_Maximum(object instance){
            return ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Maximum;
        }
        private void set_178_ProgressRing_Maximum(object instance, object Value){
            ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Maximum = (global::System.Double)Value;
        }
        private object get_179_ProgressRing_Value(object instance){
            return ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Value;
        }
        private void set_179_ProgressRing_Value(object instance, object Value){
            ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Value = (global::System.Double)Value;
        }
        private object get_180_ProgressRing_IsActive(object instance){
            return ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).IsActive;
        }
        private void set_180_ProgressRing_IsActive(object instance, object Value){
            ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).IsActive = (global::System.Boolean)Value;
        }
        private object get_181_ProgressRing_Minimum(object instance){
            return ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Minimum;
        }
        private void set_181_ProgressRing_Minimum(object instance, object Value){
            ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Minimum = (global::System.Double)Value;
        }
        private object get_182_ProgressRing_TemplateSettings(object instance){
            return ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).TemplateSettings;
        }
        private object get_183_VoiceSyncSettingsControl_ViewModel(object instance){
            return ((global::Obvoto.Prompter.Views.Content.Script.VoiceSync.VoiceSyncSettingsControl)instance).ViewModel;
        }
        private void set_183_VoiceSyncSettingsControl_ViewModel(object instance, object Value){
            ((global::Obvoto.Prompter.Views.Content.Script.VoiceSync.VoiceSyncSettingsControl)instance).ViewModel = (global::Obvoto.Prompter.ViewModels.Content.Script.VoiceSync.VoiceSyncViewModel)Value;
        }
        private object get_184_ProgressBar_IsIndeterminate(object instance){
            return ((global::Microsoft.UI.Xaml.Controls.ProgressBar)instance).IsIndeterminate;
        }
        private void set_184_ProgressBar_IsIndeterminate(object instance, object Value){
            ((global::Microsoft.UI.Xaml.Controls.ProgressBar)instance).IsIndeterminate = (global::System.Boolean)Value;
        }
        private object get_185_ProgressBar_ShowError(object instance){
            return ((global::Microsoft.UI.Xaml.Controls.ProgressBar)instance).ShowError;
        }
        private void set_185_ProgressBar_ShowError(object instance, object Value){
            ((global::Microsoft.UI.Xaml.Controls.ProgressBar)instance).ShowError = (global::System.Boolean)Value;
        }
        private object get_186_ProgressBar_ShowPaused(object instance){
            return ((global::Microsoft.UI.Xaml.Controls.ProgressBar)instance).ShowPaused;
        }
        private void set_186_ProgressBar_ShowPaused(object instance, object Value){
            ((global::Microsoft.UI.Xaml.Controls.ProgressBar)instance).ShowPaused = (global::System.Boolean)Value;
        }
        private object get_187_ProgressBar_TemplateSettings(object instance){
            return ((global::Microsoft.UI.Xaml.Controls.ProgressBar)instance).TemplateSettings;
        }
        private object get_188_VoiceSyncSetupControl_ViewModel(object instance){
            return ((global::Obvoto.Prompter.Views.Content.Script.VoiceSync.VoiceSyncSetupControl)instance).ViewModel;
        }
        private void set_188_VoiceSyncSetupControl_ViewModel(object instance, object Value){
            ((global::Obvoto.Prompter.Views.Content.Script.VoiceSync.VoiceSyncSetupControl)instance).ViewModel = (global::Obvoto.Prompter.ViewModels.Content.Script.VoiceSync.SpeechModelViewModel)Value;
        }
        private object get_189_SwitchPresenter_SwitchCases(object instance){
            return ((global::CommunityToolkit.WinUI.Controls.SwitchPresenter)instance).SwitchCases;
        }
        private void set_189_SwitchPresenter_SwitchCases(object instance, object Value){
            ((global::CommunityToolkit.WinUI.Controls.SwitchPresenter)instance).SwitchCases = (global::CommunityToolkit.WinUI.Controls.CaseCollection)Value;
        }
        private object get_190_SwitchPresenter_Value(object instance){
            return ((global::CommunityToolkit.WinUI.Controls.SwitchPresenter)instance).Value;
        }
        private void set_190_SwitchPresenter_Value(object instance, object Value){
            ((global::CommunityToolkit.WinUI.Controls.SwitchPresenter)instance).Value = Value;
        }
        private object get_191_SwitchPresenter_CurrentCase(object instance){
            return ((global::CommunityToolkit.WinUI.Controls.SwitchPresenter)instance).CurrentCase;
        }
        private object get_192_Case_Content(object instance){
            return ((global::CommunityToolkit.WinUI.Controls.Case)instance).Content;
        }
        private void set_192_Case_Content(object instance, object Value){
            ((global::CommunityToolkit.WinUI.Controls.Case)instance).Content = Value;
        }
        private object get_193_SwitchPresenter_TargetType(object instance){
            return ((global::CommunityToolkit.WinUI.Controls.SwitchPresenter)instance).TargetType;
        }
        private void set_193_SwitchPresenter_TargetType(object instance, object Value){
            ((global::CommunityToolkit.WinUI.Controls.SwitchPresenter)instance).TargetType = (global::System.Type)Value;
        }
        private object get_194_Case_Value(object instance){
            return ((global::CommunityToolkit.WinUI.Controls.Case)instance).Value;
        }
        private void set_194_Case_Value(object instance, object Value){
            ((global::CommunityToolkit.WinUI.Controls.Case)instance).Value = Value;
        }
        private object get_195_Case_IsDefault(object instance){
            return ((global::CommunityToolkit.WinUI.Controls.Case)instance).IsDefault;
        }
        private void set_195_Case_IsDefault(object instance, object Value){
            ((global::CommunityToolkit.WinUI.Controls.Case)instance).IsDefault = (global::System.Boolean)Value;
        }
        private object get_196_DisplayModeView_ViewModel(object instance){
            return ((global::Obvoto.Prompter.Views.Devices.Modes.DisplayModeView)instance).ViewModel;
        }
        private void set_196_DisplayModeView_ViewModel(object instance, object Value){
            ((global::Obvoto.Prompter.Views.Devices.Modes.DisplayModeView)instance).ViewModel = (global::Obvoto.Prompter.ViewModels.Content.Display.DisplayModeViewModel)Value;
        }
        private object get_197_WebView2_DefaultBackgroundColor(object instance){
            return ((global::Microsoft.UI.Xaml.Controls.WebView2)instance).DefaultBackgroundColor;
        }
        private void set_197_WebView2_DefaultBackgroundColor(object instance, object Value){
            ((global::Microsoft.UI.Xaml.Controls.WebView2)instance).DefaultBackgroundColor = (global::Windows.UI.Color)Value;
        }
        private object get_198_WebView2_CanGoBack(object instance){
            return ((global::Microsoft.UI.Xaml.Controls.WebView2)instance).CanGoBack;
        }
        private void set_198_WebView2_CanGoBack(object instance, object Value){
            ((global::Microsoft.UI.Xaml.Controls.WebView2)instance).CanGoBack = (global::System.Boolean)Value;
        }
        private object get_199_WebView2_CanGoForward(object instance){
            return ((global::Microsoft.UI.Xaml.Controls.WebView2)instance).CanGoForward;
        }
        private void set_199_WebView2_CanGoForward(object instance, object Value){
            ((global::Microsoft.UI.Xaml.Controls.WebView2)instance).CanGoForward = (global::System.Boolean)Value;
        }
        private object get_200_WebView2_CoreWebView2(object instance){
            return ((global::Microsoft.UI.Xaml.Controls.WebView2)instance).CoreWebView2;
        }
        private object get_201_WebView2_Source(object instance){
            return ((global::Microsoft.UI.Xaml.Controls.WebView2)instance).Source;
        }
        private void set_201_WebView2_Source(object instance, object Value){
            ((global::Microsoft.UI.Xaml.Controls.WebView2)instance).Source = (global::System.Uri)Value;
        }
        private object get_202_PrompterMirrorControl_IsReady(object instance){
            return ((global::Obvoto.Prompter.Views.Devices.Modes.PrompterMirrorControl)instance).IsReady;
        }
        private object get_203_PrompterMirrorControl_ViewModel(object instance){
            return ((global::Obvoto.Prompter.Views.Devices.Modes.PrompterMirrorControl)instance).ViewModel;
        }
        private void set_203_PrompterMirrorControl_ViewModel(object instance, object Value){
            ((global::Obvoto.Prompter.Views.Devices.Modes.PrompterMirrorControl)instance).ViewModel = (global::Obvoto.Prompter.ViewModels.Devices.PrompterMirrorViewModel)Value;
        }
        private object get_204_PrompterPaneContentTemplateSelector_ChatAppearanceTemplate(object instance){
            return ((global::Obvoto.Prompter.Views.Devices.PrompterPaneContentTemplateSelector)instance).ChatAppearanceTemplate;
        }
        private void set_204_PrompterPaneContentTemplateSelector_ChatAppearanceTemplate(object instance, object Value){
            ((global::Obvoto.Prompter.Views.Devices.PrompterPaneContentTemplateSelector)instance).ChatAppearanceTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_205_PrompterPaneContentTemplateSelector_ChatTemplate(object instance){
            return ((global::Obvoto.Prompter.Views.Devices.PrompterPaneContentTemplateSelector)instance).ChatTemplate;
        }
        private void set_205_PrompterPaneContentTemplateSelector_ChatTemplate(object instance, object Value){
            ((global::Obvoto.Prompter.Views.Devices.PrompterPaneContentTemplateSelector)instance).ChatTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_206_PrompterPaneContentTemplateSelector_DisplayTemplate(object instance){
            return ((global::Obvoto.Prompter.Views.Devices.PrompterPaneContentTemplateSelector)instance).DisplayTemplate;
        }
        private void set_206_PrompterPaneContentTemplateSelector_DisplayTemplate(object instance, object Value){
            ((global::Obvoto.Prompter.Views.Devices.PrompterPaneContentTemplateSelector)instance).DisplayTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_207_PrompterPaneContentTemplateSelector_ScriptAppearanceTemplate(object instance){
            return ((global::Obvoto.Prompter.Views.Devices.PrompterPaneContentTemplateSelector)instance).ScriptAppearanceTemplate;
        }
        private void set_207_PrompterPaneContentTemplateSelector_ScriptAppearanceTemplate(object instance, object Value){
            ((global::Obvoto.Prompter.Views.Devices.PrompterPaneContentTemplateSelector)instance).ScriptAppearanceTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_208_PrompterPaneContentTemplateSelector_ScriptSettingsTemplate(object instance){
            return ((global::Obvoto.Prompter.Views.Devices.PrompterPaneContentTemplateSelector)instance).ScriptSettingsTemplate;
        }
        private void set_208_PrompterPaneContentTemplateSelector_ScriptSettingsTemplate(object instance, object Value){
            ((global::Obvoto.Prompter.Views.Devices.PrompterPaneContentTemplateSelector)instance).ScriptSettingsTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_209_PrompterPaneContentTemplateSelector_ScriptTemplate(object instance){
            return ((global::Obvoto.Prompter.Views.Devices.PrompterPaneContentTemplateSelector)instance).ScriptTemplate;
        }
        private void set_209_PrompterPaneContentTemplateSelector_ScriptTemplate(object instance, object Value){
            ((global::Obvoto.Prompter.Views.Devices.PrompterPaneContentTemplateSelector)instance).ScriptTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_210_PreviewToPrompterButton_Mode(object instance){
            return ((global::Obvoto.Studio.Common.Ui.Controls.PreviewToPrompterButton)instance).Mode;
        }
        private void set_210_PreviewToPrompterButton_Mode(object instance, object Value){
            ((global::Obvoto.Studio.Common.Ui.Controls.PreviewToPrompterButton)instance).Mode = (global::Obvoto.Studio.Common.Ui.Controls.PreviewToPrompterPickerMode)Value;
        }
        private object get_211_PreviewToPrompterButton_PrompterId(object instance){
            return ((global::Obvoto.Studio.Common.Ui.Controls.PreviewToPrompterButton)instance).PrompterId;
        }
        private void set_211_PreviewToPrompterButton_PrompterId(object instance, object Value){
            ((global::Obvoto.Studio.Common.Ui.Controls.PreviewToPrompterButton)instance).PrompterId = (global::System.String)Value;
        }
        private object get_212_PreviewToPrompterButton_Service(object instance){
            return ((global::Obvoto.Studio.Common.Ui.Controls.PreviewToPrompterButton)instance).Service;
        }
        private void set_212_PreviewToPrompterButton_Service(object instance, object Value){
            ((global::Obvoto.Studio.Common.Ui.Controls.PreviewToPrompterButton)instance).Service = (global::Obvoto.Studio.Common.Services.Devices.PreviewToPrompter.IPreviewToPrompterService)Value;
        }
        private object get_213_PreviewToPrompterButton_CameraId(object instance){
            return ((global::Obvoto.Studio.Common.Ui.Controls.PreviewToPrompterButton)instance).CameraId;
        }
        private void set_213_PreviewToPrompterButton_CameraId(object instance, object Value){
            ((global::Obvoto.Studio.Common.Ui.Controls.PreviewToPrompterButton)instance).CameraId = (global::System.String)Value;
        }
        private object get_214_PreviewToPrompterButton_IsSubtle(object instance){
            return ((global::Obvoto.Studio.Common.Ui.Controls.PreviewToPrompterButton)instance).IsSubtle;
        }
        private void set_214_PreviewToPrompterButton_IsSubtle(object instance, object Value){
            ((global::Obvoto.Studio.Common.Ui.Controls.PreviewToPrompterButton)instance).IsSubtle = (global::System.Boolean)Value;
        }
        private object get_215_PreviewToPrompterButton_IconGlyph(object instance){
            return ((global::Obvoto.Studio.Common.Ui.Controls.PreviewToPrompterButton)instance).IconGlyph;
        }
        private object get_216_PreviewToPrompterButton_IconBrush(object instance){
            return ((global::Obvoto.Studio.Common.Ui.Controls.PreviewToPrompterButton)instance).IconBrush;
        }
        private object get_217_PreviewToPrompterButton_ToolTipText(object instance){
            return ((global::Obvoto.Studio.Common.Ui.Controls.PreviewToPrompterButton)instance).ToolTipText;
        }
        private object get_218_TruncatedTextBlock_IsEnabled(object instance){
            return global::Obvoto.BaseClasses.WinUI.Ui.Controls.TruncatedTextBlock.GetIsEnabled((global::Microsoft.UI.Xaml.Controls.TextBlock)instance);
        }
        private void set_218_TruncatedTextBlock_IsEnabled(object instance, object Value){
            global::Obvoto.BaseClasses.WinUI.Ui.Controls.TruncatedTextBlock.SetIsEnabled((global::Microsoft.UI.Xaml.Controls.TextBlock)instance, (global::System.Boolean)Value);
        }
        private object get_219_PrompterDeviceLayout_ViewModel(object instance){
            return ((global::Obvoto.Prompter.Views.Devices.PrompterDeviceLayout)instance).ViewModel;
        }
        private void set_219_PrompterDeviceLayout_ViewModel(object instance, object Value){
            ((global::Obvoto.Prompter.Views.Devices.PrompterDeviceLayout)instance).ViewModel = (global::Obvoto.Prompter.ViewModels.Devices.BasePrompterViewModel)Value;
        }
        private object get_220_PrompterDeviceLayout_HeaderActionContent(object instance){
            return ((global::Obvoto.Prompter.Views.Devices.PrompterDeviceLayout)instance).HeaderActionContent;
        }
        private void set_220_PrompterDeviceLayout_HeaderActionContent(object instance, object Value){
            ((global::Obvoto.Prompter.Views.Devices.PrompterDeviceLayout)instance).HeaderActionContent = (global::System.Object)Value;
        }
        private object get_221_PrompterDeviceLayout_MirrorOverlayContent(object instance){
            return ((global::Obvoto.Prompter.Views.Devices.PrompterDeviceLayout)instance).MirrorOverlayContent;
        }
        private void set_221_PrompterDeviceLayout_MirrorOverlayContent(object instance, object Value){
            ((global::Obvoto.Prompter.Views.Devices.PrompterDeviceLayout)instance).MirrorOverlayContent = (global::System.Object)Value;
        }
        private object get_222_DeviceInfoRow_Title(object instance){
            return ((global::Obvoto.Studio.Ui.DeviceInfoRow)instance).Title;
        }
        private void set_222_DeviceInfoRow_Title(object instance, object Value){
            ((global::Obvoto.Studio.Ui.DeviceInfoRow)instance).Title = (global::System.String)Value;
        }
        private object get_223_DeviceInfoRow_IsValueEditable(object instance){
            return ((global::Obvoto.Studio.Ui.DeviceInfoRow)instance).IsValueEditable;
        }
        private void set_223_DeviceInfoRow_IsValueEditable(object instance, object Value){
            ((global::Obvoto.Studio.Ui.DeviceInfoRow)instance).IsValueEditable = (global::System.Boolean)Value;
        }
        private object get_224_DeviceInfoRow_ValueMaxLength(object instance){
            return ((global::Obvoto.Studio.Ui.DeviceInfoRow)instance).ValueMaxLength;
        }
        private void set_224_DeviceInfoRow_ValueMaxLength(object instance, object Value){
            ((global::Obvoto.Studio.Ui.DeviceInfoRow)instance).ValueMaxLength = (global::System.Int32)Value;
        }
        private object get_225_DeviceInfoRow_TitleAutomationId(object instance){
            return ((global::Obvoto.Studio.Ui.DeviceInfoRow)instance).TitleAutomationId;
        }
        private void set_225_DeviceInfoRow_TitleAutomationId(object instance, object Value){
            ((global::Obvoto.Studio.Ui.DeviceInfoRow)instance).TitleAutomationId = (global::System.String)Value;
        }
        private object get_226_DeviceInfoRow_ValueAutomationId(object instance){
            return ((global::Obvoto.Studio.Ui.DeviceInfoRow)instance).ValueAutomationId;
        }
        private void set_226_DeviceInfoRow_ValueAutomationId(object instance, object Value){
            ((global::Obvoto.Studio.Ui.DeviceInfoRow)instance).ValueAutomationId = (global::System.String)Value;
        }
        private object get_227_DeviceInfoRow_Value(object instance){
            return ((global::Obvoto.Studio.Ui.DeviceInfoRow)instance).Value;
        }
        private void set_227_DeviceInfoRow_Value(object instance, object Value){
            ((global::Obvoto.Studio.Ui.DeviceInfoRow)instance).Value = (global::System.String)Value;
        }
        private object get_228_InfoBar_Content(object instance){
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Content;
        }
        private void set_228_InfoBar_Content(object instance, object Value){
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Content = (global::System.Object)Value;
        }
        private object get_229_InfoBar_Title(object instance){
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Title;
        }
        private void set_229_InfoBar_Title(object instance, object Value){
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Title = (global::System.String)Value;
        }
        private object get_230_InfoBar_IsClosable(object instance){
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsClosable;
        }
        private void set_230_InfoBar_IsClosable(object instance, object Value){
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsClosable = (global::System.Boolean)Value;
        }
        private object get_231_InfoBar_IsOpen(object instance){
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsOpen;
        }
        private void set_231_InfoBar_IsOpen(object instance, object Value){
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsOpen = (global::System.Boolean)Value;
        }
        private object get_232_InfoBar_Message(object instance){
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Message;
        }
        private void set_232_InfoBar_Message(object instance, object Value){
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Message = (global::System.String)Value;
        }
        private object get_233_InfoBar_ActionButton(object instance){
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).ActionButton;
        }
        private void set_233_InfoBar_ActionButton(object instance, object Value){
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).ActionButton = (global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)Value;
        }
        private object get_234_InfoBar_CloseButtonCommand(object instance){
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonCommand;
        }
        private void set_234_InfoBar_CloseButtonCommand(object instance, object Value){
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonCommand = (global::System.Windows.Input.ICommand)Value;
        }
        private object get_235_InfoBar_CloseButtonCommandParameter(object instance){
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonCommandParameter;
        }
        private void set_235_InfoBar_CloseButtonCommandParameter(object instance, object Value){
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonCommandParameter = (global::System.Object)Value;
        }
        private object get_236_InfoBar_CloseButtonStyle(object instance){
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonStyle;
        }
        private void set_236_InfoBar_CloseButtonStyle(object instance, object Value){
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonStyle = (global::Microsoft.UI.Xaml.Style)Value;
        }
        private object get_237_InfoBar_ContentTemplate(object instance){
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).ContentTemplate;
        }
        private void set_237_InfoBar_ContentTemplate(object instance, object Value){
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).ContentTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_238_InfoBar_IconSource(object instance){
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IconSource;
        }
        private void set_238_InfoBar_IconSource(object instance, object Value){
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IconSource = (global::Microsoft.UI.Xaml.Controls.IconSource)Value;
        }
        private object get_239_InfoBar_IsIconVisible(object instance){
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsIconVisible;
        }
        private void set_239_InfoBar_IsIconVisible(object instance, object Value){
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsIconVisible = (global::System.Boolean)Value;
        }
        private object get_240_InfoBar_Severity(object instance){
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Severity;
        }
    }
}

#pragma warning restore 1591
