/*
 * Keeps the controls of two camera slider-setting templates (one on a SharpnessSettingViewModel,
 * one on a BrightnessSettingViewModel) in step with their view model. Each bindings class receives
 * its template elements through Connect, keyed by connection id. Update_ then pushes the view
 * model's values into a DeviceSetting header, a Slider and a SliderDefaultValueBehavior: range,
 * step, position, default, enabled state, header text and commands. Slider moves are written back
 * into SliderPosition. A phase bit mask decides which bindings run, and computed values are queued
 * in PendingFunctionBindings and run once per CompleteUpdate. Nested tracking classes hold the
 * bindings by weak reference and turn PropertyChanged events on the root and its AudioVideoState
 * into DATA_CHANGED updates.
 */
#pragma warning disable 1591

namespace Obvoto.Studio.Ui
{
    #pragma warning disable 649
    /// <summary>
    /// CameraSettingsTemplates
    /// </summary>
    public sealed partial class CameraSettingsTemplates: global::Microsoft.UI.Xaml.ResourceDictionary, 
        global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class CameraSettingsTemplates_obj61_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, 
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            ICameraSettingsTemplates_Bindings
        {

            // Pending Function Bindings
            private delegate void InvokeFunctionDelegate(int phase);

            // Update methods for each path node used in binding steps.
            private void Update_AudioVideoState_IsModifyingSettingsAllowed(bool obj, int phase)
            {
                // Passes for the initial phase 0 (mask 1), an unphased Update (NOT_PHASED) or a
                // property notification (DATA_CHANGED), so the enabled state follows every change
                // of IsModifyingSettingsAllowed.
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // obj61 is read through Target with a type test, so if the header element has
                    // been collected the value is silently not applied.
                    if (obj61.Target as global::Obvoto.Studio.Ui.DeviceSetting is global::Obvoto.Studio.Ui.DeviceSetting element)
                    {
                        element.IsSettingEnabled = obj;
                    }
                }
            }
            /// <summary>
            /// Applies the view model's step size as the slider's StepFrequency on initial,
            /// unphased and data-changed passes alike.
            /// </summary>
            private void Update_SliderStepSize(double obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    obj62.StepFrequency = obj;
                }
            }
            /// <summary>
            /// Queues the tooltip converter only when the root is a non-null
            /// SharpnessSettingViewModel; with a null root the slider's current converter is left
            /// in place.
            /// </summary>
            private void Update_Cast_Root_To_SharpnessSettingViewModel(global::Obvoto.Studio.ViewModels.Settings.Camera.SharpnessSettingViewModel obj, int phase)
            {
                if (obj != null)
                {
                    Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_802812092(phase);
                }
            }
            /// <summary>
            /// The queue check omits DATA_CHANGED, so a property notification never rebuilds the
            /// converter; it is set only on the initial or an unphased update.
            /// </summary>
            private void Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_802812092(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    // Stored under a fixed key, so repeated queuing within one pass overwrites the
                    // entry and the converter is built once when CompleteUpdate drains the queue.
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_802812092"] = Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_802812092;
                }
            }
            /// <summary>
            /// The range bounds must reach the slider before the position, since RangeBase keeps
            /// Value inside Minimum..Maximum; callers set Maximum, then Minimum, then Position.
            /// </summary>
            private void Update_SliderMaximum(double obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    obj62.Maximum = obj;
                }
            }
            /// <summary>
            /// Setting Value also fires the slider's Value callback, so once initialized is true a
            /// position pushed here flows back through UpdateTwoWay_62_Value into SliderPosition.
            /// </summary>
            private void Update_SliderPosition(double obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    obj62.Value = obj;
                }
            }
            private void Update_SliderMinimum(double obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    obj62.Minimum = obj;
                }
            }
            /// <summary>
            /// Feeds the behavior the value the slider returns to, kept separate from the current
            /// position so the two can differ.
            /// </summary>
            private void Update_SliderDefaultPosition(double obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    obj63.DefaultValue = obj;
                }
            }
            /// <summary>
            /// Runs from the slider's Value callback; the initialized and dataRoot checks keep
            /// slider changes made before setup, or after StopTracking, out of the view model.
            /// </summary>
            private void UpdateTwoWay_62_Value()
            {
                if (initialized && dataRoot != null)
                {
                    dataRoot.SliderPosition = obj62.Value;
                }
            }

            /// <summary>
            /// CameraSettingsTemplates_obj61_BindingsTracking class to keep track of the binding paths where
            /// we are listening for PropertyChanged and CollectionChanged events.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private class CameraSettingsTemplates_obj61_BindingsTracking
            {
                /// <summary>
                /// A weak reference, so the PropertyChanged subscriptions that point at this
                /// tracker do not by themselves keep the bindings object alive.
                /// </summary>
                private global::System.WeakReference<CameraSettingsTemplates_obj61_Bindings> weakRefToBindingObj;

                public CameraSettingsTemplates_obj61_BindingsTracking(CameraSettingsTemplates_obj61_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates_obj61_Bindings>(obj);                    
                }

                /// <summary>
                /// Returns the live bindings object, or null once it has been collected; on first
                /// discovering it is gone, it drops the reference and detaches its listeners.
                /// </summary>
                public CameraSettingsTemplates_obj61_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates_obj61_Bindings bindingObj = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObj);
                        if (bindingObj == null)
                        {
                            // Clearing the reference before ReleaseAllListeners matters:
                            // UpdateChildListeners_ calls back into this method, and with the
                            // reference already null it returns at once instead of looping.
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObj;
                }

                /// <summary>
                /// Passing null to both updaters detaches the root handler (while the bindings
                /// object still exists) and the cached AudioVideoState handler.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                    UpdateChildListeners_AudioVideoState(null);
                }

                /// <summary>
                /// Handles notifications from the root view model; events that arrive after the
                /// bindings object is gone are ignored apart from the cleanup done in
                /// TryGetBindingObject.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj61_Bindings bindingObj = TryGetBindingObject();
                    if (bindingObj != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.Settings.Camera.SharpnessSettingViewModel eventArgsTypedSender = sender as global::Obvoto.Studio.ViewModels.Settings.Camera.SharpnessSettingViewModel;
                        // A null or empty property name means every property may have changed, so
                        // all bound values are re-read; the order keeps Maximum and Minimum ahead
                        // of Position.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (eventArgsTypedSender != null)
                            {
                                bindingObj.Update_SliderValue(eventArgsTypedSender.SliderValue,DATA_CHANGED);
                                bindingObj.Update_MinValue(eventArgsTypedSender.MinValue,DATA_CHANGED);
                                bindingObj.Update_UiUnit(eventArgsTypedSender.UiUnit,DATA_CHANGED);
                                bindingObj.Update_AudioVideoState(eventArgsTypedSender.AudioVideoState,DATA_CHANGED);
                                bindingObj.Update_SliderStepSize(eventArgsTypedSender.SliderStepSize,DATA_CHANGED);
                                bindingObj.Update_SliderMaximum(eventArgsTypedSender.SliderMaximum,DATA_CHANGED);
                                bindingObj.Update_SliderMinimum(eventArgsTypedSender.SliderMinimum,DATA_CHANGED);
                                bindingObj.Update_SliderPosition(eventArgsTypedSender.SliderPosition,DATA_CHANGED);
                                bindingObj.Update_SliderDefaultPosition(eventArgsTypedSender.SliderDefaultPosition,DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // Names not listed fall through with no update, yet CompleteUpdate
                            // still runs and drains whatever was already queued.
                            switch(propName)
                            {
                                case "SliderValue":
                                    if (eventArgsTypedSender != null)
                                    {
                                        bindingObj.Update_SliderValue(eventArgsTypedSender.SliderValue, DATA_CHANGED);
                                    }
                                    break;
                                case "MinValue":
                                    if (eventArgsTypedSender != null)
                                    {
                                        bindingObj.Update_MinValue(eventArgsTypedSender.MinValue, DATA_CHANGED);
                                    }
                                    break;
                                case "UiUnit":
                                    if (eventArgsTypedSender != null)
                                    {
                                        bindingObj.Update_UiUnit(eventArgsTypedSender.UiUnit, DATA_CHANGED);
                                    }
                                    break;
                                case "AudioVideoState":
                                    if (eventArgsTypedSender != null)
                                    {
                                        bindingObj.Update_AudioVideoState(eventArgsTypedSender.AudioVideoState, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderStepSize":
                                    if (eventArgsTypedSender != null)
                                    {
                                        bindingObj.Update_SliderStepSize(eventArgsTypedSender.SliderStepSize, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderMaximum":
                                    if (eventArgsTypedSender != null)
                                    {
                                        bindingObj.Update_SliderMaximum(eventArgsTypedSender.SliderMaximum, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderPosition":
                                    if (eventArgsTypedSender != null)
                                    {
                                        bindingObj.Update_SliderPosition(eventArgsTypedSender.SliderPosition, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderMinimum":
                                    if (eventArgsTypedSender != null)
                                    {
                                        bindingObj.Update_SliderMinimum(eventArgsTypedSender.SliderMinimum, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderDefaultPosition":
                                    if (eventArgsTypedSender != null)
                                    {
                                        bindingObj.Update_SliderDefaultPosition(eventArgsTypedSender.SliderDefaultPosition, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                        // Runs the function bindings the updates above queued, for example the
                        // header text after a SliderValue change.
                        bindingObj.CompleteUpdate(DATA_CHANGED);
                    }
                }

                /// <summary>
                /// Always unsubscribes from the current dataRoot before subscribing, so assigning
                /// the same object twice still leaves exactly one handler. With null it only
                /// unsubscribes, and dataRoot keeps its previous value.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Camera.SharpnessSettingViewModel obj)
                {
                    CameraSettingsTemplates_obj61_Bindings bindingObj = TryGetBindingObject();
                    if (bindingObj != null)
                    {
                        if (bindingObj.dataRoot != null)
                        {
                            bindingObj.dataRoot.PropertyChanged -= PropertyChanged_;
                        }
                        if (obj != null)
                        {
                            bindingObj.dataRoot = obj;
                            obj.PropertyChanged += PropertyChanged_;
                        }
                    }
                }
            
                /// <summary>
                /// The AudioVideoState currently subscribed to, compared by reference so that the
                /// same object is never subscribed twice.
                /// </summary>
                private global::Obvoto.Studio.ViewModels.IAudioVideoState cache_AudioVideoState = null;

                /// <summary>
                /// Only IsModifyingSettingsAllowed is watched on the nested state; an empty
                /// property name refreshes it as well.
                /// </summary>
                public void PropertyChanged_AudioVideoState(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj61_Bindings bindingObj = TryGetBindingObject();
                    if (bindingObj != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.IAudioVideoState eventArgsTypedSender = sender as global::Obvoto.Studio.ViewModels.IAudioVideoState;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (eventArgsTypedSender != null)
                            {
                                bindingObj.Update_AudioVideoState_IsModifyingSettingsAllowed(eventArgsTypedSender.IsModifyingSettingsAllowed,DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch(propName)
                            {
                                case "IsModifyingSettingsAllowed":
                                    if (eventArgsTypedSender != null)
                                    {
                                        bindingObj.Update_AudioVideoState_IsModifyingSettingsAllowed(eventArgsTypedSender.IsModifyingSettingsAllowed, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                        // Called for every notification, even for property names not listed,
                        // mirroring the root handler.
                        bindingObj.CompleteUpdate(DATA_CHANGED);
                    }
                }

                /// <summary>
                /// Does nothing when obj is the cached instance. Otherwise it detaches from the old
                /// one and attaches to the new one, and null leaves nothing attached. It needs no
                /// bindings object, so cleanup works after collection too.
                /// </summary>
                public void UpdateChildListeners_AudioVideoState(global::Obvoto.Studio.ViewModels.IAudioVideoState obj)
                {
                    if (obj != cache_AudioVideoState)
                    {
                        if (cache_AudioVideoState != null)
                        {
                            cache_AudioVideoState.PropertyChanged -= PropertyChanged_AudioVideoState;
                            cache_AudioVideoState = null;
                        }
                        if (obj != null)
                        {
                            cache_AudioVideoState = obj;
                            obj.PropertyChanged += PropertyChanged_AudioVideoState;
                        }
                    }
                }
            
                /// <summary>
                /// The lambda reaches the bindings only through the weak reference, so the slider's
                /// callback does not keep them alive; once they are collected, Value changes are
                /// dropped.
                /// </summary>
                public void RegisterTwoWayListener_62(global::Microsoft.UI.Xaml.Controls.Slider sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase.ValueProperty,(sender, prop) => { 
                            CameraSettingsTemplates_obj61_Bindings bindingObj = TryGetBindingObject();
                            if(bindingObj != null)
                            {
                                bindingObj.UpdateTwoWay_62_Value();
                            }
                        
                    });
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        private partial class CameraSettingsTemplates_obj65_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, 
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            ICameraSettingsTemplates_Bindings
        {

            /// <summary>
            /// No element in this template has its own binding connector, so every id yields null.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }

            /// <summary>
            /// Called once per named element while the template loads; ids 65 to 67 are captured
            /// and any other id is ignored.
            /// </summary>
            public void Connect(int connectionId, object target)
            {

                switch(connectionId)
                {
                    case 65:
                        {
                            // The header element is kept only as a WeakReference, so every later
                            // use goes through Target with a type test.
                            this.obj65 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target));
                        }
                        break;
                    case 66:
                        {
                            // The slider is held strongly and its Value changes are hooked back
                            // into the view model right away, before any data root exists;
                            // UpdateTwoWay_66_Value then guards against that.
                            this.obj66 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Slider>(target);
                            bindingsTracking.RegisterTwoWayListener_66(this.obj66);
                        }
                        break;
                    case 67:
                        {
                            this.obj67 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior>(target);
                        }
                        break;
                    default:
                        break;
                }
            }

            /// <summary>
            /// The three targets fed by Update_: the header/enabled element, the slider and the
            /// default-value behavior.
            /// </summary>
            private global::System.WeakReference obj65;
            private global::Microsoft.UI.Xaml.Controls.Slider obj66;
            private global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior obj67;

            /// <summary>
            /// The current view model, set by SetDataRoot and also assigned by the tracker when it
            /// attaches the root listener.
            /// </summary>
            private Obvoto.Studio.ViewModels.Settings.Camera.BrightnessSettingViewModel dataRoot;

            private bool initialized = false;
            /// <summary>
            /// Bits 31 and 30 sit outside any list phase bit (1 &lt;&lt; phase for small phases),
            /// so an unphased update and a property notification stay distinct from phase 0 (mask
            /// 1) in every check.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);

            // We use a different BindingsTracking class for each path node used in binding steps.
            private CameraSettingsTemplates_obj65_Bindings.CameraSettingsTemplates_obj65_BindingsTracking bindingsTracking;


            // Pending Function Bindings
            private delegate void InvokeFunctionDelegate(int phase);
            /// <summary>
            /// Keyed by function name, so a function queued several times in one pass runs only
            /// once.
            /// </summary>
            private System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> PendingFunctionBindings = 
                new System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();

            // Pending XBind Events
            private bool removedDataContextHandler = false;

            /// <summary>
            /// The tracker is created here with a weak reference back to this object, so listener
            /// handling is ready before Connect or ProcessBindings run.
            /// </summary>
            public CameraSettingsTemplates_obj65_Bindings()
            {
                bindingsTracking = new CameraSettingsTemplates_obj65_Bindings.CameraSettingsTemplates_obj65_BindingsTracking(this);
            }

            // IDataTemplateComponent

            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                // The list's phase is forwarded as an int; nextPhase always comes back as -1, so
                // no later phase is requested.
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)(args.Phase), out nextPhase);
                return nextPhase;
            }

            public void ResetTemplate()
            {
                // Recycling only detaches listeners; dataRoot and initialized keep their values
                // until the next ProcessBindings.
                Recycle();
            }

            /// <summary>
            /// Used when the template serves list items: phase 0 installs the item as data root and
            /// applies everything with mask 1 &lt;&lt; 0 = 1.
            /// </summary>
            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                switch(phase)
                {
                    case 0:
                        nextPhase = -1;
                        SetDataRoot(item);
                        // The DataContextChanged handler is removed the first time phase 0 runs,
                        // so from then on the list's item, not the element's DataContext, drives
                        // the data root.
                        if (!removedDataContextHandler)
                        {
                            removedDataContextHandler = true;

                            if (this.obj65.Target as global::Obvoto.Studio.Ui.DeviceSetting is global::Obvoto.Studio.Ui.DeviceSetting element65)
                            {
                                element65.DataContextChanged -= DataContextChangedHandler;
                            }

                        }
                        // Marked initialized before Update_ runs, so slider Value changes made
                        // during this first pass already write back to the view model.
                        initialized = true;
                        break;
                }
                // For any phase other than 0 the mask, for example 1 << 2 = 4, passes none of the
                // checks in Update_, so only the root listener is re-attached and nothing is
                // pushed to the controls.
                Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.BrightnessSettingViewModel>(item), 1 << phase);
            }

            public void Recycle()
            {
                // Detaches from the root and AudioVideoState so a recycled container no longer
                // reacts to its previous item.
                bindingsTracking.ReleaseAllListeners();
            }

            // Initial Load
            public void Initialize()
            {
                // A no-op once ProcessBindings or Update has already run, so a list-driven
                // template is not pushed twice.
                if (!this.initialized)
                {
                    Update();
                }
            }

            // Update
            public void Update()
            {
                // NOT_PHASED passes every check in Update_, so commands, icon, converter and
                // values are all applied.
                Update_(this.dataRoot, NOT_PHASED);
                this.initialized = true;
            }

            // Reset
            public void StopTracking()
            {
                // Clearing initialized stops slider write-backs and lets a later Initialize run a
                // full Update again.
                bindingsTracking.ReleaseAllListeners();
                this.initialized = false;
            }

            /// <summary>
            /// Listeners are released before the new root is stored; a null root returns false and
            /// leaves dataRoot unchanged.
            /// </summary>
            public bool SetDataRoot(global::System.Object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<Obvoto.Studio.ViewModels.Settings.Camera.BrightnessSettingViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }

            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                // Only a non-null new DataContext triggers a refresh; a null one just detaches
                // listeners.
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }

            // DisconnectUnloadedObject
            public void DisconnectUnloadedObject(int connectionId)
            {
                // This template has no elements that load on demand, so every id is rejected with
                // an exception.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            // Helper to attempt to cast to the type of the root data context, if it is available.
            private bool TryGet_SliderValue(out double val)
            {
                // TryGet_ always succeeds, so a null dataRoot is caught by the null check below,
                // which returns false with val set to 0.
                if (TryGet_(out global::Obvoto.Studio.ViewModels.Settings.Camera.BrightnessSettingViewModel _dataRoot_))
                {
                    if ((object)_dataRoot_ != null)
                    {
                        val = _dataRoot_.SliderValue;
                        return true;
                    }
                }
                val = 0;
                return false;
            }
            /// <summary>
            /// Returns the stored root as is, possibly null; the callers do the null test.
            /// </summary>
            private bool TryGet_(out global::Obvoto.Studio.ViewModels.Settings.Camera.BrightnessSettingViewModel val)
            {
                val = this.dataRoot;
                return true;
            }
            private bool TryGet_MinValue(out double val)
            {
                if (TryGet_(out global::Obvoto.Studio.ViewModels.Settings.Camera.BrightnessSettingViewModel _dataRoot_))
                {
                    if ((object)_dataRoot_ != null)
                    {
                        val = _dataRoot_.MinValue;
                        return true;
                    }
                }
                val = 0;
                return false;
            }
            private bool TryGet_UiUnit(out global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT val)
            {
                if (TryGet_(out global::Obvoto.Studio.ViewModels.Settings.Camera.BrightnessSettingViewModel _dataRoot_))
                {
                    if ((object)_dataRoot_ != null)
                    {
                        val = _dataRoot_.UiUnit;
                        return true;
                    }
                }
                val = default(global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT);
                return false;
            }
            /// <summary>
            /// Succeeds only for a non-null root, giving the thumb tooltip converter its settings
            /// object.
            /// </summary>
            private bool TryGet_Cast_Root_To_BrightnessSettingViewModel(out global::Obvoto.Studio.ViewModels.Settings.Camera.BrightnessSettingViewModel val)
            {
                if (TryGet_(out global::Obvoto.Studio.ViewModels.Settings.Camera.BrightnessSettingViewModel _dataRoot_))
                {
                    if ((object)_dataRoot_ != null)
                    {
                        val = _dataRoot_;
                        return true;
                    }
                }
                val = default(global::Obvoto.Studio.ViewModels.Settings.Camera.BrightnessSettingViewModel);
                return false;
            }

            // Invoke Updates for Function Steps.
            private void Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(int phase)
            {
                // Any failed read (all of them fail together on a null root) leaves HeaderValue as
                // it was.
                if (!TryGet_SliderValue(out double __sliderValue__))
                {
                    return;
                }
                if (!TryGet_MinValue(out double __minValue__))
                {
                    return;
                }
                if (!TryGet_UiUnit(out global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT __uiUnit__))
                {
                    return;
                }
                // The header text is built from the current SliderValue, MinValue and UiUnit
                // together, so a change to any one of the three triggers a rebuild with all three.
                var Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442 = global::Obvoto.Studio.Ui.Converters.SliderDisplayFormat.Format(__sliderValue__,__minValue__,__uiUnit__);

                // The phase passed in is the one given to CompleteUpdate, so the header refreshes
                // on initial, unphased and data-changed passes.
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj65.Target as global::Obvoto.Studio.Ui.DeviceSetting is global::Obvoto.Studio.Ui.DeviceSetting element)
                    {
                        element.HeaderValue = Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442;
                    }
                }
            }
            private void Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_3923174243(int phase)
            {
                // With a null root the converter is not rebuilt and the slider keeps its current
                // one.
                if (!TryGet_Cast_Root_To_BrightnessSettingViewModel(out global::Obvoto.Studio.ViewModels.Settings.Camera.BrightnessSettingViewModel __settings__))
                {
                    return;
                }
                var Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_3923174243 = global::Obvoto.Studio.Ui.Converters.SliderDisplayFormat.ThumbToolTipConverterFor(__settings__);

                // The DATA_CHANGED bit is absent here, so the converter is assigned only on the
                // initial or an unphased pass.
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    obj66.ThumbToolTipValueConverter = Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_3923174243;
                }
            }

            // Update Completion
            private void CompleteUpdate(int phase)
            {
                // The queue is swapped for an empty one before any entry runs, so anything queued
                // while the entries run waits for the next CompleteUpdate.
                global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> functionBindings = PendingFunctionBindings;
                PendingFunctionBindings = new System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
                // Each queued function runs once; for example, an initial pass that touched
                // SliderValue, MinValue and UiUnit still formats the header just once.
                foreach (InvokeFunctionDelegate pendingFuncBinding in functionBindings.Values)
                {
                    pendingFuncBinding(phase);
                }
            }

            // Update all of the bindings and event connections when the root data context corresponding to
            // these template bindings has changed, or when the collection of bindings associated with
            // this instance needs to perform an update.
            // The `phase` parameter is interpreted as a bit mask. The bits are set according to which
            // portions of the binding logic actually need to be updated based on either this change
            // to the root data context, or to some other PropertyChanged/CollectionChanged event.
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.BrightnessSettingViewModel obj, int phase)
            {
                // Runs for every mask, including null roots, so the tracker always listens to the
                // current root or to nothing.
                bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_SliderValue(obj.SliderValue, phase);
                        Update_MinValue(obj.MinValue, phase);
                        Update_UiUnit(obj.UiUnit, phase);
                    }
                    // Mask 1 or NOT_PHASED only: DATA_CHANGED (1 << 30) fails this test, so the
                    // header commands are set on load or full update but not on property
                    // notifications.
                    if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                    {
                        Update_StepValueCommand(obj.StepValueCommand, phase);
                        Update_ApplyTypedValueCommand(obj.ApplyTypedValueCommand, phase);
                    }
                    // Re-reading AudioVideoState also re-points the nested listener at whatever
                    // instance the root now exposes.
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_AudioVideoState(obj.AudioVideoState, phase);
                        Update_SliderStepSize(obj.SliderStepSize, phase);
                    }
                    if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                    {
                        Update_Cast_Root_To_BrightnessSettingViewModel(obj, phase);
                    }
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        // Maximum and Minimum are applied before Position so the slider does not
                        // clamp the new position against the old range; with old range 0..10, new
                        // 0..100 and position 50, setting Value first would store 10.
                        Update_SliderMaximum(obj.SliderMaximum, phase);
                        Update_SliderMinimum(obj.SliderMinimum, phase);
                        Update_SliderPosition(obj.SliderPosition, phase);
                        Update_SliderDefaultPosition(obj.SliderDefaultPosition, phase);
                    }
                }
                // The header icon is a fixed glyph string, applied on load or full update whether
                // or not a root is present.
                Update_Obvoto_Icons_ObvotoIcons_Brightness_Outlined_L("\uEAC2",phase);
                // Queued even when the root is null; the Invoke step then finds no root and leaves
                // the header text unchanged.
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_3923174243(phase);
                // Drains the queue with the same phase mask, which each Invoke method checks again
                // before touching a control.
                CompleteUpdate(phase);
            }

            // Update methods for each path node used in binding steps.
            private void Update_Obvoto_Icons_ObvotoIcons_Brightness_Outlined_L(string obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    if (obj65.Target as global::Obvoto.Studio.Ui.DeviceSetting is global::Obvoto.Studio.Ui.DeviceSetting element)
                    {
                        element.HeaderIcon = obj;
                    }
                }
            }
            /// <summary>
            /// The value itself is unused: any change to SliderValue, MinValue or UiUnit simply
            /// requeues the header formatting, which re-reads all three.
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
            /// <summary>
            /// Queuing rather than formatting here lets several input changes in one pass collapse
            /// into a single Format call.
            /// </summary>
            private void Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442"] = Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442;
                }
            }
            /// <summary>
            /// The command behind the header's step action; it is assigned only on load or full
            /// update, so replacing StepValueCommand later on the view model is not picked up.
            /// </summary>
            private void Update_StepValueCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand<int> obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    if (obj65.Target as global::Obvoto.Studio.Ui.DeviceSetting is global::Obvoto.Studio.Ui.DeviceSetting element)
                    {
                        element.HeaderValueStepCommand = obj;
                    }
                }
            }
            /// <summary>
            /// The command for a typed-in header value, with the same load-only assignment rule as
            /// the step command.
            /// </summary>
            private void Update_ApplyTypedValueCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand<string> obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    if (obj65.Target as global::Obvoto.Studio.Ui.DeviceSetting is global::Obvoto.Studio.Ui.DeviceSetting element)
                    {
                        element.HeaderValueSubmitCommand = obj;
                    }
                }
            }
            /// <summary>
            /// The listener is moved to the new AudioVideoState first; a null state then leaves
            /// IsSettingEnabled at its last value.
            /// </summary>
            private void Update_AudioVideoState(global::Obvoto.Studio.ViewModels.IAudioVideoState obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_AudioVideoState(obj);
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_AudioVideoState_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, phase);
                    }
                }
            }
            /// <summary>
            /// Enables or disables the whole setting row from IsModifyingSettingsAllowed,
            /// re-applied on every data change.
            /// </summary>
            private void Update_AudioVideoState_IsModifyingSettingsAllowed(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj65.Target as global::Obvoto.Studio.Ui.DeviceSetting is global::Obvoto.Studio.Ui.DeviceSetting element)
                    {
                        element.IsSettingEnabled = obj;
                    }
                }
            }
            private void Update_SliderStepSize(double obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    obj66.StepFrequency = obj;
                }
            }
            /// <summary>
            /// A non-null root queues the tooltip converter; a null root queues nothing.
            /// </summary>
            private void Update_Cast_Root_To_BrightnessSettingViewModel(global::Obvoto.Studio.ViewModels.Settings.Camera.BrightnessSettingViewModel obj, int phase)
            {
                if (obj != null)
                {
                    Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_3923174243(phase);
                }
            }
            private void Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_3923174243(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_3923174243"] = Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_3923174243;
                }
            }
            /// <summary>
            /// Applies the range's upper bound to the slider on every qualifying pass.
            /// </summary>
            private void Update_SliderMaximum(double obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    obj66.Maximum = obj;
                }
            }
            /// <summary>
            /// The slider's Value callback sends this position back to SliderPosition whenever
            /// initialized is set.
            /// </summary>
            private void Update_SliderPosition(double obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    obj66.Value = obj;
                }
            }
            private void Update_SliderMinimum(double obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    obj66.Minimum = obj;
                }
            }
            /// <summary>
            /// The behavior's default follows SliderDefaultPosition on every data change as well as
            /// on load.
            /// </summary>
            private void Update_SliderDefaultPosition(double obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    obj67.DefaultValue = obj;
                }
            }
            /// <summary>
            /// Only the slider's Value flows back; the range, step and default values are one-way
            /// from the view model.
            /// </summary>
            private void UpdateTwoWay_66_Value()
            {
                if (initialized && dataRoot != null)
                {
                    dataRoot.SliderPosition = obj66.Value;
                }
            }

            /// <summary>
            /// CameraSettingsTemplates_obj65_BindingsTracking class to keep track of the binding paths where
            /// we are listening for PropertyChanged and CollectionChanged events.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private partial class CameraSettingsTemplates_obj65_BindingsTracking
            {
                /// <summary>
                /// Held weakly, so the view model's PropertyChanged event references only this
                /// tracker and not the bindings.
                /// </summary>
                private global::System.WeakReference<CameraSettingsTemplates_obj65_Bindings> weakRefToBindingObj;

                /// <summary>
                /// The AudioVideoState instance currently subscribed to, compared by reference in
                /// UpdateChildListeners_AudioVideoState.
                /// </summary>
                private global::Obvoto.Studio.ViewModels.IAudioVideoState cache_AudioVideoState = null;

                public CameraSettingsTemplates_obj65_BindingsTracking(CameraSettingsTemplates_obj65_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates_obj65_Bindings>(obj);                    
                }

                /// <summary>
                /// Clears the reference and releases listeners once the bindings are collected; the
                /// reference is cleared first so the nested listener update returns at once instead
                /// of re-entering.
                /// </summary>
                public CameraSettingsTemplates_obj65_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates_obj65_Bindings bindingObj = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObj);
                        if (bindingObj == null)
                        {
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObj;
                }

                /// <summary>
                /// Detaches from the root view model and from the cached AudioVideoState by passing
                /// null to both updaters.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                    UpdateChildListeners_AudioVideoState(null);
                }
            }
        }
    }
}
