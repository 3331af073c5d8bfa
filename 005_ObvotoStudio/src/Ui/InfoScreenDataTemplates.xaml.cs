/*
 * Connects camera setting view models (sharpness, brightness) to a DeviceSetting header, a Slider
 * and a SliderDefaultValueBehavior inside resource-dictionary templates. Connect records the
 * template elements by connection id. The data root arrives through DataContextChanged or
 * ProcessBindings. Update_ then pushes each bound value, gated by a phase bitmask. Formatted
 * header text and the thumb tooltip converter are queued in PendingFunctionBindings and run once
 * in CompleteUpdate. A nested tracking object listens to PropertyChanged on the view model and its
 * AudioVideoState and replays single updates with DATA_CHANGED, while slider moves are written
 * back to SliderPosition.
 */
namespace Obvoto.Studio.Ui
{
    /// <summary>
    /// CameraSettingsTemplates
    /// </summary>
    public sealed partial class CameraSettingsTemplates :
        global::Microsoft.UI.Xaml.ResourceDictionary,
        global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {

        /// <summary>
        /// CameraSettingsTemplates_obj58_Bindings
        /// </summary>
        private partial class CameraSettingsTemplates_obj58_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// Signature of the queued function-binding calls; the int received is the same phase
            /// mask that CompleteUpdate was given.
            /// </summary>
            private delegate void InvokeFunctionDelegate(int phase);
            /// <summary>
            /// Pushes every bound value of the sharpness view model to the header, slider and
            /// behavior. Listeners are re-pointed first, so the tracking object follows whatever
            /// root is passed. The icon and function-binding calls after the null check still run
            /// when obj is null.
            /// </summary>
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.SharpnessSettingViewModel obj, int phase)
            {
            this.bindingsTracking.UpdateChildListeners_(obj);
            if (obj != null)
            {
                // Bit 0 marks the first pass of a phased container, NOT_PHASED marks a full
                // Update() and DATA_CHANGED marks a property-change notification; any one of them
                // lets these values through.
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    Update_SliderValue(obj.SliderValue, phase);
                    Update_MinValue(obj.MinValue, phase);
                    Update_UiUnit(obj.UiUnit, phase);
                }
                // Commands have no DATA_CHANGED bit in their mask, so they are set only on a full
                // update or phase 0 and are never refreshed by change notifications.
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    Update_StepValueCommand(obj.StepValueCommand, phase);
                    Update_ApplyTypedValueCommand(obj.ApplyTypedValueCommand, phase);
                }
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    Update_AudioVideoState(obj.AudioVideoState, phase);
                    Update_SliderStepSize(obj.SliderStepSize, phase);
                }
                // Casting the root only matters for queuing the tooltip converter, which likewise
                // skips DATA_CHANGED passes.
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    Update_Cast_Root_To_SharpnessSettingViewModel(obj, phase);
                }
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // RangeBase clamps Value into [Minimum, Maximum]. Maximum and Minimum are
                    // applied before the position, so a position outside the previous range is
                    // not cut down by it.
                    Update_SliderMaximum(obj.SliderMaximum, phase);
                    Update_SliderMinimum(obj.SliderMinimum, phase);
                    Update_SliderPosition(obj.SliderPosition, phase);
                    Update_SliderDefaultPosition(obj.SliderDefaultPosition, phase);
                }
            }
            // Sets the header icon from a fixed glyph string; its mask lacks DATA_CHANGED, so it
            // is applied once per full update or phase 0.
            Update_Obvoto_Icons_ObvotoIcons_Sharpness_Outlined_L("\uEF89", phase);
            Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
            Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_802812092(phase);
            // Runs the function bindings queued above exactly once each, after all plain values
            // are already in place.
            CompleteUpdate(phase);
            }
            /// <summary>
            /// The pattern match succeeds only while the weakly held element is alive and is a
            /// DeviceSetting; otherwise the set is skipped silently.
            /// </summary>
            private void Update_Obvoto_Icons_ObvotoIcons_Sharpness_Outlined_L(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0 &&
                    this.obj58.Target is DeviceSetting element) // scope
                {
                    XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderIcon(element, obj, null);
                }
            }
            /// <summary>
            /// The obj value is not used; the call only marks Format as pending, and Format reads
            /// SliderValue, MinValue and UiUnit again from the root when it runs.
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
            /// Writing under a fixed key means repeated requests in one pass collapse. For example,
            /// a PropertyChanged with an empty name calls Update_SliderValue, Update_MinValue and
            /// Update_UiUnit, which write the same key three times, so Format runs once in
            /// CompleteUpdate.
            /// </summary>
            private void Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(int phase)
            {
                // function binding: expensive to eval
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442"] = Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442;
                }
            }
            /// <summary>
            /// Binds the header step command; the mask without DATA_CHANGED means a later swap of
            /// the command on the view model is not picked up by notifications.
            /// </summary>
            private void Update_StepValueCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand<int> obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0 &&
                    this.obj58.Target is DeviceSetting element) // scope
                {
                    XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueStepCommand(element, obj, null);
                }
            }
            private void Update_ApplyTypedValueCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand<string> obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0 &&
                    this.obj58.Target is DeviceSetting element) // scope
                {
                    XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueSubmitCommand(element, obj, null);
                }
            }
            /// <summary>
            /// Moves the AudioVideoState subscription to the new object before reading it. A null
            /// object drops the subscription and leaves IsSettingEnabled at its last value.
            /// </summary>
            private void Update_AudioVideoState(global::Obvoto.Studio.ViewModels.IAudioVideoState obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_AudioVideoState(obj);
                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_AudioVideoState_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, phase);
                    }
                }
            }
            /// <summary>
            /// Feeds IsModifyingSettingsAllowed into the header's IsSettingEnabled, both on full
            /// updates and on change notifications from the nested state object.
            /// </summary>
            private void Update_AudioVideoState_IsModifyingSettingsAllowed(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0 &&
                    this.obj58.Target is DeviceSetting element) // scope
                {
                    XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(element, obj);
                }
            }
            /// <summary>
            /// StepFrequency of the slider (obj59) follows SliderStepSize and is refreshed on every
            /// change notification.
            /// </summary>
            private void Update_SliderStepSize(double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_StepFrequency(obj59, obj);
                }
            }
            /// <summary>
            /// Queues the tooltip converter only for a non-null root, so a null root leaves the
            /// slider's current converter in place.
            /// </summary>
            private void Update_Cast_Root_To_SharpnessSettingViewModel(global::Obvoto.Studio.ViewModels.Settings.Camera.SharpnessSettingViewModel obj, int phase)
            {
                if (obj != null)
                {
                    Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_802812092(phase);
                }
            }
            /// <summary>
            /// The tooltip converter is built from the whole view model rather than a single
            /// property, so it is queued only on full updates or phase 0.
            /// </summary>
            private void Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_802812092(int phase)
            {
                // function binding: expensive to eval
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_802812092"] = Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_802812092;
                }
            }
            private void Update_SliderMaximum(double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Maximum(obj59, obj);
                }
            }
            /// <summary>
            /// Setting Value here also fires the slider's Value callback registered for the two-way
            /// binding.
            /// </summary>
            private void Update_SliderPosition(double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Value(obj59, obj);
                }
            }
            private void Update_SliderMinimum(double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Minimum(obj59, obj);
                }
            }
            /// <summary>
            /// The default position goes to the behavior (obj60), not to the slider itself.
            /// </summary>
            private void Update_SliderDefaultPosition(double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Behaviors_SliderDefaultValueBehavior_DefaultValue(obj60, obj);
                }
            }
            
            
            // Update the TwoWay bindings.
            private void UpdateTwoWay_59_Value()
            {
                // Both guards keep the slider from writing its own initial or clamped value into
                // the view model before the bindings have been set up or while no root exists.
                if (initialized && dataRoot != null)
                {
                    // The written value is only as fresh as the slider; if the view model then
                    // raises PropertyChanged for SliderPosition, Update_SliderPosition sets the
                    // slider again.
                    dataRoot.SliderPosition = obj59.Value;
                }
            }
            /// <summary>
            /// CameraSettingsTemplates_obj58_BindingsTracking
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private class CameraSettingsTemplates_obj58_BindingsTracking
            {
                /// <summary>
                /// Held weakly so that event subscriptions on long-lived view models do not keep
                /// the bindings object, and through it the template elements, alive.
                /// </summary>
                private global::System.WeakReference<CameraSettingsTemplates_obj58_Bindings> weakRefToBindingObj;
                /// <summary>
                /// Remembers which AudioVideoState currently has a handler attached so the handler
                /// can be removed on switch or release.
                /// </summary>
                private global::Obvoto.Studio.ViewModels.IAudioVideoState cache_AudioVideoState;

                public CameraSettingsTemplates_obj58_BindingsTracking(CameraSettingsTemplates_obj58_Bindings obj)
                {
                    this.weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates_obj58_Bindings>(obj);
                }

                /// <summary>
                /// Resolves the weak reference. Once the target is gone, the reference is cleared
                /// and ReleaseAllListeners runs, which at least detaches the cached AudioVideoState
                /// handler; later calls return null at once.
                /// </summary>
                public CameraSettingsTemplates_obj58_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates_obj58_Bindings target = null;
                    if (this.weakRefToBindingObj != null)
                    {
                        this.weakRefToBindingObj.TryGetTarget(out target);
                        if (target == null)
                        {
                            this.weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return target;
                }

                /// <summary>
                /// Passing null to both listener updaters detaches handlers without assigning a new
                /// root or state.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                    UpdateChildListeners_AudioVideoState(null);
                }

                /// <summary>
                /// Routes a view model change to the matching Update_ call with DATA_CHANGED.
                /// Updates run only while the bindings object is still alive.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj58_Bindings obj = TryGetBindingObject();
                    if (obj != null)
                    {
                        string propName = e.PropertyName;
                        // A sender of another type leaves eventSource null, so no value is
                        // updated, though CompleteUpdate still runs.
                        global::Obvoto.Studio.ViewModels.Settings.Camera.SharpnessSettingViewModel eventSource = sender as global::Obvoto.Studio.ViewModels.Settings.Camera.SharpnessSettingViewModel;
                        // A null or empty property name means all properties may have changed, so
                        // every tracked value is refreshed; commands are not among them.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (eventSource != null)
                            {
                                obj.Update_SliderValue(eventSource.SliderValue, DATA_CHANGED);
                                obj.Update_MinValue(eventSource.MinValue, DATA_CHANGED);
                                obj.Update_UiUnit(eventSource.UiUnit, DATA_CHANGED);
                                obj.Update_AudioVideoState(eventSource.AudioVideoState, DATA_CHANGED);
                                obj.Update_SliderStepSize(eventSource.SliderStepSize, DATA_CHANGED);
                                obj.Update_SliderMaximum(eventSource.SliderMaximum, DATA_CHANGED);
                                obj.Update_SliderMinimum(eventSource.SliderMinimum, DATA_CHANGED);
                                obj.Update_SliderPosition(eventSource.SliderPosition, DATA_CHANGED);
                                obj.Update_SliderDefaultPosition(eventSource.SliderDefaultPosition, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // Names not listed here fall through without effect, for example a
                            // command property changing.
                            switch (propName)
                            {
                                case "SliderValue":
                                    if (eventSource != null)
                                    {
                                        obj.Update_SliderValue(eventSource.SliderValue, DATA_CHANGED);
                                    }
                                    break;
                                case "MinValue":
                                    if (eventSource != null)
                                    {
                                        obj.Update_MinValue(eventSource.MinValue, DATA_CHANGED);
                                    }
                                    break;
                                case "UiUnit":
                                    if (eventSource != null)
                                    {
                                        obj.Update_UiUnit(eventSource.UiUnit, DATA_CHANGED);
                                    }
                                    break;
                                case "AudioVideoState":
                                    if (eventSource != null)
                                    {
                                        obj.Update_AudioVideoState(eventSource.AudioVideoState, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderStepSize":
                                    if (eventSource != null)
                                    {
                                        obj.Update_SliderStepSize(eventSource.SliderStepSize, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderMaximum":
                                    if (eventSource != null)
                                    {
                                        obj.Update_SliderMaximum(eventSource.SliderMaximum, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderPosition":
                                    if (eventSource != null)
                                    {
                                        obj.Update_SliderPosition(eventSource.SliderPosition, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderMinimum":
                                    if (eventSource != null)
                                    {
                                        obj.Update_SliderMinimum(eventSource.SliderMinimum, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderDefaultPosition":
                                    if (eventSource != null)
                                    {
                                        obj.Update_SliderDefaultPosition(eventSource.SliderDefaultPosition, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                        // Flushes any Format call queued by the updates above; if nothing was
                        // queued, the loop in CompleteUpdate does nothing.
                        obj.CompleteUpdate(DATA_CHANGED);
                    }
                }

                /// <summary>
                /// Re-points the root subscription and stores the new root in the bindings object's
                /// dataRoot.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Camera.SharpnessSettingViewModel obj)
                {
                    CameraSettingsTemplates_obj58_Bindings obj2 = TryGetBindingObject();
                    if (obj2 != null)
                    {
                        // Removing the handler first keeps a single subscription when the same
                        // root is passed again, as Update() does on every call; without it
                        // handlers would pile up and each change would be applied several times.
                        if (obj2.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj2.dataRoot).PropertyChanged -= PropertyChanged_;
                        }
                        // With null, the old handler is detached but dataRoot keeps its previous
                        // value.
                        if (obj != null)
                        {
                            obj2.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_;
                        }
                    }
                }

                /// <summary>
                /// Mirrors PropertyChanged_ for the nested AudioVideoState, whose only bound
                /// property is IsModifyingSettingsAllowed.
                /// </summary>
                public void PropertyChanged_AudioVideoState(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj58_Bindings obj = TryGetBindingObject();
                    if (obj != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.IAudioVideoState eventSource = sender as global::Obvoto.Studio.ViewModels.IAudioVideoState;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (eventSource != null)
                            {
                                obj.Update_AudioVideoState_IsModifyingSettingsAllowed(eventSource.IsModifyingSettingsAllowed, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            if (propName == "IsModifyingSettingsAllowed")
                            {
                                if (eventSource != null)
                                {
                                    obj.Update_AudioVideoState_IsModifyingSettingsAllowed(eventSource.IsModifyingSettingsAllowed, DATA_CHANGED);
                                }
                            }
                        }
                        obj.CompleteUpdate(DATA_CHANGED);
                    }
                }

                /// <summary>
                /// Switches only when the object differs from the cached one, so repeated calls
                /// with the same state keep exactly one handler.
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
                            this.cache_AudioVideoState = obj;
                            obj.PropertyChanged += PropertyChanged_AudioVideoState;
                        }
                    }
                }
                /// <summary>
                /// Registers a dependency-property callback on the slider's Value and routes it
                /// through the weak reference, so the callback does nothing once the bindings
                /// object is gone.
                /// </summary>
                public void RegisterTwoWayListener_59(global::Microsoft.UI.Xaml.Controls.Slider sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase.ValueProperty, (s, p) => {
                        CameraSettingsTemplates_obj58_Bindings obj2 = TryGetBindingObject();
                        if (obj2 != null)
                        {
                            obj2.UpdateTwoWay_59_Value();
                        }
                    });
                }
            }
        }
        /// <summary>
        /// CameraSettingsTemplates_obj62_Bindings
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
        private partial class CameraSettingsTemplates_obj62_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// The current brightness view model; it is set by SetDataRoot and by the tracking
            /// object, and read by every TryGet_ method.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Camera.BrightnessSettingViewModel dataRoot;
            /// <summary>
            /// True after phase 0 or a full Update(); it gates the slider write-back and makes
            /// Initialize a no-op.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// Bit 31 is the sign bit, so this constant is negative as an int, but it is still
            /// tested only with bitwise AND.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            /// <summary>
            /// Phase values from a container are small shifts (1 &lt;&lt; phase), so bits 30 and 31
            /// never collide with them.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);
            /// <summary>
            /// Ensures the DataContextChanged handler is detached at most once.
            /// </summary>
            private bool removedDataContextHandler = false;
            /// <summary>
            /// The DeviceSetting is held weakly, and every setter that targets it first checks that
            /// it is still alive.
            /// </summary>
            private global::System.WeakReference obj62;
            private global::Microsoft.UI.Xaml.Controls.Slider obj63;
            private global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior obj64;
            private CameraSettingsTemplates_obj62_Bindings.CameraSettingsTemplates_obj62_BindingsTracking bindingsTracking;
            /// <summary>
            /// Function bindings waiting for CompleteUpdate, keyed by name so each runs at most
            /// once per pass.
            /// </summary>
            private System.Collections.Generic.Dictionary<string, CameraSettingsTemplates_obj62_Bindings.InvokeFunctionDelegate> PendingFunctionBindings =
                new System.Collections.Generic.Dictionary<string, CameraSettingsTemplates_obj62_Bindings.InvokeFunctionDelegate>();
            public CameraSettingsTemplates_obj62_Bindings()
            {
                // The tracking object gets a weak reference back to this instance.
                this.bindingsTracking = new CameraSettingsTemplates_obj62_BindingsTracking(this);
            }
            
            // IComponentConnector

            /// <summary>
            /// Connect()
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                // Connection ids 62, 63 and 64 identify the DeviceSetting, the Slider and the
                // default-value behavior in the template; other ids are ignored.
                switch(connectionId)
                {
                    case 62:
                        this.obj62 = new global::System.WeakReference(WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target));
                        
                        break;
                    case 63:
                        this.obj63 = WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Slider>(target);
                        // The two-way listener is attached as soon as the slider is known, but it
                        // writes back only once initialized is set.
                        this.bindingsTracking.RegisterTwoWayListener_63(obj63);
                        
                        break;
                    case 64:
                        this.obj64 = WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior>(target);
                        
                        break;
                    default:
                        break;
                }
            }

            /// <summary>
            /// GetBindingConnector(int connectionId, object target)
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // No nested bindings connectors exist here, so callers always receive null.
                return null;
            }
            
            // IDataTemplateExtension

            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                // A null new DataContext makes SetDataRoot return false, so no update runs and the
                // previous root stays in dataRoot, although listeners were already released.
                if (SetDataRoot(args.NewValue))
                {
                    this.Update();
                }
            }

            public bool ProcessBinding(uint phase)
            {
                // Only the overload taking ContainerContentChangingEventArgs and the four-argument
                // overload are supported.
                throw new global::System.NotSupportedException();
            }
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                // ProcessBindings always leaves nextPhase at -1, so no later phase is requested.
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            public void ResetTemplate()
            {
                Recycle();
            }

            /// <summary>
            /// Phase 0 is where the root is set; later phases only call Update_ with the item and
            /// their phase bit.
            /// </summary>
            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if (phase == 0)
                {
                    nextPhase = -1;
                    
                    // The return value is ignored, so a null item keeps the previous root.
                    SetDataRoot(item);
                    // Remove the DataContextChanged handler for OneTime/ SetDataRoot
                    // calls.
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        global::Obvoto.Studio.Ui.DeviceSetting element = this.obj62.Target as global::Obvoto.Studio.Ui.DeviceSetting;
                        if (element != null)
                        {
                            element.DataContextChanged -= this.DataContextChangedHandler;
                        }
                    }
                    this.initialized = true;
                }
                // For example, phase 0 gives mask 1, which matches the (1 << 0) bit in every gate;
                // phase 1 gives mask 2, which no gate here tests, so only listeners are
                // re-pointed.
                Update_(WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.BrightnessSettingViewModel>(item), 1 << phase);
            }

            public void Recycle()
            {
                // Recycling keeps dataRoot and initialized as they are and only detaches event
                // handlers.
                this.bindingsTracking.ReleaseAllListeners();
            }

            // Initialize 
            public void Initialize()
            {
                // Skips the first full update when phase 0 or an earlier Update() already ran.
                if (!initialized)
                {
                    Update();
                }
            }
            
            public void Update()
            {
                // NOT_PHASED opens every gate, including the one-time ones for commands, icon and
                // tooltip converter.
                Update_(this.dataRoot, NOT_PHASED);
                this.initialized = true;
            }

            public void StopTracking()
            {
                this.bindingsTracking.ReleaseAllListeners();
                // Clearing initialized lets a later Initialize() rebuild all values and
                // subscriptions, and blocks slider write-back meanwhile.
                this.initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                // The template has no deferred elements, so every connection id is rejected.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            public bool SetDataRoot(object newDataRoot)
            {
                // Listeners are released before the root changes, so the old view model no longer
                // drives these elements even if newDataRoot is null.
                this.bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.BrightnessSettingViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }
            /// <summary>
            /// Reads SliderValue from the root; it returns false with 0 when there is no root,
            /// which makes the caller stop.
            /// </summary>
            private bool TryGet_SliderValue(out double val)
            {
                global::Obvoto.Studio.ViewModels.Settings.Camera.BrightnessSettingViewModel obj;
                if (TryGet_(out obj))
                {
                    if (obj != null)
                    {
                        val = obj.SliderValue;
                        return true;
                    }
                }
                val = default(double);
                return false;
            }
            /// <summary>
            /// It always succeeds; the null check for the root is left to each caller.
            /// </summary>
            private bool TryGet_(out global::Obvoto.Studio.ViewModels.Settings.Camera.BrightnessSettingViewModel val)
            {
                val = this.dataRoot;
                return true;
            }
            private bool TryGet_MinValue(out double val)
            {
                global::Obvoto.Studio.ViewModels.Settings.Camera.BrightnessSettingViewModel obj;
                if (TryGet_(out obj))
                {
                    if (obj != null)
                    {
                        val = obj.MinValue;
                        return true;
                    }
                }
                val = default(double);
                return false;
            }
            /// <summary>
            /// With no root, the enum's default value is returned together with false, and callers
            /// discard it.
            /// </summary>
            private bool TryGet_UiUnit(out global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT val)
            {
                global::Obvoto.Studio.ViewModels.Settings.Camera.BrightnessSettingViewModel obj;
                if (TryGet_(out obj))
                {
                    if (obj != null)
                    {
                        val = obj.UiUnit;
                        return true;
                    }
                }
                val = default(global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT);
                return false;
            }
            /// <summary>
            /// Returns the root as its own type; it fails only when dataRoot is null.
            /// </summary>
            private bool TryGet_Cast_Root_To_BrightnessSettingViewModel(out global::Obvoto.Studio.ViewModels.Settings.Camera.BrightnessSettingViewModel val)
            {
                global::Obvoto.Studio.ViewModels.Settings.Camera.BrightnessSettingViewModel obj;
                if (TryGet_(out obj))
                {
                    if (obj != null)
                    {
                        val = (global::Obvoto.Studio.ViewModels.Settings.Camera.BrightnessSettingViewModel)(obj);
                        return true;
                    }
                }
                val = default(global::Obvoto.Studio.ViewModels.Settings.Camera.BrightnessSettingViewModel);
                return false;
            }
            /// <summary>
            /// Each missing input returns early, so with no root the header keeps its previous text
            /// instead of showing a formatted default.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(int phase)
            {
                double gen1;
                if (!TryGet_SliderValue(out gen1))
                {
                    return;
                }
                double gen2;
                if (!TryGet_MinValue(out gen2))
                {
                    return;
                }
                global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT gen3;
                if (!TryGet_UiUnit(out gen3))
                {
                    return;
                }
                string gen4 = global::Obvoto.Studio.Ui.Converters.SliderDisplayFormat.Format(gen1, gen2, gen3);
                // Unlike the tooltip, header text is refreshed on DATA_CHANGED, so slider moves
                // and unit changes update it.
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0 &&
                    this.obj62.Target is DeviceSetting element) // scope
                {
                    XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValue(element, gen4, null);
                }
            }
            /// <summary>
            /// Builds a tooltip converter for the whole view model and assigns it to the slider
            /// thumb.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_3923174243(int phase)
            {
                global::Obvoto.Studio.ViewModels.Settings.Camera.BrightnessSettingViewModel gen1;
                if (!TryGet_Cast_Root_To_BrightnessSettingViewModel(out gen1))
                {
                    return;
                }
                global::Microsoft.UI.Xaml.Data.IValueConverter gen2 = global::Obvoto.Studio.Ui.Converters.SliderDisplayFormat.ThumbToolTipConverterFor(gen1);
                // Without DATA_CHANGED in the mask, the converter is replaced only on full updates
                // or phase 0.
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_ThumbToolTipValueConverter(obj63, gen2, null);
                }
            }
            /// <summary>
            /// Runs every queued function binding with the phase of the pass that queued it.
            /// </summary>
            private void CompleteUpdate(int phase)
            {
                // Invoke all pending method calls for better efficiency
                System.Collections.Generic.Dictionary<string, CameraSettingsTemplates_obj62_Bindings.InvokeFunctionDelegate> temp = PendingFunctionBindings;
                // The dictionary is swapped out before the loop, so a delegate that queues another
                // binding adds it to the new dictionary and never changes the collection being
                // enumerated.
                PendingFunctionBindings = new System.Collections.Generic.Dictionary<string, CameraSettingsTemplates_obj62_Bindings.InvokeFunctionDelegate>();
                foreach(CameraSettingsTemplates_obj62_Bindings.InvokeFunctionDelegate invokeDelegate in temp.Values)
                {
                    invokeDelegate(phase);
                }
            }
            /// <summary>
            /// Same flow as the sharpness Update_ above, for a brightness view model, with the
            /// DeviceSetting in obj62, the slider in obj63 and the behavior in obj64.
            /// </summary>
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.BrightnessSettingViewModel obj, int phase)
            {
            this.bindingsTracking.UpdateChildListeners_(obj);
            if (obj != null)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    Update_SliderValue(obj.SliderValue, phase);
                    Update_MinValue(obj.MinValue, phase);
                    Update_UiUnit(obj.UiUnit, phase);
                }
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    Update_StepValueCommand(obj.StepValueCommand, phase);
                    Update_ApplyTypedValueCommand(obj.ApplyTypedValueCommand, phase);
                }
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    Update_AudioVideoState(obj.AudioVideoState, phase);
                    Update_SliderStepSize(obj.SliderStepSize, phase);
                }
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    Update_Cast_Root_To_BrightnessSettingViewModel(obj, phase);
                }
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    Update_SliderMaximum(obj.SliderMaximum, phase);
                    Update_SliderMinimum(obj.SliderMinimum, phase);
                    Update_SliderPosition(obj.SliderPosition, phase);
                    Update_SliderDefaultPosition(obj.SliderDefaultPosition, phase);
                }
            }
            // Fixed glyph string for the header icon, applied only on full updates or phase 0.
            Update_Obvoto_Icons_ObvotoIcons_Brightness_Outlined_L("\uEAC2", phase);
            Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
            Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_3923174243(phase);
            CompleteUpdate(phase);
            }
            private void Update_Obvoto_Icons_ObvotoIcons_Brightness_Outlined_L(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0 &&
                    this.obj62.Target is DeviceSetting element) // scope
                {
                    XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderIcon(element, obj, null);
                }
            }
            /// <summary>
            /// Only marks Format as pending; the passed value is read again from dataRoot when
            /// Format runs.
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
            /// Same key for SliderValue, MinValue and UiUnit changes, so one pass formats the
            /// header at most once.
            /// </summary>
            private void Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(int phase)
            {
                // function binding: expensive to eval
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442"] = Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442;
                }
            }
            /// <summary>
            /// Bound once per full update or phase 0; a change notification for StepValueCommand is
            /// not handled.
            /// </summary>
            private void Update_StepValueCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand<int> obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0 &&
                    this.obj62.Target is DeviceSetting element) // scope
                {
                    XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueStepCommand(element, obj, null);
                }
            }
            private void Update_ApplyTypedValueCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand<string> obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0 &&
                    this.obj62.Target is DeviceSetting element) // scope
                {
                    XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueSubmitCommand(element, obj, null);
                }
            }
            /// <summary>
            /// Moves the state subscription first, then reads IsModifyingSettingsAllowed; a null
            /// state leaves the enabled flag unchanged.
            /// </summary>
            private void Update_AudioVideoState(global::Obvoto.Studio.ViewModels.IAudioVideoState obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_AudioVideoState(obj);
                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_AudioVideoState_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, phase);
                    }
                }
            }
            /// <summary>
            /// Skipped when the weakly held DeviceSetting has been collected.
            /// </summary>
            private void Update_AudioVideoState_IsModifyingSettingsAllowed(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0 &&
                    this.obj62.Target is DeviceSetting element) // scope
                {
                    XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(element, obj);
                }
            }
        }
    }
}
