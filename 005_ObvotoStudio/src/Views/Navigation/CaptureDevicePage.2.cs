/*
 * Turns connection ids from the page's markup into binding objects, and supplies static helpers
 * that write bound values into control properties. GetBindingConnector picks a bindings class by
 * id and sets its data root: the page itself for id 1, otherwise the target element's current
 * DataContext. It then wires the event that drives later updates. The XamlBindingSetters helpers
 * keep no state; those with a targetNullValue replace a null value with that fallback before
 * assigning. The nested obj3 bindings class holds per-instance state. Warning 1591 (missing XML
 * documentation) stays off until the restore that closes the file.
 */
#pragma warning disable 1591

namespace Obvoto.Studio.Views.Navigation
{
    partial class CaptureDevicePage : Microsoft.UI.Xaml.Controls.Page, Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        /// <summary>
        /// Only case 1 of GetBindingConnector assigns this field, so it stays null until the page
        /// root's connection id has been processed; the bindings objects for the other ids are
        /// returned to the caller but not stored here.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
        private ICaptureDevicePage_Bindings Bindings;

        /// <summary>
        /// Returns the bindings object created for connectionId, or null when the id matches no
        /// case. Each call builds a new instance, so calling twice with id 1 replaces the stored
        /// Bindings and adds a second Loading handler, while the first one stays subscribed.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
        {
            // Stays null for any id outside the seven handled cases, because the switch has no
            // default branch.
            Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
            // Each handled id fixes one element type and one bindings class; an id with no case
            // here gets no bindings object at all.
            switch(connectionId)
            {
            case 1:
                {
                    // Direct cast: a target that is not a Page throws InvalidCastException rather
                    // than producing null.
                    global::Microsoft.UI.Xaml.Controls.Page element1 = (global::Microsoft.UI.Xaml.Controls.Page)target;
                    // A fresh bindings object per call; nothing is shared between connections or
                    // between repeated calls.
                    CaptureDevicePage_obj1_Bindings bindings = new CaptureDevicePage_obj1_Bindings();
                    returnValue = bindings;
                    // The page itself is the data root here, so paths in these bindings resolve
                    // against page members rather than against a DataContext.
                    bindings.SetDataRoot(this);
                    // Hands the page to the bindings as their converter lookup root, the same as
                    // in cases 3, 9, 11 and 13.
                    bindings.SetConverterLookupRoot(this);
                    this.Bindings = bindings;
                    // Ties the bindings' update work to the page's Loading event; this method
                    // never unsubscribes the handler.
                    element1.Loading += bindings.Loading;
                }
                break;
            case 3:
                {
                    global::Microsoft.UI.Xaml.Controls.StackPanel element3 = (global::Microsoft.UI.Xaml.Controls.StackPanel)target;
                    CaptureDevicePage_obj3_Bindings bindings = new CaptureDevicePage_obj3_Bindings();
                    returnValue = bindings;
                    // Unlike case 1, the root is the StackPanel's DataContext at the moment of
                    // connection, which may still be null or may later be replaced; the
                    // DataContextChanged subscription below picks up later values.
                    bindings.SetDataRoot(element3.DataContext);
                    bindings.SetConverterLookupRoot(this);
                    // Keeps the bindings in step whenever the StackPanel's DataContext changes
                    // after this point.
                    element3.DataContextChanged += bindings.DataContextChangedHandler;
                    // Attaches the bindings to the element as its data template extension, so the
                    // template machinery reaches the same object that this method returns.
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element3, bindings);
                    // Also registers the same instance as the element's template component, so
                    // both registrations see one data root and one state.
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element3, bindings);
                }
                break;
            // Cases 7 and 45 follow the case 3 pattern but skip SetConverterLookupRoot, so those
            // bindings receive no lookup root from this method.
            case 7:
                {
                    // The three ItemsControl connections (7, 9 and 11) each get their own bindings
                    // class, so they bind independently even though the element type is the same.
                    global::Microsoft.UI.Xaml.Controls.ItemsControl element7 = (global::Microsoft.UI.Xaml.Controls.ItemsControl)target;
                    CaptureDevicePage_obj7_Bindings bindings = new CaptureDevicePage_obj7_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(element7.DataContext);
                    element7.DataContextChanged += bindings.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element7, bindings);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element7, bindings);
                }
                break;
            // Cases 9, 11 and 13 repeat the case 3 sequence in the same order; only the cast type
            // and the bindings class differ.
            case 9:
                {
                    global::Microsoft.UI.Xaml.Controls.ItemsControl element9 = (global::Microsoft.UI.Xaml.Controls.ItemsControl)target;
                    CaptureDevicePage_obj9_Bindings bindings = new CaptureDevicePage_obj9_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(element9.DataContext);
                    bindings.SetConverterLookupRoot(this);
                    element9.DataContextChanged += bindings.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element9, bindings);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element9, bindings);
                }
                break;
            case 11:
                {
                    global::Microsoft.UI.Xaml.Controls.ItemsControl element11 = (global::Microsoft.UI.Xaml.Controls.ItemsControl)target;
                    CaptureDevicePage_obj11_Bindings bindings = new CaptureDevicePage_obj11_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(element11.DataContext);
                    bindings.SetConverterLookupRoot(this);
                    element11.DataContextChanged += bindings.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element11, bindings);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element11, bindings);
                }
                break;
            // The target here is a single TextBlock, yet it gets the same DataContext-based root
            // and template registration as the list cases.
            case 13:
                {
                    global::Microsoft.UI.Xaml.Controls.TextBlock element13 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    CaptureDevicePage_obj13_Bindings bindings = new CaptureDevicePage_obj13_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(element13.DataContext);
                    bindings.SetConverterLookupRoot(this);
                    element13.DataContextChanged += bindings.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element13, bindings);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element13, bindings);
                }
                break;
            // The InfoBar connection, like case 7, gets a data root and event wiring but no
            // converter lookup root.
            case 45:
                {
                    global::Microsoft.UI.Xaml.Controls.InfoBar element45 = (global::Microsoft.UI.Xaml.Controls.InfoBar)target;
                    CaptureDevicePage_obj45_Bindings bindings = new CaptureDevicePage_obj45_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(element45.DataContext);
                    element45.DataContextChanged += bindings.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element45, bindings);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element45, bindings);
                }
                break;
            }
            // For id 1 the returned object is also kept in Bindings; for the other ids it is
            // referenced only by the caller and by the two registrations on the element.
            return returnValue;
        }

        /// <summary>
        /// Provides a bunch of static helper functions used for binding.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private static class XamlBindingSetters
        {
            // Microsoft.UI.Xaml.Controls.SplitView
            public static void Set_Microsoft_UI_Xaml_Controls_SplitView_IsPaneOpen(global::Microsoft.UI.Xaml.Controls.SplitView obj, global::System.Boolean value)
            {
                // Setters for value-type properties such as this bool take no targetNullValue,
                // because the value can never be null and is assigned directly.
                obj.IsPaneOpen = value;
            }
            // Microsoft.UI.Xaml.Controls.Primitives.ToggleButton
            public static void Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton obj, global::System.Boolean? value, global::System.String targetNullValue)
            {
                // The fallback applies only when the value is null and a fallback string exists.
                // For example, null with "True" is converted to true, while null with no fallback
                // leaves IsChecked null, the toggle's indeterminate state.
                if (value == null && targetNullValue != null) 
                {
                    // ConvertValue returns an object that is unboxed as bool and then widened to
                    // bool?, so the fallback text must convert to a real bool for this line to
                    // succeed.
                    value = (global::System.Boolean?)(global::System.Boolean)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Boolean), targetNullValue);
                }
                // Assigned in every case, including null, so a null source with no fallback clears
                // a previous checked state.
                obj.IsChecked = value;
            }
            // Microsoft.UI.Xaml.UIElement
            public static void Set_Microsoft_UI_Xaml_UIElement_Visibility(global::Microsoft.UI.Xaml.UIElement obj, global::Microsoft.UI.Xaml.Visibility value)
            {
                obj.Visibility = value;
            }
            // Obvoto.Studio.Ui.CameraRecordingFlyoutControl
            public static void Set_Obvoto_Studio_Ui_CameraRecordingFlyoutControl_SelectedVideoDevice(global::Obvoto.Studio.Ui.CameraRecordingFlyoutControl obj, global::Obvoto.Studio.ViewModels.VideoDevice.VideoDeviceViewModel value, global::System.String targetNullValue)
            {
                // Same fallback rule for a view model reference: a non-null targetNullValue is run
                // through ConvertValue for the view model type and cast to it. With no fallback,
                // null is assigned as it is.
                if (value == null && targetNullValue != null) 
                {
                    value = (global::Obvoto.Studio.ViewModels.VideoDevice.VideoDeviceViewModel)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::Obvoto.Studio.ViewModels.VideoDevice.VideoDeviceViewModel), targetNullValue);
                }
                obj.SelectedVideoDevice = value;
            }
            // Obvoto.Studio.Ui.RecordingFlyoutControl
            public static void Set_Obvoto_Studio_Ui_RecordingFlyoutControl_SelectedVideoDevice(global::Obvoto.Studio.Ui.RecordingFlyoutControl obj, global::Obvoto.Studio.ViewModels.VideoDevice.VideoDeviceViewModel value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null) 
                {
                    value = (global::Obvoto.Studio.ViewModels.VideoDevice.VideoDeviceViewModel)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::Obvoto.Studio.ViewModels.VideoDevice.VideoDeviceViewModel), targetNullValue);
                }
                obj.SelectedVideoDevice = value;
            }
            // Obvoto.Studio.Ui.CameraDeviceInfoFlyoutControl
            public static void Set_Obvoto_Studio_Ui_CameraDeviceInfoFlyoutControl_ViewModel(global::Obvoto.Studio.Ui.CameraDeviceInfoFlyoutControl obj, global::Obvoto.Studio.ViewModels.VideoDevice.VideoDeviceViewModel value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null) 
                {
                    value = (global::Obvoto.Studio.ViewModels.VideoDevice.VideoDeviceViewModel)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::Obvoto.Studio.ViewModels.VideoDevice.VideoDeviceViewModel), targetNullValue);
                }
                obj.ViewModel = value;
            }
            // Obvoto.Studio.Ui.CaptureDeviceInfoFlyoutControl
            public static void Set_Obvoto_Studio_Ui_CaptureDeviceInfoFlyoutControl_ViewModel(global::Obvoto.Studio.Ui.CaptureDeviceInfoFlyoutControl obj, global::Obvoto.Studio.ViewModels.VideoDevice.VideoDeviceViewModel value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null) 
                {
                    value = (global::Obvoto.Studio.ViewModels.VideoDevice.VideoDeviceViewModel)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::Obvoto.Studio.ViewModels.VideoDevice.VideoDeviceViewModel), targetNullValue);
                }
                obj.ViewModel = value;
            }
            // Microsoft.UI.Xaml.Controls.ItemsControl
            public static void Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(global::Microsoft.UI.Xaml.Controls.ItemsControl obj, global::System.Object value, global::System.String targetNullValue)
            {
                // For object-typed properties the fallback string is converted with Object as the
                // target type, so ItemsSource receives whatever ConvertValue returns for that
                // text; without a fallback, null is assigned.
                if (value == null && targetNullValue != null) 
                {
                    value = (global::System.Object)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Object), targetNullValue);
                }
                obj.ItemsSource = value;
            }
            // Microsoft.UI.Xaml.Controls.Primitives.Selector
            public static void Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedIndex(global::Microsoft.UI.Xaml.Controls.Primitives.Selector obj, global::System.Int32 value)
            {
                // SelectedIndex is passed straight through with no range check, so -1, the
                // Selector's no-selection value, and out-of-range indexes reach the control
                // unchanged.
                obj.SelectedIndex = value;
            }
            // Microsoft.UI.Xaml.Controls.ContentControl
            public static void Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(global::Microsoft.UI.Xaml.Controls.ContentControl obj, global::System.Object value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null) 
                {
                    value = (global::System.Object)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Object), targetNullValue);
                }
                obj.Content = value;
            }
            // Microsoft.UI.Xaml.Controls.Control
            public static void Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(global::Microsoft.UI.Xaml.Controls.Control obj, global::System.Boolean value)
            {
                obj.IsEnabled = value;
            }
            // Microsoft.UI.Xaml.Controls.ProgressRing
            public static void Set_Microsoft_UI_Xaml_Controls_ProgressRing_IsActive(global::Microsoft.UI.Xaml.Controls.ProgressRing obj, global::System.Boolean value)
            {
                obj.IsActive = value;
            }
            // Obvoto.Studio.Ui.CameraRecordingFlyoutControl
            public static void Set_Obvoto_Studio_Ui_CameraRecordingFlyoutControl_AudioVideoController(global::Obvoto.Studio.Ui.CameraRecordingFlyoutControl obj, global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null) 
                {
                    value = (global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel), targetNullValue);
                }
                obj.AudioVideoController = value;
            }
            // Obvoto.Studio.Ui.RecordingFlyoutControl
            public static void Set_Obvoto_Studio_Ui_RecordingFlyoutControl_AudioVideoController(global::Obvoto.Studio.Ui.RecordingFlyoutControl obj, global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null) 
                {
                    value = (global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel), targetNullValue);
                }
                obj.AudioVideoController = value;
            }
            // Obvoto.Studio.Ui.CameraRecordingFlyoutControl
            public static void Set_Obvoto_Studio_Ui_CameraRecordingFlyoutControl_AudioSourceSelection(global::Obvoto.Studio.Ui.CameraRecordingFlyoutControl obj, global::Obvoto.Studio.ViewModels.AudioSourceSelectionViewModel value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null) 
                {
                    value = (global::Obvoto.Studio.ViewModels.AudioSourceSelectionViewModel)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::Obvoto.Studio.ViewModels.AudioSourceSelectionViewModel), targetNullValue);
                }
                obj.AudioSourceSelection = value;
            }
            // Obvoto.Studio.Ui.RecordingFlyoutControl
            public static void Set_Obvoto_Studio_Ui_RecordingFlyoutControl_AudioSourceSelection(global::Obvoto.Studio.Ui.RecordingFlyoutControl obj, global::Obvoto.Studio.ViewModels.AudioSourceSelectionViewModel value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null) 
                {
                    value = (global::Obvoto.Studio.ViewModels.AudioSourceSelectionViewModel)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::Obvoto.Studio.ViewModels.AudioSourceSelectionViewModel), targetNullValue);
                }
                obj.AudioSourceSelection = value;
            }
            // Microsoft.UI.Xaml.DependencyObject
            public static void Set_Microsoft_UI_Xaml_Automation_AutomationProperties_Name(global::Microsoft.UI.Xaml.DependencyObject obj, global::System.String value, global::System.String targetNullValue)
            {
                // String-typed targets skip ConvertValue, so the fallback text is used verbatim.
                if (value == null && targetNullValue != null) 
                {
                    value = targetNullValue;
                }
                // Unlike Text or Glyph below, no empty-string substitution follows, so a null
                // value with no fallback reaches SetName as null.
                global::Microsoft.UI.Xaml.Automation.AutomationProperties.SetName(obj, value);
            }
            // Microsoft.UI.Xaml.DependencyObject
            public static void Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(global::Microsoft.UI.Xaml.DependencyObject obj, global::System.Object value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null) 
                {
                    value = (global::System.Object)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Object), targetNullValue);
                }
                // An attached property, written through ToolTipService.SetToolTip on the target
                // rather than through an instance property.
                global::Microsoft.UI.Xaml.Controls.ToolTipService.SetToolTip(obj, value);
            }
            // Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider
            public static void Set_Obvoto_BaseClasses_WinUI_Ui_Controls_Levelmeters_HorizontalLevelSlider_SliderValue(global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider obj, global::System.Single value)
            {
                // SliderValue takes a float, while ValueLeft and ValueRight take doubles; each of
                // these setters passes its value on with no conversion or clamping.
                obj.SliderValue = value;
            }
            // Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider
            public static void Set_Obvoto_BaseClasses_WinUI_Ui_Controls_Levelmeters_HorizontalLevelSlider_ValueLeft(global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider obj, global::System.Double value)
            {
                obj.ValueLeft = value;
            }
            // Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider
            public static void Set_Obvoto_BaseClasses_WinUI_Ui_Controls_Levelmeters_HorizontalLevelSlider_ValueRight(global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider obj, global::System.Double value)
            {
                obj.ValueRight = value;
            }
            // Obvoto.Studio.Common.Ui.Controls.PreviewToPrompterButton
            public static void Set_Obvoto_Studio_Common_Ui_Controls_PreviewToPrompterButton_CameraId(global::Obvoto.Studio.Common.Ui.Controls.PreviewToPrompterButton obj, global::System.String value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null) 
                {
                    value = targetNullValue;
                }
                // Two-step null handling: with value null and fallback "none", CameraId becomes
                // "none"; with both null, the ?? turns it into an empty string, so this setter
                // never writes null.
                obj.CameraId = value ?? string.Empty;
            }
            // Obvoto.Studio.Common.Ui.Controls.PreviewToPrompterButton
            public static void Set_Obvoto_Studio_Common_Ui_Controls_PreviewToPrompterButton_Service(global::Obvoto.Studio.Common.Ui.Controls.PreviewToPrompterButton obj, global::Obvoto.Studio.Common.Services.Devices.PreviewToPrompter.IPreviewToPrompterService value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null) 
                {
                    value = (global::Obvoto.Studio.Common.Services.Devices.PreviewToPrompter.IPreviewToPrompterService)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::Obvoto.Studio.Common.Services.Devices.PreviewToPrompter.IPreviewToPrompterService), targetNullValue);
                }
                // An interface-typed service reference follows the same ConvertValue fallback as
                // the view models, so a fallback string must convert to an object that implements
                // the interface.
                obj.Service = value;
            }
            // Microsoft.UI.Xaml.Controls.FontIcon
            public static void Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(global::Microsoft.UI.Xaml.Controls.FontIcon obj, global::System.String value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null) 
                {
                    value = targetNullValue;
                }
                // Same rule as CameraId: Glyph never receives null from here, because a missing
                // value with no fallback becomes an empty string.
                obj.Glyph = value ?? string.Empty;
            }
            // Microsoft.UI.Xaml.Controls.Primitives.ButtonBase
            public static void Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase obj, global::System.Windows.Input.ICommand value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null) 
                {
                    value = (global::System.Windows.Input.ICommand)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Windows.Input.ICommand), targetNullValue);
                }
                obj.Command = value;
            }
            // Obvoto.Studio.Ui.AudioVideoPlayer
            public static void Set_Obvoto_Studio_Ui_AudioVideoPlayer_IsRecording(global::Obvoto.Studio.Ui.AudioVideoPlayer obj, global::System.Boolean value)
            {
                obj.IsRecording = value;
            }
            // Obvoto.Studio.Ui.RecordButton
            public static void Set_Obvoto_Studio_Ui_RecordButton_RecordDuration(global::Obvoto.Studio.Ui.RecordButton obj, global::System.TimeSpan value)
            {
                // TimeSpan and Int64 values go straight to RecordButton; neither can be null, so
                // neither setter has a fallback parameter.
                obj.RecordDuration = value;
            }
            // Obvoto.Studio.Ui.RecordButton
            public static void Set_Obvoto_Studio_Ui_RecordButton_RecordSizeBytes(global::Obvoto.Studio.Ui.RecordButton obj, global::System.Int64 value)
            {
                obj.RecordSizeBytes = value;
            }
            // Obvoto.Studio.Ui.LibraryButton
            public static void Set_Obvoto_Studio_Ui_LibraryButton_Recording(global::Obvoto.Studio.Ui.LibraryButton obj, global::Obvoto.Studio.ViewModels.RecordingItemViewModel value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null) 
                {
                    value = (global::Obvoto.Studio.ViewModels.RecordingItemViewModel)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::Obvoto.Studio.ViewModels.RecordingItemViewModel), targetNullValue);
                }
                obj.Recording = value;
            }
            // Obvoto.Studio.Ui.AudioVideoPlayer
            public static void Set_Obvoto_Studio_Ui_AudioVideoPlayer_AudioSource(global::Obvoto.Studio.Ui.AudioVideoPlayer obj, global::Windows.Media.Playback.IMediaPlaybackSource value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null) 
                {
                    value = (global::Windows.Media.Playback.IMediaPlaybackSource)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::Windows.Media.Playback.IMediaPlaybackSource), targetNullValue);
                }
                // AudioSource and VideoSource on the player share the IMediaPlaybackSource type
                // and the same fallback rule, each in its own setter.
                obj.AudioSource = value;
            }
            // Obvoto.Studio.Ui.AudioVideoPlayer
            public static void Set_Obvoto_Studio_Ui_AudioVideoPlayer_CameraHud(global::Obvoto.Studio.Ui.AudioVideoPlayer obj, global::Obvoto.Studio.ViewModels.Hud.CameraHudViewModel value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null) 
                {
                    value = (global::Obvoto.Studio.ViewModels.Hud.CameraHudViewModel)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::Obvoto.Studio.ViewModels.Hud.CameraHudViewModel), targetNullValue);
                }
                obj.CameraHud = value;
            }
            // Obvoto.Studio.Ui.AudioVideoPlayer
            public static void Set_Obvoto_Studio_Ui_AudioVideoPlayer_IsCameraHudShown(global::Obvoto.Studio.Ui.AudioVideoPlayer obj, global::System.Boolean value)
            {
                obj.IsCameraHudShown = value;
            }
            // Obvoto.Studio.Ui.AudioVideoPlayer
            public static void Set_Obvoto_Studio_Ui_AudioVideoPlayer_IsPreviewSuspended(global::Obvoto.Studio.Ui.AudioVideoPlayer obj, global::System.Boolean value)
            {
                obj.IsPreviewSuspended = value;
            }
            // Microsoft.UI.Xaml.UIElement
            public static void Set_Microsoft_UI_Xaml_UIElement_Opacity(global::Microsoft.UI.Xaml.UIElement obj, global::System.Double value)
            {
                obj.Opacity = value;
            }
            // Obvoto.Studio.Ui.AudioVideoPlayer
            public static void Set_Obvoto_Studio_Ui_AudioVideoPlayer_PreviewController(global::Obvoto.Studio.Ui.AudioVideoPlayer obj, global::Obvoto.Studio.Services.IPreviewController value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null) 
                {
                    value = (global::Obvoto.Studio.Services.IPreviewController)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::Obvoto.Studio.Services.IPreviewController), targetNullValue);
                }
                obj.PreviewController = value;
            }
            // Obvoto.Studio.Ui.AudioVideoPlayer
            public static void Set_Obvoto_Studio_Ui_AudioVideoPlayer_Status(global::Obvoto.Studio.Ui.AudioVideoPlayer obj, global::Obvoto.Studio.ViewModels.MediaPlayerStatus value)
            {
                obj.Status = value;
            }
            // Obvoto.Studio.Ui.AudioVideoPlayer
            public static void Set_Obvoto_Studio_Ui_AudioVideoPlayer_UseSwapChainRendering(global::Obvoto.Studio.Ui.AudioVideoPlayer obj, global::System.Boolean value)
            {
                obj.UseSwapChainRendering = value;
            }
            // Obvoto.Studio.Ui.AudioVideoPlayer
            public static void Set_Obvoto_Studio_Ui_AudioVideoPlayer_VideoSource(global::Obvoto.Studio.Ui.AudioVideoPlayer obj, global::Windows.Media.Playback.IMediaPlaybackSource value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null) 
                {
                    value = (global::Windows.Media.Playback.IMediaPlaybackSource)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::Windows.Media.Playback.IMediaPlaybackSource), targetNullValue);
                }
                obj.VideoSource = value;
            }
            // Microsoft.UI.Xaml.Controls.Border
            public static void Set_Microsoft_UI_Xaml_Controls_Border_BorderThickness(global::Microsoft.UI.Xaml.Controls.Border obj, global::Microsoft.UI.Xaml.Thickness value)
            {
                // Thickness is a struct, so the whole value replaces the old one; changing a
                // single edge takes a new Thickness.
                obj.BorderThickness = value;
            }
            // Microsoft.UI.Xaml.Controls.ContentPresenter
            public static void Set_Microsoft_UI_Xaml_Controls_ContentPresenter_Content(global::Microsoft.UI.Xaml.Controls.ContentPresenter obj, global::System.Object value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null) 
                {
                    value = (global::System.Object)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Object), targetNullValue);
                }
                obj.Content = value;
            }
            // Microsoft.UI.Xaml.Controls.TextBlock
            public static void Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(global::Microsoft.UI.Xaml.Controls.TextBlock obj, global::System.String value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null) 
                {
                    value = targetNullValue;
                }
                // Worked cases: "Cam 1" passes through unchanged; null with fallback "n/a" shows
                // "n/a"; null with no fallback shows an empty string rather than null.
                obj.Text = value ?? string.Empty;
            }
            // Obvoto.Studio.Ui.RecordingFlyoutControl
            public static void Set_Obvoto_Studio_Ui_RecordingFlyoutControl_SelectedAudioInput(global::Obvoto.Studio.Ui.RecordingFlyoutControl obj, global::Obvoto.EGAVDeviceSupport.EGAVDS_AUDIO_INPUT value)
            {
                obj.SelectedAudioInput = value;
            }
            // Microsoft.UI.Xaml.Media.Imaging.BitmapImage
            public static void Set_Microsoft_UI_Xaml_Media_Imaging_BitmapImage_UriSource(global::Microsoft.UI.Xaml.Media.Imaging.BitmapImage obj, global::System.Uri value, global::System.String targetNullValue)
            {
                // A fallback string is converted to Uri by ConvertValue, so it must be text that
                // can form a Uri; null with no fallback assigns null to UriSource.
                if (value == null && targetNullValue != null) 
                {
                    value = (global::System.Uri)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Uri), targetNullValue);
                }
                obj.UriSource = value;
            }
            // Obvoto.Studio.Ui.DeviceInfoButton
            public static void Set_Obvoto_Studio_Ui_DeviceInfoButton_IsUpdateAvailable(global::Obvoto.Studio.Ui.DeviceInfoButton obj, global::System.Boolean value)
            {
                obj.IsUpdateAvailable = value;
            }
            // Obvoto.Studio.Ui.CameraDeviceInfoFlyoutControl
            public static void Set_Obvoto_Studio_Ui_CameraDeviceInfoFlyoutControl_CameraDeviceInfoSettingGroupVm(global::Obvoto.Studio.Ui.CameraDeviceInfoFlyoutControl obj, global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.CameraDeviceInfoSettingGroupViewModel value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null) 
                {
                    value = (global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.CameraDeviceInfoSettingGroupViewModel)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.CameraDeviceInfoSettingGroupViewModel), targetNullValue);
                }
                obj.CameraDeviceInfoSettingGroupVm = value;
            }
            // Microsoft.UI.Xaml.Controls.InfoBar
            public static void Set_Microsoft_UI_Xaml_Controls_InfoBar_Title(global::Microsoft.UI.Xaml.Controls.InfoBar obj, global::System.String value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null) 
                {
                    value = targetNullValue;
                }
                // Title and Message on the InfoBar follow the TextBlock.Text rule and never
                // receive null, whereas IconSource and CloseButtonCommand accept null.
                obj.Title = value ?? string.Empty;
            }
            // Microsoft.UI.Xaml.Controls.InfoBar
            public static void Set_Microsoft_UI_Xaml_Controls_InfoBar_CloseButtonCommand(global::Microsoft.UI.Xaml.Controls.InfoBar obj, global::System.Windows.Input.ICommand value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null) 
                {
                    value = (global::System.Windows.Input.ICommand)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Windows.Input.ICommand), targetNullValue);
                }
                // A null command with no fallback is assigned as it is, leaving the close button
                // with no command.
                obj.CloseButtonCommand = value;
            }
            // Microsoft.UI.Xaml.Controls.InfoBar
            public static void Set_Microsoft_UI_Xaml_Controls_InfoBar_IconSource(global::Microsoft.UI.Xaml.Controls.InfoBar obj, global::Microsoft.UI.Xaml.Controls.IconSource value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null) 
                {
                    value = (global::Microsoft.UI.Xaml.Controls.IconSource)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::Microsoft.UI.Xaml.Controls.IconSource), targetNullValue);
                }
                obj.IconSource = value;
            }
            // Microsoft.UI.Xaml.Controls.InfoBar
            public static void Set_Microsoft_UI_Xaml_Controls_InfoBar_IsClosable(global::Microsoft.UI.Xaml.Controls.InfoBar obj, global::System.Boolean value)
            {
                obj.IsClosable = value;
            }
            // Microsoft.UI.Xaml.Controls.InfoBar
            public static void Set_Microsoft_UI_Xaml_Controls_InfoBar_IsOpen(global::Microsoft.UI.Xaml.Controls.InfoBar obj, global::System.Boolean value)
            {
                // IsOpen is written directly, so the bar's open state follows the bound bool each
                // time this setter runs.
                obj.IsOpen = value;
            }
            // Microsoft.UI.Xaml.Controls.InfoBar
            public static void Set_Microsoft_UI_Xaml_Controls_InfoBar_Message(global::Microsoft.UI.Xaml.Controls.InfoBar obj, global::System.String value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null) 
                {
                    value = targetNullValue;
                }
                obj.Message = value ?? string.Empty;
            }
            // Microsoft.UI.Xaml.Controls.InfoBar
            public static void Set_Microsoft_UI_Xaml_Controls_InfoBar_Severity(global::Microsoft.UI.Xaml.Controls.InfoBar obj, global::Microsoft.UI.Xaml.Controls.InfoBarSeverity value)
            {
                // Severity is an enum value passed on unchanged, with no fallback parameter.
                obj.Severity = value;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private partial class CaptureDevicePage_obj3_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICaptureDevicePage_Bindings
        {
            // Data bound type: Obvoto.Studio.ViewModels.Settings.DeviceSettingCategoryViewModel
            private global::Obvoto.Studio.ViewModels.Settings.DeviceSettingCategoryViewModel dataRoot;
            /// <summary>
            /// Starts false; as a per-instance field, each bindings object that GetBindingConnector
            /// creates begins uninitialized.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// 1&lt;&lt;31 sets only the sign bit, so the cast gives int.MinValue (-2147483648). As
            /// a single bit it can be OR-ed with other flags without overlapping them.
            /// </summary>
            private const int NOT_PHASED = (int)(1<<31);
            /// <summary>
            /// 1&lt;&lt;30 is 1073741824, one bit below NOT_PHASED, so the two flags are distinct
            /// and can be tested on their own with a bitwise AND, as in (flags &amp; DATA_CHANGED)
            /// != 0.
            /// </summary>
            private const int DATA_CHANGED = (int)(1<<30);

            // Resources
            private global::Microsoft.UI.Xaml.ResourceDictionary localResources;
            /// <summary>
            /// Held weakly so these bindings don't keep the element alive; TryGetTarget can return
            /// false once the element has been collected, and any lookup through it has to allow
            /// for that.
            /// </summary>
            private global::System.WeakReference<global::Microsoft.UI.Xaml.FrameworkElement> converterLookupRoot;


            /// <summary>
            /// Starts false; it is a per-instance flag about the DataContextChanged handler that
            /// GetBindingConnector subscribes for this element.
            /// </summary>
            private bool removedDataContextHandler = false;

            // Fields for each control that has x:Bind markup
            private global::System.WeakReference obj3;
            /// <summary>
            /// Unlike the weakly held obj3, obj4 and obj5 are ordinary references, so these two
            /// ItemsControls stay reachable for as long as the bindings object is.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.ItemsControl obj4;
            private global::Microsoft.UI.Xaml.Controls.ItemsControl obj5;

            /// <summary>
            /// A per-instance tracking helper declared without an initializer, so it is null until
            /// something assigns it.
            /// </summary>
            private CaptureDevicePage_obj3_BindingsTracking bindingsTracking; 
        }
    }
}

#pragma warning restore 1591
