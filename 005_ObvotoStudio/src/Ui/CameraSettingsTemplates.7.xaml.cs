/*
 * Binds camera setting view models to the controls inside the data templates of a XAML resource
 * dictionary, with one nested bindings class per template and view model type (tint, temperature,
 * auto white balance). Connect stores a template's elements, and then ProcessBindings, Update or a
 * DataContext change pushes view model values into them under a phase bitmask. In the temperature
 * bindings, a tracking object subscribes to the view model's PropertyChanged and forwards each
 * change as a DATA_CHANGED update, while the slider's Value callback writes the slider position
 * back. Converter-based values are queued by key in PendingFunctionBindings and evaluated once per
 * CompleteUpdate, so they see every input updated in the same pass. The tracking object reaches
 * its bindings object only through a weak reference, so the view model subscription does not keep
 * the bindings alive.
 */
#pragma warning disable 1591

namespace Obvoto.Studio.Ui
{
    [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplatesWinRTTypeDetails))]
    [global::WinRT.WinRTRuntimeClassName("Windows.Foundation.Collections.IMap`2<Object, Object>")]
    public sealed partial class CameraSettingsTemplates : Microsoft.UI.Xaml.ResourceDictionary, 
        Microsoft.UI.Xaml.Markup.IComponentConnector
    {
    
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        private partial class CameraSettingsTemplates_obj84_Bindings : 
            global::Microsoft.UI.Xaml.IDataTemplateExtension, 
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, 
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            global::Obvoto.Studio.Ui.CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// Signature of the deferred binding steps; each one receives the phase bits of the
            /// pass that flushes it.
            /// </summary>
            private delegate void InvokeFunctionDelegate(int phase);
    
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            private partial class CameraSettingsTemplates_obj84_BindingsTracking
            {
                /// <summary>
                /// Handles the tint view model's PropertyChanged by handing the re-read values to
                /// the bindings object's Update_ methods with DATA_CHANGED. If TryGetBindingObject
                /// returns null, the event is ignored.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj84_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        // An empty or null name is the INotifyPropertyChanged convention for "all
                        // properties changed", so all nine properties are re-read from the sender
                        // here.
                        if (string.IsNullOrEmpty(e.PropertyName))
                        {
                            // A sender of any other type is skipped, though CompleteUpdate below
                            // still runs.
                            if (sender is global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel obj)
                            {
                                bindings.Update_SliderValue(obj.SliderValue, DATA_CHANGED);
                                bindings.Update_MinValue(obj.MinValue, DATA_CHANGED);
                                bindings.Update_UiUnit(obj.UiUnit, DATA_CHANGED);
                                bindings.Update_IsEnabled(obj.IsEnabled, DATA_CHANGED);
                                bindings.Update_SliderStepSize(obj.SliderStepSize, DATA_CHANGED);
                                bindings.Update_SliderMaximum(obj.SliderMaximum, DATA_CHANGED);
                                bindings.Update_SliderMinimum(obj.SliderMinimum, DATA_CHANGED);
                                bindings.Update_SliderPosition(obj.SliderPosition, DATA_CHANGED);
                                bindings.Update_SliderDefaultPosition(obj.SliderDefaultPosition, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // Each named property updates only its own binding; names not listed
                            // fall to the default branch and change nothing here.
                            switch (e.PropertyName)
                            {
                                case "SliderValue":
                                    if (sender is global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel objSliderValue)
                                    {
                                        bindings.Update_SliderValue(objSliderValue.SliderValue, DATA_CHANGED);
                                    }
                                    break;
                                case "MinValue":
                                    if (sender is global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel objMinValue)
                                    {
                                        bindings.Update_MinValue(objMinValue.MinValue, DATA_CHANGED);
                                    }
                                    break;
                                case "UiUnit":
                                    if (sender is global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel objUiUnit)
                                    {
                                        bindings.Update_UiUnit(objUiUnit.UiUnit, DATA_CHANGED);
                                    }
                                    break;
                                case "IsEnabled":
                                    if (sender is global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel objIsEnabled)
                                    {
                                        bindings.Update_IsEnabled(objIsEnabled.IsEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderStepSize":
                                    if (sender is global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel objSliderStepSize)
                                    {
                                        bindings.Update_SliderStepSize(objSliderStepSize.SliderStepSize, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderMaximum":
                                    if (sender is global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel objSliderMaximum)
                                    {
                                        bindings.Update_SliderMaximum(objSliderMaximum.SliderMaximum, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderPosition":
                                    if (sender is global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel objSliderPosition)
                                    {
                                        bindings.Update_SliderPosition(objSliderPosition.SliderPosition, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderMinimum":
                                    if (sender is global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel objSliderMinimum)
                                    {
                                        bindings.Update_SliderMinimum(objSliderMinimum.SliderMinimum, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderDefaultPosition":
                                    if (sender is global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel objSliderDefaultPosition)
                                    {
                                        bindings.Update_SliderDefaultPosition(objSliderDefaultPosition.SliderDefaultPosition, DATA_CHANGED);
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
    
                        // Runs once per notification after the per-property calls, so queued steps
                        // see the values just handed over.
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
    
                /// <summary>
                /// Moves the PropertyChanged subscription to obj: it unsubscribes from the current
                /// dataRoot, then subscribes to obj and makes it the dataRoot. Calling it twice
                /// with the same object leaves one subscription. A null obj only unsubscribes and
                /// leaves dataRoot pointing at the old object.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel obj)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj84_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        if (bindings.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)bindings.dataRoot).PropertyChanged -= PropertyChanged_;
                        }
    
                        if (obj != null)
                        {
                            bindings.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_;
                        }
                    }
                }
    
                public void RegisterTwoWayListener_85(global::Microsoft.UI.Xaml.Controls.Slider sourceObject)
                {
                    // Registers a callback on the slider's Value dependency property. Each change
                    // asks the bindings object, if still reachable, to push the value back through
                    // UpdateTwoWay_85_Value.
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase.ValueProperty, (sender, prop) => 
                    { 
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj84_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_85_Value();
                        }
                    });
                }
    
            }
        }
    
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        private partial class CameraSettingsTemplates_obj88_Bindings : 
            global::Microsoft.UI.Xaml.IDataTemplateExtension, 
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, 
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            global::Obvoto.Studio.Ui.CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {
            private delegate void InvokeFunctionDelegate(int phase);
            /// <summary>
            /// Converter steps waiting for the next CompleteUpdate, keyed by binding name. Queuing
            /// the same key again replaces the entry, so when SliderValue, MinValue and UiUnit all
            /// change in one pass, the Format converter still runs once.
            /// </summary>
            private global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
            /// <summary>
            /// The TemperatureSettingViewModel being bound. SetDataRoot and UpdateChildListeners_
            /// set it but never reset it to null.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Camera.TemperatureSettingViewModel dataRoot;
            /// <summary>
            /// Set after a full Update or a phase-0 ProcessBindings. It gates the
            /// slider-to-view-model write, so values put on the slider before then are not pushed
            /// back. StopTracking clears it.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// The sign bit marks a full, unphased pass, and 0x40000000 below marks a change
            /// notification. Both lie above the 1 &lt;&lt; phase bits used for container phases, so
            /// all three kinds of pass can share one int while the phase stays below 30.
            /// </summary>
            private const int NOT_PHASED = unchecked((int)(0x80000000));
            private const int DATA_CHANGED = (int)(0x40000000);
            /// <summary>
            /// Ensures the DataContextChanged unsubscribe in ProcessBindings happens at most once.
            /// </summary>
            private bool removedDataContextHandler = false;
            /// <summary>
            /// The DeviceSetting is held only weakly, so each setter on it first checks Target and
            /// skips the write once the element is collected. The Slider and behavior below are
            /// held strongly and are set without such a check.
            /// </summary>
            private global::System.WeakReference obj88; 
            private global::Microsoft.UI.Xaml.Controls.Slider obj89; 
            private global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior obj90; 
            /// <summary>
            /// Owns the PropertyChanged subscription and the slider callback, and refers back to
            /// this object only weakly.
            /// </summary>
            private CameraSettingsTemplates_obj88_BindingsTracking bindingsTracking; 
            
            /// <summary>
            /// The tracking object is created here so that Connect can register the slider callback
            /// as soon as the slider arrives.
            /// </summary>
            public CameraSettingsTemplates_obj88_Bindings()
            {
                bindingsTracking = new CameraSettingsTemplates_obj88_BindingsTracking(this);
            }
    
            /// <summary>
            /// Stores template elements by connection id: 88 is the DeviceSetting, 89 the Slider
            /// and 90 the default-value behavior. Any other id is ignored.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 88:
                        {
                            this.obj88 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target));
                        }
                        break;
                    case 89:
                        {
                            this.obj89 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Slider>(target);
                            // The Value callback is registered as soon as the slider is connected,
                            // but it writes back only once initialized is set.
                            this.bindingsTracking.RegisterTwoWayListener_89(this.obj89);
                        }
                        break;
                    case 90:
                        {
                            this.obj90 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior>(target);
                        }
                        break;
                }
            }
            /// <summary>
            /// No element in this template has its own connector, so null is returned for every id.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId
            , object target)
            {
                return null;
            }
            /// <summary>
            /// Runs on a DataContext change while the handler is still attached. For a null new
            /// context, SetDataRoot has already dropped the listeners, keeps the old root and
            /// returns false, so no update follows.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if(SetDataRoot(args.NewValue))
                {
                    // this is really just a best effort - we will clear old listeners and start fresh with
                    // the new data context
                    Update();
                }
            }
            /// <summary>
            /// Adapter for the list container's ContainerContentChanging path. It always returns -1
            /// because the overload below never sets another value.
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }
            /// <summary>
            /// Resetting only drops the PropertyChanged subscription; dataRoot and initialized keep
            /// their values until the next ProcessBindings.
            /// </summary>
            public void ResetTemplate()
            {
                Recycle();
            }
            /// <summary>
            /// Phase 0 binds a new item and does the real work. A later phase p gives the mask 1
            /// &lt;&lt; p, which matches none of the checks in Update_. For phase 2 the mask is 4,
            /// so Update_ only re-subscribes to the item and flushes a queue that this pass adds
            /// nothing to.
            /// </summary>
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if (phase == 0)
                {
                    nextPhase = -1;
                    SetDataRoot(item);
    
                    // For this to be bound, we needed to have a strong reference left on the target element. With
                    // data context goes away, we clean that up. We don't really check the data context, because
                    // ProcessBindings is called before the data context is updated to reflect that fact, but
                    // we can't call back into here due to re-entrancy handling
                    if (!this.removedDataContextHandler)
                    {
                        this.removedDataContextHandler = true;
                        // The element is reached through the weak reference. If it was collected,
                        // nothing is unsubscribed, but the flag stays set anyway.
                        if (obj88.Target is global::Obvoto.Studio.Ui.DeviceSetting targetElement)
                        {
                            targetElement.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
    
                    // Marks the bindings as live, so slider moves are written back to the view
                    // model from now on.
                    initialized = true;
                }
                // The item is cast again rather than reusing dataRoot. Update_ then subscribes to
                // it and pushes every value allowed by the phase mask.
                Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.TemperatureSettingViewModel>(item), 1 << phase);
            }
            /// <summary>
            /// Only drops the PropertyChanged subscription, the same as ResetTemplate.
            /// </summary>
            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }
            /// <summary>
            /// Runs a full update only when none has happened yet, so calling it after
            /// ProcessBindings or Update does nothing.
            /// </summary>
            public void Initialize()
            {
                if (!initialized)
                {
                    Update();
                }
            }
            /// <summary>
            /// Pushes every binding from dataRoot with NOT_PHASED, which passes every mask check in
            /// Update_, including the command, icon and tooltip bindings. With a null dataRoot,
            /// only the header icon is set, because both queued converter steps bail out in their
            /// TryGet_ checks.
            /// </summary>
            public void Update()
            {
                Update_(dataRoot, NOT_PHASED);
                initialized = true;
            }
    
            /// <summary>
            /// Drops the subscription and clears initialized, so slider moves stop reaching the
            /// view model until the next Update or phase-0 ProcessBindings.
            /// </summary>
            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }
            /// <summary>
            /// This template has no separately unloadable elements, so every id is rejected with an
            /// exception.
            /// </summary>
            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }
    
            /// <summary>
            /// Releases the current subscription first, then stores the new root cast to the view
            /// model type. It returns whether a non-null root was given, and callers update only on
            /// true. It does not subscribe; Update_ does that.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                
                if (newDataRoot != null)
                {
                    dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.TemperatureSettingViewModel>(newDataRoot);
                    return true;
                }
                
                // On null the previous dataRoot stays in place, though it is no longer subscribed.
                return false;
            }
            /// <summary>
            /// These TryGet_ helpers fail when dataRoot is null, which lets each converter step
            /// return early instead of reading from a null root.
            /// </summary>
            private bool TryGet_SliderValue(out double val)
            {
                if (TryGet_(out var obj) &&
                        obj is not null)
                {
                    val = obj.SliderValue;
                    return true;
                }
                val = default;
                return false;
            }
            /// <summary>
            /// Always succeeds, even with a null dataRoot; each caller does its own null check.
            /// </summary>
            private bool TryGet_(out global::Obvoto.Studio.ViewModels.Settings.Camera.TemperatureSettingViewModel val)
            {
                val = dataRoot;
                return true;
            }
            private bool TryGet_MinValue(out double val)
            {
                if (TryGet_(out var obj) &&
                        obj is not null)
                {
                    val = obj.MinValue;
                    return true;
                }
                val = default;
                return false;
            }
            private bool TryGet_UiUnit(out global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT val)
            {
                if (TryGet_(out var obj) &&
                        obj is not null)
                {
                    val = obj.UiUnit;
                    return true;
                }
                val = default;
                return false;
            }
            /// <summary>
            /// Wraps the root itself so the tooltip step can bail out on a null root like the other
            /// steps.
            /// </summary>
            private bool TryGet_Cast_Root_To_TemperatureSettingViewModel(out global::Obvoto.Studio.ViewModels.Settings.Camera.TemperatureSettingViewModel val)
            {
                if (TryGet_(out var obj) &&
                        obj is not null)
                {
                    val = obj;
                    return true;
                }
                val = default;
                return false;
            }
    
            /// <summary>
            /// Formats SliderValue, MinValue and UiUnit with SliderDisplayFormat.Format into the
            /// DeviceSetting's HeaderValue. It runs from CompleteUpdate, so all three inputs are
            /// read as they are at flush time, not as they were when each was queued.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(int phase)
            {
                if(!TryGet_SliderValue(out var input0))
                {
                    return;
                }
                if(!TryGet_MinValue(out var input1))
                {
                    return;
                }
                if(!TryGet_UiUnit(out var input2))
                {
                    return;
                }
                var result = global::Obvoto.Studio.Ui.Converters.SliderDisplayFormat.Format(input0, input1, input2);
                // Unlike the tooltip step, this one also accepts DATA_CHANGED, so a notification
                // of any of its three inputs refreshes the header text.
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0 && obj88.Target is global::Obvoto.Studio.Ui.DeviceSetting targetObject)
                {
                    XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValue(targetObject, result, null);
                }
            }
            /// <summary>
            /// Builds the slider's thumb tooltip converter from the whole view model.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_2750649956(int phase)
            {
                if(!TryGet_Cast_Root_To_TemperatureSettingViewModel(out var input0))
                {
                    return;
                }
                var result = global::Obvoto.Studio.Ui.Converters.SliderDisplayFormat.ThumbToolTipConverterFor(input0);
                // Only full or phase-0 passes apply this step, so a property notification never
                // rebuilds the tooltip converter.
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_ThumbToolTipValueConverter(obj89, result, null);
                }
            }
            /// <summary>
            /// Swaps in an empty dictionary before running the queued steps. Adding to a Dictionary
            /// while enumerating it throws, so any step queued during the loop lands in the fresh
            /// dictionary and waits for the next flush.
            /// </summary>
            private void CompleteUpdate(int phase)
            {
                var pendingBindings = this.PendingFunctionBindings;
                this.PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
                foreach (var bindingEntry in pendingBindings.Values)
                {
                    bindingEntry(phase);
                }
            }
            /// <summary>
            /// Central update pass: obj becomes the subscribed data root, and then each group of
            /// bindings runs only if the phase matches its mask. Directly bound values are set at
            /// once, while the converter bindings are only queued and run in CompleteUpdate at the
            /// end.
            /// </summary>
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.TemperatureSettingViewModel obj, int phase)
            {
                // Runs even when obj is null, in which case it just unsubscribes from the current
                // root.
                bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    // Groups whose mask includes DATA_CHANGED hold the properties the tracking
                    // object refreshes on notifications. Groups without it, the commands and the
                    // tooltip, are set only on full or phase-0 passes.
                    if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_SliderValue(obj.SliderValue, phase);
                        Update_MinValue(obj.MinValue, phase);
                        Update_UiUnit(obj.UiUnit, phase);
                    }
                    if((phase & ((1 << 0) | NOT_PHASED)) != 0)
                    {
                        Update_StepValueCommand(obj.StepValueCommand, phase);
                        Update_ApplyTypedValueCommand(obj.ApplyTypedValueCommand, phase);
                    }
                    if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_IsEnabled(obj.IsEnabled, phase);
                        Update_SliderStepSize(obj.SliderStepSize, phase);
                    }
                    if((phase & ((1 << 0) | NOT_PHASED)) != 0)
                    {
                        Update_Cast_Root_To_TemperatureSettingViewModel(obj, phase);
                    }
                    if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        // Maximum and Minimum are set before Value, because RangeBase keeps
                        // Value inside [Minimum, Maximum]. For example, moving from range
                        // 0..100 to 2000..10000 with position 6500 gives Maximum 10000, Minimum
                        // 2000, then Value 6500. Setting Value first would pin it at 100. On the
                        // per-property path the order is whatever order the view model raises its
                        // notifications in.
                        Update_SliderMaximum(obj.SliderMaximum, phase);
                        Update_SliderMinimum(obj.SliderMinimum, phase);
                        Update_SliderPosition(obj.SliderPosition, phase);
                        Update_SliderDefaultPosition(obj.SliderDefaultPosition, phase);
                    }
                }
                // The header icon is a fixed string, set on every full or phase-0 pass whether or
                // not obj is null.
                Update_Obvoto_Icons_ObvotoIcons_Temperature_Outlined_L("\uF014", phase);
                // Both converter bindings are queued here whether or not obj is null; with no
                // root, their TryGet_ checks then skip them.
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_2750649956(phase);
                // Flushes the queue with the same phase mask, which each step checks again before
                // setting its target.
                CompleteUpdate(phase);
            }
            /// <summary>
            /// Sets HeaderIcon only while the DeviceSetting is still alive.
            /// </summary>
            private void Update_Obvoto_Icons_ObvotoIcons_Temperature_Outlined_L(string obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0 && obj88.Target is global::Obvoto.Studio.Ui.DeviceSetting targetObject)
                {
                    XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderIcon(targetObject, obj, null);
                }
            }
            /// <summary>
            /// The three Format inputs ignore their value argument. They only queue the Format
            /// step, which re-reads all three from dataRoot at flush time.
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
            /// Queues Format under a fixed key for full, phase-0 and change passes; repeated calls
            /// in one pass keep a single entry.
            /// </summary>
            private void Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442"] = Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442;
                }
            }
            /// <summary>
            /// Commands are bound once per full or phase-0 pass. The tracking object has no case
            /// for StepValueCommand or ApplyTypedValueCommand, so a later change to either is not
            /// picked up.
            /// </summary>
            private void Update_StepValueCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand<int> obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0 && obj88.Target is global::Obvoto.Studio.Ui.DeviceSetting targetObject)
                {
                    XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueStepCommand(targetObject, obj, null);
                }
            }
            private void Update_ApplyTypedValueCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand<string> obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0 && obj88.Target is global::Obvoto.Studio.Ui.DeviceSetting targetObject)
                {
                    XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueSubmitCommand(targetObject, obj, null);
                }
            }
            private void Update_IsEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0 && obj88.Target is global::Obvoto.Studio.Ui.DeviceSetting targetObject)
                {
                    XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(targetObject, obj);
                }
            }
            /// <summary>
            /// The slider setters act on obj89 directly, so they need Connect to have stored the
            /// slider first.
            /// </summary>
            private void Update_SliderStepSize(double obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_StepFrequency(obj89, obj);
                }
            }
            /// <summary>
            /// The tooltip converter is queued here and again at the end of Update_. Both calls use
            /// the same key, so it still runs once.
            /// </summary>
            private void Update_Cast_Root_To_TemperatureSettingViewModel(global::Obvoto.Studio.ViewModels.Settings.Camera.TemperatureSettingViewModel obj, int phase)
            {
                if (obj != null)
                {
                    Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_2750649956(phase);
                }
            }
            private void Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_2750649956(int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_2750649956"] = Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_2750649956;
                }
            }
            /// <summary>
            /// The Maximum, Minimum and Value setters take effect immediately, so their call order
            /// in Update_ decides how RangeBase clamps Value.
            /// </summary>
            private void Update_SliderMaximum(double obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Maximum(obj89, obj);
                }
            }
            private void Update_SliderPosition(double obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Value(obj89, obj);
                }
            }
            private void Update_SliderMinimum(double obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Minimum(obj89, obj);
                }
            }
            private void Update_SliderDefaultPosition(double obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Behaviors_SliderDefaultValueBehavior_DefaultValue(obj90, obj);
                }
            }
            /// <summary>
            /// Called from the slider's Value callback; copies the slider value into
            /// SliderPosition. When a pushed position lies outside the range, RangeBase clamps
            /// Value and the clamped number is written back. For example, with range 2000..10000
            /// and position 1500, Value becomes 2000 and so does SliderPosition, provided the
            /// slider's Value actually changed.
            /// </summary>
            private void UpdateTwoWay_89_Value()
            {
                // Before the first full or phase-0 update, and after StopTracking, slider moves
                // are not written back.
                if ((initialized) && dataRoot != null)
                {
                                dataRoot.SliderPosition = obj89.Value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            private class CameraSettingsTemplates_obj88_BindingsTracking
            {
                /// <summary>
                /// Held weakly because the view model holds this object through its PropertyChanged
                /// delegate; a strong reference here would keep the bindings object alive as long
                /// as the view model.
                /// </summary>
                private global::System.WeakReference<CameraSettingsTemplates_obj88_Bindings> weakRefToBindingObj; 
                
                public CameraSettingsTemplates_obj88_BindingsTracking(CameraSettingsTemplates_obj88_Bindings obj)
                {
                    this.weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates_obj88_Bindings>(obj);
                }
    
                /// <summary>
                /// Returns null once the bindings object has been collected, and from then on
                /// always.
                /// </summary>
                public CameraSettingsTemplates_obj88_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates_obj88_Bindings bindings = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindings);
                        if (bindings == null)
                        {
                            // Cleared before ReleaseAllListeners because that call comes back into
                            // this method; with the field already null, the nested call returns
                            // null at once instead of recursing.
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindings;
                }
    
                /// <summary>
                /// Shared by Recycle, StopTracking and SetDataRoot. It unsubscribes from dataRoot
                /// but does not clear it.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                }
    
                /// <summary>
                /// Temperature counterpart of the tint handler: it forwards view model
                /// notifications to the bindings object as DATA_CHANGED updates, then flushes the
                /// queued converter steps.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj88_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        // On an all-properties notification the slider range is set Maximum, then
                        // Minimum, then Position, matching the order in Update_. The two commands
                        // are not among the refreshed properties.
                        if (string.IsNullOrEmpty(e.PropertyName))
                        {
                            if (sender is global::Obvoto.Studio.ViewModels.Settings.Camera.TemperatureSettingViewModel obj)
                            {
                                bindings.Update_SliderValue(obj.SliderValue, DATA_CHANGED);
                                bindings.Update_MinValue(obj.MinValue, DATA_CHANGED);
                                bindings.Update_UiUnit(obj.UiUnit, DATA_CHANGED);
                                bindings.Update_IsEnabled(obj.IsEnabled, DATA_CHANGED);
                                bindings.Update_SliderStepSize(obj.SliderStepSize, DATA_CHANGED);
                                bindings.Update_SliderMaximum(obj.SliderMaximum, DATA_CHANGED);
                                bindings.Update_SliderMinimum(obj.SliderMinimum, DATA_CHANGED);
                                bindings.Update_SliderPosition(obj.SliderPosition, DATA_CHANGED);
                                bindings.Update_SliderDefaultPosition(obj.SliderDefaultPosition, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // For "SliderValue" this only queues Format, and CompleteUpdate below
                            // then rewrites HeaderValue. Names without a case change nothing.
                            switch (e.PropertyName)
                            {
                                case "SliderValue":
                                    if (sender is global::Obvoto.Studio.ViewModels.Settings.Camera.TemperatureSettingViewModel objSliderValue)
                                    {
                                        bindings.Update_SliderValue(objSliderValue.SliderValue, DATA_CHANGED);
                                    }
                                    break;
                                case "MinValue":
                                    if (sender is global::Obvoto.Studio.ViewModels.Settings.Camera.TemperatureSettingViewModel objMinValue)
                                    {
                                        bindings.Update_MinValue(objMinValue.MinValue, DATA_CHANGED);
                                    }
                                    break;
                                case "UiUnit":
                                    if (sender is global::Obvoto.Studio.ViewModels.Settings.Camera.TemperatureSettingViewModel objUiUnit)
                                    {
                                        bindings.Update_UiUnit(objUiUnit.UiUnit, DATA_CHANGED);
                                    }
                                    break;
                                case "IsEnabled":
                                    if (sender is global::Obvoto.Studio.ViewModels.Settings.Camera.TemperatureSettingViewModel objIsEnabled)
                                    {
                                        bindings.Update_IsEnabled(objIsEnabled.IsEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderStepSize":
                                    if (sender is global::Obvoto.Studio.ViewModels.Settings.Camera.TemperatureSettingViewModel objSliderStepSize)
                                    {
                                        bindings.Update_SliderStepSize(objSliderStepSize.SliderStepSize, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderMaximum":
                                    if (sender is global::Obvoto.Studio.ViewModels.Settings.Camera.TemperatureSettingViewModel objSliderMaximum)
                                    {
                                        bindings.Update_SliderMaximum(objSliderMaximum.SliderMaximum, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderPosition":
                                    if (sender is global::Obvoto.Studio.ViewModels.Settings.Camera.TemperatureSettingViewModel objSliderPosition)
                                    {
                                        bindings.Update_SliderPosition(objSliderPosition.SliderPosition, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderMinimum":
                                    if (sender is global::Obvoto.Studio.ViewModels.Settings.Camera.TemperatureSettingViewModel objSliderMinimum)
                                    {
                                        bindings.Update_SliderMinimum(objSliderMinimum.SliderMinimum, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderDefaultPosition":
                                    if (sender is global::Obvoto.Studio.ViewModels.Settings.Camera.TemperatureSettingViewModel objSliderDefaultPosition)
                                    {
                                        bindings.Update_SliderDefaultPosition(objSliderDefaultPosition.SliderDefaultPosition, DATA_CHANGED);
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
    
                        // Runs even when no case matched, flushing whatever is already queued.
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
    
                /// <summary>
                /// Moves the subscription from the old dataRoot to obj and stores obj as the root;
                /// ReleaseAllListeners calls it with null.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Camera.TemperatureSettingViewModel obj)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj88_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        // Unsubscribing first keeps a repeated call with the same view model from
                        // stacking handlers.
                        if (bindings.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)bindings.dataRoot).PropertyChanged -= PropertyChanged_;
                        }
    
                        // On null nothing new is subscribed and dataRoot is left as it was.
                        if (obj != null)
                        {
                            bindings.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_;
                        }
                    }
                }
    
                public void RegisterTwoWayListener_89(global::Microsoft.UI.Xaml.Controls.Slider sourceObject)
                {
                    // The callback fires on any change of the slider's Value, whether from the
                    // user or from Update_SliderPosition, and both cases end in
                    // UpdateTwoWay_89_Value.
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase.ValueProperty, (sender, prop) => 
                    { 
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj88_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_89_Value();
                        }
                    });
                }
    
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        private partial class CameraSettingsTemplates_obj92_Bindings : 
            global::Microsoft.UI.Xaml.IDataTemplateExtension, 
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, 
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            global::Obvoto.Studio.Ui.CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// The AutoWhiteBalanceSettingViewModel bound by this template, which connects a single
            /// element.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Camera.AutoWhiteBalanceSettingViewModel dataRoot;
            private bool initialized = false;
            private const int NOT_PHASED = unchecked((int)(0x80000000));
            private const int DATA_CHANGED = (int)(0x40000000);
            private bool removedDataContextHandler = false;
            /// <summary>
            /// The DeviceSetting is held weakly here as well.
            /// </summary>
            private global::System.WeakReference obj92; 
            private CameraSettingsTemplates_obj92_BindingsTracking bindingsTracking; 
            
            public CameraSettingsTemplates_obj92_Bindings()
            {
                bindingsTracking = new CameraSettingsTemplates_obj92_BindingsTracking(this);
            }
    
            public void Connect(int connectionId, object target)
            {
                if (connectionId == 92)
                {
                    this.obj92 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target));
                    // The DeviceSetting just stored is read back from the weak reference and
                    // handed to RegisterTwoWayListener_92.
                    this.bindingsTracking.RegisterTwoWayListener_92(this.obj92.Target as global::Obvoto.Studio.Ui.DeviceSetting);
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId
            , object target)
            {
                return null;
            }
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if(SetDataRoot(args.NewValue))
                {
                    // this is really just a best effort - we will clear old listeners and start fresh with
                    // the new data context
                    Update();
                }
            }
        }
    }
}

#pragma warning restore 1591
