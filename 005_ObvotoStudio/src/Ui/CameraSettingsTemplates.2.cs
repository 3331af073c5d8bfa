/*
 * Binds two camera-setting templates to their view models. One template pushes shutter-speed
 * values into a slider and writes slider moves back to SliderPosition. The other feeds a
 * dynamic-range panel of info bars, buttons and a combo box, and writes the combo box selection
 * back to the view model. Connect must hand over the named elements before any update runs,
 * because every setter targets those fields. Updates carry a phase bitmask; values computed
 * through Converter methods are queued by name and run together in CompleteUpdate. Each bindings
 * object owns a tracker that holds it only weakly and relays the view model's PropertyChanged
 * events into the Update_ methods.
 */
namespace Obvoto.Studio.Ui
{
    public sealed partial class CameraSettingsTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class CameraSettingsTemplates_obj41_Bindings: global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Obvoto.Studio.Ui.CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {
            private delegate void InvokeFunctionDelegate(int phase);
            
            /// <summary>
            /// Writes the slider's current Value back into the view model. The initialized flag
            /// blocks writes while the template is still being set up or after StopTracking, and a
            /// null root is skipped so a recycled container cannot throw here.
            /// </summary>
            private void UpdateTwoWay_42_Value() 
            {
                if (initialized && (this.dataRoot != null) )
                {
                    // RangeBase.Value is already a double, so this cast only states the target
                    // type; the assignment goes through the view model's setter and may raise
                    // PropertyChanged in turn.
                    this.dataRoot.SliderPosition = (double)obj42.Value;
                }
            }
            /// <summary>
            /// Sits between the view model, the slider and the bindings object. It keeps only a
            /// weak link to the bindings, so the event handlers registered on those sources do not
            /// keep the bindings object alive.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private class CameraSettingsTemplates_obj41_BindingsTracking
            {
                /// <summary>
                /// Becomes null for good once the bindings object is found to be collected; after
                /// that every lookup returns null at once.
                /// </summary>
                private global::System.WeakReference<CameraSettingsTemplates_obj41_Bindings> weakRefToBindingObj;
                
                public CameraSettingsTemplates_obj41_BindingsTracking(CameraSettingsTemplates_obj41_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates_obj41_Bindings>(obj);
                }

                /// <summary>
                /// Returns the live bindings object, or null. The first time it finds the target
                /// collected, it forgets the weak reference and unhooks listeners so later events
                /// stop reaching this tracker.
                /// </summary>
                public CameraSettingsTemplates_obj41_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates_obj41_Bindings bindingObject = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            // Clearing the field before ReleaseAllListeners matters: that call
                            // re-enters this method through UpdateChildListeners_, and the nested
                            // call then sees a null field and returns null instead of recursing.
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }
                /// <summary>
                /// Passing null to UpdateChildListeners_ detaches the handler from the current root
                /// without attaching a new one.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                }
                /// <summary>
                /// Relays view model notifications into the bindings. An empty or null property
                /// name is the INotifyPropertyChanged signal that everything changed, so all eight
                /// slider-related values are refreshed. A specific name refreshes only that value.
                /// Each refresh carries DATA_CHANGED, so setters that react only to the initial or
                /// full pass are left alone.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj41_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        // If the sender is not a ShutterSpeedSettingViewModel, dataSource is null
                        // and no value is refreshed, but CompleteUpdate still runs below.
                        global::Obvoto.Studio.ViewModels.Settings.Camera.ShutterSpeedSettingViewModel dataSource = sender as global::Obvoto.Studio.ViewModels.Settings.Camera.ShutterSpeedSettingViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (dataSource != null)
                            {
                                bindings.Update_SliderValue(dataSource.SliderValue, DATA_CHANGED);
                                bindings.Update_MinValue(dataSource.MinValue, DATA_CHANGED);
                                bindings.Update_UiUnit(dataSource.UiUnit, DATA_CHANGED);
                                bindings.Update_SliderStepSize(dataSource.SliderStepSize, DATA_CHANGED);
                                bindings.Update_SliderMaximum(dataSource.SliderMaximum, DATA_CHANGED);
                                bindings.Update_SliderMinimum(dataSource.SliderMinimum, DATA_CHANGED);
                                bindings.Update_SliderPosition(dataSource.SliderPosition, DATA_CHANGED);
                                bindings.Update_SliderDefaultPosition(dataSource.SliderDefaultPosition, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // Names this template does not bind match no case and change nothing,
                            // apart from the CompleteUpdate call that follows.
                            switch (propName)
                            {
                                case "SliderValue":
                                    if (dataSource != null)
                                    {
                                        bindings.Update_SliderValue(dataSource.SliderValue, DATA_CHANGED);
                                    }
                                    break;
                                case "MinValue":
                                    if (dataSource != null)
                                    {
                                        bindings.Update_MinValue(dataSource.MinValue, DATA_CHANGED);
                                    }
                                    break;
                                case "UiUnit":
                                    if (dataSource != null)
                                    {
                                        bindings.Update_UiUnit(dataSource.UiUnit, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderStepSize":
                                    if (dataSource != null)
                                    {
                                        bindings.Update_SliderStepSize(dataSource.SliderStepSize, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderMaximum":
                                    if (dataSource != null)
                                    {
                                        bindings.Update_SliderMaximum(dataSource.SliderMaximum, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderPosition":
                                    if (dataSource != null)
                                    {
                                        bindings.Update_SliderPosition(dataSource.SliderPosition, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderMinimum":
                                    if (dataSource != null)
                                    {
                                        bindings.Update_SliderMinimum(dataSource.SliderMinimum, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderDefaultPosition":
                                    if (dataSource != null)
                                    {
                                        bindings.Update_SliderDefaultPosition(dataSource.SliderDefaultPosition, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                        // Runs after either branch so the change pass is finished off with the
                        // same DATA_CHANGED flag.
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// Moves the PropertyChanged subscription from the old root to obj. The old
                /// subscription is removed first, so the handler is never attached twice to the
                /// same view model. With obj null the handler is only removed and dataRoot keeps
                /// its previous value. If the bindings object is gone, nothing is touched.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Camera.ShutterSpeedSettingViewModel obj)
                {
                    CameraSettingsTemplates_obj41_Bindings bindings = TryGetBindingObject();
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
                /// Watches the slider's ValueProperty. The callback resolves the bindings through
                /// the weak reference on every change, so it captures only this tracker, and it
                /// does nothing once the bindings object has been collected.
                /// </summary>
                public void RegisterTwoWayListener_42(global::Microsoft.UI.Xaml.Controls.Slider sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase.ValueProperty, (sender, prop)=>
                    {
                        CameraSettingsTemplates_obj41_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_42_Value();
                        }
                    });
                }
            };
        };
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        private partial class CameraSettingsTemplates_obj45_Bindings: global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Obvoto.Studio.Ui.CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// The view model currently shown. It is set by SetDataRoot; Update_ reads it, and the
            /// two-way write-back uses it.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Camera.DynamicRangeSettingViewModel dataRoot;
            /// <summary>
            /// False until the first phase-0 pass or Update call, and false again after
            /// StopTracking. UpdateTwoWay_51_SelectedIndex writes back only while this is true, and
            /// Initialize checks it to decide whether a full update is still needed.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// Bit 31 marks a full pass outside list-container phasing. Every update condition
            /// tests for it, so it reaches all setters.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            /// <summary>
            /// Bit 30 marks a pass caused by a property change. Command and member-path setters
            /// leave this bit out of their masks and are therefore skipped on such passes.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);
            /// <summary>
            /// Ensures the DataContextChanged handler is removed from the root panel at most once.
            /// </summary>
            private bool removedDataContextHandler = false;

            /// <summary>
            /// Signature of a queued function binding; the int is the phase mask of the pass that
            /// runs it.
            /// </summary>
            private delegate void InvokeFunctionDelegate(int phase);
            

            /// <summary>
            /// Held weakly because the panel is used only to unhook DataContextChanged, and this
            /// object should not keep it alive.
            /// </summary>
            private System.WeakReference obj45;
            /// <summary>
            /// Elements named by connection ids 46 to 51. Each is assigned in Connect and used as
            /// the target of one or more setters below.
            /// </summary>
            private global::Obvoto.Studio.Ui.DeviceSetting obj46;
            private global::Microsoft.UI.Xaml.Controls.InfoBar obj47;
            private global::Microsoft.UI.Xaml.Controls.InfoBar obj48;
            private global::Microsoft.UI.Xaml.Controls.HyperlinkButton obj49;
            private global::Microsoft.UI.Xaml.Controls.Button obj50;
            private global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx obj51;
            private CameraSettingsTemplates_obj45_BindingsTracking bindingsTracking;
            /// <summary>
            /// Function bindings waiting for CompleteUpdate, keyed by function name. A binding
            /// queued several times in one pass runs only once; for example, a full pass queues
            /// GetHdrPausedMessage from Update_CurrentFramerate, Update_HdrMaxFramerate and again
            /// from Update_, yet it is called a single time.
            /// </summary>
            private System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> PendingFunctionBindings = new System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();

            public CameraSettingsTemplates_obj45_Bindings()
            {
                bindingsTracking = new CameraSettingsTemplates_obj45_BindingsTracking(this);
            }

            /// <summary>
            /// Receives each named element by its connection id. Ids outside 45 to 51 are ignored.
            /// A target of the wrong type makes the direct casts throw InvalidCastException.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch (connectionId)
                {
                    case 45:
                        this.obj45 = new global::System.WeakReference((global::Microsoft.UI.Xaml.Controls.StackPanel)target);
                        break;
                    case 46:
                        // DeviceSetting is cast with the WinRT As helper, while the built-in
                        // controls below use plain C# casts.
                        this.obj46 = global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target);
                        break;
                    case 47:
                        this.obj47 = (global::Microsoft.UI.Xaml.Controls.InfoBar)target;
                        break;
                    case 48:
                        this.obj48 = (global::Microsoft.UI.Xaml.Controls.InfoBar)target;
                        break;
                    case 49:
                        this.obj49 = (global::Microsoft.UI.Xaml.Controls.HyperlinkButton)target;
                        break;
                    case 50:
                        this.obj50 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                        break;
                    case 51:
                        this.obj51 = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx)target;
                        // The combo box is handed to the tracker as soon as it arrives, so a
                        // user's selection can reach the view model once initialized is set.
                        bindingsTracking.RegisterTwoWayListener_51(obj51);
                        break;
                    default:
                        break;
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }

            /// <summary>
            /// Runs when the root panel's DataContext changes. A non-null new context becomes the
            /// root and gets a full NOT_PHASED update. A null context only releases the listeners
            /// and leaves the old root and the shown values in place.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    this.Update();
                }
            }

            /// <summary>
            /// Only the phased ProcessBindings overloads are supported; calling this one always
            /// throws NotSupportedException.
            /// </summary>
            public bool ProcessBinding(uint phase)
            {
                throw new global::System.NotSupportedException();
            }
            
            /// <summary>
            /// Adapts a list container's ContainerContentChanging event to the overload below. It
            /// returns -1, meaning no later phase is requested.
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)(args.Phase), out nextPhase);
                return nextPhase;
            }

            public void ResetTemplate()
            {
                Recycle();
            }
            
            /// <summary>
            /// Phase 0 takes the list item as the new root and removes the DataContextChanged
            /// handler once, so from then on the item, not the DataContext, drives the bindings. It
            /// then runs Update_ with the phase turned into one bit. Example: phase 0 gives mask 1,
            /// which matches every setter. Phase 1 gives mask 2, which matches none, so only the
            /// listeners are moved and an empty queue is flushed.
            /// </summary>
            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if (phase == 0)
                {
                    nextPhase = -1;
                    
                    
                    SetDataRoot(item);
                    
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        // The panel may already be collected; then there is nothing to unhook, but
                        // the flag stays set.
                        var element = obj45.Target as global::Microsoft.UI.Xaml.Controls.StackPanel;
                        if (element != null)
                        {
                            element.DataContextChanged -= this.DataContextChangedHandler;
                        }
                    }
                    initialized = true;

                }
                // A direct cast, unlike SetDataRoot's As call, so an item of another type throws
                // InvalidCastException here.
                Update_((global::Obvoto.Studio.ViewModels.Settings.Camera.DynamicRangeSettingViewModel) item, 1 << (int)phase);
            }

            /// <summary>
            /// Unhooks property listeners when the container is reused. dataRoot and the values
            /// already set on the controls are left as they are.
            /// </summary>
            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }

            /// <summary>
            /// Runs a full update only if no phase-0 pass or Update call has happened yet.
            /// </summary>
            public void Initialize()
            {
                if (!this.initialized)
                {
                    Update();
                }
            }

            // IDataTemplateComponent
            public void Update()
            {
                // A NOT_PHASED pass sets every bound property, including the commands and the
                // member path.
                this.Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }

            /// <summary>
            /// Unhooks the view model and clears initialized, so combo box changes stop writing
            /// back and a later Initialize runs a full update again.
            /// </summary>
            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                this.initialized = false;
            }

             /// <summary>
             /// This template has no elements that load on demand, so any call always throws
             /// ArgumentException.
             /// </summary>
             public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            /// <summary>
            /// Listeners are always released first, even when newDataRoot is null. A null value
            /// returns false and keeps the old root. A non-null value becomes the root; its
            /// listener is attached later, when Update_ calls UpdateChildListeners_.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.DynamicRangeSettingViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Fails only when the root is null. The caller then skips the converter, so the info
            /// bar keeps its last message.
            /// </summary>
            private bool TryGet_FramerateNote(out global::Obvoto.Studio.ViewModels.HdrFramerateNote val)
            {
                global::Obvoto.Studio.ViewModels.Settings.Camera.DynamicRangeSettingViewModel data;
                if (TryGet_(out data))
                {
                    if (data != null)
                    {
                        val = data.FramerateNote;
                        return true;
                    }
                }
                val = null;
                return false;
            }
            /// <summary>
            /// Always succeeds, but val may be null; the TryGet_ methods built on it check for that
            /// themselves.
            /// </summary>
            private bool TryGet_(out global::Obvoto.Studio.ViewModels.Settings.Camera.DynamicRangeSettingViewModel val)
            {
                val = this.dataRoot;
                return true;
            }
            private bool TryGet_CurrentFramerate(out global::Obvoto.BaseClasses.Core.Helper.Fraction? val)
            {
                global::Obvoto.Studio.ViewModels.Settings.Camera.DynamicRangeSettingViewModel data;
                if (TryGet_(out data))
                {
                    if (data != null)
                    {
                        val = data.CurrentFramerate;
                        return true;
                    }
                }
                // For a nullable Fraction, default is null.
                val = default;
                return false;
            }
            private bool TryGet_HdrMaxFramerate(out global::Obvoto.BaseClasses.Core.Helper.Fraction? val)
            {
                global::Obvoto.Studio.ViewModels.Settings.Camera.DynamicRangeSettingViewModel data;
                if (TryGet_(out data))
                {
                    if (data != null)
                    {
                        val = data.HdrMaxFramerate;
                        return true;
                    }
                }
                val = default;
                return false;
            }
            /// <summary>
            /// Runs from CompleteUpdate. It reads the note, lets the converter build the text and
            /// sets it as the Message of the first info bar, obj47. With no root it returns before
            /// calling the converter.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_Converter_M_GetHdrFramerateNoteMessage_193610123(int phase)
            {
				global::Obvoto.Studio.ViewModels.HdrFramerateNote __val0;
				if (!TryGet_FramerateNote(out __val0)) return;
                var __result0 = global::Obvoto.Studio.Ui.Converters.Converter.GetHdrFramerateNoteMessage(__val0);
                
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_Message(obj47, __result0, null);
                }
            }
            /// <summary>
            /// Needs both framerates; if either read fails, the converter is not called and the
            /// second info bar's Message stays unchanged. Nulls inside the nullable values are
            /// passed on to the converter as they are.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_Converter_M_GetHdrPausedMessage_2473771383(int phase)
            {
				global::Obvoto.BaseClasses.Core.Helper.Fraction? __val0;
				if (!TryGet_CurrentFramerate(out __val0)) return;
				global::Obvoto.BaseClasses.Core.Helper.Fraction? __val1;
				if (!TryGet_HdrMaxFramerate(out __val1)) return;
                var __result0 = global::Obvoto.Studio.Ui.Converters.Converter.GetHdrPausedMessage(__val0, __val1);
                
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_Message(obj48, __result0, null);
                }
            }
            /// <summary>
            /// Uses the converter's text as the content of the hyperlink button obj49.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_Converter_M_GetUseHdrFramerateText_2970153539(int phase)
            {
				global::Obvoto.BaseClasses.Core.Helper.Fraction? __val0;
				if (!TryGet_HdrMaxFramerate(out __val0)) return;
                var __result0 = global::Obvoto.Studio.Ui.Converters.Converter.GetUseHdrFramerateText(__val0);
                
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj49, __result0, null);
                }
            }
            /// <summary>
            /// The queue is replaced before the loop, so a function binding queued while another
            /// one runs lands in the new dictionary. It waits for the next CompleteUpdate instead
            /// of changing the collection being enumerated.
            /// </summary>
            private void CompleteUpdate(int phase)
            {
                System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> functions = PendingFunctionBindings;
                PendingFunctionBindings = new System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
                foreach (var func in functions.Values)
                {
                    func(phase);
                }
            }
            /// <summary>
            /// Core pass. It moves the property listener to obj, then sends each bound value whose
            /// mask matches the phase to its setter, queues the converter-based bindings and
            /// flushes them. Blocks that leave out DATA_CHANGED (the commands) run only on the
            /// initial or full pass.
            /// </summary>
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.DynamicRangeSettingViewModel obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_(obj);
				
				// With a null root, no direct value is set, but the listener move and the
				// function-binding queue below still run.
				if (obj != null)
                {
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
						
                        // ViewModels.Settings.Camera.DynamicRangeSettingViewModel.IsEnabled
                        Update_IsEnabled(obj.IsEnabled, phase);
                    }
                    if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                    {
						
                        // ViewModels.Settings.Camera.DynamicRangeSettingViewModel.DismissNoteCommand
                        Update_DismissNoteCommand(obj.DismissNoteCommand, phase);
                    }
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
						
                        // ViewModels.Settings.Camera.DynamicRangeSettingViewModel.HasFramerateNote
                        Update_HasFramerateNote(obj.HasFramerateNote, phase);
                        // ViewModels.Settings.Camera.DynamicRangeSettingViewModel.FramerateNote
                        Update_FramerateNote(obj.FramerateNote, phase);
                        // ViewModels.Settings.Camera.DynamicRangeSettingViewModel.IsHdrPaused
                        Update_IsHdrPaused(obj.IsHdrPaused, phase);
                        // ViewModels.Settings.Camera.DynamicRangeSettingViewModel.CurrentFramerate
                        Update_CurrentFramerate(obj.CurrentFramerate, phase);
                        // ViewModels.Settings.Camera.DynamicRangeSettingViewModel.HdrMaxFramerate
                        Update_HdrMaxFramerate(obj.HdrMaxFramerate, phase);
                    }
                    if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                    {
						
                        // ViewModels.Settings.Camera.DynamicRangeSettingViewModel.UseHdrFramerateCommand
                        Update_UseHdrFramerateCommand(obj.UseHdrFramerateCommand, phase);
                    }
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
						
                        // ViewModels.Settings.Camera.DynamicRangeSettingViewModel.CanUseHdrFramerate
                        Update_CanUseHdrFramerate(obj.CanUseHdrFramerate, phase);
                    }
                    if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                    {
						
                        // ViewModels.Settings.Camera.DynamicRangeSettingViewModel.UndoCommand
                        Update_UndoCommand(obj.UndoCommand, phase);
                    }
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
						
                        // ViewModels.Settings.Camera.DynamicRangeSettingViewModel.CanUndo
                        Update_CanUndo(obj.CanUndo, phase);
                        // ViewModels.Settings.Camera.DynamicRangeSettingViewModel.Options
                        Update_Options(obj.Options, phase);
                        // ViewModels.Settings.Camera.DynamicRangeSettingViewModel.SelectedOptionIndex
                        Update_SelectedOptionIndex(obj.SelectedOptionIndex, phase);
                    }
                }
				// Queued unconditionally. With a null root, each Invoke method later returns early
				// because its TryGet call fails.
				Update_Obvoto_Studio_Ui_Converters_Converter_M_GetHdrFramerateNoteMessage_193610123(phase);
                Update_Obvoto_Studio_Ui_Converters_Converter_M_GetHdrPausedMessage_2473771383(phase);
                Update_Obvoto_Studio_Ui_Converters_Converter_M_GetUseHdrFramerateText_2970153539(phase);
                // IsEnabledMemberPath is read from a static member, so it is sent even without a
                // root. Its setter ignores DATA_CHANGED passes.
                Update_Obvoto_Studio_ViewModels_Settings_Camera_CameraEnumOption_IsEnabledMemberPath(global::Obvoto.Studio.ViewModels.Settings.Camera.CameraEnumOption.IsEnabledMemberPath, phase);
                CompleteUpdate(phase);
            }
            /// <summary>
            /// Enables or disables the DeviceSetting wrapper, obj46, as a whole.
            /// </summary>
            private void Update_IsEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(obj46, obj);
                }
            }
            /// <summary>
            /// Sets the command run by the framerate-note info bar's close button. It is applied
            /// only on the initial or full pass.
            /// </summary>
            private void Update_DismissNoteCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_CloseButtonCommand(obj47, obj, null);
                }
            }
            /// <summary>
            /// HasFramerateNote drives both the visibility and the IsOpen state of the
            /// framerate-note info bar, obj47.
            /// </summary>
            private void Update_HasFramerateNote(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // true gives Visible and false gives Collapsed, so a hidden info bar takes no
                    // space in the layout.
                    Update_HasFramerateNote_Cast_HasFramerateNote_To_Visibility(obj ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed, phase);
                }
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_IsOpen(obj47, obj);
                }
            }
            /// <summary>
            /// Queues the message update only for a non-null note. A null note queues nothing here,
            /// but Update_ queues the same binding anyway.
            /// </summary>
            private void Update_FramerateNote(global::Obvoto.Studio.ViewModels.HdrFramerateNote obj, int phase)
            {
                if (obj != null)
                {
                    Update_Obvoto_Studio_Ui_Converters_Converter_M_GetHdrFramerateNoteMessage_193610123(phase);
                }
            }
            /// <summary>
            /// The same key overwrites any earlier entry, so repeated triggers within one pass
            /// collapse into one call.
            /// </summary>
            private void Update_Obvoto_Studio_Ui_Converters_Converter_M_GetHdrFramerateNoteMessage_193610123(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_Converter_M_GetHdrFramerateNoteMessage_193610123"] = Invoke_Obvoto_Studio_Ui_Converters_Converter_M_GetHdrFramerateNoteMessage_193610123;
                }
            }
            private void Update_HasFramerateNote_Cast_HasFramerateNote_To_Visibility(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj47, obj);
                }
            }
            /// <summary>
            /// IsHdrPaused drives both the visibility and the IsOpen state of the paused info bar,
            /// obj48.
            /// </summary>
            private void Update_IsHdrPaused(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    Update_IsHdrPaused_Cast_IsHdrPaused_To_Visibility(obj ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed, phase);
                }
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_IsOpen(obj48, obj);
                }
            }
            /// <summary>
            /// A null framerate does not queue the paused message from here.
            /// </summary>
            private void Update_CurrentFramerate(global::Obvoto.BaseClasses.Core.Helper.Fraction? obj, int phase)
            {
                if (obj.HasValue)
                {
                    this.Update_Obvoto_Studio_Ui_Converters_Converter_M_GetHdrPausedMessage_2473771383(phase);
                }
            }
            /// <summary>
            /// The HDR maximum framerate feeds two function bindings: the paused message and the
            /// hyperlink text.
            /// </summary>
            private void Update_HdrMaxFramerate(global::Obvoto.BaseClasses.Core.Helper.Fraction? obj, int phase)
            {
                if (obj.HasValue)
                {
                    this.Update_Obvoto_Studio_Ui_Converters_Converter_M_GetHdrPausedMessage_2473771383(phase);
                    this.Update_Obvoto_Studio_Ui_Converters_Converter_M_GetUseHdrFramerateText_2970153539(phase);
                }
            }
            private void Update_Obvoto_Studio_Ui_Converters_Converter_M_GetHdrPausedMessage_2473771383(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_Converter_M_GetHdrPausedMessage_2473771383"] = Invoke_Obvoto_Studio_Ui_Converters_Converter_M_GetHdrPausedMessage_2473771383;
                }
            }
            private void Update_IsHdrPaused_Cast_IsHdrPaused_To_Visibility(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj48, obj);
                }
            }
            /// <summary>
            /// Sets the hyperlink's command. It is applied only on the initial or full pass.
            /// </summary>
            private void Update_UseHdrFramerateCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(obj49, obj, null);
                }
            }
            private void Update_Obvoto_Studio_Ui_Converters_Converter_M_GetUseHdrFramerateText_2970153539(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_Converter_M_GetUseHdrFramerateText_2970153539"] = Invoke_Obvoto_Studio_Ui_Converters_Converter_M_GetUseHdrFramerateText_2970153539;
                }
            }
            /// <summary>
            /// CanUseHdrFramerate shows or collapses the hyperlink button, obj49.
            /// </summary>
            private void Update_CanUseHdrFramerate(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    Update_CanUseHdrFramerate_Cast_CanUseHdrFramerate_To_Visibility(obj ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed, phase);
                }
            }
            private void Update_CanUseHdrFramerate_Cast_CanUseHdrFramerate_To_Visibility(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj49, obj);
                }
            }
            /// <summary>
            /// Attaches the async undo command to the button obj50. It is applied only on the
            /// initial or full pass.
            /// </summary>
            private void Update_UndoCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(obj50, obj, null);
                }
            }
            /// <summary>
            /// CanUndo shows or collapses the undo button rather than disabling it.
            /// </summary>
            private void Update_CanUndo(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    Update_CanUndo_Cast_CanUndo_To_Visibility(obj ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed, phase);
                }
            }
            private void Update_CanUndo_Cast_CanUndo_To_Visibility(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj50, obj);
                }
            }
            /// <summary>
            /// Tells the combo box which item member marks an option as enabled.
            /// </summary>
            private void Update_Obvoto_Studio_ViewModels_Settings_Camera_CameraEnumOption_IsEnabledMemberPath(string obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Controls_ComboBoxEx_ItemEnabledMemberPath(obj51, obj, null);
                }
            }
            /// <summary>
            /// Replaces the combo box's item list with the options list, both on the first pass and
            /// after each change notification.
            /// </summary>
            private void Update_Options(global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.ViewModels.Settings.Camera.CameraEnumOption> obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(obj51, obj, null);
                }
            }
            /// <summary>
            /// Sets the selection by index. A change notification that moves the selection also
            /// goes through the combo box's own SelectedIndex change.
            /// </summary>
            private void Update_SelectedOptionIndex(int obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedIndex(obj51, obj);
                }
            }

            /// <summary>
            /// Writes the combo box's SelectedIndex back to the view model. It is guarded by
            /// initialized and a non-null root, like the slider write-back.
            /// </summary>
            private void UpdateTwoWay_51_SelectedIndex() 
            {
                if (initialized && (this.dataRoot != null) )
                {
                    // SelectedIndex is already an int; -1 (no selection) is passed on unchanged.
                    this.dataRoot.SelectedOptionIndex = (int)obj51.SelectedIndex;
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private partial class CameraSettingsTemplates_obj45_BindingsTracking
            {
                /// <summary>
                /// Weak link back to the owning bindings object. It becomes null once that object
                /// is found collected.
                /// </summary>
                private global::System.WeakReference<CameraSettingsTemplates_obj45_Bindings> weakRefToBindingObj;
                
                public CameraSettingsTemplates_obj45_BindingsTracking(CameraSettingsTemplates_obj45_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates_obj45_Bindings>(obj);
                }

                /// <summary>
                /// Same lookup as the slider tracker: it returns the live bindings or null, and on
                /// first finding the target collected it forgets the link and releases the
                /// listeners.
                /// </summary>
                public CameraSettingsTemplates_obj45_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates_obj45_Bindings bindingObject = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }
                /// <summary>
                /// Detaches from the current view model by moving the listener to null.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                }
            }
        };
    }
}
