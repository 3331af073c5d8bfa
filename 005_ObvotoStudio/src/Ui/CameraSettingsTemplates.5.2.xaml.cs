/*
 * Wires two slider-style camera setting templates, one for exposure compensation and one for ISO,
 * to their view models so that each template's DeviceSetting header, Slider and
 * SliderDefaultValueBehavior show the view model's values. Connect hands over the template
 * elements, ProcessBindings, Update or a DataContext change set the data root, and Update_ pushes
 * values filtered by a phase bit mask while queuing formatter calls that CompleteUpdate runs once
 * per pass. A tracking object holds its bindings object only weakly, listens to the root's
 * PropertyChanged to re-push single properties with DATA_CHANGED, and forwards Slider.Value
 * changes back into SliderPosition. The mask is NOT_PHASED for a full update, DATA_CHANGED for a
 * property change, or 1 << phase for incremental list rendering.
 */
using System.Diagnostics;
using System.ComponentModel;
using System.CodeDom.Compiler;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using WinRT;

namespace Obvoto.Studio.Ui
{
    /// <summary>
    /// CameraSettingsTemplates
    /// </summary>
    public sealed partial class CameraSettingsTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class CameraSettingsTemplates_obj33_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// Signature of a queued function binding; it receives the same phase mask as the pass
            /// that queued it, so the invoker can decide again which targets it may set.
            /// </summary>
            private delegate void InvokeFunctionDelegate(int phase);

            /// <summary>
            /// Listens on the view model and the slider for the bindings object while holding that
            /// object only through a weak reference, so the subscriptions do not keep it alive;
            /// each entry point first resolves the reference and does nothing once it is gone.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private class CameraSettingsTemplates_obj33_BindingsTracking
            {
                /// <summary>
                /// Set to null once the target is found collected, so later lookups return null
                /// without calling TryGetTarget again.
                /// </summary>
                private global::System.WeakReference<CameraSettingsTemplates.CameraSettingsTemplates_obj33_Bindings> weakRefToBindingObj; 

                public CameraSettingsTemplates_obj33_BindingsTracking(CameraSettingsTemplates.CameraSettingsTemplates_obj33_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates.CameraSettingsTemplates_obj33_Bindings>(obj);
                }

                /// <summary>
                /// Returns the live bindings object, or null when the weak reference is already
                /// cleared or its target has been collected.
                /// </summary>
                public CameraSettingsTemplates.CameraSettingsTemplates_obj33_Bindings TryGetBindingObject()
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj33_Bindings bindingObject = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            // Clearing the field makes this branch run only on the first lookup
                            // that finds the target gone.
                            weakRefToBindingObj = null;
                            this.ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }

                /// <summary>
                /// Passes null to UpdateChildListeners_, which detaches PropertyChanged_ from the
                /// current root and attaches nothing; the bindings object's dataRoot field itself
                /// is left as it was.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    this.UpdateChildListeners_(null);
                }

                /// <summary>
                /// Handler attached to the exposure view model's PropertyChanged event. A null or
                /// empty PropertyName is taken to mean that all properties changed, so every
                /// tracked value is re-pushed; otherwise only the matching case runs. For example,
                /// a "SliderValue" notification calls Update_SliderValue, which only queues the
                /// Format binding, and the CompleteUpdate call below then runs it once with
                /// DATA_CHANGED.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj33_Bindings bindingObject = TryGetBindingObject();
                    if (bindingObject != null)
                    {
                        string propName = e.PropertyName;
                        // If the sender is not an ExposureCompensationSettingViewModel, instance80
                        // is null, every branch below skips its update, and only CompleteUpdate
                        // still runs.
                        global::Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel instance80 = sender as global::Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel;

                        // A null or empty name refreshes all seven tracked properties.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if(instance80 != null)
                            {
                                bindingObject.Update_SliderValue((instance80.SliderValue), DATA_CHANGED);
                                bindingObject.Update_UiUnit((instance80.UiUnit), DATA_CHANGED);
                                bindingObject.Update_SliderStepSize((instance80.SliderStepSize), DATA_CHANGED);
                                // As in Update_, Maximum and Minimum go to the slider before
                                // Position, so the position is applied against the new range.
                                bindingObject.Update_SliderMaximum((instance80.SliderMaximum), DATA_CHANGED);
                                bindingObject.Update_SliderMinimum((instance80.SliderMinimum), DATA_CHANGED);
                                bindingObject.Update_SliderPosition((instance80.SliderPosition), DATA_CHANGED);
                                bindingObject.Update_SliderDefaultPosition((instance80.SliderDefaultPosition), DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // Only these seven names are handled; other names, including
                            // StepValueCommand and ApplyTypedValueCommand, fall to default and
                            // push nothing, so those command properties reach the header only
                            // through Update_.
                            switch(propName)
                            {
                                case "SliderValue":
                                    {
                                        if(instance80 != null)
                                        {
                                            bindingObject.Update_SliderValue((instance80.SliderValue), DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "UiUnit":
                                    {
                                        if(instance80 != null)
                                        {
                                            bindingObject.Update_UiUnit((instance80.UiUnit), DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "SliderStepSize":
                                    {
                                        if(instance80 != null)
                                        {
                                            bindingObject.Update_SliderStepSize((instance80.SliderStepSize), DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "SliderMaximum":
                                    {
                                        if(instance80 != null)
                                        {
                                            bindingObject.Update_SliderMaximum((instance80.SliderMaximum), DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "SliderPosition":
                                    {
                                        if(instance80 != null)
                                        {
                                            bindingObject.Update_SliderPosition((instance80.SliderPosition), DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "SliderMinimum":
                                    {
                                        if(instance80 != null)
                                        {
                                            bindingObject.Update_SliderMinimum((instance80.SliderMinimum), DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "SliderDefaultPosition":
                                    {
                                        if(instance80 != null)
                                        {
                                            bindingObject.Update_SliderDefaultPosition((instance80.SliderDefaultPosition), DATA_CHANGED);
                                        }
                                    }
                                    break;
                                default:break;
                            }
                        }

                        // Runs whatever function bindings the updates above queued; with an
                        // unknown property name the queue is normally empty and nothing happens.
                        bindingObject.CompleteUpdate(DATA_CHANGED);
                    }
                }

                /// <summary>
                /// Moves the PropertyChanged subscription to a new root: it first detaches from the
                /// current dataRoot and then, only when obj is non-null, stores obj as dataRoot and
                /// attaches. Detaching first means calling it twice with the same root still leaves
                /// exactly one handler attached.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel obj)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj33_Bindings bindingObject = TryGetBindingObject();
                    if (bindingObject != null)
                    {
                        // The cast assumes the view model implements INotifyPropertyChanged; an
                        // explicit cast to an interface the object lacks throws
                        // InvalidCastException.
                        if (bindingObject.dataRoot != null)
                        { ((global::System.ComponentModel.INotifyPropertyChanged)bindingObject.dataRoot).PropertyChanged -= this.PropertyChanged_; }

                        if (obj != null)
                        {
                            bindingObject.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += this.PropertyChanged_;
                        }
                    }
                }

                /// <summary>
                /// Registers a callback on the slider's RangeBase.ValueProperty, so any change to
                /// Value, from the user or from a binding setter, asks the bindings object to write
                /// the value back. The callback resolves the weak reference on each call and does
                /// nothing once the bindings object is gone.
                /// </summary>
                public void RegisterTwoWayListener_34(global::Microsoft.UI.Xaml.Controls.Slider sourceObject)
                {
                   sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase.ValueProperty, (sender, prop) =>
                    {
                       global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj33_Bindings bindingObject = TryGetBindingObject();
                       if(bindingObject != null)
                       {
                           bindingObject.UpdateTwoWay_34_Value();
                       }
                    });
                }
            }

            /// <summary>
            /// Builds the thumb tooltip converter from the whole view model and assigns it to the
            /// slider. It returns without touching the slider when no root is available, and
            /// assigns only on a full update or phase 0, never on a DATA_CHANGED pass.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_ExposureCompensationFormat_M_ConverterFor_2575760394(int phase)
            {
                global::Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel gen_param_1;
                if (!this.TryGet_Cast_Root_To_ExposureCompensationSettingViewModel(out gen_param_1)) { return; }
                // ConverterFor receives the root itself rather than single values, which is why it
                // is queued from Update_Cast_Root_To_ExposureCompensationSettingViewModel instead
                // of from property updaters.
                global::Microsoft.UI.Xaml.Data.IValueConverter result = global::Obvoto.Studio.Ui.Converters.ExposureCompensationFormat.ConverterFor(gen_param_1);

                // Statement
                if ((phase & (NOT_PHASED | 0x00000001)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_ThumbToolTipValueConverter(this.obj34, result, null);
                }
            }

            /// <summary>
            /// Runs each queued function binding once. The dictionary is swapped for a fresh one
            /// before enumeration, so an invoker that queues again adds to the next batch instead
            /// of changing the dictionary during the foreach, which would throw
            /// InvalidOperationException.
            /// </summary>
            private void CompleteUpdate(int phase)
            {
                System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> functionBindingDictionary = PendingFunctionBindings;
                PendingFunctionBindings = new System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
                foreach(InvokeFunctionDelegate func in functionBindingDictionary.Values)
                {
                    func(phase);
                }
            }

            /// <summary>
            /// Central push for one root and one phase mask. The blocks gated on NOT_PHASED |
            /// DATA_CHANGED | 1 carry values the slider and header display; those gated on
            /// NOT_PHASED | 1 carry commands and the converter, set once. Example: Update passes 1
            /// &lt;&lt; 31 and every block runs; phase 0 passes 1 and every block runs; phase 1
            /// passes 2 and no block matches, so only the listener rewiring and an empty
            /// CompleteUpdate happen.
            /// </summary>
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel obj, int phase)
                {
                    // Rewires the PropertyChanged subscription before any value is pushed, so
                    // notifications raised from here on reach the new root's handler; a null obj
                    // only detaches.
                    this.bindingsTracking.UpdateChildListeners_(obj);
                    if (obj != null)
                    {
                        if ((phase & (NOT_PHASED | DATA_CHANGED | 0x00000001)) != 0)
                        {
                            this.Update_SliderValue(obj.SliderValue, phase);
                            this.Update_UiUnit(obj.UiUnit, phase);
                        }
                        if ((phase & (NOT_PHASED | 0x00000001)) != 0)
                        {
                            this.Update_StepValueCommand(obj.StepValueCommand, phase);
                            this.Update_ApplyTypedValueCommand(obj.ApplyTypedValueCommand, phase);
                        }

                        if ((phase & (NOT_PHASED | DATA_CHANGED | 0x00000001)) != 0)
                        {
                            this.Update_SliderStepSize(obj.SliderStepSize, phase);
                        }

                        if ((phase & (NOT_PHASED | 0x00000001)) != 0)
                        {
                            this.Update_Cast_Root_To_ExposureCompensationSettingViewModel(obj, phase);
                        }

                        if ((phase & (NOT_PHASED | DATA_CHANGED | 0x00000001)) != 0)
                        {
                            this.Update_SliderMaximum(obj.SliderMaximum, phase);
                            this.Update_SliderMinimum(obj.SliderMinimum, phase);
                            this.Update_SliderPosition(obj.SliderPosition, phase);
                            this.Update_SliderDefaultPosition(obj.SliderDefaultPosition, phase);
                        }
                    }
                    // The header icon is a fixed glyph string, pushed even when obj is null
                    // because it does not depend on the view model.
                    this.Update_Obvoto_Icons_ObvotoIcons_Exposure_Outlined_L("\ueBCB", phase);
                    // Both function bindings are queued unconditionally, including for a null
                    // root; their invokers check the root when they run.
                    this.Update_Obvoto_Studio_Ui_Converters_ExposureCompensationFormat_M_Format_2031611185(phase);
                    this.Update_Obvoto_Studio_Ui_Converters_ExposureCompensationFormat_M_ConverterFor_2575760394(phase);
                    // Runs the queued Format and ConverterFor bindings, each at most once for this
                    // pass.
                    CompleteUpdate(phase);

                }
                /// <summary>
                /// Sets the header icon only on a full update or phase 0; the root DeviceSetting is
                /// reached through a weak reference and is skipped if it has been collected.
                /// </summary>
                private void Update_Obvoto_Icons_ObvotoIcons_Exposure_Outlined_L(global::System.String obj, int phase)
                {
                    // Statement
                    if ((phase & (NOT_PHASED | 0x00000001)) != 0)
                    {
                    if ((this.obj33.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                    {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderIcon(this.obj33.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj, null);
                    }
                    }
                }
                /// <summary>
                /// The value itself is ignored; it only marks the Format binding as pending, and
                /// the invoker reads current values from the root.
                /// </summary>
                private void Update_SliderValue(global::System.Double obj, int phase)
                {
                    Update_Obvoto_Studio_Ui_Converters_ExposureCompensationFormat_M_Format_2031611185(phase);
                }
                /// <summary>
                /// Like Update_SliderValue, this only queues the Format binding, because the unit
                /// is one of that formatter's inputs.
                /// </summary>
                private void Update_UiUnit(global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT obj, int phase)
                {
                    Update_Obvoto_Studio_Ui_Converters_ExposureCompensationFormat_M_Format_2031611185(phase);
                }
                /// <summary>
                /// Queues the Format invoker under a fixed name key, so several property changes in
                /// one pass collapse into a single entry and a single call.
                /// </summary>
                private void Update_Obvoto_Studio_Ui_Converters_ExposureCompensationFormat_M_Format_2031611185(int phase)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | 0x00000001)) != 0)
                    {
                        PendingFunctionBindings[((nameof(Obvoto_Studio_Ui_Converters_ExposureCompensationFormat_M_Format_2031611185)))] = Invoke_Obvoto_Studio_Ui_Converters_ExposureCompensationFormat_M_Format_2031611185;
                    }
                }
                /// <summary>
                /// Hands the step command to the header on a full update or phase 0 only;
                /// DATA_CHANGED does not reach this setter.
                /// </summary>
                private void Update_StepValueCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand<int> obj, int phase)
                {
                    // Statement
                    if ((phase & (NOT_PHASED | 0x00000001)) != 0)
                    {
                    if ((this.obj33.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                    {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueStepCommand(this.obj33.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj, null);
                    }
                    }
                }
                /// <summary>
                /// Same gating as the step command; the header receives the command that accepts
                /// typed text.
                /// </summary>
                private void Update_ApplyTypedValueCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand<string> obj, int phase)
                {
                    // Statement
                    if ((phase & (NOT_PHASED | 0x00000001)) != 0)
                    {
                    if ((this.obj33.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                    {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueSubmitCommand(this.obj33.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj, null);
                    }
                    }
                }
                /// <summary>
                /// Copies the step size to the slider's StepFrequency; unlike the commands it is
                /// also refreshed on DATA_CHANGED.
                /// </summary>
                private void Update_SliderStepSize(global::System.Double obj, int phase)
                {
                    // Statement
                    if ((phase & (NOT_PHASED | DATA_CHANGED | 0x00000001)) != 0)
                    {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_StepFrequency(this.obj34, obj);
                    }
                }

                /// <summary>
                /// Queues the converter binding only when a root exists, so a null root leaves the
                /// slider's existing converter untouched.
                /// </summary>
                private void Update_Cast_Root_To_ExposureCompensationSettingViewModel(global::Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel obj, int phase)
                {
                    if (obj != null)
                    {
                        Update_Obvoto_Studio_Ui_Converters_ExposureCompensationFormat_M_ConverterFor_2575760394(phase);
                    }
                }
                /// <summary>
                /// Same key-collapsing as the Format queue, but admitted only on a full update or
                /// phase 0.
                /// </summary>
                private void Update_Obvoto_Studio_Ui_Converters_ExposureCompensationFormat_M_ConverterFor_2575760394(int phase)
                {
                    if ((phase & (NOT_PHASED | 0x00000001)) != 0)
                    {
                        PendingFunctionBindings[((nameof(Obvoto_Studio_Ui_Converters_ExposureCompensationFormat_M_ConverterFor_2575760394)))] = Invoke_Obvoto_Studio_Ui_Converters_ExposureCompensationFormat_M_ConverterFor_2575760394;
                    }
                }
                /// <summary>
                /// Sets the slider's Maximum; Update_ calls this before the position setter.
                /// </summary>
                private void Update_SliderMaximum(global::System.Double obj, int phase)
                {
                    // Statement
                    if ((phase & (NOT_PHASED | DATA_CHANGED | 0x00000001)) != 0)
                    {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Maximum(this.obj34, obj);
                    }
                }
                /// <summary>
                /// Sets the slider's Value from SliderPosition; on an initialized bindings object
                /// this also fires the two-way callback, which writes the same value straight back.
                /// </summary>
                private void Update_SliderPosition(global::System.Double obj, int phase)
                {
                    // Statement
                    if ((phase & (NOT_PHASED | DATA_CHANGED | 0x00000001)) != 0)
                    {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Value(this.obj34, obj);
                    }
                }
                /// <summary>
                /// Sets the slider's Minimum from the view model.
                /// </summary>
                private void Update_SliderMinimum(global::System.Double obj, int phase)
                {
                    // Statement
                    if ((phase & (NOT_PHASED | DATA_CHANGED | 0x00000001)) != 0)
                    {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Minimum(this.obj34, obj);
                    }
                }
                /// <summary>
                /// Passes the default position to the SliderDefaultValueBehavior connected for this
                /// template.
                /// </summary>
                private void Update_SliderDefaultPosition(global::System.Double obj, int phase)
                {
                    // Statement
                    if ((phase & (NOT_PHASED | DATA_CHANGED | 0x00000001)) != 0)
                    {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Behaviors_SliderDefaultValueBehavior_DefaultValue(this.obj35, obj);
                    }
                }
                /// <summary>
                /// Writes the slider's current Value into SliderPosition, but only after
                /// initialization and with a root present. Update sets initialized only after
                /// Update_ returns, so values the slider takes while the first full push runs are
                /// not written back. Once initialized, range changes can flow back: with position 5
                /// and a new Maximum of 3, the slider coerces Value to 3 and this method stores 3
                /// in SliderPosition.
                /// </summary>
                private void UpdateTwoWay_34_Value()
                {
                        if (this.initialized && this.dataRoot != null)
                        {
                            this.dataRoot.SliderPosition = this.obj34.Value;
                        }

                }
            
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
        private partial class CameraSettingsTemplates_obj37_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// The ISO view model the template shows; assigned by SetDataRoot and by the tracking
            /// object, read by the TryGet helpers and written through by the two-way update.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Camera.ISOSettingViewModel dataRoot;

            /// <summary>
            /// False until a full Update or a phase-0 ProcessBindings has run; it gates the
            /// slider-to-view-model write-back and StopTracking sets it back to false.
            /// </summary>
            private bool initialized = false;

            /// <summary>
            /// Bit 31, which as an int is -2147483648; it marks a full update and stays clear of
            /// phase bits 1 &lt;&lt; 0 through 1 &lt;&lt; 29.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            /// <summary>
            /// Bit 30 (1073741824); marks a push caused by a PropertyChanged notification.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);


            /// <summary>
            /// Makes the DataContextChanged handler come off only once, on the first phase-0
            /// ProcessBindings call, after which items arrive through ProcessBindings instead.
            /// </summary>
            private bool removedDataContextHandler = false;

            /// <summary>
            /// The root DeviceSetting is held weakly, so each use casts Target and skips the work
            /// when it returns null; the slider and behavior below are held strongly.
            /// </summary>
            private global::System.WeakReference obj37;
            private global::Microsoft.UI.Xaml.Controls.Slider obj38;
            private global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior obj39;

            /// <summary>
            /// Receives PropertyChanged and slider Value notifications and forwards them here; it
            /// refers back to this object only weakly.
            /// </summary>
            private CameraSettingsTemplates_obj37_BindingsTracking bindingsTracking;

            private delegate void InvokeFunctionDelegate(int phase);

            /// <summary>
            /// Function bindings waiting to run, keyed by binding name; CompleteUpdate replaces the
            /// whole dictionary on each run.
            /// </summary>
            private System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> PendingFunctionBindings = 
                new System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();

            /// <summary>
            /// The tracking object is created up front so that Connect can register the slider
            /// listener as soon as the slider arrives.
            /// </summary>
            public CameraSettingsTemplates_obj37_Bindings()
            {
                this.bindingsTracking = new CameraSettingsTemplates_obj37_BindingsTracking(this);
            }

            /// <summary>
            /// Receives template elements by connection id: 37 is the root DeviceSetting, 38 the
            /// slider, 39 the default-value behavior, and any other id is ignored. Connecting the
            /// slider also registers its two-way Value listener.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                     case 37:
                        {
                            this.obj37 = new global::System.WeakReference(target.As<global::Obvoto.Studio.Ui.DeviceSetting>());
                        }
                        break;
                    case 38:
                        {
                            this.obj38 = target.As<global::Microsoft.UI.Xaml.Controls.Slider>();
                            this.bindingsTracking.RegisterTwoWayListener_38(this.obj38);
                        }
                        break;
                    case 39:
                        {
                            this.obj39 = target.As<global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior>();
                        }
                        break;
                    default:break;
                }
            }

            /// <summary>
            /// Returns null because this template creates no nested binding connectors.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                return null;
            }
            /// <summary>
            /// Runs a full Update only when the new DataContext is non-null; a null value releases
            /// the listeners but leaves the previous dataRoot in place and pushes nothing.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (this.SetDataRoot(args.NewValue))
                {
                    this.Update();
                }
            }
            /// <summary>
            /// This single-phase entry point is not supported and always throws; phased work goes
            /// through ProcessBindings.
            /// </summary>
            public bool ProcessBinding(uint phase)
            {
                throw new global::System.NotImplementedException();
            }
            /// <summary>
            /// Adapts list container arguments to the general ProcessBindings overload, casting the
            /// item index and phase to int, and returns its nextPhase, which is always -1, so no
            /// later phase is requested.
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, (int) args.ItemIndex, (int) args.Phase, out nextPhase);
                return nextPhase;
            }
            /// <summary>
            /// Template reset only releases the PropertyChanged listener, through Recycle.
            /// </summary>
            public void ResetTemplate()
            {
                this.Recycle();
            }
            /// <summary>
            /// Phase 0 means the container is being bound to a new item: the item becomes the root,
            /// the DataContext handler is removed once, and initialized is set. Unlike Update,
            /// initialized is set before Update_, so slider Value changes caused by this push can
            /// already write back. Every phase then calls Update_ with 1 &lt;&lt; phase: phase 0
            /// gives 1 and pushes everything, phase 2 gives 4 and pushes nothing.
            /// </summary>
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if (phase == 0)
                {
                    nextPhase = -1;
                    this.SetDataRoot(item);

                    // Remove any data context changed handlers..
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        global::Obvoto.Studio.Ui.DeviceSetting element37 = this.obj37.Target as global::Obvoto.Studio.Ui.DeviceSetting;
                        if (element37 != null)
                        {
                            element37.DataContextChanged -= this.DataContextChangedHandler;
                        }
                    }
                    this.initialized = true;
                }

                this.Update_(item.As<global::Obvoto.Studio.ViewModels.Settings.Camera.ISOSettingViewModel>(), 1 << (int)phase);
            }
            /// <summary>
            /// Releases only the PropertyChanged subscription; dataRoot and initialized keep their
            /// values.
            /// </summary>
            public void Recycle()
            {
                this.bindingsTracking.ReleaseAllListeners();

            }
            /// <summary>
            /// Runs the first full update once; later calls do nothing while initialized stays
            /// true.
            /// </summary>
            public void Initialize()
            {
                if (!this.initialized)
                {
                    this.Update();
                }
            }
            /// <summary>
            /// Pushes everything with NOT_PHASED and only then sets initialized, so Value changes
            /// caused by this push are not written back to the view model.
            /// </summary>
            public void Update()
            {
                this.Update_(this.dataRoot, NOT_PHASED );
                this.initialized = true;
            }

            /// <summary>
            /// Stops listening and clears initialized, so later slider Value changes no longer
            /// reach SliderPosition until Update runs again.
            /// </summary>
            public void StopTracking()
            {
                this.bindingsTracking.ReleaseAllListeners();
                this.initialized = false;
            }
            /// <summary>
            /// Every id is rejected, since no element of this template can be unloaded and
            /// reconnected.
            /// </summary>
            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            /// <summary>
            /// Always detaches from the current root first, then stores the new one only when it is
            /// non-null and returns whether it did; the new subscription is made later by Update_,
            /// not here.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                this.bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = newDataRoot.As<global::Obvoto.Studio.ViewModels.Settings.Camera.ISOSettingViewModel>();
                    return true;
                }
                return false;
            }
            /// <summary>
            /// Yields the root's SliderValue, or false with 0.0 when there is no root.
            /// </summary>
            private bool TryGet_SliderValue(out global::System.Double val)
                {
                    global::Obvoto.Studio.ViewModels.Settings.Camera.ISOSettingViewModel tmp_val;
                    if (this.TryGet_(out tmp_val) && tmp_val != null)
                    {
                        val = tmp_val.SliderValue;
                        return true;
                    }
                    val = default(global::System.Double);
                    return false;
                    }
                    /// <summary>
                    /// Always succeeds, even when dataRoot is null; each caller checks the returned
                    /// value for null itself.
                    /// </summary>
                    private bool TryGet_(out global::Obvoto.Studio.ViewModels.Settings.Camera.ISOSettingViewModel val)
                {
                    val = this.dataRoot;
                    return true;
                    }
                    /// <summary>
                    /// Yields MinValue, the extra formatter input this template passes; false with
                    /// 0.0 when there is no root.
                    /// </summary>
                    private bool TryGet_MinValue(out global::System.Double val)
                {
                    global::Obvoto.Studio.ViewModels.Settings.Camera.ISOSettingViewModel tmp_val;
                    if (this.TryGet_(out tmp_val) && tmp_val != null)
                    {
                        val = tmp_val.MinValue;
                        return true;
                    }
                    val = default(global::System.Double);
                    return false;
                    }
                    /// <summary>
                    /// Yields the root's display unit, or false with the enum's default when there
                    /// is no root.
                    /// </summary>
                    private bool TryGet_UiUnit(out global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT val)
                {
                    global::Obvoto.Studio.ViewModels.Settings.Camera.ISOSettingViewModel tmp_val;
                    if (this.TryGet_(out tmp_val) && tmp_val != null)
                    {
                        val = tmp_val.UiUnit;
                        return true;
                    }
                    val = default(global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT);
                    return false;
                    }
                    /// <summary>
                    /// Yields the root itself for ThumbToolTipConverterFor, or false with null when
                    /// it is missing.
                    /// </summary>
                    private bool TryGet_Cast_Root_To_ISOSettingViewModel(out global::Obvoto.Studio.ViewModels.Settings.Camera.ISOSettingViewModel val)
                {
                    global::Obvoto.Studio.ViewModels.Settings.Camera.ISOSettingViewModel tmp_val;
                    if (this.TryGet_(out tmp_val) && tmp_val != null)
                    {
                        val = tmp_val;
                        return true;
                    }
                    val = null;
                    return false;
                    }

            /// <summary>
            /// Builds the header's value text from SliderValue, MinValue and UiUnit; if any lookup
            /// fails it returns before the header is touched. The text is set on a full update,
            /// phase 0 or DATA_CHANGED, and only while the root DeviceSetting is still alive.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(int phase)
            {
                System.Double gen_param_0;
                if (!this.TryGet_SliderValue(out gen_param_0)) { return; }
                System.Double gen_param_1;
                if (!this.TryGet_MinValue(out gen_param_1)) { return; }
                global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT gen_param_2;
                if (!this.TryGet_UiUnit(out gen_param_2)) { return; }
                global::System.String gen_param_3 = global::Obvoto.Studio.Ui.Converters.SliderDisplayFormat.Format(gen_param_0, gen_param_1, gen_param_2);

                // Statement
                if ((phase & (NOT_PHASED | DATA_CHANGED | 0x00000001)) != 0)
                {
                    if ((this.obj37.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValue(this.obj37.Target as global::Obvoto.Studio.Ui.DeviceSetting, gen_param_3, null);
                    }
                }
            }

            /// <summary>
            /// Assigns the converter built from the whole ISO view model to the slider's thumb
            /// tooltip; it is skipped on DATA_CHANGED passes, so it is set once per full update or
            /// phase 0.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_2636948287(int phase)
            {
                global::Obvoto.Studio.ViewModels.Settings.Camera.ISOSettingViewModel gen_param_0;
                if (!this.TryGet_Cast_Root_To_ISOSettingViewModel(out gen_param_0)) { return; }
                global::Microsoft.UI.Xaml.Data.IValueConverter result = global::Obvoto.Studio.Ui.Converters.SliderDisplayFormat.ThumbToolTipConverterFor(gen_param_0);

                // Statement
                if ((phase & (NOT_PHASED | 0x00000001)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_ThumbToolTipValueConverter(this.obj38, result, null);
                }
            }

            /// <summary>
            /// Runs each queued binding once, after first swapping in an empty dictionary so that
            /// queuing during the run cannot change the dictionary being enumerated.
            /// </summary>
            private void CompleteUpdate(int phase)
            {
                System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> functionBindingDictionary = PendingFunctionBindings;
                PendingFunctionBindings = new System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
                foreach(InvokeFunctionDelegate func in functionBindingDictionary.Values)
                {
                    func(phase);
                }
            }

            /// <summary>
            /// Same push sequence as the exposure template, with MinValue added as a Format input;
            /// the listener is moved to obj before any value is read.
            /// </summary>
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.ISOSettingViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | 0x00000001)) != 0)
                    {
                        // Each of these three calls queues the same Format entry, so with a full
                        // update Format still runs once, inside CompleteUpdate.
                        this.Update_SliderValue(obj.SliderValue, phase);
                        this.Update_MinValue(obj.MinValue, phase);
                        this.Update_UiUnit(obj.UiUnit, phase);
                    }
                    if ((phase & (NOT_PHASED | 0x00000001)) != 0)
                    {
                        this.Update_StepValueCommand(obj.StepValueCommand, phase);
                        this.Update_ApplyTypedValueCommand(obj.ApplyTypedValueCommand, phase);
                    }

                    if ((phase & (NOT_PHASED | DATA_CHANGED | 0x00000001)) != 0)
                    {
                        this.Update_SliderStepSize(obj.SliderStepSize, phase);
                    }

                    if ((phase & (NOT_PHASED | 0x00000001)) != 0)
                    {
                        this.Update_Cast_Root_To_ISOSettingViewModel(obj, phase);
                    }

                    // Maximum and Minimum are set before Value. RangeBase coerces Value
                    // into the current range, so reordering these calls can change which position
                    // the slider shows.
                    if ((phase & (NOT_PHASED | DATA_CHANGED | 0x00000001)) != 0)
                    {
                        this.Update_SliderMaximum(obj.SliderMaximum, phase);
                        this.Update_SliderMinimum(obj.SliderMinimum, phase);
                        this.Update_SliderPosition(obj.SliderPosition, phase);
                        this.Update_SliderDefaultPosition(obj.SliderDefaultPosition, phase);
                    }
                }
                // The icon glyph is fixed and pushed whether or not a root exists.
                this.Update_Obvoto_Icons_ObvotoIcons_Iso_Outlined_L("\ueC83", phase);
                this.Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
                this.Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_2636948287(phase);
                // Runs the Format and tooltip converter bindings queued above.
                CompleteUpdate(phase);

            }
                /// <summary>
                /// Sets the header icon on a full update or phase 0 while the root element is
                /// alive.
                /// </summary>
                private void Update_Obvoto_Icons_ObvotoIcons_Iso_Outlined_L(global::System.String obj, int phase)
                {
                    // Statement
                    if ((phase & (NOT_PHASED | 0x00000001)) != 0)
                    {
                    if ((this.obj37.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                    {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderIcon(this.obj37.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj, null);
                    }
                    }
                }
                /// <summary>
                /// Ignores the value and only queues Format, which rereads SliderValue from the
                /// root.
                /// </summary>
                private void Update_SliderValue(global::System.Double obj, int phase)
                {
                    Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
                }
                /// <summary>
                /// MinValue feeds Format too, so this also just queues Format.
                /// </summary>
                private void Update_MinValue(global::System.Double obj, int phase)
                {
                    Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
                }
                /// <summary>
                /// The unit is the third Format input; this call only queues Format.
                /// </summary>
                private void Update_UiUnit(global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT obj, int phase)
                {
                    Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
                }
                /// <summary>
                /// Stores the Format invoker under its name, so repeated requests in one pass leave
                /// one entry.
                /// </summary>
                private void Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(int phase)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | 0x00000001)) != 0)
                    {
                        PendingFunctionBindings[((nameof(Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442)))] = Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442;
                    }
                }
                /// <summary>
                /// Hands the step command to the header only on a full update or phase 0.
                /// </summary>
                private void Update_StepValueCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand<int> obj, int phase)
                {
                    // Statement
                    if ((phase & (NOT_PHASED | 0x00000001)) != 0)
                    {
                    if ((this.obj37.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                    {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueStepCommand(this.obj37.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj, null);
                    }
                    }
                }
                /// <summary>
                /// Hands the header the command that takes typed text, with the same gating as the
                /// step command.
                /// </summary>
                private void Update_ApplyTypedValueCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand<string> obj, int phase)
                {
                    // Statement
                    if ((phase & (NOT_PHASED | 0x00000001)) != 0)
                    {
                    if ((this.obj37.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                    {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueSubmitCommand(this.obj37.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj, null);
                    }
                    }
                }
                /// <summary>
                /// Keeps the slider's StepFrequency in sync, including on DATA_CHANGED.
                /// </summary>
                private void Update_SliderStepSize(global::System.Double obj, int phase)
                {
                    // Statement
                    if ((phase & (NOT_PHASED | DATA_CHANGED | 0x00000001)) != 0)
                    {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_StepFrequency(this.obj38, obj);
                    }
                }

                /// <summary>
                /// Queues the tooltip converter only when a root exists.
                /// </summary>
                private void Update_Cast_Root_To_ISOSettingViewModel(global::Obvoto.Studio.ViewModels.Settings.Camera.ISOSettingViewModel obj, int phase)
                {
                    if (obj != null)
                    {
                        Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_2636948287(phase);
                    }
                }
                /// <summary>
                /// Admits the tooltip converter only on a full update or phase 0, never on
                /// DATA_CHANGED.
                /// </summary>
                private void Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_2636948287(int phase)
                {
                    if ((phase & (NOT_PHASED | 0x00000001)) != 0)
                    {
                        PendingFunctionBindings[((nameof(Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_2636948287)))] = Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_2636948287;
                    }
                }
                /// <summary>
                /// Sets the slider's Maximum; it runs before the position setter in Update_.
                /// </summary>
                private void Update_SliderMaximum(global::System.Double obj, int phase)
                {
                    // Statement
                    if ((phase & (NOT_PHASED | DATA_CHANGED | 0x00000001)) != 0)
                    {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Maximum(this.obj38, obj);
                    }
                }
                /// <summary>
                /// Pushing Value also fires the two-way callback when initialized, which writes the
                /// same value back to SliderPosition.
                /// </summary>
                private void Update_SliderPosition(global::System.Double obj, int phase)
                {
                    // Statement
                    if ((phase & (NOT_PHASED | DATA_CHANGED | 0x00000001)) != 0)
                    {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Value(this.obj38, obj);
                    }
                }
                /// <summary>
                /// Sets the slider's Minimum from the view model.
                /// </summary>
                private void Update_SliderMinimum(global::System.Double obj, int phase)
                {
                    // Statement
                    if ((phase & (NOT_PHASED | DATA_CHANGED | 0x00000001)) != 0)
                    {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Minimum(this.obj38, obj);
                    }
                }
                /// <summary>
                /// Passes the default position to the connected SliderDefaultValueBehavior.
                /// </summary>
                private void Update_SliderDefaultPosition(global::System.Double obj, int phase)
                {
                    // Statement
                    if ((phase & (NOT_PHASED | DATA_CHANGED | 0x00000001)) != 0)
                    {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Behaviors_SliderDefaultValueBehavior_DefaultValue(this.obj39, obj);
                    }
                }
                /// <summary>
                /// Copies the slider's Value into SliderPosition when initialized and a root is
                /// set. Example: after initialization the user drags to 400, Value becomes 400, and
                /// SliderPosition receives 400; during the first Update the write is skipped.
                /// </summary>
                private void UpdateTwoWay_38_Value()
                {
                        if (this.initialized && this.dataRoot != null)
                        {
                            this.dataRoot.SliderPosition = this.obj38.Value;
                        }

                }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private partial class CameraSettingsTemplates_obj37_BindingsTracking
            {
                /// <summary>
                /// Weak back-reference to the ISO bindings object, so listening does not keep that
                /// object alive.
                /// </summary>
                private global::System.WeakReference<CameraSettingsTemplates.CameraSettingsTemplates_obj37_Bindings> weakRefToBindingObj;
            }
            
        }

    }
}
