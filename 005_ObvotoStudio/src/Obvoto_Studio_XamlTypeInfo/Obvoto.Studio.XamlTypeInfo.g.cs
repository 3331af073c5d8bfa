#pragma warning disable 1591
#nullable disable
namespace Obvoto.Studio.Obvoto_Studio_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private void set_163_TeachingTip_HeroContentPlacement(object instance, object Value)
        {
            var typedInstance = (global::Microsoft.UI.Xaml.Controls.TeachingTip)instance;
            typedInstance.HeroContentPlacement = (global::Microsoft.UI.Xaml.Controls.TeachingTipHeroContentPlacementMode)Value;
        }
        /// <summary>
        /// IconSource Property. 
        /// </summary>
        private object get_164_TeachingTip_IconSource(object instance)
        {
            var casted = (global::Microsoft.UI.Xaml.Controls.TeachingTip)instance;
            return casted.IconSource;
        }
        private void set_164_TeachingTip_IconSource(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.TeachingTip typedInstance = (global::Microsoft.UI.Xaml.Controls.TeachingTip)instance;
            typedInstance.IconSource = (global::Microsoft.UI.Xaml.Controls.IconSource)Value;
        }
        /// <summary>
        /// IsLightDismissEnabled Property. 
        /// </summary>
        private object get_165_TeachingTip_IsLightDismissEnabled(object instance)
        {
            var casted = (global::Microsoft.UI.Xaml.Controls.TeachingTip)instance;
            return casted.IsLightDismissEnabled;
        }
        private void set_165_TeachingTip_IsLightDismissEnabled(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.TeachingTip typedInstance = (global::Microsoft.UI.Xaml.Controls.TeachingTip)instance;
            typedInstance.IsLightDismissEnabled = (bool)Value;
        }
        /// <summary>
        /// IsOpen Property. 
        /// </summary>
        private object get_166_TeachingTip_IsOpen(object instance)
        {
            var casted = (global::Microsoft.UI.Xaml.Controls.TeachingTip)instance;
            return casted.IsOpen;
        }
        private void set_166_TeachingTip_IsOpen(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.TeachingTip typedInstance = (global::Microsoft.UI.Xaml.Controls.TeachingTip)instance;
            typedInstance.IsOpen = (bool)Value;
        }
        /// <summary>
        /// PlacementMargin Property. 
        /// </summary>
        private object get_167_TeachingTip_PlacementMargin(object instance)
        {
            var casted = (global::Microsoft.UI.Xaml.Controls.TeachingTip)instance;
            return casted.PlacementMargin;
        }
        private void set_167_TeachingTip_PlacementMargin(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.TeachingTip typedInstance = (global::Microsoft.UI.Xaml.Controls.TeachingTip)instance;
            typedInstance.PlacementMargin = (global::Microsoft.UI.Xaml.Thickness)Value;
        }
        /// <summary>
        /// PreferredPlacement Property. 
        /// </summary>
        private object get_168_TeachingTip_PreferredPlacement(object instance)
        {
            var casted = (global::Microsoft.UI.Xaml.Controls.TeachingTip)instance;
            return casted.PreferredPlacement;
        }
        private void set_168_TeachingTip_PreferredPlacement(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.TeachingTip typedInstance = (global::Microsoft.UI.Xaml.Controls.TeachingTip)instance;
            typedInstance.PreferredPlacement = (global::Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode)Value;
        }
        /// <summary>
        /// ShouldConstrainToRootBounds Property. 
        /// </summary>
        private object get_169_TeachingTip_ShouldConstrainToRootBounds(object instance)
        {
            var casted = (global::Microsoft.UI.Xaml.Controls.TeachingTip)instance;
            return casted.ShouldConstrainToRootBounds;
        }
        private void set_169_TeachingTip_ShouldConstrainToRootBounds(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.TeachingTip typedInstance = (global::Microsoft.UI.Xaml.Controls.TeachingTip)instance;
            typedInstance.ShouldConstrainToRootBounds = (bool)Value;
        }
        /// <summary>
        /// TailVisibility Property. 
        /// </summary>
        private object get_170_TeachingTip_TailVisibility(object instance)
        {
            var casted = (global::Microsoft.UI.Xaml.Controls.TeachingTip)instance;
            return casted.TailVisibility;
        }
        private void set_170_TeachingTip_TailVisibility(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.TeachingTip typedInstance = (global::Microsoft.UI.Xaml.Controls.TeachingTip)instance;
            typedInstance.TailVisibility = (global::Microsoft.UI.Xaml.Controls.TeachingTipTailVisibility)Value;
        }
        /// <summary>
        /// Target Property. 
        /// </summary>
        private object get_171_TeachingTip_Target(object instance)
        {
            var casted = (global::Microsoft.UI.Xaml.Controls.TeachingTip)instance;
            return casted.Target;
        }
        private void set_171_TeachingTip_Target(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.TeachingTip typedInstance = (global::Microsoft.UI.Xaml.Controls.TeachingTip)instance;
            typedInstance.Target = (global::Microsoft.UI.Xaml.FrameworkElement)Value;
        }
        private object get_172_TeachingTip_TemplateSettings(object instance)
        {
            var casted = (global::Microsoft.UI.Xaml.Controls.TeachingTip)instance;
            return casted.TemplateSettings;
        }
        /// <summary>
        /// Icon Property. 
        /// </summary>
        private object get_173_SegmentedItem_Icon(object instance)
        {
            var casted = (global::CommunityToolkit.WinUI.Controls.SegmentedItem)instance;
            return casted.Icon;
        }
        private void set_173_SegmentedItem_Icon(object instance, object Value)
        {
            global::CommunityToolkit.WinUI.Controls.SegmentedItem typedInstance = (global::CommunityToolkit.WinUI.Controls.SegmentedItem)instance;
            typedInstance.Icon = (global::Microsoft.UI.Xaml.Controls.IconElement)Value;
        }
        /// <summary>
        /// LargeChange Property. 
        /// </summary>
        private object get_175_NumberBox_LargeChange(object instance)
        {
            var casted = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return casted.LargeChange;
        }
        private void set_175_NumberBox_LargeChange(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox typedInstance = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            typedInstance.LargeChange = (double)Value;
        }
        /// <summary>
        /// NumberFormatter Property. 
        /// </summary>
        private object get_176_NumberBox_NumberFormatter(object instance)
        {
            var casted = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return casted.NumberFormatter;
        }
        private void set_176_NumberBox_NumberFormatter(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox typedInstance = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            typedInstance.NumberFormatter = (global::Windows.Globalization.NumberFormatting.INumberFormatter2)Value;
        }
        /// <summary>
        /// SmallChange Property. 
        /// </summary>
        private object get_177_NumberBox_SmallChange(object instance)
        {
            var casted = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return casted.SmallChange;
        }
        private void set_177_NumberBox_SmallChange(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox typedInstance = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            typedInstance.SmallChange = (double)Value;
        }
        /// <summary>
        /// SpinButtonPlacementMode Property. 
        /// </summary>
        private object get_178_NumberBox_SpinButtonPlacementMode(object instance)
        {
            var casted = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return casted.SpinButtonPlacementMode;
        }
        private void set_178_NumberBox_SpinButtonPlacementMode(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox typedInstance = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            typedInstance.SpinButtonPlacementMode = (global::Microsoft.UI.Xaml.Controls.NumberBoxSpinButtonPlacementMode)Value;
        }
        /// <summary>
        /// Maximum Property. 
        /// </summary>
        private object get_179_NumberBox_Maximum(object instance)
        {
            var casted = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return casted.Maximum;
        }
        private void set_179_NumberBox_Maximum(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox typedInstance = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            typedInstance.Maximum = (double)Value;
        }
        /// <summary>
        /// Value Property. 
        /// </summary>
        private object get_180_NumberBox_Value(object instance)
        {
            var casted = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return casted.Value;
        }
        private void set_180_NumberBox_Value(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox typedInstance = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            typedInstance.Value = (double)Value;
        }
        /// <summary>
        /// Minimum Property. 
        /// </summary>
        private object get_181_NumberBox_Minimum(object instance)
        {
            var casted = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return casted.Minimum;
        }
        private void set_181_NumberBox_Minimum(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox typedInstance = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            typedInstance.Minimum = (double)Value;
        }
        /// <summary>
        /// AcceptsExpression Property. 
        /// </summary>
        private object get_182_NumberBox_AcceptsExpression(object instance)
        {
            var casted = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return casted.AcceptsExpression;
        }
        private void set_182_NumberBox_AcceptsExpression(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox typedInstance = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            typedInstance.AcceptsExpression = (bool)Value;
        }
        /// <summary>
        /// Description Property. 
        /// </summary>
        private object get_183_NumberBox_Description(object instance)
        {
            var casted = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return casted.Description;
        }
        private void set_183_NumberBox_Description(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox typedInstance = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            typedInstance.Description = (global::System.Object)Value;
        }
        /// <summary>
        /// Header Property. 
        /// </summary>
        private object get_184_NumberBox_Header(object instance)
        {
            var casted = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return casted.Header;
        }
        private void set_184_NumberBox_Header(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox typedInstance = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            typedInstance.Header = (global::System.Object)Value;
        }
        /// <summary>
        /// HeaderTemplate Property. 
        /// </summary>
        private object get_185_NumberBox_HeaderTemplate(object instance)
        {
            var casted = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return casted.HeaderTemplate;
        }
        private void set_185_NumberBox_HeaderTemplate(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox typedInstance = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            typedInstance.HeaderTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        /// <summary>
        /// IsWrapEnabled Property. 
        /// </summary>
        private object get_186_NumberBox_IsWrapEnabled(object instance)
        {
            var casted = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return casted.IsWrapEnabled;
        }
        private void set_186_NumberBox_IsWrapEnabled(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox typedInstance = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            typedInstance.IsWrapEnabled = (bool)Value;
        }
        /// <summary>
        /// PlaceholderText Property. 
        /// </summary>
        private object get_187_NumberBox_PlaceholderText(object instance)
        {
            var casted = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return casted.PlaceholderText;
        }
        private void set_187_NumberBox_PlaceholderText(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox typedInstance = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            typedInstance.PlaceholderText = (global::System.String)Value;
        }
        /// <summary>
        /// PreventKeyboardDisplayOnProgrammaticFocus Property. 
        /// </summary>
        private object get_188_NumberBox_PreventKeyboardDisplayOnProgrammaticFocus(object instance)
        {
            var casted = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return casted.PreventKeyboardDisplayOnProgrammaticFocus;
        }
        private void set_188_NumberBox_PreventKeyboardDisplayOnProgrammaticFocus(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox typedInstance = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            typedInstance.PreventKeyboardDisplayOnProgrammaticFocus = (bool)Value;
        }
        /// <summary>
        /// SelectionFlyout Property. 
        /// </summary>
        private object get_189_NumberBox_SelectionFlyout(object instance)
        {
            var casted = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return casted.SelectionFlyout;
        }
        private void set_189_NumberBox_SelectionFlyout(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox typedInstance = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            typedInstance.SelectionFlyout = (global::Microsoft.UI.Xaml.Controls.Primitives.FlyoutBase)Value;
        }
        /// <summary>
        /// SelectionHighlightColor Property. 
        /// </summary>
        private object get_190_NumberBox_SelectionHighlightColor(object instance)
        {
            var casted = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return casted.SelectionHighlightColor;
        }
        private void set_190_NumberBox_SelectionHighlightColor(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox typedInstance = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            typedInstance.SelectionHighlightColor = (global::Microsoft.UI.Xaml.Media.SolidColorBrush)Value;
        }
        /// <summary>
        /// Text Property. 
        /// </summary>
        private object get_191_NumberBox_Text(object instance)
        {
            var casted = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return casted.Text;
        }
        private void set_191_NumberBox_Text(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox typedInstance = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            typedInstance.Text = (global::System.String)Value;
        }
        /// <summary>
        /// TextReadingOrder Property. 
        /// </summary>
        private object get_192_NumberBox_TextReadingOrder(object instance)
        {
            var casted = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return casted.TextReadingOrder;
        }
        private void set_192_NumberBox_TextReadingOrder(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox typedInstance = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            typedInstance.TextReadingOrder = (global::Microsoft.UI.Xaml.TextReadingOrder)Value;
        }
        /// <summary>
        /// ValidationMode Property. 
        /// </summary>
        private object get_193_NumberBox_ValidationMode(object instance)
        {
            var casted = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return casted.ValidationMode;
        }
        private void set_193_NumberBox_ValidationMode(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox typedInstance = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            typedInstance.ValidationMode = (global::Microsoft.UI.Xaml.Controls.NumberBoxValidationMode)Value;
        }
        private object get_194_TextBlockExtensions_HtmlLinkCommand(object instance)
        {
            return Obvoto.BaseClasses.WinUI.Ui.Resources.TextBlockExtensions.GetHtmlLinkCommand((global::Microsoft.UI.Xaml.DependencyObject)instance);
        }
        private void set_194_TextBlockExtensions_HtmlLinkCommand(object instance, object Value)
        {
            Obvoto.BaseClasses.WinUI.Ui.Resources.TextBlockExtensions.SetHtmlLinkCommand((global::Microsoft.UI.Xaml.DependencyObject)instance, (global::System.Windows.Input.ICommand)Value);
        }
        private object get_195_TextBlockExtensions_HtmlText(object instance)
        {
            return Obvoto.BaseClasses.WinUI.Ui.Resources.TextBlockExtensions.GetHtmlText((global::Microsoft.UI.Xaml.DependencyObject)instance);
        }
        private void set_195_TextBlockExtensions_HtmlText(object instance, object Value)
        {
            Obvoto.BaseClasses.WinUI.Ui.Resources.TextBlockExtensions.SetHtmlText((global::Microsoft.UI.Xaml.DependencyObject)instance, (global::System.String)Value);
        }
        private object get_196_CaptureDeviceInfoFlyoutControl_ViewModel(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.CaptureDeviceInfoFlyoutControl)instance;
            return casted.ViewModel;
        }
        private void set_196_CaptureDeviceInfoFlyoutControl_ViewModel(object instance, object Value)
        {
            global::Obvoto.Studio.Ui.CaptureDeviceInfoFlyoutControl typedInstance = (global::Obvoto.Studio.Ui.CaptureDeviceInfoFlyoutControl)instance;
            typedInstance.ViewModel = (global::Obvoto.Studio.ViewModels.VideoDevice.VideoDeviceViewModel)Value;
        }
        private object get_197_CaptureDeviceInfoFlyoutControl_OpenTonemappingHelpLinkCommand(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.CaptureDeviceInfoFlyoutControl)instance;
            return casted.OpenTonemappingHelpLinkCommand;
        }
        private object get_198_PaneSettingTemplateSelector_AntiFlicker(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            return casted.AntiFlicker;
        }
        private void set_198_PaneSettingTemplateSelector_AntiFlicker(object instance, object Value)
        {
            global::Obvoto.Studio.Ui.PaneSettingTemplateSelector typedInstance = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            typedInstance.AntiFlicker = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_199_PaneSettingTemplateSelector_AudioGain(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            return casted.AudioGain;
        }
        private void set_199_PaneSettingTemplateSelector_AudioGain(object instance, object Value)
        {
            global::Obvoto.Studio.Ui.PaneSettingTemplateSelector typedInstance = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            typedInstance.AudioGain = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_200_PaneSettingTemplateSelector_CapturePicture(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            return casted.CapturePicture;
        }
        private void set_200_PaneSettingTemplateSelector_CapturePicture(object instance, object Value)
        {
            global::Obvoto.Studio.Ui.PaneSettingTemplateSelector typedInstance = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            typedInstance.CapturePicture = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_201_PaneSettingTemplateSelector_AudioInput(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            return casted.AudioInput;
        }
        private void set_201_PaneSettingTemplateSelector_AudioInput(object instance, object Value)
        {
            global::Obvoto.Studio.Ui.PaneSettingTemplateSelector typedInstance = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            typedInstance.AudioInput = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_202_PaneSettingTemplateSelector_AudioSource(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            return casted.AudioSource;
        }
        private void set_202_PaneSettingTemplateSelector_AudioSource(object instance, object Value)
        {
            global::Obvoto.Studio.Ui.PaneSettingTemplateSelector typedInstance = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            typedInstance.AudioSource = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_203_PaneSettingTemplateSelector_AutoExposure(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            return casted.AutoExposure;
        }
        private void set_203_PaneSettingTemplateSelector_AutoExposure(object instance, object Value)
        {
            global::Obvoto.Studio.Ui.PaneSettingTemplateSelector typedInstance = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            typedInstance.AutoExposure = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_204_PaneSettingTemplateSelector_AutoFocus(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            return casted.AutoFocus;
        }
        private void set_204_PaneSettingTemplateSelector_AutoFocus(object instance, object Value)
        {
            global::Obvoto.Studio.Ui.PaneSettingTemplateSelector typedInstance = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            typedInstance.AutoFocus = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_205_PaneSettingTemplateSelector_AutoWhiteBalance(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            return casted.AutoWhiteBalance;
        }
        private void set_205_PaneSettingTemplateSelector_AutoWhiteBalance(object instance, object Value)
        {
            global::Obvoto.Studio.Ui.PaneSettingTemplateSelector typedInstance = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            typedInstance.AutoWhiteBalance = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_206_PaneSettingTemplateSelector_Brightness(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            return casted.Brightness;
        }
        private void set_206_PaneSettingTemplateSelector_Brightness(object instance, object Value)
        {
            global::Obvoto.Studio.Ui.PaneSettingTemplateSelector typedInstance = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            typedInstance.Brightness = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_207_PaneSettingTemplateSelector_CameraFormat(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            return casted.CameraFormat;
        }
        private void set_207_PaneSettingTemplateSelector_CameraFormat(object instance, object Value)
        {
            global::Obvoto.Studio.Ui.PaneSettingTemplateSelector typedInstance = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            typedInstance.CameraFormat = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_208_PaneSettingTemplateSelector_ColorRange(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            return casted.ColorRange;
        }
        private void set_208_PaneSettingTemplateSelector_ColorRange(object instance, object Value)
        {
            global::Obvoto.Studio.Ui.PaneSettingTemplateSelector typedInstance = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            typedInstance.ColorRange = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_209_PaneSettingTemplateSelector_Contrast(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            return casted.Contrast;
        }
        private void set_209_PaneSettingTemplateSelector_Contrast(object instance, object Value)
        {
            global::Obvoto.Studio.Ui.PaneSettingTemplateSelector typedInstance = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            typedInstance.Contrast = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_210_PaneSettingTemplateSelector_CustomEDID(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            return casted.CustomEDID;
        }
        private void set_210_PaneSettingTemplateSelector_CustomEDID(object instance, object Value)
        {
            global::Obvoto.Studio.Ui.PaneSettingTemplateSelector typedInstance = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            typedInstance.CustomEDID = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_211_PaneSettingTemplateSelector_DetailSettingGroup(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            return casted.DetailSettingGroup;
        }
        private void set_211_PaneSettingTemplateSelector_DetailSettingGroup(object instance, object Value)
        {
            global::Obvoto.Studio.Ui.PaneSettingTemplateSelector typedInstance = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            typedInstance.DetailSettingGroup = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_212_PaneSettingTemplateSelector_DynamicRange(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            return casted.DynamicRange;
        }
        private void set_212_PaneSettingTemplateSelector_DynamicRange(object instance, object Value)
        {
            global::Obvoto.Studio.Ui.PaneSettingTemplateSelector typedInstance = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            typedInstance.DynamicRange = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_213_PaneSettingTemplateSelector_EDIDMode(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            return casted.EDIDMode;
        }
        private void set_213_PaneSettingTemplateSelector_EDIDMode(object instance, object Value)
        {
            global::Obvoto.Studio.Ui.PaneSettingTemplateSelector typedInstance = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            typedInstance.EDIDMode = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_214_PaneSettingTemplateSelector_ExposureCompensation(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            return casted.ExposureCompensation;
        }
        private void set_214_PaneSettingTemplateSelector_ExposureCompensation(object instance, object Value)
        {
            global::Obvoto.Studio.Ui.PaneSettingTemplateSelector typedInstance = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            typedInstance.ExposureCompensation = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_215_PaneSettingTemplateSelector_ExposureMetering(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            return casted.ExposureMetering;
        }
        private void set_215_PaneSettingTemplateSelector_ExposureMetering(object instance, object Value)
        {
            global::Obvoto.Studio.Ui.PaneSettingTemplateSelector typedInstance = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            typedInstance.ExposureMetering = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_216_PaneSettingTemplateSelector_ExposureSettingGroup(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            return casted.ExposureSettingGroup;
        }
        private void set_216_PaneSettingTemplateSelector_ExposureSettingGroup(object instance, object Value)
        {
            global::Obvoto.Studio.Ui.PaneSettingTemplateSelector typedInstance = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            typedInstance.ExposureSettingGroup = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_217_PaneSettingTemplateSelector_FocusMetering(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            return casted.FocusMetering;
        }
        private void set_217_PaneSettingTemplateSelector_FocusMetering(object instance, object Value)
        {
            global::Obvoto.Studio.Ui.PaneSettingTemplateSelector typedInstance = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            typedInstance.FocusMetering = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_218_PaneSettingTemplateSelector_FocusPresets(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            return casted.FocusPresets;
        }
        private void set_218_PaneSettingTemplateSelector_FocusPresets(object instance, object Value)
        {
            global::Obvoto.Studio.Ui.PaneSettingTemplateSelector typedInstance = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            typedInstance.FocusPresets = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_219_PaneSettingTemplateSelector_FocusSettingGroup(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            return casted.FocusSettingGroup;
        }
        private void set_219_PaneSettingTemplateSelector_FocusSettingGroup(object instance, object Value)
        {
            global::Obvoto.Studio.Ui.PaneSettingTemplateSelector typedInstance = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            typedInstance.FocusSettingGroup = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_220_PaneSettingTemplateSelector_FramePresets(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            return casted.FramePresets;
        }
        private void set_220_PaneSettingTemplateSelector_FramePresets(object instance, object Value)
        {
            global::Obvoto.Studio.Ui.PaneSettingTemplateSelector typedInstance = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            typedInstance.FramePresets = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_221_PaneSettingTemplateSelector_FrameSettingGroup(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            return casted.FrameSettingGroup;
        }
        private void set_221_PaneSettingTemplateSelector_FrameSettingGroup(object instance, object Value)
        {
            global::Obvoto.Studio.Ui.PaneSettingTemplateSelector typedInstance = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            typedInstance.FrameSettingGroup = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_222_PaneSettingTemplateSelector_ISO(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            return casted.ISO;
        }
        private void set_222_PaneSettingTemplateSelector_ISO(object instance, object Value)
        {
            global::Obvoto.Studio.Ui.PaneSettingTemplateSelector typedInstance = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            typedInstance.ISO = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_223_PaneSettingTemplateSelector_ManualFocus(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            return casted.ManualFocus;
        }
        private void set_223_PaneSettingTemplateSelector_ManualFocus(object instance, object Value)
        {
            global::Obvoto.Studio.Ui.PaneSettingTemplateSelector typedInstance = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            typedInstance.ManualFocus = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_224_PaneSettingTemplateSelector_NoiseReduction(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            return casted.NoiseReduction;
        }
        private void set_224_PaneSettingTemplateSelector_NoiseReduction(object instance, object Value)
        {
            global::Obvoto.Studio.Ui.PaneSettingTemplateSelector typedInstance = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            typedInstance.NoiseReduction = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_225_PaneSettingTemplateSelector_PanSetting(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            return casted.PanSetting;
        }
        private void set_225_PaneSettingTemplateSelector_PanSetting(object instance, object Value)
        {
            global::Obvoto.Studio.Ui.PaneSettingTemplateSelector typedInstance = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            typedInstance.PanSetting = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_226_PaneSettingTemplateSelector_PictureSettingGroup(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            return casted.PictureSettingGroup;
        }
        private void set_226_PaneSettingTemplateSelector_PictureSettingGroup(object instance, object Value)
        {
            global::Obvoto.Studio.Ui.PaneSettingTemplateSelector typedInstance = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            typedInstance.PictureSettingGroup = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_227_PaneSettingTemplateSelector_RecordingFormat(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            return casted.RecordingFormat;
        }
        private void set_227_PaneSettingTemplateSelector_RecordingFormat(object instance, object Value)
        {
            global::Obvoto.Studio.Ui.PaneSettingTemplateSelector typedInstance = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            typedInstance.RecordingFormat = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_228_PaneSettingTemplateSelector_RecordingHdr(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            return casted.RecordingHdr;
        }
        private void set_228_PaneSettingTemplateSelector_RecordingHdr(object instance, object Value)
        {
            global::Obvoto.Studio.Ui.PaneSettingTemplateSelector typedInstance = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            typedInstance.RecordingHdr = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_229_PaneSettingTemplateSelector_RecordingMaxFramerate(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            return casted.RecordingMaxFramerate;
        }
        private void set_229_PaneSettingTemplateSelector_RecordingMaxFramerate(object instance, object Value)
        {
            global::Obvoto.Studio.Ui.PaneSettingTemplateSelector typedInstance = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            typedInstance.RecordingMaxFramerate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_230_PaneSettingTemplateSelector_RecordingQuality(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            return casted.RecordingQuality;
        }
        private void set_230_PaneSettingTemplateSelector_RecordingQuality(object instance, object Value)
        {
            global::Obvoto.Studio.Ui.PaneSettingTemplateSelector typedInstance = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            typedInstance.RecordingQuality = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_231_PaneSettingTemplateSelector_RecordingResolution(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            return casted.RecordingResolution;
        }
        private void set_231_PaneSettingTemplateSelector_RecordingResolution(object instance, object Value)
        {
            global::Obvoto.Studio.Ui.PaneSettingTemplateSelector typedInstance = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            typedInstance.RecordingResolution = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_232_PaneSettingTemplateSelector_Saturation(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            return casted.Saturation;
        }
        private void set_232_PaneSettingTemplateSelector_Saturation(object instance, object Value)
        {
            global::Obvoto.Studio.Ui.PaneSettingTemplateSelector typedInstance = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            typedInstance.Saturation = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_233_PaneSettingTemplateSelector_Sharpness(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            return casted.Sharpness;
        }
        private void set_233_PaneSettingTemplateSelector_Sharpness(object instance, object Value)
        {
            global::Obvoto.Studio.Ui.PaneSettingTemplateSelector typedInstance = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            typedInstance.Sharpness = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_234_PaneSettingTemplateSelector_ShutterSpeed(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            return casted.ShutterSpeed;
        }
        private void set_234_PaneSettingTemplateSelector_ShutterSpeed(object instance, object Value)
        {
            global::Obvoto.Studio.Ui.PaneSettingTemplateSelector typedInstance = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            typedInstance.ShutterSpeed = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_235_PaneSettingTemplateSelector_Temperature(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            return casted.Temperature;
        }
        private void set_235_PaneSettingTemplateSelector_Temperature(object instance, object Value)
        {
            global::Obvoto.Studio.Ui.PaneSettingTemplateSelector typedInstance = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            typedInstance.Temperature = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_236_PaneSettingTemplateSelector_TiltSetting(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            return casted.TiltSetting;
        }
        private void set_236_PaneSettingTemplateSelector_TiltSetting(object instance, object Value)
        {
            global::Obvoto.Studio.Ui.PaneSettingTemplateSelector typedInstance = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            typedInstance.TiltSetting = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_237_PaneSettingTemplateSelector_Tint(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            return casted.Tint;
        }
        private void set_237_PaneSettingTemplateSelector_Tint(object instance, object Value)
        {
            global::Obvoto.Studio.Ui.PaneSettingTemplateSelector typedInstance = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            typedInstance.Tint = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_238_PaneSettingTemplateSelector_Vibrancy(object instance)
        {
            var casted = (global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance;
            return casted.Vibrancy;
        }
    }
}
