/*
 * Connects camera-setting view models to the elements of their data templates. For the saturation
 * template, a binding object keeps the view model as its data root. It pushes the root's values
 * into a DeviceSetting header, a Slider and a SliderDefaultValueBehavior, and writes the slider's
 * Value back into SliderPosition. Elements are first registered by connection id in Connect.
 * Passes then start from ProcessBindings for list container phases, or from
 * DataContextChangedHandler or Update, and every pass goes through Update_, which filters each
 * target by a phase bit mask. A nested tracking object subscribes to PropertyChanged on the view
 * model and on its AudioVideoState, holds the binding object only through a weak reference, and
 * reruns single-property updates with DATA_CHANGED. Function bindings that combine several values
 * are queued by key and run once per pass by CompleteUpdate. The contrast binding class repeats
 * the same field and connection layout for a ContrastSettingViewModel.
 */
namespace Obvoto.Studio.Ui
{
    /// <summary>
    /// CameraSettingsTemplates
    /// </summary>
    public sealed partial class CameraSettingsTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class CameraSettingsTemplates_obj69_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {
            private partial class CameraSettingsTemplates_obj69_BindingsTracking
            {
                /// <summary>
                /// Moves the PropertyChanged subscription from the cached state object to obj.
                /// Passing the instance already cached does nothing, so repeated passes add no
                /// duplicate handler, and passing null only unsubscribes.
                /// </summary>
                public void UpdateChildListeners_AudioVideoState(global::Obvoto.Studio.ViewModels.IAudioVideoState obj)
                {
                    if (obj != cache_AudioVideoState)
                    {
                        if (cache_AudioVideoState != null)
                        {
                            // Unsubscribing before clearing the cache stops the previous state
                            // object from calling into these bindings after the data root has
                            // moved on.
                            cache_AudioVideoState.PropertyChanged -= this.PropertyChanged_AudioVideoState;
                            cache_AudioVideoState = null;
                        }
                        if (obj != null)
                        {
                            cache_AudioVideoState = obj;
                            obj.PropertyChanged += this.PropertyChanged_AudioVideoState;
                        }
                    }
                }
                
                /// <summary>
                /// Registers a dependency-property callback on the slider's RangeBase.Value so user
                /// moves travel back to the view model. The callback reaches the binding object
                /// only through TryGetBindingObject and does nothing once that object is gone.
                /// </summary>
                public void RegisterTwoWayListener_70(global::Microsoft.UI.Xaml.Controls.Slider sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase.ValueProperty, (sender, prop) =>
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj69_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_70_Value();
                        }
                    });
                    
                }
            }

            /// <summary>
            /// Shape of a queued function binding: it receives the phase mask of the pass that
            /// finally runs it, and uses that mask to decide whether to write its target.
            /// </summary>
            private delegate void InvokeFunctionDelegate(global::System.Int32 phase);
        }

        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        private class CameraSettingsTemplates_obj73_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// The saturation view model that every one-way read starts from and that the two-way
            /// slider write goes to. SetDataRoot replaces it, and so does the tracking object's
            /// UpdateChildListeners_.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Camera.SaturationSettingViewModel dataRoot;
            /// <summary>
            /// Becomes true after the first full pass or the phase-0 pass. UpdateTwoWay_74_Value
            /// ignores slider changes while it is false, and Initialize uses it to avoid running a
            /// second full pass.
            /// </summary>
            private global::System.Boolean initialized = false;
            /// <summary>
            /// Top bit of the phase mask, marking passes outside list phasing. Bit 0 stands for
            /// phase 0, so a setter whose mask is (1 &lt;&lt; 0) | NOT_PHASED runs for a phase-0
            /// item and for a plain Update, but not for property-change passes.
            /// </summary>
            private const global::System.Int32 NOT_PHASED = (1 << 31);
            /// <summary>
            /// Bit 30 marks passes started by a PropertyChanged event. Values set only once (the
            /// commands, the icon and the tooltip converter) leave this bit out of their test, so a
            /// change event does not reapply them.
            /// </summary>
            private const global::System.Int32 DATA_CHANGED = (1 << 30);
            /// <summary>
            /// Ensures the DeviceSetting's DataContextChanged handler is detached only once, on the
            /// first phase-0 pass for this binding object.
            /// </summary>
            private global::System.Boolean removedDataContextHandler = false;
            /// <summary>
            /// The DeviceSetting is held only weakly, so every setter aimed at it reads Target and
            /// skips the write if the element is no longer alive.
            /// </summary>
            private global::System.WeakReference obj73;

/// <summary>
/// The slider receives Maximum, Minimum, Value, StepFrequency and the thumb tooltip converter, and
/// it is also the source of the two-way Value listener.
/// </summary>
private global::Microsoft.UI.Xaml.Controls.Slider obj74;
/// <summary>
/// Receives SliderDefaultPosition as its DefaultValue.
/// </summary>
private global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior obj75;

            private global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj73_Bindings.CameraSettingsTemplates_obj73_BindingsTracking bindingsTracking;

            /// <summary>
            /// Keyed by function-binding name, so several inputs of one function changing in the
            /// same pass queue it once. For example, SliderValue, MinValue and UiUnit all updating
            /// leave a single Format entry, which runs once.
            /// </summary>
            private global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();

            /// <summary>
            /// CameraSettingsTemplates_obj73_Bindings
            /// </summary>
            public CameraSettingsTemplates_obj73_Bindings()
            {
                // The tracker gets this object only through a weak reference, so its event
                // subscriptions on view models don't keep the bindings alive.
                bindingsTracking = new global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj73_Bindings.CameraSettingsTemplates_obj73_BindingsTracking(this);
            }

            
            /// <summary>
            /// Connect two-way listeners to the x:Bind target object.
            /// </summary>
            public void Connect(global::System.Int32 connectionId, global::System.Object target)
            {
                // Ids 73, 74 and 75 map to the DeviceSetting, the Slider and the behavior; any
                // other id is ignored.
                switch( connectionId )
                {
                case 73:
                    this.obj73 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target));
                    break;
                case 74:
                    this.obj74 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Slider>(target);
                    
                    // The two-way listener is attached as soon as the slider is connected. Writes
                    // it triggers are dropped until initialized becomes true.
                    bindingsTracking.RegisterTwoWayListener_74(this.obj74);
                    break;
                case 75:
                    this.obj75 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior>(target);
                    break;
                default:
                    break;
                }
            }

            /// <summary>
            /// Set component connector
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(global::System.Int32 connectionId, global::System.Object target)
            {
                // This template hands out no child connectors; the method returns null for every
                // id.
                return null;
            }
            

            /// <summary>
            /// Handle changes to DataContext
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                // SetDataRoot releases all listeners before checking for null. A null DataContext
                // therefore leaves the old root unsubscribed and skips the update.
                if (this.SetDataRoot(args.NewValue))
                {
                    this.Update();
                }
            }

            /// <summary>
            /// ProcessBindings
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                // Adapter for ContainerContentChanging that forwards item, index and phase and
                // returns nextPhase. Every path sets nextPhase to -1, so no further phase is
                // requested.
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            public void ResetTemplate()
            {
                // Only releases listeners; the connected elements, dataRoot and initialized keep
                // their values for reuse.
                this.Recycle();
            }
            public void ProcessBindings(global::System.Object item, global::System.Int32 itemIndex, global::System.Int32 phase, out global::System.Int32 nextPhase)
            {
                nextPhase = -1;

                
                
                    
                    // Phase 0 is an item's first pass. It sets the root, detaches the
                    // DataContextChanged route because the list now supplies items directly, and
                    // marks the bindings as initialized before the setters run.
                    if (phase == 0)
                    {
                        nextPhase = -1;
                        this.SetDataRoot(item);

                        if (!removedDataContextHandler)
                        {
                            removedDataContextHandler = true;
                            // If the DeviceSetting is no longer alive there is nothing to detach,
                            // but the flag is still set so this is not tried again.
                            var ctobj73 = this.obj73.Target as global::Obvoto.Studio.Ui.DeviceSetting;
                            if (ctobj73 != null)
                            {
                                ctobj73.DataContextChanged -= this.DataContextChangedHandler;
                            }
                        }

                        this.initialized = true;
                    }
                    // The phase number becomes a one-bit mask: phase 0 gives 1, which matches
                    // every setter's test, while phase 2 gives 4, which matches none. A later
                    // phase therefore only refreshes the root subscription and runs whatever is
                    // queued.
                    Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.SaturationSettingViewModel>(item), (1 << phase));
            }

            /// <summary>
            /// Recycle
            /// </summary>
            public void Recycle()
            {
                
// Removes both the root and the AudioVideoState subscriptions.
bindingsTracking.ReleaseAllListeners();

            }

            /// <summary>
            /// Initialize
            /// </summary>
            public void Initialize()
            {
                // Runs a full pass only if neither Update nor a phase-0 pass has happened yet.
                if(!this.initialized)
                {
                    
                    Update();
                    
                }
            }
            
            /// <summary>
            /// Update
            /// </summary>
            public void Update()
            {
                // NOT_PHASED matches every setter's mask, so this pushes all values. Setting
                // initialized afterwards means slider callbacks raised during this first pass are
                // not written back.
                this.Update_(this.dataRoot, NOT_PHASED);
                this.initialized = true;
            }

            public void StopTracking()
            {
                // After this, slider moves no longer reach the view model, and view-model changes
                // no longer reach the elements, until the next Update.
                bindingsTracking.ReleaseAllListeners();
                this.initialized = false;
            }
            public void DisconnectUnloadedObject( global::System.Int32 connectionId )
            {
                // This template has no unloadable elements, so any id throws ArgumentException.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }
            
            /// <summary>
            /// SetDataRoot
            /// </summary>
            public bool SetDataRoot(global::System.Object newDataRoot)
            {
                // Listeners are released before the null check. The following Update_
                // re-subscribes to whatever root ends up set.
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.SaturationSettingViewModel>(newDataRoot);
                    return true;
                } 
                return false;
            }

            /// <summary>
            /// Returns false with a value of 0 when dataRoot is null, so the Format binding skips
            /// its write instead of formatting a missing value.
            /// </summary>
            private bool TryGet_SliderValue(out global::System.Double val)
            {
                global::Obvoto.Studio.ViewModels.Settings.Camera.SaturationSettingViewModel valueData;
                if (TryGet_(out valueData))
                {
                    if (valueData != null)
                    {
                        val = valueData.SliderValue;
                        return true;
                    }
                }
                val = default;
                return false;
            }

            /// <summary>
            /// This root accessor always succeeds; the null checks live in its callers.
            /// </summary>
            private bool TryGet_(out global::Obvoto.Studio.ViewModels.Settings.Camera.SaturationSettingViewModel val)
            {
                val = this.dataRoot;
                return true;
            }

            /// <summary>
            /// Same pattern as TryGet_SliderValue for the lower limit fed to Format.
            /// </summary>
            private bool TryGet_MinValue(out global::System.Double val)
            {
                global::Obvoto.Studio.ViewModels.Settings.Camera.SaturationSettingViewModel valueData;
                if (TryGet_(out valueData))
                {
                    if (valueData != null)
                    {
                        val = valueData.MinValue;
                        return true;
                    }
                }
                val = default;
                return false;
            }

            /// <summary>
            /// Reads the unit passed to Format; it gives false with the default unit when there is
            /// no root.
            /// </summary>
            private bool TryGet_UiUnit(out global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT val)
            {
                global::Obvoto.Studio.ViewModels.Settings.Camera.SaturationSettingViewModel valueData;
                if (TryGet_(out valueData))
                {
                    if (valueData != null)
                    {
                        val = valueData.UiUnit;
                        return true;
                    }
                }
                val = default;
                return false;
            }

            /// <summary>
            /// Yields the root itself for ThumbToolTipConverterFor, and fails on null so no
            /// converter is built without a view model.
            /// </summary>
            private bool TryGet_Cast_Root_To_SaturationSettingViewModel(out global::Obvoto.Studio.ViewModels.Settings.Camera.SaturationSettingViewModel val)
            {
                global::Obvoto.Studio.ViewModels.Settings.Camera.SaturationSettingViewModel valueData;
                if (TryGet_(out valueData))
                {
                    if (valueData != null)
                    {
                        val = valueData;
                        return true;
                    }
                }
                val = default;
                return false;
            }

            /// <summary>
            /// Reads SliderValue, MinValue and UiUnit fresh from dataRoot at run time, not the
            /// values passed to the Update_ methods. It writes the formatted string to the
            /// DeviceSetting's HeaderValue, and any missing input skips the write.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(global::System.Int32 phase)
            {
                global::System.Double value__valueRoot_SliderValue;
                if (!TryGet_SliderValue(out value__valueRoot_SliderValue))
                {
                    return ;
                }

                global::System.Double value__valueRoot_MinValue;
                if (!TryGet_MinValue(out value__valueRoot_MinValue))
                {
                    return ;
                }

                global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT value__valueRoot_UiUnit;
                if (!TryGet_UiUnit(out value__valueRoot_UiUnit))
                {
                    return ;
                }

                // [using:Obvoto.Studio.Ui.Converters.SliderDisplayFormat]
                global::System.String value = Obvoto.Studio.Ui.Converters.SliderDisplayFormat.Format(value__valueRoot_SliderValue, value__valueRoot_MinValue, value__valueRoot_UiUnit);
                // DATA_CHANGED is included, so the header text follows each change of the three
                // inputs.
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (this.obj73.Target as global::Obvoto.Studio.Ui.DeviceSetting != null)
                    {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValue(this.obj73.Target as global::Obvoto.Studio.Ui.DeviceSetting, value, null);
                    }
                }
            }


            /// <summary>
            /// Builds a converter from the whole view model and sets it as the slider's
            /// ThumbToolTipValueConverter.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_1586159098(global::System.Int32 phase)
            {
                global::Obvoto.Studio.ViewModels.Settings.Camera.SaturationSettingViewModel value__valueRoot_Self1;
                if (!TryGet_Cast_Root_To_SaturationSettingViewModel(out value__valueRoot_Self1))
                {
                    return ;
                }

                // [using:Obvoto.Studio.Ui.Converters.SliderDisplayFormat]
                global::Microsoft.UI.Xaml.Data.IValueConverter value = Obvoto.Studio.Ui.Converters.SliderDisplayFormat.ThumbToolTipConverterFor(value__valueRoot_Self1);
                // Only phase-0 and NOT_PHASED passes apply the converter, so a property-change
                // pass keeps the existing one.
                if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_ThumbToolTipValueConverter(this.obj74, value, null);
                }
            }



            /// <summary>
            /// Swaps in a fresh dictionary before invoking. Anything queued while the batch runs
            /// lands in the next batch instead of changing the collection being enumerated.
            /// </summary>
            private void CompleteUpdate(global::System.Int32 phase) 
            {
                var _functionBinds = this.PendingFunctionBindings;
                this.PendingFunctionBindings = new System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
                foreach (var _fn in _functionBinds.Values)
                {
                    _fn.Invoke(phase);
                }
            }

            /// <summary>
            /// Update_
            /// </summary>
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.SaturationSettingViewModel obj, global::System.Int32 phase)
            {
                // Subscribes to the new root's PropertyChanged; with a null obj this only removes
                // the old subscription.
                bindingsTracking.UpdateChildListeners_(obj);

                // With a null obj every property setter is skipped. The icon and both function
                // bindings below are still processed, and those function bindings read dataRoot
                // rather than obj.
                if (obj != null)
                {
                    
                    // These three inputs only queue the Format binding; the header text is written
                    // later in CompleteUpdate.
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        this.Update_SliderValue(obj.SliderValue, phase);
                        this.Update_MinValue(obj.MinValue, phase);
                        this.Update_UiUnit(obj.UiUnit, phase);
                    }
                    
                    // The commands are applied only on phase-0 and NOT_PHASED passes.
                    // PropertyChanged_ has no case for them, so replacing a command on the view
                    // model does not reach the header.
                    if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
                    {
                        this.Update_StepValueCommand(obj.StepValueCommand, phase);
                        this.Update_ApplyTypedValueCommand(obj.ApplyTypedValueCommand, phase);
                    }
                    
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        // Also moves the nested AudioVideoState subscription to the current state
                        // object.
                        this.Update_AudioVideoState(obj.AudioVideoState, phase);
                        this.Update_SliderStepSize(obj.SliderStepSize, phase);
                    }
                    
                    if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
                    {
                        // Queues the tooltip converter binding when a root is present.
                        this.Update_Cast_Root_To_SaturationSettingViewModel(obj, phase);
                    }
                    
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        // The slider coerces Value into its current Minimum..Maximum range, so
                        // this order matters. With an old range of 0..100, setting position 150
                        // before raising Maximum to 200 would clamp it to 100, which is why
                        // Maximum and Minimum go first.
                        this.Update_SliderMaximum(obj.SliderMaximum, phase);
                        this.Update_SliderMinimum(obj.SliderMinimum, phase);
                        this.Update_SliderPosition(obj.SliderPosition, phase);
                        this.Update_SliderDefaultPosition(obj.SliderDefaultPosition, phase);
                    }
                }
                
                // The icon string is passed as a literal to HeaderIcon. Both function bindings are
                // queued here even when none of their input setters ran, so they still run in
                // CompleteUpdate.
                this.Update_Obvoto_Icons_ObvotoIcons_Saturation_Outlined_L("\uEF5A", phase);this.Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);this.Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_1586159098(phase);
                
                // Queued function bindings run only after all direct setters, so Format sees the
                // whole pass's values.
                this.CompleteUpdate(phase);
            }

            /// <summary>
            /// Writes the icon string to HeaderIcon on phase-0 and NOT_PHASED passes, if the
            /// DeviceSetting is still alive.
            /// </summary>
            private void Update_Obvoto_Icons_ObvotoIcons_Saturation_Outlined_L(global::System.String obj, global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    if (this.obj73.Target as global::Obvoto.Studio.Ui.DeviceSetting != null)
                    {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderIcon(this.obj73.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj, null);
                    }
                }
            }
            /// <summary>
            /// The value argument is unused here; a change to this input only re-queues the Format
            /// binding, which reads the current value itself.
            /// </summary>
            private void Update_SliderValue(global::System.Double obj, global::System.Int32 phase)
            {
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
            }

            private void Update_MinValue(global::System.Double obj, global::System.Int32 phase)
            {
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
            }

            private void Update_UiUnit(global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT obj, global::System.Int32 phase)
            {
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
            }

            /// <summary>
            /// Queuing under a fixed key makes repeated calls in one pass overwrite one entry
            /// instead of adding more.
            /// </summary>
            private void Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0) {
                    this.PendingFunctionBindings["Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442"] = new InvokeFunctionDelegate(Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442);
                }
            }
            /// <summary>
            /// Hands the step command to the header as HeaderValueStepCommand.
            /// </summary>
            private void Update_StepValueCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand<global::System.Int32> obj, global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    if (this.obj73.Target as global::Obvoto.Studio.Ui.DeviceSetting != null)
                    {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueStepCommand(this.obj73.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj, null);
                    }
                }
            }
            /// <summary>
            /// Hands the typed-value command to the header as HeaderValueSubmitCommand.
            /// </summary>
            private void Update_ApplyTypedValueCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand<global::System.String> obj, global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    if (this.obj73.Target as global::Obvoto.Studio.Ui.DeviceSetting != null)
                    {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueSubmitCommand(this.obj73.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj, null);
                    }
                }
            }
            /// <summary>
            /// Moves the nested listener to the new state object before reading
            /// IsModifyingSettingsAllowed, so later changes on that object reach IsSettingEnabled.
            /// A null state only unsubscribes and leaves IsSettingEnabled as it was last set.
            /// </summary>
            private void Update_AudioVideoState(global::Obvoto.Studio.ViewModels.IAudioVideoState obj, global::System.Int32 phase)
            {
                bindingsTracking.UpdateChildListeners_AudioVideoState(obj);

                if (obj != null)
                {
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        this.Update_AudioVideoState_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, phase); // {x:Bind}
                    }
                }
            }
            /// <summary>
            /// Enables or disables the whole DeviceSetting through IsSettingEnabled, provided it is
            /// still alive.
            /// </summary>
            private void Update_AudioVideoState_IsModifyingSettingsAllowed(global::System.Boolean obj, global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (this.obj73.Target as global::Obvoto.Studio.Ui.DeviceSetting != null)
                    {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(this.obj73.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj);
                    }
                }
            }
            /// <summary>
            /// SliderStepSize becomes the slider's StepFrequency.
            /// </summary>
            private void Update_SliderStepSize(global::System.Double obj, global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_StepFrequency(this.obj74, obj);
                }
            }
            private void Update_Cast_Root_To_SaturationSettingViewModel(global::Obvoto.Studio.ViewModels.Settings.Camera.SaturationSettingViewModel obj, global::System.Int32 phase)
            {
                if (obj != null)
                {
                    Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_1586159098(phase);
                }
            }

            
            /// <summary>
            /// Keyed queuing, as for Format, so the converter is built at most once per pass.
            /// </summary>
            private void Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_1586159098(global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    this.PendingFunctionBindings["Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_1586159098"] = new InvokeFunctionDelegate(Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_1586159098);
                }
            }
            private void Update_SliderMaximum(global::System.Double obj, global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Maximum(this.obj74, obj);
                }
            }
            private void Update_SliderPosition(global::System.Double obj, global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Value(this.obj74, obj);
                }
            }
            private void Update_SliderMinimum(global::System.Double obj, global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Minimum(this.obj74, obj);
                }
            }
            private void Update_SliderDefaultPosition(global::System.Double obj, global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // The behavior is written without a null check, unlike the weakly held
                    // DeviceSetting.
                    CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Behaviors_SliderDefaultValueBehavior_DefaultValue(this.obj75, obj);
                }
            }

            /// <summary>
            /// UpdateTwoWay_74_Value
            /// </summary>
            private void UpdateTwoWay_74_Value() 
            {
                // When this object's own Value setter moves the slider after initialized is true,
                // the callback also arrives here and writes the resulting Value back to
                // SliderPosition.
                if (initialized)
                {
                    if (this.dataRoot != null)
                    {
                        // The Value is read from the slider itself, so the view model receives the
                        // slider's current Value, within its Minimum and Maximum.
                        this.dataRoot.SliderPosition = (global::System.Double)((global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase)obj74).Value;
                    }
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private class CameraSettingsTemplates_obj73_BindingsTracking
            {
                /// <summary>
                /// Weak link back to the binding object. Its loss is detected in
                /// TryGetBindingObject.
                /// </summary>
                private global::System.WeakReference<CameraSettingsTemplates.CameraSettingsTemplates_obj73_Bindings> weakRefToBindingObj;
/// <summary>
/// The AudioVideoState instance currently subscribed to, used to avoid duplicate subscriptions and
/// to unsubscribe later.
/// </summary>
private global::Obvoto.Studio.ViewModels.IAudioVideoState cache_AudioVideoState;
                
                public CameraSettingsTemplates_obj73_BindingsTracking(global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj73_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj73_Bindings>(obj);
                }

                /// <summary>
                /// When the binding object is gone, clears the weak reference before calling
                /// ReleaseAllListeners. The nested TryGetBindingObject call in
                /// UpdateChildListeners_ then returns null at once instead of recursing, so only
                /// the AudioVideoState subscription held in this tracker's cache is removed that
                /// way.
                /// </summary>
                public global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj73_Bindings TryGetBindingObject()
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj73_Bindings bindings = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindings);
                        if (bindings == null)
                        {
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindings;
                }
                
                public void ReleaseAllListeners()
                {
                    // Releases the root subscription, which needs a live binding object, and then
                    // the AudioVideoState subscription.
                    UpdateChildListeners_(null);UpdateChildListeners_AudioVideoState(null);
                }

                /// <summary>
                /// A null or empty property name means all properties may have changed, so every
                /// one-way value is pushed again; otherwise only the named property is updated.
                /// Unlisted names, such as the command properties, are ignored, and
                /// CompleteUpdate(DATA_CHANGED) runs in every case where a binding object is live.
                /// </summary>
                public void PropertyChanged_(global::System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj73_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        // A sender that is not the saturation view model updates nothing, but
                        // queued function bindings still run.
                        global::Obvoto.Studio.ViewModels.Settings.Camera.SaturationSettingViewModel obj = sender as global::Obvoto.Studio.ViewModels.Settings.Camera.SaturationSettingViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (obj != null)
                            {
                        // Same order as Update_: Maximum and Minimum are set before Position so a
                        // new range is in place before the slider receives its Value.
                        bindings.Update_SliderValue(obj.SliderValue, DATA_CHANGED);
                        bindings.Update_MinValue(obj.MinValue, DATA_CHANGED);
                        bindings.Update_UiUnit(obj.UiUnit, DATA_CHANGED);
                        bindings.Update_AudioVideoState(obj.AudioVideoState, DATA_CHANGED);
                        bindings.Update_SliderStepSize(obj.SliderStepSize, DATA_CHANGED);
                        bindings.Update_SliderMaximum(obj.SliderMaximum, DATA_CHANGED);
                        bindings.Update_SliderMinimum(obj.SliderMinimum, DATA_CHANGED);
                        bindings.Update_SliderPosition(obj.SliderPosition, DATA_CHANGED);
                        bindings.Update_SliderDefaultPosition(obj.SliderDefaultPosition, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // Each case re-reads only its own property. Value inputs of Format
                            // only queue it here, and the queue is drained after the switch.
                            switch(propName)
                            {
                    case "SliderValue":
                    {
                        if (obj != null)
                        {
                            bindings.Update_SliderValue(obj.SliderValue, DATA_CHANGED);
                        }
                    }
                    break;
                    case "MinValue":
                    {
                        if (obj != null)
                        {
                            bindings.Update_MinValue(obj.MinValue, DATA_CHANGED);
                        }
                    }
                    break;
                    case "UiUnit":
                    {
                        if (obj != null)
                        {
                            bindings.Update_UiUnit(obj.UiUnit, DATA_CHANGED);
                        }
                    }
                    break;
                    case "AudioVideoState":
                    {
                        if (obj != null)
                        {
                            bindings.Update_AudioVideoState(obj.AudioVideoState, DATA_CHANGED);
                        }
                    }
                    break;
                    case "SliderStepSize":
                    {
                        if (obj != null)
                        {
                            bindings.Update_SliderStepSize(obj.SliderStepSize, DATA_CHANGED);
                        }
                    }
                    break;
                    case "SliderMaximum":
                    {
                        if (obj != null)
                        {
                            bindings.Update_SliderMaximum(obj.SliderMaximum, DATA_CHANGED);
                        }
                    }
                    break;
                    case "SliderPosition":
                    {
                        if (obj != null)
                        {
                            bindings.Update_SliderPosition(obj.SliderPosition, DATA_CHANGED);
                        }
                    }
                    break;
                    case "SliderMinimum":
                    {
                        if (obj != null)
                        {
                            bindings.Update_SliderMinimum(obj.SliderMinimum, DATA_CHANGED);
                        }
                    }
                    break;
                    case "SliderDefaultPosition":
                    {
                        if (obj != null)
                        {
                            bindings.Update_SliderDefaultPosition(obj.SliderDefaultPosition, DATA_CHANGED);
                        }
                    }
                    break;
                            }

                        }
                        
                        // Drains the Format binding queued by any of the three header inputs
                        // above.
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                    
                }

                /// <summary>
                /// Unlike the AudioVideoState version, this compares nothing. It unsubscribes from
                /// the current dataRoot and, for a non-null obj, subscribes and stores obj as
                /// dataRoot. Passing the current root gives -= then +=, which leaves a single
                /// handler; passing null leaves dataRoot set but unsubscribed.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Camera.SaturationSettingViewModel obj)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj73_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        if (bindings.dataRoot != null)
                        {
                            bindings.dataRoot.PropertyChanged -= PropertyChanged_;
                        }

                        if (obj != null)
                        {
                            bindings.dataRoot = obj;
                            obj.PropertyChanged += this.PropertyChanged_;
                        }
                    }
                }

                /// <summary>
                /// Forwards only IsModifyingSettingsAllowed, also for a null or empty name.
                /// CompleteUpdate then runs anything already queued.
                /// </summary>
                public void PropertyChanged_AudioVideoState(global::System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj73_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.IAudioVideoState obj = sender as global::Obvoto.Studio.ViewModels.IAudioVideoState;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (obj != null)
                            {
                                bindings.Update_AudioVideoState_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, DATA_CHANGED);
                            }

                        }
                        else if (propName == "IsModifyingSettingsAllowed")
                        {
                            if (obj != null)
                            {
                                bindings.Update_AudioVideoState_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, DATA_CHANGED);
                            }
                        }
                        
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                    
                }

                /// <summary>
                /// Same swap-once logic as for the saturation state: nothing changes for the cached
                /// instance, and null only unsubscribes.
                /// </summary>
                public void UpdateChildListeners_AudioVideoState(global::Obvoto.Studio.ViewModels.IAudioVideoState obj)
                {
                    if (obj != cache_AudioVideoState)
                    {
                        if (cache_AudioVideoState != null)
                        {
                            cache_AudioVideoState.PropertyChanged -= this.PropertyChanged_AudioVideoState;
                            cache_AudioVideoState = null;
                        }
                        if (obj != null)
                        {
                            cache_AudioVideoState = obj;
                            obj.PropertyChanged += this.PropertyChanged_AudioVideoState;
                        }
                    }
                }
                
                /// <summary>
                /// Registers the slider Value callback that feeds SliderPosition through
                /// UpdateTwoWay_74_Value. It becomes a no-op once the binding object is gone.
                /// </summary>
                public void RegisterTwoWayListener_74(global::Microsoft.UI.Xaml.Controls.Slider sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase.ValueProperty, (sender, prop) =>
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj73_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_74_Value();
                        }
                    });
                    
                }
            }
            /// <summary>
            /// Phase-mask signature shared by the queued Format and tooltip converter bindings.
            /// </summary>
            private delegate void InvokeFunctionDelegate(global::System.Int32 phase);
        }

        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        private partial class CameraSettingsTemplates_obj77_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// Root for the contrast template: a ContrastSettingViewModel, set and read the same
            /// way as the saturation root.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Camera.ContrastSettingViewModel dataRoot;
            private global::System.Boolean initialized = false;
            private const global::System.Int32 NOT_PHASED = (1 << 31);
            private const global::System.Int32 DATA_CHANGED = (1 << 30);
            /// <summary>
            /// Guards the one-time removal of the DeviceSetting's DataContextChanged handler, as in
            /// the saturation bindings.
            /// </summary>
            private global::System.Boolean removedDataContextHandler = false;
            /// <summary>
            /// The DeviceSetting for the contrast template is held weakly, so every write to it
            /// must check Target first.
            /// </summary>
            private global::System.WeakReference obj77;

/// <summary>
/// The contrast slider, which receives the range and step values and is the source of the two-way
/// Value listener.
/// </summary>
private global::Microsoft.UI.Xaml.Controls.Slider obj78;
/// <summary>
/// Receives the contrast slider's default position.
/// </summary>
private global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior obj79;

            /// <summary>
            /// Tracks the PropertyChanged subscriptions for this template's view model.
            /// </summary>
            private global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj77_Bindings.CameraSettingsTemplates_obj77_BindingsTracking bindingsTracking;

            /// <summary>
            /// Function bindings queued by name and drained once per pass.
            /// </summary>
            private global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();

            /// <summary>
            /// CameraSettingsTemplates_obj77_Bindings
            /// </summary>
            public CameraSettingsTemplates_obj77_Bindings()
            {
                // The tracker holds this object only weakly, so its subscriptions don't keep the
                // bindings alive.
                bindingsTracking = new global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj77_Bindings.CameraSettingsTemplates_obj77_BindingsTracking(this);
            }

            
            /// <summary>
            /// Connect two-way listeners to the x:Bind target object.
            /// </summary>
            public void Connect(global::System.Int32 connectionId, global::System.Object target)
            {
                // Ids 77, 78 and 79 map to the DeviceSetting, the Slider and the behavior; other
                // ids are ignored.
                switch( connectionId )
                {
                case 77:
                    this.obj77 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target));
                    break;
                case 78:
                    this.obj78 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Slider>(target);
                    
                    // Attaches the slider's two-way Value listener as soon as the slider is
                    // connected.
                    bindingsTracking.RegisterTwoWayListener_78(this.obj78);
                    break;
                case 79:
                    this.obj79 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior>(target);
                    break;
                default:
                    break;
                }
            }

            /// <summary>
            /// Set component connector
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(global::System.Int32 connectionId, global::System.Object target)
            {
                // No child connectors for this template; it returns null for every id.
                return null;
            }
            

            /// <summary>
            /// Handle changes to DataContext
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                // A null DataContext releases listeners in SetDataRoot but skips the update.
                if (this.SetDataRoot(args.NewValue))
                {
                    this.Update();
                }
            }

            /// <summary>
            /// ProcessBindings
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                // Forwards the container event's item, index and phase and returns the requested
                // next phase.
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            public void ResetTemplate()
            {
                // Reset only releases listeners through Recycle, leaving connected elements in
                // place for reuse.
                this.Recycle();
            }
        }
    }
}
