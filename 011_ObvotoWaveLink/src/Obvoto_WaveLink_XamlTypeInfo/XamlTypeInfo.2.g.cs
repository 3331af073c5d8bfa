#pragma warning disable 1591

namespace Obvoto.WaveLink.Obvoto_WaveLink_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private void set_163_InfoBar_Message(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Message = (global::System.String)Value;
        }
        private object get_164_InfoBar_Severity(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Severity;
        }
        private void set_164_InfoBar_Severity(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Severity = (global::Microsoft.UI.Xaml.Controls.InfoBarSeverity)Value;
        }
        private object get_165_InfoBar_Title(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Title;
        }
        private void set_165_InfoBar_Title(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Title = (global::System.String)Value;
        }
        private object get_166_InfoBar_ActionButton(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).ActionButton;
        }
        private void set_166_InfoBar_ActionButton(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).ActionButton = (global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)Value;
        }
        private object get_167_InfoBar_CloseButtonCommand(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonCommand;
        }
        private void set_167_InfoBar_CloseButtonCommand(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonCommand = (global::System.Windows.Input.ICommand)Value;
        }
        private object get_168_InfoBar_CloseButtonCommandParameter(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonCommandParameter;
        }
        private void set_168_InfoBar_CloseButtonCommandParameter(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonCommandParameter = (global::System.Object)Value;
        }
        private object get_169_InfoBar_CloseButtonStyle(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonStyle;
        }
        private void set_169_InfoBar_CloseButtonStyle(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonStyle = (global::Microsoft.UI.Xaml.Style)Value;
        }
        private object get_170_InfoBar_ContentTemplate(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).ContentTemplate;
        }
        private void set_170_InfoBar_ContentTemplate(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).ContentTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_171_InfoBar_IconSource(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IconSource;
        }
        private void set_171_InfoBar_IconSource(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IconSource = (global::Microsoft.UI.Xaml.Controls.IconSource)Value;
        }
        private object get_172_InfoBar_IsIconVisible(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsIconVisible;
        }
        private void set_172_InfoBar_IsIconVisible(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsIconVisible = (global::System.Boolean)Value;
        }
        private object get_173_InfoBar_TemplateSettings(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).TemplateSettings;
        }
        private object get_174_ProgressRing_IsActive(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).IsActive;
        }
        private void set_174_ProgressRing_IsActive(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).IsActive = (global::System.Boolean)Value;
        }
        private object get_175_ProgressRing_IsIndeterminate(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).IsIndeterminate;
        }
        private void set_175_ProgressRing_IsIndeterminate(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).IsIndeterminate = (global::System.Boolean)Value;
        }
        private object get_176_ProgressRing_Maximum(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Maximum;
        }
        private void set_176_ProgressRing_Maximum(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Maximum = (global::System.Double)Value;
        }
        private object get_177_ProgressRing_Minimum(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Minimum;
        }
        private void set_177_ProgressRing_Minimum(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Minimum = (global::System.Double)Value;
        }
        private object get_178_ProgressRing_TemplateSettings(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).TemplateSettings;
        }
        private object get_179_ProgressRing_Value(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Value;
        }
        private void set_179_ProgressRing_Value(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Value = (global::System.Double)Value;
        }
        private object get_180_ColorButton_Color(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.Resources.ColorButton)instance).Color;
        }
        private void set_180_ColorButton_Color(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.Resources.ColorButton)instance).Color = (global::Windows.UI.Color)Value;
        }
        private object get_181_ColorSelectionControl_Title(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.ObvotoDevicePage.ColorSelectionControl)instance).Title;
        }
        private void set_181_ColorSelectionControl_Title(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.ObvotoDevicePage.ColorSelectionControl)instance).Title = (global::System.String)Value;
        }
        private object get_182_ColorSelectionControl_Color(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.ObvotoDevicePage.ColorSelectionControl)instance).Color;
        }
        private void set_182_ColorSelectionControl_Color(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.ObvotoDevicePage.ColorSelectionControl)instance).Color = (global::Windows.UI.Color)Value;
        }
        private object get_183_ScrollView_Content(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).Content;
        }
        private void set_183_ScrollView_Content(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).Content = (global::Microsoft.UI.Xaml.UIElement)Value;
        }
        private object get_184_ScrollView_ComputedHorizontalScrollBarVisibility(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).ComputedHorizontalScrollBarVisibility;
        }
        private object get_185_ScrollView_ComputedHorizontalScrollMode(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).ComputedHorizontalScrollMode;
        }
        private object get_186_ScrollView_ComputedVerticalScrollBarVisibility(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).ComputedVerticalScrollBarVisibility;
        }
        private object get_187_ScrollView_ComputedVerticalScrollMode(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).ComputedVerticalScrollMode;
        }
        private object get_188_ScrollView_ContentOrientation(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).ContentOrientation;
        }
        private void set_188_ScrollView_ContentOrientation(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).ContentOrientation = (global::Microsoft.UI.Xaml.Controls.ScrollingContentOrientation)Value;
        }
        private object get_189_ScrollView_CurrentAnchor(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).CurrentAnchor;
        }
        private object get_190_ScrollView_ExpressionAnimationSources(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).ExpressionAnimationSources;
        }
        private object get_191_ScrollView_ExtentHeight(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).ExtentHeight;
        }
        private object get_192_ScrollView_ExtentWidth(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).ExtentWidth;
        }
        private object get_193_ScrollView_HorizontalAnchorRatio(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).HorizontalAnchorRatio;
        }
        private void set_193_ScrollView_HorizontalAnchorRatio(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).HorizontalAnchorRatio = (global::System.Double)Value;
        }
        private object get_194_ScrollView_HorizontalOffset(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).HorizontalOffset;
        }
        private object get_195_ScrollView_HorizontalScrollBarVisibility(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).HorizontalScrollBarVisibility;
        }
        private void set_195_ScrollView_HorizontalScrollBarVisibility(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).HorizontalScrollBarVisibility = (global::Microsoft.UI.Xaml.Controls.ScrollingScrollBarVisibility)Value;
        }
        private object get_196_ScrollView_HorizontalScrollChainMode(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).HorizontalScrollChainMode;
        }
        private void set_196_ScrollView_HorizontalScrollChainMode(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).HorizontalScrollChainMode = (global::Microsoft.UI.Xaml.Controls.ScrollingChainMode)Value;
        }
        private object get_197_ScrollView_HorizontalScrollMode(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).HorizontalScrollMode;
        }
        private void set_197_ScrollView_HorizontalScrollMode(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).HorizontalScrollMode = (global::Microsoft.UI.Xaml.Controls.ScrollingScrollMode)Value;
        }
        private object get_198_ScrollView_HorizontalScrollRailMode(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).HorizontalScrollRailMode;
        }
        private void set_198_ScrollView_HorizontalScrollRailMode(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).HorizontalScrollRailMode = (global::Microsoft.UI.Xaml.Controls.ScrollingRailMode)Value;
        }
        private object get_199_ScrollView_IgnoredInputKinds(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).IgnoredInputKinds;
        }
        private void set_199_ScrollView_IgnoredInputKinds(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).IgnoredInputKinds = (global::Microsoft.UI.Xaml.Controls.ScrollingInputKinds)Value;
        }
        private object get_200_ScrollView_MaxZoomFactor(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).MaxZoomFactor;
        }
        private void set_200_ScrollView_MaxZoomFactor(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).MaxZoomFactor = (global::System.Double)Value;
        }
        private object get_201_ScrollView_MinZoomFactor(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).MinZoomFactor;
        }
        private void set_201_ScrollView_MinZoomFactor(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).MinZoomFactor = (global::System.Double)Value;
        }
        private object get_202_ScrollView_ScrollPresenter(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).ScrollPresenter;
        }
        private object get_203_ScrollPresenter_Content(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.Primitives.ScrollPresenter)instance).Content;
        }
        private void set_203_ScrollPresenter_Content(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.Primitives.ScrollPresenter)instance).Content = (global::Microsoft.UI.Xaml.UIElement)Value;
        }
        private object get_204_ScrollView_ScrollableHeight(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).ScrollableHeight;
        }
        private object get_205_ScrollView_ScrollableWidth(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).ScrollableWidth;
        }
        private object get_206_ScrollView_State(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).State;
        }
        private object get_207_ScrollView_VerticalAnchorRatio(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).VerticalAnchorRatio;
        }
        private void set_207_ScrollView_VerticalAnchorRatio(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).VerticalAnchorRatio = (global::System.Double)Value;
        }
        private object get_208_ScrollView_VerticalOffset(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).VerticalOffset;
        }
        private object get_209_ScrollView_VerticalScrollBarVisibility(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).VerticalScrollBarVisibility;
        }
        private void set_209_ScrollView_VerticalScrollBarVisibility(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).VerticalScrollBarVisibility = (global::Microsoft.UI.Xaml.Controls.ScrollingScrollBarVisibility)Value;
        }
        private object get_210_ScrollView_VerticalScrollChainMode(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).VerticalScrollChainMode;
        }
        private void set_210_ScrollView_VerticalScrollChainMode(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).VerticalScrollChainMode = (global::Microsoft.UI.Xaml.Controls.ScrollingChainMode)Value;
        }
        private object get_211_ScrollView_VerticalScrollMode(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).VerticalScrollMode;
        }
        private void set_211_ScrollView_VerticalScrollMode(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).VerticalScrollMode = (global::Microsoft.UI.Xaml.Controls.ScrollingScrollMode)Value;
        }
        private object get_212_ScrollView_VerticalScrollRailMode(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).VerticalScrollRailMode;
        }
        private void set_212_ScrollView_VerticalScrollRailMode(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).VerticalScrollRailMode = (global::Microsoft.UI.Xaml.Controls.ScrollingRailMode)Value;
        }
        private object get_213_ScrollView_ViewportHeight(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).ViewportHeight;
        }
        private object get_214_ScrollView_ViewportWidth(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).ViewportWidth;
        }
        private object get_215_ScrollView_ZoomChainMode(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).ZoomChainMode;
        }
        private void set_215_ScrollView_ZoomChainMode(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).ZoomChainMode = (global::Microsoft.UI.Xaml.Controls.ScrollingChainMode)Value;
        }
        private object get_216_ScrollView_ZoomFactor(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).ZoomFactor;
        }
        private object get_217_ScrollView_ZoomMode(object instance)
        {
            return (object)((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).ZoomMode;
        }
        private void set_217_ScrollView_ZoomMode(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance).ZoomMode = (global::Microsoft.UI.Xaml.Controls.ScrollingZoomMode)Value;
        }
        private object get_218_CustomThicknessResource_Bottom(object instance)
        {
            return (object)((global::Obvoto.BaseClasses.WinUI.Ui.Resources.CustomThicknessResource)instance).Bottom;
        }
        private void set_218_CustomThicknessResource_Bottom(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Resources.CustomThicknessResource)instance).Bottom = (global::System.Double)Value;
        }
        private object get_219_CustomThicknessResource_Left(object instance)
        {
            return (object)((global::Obvoto.BaseClasses.WinUI.Ui.Resources.CustomThicknessResource)instance).Left;
        }
        private void set_219_CustomThicknessResource_Left(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Resources.CustomThicknessResource)instance).Left = (global::System.Double)Value;
        }
        private object get_220_CustomThicknessResource_Right(object instance)
        {
            return (object)((global::Obvoto.BaseClasses.WinUI.Ui.Resources.CustomThicknessResource)instance).Right;
        }
        private void set_220_CustomThicknessResource_Right(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Resources.CustomThicknessResource)instance).Right = (global::System.Double)Value;
        }
        private object get_221_CustomThicknessResource_Top(object instance)
        {
            return (object)((global::Obvoto.BaseClasses.WinUI.Ui.Resources.CustomThicknessResource)instance).Top;
        }
        private void set_221_CustomThicknessResource_Top(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Resources.CustomThicknessResource)instance).Top = (global::System.Double)Value;
        }
        private object get_222_ComboBoxEx_ItemAutomationIdGenerator(object instance)
        {
            return (object)((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx)instance).ItemAutomationIdGenerator;
        }
        private void set_222_ComboBoxEx_ItemAutomationIdGenerator(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx)instance).ItemAutomationIdGenerator = (global::System.Func<global::Microsoft.UI.Xaml.Controls.ComboBoxItem, global::System.String>)Value;
        }
        private object get_223_ComboBoxEx_ItemEnabledMemberPath(object instance)
        {
            return (object)((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx)instance).ItemEnabledMemberPath;
        }
        private void set_223_ComboBoxEx_ItemEnabledMemberPath(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx)instance).ItemEnabledMemberPath = (global::System.String)Value;
        }
        private object get_224_ComboBoxEx_ItemMaxWidth(object instance)
        {
            return (object)((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx)instance).ItemMaxWidth;
        }
        private void set_224_ComboBoxEx_ItemMaxWidth(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx)instance).ItemMaxWidth = (global::System.Double)Value;
        }
        private object get_225_ObvotoDeviceLowcutXlrControl_IsLowcutXlrOn(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceLowcutXlrControl)instance).IsLowcutXlrOn;
        }
        private void set_225_ObvotoDeviceLowcutXlrControl_IsLowcutXlrOn(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceLowcutXlrControl)instance).IsLowcutXlrOn = (global::System.Boolean)Value;
        }
        private object get_226_ObvotoDeviceLowcutXlrControl_LowcutXlrValues(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceLowcutXlrControl)instance).LowcutXlrValues;
        }
        private void set_226_ObvotoDeviceLowcutXlrControl_LowcutXlrValues(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceLowcutXlrControl)instance).LowcutXlrValues = (global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.WaveLink.ViewModels.ObvotoDevice.LowcutXlrValues>>)Value;
        }
        private object get_227_EnumViewModel_Value(object instance)
        {
            return (object)((global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.WaveLink.ViewModels.ObvotoDevice.LowcutXlrValues>)instance).Value;
        }
        private void set_227_EnumViewModel_Value(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.WaveLink.ViewModels.ObvotoDevice.LowcutXlrValues>)instance).Value = (global::Obvoto.WaveLink.ViewModels.ObvotoDevice.LowcutXlrValues)Value;
        }
        private object get_228_ObvotoDeviceLowcutXlrControl_SelectedLowcutXlrValue(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceLowcutXlrControl)instance).SelectedLowcutXlrValue;
        }
        private void set_228_ObvotoDeviceLowcutXlrControl_SelectedLowcutXlrValue(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceLowcutXlrControl)instance).SelectedLowcutXlrValue = (global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.WaveLink.ViewModels.ObvotoDevice.LowcutXlrValues>)Value;
        }
        private object get_229_ToggleSwitchPropertyControl_ToggleSwitch(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.Resources.Properties.ToggleSwitchPropertyControl)instance).ToggleSwitch;
        }
        private object get_230_ToggleSwitchPropertyControl_IsLoading(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.Resources.Properties.ToggleSwitchPropertyControl)instance).IsLoading;
        }
        private void set_230_ToggleSwitchPropertyControl_IsLoading(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.Resources.Properties.ToggleSwitchPropertyControl)instance).IsLoading = (global::System.Boolean)Value;
        }
        private object get_231_ToggleSwitchPropertyControl_StatusText(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.Resources.Properties.ToggleSwitchPropertyControl)instance).StatusText;
        }
        private void set_231_ToggleSwitchPropertyControl_StatusText(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.Resources.Properties.ToggleSwitchPropertyControl)instance).StatusText = (global::System.String)Value;
        }
        private object get_232_IsEqualStateTrigger_Value(object instance)
        {
            return (object)((global::CommunityToolkit.WinUI.IsEqualStateTrigger)instance).Value;
        }
        private void set_232_IsEqualStateTrigger_Value(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.IsEqualStateTrigger)instance).Value = Value;
        }
        private object get_233_IsEqualStateTrigger_To(object instance)
        {
            return (object)((global::CommunityToolkit.WinUI.IsEqualStateTrigger)instance).To;
        }
        private void set_233_IsEqualStateTrigger_To(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.IsEqualStateTrigger)instance).To = Value;
        }
        private object get_234_ObvotoDeviceAudioEffects_IsInputAvailable(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceAudioEffects)instance).IsInputAvailable;
        }
        private void set_234_ObvotoDeviceAudioEffects_IsInputAvailable(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceAudioEffects)instance).IsInputAvailable = (global::System.Boolean)Value;
        }
        private object get_235_ObvotoDeviceAudioEffects_WaveDeviceType(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceAudioEffects)instance).WaveDeviceType;
        }
        private void set_235_ObvotoDeviceAudioEffects_WaveDeviceType(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceAudioEffects)instance).WaveDeviceType = (global::Obvoto.WaveLink.AppLogic.Models.WaveDeviceType)Value;
        }
        private object get_236_ObvotoDeviceAudioEffects_ShowHardwareEffectsSection(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceAudioEffects)instance).ShowHardwareEffectsSection;
        }
        private void set_236_ObvotoDeviceAudioEffects_ShowHardwareEffectsSection(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceAudioEffects)instance).ShowHardwareEffectsSection = (global::System.Boolean)Value;
        }
        private object get_237_ObvotoDeviceAudioEffects_ShowLowcutOnOff(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceAudioEffects)instance).ShowLowcutOnOff;
        }
        private void set_237_ObvotoDeviceAudioEffects_ShowLowcutOnOff(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceAudioEffects)instance).ShowLowcutOnOff = (global::System.Boolean)Value;
        }
        private object get_238_ObvotoDeviceAudioEffects_ShowLowcutXLR(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceAudioEffects)instance).ShowLowcutXLR;
        }
        private void set_238_ObvotoDeviceAudioEffects_ShowLowcutXLR(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceAudioEffects)instance).ShowLowcutXLR = (global::System.Boolean)Value;
        }
        private object get_239_ObvotoDeviceAudioEffects_ShowExpander(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceAudioEffects)instance).ShowExpander;
        }
        private void set_239_ObvotoDeviceAudioEffects_ShowExpander(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceAudioEffects)instance).ShowExpander = (global::System.Boolean)Value;
        }
        private object get_240_ObvotoDeviceAudioEffects_ShowBetterMaker(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceAudioEffects)instance).ShowBetterMaker;
        }
        private void set_240_ObvotoDeviceAudioEffects_ShowBetterMaker(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceAudioEffects)instance).ShowBetterMaker = (global::System.Boolean)Value;
        }
        private object get_241_ObvotoDeviceAudioEffects_ShowCompressor(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceAudioEffects)instance).ShowCompressor;
        }
        private void set_241_ObvotoDeviceAudioEffects_ShowCompressor(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceAudioEffects)instance).ShowCompressor = (global::System.Boolean)Value;
        }
        private object get_242_ObvotoDeviceAudioEffects_ShowFourBandEqualizer(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceAudioEffects)instance).ShowFourBandEqualizer;
        }
        private void set_242_ObvotoDeviceAudioEffects_ShowFourBandEqualizer(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceAudioEffects)instance).ShowFourBandEqualizer = (global::System.Boolean)Value;
        }
        private object get_243_ObvotoDeviceAudioEffects_IsLowcutOn(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceAudioEffects)instance).IsLowcutOn;
        }
        private void set_243_ObvotoDeviceAudioEffects_IsLowcutOn(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceAudioEffects)instance).IsLowcutOn = (global::System.Boolean)Value;
        }
        private object get_244_ObvotoDeviceAudioEffects_IsExpanderOn(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceAudioEffects)instance).IsExpanderOn;
        }
        private void set_244_ObvotoDeviceAudioEffects_IsExpanderOn(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceAudioEffects)instance).IsExpanderOn = (global::System.Boolean)Value;
        }
        private object get_245_ObvotoDeviceAudioEffects_IsBetterMakerOn(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceAudioEffects)instance).IsBetterMakerOn;
        }
        private void set_245_ObvotoDeviceAudioEffects_IsBetterMakerOn(object instance, object Value)
        {
            ((global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceAudioEffects)instance).IsBetterMakerOn = (global::System.Boolean)Value;
        }
        private object get_246_ObvotoDeviceAudioEffects_BetterMakerValue(object instance)
        {
            return (object)((global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceAudioEffects)instance).BetterMakerValue;
        }
    }
}

#pragma warning restore 1591
