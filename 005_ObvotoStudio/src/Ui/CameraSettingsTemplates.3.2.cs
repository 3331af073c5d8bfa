/*
 * Keeps the controls inside three item templates in sync with their view models: an LED brightness
 * slider, a status LED combo box and a low-light mode combo box. For each template, a bindings
 * object holds the current view model (dataRoot) and the bound controls, and pushes view-model
 * values into control properties through the shared XamlBindingSetters helpers. A companion
 * tracking object holds the bindings object only weakly and listens for PropertyChanged on the
 * view model, refreshing one property per notification or all of them when the name is empty. It
 * also registers dependency-property callbacks that write the slider value or the combo box
 * selected index back to the view model. Data arrives either through ProcessBindings during list
 * container recycling or through DataContextChangedHandler, and initialized gates the write-back
 * path.
 */
#pragma warning disable
#pragma warning disable 8669
namespace Obvoto.Studio.Ui
{
    public sealed partial class CameraSettingsTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class CameraSettingsTemplates_obj17_Bindings :  global::Microsoft.UI.Xaml.IDataTemplateExtension,  global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,  global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICameraSettingsTemplates_Bindings
        {
            private delegate void InvokeFunctionDelegate(int phase);
            /// <summary>
            /// Pushes the view model's SliderValue into the slider's RangeBase.Value, but only on a
            /// full pass (NOT_PHASED) or a change notification (DATA_CHANGED). A phase-0 container
            /// pass arrives as mask 1, which shares no bits with either flag, so nothing is written
            /// then.
            /// </summary>
            private void Update_SliderValue(double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Value(obj18, obj);
                }
            }
            /// <summary>
            /// Pushes MinValue into the slider's Minimum under the same phase mask rule as
            /// Update_SliderValue.
            /// </summary>
            private void Update_MinValue(double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Minimum(obj18, obj);
                }
            }
            /// <summary>
            /// Sends DefaultValue to the behavior attached to the slider (obj19) rather than to the
            /// slider itself, under the same phase mask rule.
            /// </summary>
            private void Update_DefaultValue(double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Behaviors_SliderDefaultValueBehavior_DefaultValue(obj19, obj);
                }
            }
            /// <summary>
            /// Write-back half of the two-way slider binding, run from the Value change callback.
            /// It is skipped until a pass has set initialized and while no view model is held.
            /// Without the gate, a Value change raised while the template is still being set up
            /// could overwrite the view model.
            /// </summary>
            private void UpdateTwoWay_18_Value()
            {
                if (initialized && dataRoot != null)
                {
                    dataRoot.SliderValue = obj18.Value;
                }
            }
            /// <summary>
            /// Bridges view-model and control events to the obj17 bindings object. It reaches that
            /// object only through a weak reference, so the subscriptions it holds do not keep the
            /// bindings object alive.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode]
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
            private class CameraSettingsTemplates_obj17_BindingsTracking
            {
                /// <summary>
                /// Set to null once the target has been collected, so later lookups return null
                /// without checking the reference again.
                /// </summary>
                private global::System.WeakReference<CameraSettingsTemplates.CameraSettingsTemplates_obj17_Bindings> weakRefToBindingObj; 
                public CameraSettingsTemplates_obj17_BindingsTracking(CameraSettingsTemplates.CameraSettingsTemplates_obj17_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates.CameraSettingsTemplates_obj17_Bindings>(obj);
                }
    
                /// <summary>
                /// Returns the live bindings object or null. The first time it finds the target
                /// collected, it clears the reference and drops the listeners.
                /// </summary>
                public CameraSettingsTemplates.CameraSettingsTemplates_obj17_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj17_Bindings bindings = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindings);
                        if (bindings == null)
                        {
                            weakRefToBindingObj = null;
                            // ReleaseAllListeners calls UpdateChildListeners_(null), which calls
                            // back into this method. Because the reference was nulled just above,
                            // that nested call returns null at once and the recursion stops after
                            // one level.
                            ReleaseAllListeners();
                        }
                    }
    
                    return bindings;
                }
    
                public void ReleaseAllListeners()
                {
                    // Passing null makes UpdateChildListeners_ unsubscribe from the current view
                    // model without subscribing to another.
                    UpdateChildListeners_(null);
                }
    
                /// <summary>
                /// Handles view-model PropertyChanged by re-reading the named property from the
                /// sender and pushing it with DATA_CHANGED. For example, a notification for
                /// "MaxValue" only calls Update_MaxValue.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj17_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        // A sender of any other type gives null here, so none of the update calls
                        // below run for it.
                        global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LEDBrightnessViewModel dataSource = sender as global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LEDBrightnessViewModel;
                        // A null or empty property name is taken to mean that every property may
                        // have changed, so all six bound values are pushed again.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (dataSource != null)
                            {
                                bindings.Update_IsEnabled(dataSource.IsEnabled, DATA_CHANGED);
                                bindings.Update_StepSize(dataSource.StepSize, DATA_CHANGED);
                                bindings.Update_MaxValue(dataSource.MaxValue, DATA_CHANGED);
                                bindings.Update_SliderValue(dataSource.SliderValue, DATA_CHANGED);
                                bindings.Update_MinValue(dataSource.MinValue, DATA_CHANGED);
                                bindings.Update_DefaultValue(dataSource.DefaultValue, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // Names that are not listed here are ignored, so a view-model property
                            // renamed without renaming its case silently stops updating the
                            // control.
                            switch (propName)
                            {
                                case "IsEnabled":
                                    if (dataSource != null)
                                    {
                                        bindings.Update_IsEnabled(dataSource.IsEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "StepSize":
                                    if (dataSource != null)
                                    {
                                        bindings.Update_StepSize(dataSource.StepSize, DATA_CHANGED);
                                    }
                                    break;
                                case "MaxValue":
                                    if (dataSource != null)
                                    {
                                        bindings.Update_MaxValue(dataSource.MaxValue, DATA_CHANGED);
                                    }
                                    break;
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
                                case "DefaultValue":
                                    if (dataSource != null)
                                    {
                                        bindings.Update_DefaultValue(dataSource.DefaultValue, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                        // Runs whether or not a case matched, once per notification handled while
                        // the bindings object is alive.
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
    
                /// <summary>
                /// Moves the PropertyChanged subscription to a new view model and stores that view
                /// model as dataRoot.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LEDBrightnessViewModel obj)
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj17_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        if (bindings.dataRoot != null)
                        {
                            // The old view model is unsubscribed first, so calling this again with
                            // the same object still leaves exactly one handler attached.
                            bindings.dataRoot .PropertyChanged -= PropertyChanged_;
                        }

                        // With null, the old subscription is removed but dataRoot keeps its
                        // previous value, so two-way write-back can still reach that object while
                        // initialized is true.
                        if (obj != null)
                        {
                            bindings.dataRoot = obj;
                            obj.PropertyChanged += PropertyChanged_;
                        }
                    }
                }
                /// <summary>
                /// Registers a callback on the slider's Value property so that user changes flow
                /// back through UpdateTwoWay_18_Value. The lambda looks up the bindings object on
                /// each call, so a collected bindings object turns the callback into a no-op.
                /// </summary>
                public void RegisterTwoWayListener_18(global::Microsoft.UI.Xaml.Controls.Slider sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase.ValueProperty,
                        (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop)=>
                        {   CameraSettingsTemplates.CameraSettingsTemplates_obj17_Bindings bindings = TryGetBindingObject();
                            if (bindings != null)
                            {
                                bindings.UpdateTwoWay_18_Value();
                            }
                        });
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        private partial class CameraSettingsTemplates_obj21_Bindings :  global::Microsoft.UI.Xaml.IDataTemplateExtension,  global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,  global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// The current view model. It is replaced by SetDataRoot and by UpdateChildListeners_,
            /// and the two-way write-back targets it.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.StatusLEDViewModel dataRoot;
            /// <summary>
            /// False until the first data pass completes. StopTracking sets it back to false, and
            /// while it is false, control changes are not copied to the view model.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// Bit 31, which is int.MinValue (-2147483648). It marks a full, non-incremental update
            /// pass.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            /// <summary>
            /// Bit 30 (1073741824). It marks a refresh triggered by a PropertyChanged notification.
            /// Every setter checks for either this bit or NOT_PHASED.
            /// </summary>
            private const int DATA_CHANGED = (int)(1 << 30);
            /// <summary>
            /// Ensures that the DataContextChanged handler is detached from the DeviceSetting at
            /// most once, on the first phase-0 pass.
            /// </summary>
            private bool removedDataContextHandler = false;
            /// <summary>
            /// The DeviceSetting root is held weakly and cast from Target on every use. Each use
            /// checks for null, so a collected element only causes the IsEnabled update to be
            /// skipped.
            /// </summary>
            private global::System.WeakReference obj21;
            /// <summary>
            /// The combo box is held strongly, and its SelectedIndex drives the two-way binding.
            /// </summary>
            private global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx obj22;
            /// <summary>
            /// Created in the constructor with a weak reference back to this object.
            /// </summary>
            private CameraSettingsTemplates.CameraSettingsTemplates_obj21_Bindings.CameraSettingsTemplates_obj21_BindingsTracking bindingsTracking;
            public CameraSettingsTemplates_obj21_Bindings()
            {
                this.bindingsTracking = new CameraSettingsTemplates.CameraSettingsTemplates_obj21_Bindings.CameraSettingsTemplates_obj21_BindingsTracking(this);
            }

            /// <summary>
            /// Stores the template elements by connection id: 21 is the DeviceSetting root and 22
            /// is the combo box. Any other id is ignored. Connecting 22 also hooks the
            /// SelectedIndex change callback for write-back.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                case 21:
                    this.obj21 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target));
                    break;
                case 22:
                    this.obj22 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx>(target);
                    this.bindingsTracking.RegisterTwoWayListener_22(this.obj22);
                    break;
                }
            }
        
            /// <summary>
            /// Always returns null, so no element in this template gets its own nested connector.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode]
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                return null;
            }

            /// <summary>
            /// Used while the DeviceSetting's data context supplies the view model. A null new
            /// value leaves the old dataRoot in place and skips the refresh.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    this.Update();
                }
            }

            /// <summary>
            /// Any call throws. Callers must use the ProcessBindings overloads instead.
            /// </summary>
            public bool ProcessBinding(uint phase)
            {
                throw new global::System.NotSupportedException();
            }
            /// <summary>
            /// Adapter for container content changes: forwards the item and phase and returns the
            /// next phase, which is always -1, so no further phases are requested.
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)(args.Phase), out nextPhase);
                return nextPhase;
            }

            /// <summary>
            /// Template reset only drops the listeners. dataRoot and initialized keep their values.
            /// </summary>
            public void ResetTemplate()
            {
                Recycle();
            }


            /// <summary>
            /// Binds a recycled container to item. Phase 0 installs the new data root, detaches the
            /// DataContextChanged path and marks the bindings initialized.
            /// </summary>
            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if (phase == 0)
                {
                    nextPhase = -1;
                    // SetDataRoot drops the listeners on the previous view model before taking the
                    // new one, so a reused container does not keep receiving the old item's
                    // notifications.
                    this.SetDataRoot(item);
                    // From here on the item comes from container recycling, so the DeviceSetting's
                    // own data context changes must no longer rebind it.
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        var temp1 = (global::Obvoto.Studio.Ui.DeviceSetting)obj21.Target;
                        if (temp1 != null)
                        {
                            temp1.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    // Set before Update_, so the two-way callbacks may write back as soon as
                    // values start flowing.
                    this.initialized = true;
                }
                // The phase is turned into a single bit, so phase 0 gives 1 and phase 2 gives 4.
                // Neither shares a bit with NOT_PHASED or DATA_CHANGED, so Update_ re-subscribes
                // to the item's PropertyChanged but pushes no values on this path.
                Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.StatusLEDViewModel>(item), 1 << (int)(phase));
            }

            /// <summary>
            /// Removes the view-model subscription so that an idle container stops reacting to its
            /// old item.
            /// </summary>
            public void Recycle()
            {
                this.bindingsTracking.ReleaseAllListeners();
            }

            /// <summary>
            /// Runs the first full update only if no pass has yet set initialized. Later calls do
            /// nothing.
            /// </summary>
            public void Initialize()
            {
                if (!initialized)
                {
                    
                    Update();
                }
            }

            /// <summary>
            /// Full refresh: every bound value is pushed with NOT_PHASED from the stored dataRoot.
            /// </summary>
            public void Update()
            {
                this.Update_(this.dataRoot, NOT_PHASED);
                this.initialized = true;
            }

            /// <summary>
            /// After this, change notifications and write-back both stop until Update or a phase-0
            /// pass runs again.
            /// </summary>
            public void StopTracking()
            {
                this.bindingsTracking.ReleaseAllListeners();
                this.initialized = false;
            }

            /// <summary>
            /// Any call throws, because every element in this template is connected for its whole
            /// lifetime.
            /// </summary>
            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            /// <summary>
            /// Returns true only when a non-null root was stored. A null argument still drops the
            /// listeners but keeps the old dataRoot.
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
            /// Re-subscribes to obj and then pushes IsEnabled, Options and SelectedOptionIndex.
            /// Options is set before the index, so the index applies to the new item list.
            /// </summary>
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.StatusLEDViewModel obj, int phase)
            {
                // Runs even when obj is null. In that case the old subscription is removed and
                // dataRoot stays unchanged.
                this.bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        this.Update_IsEnabled(obj.IsEnabled, phase);
                        this.Update_Options(obj.Options, phase);
                        this.Update_SelectedOptionIndex(obj.SelectedOptionIndex, phase);
                    }
                }
            }
                        /// <summary>
                        /// Sets IsSettingEnabled on the DeviceSetting root. Nothing happens if the
                        /// weakly held element has already been collected.
                        /// </summary>
                        private void Update_IsEnabled(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (((global::Obvoto.Studio.Ui.DeviceSetting)obj21.Target) != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(((global::Obvoto.Studio.Ui.DeviceSetting)obj21.Target), 
obj);
                    }
                }
            }
            /// <summary>
            /// Replaces the combo box ItemsSource with the view model's read-only list. Changes
            /// made inside the list are not tracked here, and only a new Options notification
            /// refreshes it.
            /// </summary>
            private void Update_Options(global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.ViewModels.Settings.Camera.CameraEnumOption> obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(obj22, 
obj, null);
                }
            }
            /// <summary>
            /// Pushes the selected index into the combo box. It runs after the items are set in
            /// both Update_ and the empty-name refresh.
            /// </summary>
            private void Update_SelectedOptionIndex(int obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedIndex(obj22, 
obj);
                }
            }
            /// <summary>
            /// Copies the combo box's SelectedIndex back to SelectedOptionIndex when the user
            /// changes the selection. It is gated by initialized and a non-null dataRoot, like the
            /// slider path.
            /// </summary>
            private void UpdateTwoWay_22_SelectedIndex()
            {
                if (initialized && dataRoot != null)
                {
                    dataRoot.SelectedOptionIndex = obj22.SelectedIndex;
                }
            }
            /// <summary>
            /// Tracking counterpart for the status LED template. Its weak lookup and its release
            /// order work the same way as in the slider template's tracker.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode]
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
            private class CameraSettingsTemplates_obj21_BindingsTracking
            {
                private global::System.WeakReference<CameraSettingsTemplates.CameraSettingsTemplates_obj21_Bindings> weakRefToBindingObj; 
                public CameraSettingsTemplates_obj21_BindingsTracking(CameraSettingsTemplates.CameraSettingsTemplates_obj21_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates.CameraSettingsTemplates_obj21_Bindings>(obj);
                }
    
                public CameraSettingsTemplates.CameraSettingsTemplates_obj21_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj21_Bindings bindings = null;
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
                    UpdateChildListeners_(null);
                }
    
                /// <summary>
                /// Same dispatch as in the slider template's tracker, for the three status LED
                /// properties. No completion step follows the switch here.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj21_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.StatusLEDViewModel dataSource = sender as global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.StatusLEDViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (dataSource != null)
                            {
                                bindings.Update_IsEnabled(dataSource.IsEnabled, DATA_CHANGED);
                                bindings.Update_Options(dataSource.Options, DATA_CHANGED);
                                bindings.Update_SelectedOptionIndex(dataSource.SelectedOptionIndex, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                case "IsEnabled":
                                    if (dataSource != null)
                                    {
                                        bindings.Update_IsEnabled(dataSource.IsEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "Options":
                                    if (dataSource != null)
                                    {
                                        bindings.Update_Options(dataSource.Options, DATA_CHANGED);
                                    }
                                    break;
                                case "SelectedOptionIndex":
                                    if (dataSource != null)
                                    {
                                        bindings.Update_SelectedOptionIndex(dataSource.SelectedOptionIndex, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                    }
                }
    
                /// <summary>
                /// Swaps the PropertyChanged subscription to obj and records it as dataRoot. With
                /// null it only unsubscribes.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.StatusLEDViewModel obj)
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj21_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        if (bindings.dataRoot != null)
                        {
                            bindings.dataRoot .PropertyChanged -= PropertyChanged_;
                        }

                        if (obj != null)
                        {
                            bindings.dataRoot = obj;
                            obj.PropertyChanged += PropertyChanged_;
                        }
                    }
                }
                /// <summary>
                /// Connects combo box selection changes to UpdateTwoWay_22_SelectedIndex through a
                /// callback on the SelectedIndex dependency property.
                /// </summary>
                public void RegisterTwoWayListener_22(global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedIndexProperty,
                        (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop)=>
                        {   CameraSettingsTemplates.CameraSettingsTemplates_obj21_Bindings bindings = TryGetBindingObject();
                            if (bindings != null)
                            {
                                bindings.UpdateTwoWay_22_SelectedIndex();
                            }
                        });
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        private partial class CameraSettingsTemplates_obj24_Bindings :  global::Microsoft.UI.Xaml.IDataTemplateExtension,  global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,  global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// View model for the low-light template. Its option list is an ObservableCollection,
            /// which the tracker additionally subscribes to.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LowLightSettingViewModel dataRoot;
            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (int)(1 << 30);
            private bool removedDataContextHandler = false;
            /// <summary>
            /// The DeviceSetting root is held weakly and checked for null before each IsEnabled
            /// update.
            /// </summary>
            private global::System.WeakReference obj24;
            private global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx obj25;
            private CameraSettingsTemplates.CameraSettingsTemplates_obj24_Bindings.CameraSettingsTemplates_obj24_BindingsTracking bindingsTracking;
            public CameraSettingsTemplates_obj24_Bindings()
            {
                this.bindingsTracking = new CameraSettingsTemplates.CameraSettingsTemplates_obj24_Bindings.CameraSettingsTemplates_obj24_BindingsTracking(this);
            }

            /// <summary>
            /// Connection id 24 is the DeviceSetting root and 25 is the combo box, whose
            /// SelectedIndex callback is registered on connect.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                case 24:
                    this.obj24 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target));
                    break;
                case 25:
                    this.obj25 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx>(target);
                    this.bindingsTracking.RegisterTwoWayListener_25(this.obj25);
                    break;
                }
            }
        
            [global::System.Diagnostics.DebuggerNonUserCode]
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                return null;
            }

            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    this.Update();
                }
            }

            public bool ProcessBinding(uint phase)
            {
                throw new global::System.NotSupportedException();
            }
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
            /// Same phase handling as in the status LED template: only phase 0 replaces the root
            /// and marks the bindings initialized.
            /// </summary>
            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if (phase == 0)
                {
                    nextPhase = -1;
                    this.SetDataRoot(item);
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        var temp1 = (global::Obvoto.Studio.Ui.DeviceSetting)obj24.Target;
                        if (temp1 != null)
                        {
                            temp1.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    this.initialized = true;
                }
                // As in the other templates, phase bits 1, 2, 4 and so on do not match the update
                // mask, so only the listeners are refreshed on this path.
                Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LowLightSettingViewModel>(item), 1 << (int)(phase));
            }

            public void Recycle()
            {
                this.bindingsTracking.ReleaseAllListeners();
            }

            public void Initialize()
            {
                if (!initialized)
                {
                    
                    Update();
                }
            }

            public void Update()
            {
                this.Update_(this.dataRoot, NOT_PHASED);
                this.initialized = true;
            }

            public void StopTracking()
            {
                this.bindingsTracking.ReleaseAllListeners();
                this.initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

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
            /// Order matters: the option list is set before SelectedIndex, so the index refers to
            /// the new items.
            /// </summary>
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LowLightSettingViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        this.Update_IsEnabled(obj.IsEnabled, phase);
                        this.Update_LowLightModeOptions(obj.LowLightModeOptions, phase);
                        this.Update_SelectedIndex(obj.SelectedIndex, phase);
                    }
                }
            }
                        private void Update_IsEnabled(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (((global::Obvoto.Studio.Ui.DeviceSetting)obj24.Target) != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(((global::Obvoto.Studio.Ui.DeviceSetting)obj24.Target), 
obj);
                    }
                }
            }
            /// <summary>
            /// Re-targets the collection listeners before the phase check, so the subscription
            /// follows whichever collection instance is passed in, even when nothing is pushed to
            /// the control.
            /// </summary>
            private void Update_LowLightModeOptions(global::System.Collections.ObjectModel.ObservableCollection<global::System.String> obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_LowLightModeOptions(obj);
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(obj25, 
obj, null);
                }
            }
            private void Update_SelectedIndex(int obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedIndex(obj25, 
obj);
                }
            }
            /// <summary>
            /// Writes the user's combo box selection to the view model's SelectedIndex, under the
            /// same initialized and dataRoot gate as the other templates.
            /// </summary>
            private void UpdateTwoWay_25_SelectedIndex()
            {
                if (initialized && dataRoot != null)
                {
                    dataRoot.SelectedIndex = obj25.SelectedIndex;
                }
            }
            /// <summary>
            /// Tracker for the low-light template. Besides the view model it also holds the
            /// currently observed options collection.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode]
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
            private class CameraSettingsTemplates_obj24_BindingsTracking
            {
                private global::System.WeakReference<CameraSettingsTemplates.CameraSettingsTemplates_obj24_Bindings> weakRefToBindingObj; 
                /// <summary>
                /// The collection instance that currently has the two handlers attached, or null.
                /// It is compared by reference so that listeners move only when a different
                /// instance arrives.
                /// </summary>
                private global::System.Collections.ObjectModel.ObservableCollection<global::System.String> cache_LowLightModeOptions = null;
                public CameraSettingsTemplates_obj24_BindingsTracking(CameraSettingsTemplates.CameraSettingsTemplates_obj24_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates.CameraSettingsTemplates_obj24_Bindings>(obj);
                }
    
                public CameraSettingsTemplates.CameraSettingsTemplates_obj24_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj24_Bindings bindings = null;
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
    
                /// <summary>
                /// Drops both the view-model subscription and the collection subscription. The
                /// collection part does not need the bindings object, so it runs even after that
                /// object has been collected.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                    UpdateChildListeners_LowLightModeOptions(null);
                }
    
                /// <summary>
                /// Dispatches view-model changes to the three low-light setters. An empty name
                /// re-pushes all of them, including re-targeting the collection listeners.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj24_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LowLightSettingViewModel dataSource = sender as global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LowLightSettingViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (dataSource != null)
                            {
                                bindings.Update_IsEnabled(dataSource.IsEnabled, DATA_CHANGED);
                                bindings.Update_LowLightModeOptions(dataSource.LowLightModeOptions, DATA_CHANGED);
                                bindings.Update_SelectedIndex(dataSource.SelectedIndex, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                case "IsEnabled":
                                    if (dataSource != null)
                                    {
                                        bindings.Update_IsEnabled(dataSource.IsEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "LowLightModeOptions":
                                    if (dataSource != null)
                                    {
                                        bindings.Update_LowLightModeOptions(dataSource.LowLightModeOptions, DATA_CHANGED);
                                    }
                                    break;
                                case "SelectedIndex":
                                    if (dataSource != null)
                                    {
                                        bindings.Update_SelectedIndex(dataSource.SelectedIndex, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                    }
                }
    
                /// <summary>
                /// Same swap-and-subscribe logic as the other trackers, for
                /// LowLightSettingViewModel.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LowLightSettingViewModel obj)
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj24_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        if (bindings.dataRoot != null)
                        {
                            bindings.dataRoot .PropertyChanged -= PropertyChanged_;
                        }

                        if (obj != null)
                        {
                            bindings.dataRoot = obj;
                            obj.PropertyChanged += PropertyChanged_;
                        }
                    }
                }

                public void PropertyChanged_LowLightModeOptions(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj24_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        switch (propName)
                        {
                        default:
                            break;
                        }
                    }
                }

                public void CollectionChanged_LowLightModeOptions(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj24_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                    }
                }

                /// <summary>
                /// Keeps exactly one pair of handlers on the current options collection. Passing
                /// the same instance again changes nothing, and passing null only detaches.
                /// </summary>
                public void UpdateChildListeners_LowLightModeOptions(global::System.Collections.ObjectModel.ObservableCollection<global::System.String> obj)
                {
                    if (obj != cache_LowLightModeOptions)
                    {
                        // ObservableCollection exposes PropertyChanged only through
                        // INotifyPropertyChanged, which is why both the removal here and the
                        // subscription below cast to that interface.
                        if (cache_LowLightModeOptions != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_LowLightModeOptions).PropertyChanged -= PropertyChanged_LowLightModeOptions;
                            cache_LowLightModeOptions.CollectionChanged -= CollectionChanged_LowLightModeOptions;
                            cache_LowLightModeOptions = null;
                        }

                        // The new collection is cached before its handlers are attached, so the
                        // next call can find and detach them.
                        if (obj != null)
                        {
                            cache_LowLightModeOptions = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_LowLightModeOptions;
                            obj.CollectionChanged += CollectionChanged_LowLightModeOptions;
                        }
                    }
                }
                /// <summary>
                /// Connects combo box selection changes to UpdateTwoWay_25_SelectedIndex. The
                /// callback stops writing back once the bindings object has been collected.
                /// </summary>
                public void RegisterTwoWayListener_25(global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedIndexProperty,
                        (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop)=>
                        {   CameraSettingsTemplates.CameraSettingsTemplates_obj24_Bindings bindings = TryGetBindingObject();
                            if (bindings != null)
                            {
                                bindings.UpdateTwoWay_25_SelectedIndex();
                            }
                        });
                }
            }
        }
    }
}
