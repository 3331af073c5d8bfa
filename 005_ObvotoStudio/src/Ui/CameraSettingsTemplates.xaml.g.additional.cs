/*
 * Keeps two camera-setting templates in step with their view models: one pairs a
 * VibrancySettingViewModel with a Slider, and the other pairs a SaturationSettingViewModel with a
 * DeviceSetting header, a Slider and a SliderDefaultValueBehavior. In the saturation template,
 * Connect hands in the elements by connection id, and a data root arrives through ProcessBindings,
 * DataContextChangedHandler or SetDataRoot. Update_ then pushes view-model values through setters
 * filtered by a phase mask, while the header text and tooltip converter calls wait in
 * PendingFunctionBindings until CompleteUpdate runs them once each. A tracking object, held apart
 * from its bindings through a weak reference, listens to PropertyChanged on the root and its
 * AudioVideoState child and routes each change back as a DATA_CHANGED update. Slider Value changes
 * flow the other way, into the view model's SliderPosition, through a property-changed callback on
 * the slider.
 */
namespace Obvoto.Studio.Ui
{
    /// <summary>
    /// CameraSettingsTemplates
    /// </summary>
#pragma warning disable 9113 // Parameter is not used.
    public sealed partial class CameraSettingsTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
#pragma warning restore 9113 // Parameter is not used.
    {
        /// <summary>
        /// CameraSettingsTemplates_obj66_Bindings
        /// </summary>
#pragma warning disable 9113 // Parameter is not used.
        private partial class CameraSettingsTemplates_obj66_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension,
        global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
        global::Microsoft.UI.Xaml.Markup.IComponentConnector,
        global::Obvoto.Studio.Ui.CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
#pragma warning restore 9113 // Parameter is not used.
        {
            /// <summary>
            /// Signature of a queued converter call. It receives the phase mask of the update that
            /// finally runs it, so the call can still skip its target when the mask lacks the bits
            /// that target responds to.
            /// </summary>
            private delegate void InvokeFunctionDelegate(int phase);
#pragma warning disable 9113 // Parameter is not used.
            private partial class CameraSettingsTemplates_obj66_BindingsTracking
            {
                /// <summary>
                /// PropertyChanged_
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
// The tracker reaches its bindings only through a weak reference. If that object has been
// collected, the event is dropped and nothing is updated.
CameraSettingsTemplates.CameraSettingsTemplates_obj66_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        // A sender that is not a VibrancySettingViewModel leaves funcObj null.
                        // Every branch below then does nothing, but CompleteUpdate still runs.
                        global::Obvoto.Studio.ViewModels.Settings.Camera.VibrancySettingViewModel funcObj = sender as global::Obvoto.Studio.ViewModels.Settings.Camera.VibrancySettingViewModel;
                        // Under the INotifyPropertyChanged convention, an empty or null name means
                        // any property may have changed, so every tracked property is refreshed.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (funcObj != null)
                            {
                                // Each refresh is tagged DATA_CHANGED. Only setters whose mask
                                // includes that bit act, so values that are bound only for the
                                // first render are left as they are.
                                bindings.Update_SliderValue(funcObj.SliderValue, DATA_CHANGED);
                                bindings.Update_MinValue(funcObj.MinValue, DATA_CHANGED);
                                bindings.Update_UiUnit(funcObj.UiUnit, DATA_CHANGED);
                                bindings.Update_AudioVideoState(funcObj.AudioVideoState, DATA_CHANGED);
                                bindings.Update_SliderStepSize(funcObj.SliderStepSize, DATA_CHANGED);
                                bindings.Update_SliderMaximum(funcObj.SliderMaximum, DATA_CHANGED);
                                bindings.Update_SliderMinimum(funcObj.SliderMinimum, DATA_CHANGED);
                                bindings.Update_SliderPosition(funcObj.SliderPosition, DATA_CHANGED);
                                bindings.Update_SliderDefaultPosition(funcObj.SliderDefaultPosition, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // A named change refreshes just that property. Names that are not
                            // listed fall through, and only the CompleteUpdate below runs.
                            switch(propName)
                            {
                                case "SliderValue":
                                    if (funcObj != null)
                                    {
                                        bindings.Update_SliderValue(funcObj.SliderValue, DATA_CHANGED);
                                    }
                                    break;
                                case "MinValue":
                                    if (funcObj != null)
                                    {
                                        bindings.Update_MinValue(funcObj.MinValue, DATA_CHANGED);
                                    }
                                    break;
                                case "UiUnit":
                                    if (funcObj != null)
                                    {
                                        bindings.Update_UiUnit(funcObj.UiUnit, DATA_CHANGED);
                                    }
                                    break;
                                case "AudioVideoState":
                                    if (funcObj != null)
                                    {
                                        bindings.Update_AudioVideoState(funcObj.AudioVideoState, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderStepSize":
                                    if (funcObj != null)
                                    {
                                        bindings.Update_SliderStepSize(funcObj.SliderStepSize, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderMaximum":
                                    if (funcObj != null)
                                    {
                                        bindings.Update_SliderMaximum(funcObj.SliderMaximum, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderPosition":
                                    if (funcObj != null)
                                    {
                                        bindings.Update_SliderPosition(funcObj.SliderPosition, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderMinimum":
                                    if (funcObj != null)
                                    {
                                        bindings.Update_SliderMinimum(funcObj.SliderMinimum, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderDefaultPosition":
                                    if (funcObj != null)
                                    {
                                        bindings.Update_SliderDefaultPosition(funcObj.SliderDefaultPosition, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                        // Runs the converter calls queued by the updates above, once each, with
                        // the DATA_CHANGED mask.
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }/// <summary>
                /// UpdateChildListeners_
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Camera.VibrancySettingViewModel obj)
                {
// Moves the root subscription. The handler is removed from the current dataRoot before it is added
// to obj, so a repeat call with the same object still leaves exactly one subscription.
CameraSettingsTemplates.CameraSettingsTemplates_obj66_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        if (bindings.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)bindings.dataRoot).PropertyChanged -= PropertyChanged_;
                        }
                        // A null obj only unsubscribes. dataRoot keeps its old reference.
                        if (obj != null)
                        {
                            bindings.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_;
                        }
                    }
                }
                /// <summary>
                /// PropertyChanged_AudioVideoState
                /// </summary>
                public void PropertyChanged_AudioVideoState(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
// Runs when the nested AudioVideoState object raises PropertyChanged, as opposed to the root view
// model.
CameraSettingsTemplates.CameraSettingsTemplates_obj66_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.IAudioVideoState funcObj = sender as global::Obvoto.Studio.ViewModels.IAudioVideoState;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (funcObj != null)
                            {
                                // IsModifyingSettingsAllowed is the only AudioVideoState property
                                // followed, so a full-refresh signal and its named change take the
                                // same path.
                                bindings.Update_AudioVideoState_IsModifyingSettingsAllowed(funcObj.IsModifyingSettingsAllowed, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch(propName)
                            {
                                case "IsModifyingSettingsAllowed":
                                    if (funcObj != null)
                                    {
                                        bindings.Update_AudioVideoState_IsModifyingSettingsAllowed(funcObj.IsModifyingSettingsAllowed, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }/// <summary>
                /// UpdateChildListeners_AudioVideoState
                /// </summary>
                public void UpdateChildListeners_AudioVideoState(global::Obvoto.Studio.ViewModels.IAudioVideoState obj)
                {
                    // The handler moves only when a different object arrives. Repeated calls with
                    // the same AudioVideoState neither unsubscribe nor subscribe twice.
                    if (obj != cache_AudioVideoState)
{
                        if (cache_AudioVideoState != null)
                        {
                            // The old child is unhooked before the cache changes, so events from a
                            // replaced AudioVideoState stop reaching these bindings.
                            cache_AudioVideoState.PropertyChanged -= PropertyChanged_AudioVideoState;
                            cache_AudioVideoState = null;
                        }
                        if (obj != null)
                        {
                            cache_AudioVideoState = obj;
                            obj.PropertyChanged += PropertyChanged_AudioVideoState;
                        }
                    }
                }/// <summary>
                /// RegisterTwoWayListener_67
                /// </summary>
                public void RegisterTwoWayListener_67(global::Microsoft.UI.Xaml.Controls.Slider sourceObject)
                {
// Watches the slider's Value dependency property. The callback looks the bindings up through the
// weak reference on each call, so it captures the tracker and not the bindings object.
sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase.ValueProperty, (sender, prop) =>
                    {
CameraSettingsTemplates.CameraSettingsTemplates_obj66_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            // Writes the slider's new position back to the view model.
                            bindings.UpdateTwoWay_67_Value();
                        }
                    });}
            }
        }/// <summary>
        /// CameraSettingsTemplates_obj70_Bindings
        /// </summary>
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
#pragma warning disable 9113 // Parameter is not used.
        private partial class CameraSettingsTemplates_obj70_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension,
        global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
        global::Microsoft.UI.Xaml.Markup.IComponentConnector,
        global::Obvoto.Studio.Ui.CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
#pragma warning restore 9113 // Parameter is not used.
        {
            /// <summary>
            /// CameraSettingsTemplates_obj70_Bindings Fields
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Camera.SaturationSettingViewModel dataRoot;
            /// <summary>
            /// Set by the first full or phase-0 update and cleared by StopTracking.
            /// UpdateTwoWay_71_Value ignores slider changes while this is false, and Initialize
            /// runs an update only while it is false.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// Bit 31 marks an update outside phased list rendering. As an int it is the sign bit,
            /// int.MinValue. Every mask below includes it wherever a value must be set on a full
            /// update.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            /// <summary>
            /// Bit 30 marks an update caused by a PropertyChanged event. Rendering phase n uses bit
            /// 1 &lt;&lt; n, so phase 0 is 1, phase 2 is 4, and small phase numbers never reach
            /// these two high bits.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);
            /// <summary>
            /// Makes sure DataContextChangedHandler is detached from the root element at most once.
            /// </summary>
            private bool removedDataContextHandler = false;
            /// <summary>
            /// The root DeviceSetting is held weakly. Each setter reads Target and skips its work
            /// when the element has been collected.
            /// </summary>
            private global::System.WeakReference obj70;
            /// <summary>
            /// The slider is held strongly. Its setters use it directly, so connection 71 must
            /// arrive before any update that sets slider values.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.Slider obj71;
            /// <summary>
            /// Receives the default position. It is set through connection 72 before updates use
            /// it.
            /// </summary>
            private global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior obj72;
            /// <summary>
            /// Owns every view-model subscription for these bindings. Recycle, StopTracking and
            /// SetDataRoot all go through it to drop them.
            /// </summary>
            private CameraSettingsTemplates_obj70_BindingsTracking bindingsTracking;
            private delegate void InvokeFunctionDelegate(int phase);
            /// <summary>
            /// Converter calls waiting for CompleteUpdate, keyed by name. Because of the key,
            /// several inputs that change in one pass queue a single call: SliderValue, MinValue
            /// and UiUnit all store the same key.
            /// </summary>
            private System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> PendingFunctionBindings = new System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
            /// <summary>
            /// CameraSettingsTemplates_obj70_Bindings Constructor
            /// </summary>
            public CameraSettingsTemplates_obj70_Bindings()
            {
                // The tracker is given only a weak reference to this object, so its subscriptions
                // on view models do not keep these bindings alive.
                bindingsTracking = new CameraSettingsTemplates_obj70_BindingsTracking(this);
            }
            /// <summary>
            /// Connect
            /// </summary>
            public void Connect(int connectionId, global::System.Object target)
            {
                // Ids 70, 71 and 72 map to the DeviceSetting root, the Slider and the
                // SliderDefaultValueBehavior. Any other id is ignored.
                switch(connectionId)
                {
                    case 70:
                        this.obj70 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target));
                        break;
                    case 71:
                        this.obj71 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Slider>(target);
                        // The two-way callback is attached as soon as the slider is known, before
                        // any data root exists. UpdateTwoWay_71_Value guards against that by
                        // checking initialized and dataRoot.
                        this.bindingsTracking.RegisterTwoWayListener_71(this.obj71);
                        break;
                    case 72:
                        this.obj72 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior>(target);
                        break;
                    default:
                        break;
                }
            }/// <summary>
             /// GetBindingConnector(int connectionId, object target)
             /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, global::System.Object target)
            {
                // No element in this template has its own binding connector, so null is returned
                // for every id.
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }

            /// <summary>
            /// DataContextChangedHandler
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                // A null new DataContext makes SetDataRoot return false. No update runs, and the
                // elements keep their previous values.
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }
            /// <summary>
            /// ProcessBindings
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                // -1 means no further phase is requested. The value set by the overload below is
                // returned unchanged.
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }
            /// <summary>
            /// ResetTemplate
            /// </summary>
            public void ResetTemplate()
            {
                // Recycling only drops view-model subscriptions. Element references and dataRoot
                // stay in place for reuse.
                Recycle();
            }
            /// <summary>
            /// ProcessBindings
            /// </summary>
            // IDataTemplateComponent
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                // Phase 0 is the first pass for an item. It sets the root, hands control from
                // DataContext changes to the list container, and marks the bindings initialized,
                // all before any value is pushed.
                if (phase == 0)
                {
                    nextPhase = -1;
                    SetDataRoot(item);
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        // If the root element was already collected there is nothing to detach,
                        // but the flag is still set, so no later pass tries again.
                        global::Obvoto.Studio.Ui.DeviceSetting element70 = obj70.Target as global::Obvoto.Studio.Ui.DeviceSetting;
                        if (element70 != null)
                        {
                            element70.DataContextChanged -= this.DataContextChangedHandler;
                        }
                    }
                    // This is set before Update_ runs, so the path from slider to view model is
                    // already open during this pass.
                    initialized = true;
                }
                // Each phase becomes one bit. Phase 2 gives mask 4, which matches none of the
                // tests, so only subscription bookkeeping and an empty CompleteUpdate happen.
                // Phase 0 gives mask 1, which sets every bound value.
                Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.SaturationSettingViewModel>(item), (1 << phase));
            }
            /// <summary>
            /// Recycle
            /// </summary>
            public void Recycle()
            {
                // Drops both the root and the AudioVideoState handlers so a recycled container no
                // longer reacts to its old item.
                bindingsTracking.ReleaseAllListeners();
            }
            /// <summary>
            /// Initialize
            /// </summary>
            public void Initialize()
            {
                // Once any full or phase-0 update has run, Initialize does nothing.
                if (!initialized)
                {
                    Update();
                }
            }
            /// <summary>
            /// Update
            /// </summary>
            public void Update()
            {
                // NOT_PHASED passes every mask test. A full update therefore sets every binding,
                // including the commands and the tooltip converter, which property changes never
                // refresh.
                Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }

            /// <summary>
            /// StopTracking
            /// </summary>
            public void StopTracking()
            {
                // Unsubscribing and clearing initialized also stop slider moves from being written
                // back until the next Update.
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }

            /// <summary>
            /// DisconnectUnloadedObject
            /// </summary>
            public void DisconnectUnloadedObject(int connectionId)
            {
                // No element here can be unloaded, so every call is rejected.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            /// <summary>
            /// SetDataRoot
            /// </summary>
            public bool SetDataRoot(global::System.Object newDataRoot)
            {
                // Old subscriptions are dropped first, even when the new root turns out to be
                // null. A non-null root is subscribed again later by Update_, through
                // UpdateChildListeners_.
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.SaturationSettingViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Each TryGet reader returns false and a default value when the root is null. That
            /// makes the converter calls below return without touching any element.
            /// </summary>
            private bool TryGet_SliderValue(out System.Double val) {
                global::Obvoto.Studio.ViewModels.Settings.Camera.SaturationSettingViewModel cast;
                if (TryGet_(out cast) && cast != null)
                {
                    val = (cast.SliderValue);
                    return true;
                }
                val = (default(System.Double));
                return false;
            }
            /// <summary>
            /// Always reports success. Whether the root is null is checked by each caller instead.
            /// </summary>
            private bool TryGet_(out global::Obvoto.Studio.ViewModels.Settings.Camera.SaturationSettingViewModel val)
            {
                val = (global::Obvoto.Studio.ViewModels.Settings.Camera.SaturationSettingViewModel) (dataRoot);
                return true;
            }
            private bool TryGet_MinValue(out System.Double val) {
                global::Obvoto.Studio.ViewModels.Settings.Camera.SaturationSettingViewModel cast;
                if (TryGet_(out cast) && cast != null)
                {
                    val = (cast.MinValue);
                    return true;
                }
                val = (default(System.Double));
                return false;
            }
            private bool TryGet_UiUnit(out global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT val) {
                global::Obvoto.Studio.ViewModels.Settings.Camera.SaturationSettingViewModel cast;
                if (TryGet_(out cast) && cast != null)
                {
                    val = (cast.UiUnit);
                    return true;
                }
                val = (default(global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT));
                return false;
            }
            /// <summary>
            /// Supplies the whole view model to the tooltip converter, under the same null rule as
            /// the single-value readers.
            /// </summary>
            private bool TryGet_Cast_Root_To_SaturationSettingViewModel(out global::Obvoto.Studio.ViewModels.Settings.Camera.SaturationSettingViewModel val) {
                global::Obvoto.Studio.ViewModels.Settings.Camera.SaturationSettingViewModel cast;
                if (TryGet_(out cast) && cast != null)
                {
                    val = (cast);
                    return true;
                }
                val = (default(global::Obvoto.Studio.ViewModels.Settings.Camera.SaturationSettingViewModel));
                return false;
            }
            /// <summary>
            /// Recomputes the header text from SliderValue, MinValue and UiUnit. All three must be
            /// readable, so with a null root the header keeps its previous text.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(int phase) {if(!TryGet_SliderValue(out System.Double p0)) { return; }
if(!TryGet_MinValue(out System.Double p1)) { return; }
if(!TryGet_UiUnit(out global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT p2)) { return; }
var result = global::Obvoto.Studio.Ui.Converters.SliderDisplayFormat.Format(
p0,p1,p2);
// The header text responds to property changes as well as to full and phase-0 updates. It is
// skipped if the root element has been collected.
if (((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
&& (obj70.Target as global::Obvoto.Studio.Ui.DeviceSetting) is global::Obvoto.Studio.Ui.DeviceSetting element70)
{
CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValue(element70, result, null);
}
}
            /// <summary>
            /// Builds the slider tooltip converter from the whole view model.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_1586159098(int phase) {if(!TryGet_Cast_Root_To_SaturationSettingViewModel(out global::Obvoto.Studio.ViewModels.Settings.Camera.SaturationSettingViewModel p0)) { return; }
var result = global::Obvoto.Studio.Ui.Converters.SliderDisplayFormat.ThumbToolTipConverterFor(
p0);
// This mask lacks DATA_CHANGED, so property changes never rebuild the tooltip converter; only a
// full or phase-0 update does.
if (((phase & (NOT_PHASED | (1 << 0))) != 0))
{
CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_ThumbToolTipValueConverter(obj71, result, null);
}
}
            private void CompleteUpdate(int phase)
            {
                // The queue is swapped for a fresh one before anything runs. A call that queues
                // more work adds to the new dictionary instead of changing the one being
                // enumerated, which would throw; that work then waits for the next CompleteUpdate.
                System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> Bindings = PendingFunctionBindings;
                PendingFunctionBindings = new System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
                foreach (InvokeFunctionDelegate func in Bindings.Values)
                {
                    func(phase);
                }
            }
            /// <summary>
            /// Update_
            /// </summary>
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.SaturationSettingViewModel obj, int phase)
            {
                // Subscriptions follow the root before any value is read, so a root passed here is
                // watched even when the phase mask sets nothing.
                bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    // These three only feed the header formatter. Each one queues the same
                    // converter call and sets no element directly.
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_SliderValue(obj.SliderValue, phase);
                        Update_MinValue(obj.MinValue, phase);
                        Update_UiUnit(obj.UiUnit, phase);
                    }
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        // Commands are set only on full or phase-0 updates. The tracker routes no
                        // command names, so a view model that later replaces its command objects
                        // is not read again.
                        Update_StepValueCommand(obj.StepValueCommand, phase);
                        Update_ApplyTypedValueCommand(obj.ApplyTypedValueCommand, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        // Moving the AudioVideoState subscription happens inside this call, so
                        // replacing the child object also moves the listener.
                        Update_AudioVideoState(obj.AudioVideoState, phase);
                        Update_SliderStepSize(obj.SliderStepSize, phase);
                    }
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_Cast_Root_To_SaturationSettingViewModel(obj, phase);
                    }
                    // Maximum and Minimum are assigned before Value. Each setter can
                    // clamp Value, so changing this order changes which position the slider ends
                    // up holding when the range and position change together.
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_SliderMaximum(obj.SliderMaximum, phase);
                        Update_SliderMinimum(obj.SliderMinimum, phase);
                        Update_SliderPosition(obj.SliderPosition, phase);
                        Update_SliderDefaultPosition(obj.SliderDefaultPosition, phase);
                    }
                }
                // The header icon is a fixed string. It is set on full and phase-0 updates even
                // when the root is null.
                Update_Obvoto_Icons_ObvotoIcons_Saturation_Outlined_L("\uEF5A", phase);
                // These queue both converters again, so they run even when nothing above queued
                // them, for example with a null root. The invoke methods then return early.
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_1586159098(phase);
                // Runs each queued converter once, after every direct setter, so the header text
                // is built from the finished state.
                CompleteUpdate(phase);
            }
            /// <summary>
            /// Update_Obvoto_Icons_ObvotoIcons_Saturation_Outlined_L
            /// </summary>
            private void Update_Obvoto_Icons_ObvotoIcons_Saturation_Outlined_L(global::System.String obj, int phase)
            {
                if (((phase & (NOT_PHASED | (1 << 0))) != 0)
                    && (obj70.Target as global::Obvoto.Studio.Ui.DeviceSetting) is global::Obvoto.Studio.Ui.DeviceSetting element70)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderIcon(element70, obj, null);
                }
            }
            /// <summary>
            /// Update_SliderValue
            /// </summary>
            private void Update_SliderValue(global::System.Double obj, int phase)
            {
                // The double itself is not used. A change to any of the header's three inputs only
                // queues one recomputation.
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
            }
            /// <summary>
            /// Update_MinValue
            /// </summary>
            private void Update_MinValue(global::System.Double obj, int phase)
            {
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
            }
            /// <summary>
            /// Update_UiUnit
            /// </summary>
            private void Update_UiUnit(global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT obj, int phase)
            {
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
            }
            /// <summary>
            /// Keyed storage means the formatter is queued only once. For example, a full-refresh
            /// signal calls all three updates, yet CompleteUpdate invokes Format a single time.
            /// </summary>
            private void Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442"] = Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442;
                }
            }
            /// <summary>
            /// Update_StepValueCommand
            /// </summary>
            private void Update_StepValueCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand<int> obj, int phase)
            {
                // Sets the header's step command only when the root element is still alive and the
                // update is full or phase 0.
                if (((phase & (NOT_PHASED | (1 << 0))) != 0)
                    && (obj70.Target as global::Obvoto.Studio.Ui.DeviceSetting) is global::Obvoto.Studio.Ui.DeviceSetting element70)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueStepCommand(element70, obj, null);
                }
            }
            /// <summary>
            /// Update_ApplyTypedValueCommand
            /// </summary>
            private void Update_ApplyTypedValueCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand<string> obj, int phase)
            {
                // Same conditions as the step command: the submit command is bound once per full
                // or phase-0 update.
                if (((phase & (NOT_PHASED | (1 << 0))) != 0)
                    && (obj70.Target as global::Obvoto.Studio.Ui.DeviceSetting) is global::Obvoto.Studio.Ui.DeviceSetting element70)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueSubmitCommand(element70, obj, null);
                }
            }
            /// <summary>
            /// Update_AudioVideoState
            /// </summary>
            private void Update_AudioVideoState(global::Obvoto.Studio.ViewModels.IAudioVideoState obj, int phase)
            {
                // A null AudioVideoState drops the old subscription and leaves IsSettingEnabled at
                // its last value.
                bindingsTracking.UpdateChildListeners_AudioVideoState(obj);
                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_AudioVideoState_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, phase);
                    }
                }
            }
            /// <summary>
            /// Update_AudioVideoState_IsModifyingSettingsAllowed
            /// </summary>
            private void Update_AudioVideoState_IsModifyingSettingsAllowed(System.Boolean obj, int phase)
            {
                // IsSettingEnabled follows IsModifyingSettingsAllowed on every kind of update, as
                // long as the root element is alive.
                if (((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    && (obj70.Target as global::Obvoto.Studio.Ui.DeviceSetting) is global::Obvoto.Studio.Ui.DeviceSetting element70)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(element70, obj);
                }
            }
            /// <summary>
            /// Update_SliderStepSize
            /// </summary>
            private void Update_SliderStepSize(global::System.Double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // The step size reaches the slider directly, with no converter, and also on
                    // property changes.
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_StepFrequency(obj71, obj);
                }
            }
            /// <summary>
            /// Update_Cast_Root_To_SaturationSettingViewModel
            /// </summary>
            private void Update_Cast_Root_To_SaturationSettingViewModel(global::Obvoto.Studio.ViewModels.Settings.Camera.SaturationSettingViewModel obj, int phase)
            {
                // A null root queues no tooltip converter here, although Update_ queues it anyway.
                if (obj != null)
                {
                    Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_1586159098(phase);
                }
            }
            private void Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_1586159098(int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_1586159098"] = Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_1586159098;
                }
            }
            /// <summary>
            /// Update_SliderMaximum
            /// </summary>
            private void Update_SliderMaximum(global::System.Double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // The range is refreshed on property changes too, so the slider's limits
                    // follow the view model after the first render.
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Maximum(obj71, obj);
                }
            }
            /// <summary>
            /// Update_SliderPosition
            /// </summary>
            private void Update_SliderPosition(global::System.Double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // The view model's SliderPosition drives Value. The reverse direction runs
                    // through UpdateTwoWay_71_Value.
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Value(obj71, obj);
                }
            }
            /// <summary>
            /// Update_SliderMinimum
            /// </summary>
            private void Update_SliderMinimum(global::System.Double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // Minimum follows the same masks as Maximum.
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Minimum(obj71, obj);
                }
            }
            /// <summary>
            /// Update_SliderDefaultPosition
            /// </summary>
            private void Update_SliderDefaultPosition(global::System.Double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // The default position goes to the behavior from connection 72. Because the
                    // mask includes DATA_CHANGED, later changes in the view model reach it too.
                    CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Behaviors_SliderDefaultValueBehavior_DefaultValue(obj72, obj);
                }
            }
            /// <summary>
            /// UpdateTwoWay_71_Value
            /// </summary>
            private void UpdateTwoWay_71_Value()
            {
                // Slider changes before initialization, or after StopTracking, are not written
                // back.
                if (!initialized)
                {
                    return;
                }
                if (dataRoot != null)
                {
                    // Writing SliderPosition may raise PropertyChanged. That routes back through
                    // Update_SliderPosition and sets Value to the number it just came from.
                    dataRoot.SliderPosition = obj71.Value;
                }
            }
            /// <summary>
            /// CameraSettingsTemplates_obj70_BindingsTracking
            /// </summary>
#pragma warning disable 9113 // Parameter is not used.
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private partial class CameraSettingsTemplates_obj70_BindingsTracking
#pragma warning restore 9113 // Parameter is not used.
            {
                /// <summary>
                /// Weak, so the tracker, which view models reach through their event handlers, does
                /// not keep the bindings object alive.
                /// </summary>
                private global::System.WeakReference<CameraSettingsTemplates_obj70_Bindings> weakRefToBindingObj;
                /// <summary>
                /// The AudioVideoState currently subscribed to.
                /// UpdateChildListeners_AudioVideoState compares against it by reference to decide
                /// whether the handler must move.
                /// </summary>
                private global::Obvoto.Studio.ViewModels.IAudioVideoState cache_AudioVideoState;

                public CameraSettingsTemplates_obj70_BindingsTracking(CameraSettingsTemplates_obj70_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates_obj70_Bindings>(obj);
                }
                /// <summary>
                /// TryGetBindingObject
                /// </summary>
                public CameraSettingsTemplates_obj70_Bindings TryGetBindingObject()
                {
                    // Returns null once the bindings object has been collected. Every handler
                    // treats a null result as "ignore this event".
                    CameraSettingsTemplates_obj70_Bindings bindings = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindings);
                        if (bindings == null)
                        {
                            // The reference is cleared before ReleaseAllListeners runs, so the
                            // lookup inside UpdateChildListeners_ returns null at once instead of
                            // repeating this cleanup. The AudioVideoState handler is still removed
                            // through the cache.
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindings;
                }
                /// <summary>
                /// ReleaseAllListeners
                /// </summary>
                public void ReleaseAllListeners()
                {
                    // Passing null drops both the root handler and the child handler. dataRoot and
                    // the element references are not cleared.
                    UpdateChildListeners_(null);
                    UpdateChildListeners_AudioVideoState(null);
                }
                /// <summary>
                /// PropertyChanged_
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj70_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        // A sender of another type leaves funcObj null, so no value is refreshed,
                        // but CompleteUpdate still runs at the end.
                        global::Obvoto.Studio.ViewModels.Settings.Camera.SaturationSettingViewModel funcObj = sender as global::Obvoto.Studio.ViewModels.Settings.Camera.SaturationSettingViewModel;
                        // An empty or null name is treated as "everything changed", so all nine
                        // tracked values are refreshed in the same order Update_ uses.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (funcObj != null)
                            {
                                bindings.Update_SliderValue(funcObj.SliderValue, DATA_CHANGED);
                                bindings.Update_MinValue(funcObj.MinValue, DATA_CHANGED);
                                bindings.Update_UiUnit(funcObj.UiUnit, DATA_CHANGED);
                                // A replaced AudioVideoState both moves the child subscription and
                                // refreshes IsSettingEnabled from the new object.
                                bindings.Update_AudioVideoState(funcObj.AudioVideoState, DATA_CHANGED);
                                bindings.Update_SliderStepSize(funcObj.SliderStepSize, DATA_CHANGED);
                                // Range limits are applied ahead of the position here as well,
                                // matching the order Update_ relies on.
                                bindings.Update_SliderMaximum(funcObj.SliderMaximum, DATA_CHANGED);
                                bindings.Update_SliderMinimum(funcObj.SliderMinimum, DATA_CHANGED);
                                bindings.Update_SliderPosition(funcObj.SliderPosition, DATA_CHANGED);
                                bindings.Update_SliderDefaultPosition(funcObj.SliderDefaultPosition, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // Names not listed, such as the two commands, fall through, so only
                            // CompleteUpdate runs for them.
                            switch(propName)
                            {
                                case "SliderValue":
                                    if (funcObj != null)
                                    {
                                        bindings.Update_SliderValue(funcObj.SliderValue, DATA_CHANGED);
                                    }
                                    break;
                                case "MinValue":
                                    if (funcObj != null)
                                    {
                                        bindings.Update_MinValue(funcObj.MinValue, DATA_CHANGED);
                                    }
                                    break;
                                case "UiUnit":
                                    if (funcObj != null)
                                    {
                                        bindings.Update_UiUnit(funcObj.UiUnit, DATA_CHANGED);
                                    }
                                    break;
                                case "AudioVideoState":
                                    if (funcObj != null)
                                    {
                                        bindings.Update_AudioVideoState(funcObj.AudioVideoState, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderStepSize":
                                    if (funcObj != null)
                                    {
                                        bindings.Update_SliderStepSize(funcObj.SliderStepSize, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderMaximum":
                                    if (funcObj != null)
                                    {
                                        bindings.Update_SliderMaximum(funcObj.SliderMaximum, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderPosition":
                                    if (funcObj != null)
                                    {
                                        bindings.Update_SliderPosition(funcObj.SliderPosition, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderMinimum":
                                    if (funcObj != null)
                                    {
                                        bindings.Update_SliderMinimum(funcObj.SliderMinimum, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderDefaultPosition":
                                    if (funcObj != null)
                                    {
                                        bindings.Update_SliderDefaultPosition(funcObj.SliderDefaultPosition, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                        // For example, a SliderValue change queues Format, and this call rewrites
                        // the header text. A SliderMaximum change queues nothing, so this call
                        // finds an empty queue.
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// UpdateChildListeners_
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Camera.SaturationSettingViewModel obj)
                {
                    // When the bindings object is gone, no subscription changes here, because
                    // there is no dataRoot to read.
                    CameraSettingsTemplates_obj70_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        if (bindings.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)bindings.dataRoot).PropertyChanged -= PropertyChanged_;
                        }
                        if (obj != null)
                        {
                            // dataRoot is set here as well as in SetDataRoot, so the subscribed
                            // object and dataRoot stay the same reference.
                            bindings.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_;
                        }
                    }
                }
                /// <summary>
                /// PropertyChanged_AudioVideoState
                /// </summary>
                public void PropertyChanged_AudioVideoState(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // Handles changes raised by the AudioVideoState child, looked up weakly like
                    // the root handler.
                    CameraSettingsTemplates_obj70_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.IAudioVideoState funcObj = sender as global::Obvoto.Studio.ViewModels.IAudioVideoState;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (funcObj != null)
                            {
                                // A full-refresh signal from the child refreshes only
                                // IsSettingEnabled, the one value that depends on it.
                                bindings.Update_AudioVideoState_IsModifyingSettingsAllowed(funcObj.IsModifyingSettingsAllowed, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch(propName)
                            {
                                case "IsModifyingSettingsAllowed":
                                    if (funcObj != null)
                                    {
                                        bindings.Update_AudioVideoState_IsModifyingSettingsAllowed(funcObj.IsModifyingSettingsAllowed, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                        // Nothing here queues a converter, so this call normally finds an empty
                        // queue. It is kept so every event ends the same way.
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
            }
        }
    }
}
