/*
 * Lets callers read and write properties of WinUI, toolkit and app types through untyped accessor
 * methods. Each getter casts its object argument to the declaring type and returns the member's
 * value as object, boxing value types such as Boolean, Double, Int32 and enums. Each setter casts
 * the instance the same way and converts the untyped value to the member's declared type where
 * that type isn't object. A value of the wrong runtime type throws InvalidCastException, and null
 * for a value-type member throws NullReferenceException. A getter and setter for one member share
 * the same numeric prefix and member name. A few pairs call static Get and Set methods on the
 * target element, and no method keeps state of its own.
 */
namespace Obvoto.Studio.Obvoto_Studio_XamlTypeInfo
{
    using global::Obvoto.BaseClasses.WinUI.DataTypes;
    using global::Obvoto.BaseClasses.WinUI.Ui;
    using global::Obvoto.BaseClasses.WinUI.Ui.Controls;
    using global::Obvoto.Studio.Ui;
    using global::Obvoto.Studio.Ui.Converters;
    using global::Obvoto.Studio.Ui.Dialogs;
    using global::Obvoto.Studio.Ui.InfoScreens;
    using global::Obvoto.Studio.ViewModels;
    using global::Obvoto.Studio.ViewModels.InfoScreens;
    using global::System;
    using global::System.Collections.ObjectModel;
    using global::System.Collections.Specialized;
    using global::System.Threading;
    using global::System.Threading.Channels;
    using global::Microsoft.UI.Xaml;
    using global::Microsoft.UI.Xaml.Controls;
    using global::Microsoft.UI.Xaml.Markup;

    partial class XamlTypeInfoProvider
    {
        /// <summary>
        /// The value must be a DataTemplate or null. Null passes the reference cast and is assigned
        /// as is, while any other object, such as a Style, throws InvalidCastException before the
        /// property is touched.
        /// </summary>
        private void set_238_PaneSettingTemplateSelector_Vibrancy(object instance, global::System.Object Value)
        {
            ((global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance).Vibrancy = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        /// <summary>
        /// Reads through the concrete selector type, so passing an instance of any other class,
        /// even another template selector, throws InvalidCastException instead of returning null.
        /// </summary>
        private object get_239_PaneSettingTemplateSelector_WhiteBalanceSettingGroup(object instance)
        {
            return ((global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance).WhiteBalanceSettingGroup;
        }
        private void set_239_PaneSettingTemplateSelector_WhiteBalanceSettingGroup(object instance, global::System.Object Value)
        {
            ((global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance).WhiteBalanceSettingGroup = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_240_PaneSettingTemplateSelector_ZoomSetting(object instance)
        {
            return ((global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance).ZoomSetting;
        }
        /// <summary>
        /// Follows the same rule as the other selector template setters: a DataTemplate or null is
        /// accepted, and anything else fails the cast before assignment.
        /// </summary>
        private void set_240_PaneSettingTemplateSelector_ZoomSetting(object instance, global::System.Object Value)
        {
            ((global::Obvoto.Studio.Ui.PaneSettingTemplateSelector)instance).ZoomSetting = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        /// <summary>
        /// The cast needs a behavior closed over MediaPlayerElement exactly, or a class derived
        /// from it. Generic classes are not variant, so a behavior closed over another element
        /// type, such as Behavior&lt;Grid&gt;, throws InvalidCastException. No setter is paired
        /// with this getter among these accessors.
        /// </summary>
        private object get_241_Behavior_AssociatedObject(object instance)
        {
            return ((global::Microsoft.Xaml.Interactivity.Behavior<global::Microsoft.UI.Xaml.Controls.MediaPlayerElement>)instance).AssociatedObject;
        }
        /// <summary>
        /// The Boolean is boxed on return, so the caller gets an object and has to unbox it to
        /// Boolean before using it as a flag.
        /// </summary>
        private object get_242_GroupedListView_CloseParentFlyoutOnSelection(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.GroupedListView)instance).CloseParentFlyoutOnSelection;
        }
        /// <summary>
        /// Unboxing needs a boxed Boolean. Passing the string "True" throws InvalidCastException
        /// and passing null throws NullReferenceException, so any text-to-bool conversion has to
        /// happen before this call.
        /// </summary>
        private void set_242_GroupedListView_CloseParentFlyoutOnSelection(object instance, global::System.Object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.GroupedListView)instance).CloseParentFlyoutOnSelection = (global::System.Boolean)Value;
        }
        private object get_243_GroupedListView_ItemSource(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.GroupedListView)instance).ItemSource;
        }
        /// <summary>
        /// The value only has to implement INotifyCollectionChanged, whatever its concrete class.
        /// An ObservableCollection passes the cast, but a plain List&lt;T&gt; does not implement
        /// the interface and throws InvalidCastException. Null passes and is assigned.
        /// </summary>
        private void set_243_GroupedListView_ItemSource(object instance, global::System.Object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.GroupedListView)instance).ItemSource = (global::System.Collections.Specialized.INotifyCollectionChanged)Value;
        }
        /// <summary>
        /// Same boxing rule as the other Boolean getters; the setter below accepts only a boxed
        /// Boolean.
        /// </summary>
        private object get_244_GroupedListView_PreserveGroupOrder(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.GroupedListView)instance).PreserveGroupOrder;
        }
        private void set_244_GroupedListView_PreserveGroupOrder(object instance, global::System.Object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.GroupedListView)instance).PreserveGroupOrder = (global::System.Boolean)Value;
        }
        /// <summary>
        /// No setter accompanies this getter among these accessors, so through this path the
        /// grouped view can be read but not replaced.
        /// </summary>
        private object get_245_GroupedListView_GroupedItems(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.GroupedListView)instance).GroupedItems;
        }
        /// <summary>
        /// The cast targets the interface, so any class that implements IGroupableItem passes.
        /// GroupName and GroupHeader each come with only a getter here.
        /// </summary>
        private object get_246_IGroupableItem_GroupName(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.DataTypes.IGroupableItem)instance).GroupName;
        }
        private object get_247_IGroupableItem_GroupHeader(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.DataTypes.IGroupableItem)instance).GroupHeader;
        }
        /// <summary>
        /// The cast needs type arguments of exactly string and IGroupableItem, or a class derived
        /// from that closed group type. A group keyed by int throws InvalidCastException even when
        /// its items implement IGroupableItem, because the generic class is invariant.
        /// </summary>
        private object get_248_ReadOnlyObservableGroup_Key(object instance)
        {
            return ((global::CommunityToolkit.Mvvm.Collections.ReadOnlyObservableGroup<string, global::Obvoto.BaseClasses.WinUI.DataTypes.IGroupableItem>)instance).Key;
        }
        /// <summary>
        /// The element type must be IGroupableItem exactly. The int count is boxed, so the caller
        /// receives an object holding an Int32, not a Double or Int64.
        /// </summary>
        private object get_249_ReadOnlyCollection_Count(object instance)
        {
            return ((global::System.Collections.ObjectModel.ReadOnlyCollection<global::Obvoto.BaseClasses.WinUI.DataTypes.IGroupableItem>)instance).Count;
        }
        private object get_250_ProgressRing_IsActive(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).IsActive;
        }
        /// <summary>
        /// A boxed Boolean is required. Passing 1 or "true" throws InvalidCastException rather than
        /// being coerced to true.
        /// </summary>
        private void set_250_ProgressRing_IsActive(object instance, global::System.Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).IsActive = (global::System.Boolean)Value;
        }
        private object get_251_ProgressRing_IsIndeterminate(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).IsIndeterminate;
        }
        private void set_251_ProgressRing_IsIndeterminate(object instance, global::System.Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).IsIndeterminate = (global::System.Boolean)Value;
        }
        private object get_252_ProgressRing_Maximum(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Maximum;
        }
        /// <summary>
        /// Unboxing requires a boxed Double exactly, with no numeric widening. For example, a boxed
        /// Int32 5 throws InvalidCastException, while a boxed 5.0 is assigned as Maximum 5.
        /// </summary>
        private void set_252_ProgressRing_Maximum(object instance, global::System.Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Maximum = (global::System.Double)Value;
        }
        private object get_253_ProgressRing_Minimum(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Minimum;
        }
        /// <summary>
        /// Only the unbox to Double happens here, with no comparison against Maximum before
        /// assignment, so any ordering between Minimum and Maximum is left to the control.
        /// </summary>
        private void set_253_ProgressRing_Minimum(object instance, global::System.Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Minimum = (global::System.Double)Value;
        }
        /// <summary>
        /// Only a getter exists for TemplateSettings among these accessors; the returned object
        /// comes straight from the control.
        /// </summary>
        private object get_254_ProgressRing_TemplateSettings(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).TemplateSettings;
        }
        private object get_255_ProgressRing_Value(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Value;
        }
        /// <summary>
        /// Like Minimum and Maximum, Value must arrive as a boxed Double; for example, a boxed 0.5f
        /// float throws InvalidCastException.
        /// </summary>
        private void set_255_ProgressRing_Value(object instance, global::System.Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Value = (global::System.Double)Value;
        }
        private object get_256_ComboBoxItemDisabledStyleSelector_ShouldDisablePredicate(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxItemDisabledStyleSelector)instance).ShouldDisablePredicate;
        }
        /// <summary>
        /// The delegate must be typed exactly as Func&lt;object, bool&gt; or be null. A
        /// Func&lt;string, bool&gt; is a different delegate type, and since contravariance only
        /// runs the other way, the cast throws InvalidCastException.
        /// </summary>
        private void set_256_ComboBoxItemDisabledStyleSelector_ShouldDisablePredicate(object instance, global::System.Object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxItemDisabledStyleSelector)instance).ShouldDisablePredicate = (global::System.Func<global::System.Object, global::System.Boolean>)Value;
        }
        private object get_257_ComboBoxItemDisabledStyleSelector_DisabledStyle(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxItemDisabledStyleSelector)instance).DisabledStyle;
        }
        /// <summary>
        /// Accepts a Style or null; a DataTemplate or any other resource type fails the reference
        /// cast.
        /// </summary>
        private void set_257_ComboBoxItemDisabledStyleSelector_DisabledStyle(object instance, global::System.Object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxItemDisabledStyleSelector)instance).DisabledStyle = (global::Microsoft.UI.Xaml.Style)Value;
        }
        private object get_258_BoolToStyleConverter_FalseStyle(object instance)
        {
            return ((global::Obvoto.Studio.Ui.Converters.BoolToStyleConverter)instance).FalseStyle;
        }
        /// <summary>
        /// FalseStyle and TrueStyle are set independently, each accepting a Style or null, so one
        /// can be filled while the other stays unset.
        /// </summary>
        private void set_258_BoolToStyleConverter_FalseStyle(object instance, global::System.Object Value)
        {
            ((global::Obvoto.Studio.Ui.Converters.BoolToStyleConverter)instance).FalseStyle = (global::Microsoft.UI.Xaml.Style)Value;
        }
        private object get_259_BoolToStyleConverter_TrueStyle(object instance)
        {
            return ((global::Obvoto.Studio.Ui.Converters.BoolToStyleConverter)instance).TrueStyle;
        }
        private void set_259_BoolToStyleConverter_TrueStyle(object instance, global::System.Object Value)
        {
            ((global::Obvoto.Studio.Ui.Converters.BoolToStyleConverter)instance).TrueStyle = (global::Microsoft.UI.Xaml.Style)Value;
        }
        private object get_260_ContentDialogEx_HeaderIcon(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance).HeaderIcon;
        }
        /// <summary>
        /// HeaderIcon is a value of the IconType type, so null cannot be unboxed and throws
        /// NullReferenceException, and a boxed string naming an icon throws InvalidCastException.
        /// </summary>
        private void set_260_ContentDialogEx_HeaderIcon(object instance, global::System.Object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance).HeaderIcon = (global::Obvoto.BaseClasses.WinUI.Ui.Resources.IconType)Value;
        }
        private object get_261_ContentDialogEx_IsCloseButtonEnabled(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance).IsCloseButtonEnabled;
        }
        private void set_261_ContentDialogEx_IsCloseButtonEnabled(object instance, global::System.Object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance).IsCloseButtonEnabled = (global::System.Boolean)Value;
        }
        private object get_262_ContentDialogEx_HeaderCloseButtonVisibility(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance).HeaderCloseButtonVisibility;
        }
        /// <summary>
        /// Visibility is an enum, so a boxed Boolean such as true is not converted to Visible. It
        /// throws InvalidCastException, so a converter has to produce the Visibility value first.
        /// </summary>
        private void set_262_ContentDialogEx_HeaderCloseButtonVisibility(object instance, global::System.Object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance).HeaderCloseButtonVisibility = (global::Microsoft.UI.Xaml.Visibility)Value;
        }
        private object get_263_ContentDialogEx_RequestedWidth(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance).RequestedWidth;
        }
        /// <summary>
        /// The width, minimum height, height and window height setters all cast to the same
        /// ContentDialogExSize type. A value obtained as ContentDialogExSize therefore fits any of
        /// the four without conversion.
        /// </summary>
        private void set_263_ContentDialogEx_RequestedWidth(object instance, global::System.Object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance).RequestedWidth = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogExSize)Value;
        }
        private object get_264_ContentDialogEx_RequestedMinHeight(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance).RequestedMinHeight;
        }
        private void set_264_ContentDialogEx_RequestedMinHeight(object instance, global::System.Object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance).RequestedMinHeight = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogExSize)Value;
        }
        private object get_265_ContentDialogEx_RequestedHeight(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance).RequestedHeight;
        }
        private void set_265_ContentDialogEx_RequestedHeight(object instance, global::System.Object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance).RequestedHeight = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogExSize)Value;
        }
        private object get_266_ContentDialogEx_RequestedWindowHeight(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance).RequestedWindowHeight;
        }
        private void set_266_ContentDialogEx_RequestedWindowHeight(object instance, global::System.Object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance).RequestedWindowHeight = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogExSize)Value;
        }
        /// <summary>
        /// The command is exposed through a getter only; no matching setter appears among these
        /// accessors.
        /// </summary>
        private object get_267_ContentDialogEx_InternalInvokeCloseButtonCommand(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance).InternalInvokeCloseButtonCommand;
        }
        private object get_268_RecordingWindowCloseDialog_ParentWindow(object instance)
        {
            return ((global::Obvoto.Studio.Ui.Dialogs.RecordingWindowCloseDialog)instance).ParentWindow;
        }
        /// <summary>
        /// The cast targets the IWindowBase interface, so any class implementing it passes. An
        /// object that does not implement it throws InvalidCastException, and null is assigned as
        /// is.
        /// </summary>
        private void set_268_RecordingWindowCloseDialog_ParentWindow(object instance, global::System.Object Value)
        {
            ((global::Obvoto.Studio.Ui.Dialogs.RecordingWindowCloseDialog)instance).ParentWindow = (global::Obvoto.BaseClasses.WinUI.IWindowBase)Value;
        }
        private object get_269_IsEqualStateTrigger_Value(object instance)
        {
            return ((global::CommunityToolkit.WinUI.IsEqualStateTrigger)instance).Value;
        }
        /// <summary>
        /// The property is typed as object, so the value goes through with no cast. Null, strings,
        /// numbers and enums are all assigned unchanged, and no error can come from the value here.
        /// </summary>
        private void set_269_IsEqualStateTrigger_Value(object instance, global::System.Object Value)
        {
            ((global::CommunityToolkit.WinUI.IsEqualStateTrigger)instance).Value = Value;
        }
        private object get_270_IsEqualStateTrigger_To(object instance)
        {
            return ((global::CommunityToolkit.WinUI.IsEqualStateTrigger)instance).To;
        }
        /// <summary>
        /// Like Value, To takes any object unconverted; only the instance cast to
        /// IsEqualStateTrigger can fail.
        /// </summary>
        private void set_270_IsEqualStateTrigger_To(object instance, global::System.Object Value)
        {
            ((global::CommunityToolkit.WinUI.IsEqualStateTrigger)instance).To = Value;
        }
        private object get_271_FrameRegionPad_AspectRatio(object instance)
        {
            return ((global::Obvoto.Studio.Ui.FrameRegionPad)instance).AspectRatio;
        }
        /// <summary>
        /// AspectRatio must be a boxed Double. For example, a boxed Int32 from an integer literal
        /// throws, while a boxed 1.7777 is assigned.
        /// </summary>
        private void set_271_FrameRegionPad_AspectRatio(object instance, global::System.Object Value)
        {
            ((global::Obvoto.Studio.Ui.FrameRegionPad)instance).AspectRatio = (global::System.Double)Value;
        }
        private object get_272_FrameRegionPad_ZoomValue(object instance)
        {
            return ((global::Obvoto.Studio.Ui.FrameRegionPad)instance).ZoomValue;
        }
        /// <summary>
        /// ZoomValue, ZoomMinimum and ZoomMaximum are each set on their own after one unbox.
        /// Nothing here keeps ZoomValue between the other two, so setting ZoomValue to 5.0 while
        /// ZoomMaximum is 4.0 is passed through unchanged.
        /// </summary>
        private void set_272_FrameRegionPad_ZoomValue(object instance, global::System.Object Value)
        {
            ((global::Obvoto.Studio.Ui.FrameRegionPad)instance).ZoomValue = (global::System.Double)Value;
        }
        private object get_273_FrameRegionPad_ZoomMinimum(object instance)
        {
            return ((global::Obvoto.Studio.Ui.FrameRegionPad)instance).ZoomMinimum;
        }
        private void set_273_FrameRegionPad_ZoomMinimum(object instance, global::System.Object Value)
        {
            ((global::Obvoto.Studio.Ui.FrameRegionPad)instance).ZoomMinimum = (global::System.Double)Value;
        }
        private object get_274_FrameRegionPad_ZoomMaximum(object instance)
        {
            return ((global::Obvoto.Studio.Ui.FrameRegionPad)instance).ZoomMaximum;
        }
        private void set_274_FrameRegionPad_ZoomMaximum(object instance, global::System.Object Value)
        {
            ((global::Obvoto.Studio.Ui.FrameRegionPad)instance).ZoomMaximum = (global::System.Double)Value;
        }
        private object get_275_FrameRegionPad_PanPercent(object instance)
        {
            return ((global::Obvoto.Studio.Ui.FrameRegionPad)instance).PanPercent;
        }
        /// <summary>
        /// Pan and tilt values are Int32, unlike the Double zoom values. A boxed 50.0 throws
        /// InvalidCastException, and only a boxed integer such as 50 is assigned.
        /// </summary>
        private void set_275_FrameRegionPad_PanPercent(object instance, global::System.Object Value)
        {
            ((global::Obvoto.Studio.Ui.FrameRegionPad)instance).PanPercent = (global::System.Int32)Value;
        }
        private object get_276_FrameRegionPad_TiltPercent(object instance)
        {
            return ((global::Obvoto.Studio.Ui.FrameRegionPad)instance).TiltPercent;
        }
        private void set_276_FrameRegionPad_TiltPercent(object instance, global::System.Object Value)
        {
            ((global::Obvoto.Studio.Ui.FrameRegionPad)instance).TiltPercent = (global::System.Int32)Value;
        }
        private object get_277_FrameRegionPad_PanExtent(object instance)
        {
            return ((global::Obvoto.Studio.Ui.FrameRegionPad)instance).PanExtent;
        }
        /// <summary>
        /// The extents unbox to Int32 like the percent values. No relation between an extent and
        /// its percent value is enforced at this point.
        /// </summary>
        private void set_277_FrameRegionPad_PanExtent(object instance, global::System.Object Value)
        {
            ((global::Obvoto.Studio.Ui.FrameRegionPad)instance).PanExtent = (global::System.Int32)Value;
        }
        private object get_278_FrameRegionPad_TiltExtent(object instance)
        {
            return ((global::Obvoto.Studio.Ui.FrameRegionPad)instance).TiltExtent;
        }
        private void set_278_FrameRegionPad_TiltExtent(object instance, global::System.Object Value)
        {
            ((global::Obvoto.Studio.Ui.FrameRegionPad)instance).TiltExtent = (global::System.Int32)Value;
        }
        private object get_279_FrameRegionPad_IsInteracting(object instance)
        {
            return ((global::Obvoto.Studio.Ui.FrameRegionPad)instance).IsInteracting;
        }
        /// <summary>
        /// A boxed Boolean is required; null throws NullReferenceException when it is unboxed.
        /// </summary>
        private void set_279_FrameRegionPad_IsInteracting(object instance, global::System.Object Value)
        {
            ((global::Obvoto.Studio.Ui.FrameRegionPad)instance).IsInteracting = (global::System.Boolean)Value;
        }
        private object get_280_FrameRegionPad_IsPanTiltEnabled(object instance)
        {
            return ((global::Obvoto.Studio.Ui.FrameRegionPad)instance).IsPanTiltEnabled;
        }
        /// <summary>
        /// IsPanTiltEnabled follows the same Boolean unboxing rule as IsInteracting above.
        /// </summary>
        private void set_280_FrameRegionPad_IsPanTiltEnabled(object instance, global::System.Object Value)
        {
            ((global::Obvoto.Studio.Ui.FrameRegionPad)instance).IsPanTiltEnabled = (global::System.Boolean)Value;
        }
        /// <summary>
        /// Resources is read through a static getter, not from an instance property. The instance
        /// is the element that carries the value, so any DependencyObject is accepted, not a
        /// ResourcesServices object.
        /// </summary>
        private object get_281_ResourcesServices_Resources(object instance)
        {
            return global::Obvoto.BaseClasses.WinUI.Ui.Resources.ResourcesServices.GetResources((global::Microsoft.UI.Xaml.DependencyObject)instance);
        }
        private void set_281_ResourcesServices_Resources(object instance, global::System.Object Value)
        {
            // Writes through the static setter with the target element as first argument. The
            // value must be a ResourceDictionary or null, and an element that is not a
            // DependencyObject fails the first cast.
            global::Obvoto.BaseClasses.WinUI.Ui.Resources.ResourcesServices.SetResources((global::Microsoft.UI.Xaml.DependencyObject)instance, (global::Microsoft.UI.Xaml.ResourceDictionary)Value);
        }
        private object get_282_InfoScreenTemplateSelector_GenericErrorScreen(object instance)
        {
            return ((global::Obvoto.Studio.Ui.InfoScreens.InfoScreenTemplateSelector)instance).GenericErrorScreen;
        }
        /// <summary>
        /// Each of the info screen templates on this selector follows one rule: the value must be a
        /// DataTemplate or null, and the instance must be an InfoScreenTemplateSelector.
        /// </summary>
        private void set_282_InfoScreenTemplateSelector_GenericErrorScreen(object instance, global::System.Object Value)
        {
            ((global::Obvoto.Studio.Ui.InfoScreens.InfoScreenTemplateSelector)instance).GenericErrorScreen = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_283_InfoScreenTemplateSelector_InUseByOtherAppScreen(object instance)
        {
            return ((global::Obvoto.Studio.Ui.InfoScreens.InfoScreenTemplateSelector)instance).InUseByOtherAppScreen;
        }
        private void set_283_InfoScreenTemplateSelector_InUseByOtherAppScreen(object instance, global::System.Object Value)
        {
            ((global::Obvoto.Studio.Ui.InfoScreens.InfoScreenTemplateSelector)instance).InUseByOtherAppScreen = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_284_InfoScreenTemplateSelector_LoadingScreen(object instance)
        {
            return ((global::Obvoto.Studio.Ui.InfoScreens.InfoScreenTemplateSelector)instance).LoadingScreen;
        }
        private void set_284_InfoScreenTemplateSelector_LoadingScreen(object instance, global::System.Object Value)
        {
            ((global::Obvoto.Studio.Ui.InfoScreens.InfoScreenTemplateSelector)instance).LoadingScreen = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_285_InfoScreenTemplateSelector_NoAudioVideoPermissionsScreen(object instance)
        {
            return ((global::Obvoto.Studio.Ui.InfoScreens.InfoScreenTemplateSelector)instance).NoAudioVideoPermissionsScreen;
        }
        private void set_285_InfoScreenTemplateSelector_NoAudioVideoPermissionsScreen(object instance, global::System.Object Value)
        {
            ((global::Obvoto.Studio.Ui.InfoScreens.InfoScreenTemplateSelector)instance).NoAudioVideoPermissionsScreen = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_286_InfoScreenTemplateSelector_NoInputSignalScreen(object instance)
        {
            return ((global::Obvoto.Studio.Ui.InfoScreens.InfoScreenTemplateSelector)instance).NoInputSignalScreen;
        }
        private void set_286_InfoScreenTemplateSelector_NoInputSignalScreen(object instance, global::System.Object Value)
        {
            ((global::Obvoto.Studio.Ui.InfoScreens.InfoScreenTemplateSelector)instance).NoInputSignalScreen = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_287_InfoScreenTemplateSelector_PreviewOnPrompterScreen(object instance)
        {
            return ((global::Obvoto.Studio.Ui.InfoScreens.InfoScreenTemplateSelector)instance).PreviewOnPrompterScreen;
        }
        private void set_287_InfoScreenTemplateSelector_PreviewOnPrompterScreen(object instance, global::System.Object Value)
        {
            ((global::Obvoto.Studio.Ui.InfoScreens.InfoScreenTemplateSelector)instance).PreviewOnPrompterScreen = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_288_InfoScreenTemplateSelector_StreamingDisabledScreen(object instance)
        {
            return ((global::Obvoto.Studio.Ui.InfoScreens.InfoScreenTemplateSelector)instance).StreamingDisabledScreen;
        }
        private void set_288_InfoScreenTemplateSelector_StreamingDisabledScreen(object instance, global::System.Object Value)
        {
            ((global::Obvoto.Studio.Ui.InfoScreens.InfoScreenTemplateSelector)instance).StreamingDisabledScreen = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_289_InfoScreenTemplateSelector_UpdatingFirmwareScreen(object instance)
        {
            return ((global::Obvoto.Studio.Ui.InfoScreens.InfoScreenTemplateSelector)instance).UpdatingFirmwareScreen;
        }
        private void set_289_InfoScreenTemplateSelector_UpdatingFirmwareScreen(object instance, global::System.Object Value)
        {
            ((global::Obvoto.Studio.Ui.InfoScreens.InfoScreenTemplateSelector)instance).UpdatingFirmwareScreen = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        /// <summary>
        /// ItemTemplate is read as object, so the caller gets whatever was stored, whether template
        /// or selector, without any cast on the way out.
        /// </summary>
        private object get_290_ItemsRepeater_ItemTemplate(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemTemplate;
        }
        /// <summary>
        /// The property takes object, so the value is assigned without a cast. A DataTemplate, a
        /// template selector or null all reach the control unchanged.
        /// </summary>
        private void set_290_ItemsRepeater_ItemTemplate(object instance, global::System.Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemTemplate = Value;
        }
        private object get_291_ItemsRepeater_ItemsSource(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemsSource;
        }
        /// <summary>
        /// ItemsSource is also typed object, so no cast happens here; any collection or null is
        /// handed to the repeater as given.
        /// </summary>
        private void set_291_ItemsRepeater_ItemsSource(object instance, global::System.Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemsSource = Value;
        }
        private object get_292_ItemsRepeater_Layout(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).Layout;
        }
        /// <summary>
        /// The value must be a Layout or a subclass. A StackLayout passes because it derives from
        /// Layout, while a Panel does not and throws InvalidCastException.
        /// </summary>
        private void set_292_ItemsRepeater_Layout(object instance, global::System.Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).Layout = (global::Microsoft.UI.Xaml.Controls.Layout)Value;
        }
        private object get_293_ItemsRepeater_Background(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).Background;
        }
        private void set_293_ItemsRepeater_Background(object instance, global::System.Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).Background = (global::Microsoft.UI.Xaml.Media.Brush)Value;
        }
        private object get_294_ItemsRepeater_HorizontalCacheLength(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).HorizontalCacheLength;
        }
        /// <summary>
        /// Cache lengths unbox to Double. A boxed Int32 2 throws, so a cache length of two has to
        /// be passed as 2.0.
        /// </summary>
        private void set_294_ItemsRepeater_HorizontalCacheLength(object instance, global::System.Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).HorizontalCacheLength = (global::System.Double)Value;
        }
        private object get_295_ItemsRepeater_ItemTransitionProvider(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemTransitionProvider;
        }
        private void set_295_ItemsRepeater_ItemTransitionProvider(object instance, global::System.Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemTransitionProvider = (global::Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider)Value;
        }
        /// <summary>
        /// ItemsSourceView is exposed through a getter only and reflects whatever ItemsSource
        /// currently holds.
        /// </summary>
        private object get_296_ItemsRepeater_ItemsSourceView(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemsSourceView;
        }
        private object get_297_ItemsRepeater_VerticalCacheLength(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).VerticalCacheLength;
        }
        private void set_297_ItemsRepeater_VerticalCacheLength(object instance, global::System.Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).VerticalCacheLength = (global::System.Double)Value;
        }
        /// <summary>
        /// The value has to be the Orientation enum from the Controls namespace, and null throws
        /// NullReferenceException when it is unboxed.
        /// </summary>
        private object get_298_StackLayout_Orientation(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.StackLayout)instance).Orientation;
        }
        private void set_298_StackLayout_Orientation(object instance, global::System.Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.StackLayout)instance).Orientation = (global::Microsoft.UI.Xaml.Controls.Orientation)Value;
        }
        private object get_299_StackLayout_Spacing(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.StackLayout)instance).Spacing;
        }
        /// <summary>
        /// Spacing unboxes to Double like the cache lengths, so an integer literal boxed as Int32
        /// fails the cast.
        /// </summary>
        private void set_299_StackLayout_Spacing(object instance, global::System.Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.StackLayout)instance).Spacing = (global::System.Double)Value;
        }
        /// <summary>
        /// The cast targets the base Layout class, so a StackLayout or any other Layout subclass
        /// passes; the result is a boxed enum value.
        /// </summary>
        private object get_300_Layout_IndexBasedLayoutOrientation(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.Layout)instance).IndexBasedLayoutOrientation;
        }
        private object get_301_PermissionEntry_PermissionViewModel(object instance)
        {
            return ((global::Obvoto.Studio.Ui.InfoScreens.PermissionEntry)instance).PermissionViewModel;
        }
        /// <summary>
        /// Accepts a PermissionEntryViewModel or null. PermissionTitle and PermissionDescr are
        /// exposed only through getters.
        /// </summary>
        private void set_301_PermissionEntry_PermissionViewModel(object instance, global::System.Object Value)
        {
            ((global::Obvoto.Studio.Ui.InfoScreens.PermissionEntry)instance).PermissionViewModel = (global::Obvoto.Studio.ViewModels.InfoScreens.PermissionEntryViewModel)Value;
        }
        private object get_302_PermissionEntry_PermissionTitle(object instance)
        {
            return ((global::Obvoto.Studio.Ui.InfoScreens.PermissionEntry)instance).PermissionTitle;
        }
        /// <summary>
        /// No setter is paired with PermissionDescr among these accessors, so it can only be read
        /// here.
        /// </summary>
        private object get_303_PermissionEntry_PermissionDescr(object instance)
        {
            return ((global::Obvoto.Studio.Ui.InfoScreens.PermissionEntry)instance).PermissionDescr;
        }
        private object get_304_InfoBadge_IconSource(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBadge)instance).IconSource;
        }
        private void set_304_InfoBadge_IconSource(object instance, global::System.Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBadge)instance).IconSource = (global::Microsoft.UI.Xaml.Controls.IconSource)Value;
        }
        private object get_305_InfoBadge_TemplateSettings(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBadge)instance).TemplateSettings;
        }
        private object get_306_InfoBadge_Value(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBadge)instance).Value;
        }
        /// <summary>
        /// InfoBadge Value unboxes to Int32. A boxed Double 3.0 throws InvalidCastException, and a
        /// boxed 3 is assigned.
        /// </summary>
        private void set_306_InfoBadge_Value(object instance, global::System.Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBadge)instance).Value = (global::System.Int32)Value;
        }
        /// <summary>
        /// Shadow is read through a static getter on the element. The instance must be a
        /// FrameworkElement, so a plain DependencyObject that is not a FrameworkElement throws
        /// InvalidCastException.
        /// </summary>
        private object get_307_Effects_Shadow(object instance)
        {
            return global::CommunityToolkit.WinUI.Effects.GetShadow((global::Microsoft.UI.Xaml.FrameworkElement)instance);
        }
        private void set_307_Effects_Shadow(object instance, global::System.Object Value)
        {
            // Writes the shadow through the static setter. The value must be an AttachedShadowBase
            // or a subclass, such as the card shadow handled below, or null.
            global::CommunityToolkit.WinUI.Effects.SetShadow((global::Microsoft.UI.Xaml.FrameworkElement)instance, (global::CommunityToolkit.WinUI.AttachedShadowBase)Value);
        }
        /// <summary>
        /// BlurRadius, Opacity, Offset and Color cast to the base AttachedShadowBase, so they work
        /// on any shadow subclass. CornerRadius and InnerContentClipMode cast to AttachedCardShadow
        /// and throw for other shadow kinds.
        /// </summary>
        private object get_308_AttachedShadowBase_BlurRadius(object instance)
        {
            return ((global::CommunityToolkit.WinUI.AttachedShadowBase)instance).BlurRadius;
        }
        private void set_308_AttachedShadowBase_BlurRadius(object instance, global::System.Object Value)
        {
            ((global::CommunityToolkit.WinUI.AttachedShadowBase)instance).BlurRadius = (global::System.Double)Value;
        }
        private object get_309_AttachedCardShadow_CornerRadius(object instance)
        {
            return ((global::CommunityToolkit.WinUI.Media.AttachedCardShadow)instance).CornerRadius;
        }
        /// <summary>
        /// Only an AttachedCardShadow passes the instance cast, and the value must be a boxed
        /// Double.
        /// </summary>
        private void set_309_AttachedCardShadow_CornerRadius(object instance, global::System.Object Value)
        {
            ((global::CommunityToolkit.WinUI.Media.AttachedCardShadow)instance).CornerRadius = (global::System.Double)Value;
        }
        private object get_310_AttachedShadowBase_Opacity(object instance)
        {
            return ((global::CommunityToolkit.WinUI.AttachedShadowBase)instance).Opacity;
        }
        private void set_310_AttachedShadowBase_Opacity(object instance, global::System.Object Value)
        {
            ((global::CommunityToolkit.WinUI.AttachedShadowBase)instance).Opacity = (global::System.Double)Value;
        }
        private object get_311_AttachedShadowBase_Offset(object instance)
        {
            return ((global::CommunityToolkit.WinUI.AttachedShadowBase)instance).Offset;
        }
        /// <summary>
        /// Offset is assigned from a string, not a vector or number. Any string or null passes the
        /// cast, and how the text is parsed is left to the shadow.
        /// </summary>
        private void set_311_AttachedShadowBase_Offset(object instance, global::System.Object Value)
        {
            ((global::CommunityToolkit.WinUI.AttachedShadowBase)instance).Offset = (global::System.String)Value;
        }
        private object get_312_AttachedShadowBase_Color(object instance)
        {
            return ((global::CommunityToolkit.WinUI.AttachedShadowBase)instance).Color;
        }
        /// <summary>
        /// Color is a struct, so the value must be a boxed Windows.UI.Color. Null throws
        /// NullReferenceException, and a color name as a string throws InvalidCastException.
        /// </summary>
        private void set_312_AttachedShadowBase_Color(object instance, global::System.Object Value)
        {
            ((global::CommunityToolkit.WinUI.AttachedShadowBase)instance).Color = (global::Windows.UI.Color)Value;
        }
        private object get_313_AttachedCardShadow_InnerContentClipMode(object instance)
        {
            return ((global::CommunityToolkit.WinUI.Media.AttachedCardShadow)instance).InnerContentClipMode;
        }
        /// <summary>
        /// The enum is unboxed, so null throws NullReferenceException; the instance must again be
        /// an AttachedCardShadow.
        /// </summary>
        private void set_313_AttachedCardShadow_InnerContentClipMode(object instance, global::System.Object Value)
        {
            ((global::CommunityToolkit.WinUI.Media.AttachedCardShadow)instance).InnerContentClipMode = (global::CommunityToolkit.WinUI.Media.InnerContentClipMode)Value;
        }
        private object get_314_LibraryButton_Recording(object instance)
        {
            return ((global::Obvoto.Studio.Ui.LibraryButton)instance).Recording;
        }
        /// <summary>
        /// The value must be a RecordingItemViewModel or null; a view model of another type throws
        /// InvalidCastException.
        /// </summary>
        private void set_314_LibraryButton_Recording(object instance, global::System.Object Value)
        {
            ((global::Obvoto.Studio.Ui.LibraryButton)instance).Recording = (global::Obvoto.Studio.ViewModels.RecordingItemViewModel)Value;
        }
        /// <summary>
        /// BackgroundImage and HasBackgroundImage are exposed only through getters, so they can be
        /// read but not set through these accessors.
        /// </summary>
        private object get_315_LibraryButton_BackgroundImage(object instance)
        {
            return ((global::Obvoto.Studio.Ui.LibraryButton)instance).BackgroundImage;
        }
        private object get_316_LibraryButton_HasBackgroundImage(object instance)
        {
            return ((global::Obvoto.Studio.Ui.LibraryButton)instance).HasBackgroundImage;
        }
        private object get_317_AnimatedIcon_Source(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.AnimatedIcon)instance).Source;
        }
        /// <summary>
        /// The source only has to implement IAnimatedVisualSource2. Any implementing class passes,
        /// null is assigned, and other objects throw InvalidCastException.
        /// </summary>
        private void set_317_AnimatedIcon_Source(object instance, global::System.Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.AnimatedIcon)instance).Source = (global::Microsoft.UI.Xaml.Controls.IAnimatedVisualSource2)Value;
        }
        private object get_318_AnimatedIcon_FallbackIconSource(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.AnimatedIcon)instance).FallbackIconSource;
        }
        private void set_318_AnimatedIcon_FallbackIconSource(object instance, global::System.Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.AnimatedIcon)instance).FallbackIconSource = (global::Microsoft.UI.Xaml.Controls.IconSource)Value;
        }
        private object get_319_AnimatedIcon_MirroredWhenRightToLeft(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.AnimatedIcon)instance).MirroredWhenRightToLeft;
        }
        /// <summary>
        /// MirroredWhenRightToLeft follows the same Boolean unboxing rule as the other flag setters
        /// here.
        /// </summary>
        private void set_319_AnimatedIcon_MirroredWhenRightToLeft(object instance, global::System.Object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.AnimatedIcon)instance).MirroredWhenRightToLeft = (global::System.Boolean)Value;
        }
        /// <summary>
        /// State is read through the static AnimatedIcon.GetState with the element as argument, so
        /// the instance can be any DependencyObject, not just an AnimatedIcon.
        /// </summary>
        private object get_320_AnimatedIcon_State(object instance)
        {
            return global::Microsoft.UI.Xaml.Controls.AnimatedIcon.GetState((global::Microsoft.UI.Xaml.DependencyObject)instance);
        }
    }
}
