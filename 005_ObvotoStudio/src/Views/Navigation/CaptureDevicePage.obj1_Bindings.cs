/*
 * Keeps the state of one set of bindings for the page: typed references to the controls and images
 * it writes to, the page it binds against, an initialization flag, two phase flag constants, and
 * what it needs to look up converters and resources. Pending function bindings are held in a
 * dictionary keyed by name, so queuing the same binding twice keeps one entry. The constructor
 * creates the tracking helper at once and hands it this instance, so the helper exists before any
 * update that uses it.
 */
namespace Obvoto.Studio.Views.Navigation;

internal sealed partial class CaptureDevicePage : global::Microsoft.UI.Xaml.Controls.Page, global::Microsoft.UI.Xaml.Markup.IComponentConnector
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.Markup.IComponentConnector")]
    [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CameraRecordingFlyoutControl_CameraRecordingFlyoutControl_obj1_BindingsWinRTTypeDetails))]
    private partial class CaptureDevicePage_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.ICaptureDevicePage_Bindings
    {
        // Keep track of what function bindings pending for each binding type.
        private System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> PendingFunctionBindings = new System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();

        // Fields for each of the binding function parts
        private global::Microsoft.UI.Xaml.Controls.SplitView obj14;

        /// <summary>
        /// Each objNN field holds one element from the page's tree whose properties this binding
        /// set writes. The field type fixes which setters can apply, such as a SegmentedEx here or
        /// a BitmapImage further down.
        /// </summary>
        private global::Microsoft.UI.Xaml.Controls.Grid obj16;

        private global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx obj17;

        private global::Microsoft.UI.Xaml.Controls.ScrollViewer obj18;

        private global::Microsoft.UI.Xaml.Controls.ProgressRing obj19;

        private global::Microsoft.UI.Xaml.Controls.ContentControl obj20;

        private global::Microsoft.UI.Xaml.Controls.ContentControl obj21;

        private global::Microsoft.UI.Xaml.Controls.AppBarToggleButton obj24;

        private global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider obj25;

        private global::Obvoto.Studio.Common.Ui.Controls.PreviewToPrompterButton obj26;

        private global::Microsoft.UI.Xaml.Controls.AppBarToggleButton obj27;

        private global::Microsoft.UI.Xaml.Controls.Grid obj28;

        private global::Microsoft.UI.Xaml.Controls.FontIcon obj30;

        private global::Microsoft.UI.Xaml.Controls.AppBarToggleButton obj31;

        private global::Microsoft.UI.Xaml.Controls.FontIcon obj32;

        private global::Microsoft.UI.Xaml.Controls.FontIcon obj34;

        private global::Microsoft.UI.Xaml.Controls.FontIcon obj36;

        private global::Microsoft.UI.Xaml.Controls.AppBarButton obj37;

        private global::Microsoft.UI.Xaml.Controls.FontIcon obj38;

        private global::Obvoto.Studio.Ui.RecordButton obj39;

        private global::Obvoto.Studio.Ui.LibraryButton obj40;

        private global::Microsoft.UI.Xaml.Controls.Grid obj41;

        private global::Obvoto.Studio.Ui.AudioVideoPlayer obj43;

        private global::Microsoft.UI.Xaml.Controls.Border obj44;

        private global::Microsoft.UI.Xaml.Controls.Grid obj45;

        private global::Microsoft.UI.Xaml.Controls.ContentPresenter obj46;

        /// <summary>
        /// The page the bound values are read from; as a field it starts out null.
        /// </summary>
        private CaptureDevicePage dataRoot;

        /// <summary>
        /// Starts false, so any check on it treats the object as not yet set up until it is
        /// switched on.
        /// </summary>
        private bool initialized = false;

        /// <summary>
        /// Bit flag for an update that is not tied to a numbered phase. 1 &lt;&lt; 31 sets the sign
        /// bit, so its int value is negative (int.MinValue), and tests must use a bitwise AND
        /// against it rather than a comparison such as greater than zero.
        /// </summary>
        private const int NOT_PHASED = (1 << 31);

        /// <summary>
        /// Bit flag for an update caused by changed data. 1 &lt;&lt; 30 is 1073741824, a bit of its
        /// own, so it can be combined with NOT_PHASED or a phase bit in one int without overlap.
        /// </summary>
        private const int DATA_CHANGED = (1 << 30);

        // Fields for binding resources
        private Microsoft.UI.Xaml.ResourceDictionary localResources;

        /// <summary>
        /// Held weakly so this object does not keep the element alive; a lookup must call
        /// TryGetTarget and cope with a collected target.
        /// </summary>
        private global::System.WeakReference<Microsoft.UI.Xaml.FrameworkElement> converterLookupRoot;

        private global::Microsoft.UI.Xaml.Controls.ContentControl obj53;

        private global::Microsoft.UI.Xaml.Controls.Border obj55;

        private global::Microsoft.UI.Xaml.Controls.DropDownButton obj56;

        private global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton obj57;

        private global::Microsoft.UI.Xaml.Controls.FontIcon obj58;

        private global::Microsoft.UI.Xaml.Controls.FontIcon obj59;

        private global::Microsoft.UI.Xaml.Controls.TextBlock obj60;

        private global::Obvoto.Studio.Ui.CameraRecordingFlyoutControl obj62;

        private global::Obvoto.Studio.Ui.RecordingFlyoutControl obj63;

        private global::Microsoft.UI.Xaml.Controls.TextBlock obj64;

        private global::Microsoft.UI.Xaml.Media.Imaging.BitmapImage obj65;

        private global::Microsoft.UI.Xaml.Controls.TextBlock obj67;

        private global::Obvoto.Studio.Ui.DeviceInfoButton obj68;

        private global::Obvoto.Studio.Ui.CameraDeviceInfoFlyoutControl obj69;

        private global::Obvoto.Studio.Ui.CaptureDeviceInfoFlyoutControl obj70;

        private global::Microsoft.UI.Xaml.Media.Imaging.BitmapImage obj71;

        /// <summary>
        /// Helper that manages listeners for this binding set; the constructor assigns it, so it is
        /// set on every constructed instance.
        /// </summary>
        private CaptureDevicePage.CaptureDevicePage_obj1_Bindings.CaptureDevicePage_obj1_BindingsTracking bindingsTracking;

        public CaptureDevicePage_obj1_Bindings()
        {
            // Passing this lets the tracking helper call back into the binding set when it is
            // notified.
            bindingsTracking = new CaptureDevicePage.CaptureDevicePage_obj1_Bindings.CaptureDevicePage_obj1_BindingsTracking(this);
        }
    }
}
