/*
 * Keeps two slider-based camera setting templates, one backed by a TintSettingViewModel and one by
 * a TemperatureSettingViewModel, in step with their view models, and writes slider movement back
 * to SliderPosition. Each bindings object holds its data root, the connected elements and a
 * tracking helper. The helper subscribes to the view model's PropertyChanged and sends each named
 * property to its Update_ method; an empty property name refreshes every tracked property. Each
 * setter is gated by a phase bitmask (NOT_PHASED for a full refresh, DATA_CHANGED for property
 * changes, 1 << phase for container phases). Function-based results are queued by name and run
 * once in CompleteUpdate, which ends every update path.
 */
#pragma warning disable 1591

namespace Obvoto.Studio.Ui
{
    public sealed partial class CameraSettingsTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class CameraSettingsTemplates_obj81_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// Signature of a queued function binding; it receives the same phase mask that
            /// CompleteUpdate is given, so the invoked function can apply its own phase test before
            /// writing to a control.
            /// </summary>
            private delegate void InvokeFunctionDelegate(int phase);


            /// <summary>
            /// Pushes the view model's position into the obj82 slider's Value. Setting Value fires
            /// the callback registered by RegisterTwoWayListener_82, which copies the slider's
            /// value, after any clamping to its range, back into the view model.
            /// </summary>
            private void Update_SliderPosition(double obj, int phase)
            {
                // The mask lets a full refresh, a property change or container phase 0 through.
                // For example, container phase 0 gives 1 << 0 = 1, which matches; container phase
                // 1 gives 1 << 1 = 2, which matches none of the bits, so nothing is written.
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Value(obj82, obj);
                }
            }
            /// <summary>
            /// Sets the obj82 slider's Minimum; in a full refresh and for an empty property name,
            /// Minimum is written before Value.
            /// </summary>
            private void Update_SliderMinimum(double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Minimum(obj82, obj);
                }
            }

            /// <summary>
            /// The default position goes to the obj83 behavior's DefaultValue rather than to the
            /// slider itself.
            /// </summary>
            private void Update_SliderDefaultPosition(double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Behaviors_SliderDefaultValueBehavior_DefaultValue(obj83, obj);
                }
            }

            /// <summary>
            /// Copies the slider's current Value into the view model. It does nothing until the
            /// bindings are initialized or while there is no data root.
            /// </summary>
            private void UpdateTwoWay_82_Value()
            {
                if (initialized && dataRoot != null)
                {
                    dataRoot.SliderPosition = obj82.Value;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private class CameraSettingsTemplates_obj81_BindingsTracking
            {
                /// <summary>
                /// The helper refers to its bindings object only weakly; the view model's event
                /// keeps this helper alive, but not the bindings object through it.
                /// </summary>
                global::System.WeakReference<CameraSettingsTemplates_obj81_Bindings> weakRefToBindingObj;

                public CameraSettingsTemplates_obj81_BindingsTracking(CameraSettingsTemplates_obj81_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates_obj81_Bindings>(obj);
                }

                /// <summary>
                /// Returns the bindings object, or null once it has been collected. In that case
                /// the helper drops its reference and tries to release its listeners.
                /// </summary>
                public CameraSettingsTemplates_obj81_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates_obj81_Bindings bindingObject = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            // The reference is cleared before ReleaseAllListeners runs. That call
                            // comes back into TryGetBindingObject, and with the reference already
                            // null it returns null at once instead of recursing.
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }

                /// <summary>
                /// Releasing means unsubscribing from the current data root; dataRoot itself keeps
                /// its value.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                }


                /// <summary>
                /// Handles PropertyChanged from the current data root. It runs the matching Update_
                /// methods with DATA_CHANGED, then CompleteUpdate so that any queued function
                /// bindings run once.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj81_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        // A null or empty property name means any property may have changed, so
                        // every tracked property is read again. Maximum and Minimum come before
                        // Position here as well, the same order used in a full refresh.
                        if (string.IsNullOrEmpty(propName))
                        {
                            // Senders of any other type are ignored, but CompleteUpdate below
                            // still runs.
                            if (sender is global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel c0)
                            {
                                bindings.Update_SliderValue(c0.SliderValue, DATA_CHANGED);
                                bindings.Update_MinValue(c0.MinValue, DATA_CHANGED);
                                bindings.Update_UiUnit(c0.UiUnit, DATA_CHANGED);
                                bindings.Update_IsEnabled(c0.IsEnabled, DATA_CHANGED);
                                bindings.Update_SliderStepSize(c0.SliderStepSize, DATA_CHANGED);
                                bindings.Update_SliderMaximum(c0.SliderMaximum, DATA_CHANGED);
                                bindings.Update_SliderMinimum(c0.SliderMinimum, DATA_CHANGED);
                                bindings.Update_SliderPosition(c0.SliderPosition, DATA_CHANGED);
                                bindings.Update_SliderDefaultPosition(c0.SliderDefaultPosition, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // Names that are not listed, including the command properties, cause
                            // no update. The commands are only set during a full refresh or
                            // container phase 0.
                            switch (propName)
                            {
                                case "SliderValue":
                                    if (sender is global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel c1)
                                    {
                                        bindings.Update_SliderValue(c1.SliderValue, DATA_CHANGED);
                                    }
                                    break;
                                case "MinValue":
                                    if (sender is global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel c2)
                                    {
                                        bindings.Update_MinValue(c2.MinValue, DATA_CHANGED);
                                    }
                                    break;
                                case "UiUnit":
                                    if (sender is global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel c3)
                                    {
                                        bindings.Update_UiUnit(c3.UiUnit, DATA_CHANGED);
                                    }
                                    break;
                                case "IsEnabled":
                                    if (sender is global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel c4)
                                    {
                                        bindings.Update_IsEnabled(c4.IsEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderStepSize":
                                    if (sender is global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel c5)
                                    {
                                        bindings.Update_SliderStepSize(c5.SliderStepSize, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderMaximum":
                                    if (sender is global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel c6)
                                    {
                                        bindings.Update_SliderMaximum(c6.SliderMaximum, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderPosition":
                                    if (sender is global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel c7)
                                    {
                                        bindings.Update_SliderPosition(c7.SliderPosition, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderMinimum":
                                    if (sender is global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel c8)
                                    {
                                        bindings.Update_SliderMinimum(c8.SliderMinimum, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderDefaultPosition":
                                    if (sender is global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel c9)
                                    {
                                        bindings.Update_SliderDefaultPosition(c9.SliderDefaultPosition, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                        // Runs the function bindings that the updates above queued, such as the
                        // header text, once for this notification.
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// Moves the PropertyChanged subscription from the current data root to obj. With
                /// null, it only unsubscribes. With a non-null obj, it also makes obj the data
                /// root.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel obj)
                {
                    CameraSettingsTemplates_obj81_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        if (bindings.dataRoot != null)
                        {
                            // Unsubscribing first prevents a handler from being left on the old
                            // root, and prevents double handling when the same root is passed
                            // again.
                            bindings.dataRoot.PropertyChanged -= PropertyChanged_;
                        }
                        if (obj != null)
                        {
                            bindings.dataRoot = obj;
                            obj.PropertyChanged += PropertyChanged_;
                        }
                    }
                }

                /// <summary>
                /// Watches the slider's Value dependency property so that user changes flow back to
                /// the view model. The callback reaches the bindings object through the weak
                /// reference and does nothing once it is gone.
                /// </summary>
                public void RegisterTwoWayListener_82(global::Microsoft.UI.Xaml.Controls.Slider sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase.ValueProperty, (sender, prop) =>
                    {
                        CameraSettingsTemplates_obj81_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_82_Value();
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Bindings for the temperature setting template. The root DeviceSetting (85) shows the
        /// header icon, formatted value, step and submit commands and enabled state. The Slider
        /// (86) shows range, step, position and tooltip converter, and the
        /// SliderDefaultValueBehavior (87) gets the default position.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
        private class CameraSettingsTemplates_obj85_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            ICameraSettingsTemplates_Bindings
        {
            // Fields for each control that has bindings.
            private global::Obvoto.Studio.ViewModels.Settings.Camera.TemperatureSettingViewModel dataRoot;
            /// <summary>
            /// Gates the two-way write-back in UpdateTwoWay_86_Value. It is set by Update and by
            /// container phase 0, and cleared by StopTracking.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// 1 &lt;&lt; 31 is the sign bit of an int; it is used only as a flag bit in the phase
            /// masks.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            /// <summary>
            /// DATA_CHANGED marks updates that come from PropertyChanged notifications rather than
            /// from a full refresh or a container phase.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);
            /// <summary>
            /// Makes sure the DataContextChanged handler is detached only once, on the first
            /// container phase 0.
            /// </summary>
            private bool removedDataContextHandler = false;
            /// <summary>
            /// The root element is held through a WeakReference. Every use checks Target is
            /// DeviceSetting and skips the write if the element has been collected.
            /// </summary>
            private global::System.WeakReference obj85;
            private global::Microsoft.UI.Xaml.Controls.Slider obj86;
            private global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior obj87;

            /// <summary>
            /// Created in the constructor and kept for the object's whole life; it owns the
            /// PropertyChanged subscription and the slider's Value callback.
            /// </summary>
            private CameraSettingsTemplates_obj85_Bindings.CameraSettingsTemplates_obj85_BindingsTracking bindingsTracking;

            private delegate void InvokeFunctionDelegate(int phase);
            /// <summary>
            /// Queued function bindings keyed by name. Several triggers that queue the same key
            /// within one update collapse into a single call.
            /// </summary>
            private System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> PendingFunctionBindings = new System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();

            public CameraSettingsTemplates_obj85_Bindings()
            {
                bindingsTracking = new global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj85_Bindings.CameraSettingsTemplates_obj85_BindingsTracking(this);
            }

            /// <summary>
            /// Records the elements by connection id. Only ids 85, 86 and 87 are stored; any other
            /// id is ignored.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch (connectionId)
                {
                    case 85:
                        obj85 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target));
                        break;
                    case 86:
                        obj86 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Slider>(target);
                        // Connecting the slider also registers the Value callback used for two-way
                        // write-back to SliderPosition.
                        bindingsTracking.RegisterTwoWayListener_86(obj86);
                        break;
                    case 87:
                        obj87 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior>(target);
                        break;
                    default:
                        break;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // No nested connector exists for these elements, so null is returned for every id.
                return null;
            }

            /// <summary>
            /// Used while the template is driven by DataContextChanged. A null new data context
            /// leaves the old data root in place and does not refresh.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (this.SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }
            public bool ProcessBinding(uint phase)
            {
                // Only the ContainerContentChanging path below is used for phased binding; this
                // overload throws.
                throw new global::System.NotSupportedException();
            }

            /// <summary>
            /// Adapts a ContainerContentChanging event to the phased overload. The returned next
            /// phase is always -1, so no later phase is requested.
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            public void ResetTemplate()
            {
                // Recycling only drops the PropertyChanged subscription; the data root and control
                // values stay until the next ProcessBindings.
                Recycle();
            }
            /// <summary>
            /// Applies bindings for one container phase. Phase 0 also sets the data root and marks
            /// the bindings initialized before the update runs.
            /// </summary>
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if (phase == 0)
                {
                    nextPhase = -1;
                    SetDataRoot(item);
                    // After the first phase 0 the DataContextChanged handler is detached, so from
                    // then on the data root only changes through ProcessBindings or SetDataRoot.
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        if (obj85.Target is global::Obvoto.Studio.Ui.DeviceSetting element0)
                        {
                            element0.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    // initialized is set before Update_ runs. Value changes caused by the setters
                    // in this update are therefore written back to the view model.
                    initialized = true;
                }
                // The phase number becomes a single bit: phase 0 gives 1, which passes the (1 <<
                // 0) tests, while any other phase gives a bit that no setter checks.
                Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.TemperatureSettingViewModel>(item), 1 << (int)phase);
            }

            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();

            }

            // Update all of the bindings.
            public void Initialize()
            {
                // Runs a full refresh only if no refresh or phase 0 has happened since
                // construction or the last StopTracking.
                if (!initialized)
                {
                    Update();
                }
            }
            /// <summary>
            /// Full refresh with NOT_PHASED, which passes every setter's mask. initialized becomes
            /// true only afterwards, so on the first call the slider's Value changes are not yet
            /// written back.
            /// </summary>
            public void Update()
            {
                this.Update_(dataRoot, NOT_PHASED);
                initialized = true;
            }

            /// <summary>
            /// Drops the PropertyChanged subscription and turns off write-back until the next
            /// Update or container phase 0.
            /// </summary>
            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                // None of the connected elements can be unloaded separately, so any id is
                // rejected.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            /// <summary>
            /// Returns false for null and leaves the data root unchanged. Otherwise it releases the
            /// old subscription and stores the cast root; the new subscription is added later by
            /// Update_.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.TemperatureSettingViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Reads a value for a function binding argument from the data root; it fails only when
            /// the data root is null.
            /// </summary>
            private bool TryGet_SliderValue(out double val)
            {
                if (TryGet_(out var target) && target is { })
                {
                    val = target.SliderValue;
                    return true;
                }
                val = default;
                return false;
            }
            /// <summary>
            /// The path has no intermediate steps, so this always succeeds, even when the root is
            /// null; callers test the result for null.
            /// </summary>
            private bool TryGet_(out global::Obvoto.Studio.ViewModels.Settings.Camera.TemperatureSettingViewModel val)
            {
                val = dataRoot;
                return true;
            }
            private bool TryGet_MinValue(out double val)
            {
                if (TryGet_(out var target) && target is { })
                {
                    val = target.MinValue;
                    return true;
                }
                val = default;
                return false;
            }
            private bool TryGet_UiUnit(out global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT val)
            {
                if (TryGet_(out var target) && target is { })
                {
                    val = target.UiUnit;
                    return true;
                }
                val = default;
                return false;
            }
            /// <summary>
            /// Provides the whole view model as the argument to ThumbToolTipConverterFor; it fails
            /// when the data root is null.
            /// </summary>
            private bool TryGet_Cast_Root_To_TemperatureSettingViewModel(out global::Obvoto.Studio.ViewModels.Settings.Camera.TemperatureSettingViewModel val)
            {
                if (TryGet_(out var target) && target is { } c) { val = c; return true; } val = null; return false;
            }

            /// <summary>
            /// Computes the header text from SliderValue, MinValue and UiUnit. If any argument is
            /// unavailable (no data root), it returns and leaves the header unchanged.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(int phase)
            {
                if (!TryGet_SliderValue(out var p0))
                {
                    return;
                }
                if (!TryGet_MinValue(out var p1))
                {
                    return;
                }
                if (!TryGet_UiUnit(out var p2))
                {
                    return;
                }
                var result = global::Obvoto.Studio.Ui.Converters.SliderDisplayFormat.Format(p0, p1, p2);
                // The header value follows data changes, so DATA_CHANGED is allowed here, and it
                // is written only while the root element is still alive.
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0 && obj85.Target is global::Obvoto.Studio.Ui.DeviceSetting promoted_element_85)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValue(promoted_element_85, result, null);
                }
            }
            /// <summary>
            /// Builds the slider's thumb tooltip converter from the whole view model.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_2750649956(int phase)
            {
                if (!TryGet_Cast_Root_To_TemperatureSettingViewModel(out var p0))
                {
                    return;
                }
                var result = global::Obvoto.Studio.Ui.Converters.SliderDisplayFormat.ThumbToolTipConverterFor(p0);
                // DATA_CHANGED is not in this mask, so the converter is set only by a full refresh
                // or container phase 0 and not on property changes.
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_ThumbToolTipValueConverter(obj86, result, null);
                }
            }

            /// <summary>
            /// Runs every queued function binding once, with the phase of the update that queued
            /// it.
            /// </summary>
            private void CompleteUpdate(int phase)
            {
                var functionCallCollection = PendingFunctionBindings;
                // The queue is swapped out before the loop. Anything queued while a function runs
                // goes into the fresh dictionary, and the collection being enumerated is never
                // modified during enumeration.
                PendingFunctionBindings = new System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
                foreach (global::System.Collections.Generic.KeyValuePair<string, InvokeFunctionDelegate> item in functionCallCollection)
                {
                    item.Value(phase);
                }
            }
            // Update_ methods for each path node used in binding steps.
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.TemperatureSettingViewModel obj, int phase)
            {
                // The subscription moves to the new root before the values are read, so later
                // changes to obj raise PropertyChanged_. A null obj only unsubscribes.
                bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {

                    // Value-type properties that follow PropertyChanged pass on DATA_CHANGED as
                    // well as on a full refresh or phase 0.
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_SliderValue(obj.SliderValue, phase);
                        Update_MinValue(obj.MinValue, phase);
                        Update_UiUnit(obj.UiUnit, phase);
                    }
                    // The commands are bound once; PropertyChanged_ has no case for them, so
                    // replacing a command on the view model is not picked up until the next full
                    // refresh or phase 0.
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_StepValueCommand(obj.StepValueCommand, phase);
                        Update_ApplyTypedValueCommand(obj.ApplyTypedValueCommand, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_IsEnabled(obj.IsEnabled, phase);
                        Update_SliderStepSize(obj.SliderStepSize, phase);
                    }
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        // Queues the tooltip converter only when there is a view model to pass it.
                        Update_Cast_Root_To_TemperatureSettingViewModel(obj, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        // Maximum and Minimum are set before Value. RangeBase clamps Value into
                        // the current range, so this order decides which clamped position is kept
                        // and then written back to the view model.
                        Update_SliderMaximum(obj.SliderMaximum, phase);
                        Update_SliderMinimum(obj.SliderMinimum, phase);
                        Update_SliderPosition(obj.SliderPosition, phase);
                        // DefaultValue goes to the behavior, not the slider, so its position in
                        // this group does not affect clamping.
                        Update_SliderDefaultPosition(obj.SliderDefaultPosition, phase);
                    }
                }

                // The header icon is a fixed glyph string, set only on a full refresh or phase 0
                // and even when obj is null.
                Update_Obvoto_Icons_ObvotoIcons_Temperature_Outlined_L("\uF014", phase);
                // Both function bindings are queued again here regardless of obj. Their Invoke
                // methods read dataRoot and return early when it is null.
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_2750649956(phase);
                // The header text is computed here once, even though SliderValue, MinValue and
                // UiUnit above each queued the same key.
                CompleteUpdate(phase);
            }
            private void Update_Obvoto_Icons_ObvotoIcons_Temperature_Outlined_L(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0 && obj85.Target is global::Obvoto.Studio.Ui.DeviceSetting element)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderIcon(element, obj, null);
                }
            }
            /// <summary>
            /// The value itself is unused; any change to one of the header arguments only re-queues
            /// the Format function, which reads all three arguments again.
            /// </summary>
            private void Update_SliderValue(double obj, int phase)
            {
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
            }
            private void Update_MinValue(double obj, int phase)
            {
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
            }
            private void Update_UiUnit(global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT obj, int phase)
            {
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
            }
            private void Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // Indexer assignment replaces an existing entry with the same key. For
                    // example, an empty-name notification that touches SliderValue, MinValue and
                    // UiUnit leaves one entry, and Format runs once in CompleteUpdate.
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442"] = Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442;
                }
            }
            /// <summary>
            /// Sets the command that the header uses to step the value; the int argument type comes
            /// from IRelayCommand&lt;int&gt;.
            /// </summary>
            private void Update_StepValueCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand<int> obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0 && obj85.Target is global::Obvoto.Studio.Ui.DeviceSetting element)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueStepCommand(element, obj, null);
                }
            }
            /// <summary>
            /// Sets the command that the header uses to submit typed text as a new value.
            /// </summary>
            private void Update_ApplyTypedValueCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand<string> obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0 && obj85.Target is global::Obvoto.Studio.Ui.DeviceSetting element)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueSubmitCommand(element, obj, null);
                }
            }
            /// <summary>
            /// Enables or disables the whole setting row on the root element; it is skipped if that
            /// element has been collected.
            /// </summary>
            private void Update_IsEnabled(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0 && obj85.Target is global::Obvoto.Studio.Ui.DeviceSetting element)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(element, obj);
                }
            }
            /// <summary>
            /// The view model's step size maps to the slider's StepFrequency.
            /// </summary>
            private void Update_SliderStepSize(double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_StepFrequency(obj86, obj);
                }
            }
            /// <summary>
            /// The parameter is the data root itself, passed through unchanged; only its null state
            /// decides whether the converter is queued.
            /// </summary>
            private void Update_Cast_Root_To_TemperatureSettingViewModel(global::Obvoto.Studio.ViewModels.Settings.Camera.TemperatureSettingViewModel obj, int phase)
            {
                if (obj != null)
                {
                    Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_2750649956(phase);
                }
            }
            /// <summary>
            /// Same phase rule as the Invoke method: DATA_CHANGED never queues the converter.
            /// </summary>
            private void Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_2750649956(int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_2750649956"] = Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_2750649956;
                }
            }
            /// <summary>
            /// Maximum is set first in both full refreshes and empty-name notifications; a single
            /// SliderMaximum notification sets only this value, and the slider then clamps its
            /// current Value to the new range.
            /// </summary>
            private void Update_SliderMaximum(double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Maximum(obj86, obj);
                }
            }
            /// <summary>
            /// Writing Value fires the Value callback, which copies the resulting value back to
            /// SliderPosition once the bindings are initialized.
            /// </summary>
            private void Update_SliderPosition(double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Value(obj86, obj);
                }
            }
            private void Update_SliderMinimum(double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Minimum(obj86, obj);
                }
            }
            private void Update_SliderDefaultPosition(double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Behaviors_SliderDefaultValueBehavior_DefaultValue(obj87, obj);
                }
            }

            /// <summary>
            /// Two-way path from the slider to the view model. Clamping caused by a new Minimum or
            /// Maximum also arrives here as a Value change.
            /// </summary>
            private void UpdateTwoWay_86_Value()
            {
                if (initialized && dataRoot != null)
                {
                    dataRoot.SliderPosition = obj86.Value;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private class CameraSettingsTemplates_obj85_BindingsTracking
            {
                /// <summary>
                /// Only a weak reference is held, as in the tint helper, so the view model's
                /// subscription does not keep this bindings object alive.
                /// </summary>
                global::System.WeakReference<CameraSettingsTemplates_obj85_Bindings> weakRefToBindingObj;

                public CameraSettingsTemplates_obj85_BindingsTracking(CameraSettingsTemplates_obj85_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates_obj85_Bindings>(obj);
                }

                public CameraSettingsTemplates_obj85_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates_obj85_Bindings bindingObject = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            // The reference is cleared first so the ReleaseAllListeners call below
                            // finds no bindings object and ends without recursion.
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }

                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                }


                /// <summary>
                /// Same dispatch as the tint template, but for TemperatureSettingViewModel senders;
                /// senders of other types cause only the final CompleteUpdate.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj85_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (sender is global::Obvoto.Studio.ViewModels.Settings.Camera.TemperatureSettingViewModel c0)
                            {
                                bindings.Update_SliderValue(c0.SliderValue, DATA_CHANGED);
                                bindings.Update_MinValue(c0.MinValue, DATA_CHANGED);
                                bindings.Update_UiUnit(c0.UiUnit, DATA_CHANGED);
                                bindings.Update_IsEnabled(c0.IsEnabled, DATA_CHANGED);
                                bindings.Update_SliderStepSize(c0.SliderStepSize, DATA_CHANGED);
                                bindings.Update_SliderMaximum(c0.SliderMaximum, DATA_CHANGED);
                                bindings.Update_SliderMinimum(c0.SliderMinimum, DATA_CHANGED);
                                bindings.Update_SliderPosition(c0.SliderPosition, DATA_CHANGED);
                                bindings.Update_SliderDefaultPosition(c0.SliderDefaultPosition, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                case "SliderValue":
                                    if (sender is global::Obvoto.Studio.ViewModels.Settings.Camera.TemperatureSettingViewModel c1)
                                    {
                                        bindings.Update_SliderValue(c1.SliderValue, DATA_CHANGED);
                                    }
                                    break;
                                case "MinValue":
                                    if (sender is global::Obvoto.Studio.ViewModels.Settings.Camera.TemperatureSettingViewModel c2)
                                    {
                                        bindings.Update_MinValue(c2.MinValue, DATA_CHANGED);
                                    }
                                    break;
                                case "UiUnit":
                                    if (sender is global::Obvoto.Studio.ViewModels.Settings.Camera.TemperatureSettingViewModel c3)
                                    {
                                        bindings.Update_UiUnit(c3.UiUnit, DATA_CHANGED);
                                    }
                                    break;
                                case "IsEnabled":
                                    if (sender is global::Obvoto.Studio.ViewModels.Settings.Camera.TemperatureSettingViewModel c4)
                                    {
                                        bindings.Update_IsEnabled(c4.IsEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderStepSize":
                                    if (sender is global::Obvoto.Studio.ViewModels.Settings.Camera.TemperatureSettingViewModel c5)
                                    {
                                        bindings.Update_SliderStepSize(c5.SliderStepSize, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderMaximum":
                                    if (sender is global::Obvoto.Studio.ViewModels.Settings.Camera.TemperatureSettingViewModel c6)
                                    {
                                        bindings.Update_SliderMaximum(c6.SliderMaximum, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderPosition":
                                    if (sender is global::Obvoto.Studio.ViewModels.Settings.Camera.TemperatureSettingViewModel c7)
                                    {
                                        bindings.Update_SliderPosition(c7.SliderPosition, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderMinimum":
                                    if (sender is global::Obvoto.Studio.ViewModels.Settings.Camera.TemperatureSettingViewModel c8)
                                    {
                                        bindings.Update_SliderMinimum(c8.SliderMinimum, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderDefaultPosition":
                                    if (sender is global::Obvoto.Studio.ViewModels.Settings.Camera.TemperatureSettingViewModel c9)
                                    {
                                        bindings.Update_SliderDefaultPosition(c9.SliderDefaultPosition, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                        // Ends every notification so that a queued header text update actually
                        // runs.
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// Adds a subscription only for a non-null root; with null it just detaches from
                /// the current data root and keeps that reference.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Camera.TemperatureSettingViewModel obj)
                {
                    CameraSettingsTemplates_obj85_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        if (bindings.dataRoot != null)
                        {
                            bindings.dataRoot.PropertyChanged -= PropertyChanged_;
                        }
                        if (obj != null)
                        {
                            bindings.dataRoot = obj;
                            obj.PropertyChanged += PropertyChanged_;
                        }
                    }
                }

                /// <summary>
                /// Each call registers another callback on the slider's Value property; Connect
                /// calls it when element 86 is connected.
                /// </summary>
                public void RegisterTwoWayListener_86(global::Microsoft.UI.Xaml.Controls.Slider sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase.ValueProperty, (sender, prop) =>
                    {
                        CameraSettingsTemplates_obj85_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_86_Value();
                        }
                    });
                }
            }
        }
    }
}
