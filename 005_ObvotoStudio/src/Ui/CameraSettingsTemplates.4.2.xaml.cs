/*
 * Three private binding classes in the CameraSettingsTemplates resource dictionary each tie one
 * camera setting view model (noise reduction, anti-flicker or exposure compensation) to a
 * DeviceSetting element and its inner control. Connect records the template's elements by
 * connection id. SetDataRoot, DataContextChangedHandler or ProcessBindings then picks the view
 * model, and Update_ pushes its values into the elements through XamlBindingSetters. Each class
 * owns a tracking object that holds only a weak reference back to it. That object subscribes to
 * the view model's PropertyChanged and routes each change to the matching per-property update, and
 * for the list-based settings it also carries the control's SelectedIndex back into the view
 * model. The dataRoot field is shared: the binding class sets it in SetDataRoot, and the tracking
 * object rewrites it whenever it attaches its PropertyChanged listener to a new view model.
 */
#pragma warning disable 1591

namespace Obvoto.Studio.Ui
{
    public sealed partial class CameraSettingsTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        /// <summary>
        /// Binds a NoiseReductionSettingViewModel to DeviceSetting element 27 (IsSettingEnabled)
        /// and ComboBoxEx 28 (ItemsSource, SelectedIndex, ItemEnabledMemberPath), with
        /// SelectedIndex flowing both ways.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
        private class CameraSettingsTemplates_obj27_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Obvoto.Studio.Ui.CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// Current view model. It stays set after listeners are released and only changes when
            /// a non-null root arrives through SetDataRoot or UpdateChildListeners_.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Camera.NoiseReductionSettingViewModel dataRoot;
            /// <summary>
            /// Gates the two-way write-back into the view model. Update and phase 0 of
            /// ProcessBindings set it, and StopTracking clears it so the next Initialize pushes
            /// everything again.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// int.MinValue, bit 31 alone. It marks a full refresh that is not tied to a container
            /// phase, and it passes every update mask below.
            /// </summary>
            private const int NOT_PHASED = (int)(-2147483648);
            /// <summary>
            /// Bit 30 alone. The PropertyChanged_ routing uses it, so a notified change passes the
            /// masks of the three view-model-driven setters but not the ItemEnabledMemberPath mask.
            /// </summary>
            private const int DATA_CHANGED = (int)(0x40000000);
            /// <summary>
            /// Set on the first phase-0 ProcessBindings so the DataContextChanged handler is
            /// detached once; from then on the container-driven phases supply the data.
            /// </summary>
            private bool removedDataContextHandler;
            /// <summary>
            /// Held weakly, so the binding object does not keep the DeviceSetting alive. Every use
            /// checks Target for null first.
            /// </summary>
            private global::System.WeakReference obj27;
            /// <summary>
            /// Held strongly because the two-way SelectedIndex callback reads it back whenever the
            /// user changes the selection.
            /// </summary>
            private global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx obj28;
            /// <summary>
            /// Created in the constructor and never replaced. It owns the PropertyChanged
            /// subscription and the SelectedIndex callback.
            /// </summary>
            private CameraSettingsTemplates_obj27_BindingsTracking bindingsTracking;
            /// <summary>
            /// Holds the event handlers on behalf of the binding object through a weak reference.
            /// Subscribing to the view model therefore does not keep the binding object, and
            /// through it the template's elements, reachable.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private class CameraSettingsTemplates_obj27_BindingsTracking
            {
                private global::System.WeakReference<CameraSettingsTemplates_obj27_Bindings> weakRefToBindingObj; 

                public CameraSettingsTemplates_obj27_BindingsTracking(CameraSettingsTemplates_obj27_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates_obj27_Bindings>(obj);
                }

                /// <summary>
                /// Returns null once the binding object has been collected, and then detaches from
                /// the view model.
                /// </summary>
                public CameraSettingsTemplates_obj27_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates_obj27_Bindings bindingObj = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObj);
                        if (bindingObj == null)
                        {
                            // The field is cleared before ReleaseAllListeners runs, so the nested
                            // TryGetBindingObject call sees a null reference and returns at once.
                            // In the other order, the two methods would call each other without
                            // end.
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObj;
                }

                /// <summary>
                /// With a live binding object, this unsubscribes from dataRoot's PropertyChanged
                /// but leaves dataRoot itself in place.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                }

                /// <summary>
                /// Runs on the view model's PropertyChanged and forwards the new value with
                /// DATA_CHANGED, so only the setters for that property run. Notifications from a
                /// sender that is not a NoiseReductionSettingViewModel are ignored.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj27_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.Settings.Camera.NoiseReductionSettingViewModel obj = sender as global::Obvoto.Studio.ViewModels.Settings.Camera.NoiseReductionSettingViewModel;
                        // A null or empty property name means that every property may have
                        // changed, so all three bound values are refreshed.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (obj != null)
                            {
                                bindings.Update_IsEnabled((obj.IsEnabled), DATA_CHANGED);
                                bindings.Update_Options((obj.Options), DATA_CHANGED);
                                bindings.Update_SelectedOptionIndex((obj.SelectedOptionIndex), DATA_CHANGED);
                                return ;
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                case "IsEnabled":
                                {
                                    if (obj != null)
                                    {
                                        bindings.Update_IsEnabled((obj.IsEnabled), DATA_CHANGED);
                                    }
                                    break;
                                }
                                case "Options":
                                {
                                    if (obj != null)
                                    {
                                        bindings.Update_Options((obj.Options), DATA_CHANGED);
                                    }
                                    break;
                                }
                                case "SelectedOptionIndex":
                                {
                                    if (obj != null)
                                    {
                                        bindings.Update_SelectedOptionIndex((obj.SelectedOptionIndex), DATA_CHANGED);
                                    }
                                    break;
                                }
                                // Property names this template does not bind, such as one other
                                // view model member, fall through here and change nothing.
                                default:
                                {
                                    break;
                                }
                            }
                        }
                    }
                }

                /// <summary>
                /// Moves the subscription from the old dataRoot to obj. For example, going from
                /// view model A to B detaches from A, stores B in dataRoot and attaches to B.
                /// Passing null only detaches, which is how ReleaseAllListeners works.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Camera.NoiseReductionSettingViewModel obj)
                {
                    CameraSettingsTemplates_obj27_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        // Detaching first keeps a repeated call with the same view model from
                        // leaving two handlers attached.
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
                /// Watches the combo box's SelectedIndex dependency property. The callback captures
                /// only the tracking object, so a collected binding object makes it a no-op.
                /// </summary>
                public void RegisterTwoWayListener_28(global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback((global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedIndexProperty), (s, p) => 
                    {
                        CameraSettingsTemplates_obj27_Bindings bindings = TryGetBindingObject();
                        if (bindings != null) {
                            bindings.UpdateTwoWay_28_SelectedIndex();
                        }
                    })
                    ;
                }
            }

            /// <summary>
            /// The tracking object receives this instance only through a weak reference.
            /// </summary>
            public CameraSettingsTemplates_obj27_Bindings()
            {
                this.bindingsTracking = new CameraSettingsTemplates_obj27_BindingsTracking(this);
            }

            // IComponentConnector

            public void Connect(int connectionId, object target)
            {
                // Ids 27 and 28 are the only ones this template connects, and any other id is
                // ignored.
                switch(connectionId)
                {
                    case 27:
                    {
                        // The DeviceSetting root is kept weakly and later read through Target.
                        this.obj27 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target));
                        break;
                    }
                    case 28:
                    {
                        // The two-way listener is registered as soon as the combo box is known,
                        // before any data root exists. UpdateTwoWay_28_SelectedIndex handles that
                        // case by checking dataRoot and initialized.
                        this.obj28 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx>(target);
                        this.bindingsTracking.RegisterTwoWayListener_28(obj28);
                        break;
                    }
                    default:
                        break;
                }
            }

            /// <summary>
            /// This template has no nested binding connectors, so every id returns null.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                        return null;
            }

            /// <summary>
            /// Refreshes only when the new DataContext is non-null. A null DataContext leaves the
            /// old dataRoot and the displayed values in place.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (this.SetDataRoot(args.NewValue)) {
                    this.Update();
                }
            }

            /// <summary>
            /// Adapts the container event by casting its phase to int. A nextPhase of -1 asks for
            /// no further phases.
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)(args.Phase), out nextPhase);
                return nextPhase;
            }

            /// <summary>
            /// Recycling only drops the PropertyChanged subscription. The elements and dataRoot are
            /// kept for reuse with the next item.
            /// </summary>
            public void ResetTemplate()
            {
                Recycle();
            }


            // IDataTemplateComponent

            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                // All work happens in phase 0, so this template never asks for a later phase.
                nextPhase = -1;
                if (phase == (0))
                {
                    nextPhase = -1;
                    this.SetDataRoot(item);
                    // The first time the container drives the data, the DataContextChanged path is
                    // detached, so the element's DataContext can no longer replace the item.
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        if (obj27.Target is global::Obvoto.Studio.Ui.DeviceSetting element27)
                        {
                            element27.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    // Set before Update_ runs, so the two-way callback is already live while the
                    // phase-0 values are pushed.
                    this.initialized = true;
                }
                // The phase becomes a bit: phase 0 gives 1, which passes every mask, while phase 1
                // gives 2, which passes none. Later phases therefore only re-attach the
                // PropertyChanged listener.
                Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.NoiseReductionSettingViewModel>(item), 1 << (int)phase);
            }

            /// <summary>
            /// Releasing listeners here stops a recycled container from reacting to the previous
            /// item's view model.
            /// </summary>
            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
                
            }

            // ICameraSettingsTemplates_Bindings

            public void Initialize()
            {
                // Runs the full refresh only once. A second Initialize does nothing until
                // StopTracking resets the flag.
                if (!this.initialized)
                {
                    this.Update();
                }
            }
            
            /// <summary>
            /// Pushes every value from the current dataRoot with NOT_PHASED, then enables the
            /// write-back.
            /// </summary>
            public void Update()
            {
                // initialized is still false while this push sets ItemsSource and SelectedIndex,
                // so SelectedIndex callbacks raised during the push are not written back into the
                // view model.
                this.Update_(this.dataRoot, NOT_PHASED);
                this.initialized = true;
            }

            /// <summary>
            /// Detaches from the view model and forces the next Initialize to refresh again.
            /// </summary>
            public void StopTracking()
            {
                this.bindingsTracking.ReleaseAllListeners();
                this.initialized = false;
            }

            /// <summary>
            /// Every id throws, since this template declares no elements that can be unloaded.
            /// </summary>
            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            /// <summary>
            /// Returns whether a new root was accepted. It always releases the old subscription
            /// first, even when newDataRoot is null and dataRoot stays unchanged.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.NoiseReductionSettingViewModel>(newDataRoot);
                    return true;
                }
                // With a null root, the caller skips the refresh.
                return false;
            }

            // Update methods for each path node used in binding steps.
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.NoiseReductionSettingViewModel obj, int phase)
            {
                // Runs for every phase and also for a null obj. For a null obj it detaches from
                // the previous view model but leaves dataRoot as it was.
                this.bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    // With phase 0, NOT_PHASED or DATA_CHANGED, all three properties are read and
                    // pushed. Any other phase bit skips them.
                    if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_IsEnabled((obj.IsEnabled), phase);
                        Update_Options((obj.Options), phase);
                        Update_SelectedOptionIndex((obj.SelectedOptionIndex), phase);
                    }
                }
                    // The member path is a static CameraEnumOption value and does not depend on
                    // the view model, so it is set even when obj is null. Its mask leaves out
                    // DATA_CHANGED, because no property notification can change it.
                    Update_Obvoto_Studio_ViewModels_Settings_Camera_CameraEnumOption_IsEnabledMemberPath((global::Obvoto.Studio.ViewModels.Settings.Camera.CameraEnumOption.IsEnabledMemberPath), phase);
            }
            private void Update_IsEnabled(bool obj, int phase)
            {
                // Skips the push when the DeviceSetting has been collected.
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0 && this.obj27.Target as global::Obvoto.Studio.Ui.DeviceSetting != null)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(this.obj27.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj);
                }
                }
            private void Update_Obvoto_Studio_ViewModels_Settings_Camera_CameraEnumOption_IsEnabledMemberPath(string obj, int phase)
            {
                // Passes only for phase 0 or NOT_PHASED, so the member path is reapplied on a full
                // refresh but not on a property change.
                if((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Controls_ComboBoxEx_ItemEnabledMemberPath(this.obj28, obj, null);
                }
            }
            /// <summary>
            /// Replaces the combo box items with the view model's option list. The null argument
            /// passes no fallback value to the setter.
            /// </summary>
            private void Update_Options(global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.ViewModels.Settings.Camera.CameraEnumOption> obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(this.obj28, obj, null);
                }
            }
            /// <summary>
            /// Pushes the index into Selector.SelectedIndex, which in turn fires the SelectedIndex
            /// callback registered in Connect.
            /// </summary>
            private void Update_SelectedOptionIndex(int obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedIndex(this.obj28, obj);
                }
            }

            /// <summary>
            /// Writes the control's SelectedIndex back into SelectedOptionIndex. It only does so
            /// after a full refresh or phase 0 has run, and only while a data root exists.
            /// </summary>
            private void UpdateTwoWay_28_SelectedIndex()
            {
                // Without this gate, index changes caused by setting ItemsSource during the first
                // push would overwrite the view model's stored selection.
                if (this.initialized && this.dataRoot != null)
                {
                    this.dataRoot.SelectedOptionIndex = ((global::Microsoft.UI.Xaml.Controls.Primitives.Selector)obj28).SelectedIndex;
                }
            }
        }
 
        /// <summary>
        /// Same binding shape as the noise reduction template, but for an
        /// AntiFlickerSettingViewModel, using DeviceSetting 30 and ComboBoxEx 31.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
        private class CameraSettingsTemplates_obj30_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Obvoto.Studio.Ui.CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// The anti-flicker view model last accepted by SetDataRoot or attached by the tracking
            /// object. Releasing listeners does not clear it.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Camera.AntiFlickerSettingViewModel dataRoot;
            private bool initialized = false;
            private const int NOT_PHASED = (int)(-2147483648);
            private const int DATA_CHANGED = (int)(0x40000000);
            private bool removedDataContextHandler;
            /// <summary>
            /// Kept weakly, so the binding does not keep the DeviceSetting alive.
            /// </summary>
            private global::System.WeakReference obj30;
            private global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx obj31;
            private CameraSettingsTemplates_obj30_BindingsTracking bindingsTracking;
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private class CameraSettingsTemplates_obj30_BindingsTracking
            {
                private global::System.WeakReference<CameraSettingsTemplates_obj30_Bindings> weakRefToBindingObj; 

                public CameraSettingsTemplates_obj30_BindingsTracking(CameraSettingsTemplates_obj30_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates_obj30_Bindings>(obj);
                }

                /// <summary>
                /// Returns the live binding object, or null after clearing the reference and
                /// detaching from the view model once the object has been collected.
                /// </summary>
                public CameraSettingsTemplates_obj30_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates_obj30_Bindings bindingObj = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObj);
                        if (bindingObj == null)
                        {
                            // The reference is cleared first so that the detach below sees null
                            // and stops the recursion.
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObj;
                }

                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                }

                /// <summary>
                /// Maps each notified property to its single setter with DATA_CHANGED. An empty or
                /// null name refreshes all three values, and names that are not bound are ignored.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj30_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.Settings.Camera.AntiFlickerSettingViewModel obj = sender as global::Obvoto.Studio.ViewModels.Settings.Camera.AntiFlickerSettingViewModel;
                        // The empty-name case covers the convention that an empty PropertyName
                        // signals that every property changed.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (obj != null)
                            {
                                bindings.Update_IsEnabled((obj.IsEnabled), DATA_CHANGED);
                                bindings.Update_Options((obj.Options), DATA_CHANGED);
                                bindings.Update_SelectedOptionIndex((obj.SelectedOptionIndex), DATA_CHANGED);
                                return ;
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                case "IsEnabled":
                                {
                                    if (obj != null)
                                    {
                                        bindings.Update_IsEnabled((obj.IsEnabled), DATA_CHANGED);
                                    }
                                    break;
                                }
                                case "Options":
                                {
                                    if (obj != null)
                                    {
                                        bindings.Update_Options((obj.Options), DATA_CHANGED);
                                    }
                                    break;
                                }
                                case "SelectedOptionIndex":
                                {
                                    if (obj != null)
                                    {
                                        bindings.Update_SelectedOptionIndex((obj.SelectedOptionIndex), DATA_CHANGED);
                                    }
                                    break;
                                }
                                default:
                                {
                                    break;
                                }
                            }
                        }
                    }
                }

                /// <summary>
                /// Unsubscribes from the previous root, then adopts obj as dataRoot and subscribes,
                /// unless obj is null.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Camera.AntiFlickerSettingViewModel obj)
                {
                    CameraSettingsTemplates_obj30_Bindings bindings = TryGetBindingObject();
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
                /// Routes user changes of the combo box selection to UpdateTwoWay_31_SelectedIndex
                /// while the binding object is alive.
                /// </summary>
                public void RegisterTwoWayListener_31(global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback((global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedIndexProperty), (s, p) => 
                    {
                        CameraSettingsTemplates_obj30_Bindings bindings = TryGetBindingObject();
                        if (bindings != null) {
                            bindings.UpdateTwoWay_31_SelectedIndex();
                        }
                    })
                    ;
                }
            }

            public CameraSettingsTemplates_obj30_Bindings()
            {
                this.bindingsTracking = new CameraSettingsTemplates_obj30_BindingsTracking(this);
            }

            // IComponentConnector

            public void Connect(int connectionId, object target)
            {
                // Only ids 30 and 31 are recognized, and any other id is ignored.
                switch(connectionId)
                {
                    case 30:
                    {
                        this.obj30 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target));
                        break;
                    }
                    case 31:
                    {
                        // The combo box is stored strongly so the two-way write-back can read its
                        // SelectedIndex.
                        this.obj31 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx>(target);
                        this.bindingsTracking.RegisterTwoWayListener_31(obj31);
                        break;
                    }
                    default:
                        break;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                        return null;
            }

            /// <summary>
            /// Re-pushes all values when the DeviceSetting's DataContext changes to a non-null
            /// value.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (this.SetDataRoot(args.NewValue)) {
                    this.Update();
                }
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


            // IDataTemplateComponent

            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                // Only phase 0 binds data, and nextPhase stays -1 so no further phase is
                // requested.
                if (phase == (0))
                {
                    nextPhase = -1;
                    this.SetDataRoot(item);
                    // Detaches the DataContextChanged handler once, so the container's item
                    // remains the only data source.
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        if (obj30.Target is global::Obvoto.Studio.Ui.DeviceSetting element30)
                        {
                            element30.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    this.initialized = true;
                }
                // 1 << phase turns phase 0 into bit 1, which the update masks accept. Later phases
                // update nothing beyond the listener.
                Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.AntiFlickerSettingViewModel>(item), 1 << (int)phase);
            }

            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
                
            }

            // ICameraSettingsTemplates_Bindings

            public void Initialize()
            {
                if (!this.initialized)
                {
                    this.Update();
                }
            }
            
            /// <summary>
            /// A full, unphased refresh followed by enabling the SelectedIndex write-back.
            /// </summary>
            public void Update()
            {
                this.Update_(this.dataRoot, NOT_PHASED);
                this.initialized = true;
            }

            /// <summary>
            /// Resetting initialized lets a later Initialize perform the full refresh again.
            /// </summary>
            public void StopTracking()
            {
                this.bindingsTracking.ReleaseAllListeners();
                this.initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            /// <summary>
            /// A null newDataRoot still drops the PropertyChanged subscription but keeps the old
            /// dataRoot, and returns false so no refresh follows.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.AntiFlickerSettingViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }

            // Update methods for each path node used in binding steps.
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.AntiFlickerSettingViewModel obj, int phase)
            {
                // Re-attaches the listener to obj before any value is pushed, so a change raised
                // during the push is still seen.
                this.bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_IsEnabled((obj.IsEnabled), phase);
                        Update_Options((obj.Options), phase);
                        Update_SelectedOptionIndex((obj.SelectedOptionIndex), phase);
                    }
                }
                    // Applied regardless of obj, because the member path comes from a static
                    // CameraEnumOption member.
                    Update_Obvoto_Studio_ViewModels_Settings_Camera_CameraEnumOption_IsEnabledMemberPath((global::Obvoto.Studio.ViewModels.Settings.Camera.CameraEnumOption.IsEnabledMemberPath), phase);
            }
            private void Update_IsEnabled(bool obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0 && this.obj30.Target as global::Obvoto.Studio.Ui.DeviceSetting != null)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(this.obj30.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj);
                }
                }
            private void Update_Obvoto_Studio_ViewModels_Settings_Camera_CameraEnumOption_IsEnabledMemberPath(string obj, int phase)
            {
                // Excludes DATA_CHANGED, so only phase 0 or a full refresh sets the member path.
                if((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Controls_ComboBoxEx_ItemEnabledMemberPath(this.obj31, obj, null);
                }
            }
            private void Update_Options(global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.ViewModels.Settings.Camera.CameraEnumOption> obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(this.obj31, obj, null);
                }
            }
            private void Update_SelectedOptionIndex(int obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedIndex(this.obj31, obj);
                }
            }

            /// <summary>
            /// Ignores selection changes made before initialization or while no view model is
            /// bound.
            /// </summary>
            private void UpdateTwoWay_31_SelectedIndex()
            {
                if (this.initialized && this.dataRoot != null)
                {
                    this.dataRoot.SelectedOptionIndex = ((global::Microsoft.UI.Xaml.Controls.Primitives.Selector)obj31).SelectedIndex;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
        private partial class CameraSettingsTemplates_obj33_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Obvoto.Studio.Ui.CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// Binds an ExposureCompensationSettingViewModel to DeviceSetting 33, whose header
            /// shows the value formatted from SliderValue and UiUnit. It also records Slider 34 and
            /// SliderDefaultValueBehavior 35.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel dataRoot;
            private bool initialized = false;
            private const int NOT_PHASED = (int)(-2147483648);
            private const int DATA_CHANGED = (int)(0x40000000);
            private bool removedDataContextHandler;
            /// <summary>
            /// Kept weakly, and checked through Target before the formatted header value is
            /// written.
            /// </summary>
            private global::System.WeakReference obj33;
            private global::Microsoft.UI.Xaml.Controls.Slider obj34;
            private global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior obj35;
            private CameraSettingsTemplates_obj33_BindingsTracking bindingsTracking;
            private System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> PendingFunctionBindings = new System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
            /// <summary>
            /// The tracking object keeps only a weak reference to this instance.
            /// </summary>
            public CameraSettingsTemplates_obj33_Bindings()
            {
                this.bindingsTracking = new CameraSettingsTemplates_obj33_BindingsTracking(this);
            }

            // IComponentConnector
            public void Connect(int connectionId, object target)
            {
                // Recognizes ids 33, 34 and 35, and ignores any other id.
                switch(connectionId)
                {
                    case 33:
                    {
                        this.obj33 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target));
                        break;
                    }
                    case 34:
                    {
                        // Registers the slider's two-way listener as soon as the slider is
                        // connected.
                        this.obj34 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Slider>(target);
                        this.bindingsTracking.RegisterTwoWayListener_34(obj34);
                        break;
                    }
                    // The behavior is only recorded here.
                    case 35:
                    {
                        this.obj35 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior>(target);
                        break;
                    }
                    default:
                        break;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                        return null;
            }

            /// <summary>
            /// Re-pushes the values only when the new DataContext is non-null.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (this.SetDataRoot(args.NewValue)) {
                    this.Update();
                }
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


            // IDataTemplateComponent

            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                // As in the other templates, all work happens in phase 0, and no later phase is
                // requested.
                nextPhase = -1;
                if (phase == (0))
                {
                    nextPhase = -1;
                    this.SetDataRoot(item);
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        if (obj33.Target is global::Obvoto.Studio.Ui.DeviceSetting element33)
                        {
                            element33.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    this.initialized = true;
                }
                // Phase 0 maps to bit 1, so this pushes the values. Higher phases map to bits
                // outside the masks.
                Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel>(item), 1 << (int)phase);
            }

            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
                
            }

            // ICameraSettingsTemplates_Bindings

            public void Initialize()
            {
                if (!this.initialized)
                {
                    this.Update();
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

            /// <summary>
            /// Drops the PropertyChanged subscription before replacing the root. A null root leaves
            /// dataRoot unchanged and returns false.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }


            /// <summary>
            /// Reads SliderValue from the root, and fails when no root is bound, so the header
            /// formatter is never called with a missing value.
            /// </summary>
            private bool TryGet_SliderValue(out double val)
            {

                // TryGet_ always succeeds, so v1 != null is the real check here.
                if (TryGet_(out var v1) && v1 != null)
                {
                    val = v1.SliderValue;
                    return true;
                }

                val = default;
                return false;
            }
            /// <summary>
            /// Always returns true, even when dataRoot is null. Each caller must therefore test the
            /// value for null itself.
            /// </summary>
            private bool TryGet_(out global::Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel val)
            {
                    val = dataRoot;
                    return true;
            }
            /// <summary>
            /// Like TryGet_SliderValue, this fails with a default unit when there is no root, which
            /// stops the header update.
            /// </summary>
            private bool TryGet_UiUnit(out global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT val)
            {

                if (TryGet_(out var v1) && v1 != null)
                {
                    val = v1.UiUnit;
                    return true;
                }

                val = default;
                return false;
            }
            /// <summary>
            /// Succeeds only when a non-null root is bound, and returns that root unchanged.
            /// </summary>
            private bool TryGet_Cast_Root_To_ExposureCompensationSettingViewModel(out global::Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel val)
            {

                if (TryGet_(out var v1) && v1 != null)
                {
                    val = v1;
                    return true;
                }

                val = default;
                return false;
            }

            // Update methods for each path node used in binding steps.
            private void Invoke_Obvoto_Studio_Ui_Converters_ExposureCompensationFormat_M_Format_2031611185(int phase)
            {
                // Both inputs must be present. If no root is bound, the method returns early and
                // the header keeps its previous text.
                if (!TryGet_SliderValue(out var p1_0))
                {
                    return;
                }
                if (!TryGet_UiUnit(out var p1_1))
                {
                    return;
                }
                // The formatter receives SliderValue and UiUnit and returns the header text. It
                // runs before the phase check, so the value is computed even when the mask then
                // rejects it.
                var _bindingValue = global::Obvoto.Studio.Ui.Converters.ExposureCompensationFormat.Format(p1_0, p1_1);
                // Writes the header only for phase 0, a full refresh or a data change, and only
                // while the DeviceSetting is still alive.
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0 && this.obj33.Target as global::Obvoto.Studio.Ui.DeviceSetting != null)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValue(this.obj33.Target as global::Obvoto.Studio.Ui.DeviceSetting, _bindingValue, null);
                }
            }
        }
    }
}

#pragma warning restore 1591
