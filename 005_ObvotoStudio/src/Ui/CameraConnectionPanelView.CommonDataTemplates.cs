/*
 * Links three view model types to the controls of item templates in the CameraSettingsTemplates
 * resource dictionary. LEDBrightnessViewModel drives a DeviceSetting's IsSettingEnabled, a
 * Slider's range, step and value, and a default-value behavior. StatusLEDViewModel and
 * LowLightSettingViewModel drive a ComboBoxEx's ItemsSource and SelectedIndex. Each bindings class
 * holds the data root and element references and pushes values through XamlBindingSetters under a
 * phase bit mask. Each has a tracking class that subscribes to the view model's PropertyChanged
 * and to control property callbacks, reaching its bindings object only through a weak reference.
 * The expected order is Connect for each element, then ProcessBindings or Initialize/Update, then
 * Recycle or StopTracking to detach listeners.
 */
namespace Obvoto.Studio.Ui {
    /// <summary>
    ///  CameraSettingsTemplates
    /// </summary>
    public sealed partial class CameraSettingsTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector {
        /// <summary>
        /// CameraSettingsTemplates_obj17_Bindings
        /// </summary>
        private partial class CameraSettingsTemplates_obj17_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// Signature of the function bindings queued in PendingFunctionBindings; CompleteUpdate
            /// calls each one with the phase value of the update that flushes the queue.
            /// </summary>
            private delegate void InvokeFunctionDelegate(int phase);
            /// <summary>
            /// CameraSettingsTemplates_obj17_BindingsTracking
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private class CameraSettingsTemplates_obj17_BindingsTracking
            {
                /// <summary>
                /// Weak link back to the owning bindings object. The tracker is reachable from the
                /// view model's PropertyChanged event and from the slider callback, but through
                /// this link it does not keep the bindings object alive. Once the bindings object
                /// is collected, TryGetBindingObject returns null and every handler here becomes a
                /// no-op.
                /// </summary>
                private global::System.WeakReference<CameraSettingsTemplates_obj17_Bindings> weakRefToBindingObj;
                
                public CameraSettingsTemplates_obj17_BindingsTracking(CameraSettingsTemplates_obj17_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates_obj17_Bindings>(obj);
                }
                /// <summary>
                /// Returns the live bindings object, or null. The first time the target is found
                /// collected, the weak reference is cleared and ReleaseAllListeners runs. That call
                /// re-enters this method, sees the cleared reference and gets null at once, so the
                /// chain ends there instead of recursing.
                /// </summary>
                public CameraSettingsTemplates_obj17_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates_obj17_Bindings bindingObject = null;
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
                
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                }
                
                /// <summary>
                /// Runs when the view model raises PropertyChanged. A null or empty property name
                /// counts as "all properties changed" and pushes all six values. A known name
                /// pushes only that value. Any other name pushes nothing. Every push passes
                /// DATA_CHANGED, which clears the setters' masks, and CompleteUpdate then flushes
                /// any queued function bindings. If the bindings object is gone, the notification
                /// is ignored.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj17_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        // Values are read from the sender, not from dataRoot. A sender of another
                        // type leaves typedSender null, so nothing is pushed, although
                        // CompleteUpdate below still runs.
                        global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LEDBrightnessViewModel typedSender = sender as global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LEDBrightnessViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (typedSender != null)
                            {
                                bindings.Update_IsEnabled(typedSender.IsEnabled, DATA_CHANGED);
                                bindings.Update_StepSize(typedSender.StepSize, DATA_CHANGED);
                                bindings.Update_MaxValue(typedSender.MaxValue, DATA_CHANGED);
                                bindings.Update_SliderValue(typedSender.SliderValue, DATA_CHANGED);
                                bindings.Update_MinValue(typedSender.MinValue, DATA_CHANGED);
                                bindings.Update_DefaultValue(typedSender.DefaultValue, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                case "IsEnabled":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_IsEnabled(typedSender.IsEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "StepSize":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_StepSize(typedSender.StepSize, DATA_CHANGED);
                                    }
                                    break;
                                case "MaxValue":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_MaxValue(typedSender.MaxValue, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderValue":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_SliderValue(typedSender.SliderValue, DATA_CHANGED);
                                    }
                                    break;
                                case "MinValue":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_MinValue(typedSender.MinValue, DATA_CHANGED);
                                    }
                                    break;
                                case "DefaultValue":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_DefaultValue(typedSender.DefaultValue, DATA_CHANGED);
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                        // Under DATA_CHANGED alone, nothing in this handler queues the tooltip
                        // converter, because that queue step only accepts NOT_PHASED or bit 0.
                        // This call therefore only runs entries that were already pending.
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// Moves the PropertyChanged subscription from the current dataRoot to obj and
                /// records obj as the new dataRoot. Passing null only unsubscribes and leaves
                /// dataRoot as it was; ReleaseAllListeners relies on this to detach without losing
                /// the data root. Because the old subscription is removed before the new one is
                /// added, calling this twice with the same object leaves one handler, not two.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LEDBrightnessViewModel obj)
                {
                    CameraSettingsTemplates_obj17_Bindings bindings = TryGetBindingObject();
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
                /// Watches the slider's Value dependency property so user changes flow back to the
                /// view model's SliderValue. The callback looks up the bindings object through the
                /// weak reference each time, so changes made after that object is collected are
                /// dropped.
                /// </summary>
                public void RegisterTwoWayListener_18(global::Microsoft.UI.Xaml.Controls.Slider sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase.ValueProperty, (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) => {
                        CameraSettingsTemplates_obj17_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_18_Value();        
                        }
                    });
                }
            }
            /// <summary>
            /// Runs every function binding queued in PendingFunctionBindings. The dictionary is
            /// replaced with an empty one before the loop, so an entry queued while a function runs
            /// goes into the new dictionary for the next flush instead of altering the collection
            /// being enumerated. Each queued key runs at most once per flush.
            /// </summary>
            private void CompleteUpdate(int phase)
            {
                var functions = PendingFunctionBindings;
                PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
                foreach(var value in functions.Values)
                {
                    value(phase);
                }
            }
            /// <summary>
            /// Applies all bindings for obj under the given phase mask, after moving the
            /// PropertyChanged subscription to obj. With NOT_PHASED (1 &lt;&lt; 31) or bit 0
            /// (ProcessBindings phase 0), every setter runs and the tooltip converter is queued.
            /// With DATA_CHANGED (1 &lt;&lt; 30), the value setters run but the cast step is
            /// skipped. If obj is null, no value is set, but the converter step and CompleteUpdate
            /// still run.
            /// </summary>
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LEDBrightnessViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    // Example: ProcessBindings at phase 1 passes 1 << 1 = 2. That value shares no
                    // bit with NOT_PHASED | DATA_CHANGED | 1, so these setters are skipped for
                    // every phase after 0.
                    if ((phase & (NOT_PHASED | DATA_CHANGED | 0x00000001)) != 0)
                    {
                        Update_IsEnabled(obj.IsEnabled, phase);
                        Update_StepSize(obj.StepSize, phase);
                    }
                    if ((phase & (NOT_PHASED | 0x00000001)) != 0)
                    {
                        // The cast step exists only to queue the tooltip converter when the root
                        // is non-null. It is gated on NOT_PHASED or bit 0, not on DATA_CHANGED.
                        Update_Cast_Root_To_LEDBrightnessViewModel((global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LEDBrightnessViewModel)(obj), phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | 0x00000001)) != 0)
                    {
                        Update_MaxValue(obj.MaxValue, phase);
                        Update_SliderValue(obj.SliderValue, phase);
                        Update_MinValue(obj.MinValue, phase);
                        Update_DefaultValue(obj.DefaultValue, phase);
                    }
                }
                // Both this call and the cast step above write the same dictionary key. For a full
                // update the converter is therefore queued once, not twice, and CompleteUpdate
                // invokes it a single time.
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_3294791571(phase);
                CompleteUpdate(phase);
            }
            // IsEnabled
            private void Update_IsEnabled(bool obj, int phase)
            {
                // Every value setter in these classes uses the same mask. It accepts a full
                // update, a change notice, or container phase 0, and rejects any later container
                // phase.
                if ((phase & (NOT_PHASED | DATA_CHANGED | 0x00000001)) != 0)
                {
                    // obj17 holds the DeviceSetting only weakly. If that element has been
                    // collected, or the target is not a DeviceSetting, the enabled state is not
                    // applied and no error is raised.
                    if ((global::Microsoft.UI.Xaml.Controls.UserControl)(obj17.Target as global::Obvoto.Studio.Ui.DeviceSetting) != (global::Microsoft.UI.Xaml.Controls.UserControl)null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(obj17.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj); 
                    }
                }
                
            }
            // StepSize
            private void Update_StepSize(double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | 0x00000001)) != 0)
                {

                    // StepSize goes to the slider's StepFrequency without rounding or range
                    // checks.
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_StepFrequency(obj18, obj); 
                }
                
            }
            // Cast(Root as LEDBrightnessViewModel)
            private void Update_Cast_Root_To_LEDBrightnessViewModel(global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LEDBrightnessViewModel obj, int phase)
            {
                // The (object) cast makes this a plain reference check against null. Only a real
                // view model queues the tooltip converter from here.
                if((object)obj != null)
                {
                    Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_3294791571(phase);
                }
                
            }
            // ThumbToolTipConverterFor:3294791571
            private void Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_3294791571(int phase)
            {
                // Queues the converter function by name instead of calling it. Repeated requests
                // during one update overwrite the same entry, so they collapse into one call at
                // CompleteUpdate. A DATA_CHANGED-only phase does not queue it.
                if ((phase & (NOT_PHASED | 0x00000001)) != 0)
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_3294791571"] = Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_3294791571;
                }
                
            }
            // MaxValue
            private void Update_MaxValue(double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | 0x00000001)) != 0)
                {

                    // Maximum, Value and Minimum all target obj18, the slider, which
                    // UpdateTwoWay_18_Value also reads as a Slider.
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Maximum(obj18, obj); 
                }
                
            }
            // SliderValue
            private void Update_SliderValue(double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | 0x00000001)) != 0)
                {

                    // Setting Value on obj18 can raise the Value callback registered in
                    // RegisterTwoWayListener_18, which calls UpdateTwoWay_18_Value. That
                    // write-back only takes effect while initialized is true.
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Value(obj18, obj); 
                }
                
            }
            // MinValue
            private void Update_MinValue(double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | 0x00000001)) != 0)
                {

                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Minimum(obj18, obj); 
                }
                
            }
            // DefaultValue
            private void Update_DefaultValue(double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | 0x00000001)) != 0)
                {

                    // DefaultValue goes to obj19 through the SliderDefaultValueBehavior setter,
                    // not to the slider itself.
                    CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Behaviors_SliderDefaultValueBehavior_DefaultValue(obj19, obj); 
                }
                
            }
            // Value: {Binding SliderValue, Mode=TwoWay}
            private void UpdateTwoWay_18_Value()
            {
                // Copies the slider's current Value into the view model's SliderValue. It writes
                // only when the bindings are initialized and a data root is set, so control
                // changes raised before initialization are not pushed back.
                if (initialized && (object)dataRoot != null)
                {
                    dataRoot.SliderValue = (System.Double)((global::Microsoft.UI.Xaml.Controls.Slider)obj18).Value;
                }
            }
        }
        /// <summary>
        /// CameraSettingsTemplates_obj21_Bindings
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        private class CameraSettingsTemplates_obj21_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// Current view model. SetDataRoot and UpdateChildListeners_ assign it, the
            /// PropertyChanged subscription follows it, and the two-way write-back targets it.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.StatusLEDViewModel dataRoot;
            /// <summary>
            /// Becomes true after a full Update or after phase 0 of ProcessBindings, and
            /// StopTracking clears it. It gates both Initialize and the SelectedIndex write-back.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// NOT_PHASED is 1 &lt;&lt; 31 (int.MinValue) and marks a full, non-container update.
            /// DATA_CHANGED, 1 &lt;&lt; 30, marks a change notice. For container phases below 30, 1
            /// &lt;&lt; phase never sets either bit, so the masks can tell the three sources apart.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (int)(1 << 30);
            /// <summary>
            /// Makes sure the DataContextChanged handler is detached only once, on the first
            /// phase-0 call.
            /// </summary>
            private bool removedDataContextHandler = false;
            /// <summary>
            /// Weak reference to the DeviceSetting element. Each use re-reads Target and checks for
            /// null, so these bindings do not keep that element alive.
            /// </summary>
            private global::System.WeakReference obj21;
            /// <summary>
            /// Held strongly, because both the ItemsSource/SelectedIndex setters and the two-way
            /// write-back use it directly.
            /// </summary>
            private global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx obj22;
            private CameraSettingsTemplates_obj21_BindingsTracking bindingsTracking;
            /// <summary>
            /// The tracker is created with a weak reference back to this object; it handles all
            /// view model and control notifications.
            /// </summary>
            public CameraSettingsTemplates_obj21_Bindings()
            {
                this.bindingsTracking = new CameraSettingsTemplates_obj21_BindingsTracking(this);
            }
            /// <summary>
            /// Called once per element while the template content is built. Id 21 stores the
            /// DeviceSetting weakly. Id 22 stores the ComboBoxEx and registers the SelectedIndex
            /// write-back right away. Any other id is ignored.
            /// </summary>
            public void Connect(int connectionId, global::System.Object target)
            {
                switch(connectionId)
                {
                    case 21:
                        global::Obvoto.Studio.Ui.DeviceSetting element21 = global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target);
                        obj21 = new global::System.WeakReference(element21);
                        break;
                    case 22:
                        obj22 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx>(target);
                        this.bindingsTracking.RegisterTwoWayListener_22(obj22);
                        break;
                }
            }
            /// <summary>
            /// GetBindingConnector(int connectionId, object target)
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // These templates have no nested binding connectors, so the result is always null.
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }
            /// <summary>
            /// Handles data context changes on the DeviceSetting when it is not driven by
            /// ProcessBindings. A non-null new value becomes the data root and triggers a full
            /// Update. A null value still detaches listeners inside SetDataRoot, but skips Update
            /// and keeps the previous dataRoot.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if(SetDataRoot(args.NewValue))
                {
                    Update();
                }
                
            }
            // ProcessBinding(uint phase)
            public bool ProcessBinding(uint phase)
            {
                // Always throws NotSupportedException. Phased work goes through the
                // ProcessBindings overloads instead.
                throw new global::System.NotSupportedException();
            }
            // ProcessBindings(ContainerContentChangingEventArgs args)
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                // Converts the container event args to the item, index and int phase form, and
                // returns the next phase reported by the other overload.
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)(args.Phase), out nextPhase);
                return nextPhase;
            }
            public void ResetTemplate()
            {
                // Recycling only detaches listeners. dataRoot and initialized keep their values
                // until the next ProcessBindings or SetDataRoot call.
                this.Recycle();
            }
            /// <summary>
            /// Container path. At phase 0 it sets the data root, detaches DataContextChanged once,
            /// and marks the bindings initialized. It then applies values with mask 1 &lt;&lt;
            /// phase. Example: phase 0 gives 1, so every setter runs; phase 2 gives 4, so only the
            /// subscription is moved. nextPhase is always -1, meaning no further phase is
            /// requested.
            /// </summary>
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if(phase == (0))
                {
                    nextPhase = -1;
                    SetDataRoot(item);
                    // After this, new items arrive only through ProcessBindings. Later
                    // DataContextChanged events on the element no longer reset the data root.
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        global::Obvoto.Studio.Ui.DeviceSetting element21 = obj21.Target as global::Obvoto.Studio.Ui.DeviceSetting;
                        if((global::Microsoft.UI.Xaml.Controls.UserControl)element21 != (global::Microsoft.UI.Xaml.Controls.UserControl)null)
                        {
                            ((global::Microsoft.UI.Xaml.FrameworkElement)element21).DataContextChanged -= DataContextChangedHandler;    
                        }
                        
                    }
                    // initialized becomes true before Update_ below. So a SelectedIndex change
                    // raised while the values are applied can reach UpdateTwoWay_22_SelectedIndex
                    // and be written back. In Update(), by contrast, the flag is set only after
                    // the values are applied.
                    initialized = true;
                }
                // The item is converted to StatusLEDViewModel, and Update_ moves the
                // PropertyChanged subscription to it whatever the phase.
                Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.StatusLEDViewModel>(item), (1 << (int)(phase)));
            }
            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }
            /// <summary>
            /// Does nothing once initialized. A full Update only happens here after construction or
            /// after StopTracking.
            /// </summary>
            public void Initialize()
            {
                if(!initialized)
                {
                    Update();       
                }
            }
            
            public void Update()
            {
                // Full update from the stored dataRoot. If it is null, nothing is set and the
                // tracker only detaches.
                Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }
            
            /// <summary>
            /// Detaches the view model subscription and clears initialized. SelectedIndex
            /// write-backs stop until the next full update, and the next Initialize runs Update
            /// again.
            /// </summary>
            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                // No element in this template is deferred, so any connection id throws.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }
            
            /// <summary>
            /// Always detaches the old subscription first. A non-null value is stored as dataRoot
            /// without subscribing; the next Update_ adds the subscription. It returns true
            /// whenever a root is stored, even the same object. A null value returns false and
            /// leaves the old dataRoot in place.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.StatusLEDViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }
            /// <summary>
            /// This template has no function bindings, so unlike the brightness bindings there is
            /// no CompleteUpdate call.
            /// </summary>
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.StatusLEDViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | 0x00000001)) != 0)
                    {
                        Update_IsEnabled(obj.IsEnabled, phase);
                        // Options is applied before SelectedOptionIndex, so the index is set
                        // against the newly assigned list.
                        Update_Options(obj.Options, phase);
                        Update_SelectedOptionIndex(obj.SelectedOptionIndex, phase);
                    }
                }
            }
            // IsEnabled
            private void Update_IsEnabled(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | 0x00000001)) != 0)
                {
                    // If the weakly held DeviceSetting is gone, the enabled state is skipped
                    // without an error.
                    if ((global::Microsoft.UI.Xaml.Controls.UserControl)(obj21.Target as global::Obvoto.Studio.Ui.DeviceSetting) != (global::Microsoft.UI.Xaml.Controls.UserControl)null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(obj21.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj); 
                    }
                }
                
            }
            // Options
            private void Update_Options(global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.ViewModels.Settings.Camera.CameraEnumOption> obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | 0x00000001)) != 0)
                {

                    // Only the list reference is bound. Changes inside the IReadOnlyList are not
                    // observed here; only a PropertyChanged for Options re-applies it.
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(obj22, obj, null); 
                }
                
            }
            // SelectedOptionIndex
            private void Update_SelectedOptionIndex(int obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | 0x00000001)) != 0)
                {

                    // Setting SelectedIndex on obj22 can raise the callback from
                    // RegisterTwoWayListener_22, which then runs UpdateTwoWay_22_SelectedIndex.
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedIndex(obj22, obj); 
                }
                
            }
            // SelectedIndex: {Binding SelectedOptionIndex, Mode=TwoWay}
            private void UpdateTwoWay_22_SelectedIndex()
            {
                // Copies the combo box's SelectedIndex into SelectedOptionIndex, but only when the
                // bindings are initialized and a data root is set.
                if (initialized && (object)dataRoot != null)
                {
                    dataRoot.SelectedOptionIndex = (System.Int32)((global::Microsoft.UI.Xaml.Controls.Primitives.Selector)obj22).SelectedIndex;
                }
            }
            /// <summary>
            /// CameraSettingsTemplates_obj21_BindingsTracking
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private class CameraSettingsTemplates_obj21_BindingsTracking
            {
                /// <summary>
                /// Weak link to the owning bindings object, with the same collection behavior as
                /// the brightness tracker.
                /// </summary>
                private global::System.WeakReference<CameraSettingsTemplates_obj21_Bindings> weakRefToBindingObj;
                
                public CameraSettingsTemplates_obj21_BindingsTracking(CameraSettingsTemplates_obj21_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates_obj21_Bindings>(obj);
                }
                /// <summary>
                /// Returns null once the bindings object is collected, clearing the reference on
                /// first discovery so the nested release call ends immediately.
                /// </summary>
                public CameraSettingsTemplates_obj21_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates_obj21_Bindings bindingObject = null;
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
                
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                }
                
                /// <summary>
                /// Same property-name dispatch as the brightness handler, for IsEnabled, Options
                /// and SelectedOptionIndex. There is no function queue here, so nothing needs
                /// flushing afterwards.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj21_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        // A sender that is not a StatusLEDViewModel leaves typedSender null, and
                        // then no value is pushed.
                        global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.StatusLEDViewModel typedSender = sender as global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.StatusLEDViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (typedSender != null)
                            {
                                bindings.Update_IsEnabled(typedSender.IsEnabled, DATA_CHANGED);
                                bindings.Update_Options(typedSender.Options, DATA_CHANGED);
                                bindings.Update_SelectedOptionIndex(typedSender.SelectedOptionIndex, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                case "IsEnabled":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_IsEnabled(typedSender.IsEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "Options":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_Options(typedSender.Options, DATA_CHANGED);
                                    }
                                    break;
                                case "SelectedOptionIndex":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_SelectedOptionIndex(typedSender.SelectedOptionIndex, DATA_CHANGED);
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
                /// <summary>
                /// Moves the subscription from the old dataRoot to obj. Null only unsubscribes and
                /// leaves dataRoot unchanged.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.StatusLEDViewModel obj)
                {
                    CameraSettingsTemplates_obj21_Bindings bindings = TryGetBindingObject();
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
                /// Watches the combo box's SelectedIndex and forwards changes to
                /// UpdateTwoWay_22_SelectedIndex through the weak lookup.
                /// </summary>
                public void RegisterTwoWayListener_22(global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedIndexProperty, (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) => {
                        CameraSettingsTemplates_obj21_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_22_SelectedIndex();        
                        }
                    });
                }
            }
        }
        /// <summary>
        /// CameraSettingsTemplates_obj24_Bindings
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        private partial class CameraSettingsTemplates_obj24_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// Current low-light view model. It is the target of the SelectedIndex write-back, and
            /// the PropertyChanged subscription follows it.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LowLightSettingViewModel dataRoot;
            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (int)(1 << 30);
            private bool removedDataContextHandler = false;
            /// <summary>
            /// Weak reference to the DeviceSetting element, checked for null each time
            /// IsSettingEnabled is applied.
            /// </summary>
            private global::System.WeakReference obj24;
            private global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx obj25;
            private CameraSettingsTemplates_obj24_BindingsTracking bindingsTracking;
            public CameraSettingsTemplates_obj24_Bindings()
            {
                this.bindingsTracking = new CameraSettingsTemplates_obj24_BindingsTracking(this);
            }
            /// <summary>
            /// Id 24 stores the DeviceSetting weakly. Id 25 stores the ComboBoxEx and registers its
            /// SelectedIndex write-back. Other ids are ignored.
            /// </summary>
            public void Connect(int connectionId, global::System.Object target)
            {
                switch(connectionId)
                {
                    case 24:
                        global::Obvoto.Studio.Ui.DeviceSetting element24 = global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target);
                        obj24 = new global::System.WeakReference(element24);
                        break;
                    case 25:
                        obj25 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx>(target);
                        this.bindingsTracking.RegisterTwoWayListener_25(obj25);
                        break;
                }
            }
            /// <summary>
            /// GetBindingConnector(int connectionId, object target)
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }
            /// <summary>
            /// A null new data context detaches listeners but skips Update. A non-null one becomes
            /// the root and is applied in full.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if(SetDataRoot(args.NewValue))
                {
                    Update();
                }
                
            }
            // ProcessBinding(uint phase)
            public bool ProcessBinding(uint phase)
            {
                throw new global::System.NotSupportedException();
            }
            // ProcessBindings(ContainerContentChangingEventArgs args)
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)(args.Phase), out nextPhase);
                return nextPhase;
            }
            public void ResetTemplate()
            {
                this.Recycle();
            }
            /// <summary>
            /// Same phase flow as the status LED bindings. Phase 0 sets the root, detaches
            /// DataContextChanged once, and marks the bindings initialized before values are
            /// applied. Later phases only move the subscriptions.
            /// </summary>
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if(phase == (0))
                {
                    nextPhase = -1;
                    SetDataRoot(item);
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        global::Obvoto.Studio.Ui.DeviceSetting element24 = obj24.Target as global::Obvoto.Studio.Ui.DeviceSetting;
                        if((global::Microsoft.UI.Xaml.Controls.UserControl)element24 != (global::Microsoft.UI.Xaml.Controls.UserControl)null)
                        {
                            ((global::Microsoft.UI.Xaml.FrameworkElement)element24).DataContextChanged -= DataContextChangedHandler;    
                        }
                        
                    }
                    initialized = true;
                }
                // Mask 1 << phase: phase 0 gives 1, so every setter runs. Any later phase gives a
                // value outside the setter masks.
                Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LowLightSettingViewModel>(item), (1 << (int)(phase)));
            }
            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }
            public void Initialize()
            {
                if(!initialized)
                {
                    Update();       
                }
            }
            
            /// <summary>
            /// Uses NOT_PHASED, so all setters run against the stored dataRoot. initialized is set
            /// only afterwards.
            /// </summary>
            public void Update()
            {
                Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }
            
            /// <summary>
            /// Detaches both the view model and the options-collection subscriptions, and makes the
            /// next Initialize run a full Update.
            /// </summary>
            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }
            
            /// <summary>
            /// Detaches the old listeners, then stores a non-null root and returns true. Null
            /// returns false and keeps the old root.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LowLightSettingViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }
            /// <summary>
            /// Pushes the enabled state, the options list, and then the selected index, so the
            /// index is applied after the new ItemsSource.
            /// </summary>
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LowLightSettingViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | 0x00000001)) != 0)
                    {
                        Update_IsEnabled(obj.IsEnabled, phase);
                        Update_LowLightModeOptions(obj.LowLightModeOptions, phase);
                        Update_SelectedIndex(obj.SelectedIndex, phase);
                    }
                }
            }
            // IsEnabled
            private void Update_IsEnabled(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | 0x00000001)) != 0)
                {
                    if ((global::Microsoft.UI.Xaml.Controls.UserControl)(obj24.Target as global::Obvoto.Studio.Ui.DeviceSetting) != (global::Microsoft.UI.Xaml.Controls.UserControl)null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(obj24.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj); 
                    }
                }
                
            }
            // LowLightModeOptions
            private void Update_LowLightModeOptions(global::System.Collections.ObjectModel.ObservableCollection<string> obj, int phase)
            {
                // The tracker is given the collection before ItemsSource is assigned, so
                // collection tracking follows the instance currently bound. Calling this with
                // null, as ReleaseAllListeners does, detaches that tracking.
                this.bindingsTracking.UpdateChildListeners_LowLightModeOptions(obj);
                if ((phase & (NOT_PHASED | DATA_CHANGED | 0x00000001)) != 0)
                {

                    // The ObservableCollection instance itself becomes the combo box's
                    // ItemsSource.
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(obj25, obj, null); 
                }
                
            }
            // SelectedIndex
            private void Update_SelectedIndex(int obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | 0x00000001)) != 0)
                {

                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedIndex(obj25, obj); 
                }
                
            }
            // SelectedIndex: {Binding SelectedIndex, Mode=TwoWay}
            private void UpdateTwoWay_25_SelectedIndex()
            {
                // Copies the combo box's SelectedIndex into the view model's SelectedIndex, only
                // when initialized and a data root is set.
                if (initialized && (object)dataRoot != null)
                {
                    dataRoot.SelectedIndex = (System.Int32)((global::Microsoft.UI.Xaml.Controls.Primitives.Selector)obj25).SelectedIndex;
                }
            }
            /// <summary>
            /// CameraSettingsTemplates_obj24_BindingsTracking
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private partial class CameraSettingsTemplates_obj24_BindingsTracking
            {
                private global::System.WeakReference<CameraSettingsTemplates_obj24_Bindings> weakRefToBindingObj;
                
                public CameraSettingsTemplates_obj24_BindingsTracking(CameraSettingsTemplates_obj24_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates_obj24_Bindings>(obj);
                }
                /// <summary>
                /// Returns the bindings object while it is alive. On first finding it collected, it
                /// clears the reference and runs the release, which stops at the nested null
                /// lookup.
                /// </summary>
                public CameraSettingsTemplates_obj24_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates_obj24_Bindings bindingObject = null;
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
                /// Detaches both kinds of tracking: the view model's PropertyChanged subscription
                /// and the LowLightModeOptions collection tracking.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                    UpdateChildListeners_LowLightModeOptions(null);
                }
                private global::System.Collections.ObjectModel.ObservableCollection<global::System.String> cache_LowLightModeOptions;
            }
        }
    }
}
