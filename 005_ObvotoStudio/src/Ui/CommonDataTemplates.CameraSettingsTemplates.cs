/*
 * Binds two camera setting templates to their view models, one for an ISO setting and one for a
 * shutter speed setting. Each pushes values into a DeviceSetting header, a Slider and a
 * SliderDefaultValueBehavior. Values enter through Update_, which runs for a full refresh, for a
 * list container phase, or from the tracking class's PropertyChanged_ handler after one property
 * changes; a phase bit mask decides which setters run in each case. Formatted header text, track
 * brushes and thumb tooltip converters are not set directly but queued by name in
 * PendingFunctionBindings, and CompleteUpdate runs them at the end of each pass. Each tracking
 * class refers to its bindings object only through a weak reference, subscribes to the view
 * model's PropertyChanged, and carries slider moves back into SliderPosition.
 */
#pragma warning disable 1591

namespace Obvoto.Studio.Ui
{
    /// <summary>
    /// CameraSettingsTemplates.
    /// </summary>
    public sealed partial class CameraSettingsTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class CameraSettingsTemplates_obj37_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// Signature of a queued binding action: CompleteUpdate calls each stored delegate with
            /// the phase value of the pass that is finishing.
            /// </summary>
            private delegate void InvokeFunctionDelegate(int phase);

            /// <summary>
            /// PlugIn Xaml file for Obvoto.Studio.ViewModels.Settings.Camera.ISOSettingViewModel
            /// </summary>
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.ISOSettingViewModel obj, int phase)
            {
                
                // Moves the PropertyChanged subscription to obj before any value is read, so later
                // changes on this view model come back through the tracking handler; with a null
                // obj the old subscription is only dropped.
                bindingsTracking.UpdateChildListeners_(obj);
                

                // With no view model, the value setters are skipped and the slider keeps its last
                // values, but the icon and the queue calls after this block still run.
                if (obj != null)
                {
                    
                    
                    // The mask -1073741823 is bit 31, bit 30 and bit 0 together (-2147483648 +
                    // 1073741824 + 1). This block therefore runs on a full update (bit 31), on a
                    // property-change refresh (bit 30) and on container phase 0 (1 << 0 = 1), but
                    // not on phase 1 (value 2).
                    if ((phase & (global::System.Int32)(-1073741823)) != 0)
                    {
                        // These three calls only queue the same Format entry.
                        // PendingFunctionBindings is keyed by name, so the header text is built
                        // once per pass, not three times.
                        Update_SliderValue(obj.SliderValue, phase);
                        Update_MinValue(obj.MinValue, phase);
                        Update_UiUnit(obj.UiUnit, phase);
                    }

                    // The mask -2147483647 is bit 31 plus bit 0, without bit 30. Commands are
                    // bound on a full update or on phase 0 but never on a property-change refresh,
                    // and the tracking handler has no case for them.
                    if ((phase & (global::System.Int32)(-2147483647)) != 0)
                    {
                        Update_StepValueCommand(obj.StepValueCommand, phase);
                        Update_ApplyTypedValueCommand(obj.ApplyTypedValueCommand, phase);
                    }
                    
                    
                    if ((phase & (global::System.Int32)(-1073741823)) != 0)
                    {
                        // The quality stops queue the track brush only when the list is non-null;
                        // the step size is written to the slider directly.
                        Update_QualityTrackStops(obj.QualityTrackStops, phase);
                        Update_SliderStepSize(obj.SliderStepSize, phase);
                    }

                    if ((phase & (global::System.Int32)(-2147483647)) != 0)
                    {
                        // Passes the whole view model so the thumb tooltip converter is built for
                        // this instance. It is gated like the commands, so it is not rebuilt on
                        // property changes.
                        Update_Cast_Root_To_ISOSettingViewModel(obj, phase);
                    }

                    if ((phase & (global::System.Int32)(-1073741823)) != 0)
                    {
                        // Maximum and Minimum are applied before Value. This way a new position
                        // outside the previous range is not clamped to it when it is assigned.
                        Update_SliderMaximum(obj.SliderMaximum, phase);
                        Update_SliderMinimum(obj.SliderMinimum, phase);
                        Update_SliderPosition(obj.SliderPosition, phase);
                        // The default position goes to the behavior, not to the slider, after the
                        // range and position have been set.
                        Update_SliderDefaultPosition(obj.SliderDefaultPosition, phase);
                    }
                }
                // The header icon is a fixed glyph string. It is written even when obj is null, as
                // long as the phase bits allow it.
                Update_Obvoto_Icons_ObvotoIcons_Iso_Outlined_L("\uEC83", phase);
                // These queue the computed bindings again without any null check. Keys already
                // queued above are simply overwritten, so each action still runs once.
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
                Update_Obvoto_Studio_Ui_Converters_IsoQualityTrackBrush_M_Create_2102728731(phase);
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_2636948287(phase);
                // Drains the queue last, after all direct setters of this pass have run, passing
                // the same phase on to each action.
                CompleteUpdate(phase);
            }

            /// <summary>
            /// Update_Obvoto_Icons_ObvotoIcons_Iso_Outlined_L
            /// </summary>
            private void Update_Obvoto_Icons_ObvotoIcons_Iso_Outlined_L(global::System.String obj, int phase)
            {
                // This mask lacks bit 30, so the icon is written on a full update or on phase 0
                // only.
                if ((phase & (global::System.Int32)(-2147483647)) != 0)
                {
                    // The header element is reached through Target. If it is gone or is not a
                    // DeviceSetting, the cast yields null and nothing is written.
                    if ((obj37.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderIcon((obj37.Target as global::Obvoto.Studio.Ui.DeviceSetting), obj, null);
                    }
                }
            }
            /// <summary>
            /// Update_SliderValue
            /// </summary>
            private void Update_SliderValue(global::System.Double obj, int phase)
            {
                
                // The value argument is not used. A change only queues the shared Format entry
                // again.
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
            }
            /// <summary>
            /// Update_MinValue
            /// </summary>
            private void Update_MinValue(global::System.Double obj, int phase)
            {
                
                // Same as for SliderValue: only the shared Format entry is re-queued.
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
            }
            /// <summary>
            /// Update_UiUnit
            /// </summary>
            private void Update_UiUnit(global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT obj, int phase)
            {
                
                // A unit change also re-queues the Format entry, under the same key.
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
            }

            /// <summary>
            /// Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442
            /// </summary>
            private void Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(int phase)
            {
                // Queued under the mask that includes bit 30, so property-change refreshes do
                // rebuild the header text.
                if ((phase & (global::System.Int32)(-1073741823)) != 0)
                {
                    // Assigning through the indexer replaces any entry under the same key. This is
                    // what collapses repeated requests within one pass.
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442"] = Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442;
                }
            }
            /// <summary>
            /// Update_StepValueCommand
            /// </summary>
            private void Update_StepValueCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand<int> obj, int phase)
            {
                // The integer step command goes to the header of the DeviceSetting. Like the icon,
                // it is skipped on property-change refreshes.
                if ((phase & (global::System.Int32)(-2147483647)) != 0)
                {
                    if ((obj37.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueStepCommand((obj37.Target as global::Obvoto.Studio.Ui.DeviceSetting), obj, null);
                    }
                }
            }
            /// <summary>
            /// Update_ApplyTypedValueCommand
            /// </summary>
            private void Update_ApplyTypedValueCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand<string> obj, int phase)
            {
                // The string command for typed values goes to the header's submit command. It has
                // the same gating and the same weak-target check as the step command.
                if ((phase & (global::System.Int32)(-2147483647)) != 0)
                {
                    if ((obj37.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueSubmitCommand((obj37.Target as global::Obvoto.Studio.Ui.DeviceSetting), obj, null);
                    }
                }
            }
            /// <summary>
            /// Update_QualityTrackStops
            /// </summary>
            private void Update_QualityTrackStops(global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.ViewModels.Settings.Camera.IsoQualityStop> obj, int phase)
            {
                // A null stop list leaves the current track brush in place instead of queueing a
                // rebuild.
                if(obj != null)
                {
                    Update_Obvoto_Studio_Ui_Converters_IsoQualityTrackBrush_M_Create_2102728731(phase);
                }
            }
            /// <summary>
            /// Update_Obvoto_Studio_Ui_Converters_IsoQualityTrackBrush_M_Create_2102728731
            /// </summary>
            private void Update_Obvoto_Studio_Ui_Converters_IsoQualityTrackBrush_M_Create_2102728731(int phase)
            {
                // The brush is queued under the mask with bit 30, so replacing QualityTrackStops
                // on the view model rebuilds it.
                if ((phase & (global::System.Int32)(-1073741823)) != 0)
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_IsoQualityTrackBrush_M_Create_2102728731"] = Invoke_Obvoto_Studio_Ui_Converters_IsoQualityTrackBrush_M_Create_2102728731;
                }
            }
            /// <summary>
            /// Update_SliderStepSize
            /// </summary>
            private void Update_SliderStepSize(global::System.Double obj, int phase)
            {
                // Written straight to the slider's StepFrequency, with no queueing.
                if ((phase & (global::System.Int32)(-1073741823)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_StepFrequency((obj38), obj);
                }
            }
            /// <summary>
            /// Update_Cast_Root_To_ISOSettingViewModel
            /// </summary>
            private void Update_Cast_Root_To_ISOSettingViewModel(global::Obvoto.Studio.ViewModels.Settings.Camera.ISOSettingViewModel obj, int phase)
            {
                
                // Without a root, no tooltip converter is queued from here.
                if(obj != null)
                {
                    Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_2636948287(phase);
                }
            }
            /// <summary>
            /// Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_2636948287
            /// </summary>
            private void Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_2636948287(int phase)
            {
                // This mask lacks bit 30, so the converter is queued only on a full update or on
                // phase 0 and is kept while properties change.
                if ((phase & (global::System.Int32)(-2147483647)) != 0)
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_2636948287"] = Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_2636948287;
                }
            }
            
            /// <summary>
            /// Update_SliderMaximum
            /// </summary>
            private void Update_SliderMaximum(global::System.Double obj, int phase)
            {
                // Writes RangeBase.Maximum on the slider held in obj38.
                if ((phase & (global::System.Int32)(-1073741823)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Maximum((obj38), obj);
                }
            }
            /// <summary>
            /// Update_SliderPosition
            /// </summary>
            private void Update_SliderPosition(global::System.Double obj, int phase)
            {
                // When this actually changes the slider's Value, the callback from
                // RegisterTwoWayListener_38 fires and writes the value back to SliderPosition
                // through UpdateTwoWay_38_Value.
                if ((phase & (global::System.Int32)(-1073741823)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Value((obj38), obj);
                }
            }
            /// <summary>
            /// Update_SliderMinimum
            /// </summary>
            private void Update_SliderMinimum(global::System.Double obj, int phase)
            {
                // Writes RangeBase.Minimum on the same slider.
                if ((phase & (global::System.Int32)(-1073741823)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Minimum((obj38), obj);
                }
            }
            /// <summary>
            /// Update_SliderDefaultPosition
            /// </summary>
            private void Update_SliderDefaultPosition(global::System.Double obj, int phase)
            {
                // obj39 receives the default position through the behavior's DefaultValue setter.
                if ((phase & (global::System.Int32)(-1073741823)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Behaviors_SliderDefaultValueBehavior_DefaultValue((obj39), obj);
                }
            }

            /// <summary>
            /// Carries a slider move back into the view model. This is the reverse direction of
            /// Update_SliderPosition.
            /// </summary>
            private void UpdateTwoWay_38_Value()
            {
                // No write-back while initialized is false, that is, before an update has
                // completed or after StopTracking, nor when there is no data root.
                if (initialized && dataRoot != null)
                {
                    // Writing SliderPosition can raise PropertyChanged, which re-enters
                    // PropertyChanged_ and sets Value again. A registered property callback fires
                    // only when Value changes, so an equal value ends that round trip.
                    dataRoot.SliderPosition = (obj38).Value;
                }
            }

            /// <summary>
            /// Owns the view model subscription and the slider callback for the ISO bindings. It
            /// reaches the bindings object only weakly, so the view model's event list does not by
            /// itself keep that object alive.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            class CameraSettingsTemplates_obj37_BindingsTracking
            {
                /// <summary>
                /// Set to null once the bindings object is found collected; from then on the
                /// tracker returns null for every lookup.
                /// </summary>
                System.WeakReference<CameraSettingsTemplates_obj37_Bindings> weakRefToBindingObj;

                public CameraSettingsTemplates_obj37_BindingsTracking(CameraSettingsTemplates_obj37_Bindings obj)
                {
                    weakRefToBindingObj = new System.WeakReference<CameraSettingsTemplates_obj37_Bindings>(obj);
                }

                /// <summary>
                /// Returns the live bindings object, or null when it is gone or already marked
                /// gone.
                /// </summary>
                public CameraSettingsTemplates_obj37_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates_obj37_Bindings obj = null;
                    if(weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out obj);
                        if(obj == null)
                        {
                            // The reference is cleared before ReleaseAllListeners. The nested
                            // TryGetBindingObject call inside UpdateChildListeners_ then returns
                            // null at once instead of recursing.
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return obj;
                }

                /// <summary>
                /// Unsubscribes through UpdateChildListeners_(null); dataRoot itself is left as it
                /// is.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                }

                /// <summary>
                /// Handles PropertyChanged from the view model and does nothing once the bindings
                /// object has been collected.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj37_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        global::System.String propName = e.PropertyName;
                        // sender is cast back to the view model. A sender of another type yields
                        // null, and every branch below then skips its update.
                        global::Obvoto.Studio.ViewModels.Settings.Camera.ISOSettingViewModel obj = sender as global::Obvoto.Studio.ViewModels.Settings.Camera.ISOSettingViewModel;

                        // A null or empty property name means that all properties may have
                        // changed, so every binding refreshable on DATA_CHANGED is refreshed at
                        // once.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (obj != null)
                            {
                
                                // Only members whose setters pass the bit-30 mask are listed; the
                                // commands, icon and tooltip converter are left as they are.
                                bindings.Update_SliderValue(obj.SliderValue, DATA_CHANGED);
                                bindings.Update_MinValue(obj.MinValue, DATA_CHANGED);
                                bindings.Update_UiUnit(obj.UiUnit, DATA_CHANGED);
                
                
                
                
                                bindings.Update_QualityTrackStops(obj.QualityTrackStops, DATA_CHANGED);
                                bindings.Update_SliderStepSize(obj.SliderStepSize, DATA_CHANGED);
                



                
                
                                // The range bounds come before the position here too, matching the
                                // order in Update_.
                                bindings.Update_SliderMaximum(obj.SliderMaximum, DATA_CHANGED);
                                bindings.Update_SliderMinimum(obj.SliderMinimum, DATA_CHANGED);
                                bindings.Update_SliderPosition(obj.SliderPosition, DATA_CHANGED);
                                bindings.Update_SliderDefaultPosition(obj.SliderDefaultPosition, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // Names with no case, such as StepValueCommand, skip the switch and
                            // only reach CompleteUpdate.
                            switch (propName)
                            {
                                case "SliderValue":
                                    if (obj != null)
                                    {
                        
                                        bindings.Update_SliderValue(obj.SliderValue, DATA_CHANGED);
                                    }
                                    break;
                                case "MinValue":
                                    if (obj != null)
                                    {
                        
                                        bindings.Update_MinValue(obj.MinValue, DATA_CHANGED);
                                    }
                                    break;
                                case "UiUnit":
                                    if (obj != null)
                                    {
                        
                                        bindings.Update_UiUnit(obj.UiUnit, DATA_CHANGED);
                                    }
                                    break;
                                case "QualityTrackStops":
                                    if (obj != null)
                                    {
                        
                                        bindings.Update_QualityTrackStops(obj.QualityTrackStops, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderStepSize":
                                    if (obj != null)
                                    {
                        
                                        bindings.Update_SliderStepSize(obj.SliderStepSize, DATA_CHANGED);
                                    }
                                    break;
                                // Each bound is refreshed on its own here. How it is ordered
                                // against SliderPosition follows the order in which the view model
                                // raises the notifications.
                                case "SliderMaximum":
                                    if (obj != null)
                                    {
                        
                                        bindings.Update_SliderMaximum(obj.SliderMaximum, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderPosition":
                                    if (obj != null)
                                    {
                        
                                        bindings.Update_SliderPosition(obj.SliderPosition, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderMinimum":
                                    if (obj != null)
                                    {
                        
                                        bindings.Update_SliderMinimum(obj.SliderMinimum, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderDefaultPosition":
                                    if (obj != null)
                                    {
                        
                                        bindings.Update_SliderDefaultPosition(obj.SliderDefaultPosition, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                        // Runs whatever the cases queued. For example, a SliderValue change queues
                        // the header Format entry.
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }

                /// <summary>
                /// Moves the subscription from the current dataRoot to obj. Unsubscribing first
                /// keeps repeated updates with the same view model from adding a second handler,
                /// and dataRoot changes only when obj is non-null.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Camera.ISOSettingViewModel obj)
                {
                    CameraSettingsTemplates_obj37_Bindings bindings = TryGetBindingObject();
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


                /// <summary>
                /// Listens on the slider's RangeBase.ValueProperty. The callback captures this
                /// tracker, not the bindings object, and forwards only while the bindings object is
                /// still reachable.
                /// </summary>
                public void RegisterTwoWayListener_38(global::Microsoft.UI.Xaml.Controls.Slider sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase.ValueProperty, (sender, prop) =>
                    {
                        CameraSettingsTemplates_obj37_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_38_Value();
                        }
                    });
                }
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        private partial class CameraSettingsTemplates_obj41_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICameraSettingsTemplates_Bindings
        {
            //
            // Data roots
            //
            private global::Obvoto.Studio.ViewModels.Settings.Camera.ShutterSpeedSettingViewModel dataRoot;
            /// <summary>
            /// Set by phase 0 of ProcessBindings and by Update, cleared by StopTracking. Initialize
            /// checks it, so a second call does no work.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// NOT_PHASED (bit 31) marks a full update and DATA_CHANGED (bit 30) a refresh from
            /// PropertyChanged_. Container phases arrive as 1 &lt;&lt; phase, so phase 0 is bit 0.
            /// </summary>
            const int NOT_PHASED = (1 << 31);
            const int DATA_CHANGED = (1 << 30);
            /// <summary>
            /// Ensures the DataContextChanged handler is removed on the first phase-0 pass only.
            /// </summary>
            private bool removedDataContextHandler = false;
            /// <summary>
            /// The DeviceSetting is held weakly, so each write to it checks Target first; the
            /// slider and the behavior below are held directly.
            /// </summary>
            private global::System.WeakReference obj41;
            private global::Microsoft.UI.Xaml.Controls.Slider obj42;
            private global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior obj43;
            private CameraSettingsTemplates_obj41_BindingsTracking bindingsTracking;
            /// <summary>
            /// Computed bindings queued by name during a pass and drained by CompleteUpdate, with
            /// at most one entry per name.
            /// </summary>
            private global::System.Collections.Generic.Dictionary<string, CameraSettingsTemplates.CameraSettingsTemplates_obj41_Bindings.InvokeFunctionDelegate> PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, CameraSettingsTemplates.CameraSettingsTemplates_obj41_Bindings.InvokeFunctionDelegate>();
            public CameraSettingsTemplates_obj41_Bindings()
            {
                // The tracker is created here because Connect registers the slider listener on it.
                bindingsTracking = new CameraSettingsTemplates_obj41_BindingsTracking(this);
            }

            public void Connect(int connectionId, object target)
            {
                // Ids 41 to 43 map to the header control, the slider and its default-value
                // behavior; any other id is ignored.
                switch(connectionId)
                {
                    default: break;
                    case 41:
                    this.obj41 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target));
                    break;
                    case 42:
                    this.obj42 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Slider>(target);
                    // The slider is hooked for two-way Value updates as soon as it is connected.
                    bindingsTracking.RegisterTwoWayListener_42(this.obj42);
                    break;
                    case 43:
                    this.obj43 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior>(target);
                    break;
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // This template has no nested connectors, so null is always returned.
                return null;
            }

            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                // A null DataContext keeps the previous root and skips the update.
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }

            /// <summary>
            /// Adapter for list containers: it forwards item and phase and returns nextPhase, which
            /// ProcessBindings always leaves at -1, so no further phase is requested.
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }
            
            /// <summary>
            /// Resetting only drops the view model subscription, through Recycle.
            /// </summary>
            public void ResetTemplate()
            {
                Recycle();
            }
    
            /// <summary>
            /// Phase 0 binds the item; itemIndex is not used.
            /// </summary>
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if (phase == 0)
                {
                    nextPhase = -1;
                    SetDataRoot(item);

                    // From here on the container supplies the data, so the DataContextChanged
                    // handler is taken off, once.
                    if (!this.removedDataContextHandler)
                    {
                        this.removedDataContextHandler = true;
                        var target = obj41.Target as global::Obvoto.Studio.Ui.DeviceSetting;
                        if (target != null)
                        {
                            target.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    // initialized is set before the Update_ call below, not after it.
                    this.initialized = true;
                }
                // Phase 0 gives the mask value 1 and phase 1 gives 2. Only 1 meets the masks in
                // Update_, so a phase-1 pass just refreshes the listener and drains the queue.
                Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.ShutterSpeedSettingViewModel>(item), 1 << (int)phase);
            }
            public void Recycle()
            {
                // Drops the PropertyChanged subscription; dataRoot and the element fields are
                // kept.
                bindingsTracking.ReleaseAllListeners();
            }

            /// <summary>
            /// Initialize
            /// </summary>
            public void Initialize()
            {
                // Runs the first full update only; once initialized is true, calling this again
                // does nothing.
                if (initialized == false)
                {
                    Update();
                }
            }
            
            /// <summary>
            /// Update
            /// </summary>
            public void Update()
            {
                // NOT_PHASED passes every mask in Update_, so all bindings are written.
                // initialized becomes true only after the pass.
                Update_(dataRoot, NOT_PHASED);
                this.initialized = true;
            }
            /// <summary>
            /// StopTracking
            /// </summary>
            public void StopTracking()
            {
                // Stops listening and clears initialized, which also makes Initialize run a full
                // update again.
                bindingsTracking.ReleaseAllListeners();
                this.initialized = false;
            }
            public void DisconnectUnloadedObject(int connectionId)
            {
                // Always throws, since this template has no elements that are loaded later.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            public bool SetDataRoot(object newDataRoot)
            {
                // Listeners are released even when the new root is null, leaving the old root in
                // dataRoot without a subscription.
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    // Any non-null object is cast to the shutter speed view model here, and the
                    // method returns true after the cast.
                    dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.ShutterSpeedSettingViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }
            
            /// <summary>
            /// Each TryGet_ helper reads one member from dataRoot and returns false while dataRoot
            /// is null, so queued actions stop before writing anything.
            /// </summary>
            private bool TryGet_SliderValue(out global::System.Double val)
            {
                global::Obvoto.Studio.ViewModels.Settings.Camera.ShutterSpeedSettingViewModel obj;
                if(TryGet_(out obj) && obj != null)
                {
                    val = obj.SliderValue;
                    return true;
                }
                val = default;
                return false;
            }
            private bool TryGet_(out global::Obvoto.Studio.ViewModels.Settings.Camera.ShutterSpeedSettingViewModel val)
            {
                // Never fails; checking dataRoot for null is left to the callers.
                val = dataRoot;
                return true;
            }
            private bool TryGet_MinValue(out global::System.Double val)
            {
                global::Obvoto.Studio.ViewModels.Settings.Camera.ShutterSpeedSettingViewModel obj;
                if(TryGet_(out obj) && obj != null)
                {
                    val = obj.MinValue;
                    return true;
                }
                val = default;
                return false;
            }
            private bool TryGet_UiUnit(out global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT val)
            {
                global::Obvoto.Studio.ViewModels.Settings.Camera.ShutterSpeedSettingViewModel obj;
                if(TryGet_(out obj) && obj != null)
                {
                    val = obj.UiUnit;
                    return true;
                }
                val = default;
                return false;
            }
            /// <summary>
            /// Yields the root itself for the tooltip converter, and fails only when dataRoot is
            /// null.
            /// </summary>
            private bool TryGet_Cast_Root_To_ShutterSpeedSettingViewModel(out global::Obvoto.Studio.ViewModels.Settings.Camera.ShutterSpeedSettingViewModel val)
            {
                global::Obvoto.Studio.ViewModels.Settings.Camera.ShutterSpeedSettingViewModel obj;
                if(TryGet_(out obj) && obj != null)
                {
                    val = obj;
                    return true;
                }
                val = default;
                return false;
            }


            /// <summary>
            /// Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(int phase)
            {
                System.Double arg0 = default;
                // The arguments are fetched in turn, and the method returns at the first failure,
                // so a missing root leaves the header text unchanged.
                if(!TryGet_SliderValue(out arg0)) return;
                System.Double arg1 = default;
                if(!TryGet_MinValue(out arg1)) return;
                Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT arg2 = default;
                if(!TryGet_UiUnit(out arg2)) return;
                // SliderValue, MinValue and UiUnit are all reread from the current root at this
                // point. A change to any one of them reformats the text from all three.
                global::System.String value = global::Obvoto.Studio.Ui.Converters.SliderDisplayFormat.Format(arg0, arg1, arg2);
                // The phase is checked again because this action runs both on full passes and on
                // DATA_CHANGED passes.
                if ((phase & (global::System.Int32)(-1073741823)) != 0)
                {
                    if ((obj41.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValue((obj41.Target as global::Obvoto.Studio.Ui.DeviceSetting), value, null);
                    }
                }
            }

            /// <summary>
            /// Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_4274432240
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_4274432240(int phase)
            {
                global::Obvoto.Studio.ViewModels.Settings.Camera.ShutterSpeedSettingViewModel arg0 = default;
                if(!TryGet_Cast_Root_To_ShutterSpeedSettingViewModel(out arg0)) return;
                // A converter built for this view model instance, used for the slider's thumb
                // tooltip.
                global::Microsoft.UI.Xaml.Data.IValueConverter value = global::Obvoto.Studio.Ui.Converters.SliderDisplayFormat.ThumbToolTipConverterFor(arg0);
                // Not applied on property-change refreshes; the converter from the last full or
                // phase-0 pass stays in use.
                if ((phase & (global::System.Int32)(-2147483647)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_ThumbToolTipValueConverter((obj42), value, null);
                }
            }
            private void CompleteUpdate(int phase)
            {
                // A fresh dictionary is swapped in before invoking. An action that queues again
                // then lands in the new dictionary and does not alter the one being enumerated,
                // and such entries wait for the next CompleteUpdate.
                var clone = PendingFunctionBindings;
                PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, CameraSettingsTemplates.CameraSettingsTemplates_obj41_Bindings.InvokeFunctionDelegate>();
                foreach(var item in clone.Values)
                {
                    item(phase);
                }
            }

            /// <summary>
            /// Follows the same flow and masks as the ISO Update_, without quality stops or a track
            /// brush. The slider is obj42 and the behavior obj43.
            /// </summary>
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.ShutterSpeedSettingViewModel obj, int phase)
            {
                
                // The subscription moves to obj before any value is read, as in the ISO template.
                bindingsTracking.UpdateChildListeners_(obj);
                

                if (obj != null)
                {
                    
                    
                    if ((phase & (global::System.Int32)(-1073741823)) != 0)
                    {
                        Update_SliderValue(obj.SliderValue, phase);
                        Update_MinValue(obj.MinValue, phase);
                        Update_UiUnit(obj.UiUnit, phase);
                    }

                    // Commands are bound on a full update or phase 0 only, since this mask lacks
                    // DATA_CHANGED.
                    if ((phase & (global::System.Int32)(-2147483647)) != 0)
                    {
                        Update_StepValueCommand(obj.StepValueCommand, phase);
                        Update_ApplyTypedValueCommand(obj.ApplyTypedValueCommand, phase);
                    }
                    
                    
                    if ((phase & (global::System.Int32)(-1073741823)) != 0)
                    {
                        Update_SliderStepSize(obj.SliderStepSize, phase);
                    }

                    if ((phase & (global::System.Int32)(-2147483647)) != 0)
                    {
                        Update_Cast_Root_To_ShutterSpeedSettingViewModel(obj, phase);
                    }

                    // The range is written before the position here as well, for the reason given
                    // in the ISO template.
                    if ((phase & (global::System.Int32)(-1073741823)) != 0)
                    {
                        Update_SliderMaximum(obj.SliderMaximum, phase);
                        Update_SliderMinimum(obj.SliderMinimum, phase);
                        Update_SliderPosition(obj.SliderPosition, phase);
                        Update_SliderDefaultPosition(obj.SliderDefaultPosition, phase);
                    }
                }
                // A fixed glyph string for the header icon, written even when obj is null.
                Update_Obvoto_Icons_ObvotoIcons_Shutter_Outlined_L("\uEF91", phase);
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
                // Queued unconditionally; an entry already added by the Cast_Root step is just
                // overwritten.
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_4274432240(phase);
                // Runs the Format and tooltip actions once each, after all direct setters.
                CompleteUpdate(phase);
            }

            /// <summary>
            /// Update_Obvoto_Icons_ObvotoIcons_Shutter_Outlined_L
            /// </summary>
            private void Update_Obvoto_Icons_ObvotoIcons_Shutter_Outlined_L(global::System.String obj, int phase)
            {
                // This mask lacks DATA_CHANGED, so the icon is written on a full update or phase 0
                // only.
                if ((phase & (global::System.Int32)(-2147483647)) != 0)
                {
                    if ((obj41.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderIcon((obj41.Target as global::Obvoto.Studio.Ui.DeviceSetting), obj, null);
                    }
                }
            }
            /// <summary>
            /// Update_SliderValue
            /// </summary>
            private void Update_SliderValue(global::System.Double obj, int phase)
            {
                
                // The argument is ignored: the queued Format action rereads SliderValue, MinValue
                // and UiUnit from dataRoot when it runs.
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
            /// Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442
            /// </summary>
            private void Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(int phase)
            {
                if ((phase & (global::System.Int32)(-1073741823)) != 0)
                {
                    // The same key for all three triggers means one Format call per pass.
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442"] = Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442;
                }
            }
            /// <summary>
            /// Update_StepValueCommand
            /// </summary>
            private void Update_StepValueCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand<int> obj, int phase)
            {
                if ((phase & (global::System.Int32)(-2147483647)) != 0)
                {
                    if ((obj41.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                    {
                        // Only written when the weak DeviceSetting target is still present and of
                        // that type.
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueStepCommand((obj41.Target as global::Obvoto.Studio.Ui.DeviceSetting), obj, null);
                    }
                }
            }
            /// <summary>
            /// Update_ApplyTypedValueCommand
            /// </summary>
            private void Update_ApplyTypedValueCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand<string> obj, int phase)
            {
                if ((phase & (global::System.Int32)(-2147483647)) != 0)
                {
                    if ((obj41.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                    {
                        // The typed-value command reaches the header under the same gating and
                        // target check as the step command.
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueSubmitCommand((obj41.Target as global::Obvoto.Studio.Ui.DeviceSetting), obj, null);
                    }
                }
            }
            /// <summary>
            /// Update_SliderStepSize
            /// </summary>
            private void Update_SliderStepSize(global::System.Double obj, int phase)
            {
                if ((phase & (global::System.Int32)(-1073741823)) != 0)
                {
                    // Written directly to StepFrequency of obj42 on any pass that meets the bit-30
                    // mask.
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_StepFrequency((obj42), obj);
                }
            }
            /// <summary>
            /// Update_Cast_Root_To_ShutterSpeedSettingViewModel
            /// </summary>
            private void Update_Cast_Root_To_ShutterSpeedSettingViewModel(global::Obvoto.Studio.ViewModels.Settings.Camera.ShutterSpeedSettingViewModel obj, int phase)
            {
                
                // Without a root, no converter is queued from this step.
                if(obj != null)
                {
                    Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_4274432240(phase);
                }
            }
            /// <summary>
            /// Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_4274432240
            /// </summary>
            private void Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_4274432240(int phase)
            {
                if ((phase & (global::System.Int32)(-2147483647)) != 0)
                {
                    // Queued under the mask without DATA_CHANGED, so a property change does not
                    // replace the converter.
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_4274432240"] = Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_4274432240;
                }
            }
            
            /// <summary>
            /// Update_SliderMaximum
            /// </summary>
            private void Update_SliderMaximum(global::System.Double obj, int phase)
            {
                if ((phase & (global::System.Int32)(-1073741823)) != 0)
                {
                    // Maximum is set on obj42 before Minimum and Value in Update_.
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Maximum((obj42), obj);
                }
            }
            /// <summary>
            /// Update_SliderPosition
            /// </summary>
            private void Update_SliderPosition(global::System.Double obj, int phase)
            {
                if ((phase & (global::System.Int32)(-1073741823)) != 0)
                {
                    // Value changes on obj42 trigger the listener registered in Connect through
                    // RegisterTwoWayListener_42.
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Value((obj42), obj);
                }
            }
            /// <summary>
            /// Update_SliderMinimum
            /// </summary>
            private void Update_SliderMinimum(global::System.Double obj, int phase)
            {
                if ((phase & (global::System.Int32)(-1073741823)) != 0)
                {
                    // Minimum is applied between Maximum and Value during a full pass.
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Minimum((obj42), obj);
                }
            }
            /// <summary>
            /// Update_SliderDefaultPosition
            /// </summary>
            private void Update_SliderDefaultPosition(global::System.Double obj, int phase)
            {
                if ((phase & (global::System.Int32)(-1073741823)) != 0)
                {
                    // obj43 gets the default position, after the slider's range and value.
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Behaviors_SliderDefaultValueBehavior_DefaultValue((obj43), obj);
                }
            }
        }
    }
}

#pragma warning restore 1591
