/*
 * Binding objects for the data templates in the CameraSettingsTemplates resource dictionary push
 * view-model values into WinUI elements and keep them current. Each Bindings class stores its
 * named elements in Connect and takes a data root from DataContextChanged or from phased
 * ProcessBindings calls. It then pushes values in Update_ through
 * CameraSettingsTemplates.XamlBindingSetters, gated by a phase bitmask. A paired BindingsTracking
 * class holds only a weak reference back to its Bindings object, owns the PropertyChanged and
 * CollectionChanged subscriptions on the view models, and calls back into the Bindings with
 * DATA_CHANGED when a watched property changes. The obj12 template shows a camera device-info
 * group's three sub-view-models in ContentPresenters, the obj17 template drives a Slider and a
 * DeviceSetting from an LED brightness view model, and the obj9 tracker manages listeners for a
 * detail setting group, its Settings collection and an expander's IsExpanded state.
 */
#pragma warning disable 1591
namespace Obvoto.Studio.Ui
{
    /// <summary>
    /// CameraSettingsTemplates
    /// </summary>
    public sealed partial class CameraSettingsTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class CameraSettingsTemplates_obj9_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {
            
            private partial class CameraSettingsTemplates_obj9_BindingsTracking
            {
                /// <summary>
                /// Moves the root PropertyChanged subscription of the obj9 bindings to a new detail
                /// group view model. It unsubscribes from the current dataRoot before subscribing,
                /// so a repeat call with the same object leaves one handler, not two. Passing null
                /// only unsubscribes and leaves dataRoot unchanged, so listeners can be detached
                /// without clearing the root.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Camera.DetailSettingGroupViewModel obj)
                {
                    // Yields null once the bindings object has been collected, and in that case
                    // nothing below is touched.
                    CameraSettingsTemplates.CameraSettingsTemplates_obj9_Bindings bindings = TryGetBindingObject();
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
                /// Handles PropertyChanged raised by the Settings collection. It takes no action
                /// for any property name, so its only effect is the liveness check in
                /// TryGetBindingObject, which drops all listeners if the bindings object is gone.
                /// </summary>
                public void PropertyChanged_Settings(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj9_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        if (string.IsNullOrEmpty(propName))
                        {
                        }
                    }
                }

                /// <summary>
                /// Handles CollectionChanged on Settings. As with the property handler, its only
                /// effect is the liveness check performed by TryGetBindingObject.
                /// </summary>
                public void CollectionChanged_Settings(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj9_Bindings bindings = TryGetBindingObject();
                }

                /// <summary>
                /// Tracks the Settings collection for both property and collection change events.
                /// cache_Settings holds the instance currently subscribed, so when the same
                /// instance arrives again nothing changes and handlers never stack.
                /// </summary>
                public void UpdateChildListeners_Settings(global::Obvoto.BaseClasses.Core.Collections.FilteredObservableCollection<global::Obvoto.Studio.ViewModels.Settings.SettingItemViewModel> obj)
                {
                    if (obj != cache_Settings)
                    {
                        // The previous collection is detached first, so events from a replaced
                        // collection stop reaching this tracker.
                        if (cache_Settings != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_Settings).PropertyChanged -= PropertyChanged_Settings;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)cache_Settings).CollectionChanged -= CollectionChanged_Settings;
                            // Cleared before the null check below, so passing null leaves no
                            // collection cached and a later non-null call subscribes afresh.
                            cache_Settings = null;
                        }
                        if (obj != null)
                        {
                            // The new collection is cached before subscribing, so the next call
                            // can compare against it and detach it.
                            cache_Settings = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_Settings;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)obj).CollectionChanged += CollectionChanged_Settings;
                        }
                    }
                }

                /// <summary>
                /// Registers a change callback for Expander.IsExpandedProperty on the
                /// DeviceSettingsGroup, so a change of that property on the control is written back
                /// through UpdateTwoWay_9_IsExpanded.
                /// </summary>
                public void RegisterTwoWayListener_9(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Expander.IsExpandedProperty, (s, p) =>
                    {
                        // The callback resolves the bindings through the weak reference on every
                        // call instead of capturing them. The registration therefore does not keep
                        // the bindings object alive, and once it is collected the callback does
                        // nothing.
                        CameraSettingsTemplates.CameraSettingsTemplates_obj9_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_9_IsExpanded();
                        }
                    });
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
        private partial class CameraSettingsTemplates_obj12_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// Camera device-info group view model whose three sub-view-models fill the presenters.
            /// It is set by SetDataRoot and by the tracker's UpdateChildListeners_, and it is left
            /// unchanged when a null data context arrives.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.CameraDeviceInfoSettingGroupViewModel dataRoot = null;
            /// <summary>
            /// True once a full or phase-0 update has run. Initialize checks it to avoid a second
            /// full refresh, and StopTracking clears it.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// Bit 31, equal to int.MinValue (-2147483648). It marks a full, non-phased update from
            /// Update() and passes every phase mask in this class.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            /// <summary>
            /// Bit 30 (1073741824). It marks a refresh triggered by a PropertyChanged event from
            /// the root view model.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);
            
            /// <summary>
            /// Searched first by LookupConverter. It must be set through SetConverterLookupRoot
            /// before an update reaches a converter lookup, because ContainsKey is called on it
            /// with no null check.
            /// </summary>
            private global::Microsoft.UI.Xaml.ResourceDictionary localResources;
            
            /// <summary>
            /// Makes sure the DataContextChanged handler is removed from the root StackPanel only
            /// on the first phase-0 pass.
            /// </summary>
            private bool removedDataContextHandler = false;
            
            /// <summary>
            /// The root StackPanel is held weakly so these bindings do not keep the template's
            /// visual tree alive. Readers must check Target for null.
            /// </summary>
            private global::System.WeakReference obj12;
            /// <summary>
            /// Presenters 13, 14 and 15 show the low-light, status LED and LED brightness
            /// sub-view-models, in that order.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.ContentPresenter obj13;
            private global::Microsoft.UI.Xaml.Controls.ContentPresenter obj14;
            private global::Microsoft.UI.Xaml.Controls.ContentPresenter obj15;
            
            /// <summary>
            /// Owns every event subscription. It is built with a weak back reference to this
            /// object, so dropping these bindings lets the tracker detach itself.
            /// </summary>
            private CameraSettingsTemplates_obj12_BindingsTracking bindingsTracking;
            
            public CameraSettingsTemplates_obj12_Bindings()
            {
                bindingsTracking = new CameraSettingsTemplates_obj12_BindingsTracking(this);
            }
            
            /// <summary>
            /// Called for each named element when the template is instantiated. connectionId
            /// chooses the field that stores the element, and ids not listed are ignored.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 12:
                        // Only the root is wrapped in a WeakReference. The presenters are held
                        // strongly because setters write to them directly.
                        this.obj12 = new global::System.WeakReference((global::Microsoft.UI.Xaml.Controls.StackPanel)target);
                        break;
                
                    case 13:
                        this.obj13 = (global::Microsoft.UI.Xaml.Controls.ContentPresenter)target;
                        break;
                
                    case 14:
                        this.obj14 = (global::Microsoft.UI.Xaml.Controls.ContentPresenter)target;
                        break;
                
                    case 15:
                        this.obj15 = (global::Microsoft.UI.Xaml.Controls.ContentPresenter)target;
                        break;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // No element in this template needs a nested connector, so null is returned for
                // every id.
                return null;
            }
            
            /// <summary>
            /// Reacts to a new DataContext on the root element. SetDataRoot returns false for null,
            /// so a cleared data context releases listeners but skips Update, and the presenters
            /// keep their last values.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }
            
            /// <summary>
            /// Throws on every call. Phased work for this template goes through the ProcessBindings
            /// overloads instead.
            /// </summary>
            public bool ProcessBinding(uint phase)
            {
                throw new global::System.NotImplementedException();
            }
            
            /// <summary>
            /// Adapter for ContainerContentChanging. The unsigned phase is cast to int and the
            /// computed next phase is returned; it is always -1, so no later phase is ever
            /// requested.
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)(args.Phase), out nextPhase);
                return nextPhase;
            }
            
            /// <summary>
            /// Resetting a recycled template only drops event subscriptions. dataRoot and the
            /// element values stay until the next ProcessBindings call.
            /// </summary>
            public void ResetTemplate()
            {
                Recycle();
            }
            
            /// <summary>
            /// Entry point for phased list-container binding. Phase 0 installs item as the data
            /// root and stops listening to DataContextChanged, because from then on the container
            /// supplies the data. The phase number becomes a bit: phase 0 gives 1, which passes the
            /// mask in Update_ and sets the presenters, while phase 1 gives 2, which the mask
            /// rejects, so only listener bookkeeping runs.
            /// </summary>
            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                switch(phase)
                {
                    case 0:
                        nextPhase = -1;
                        // The return value is ignored. A null item keeps the old dataRoot, but
                        // Update_ below receives null and therefore sets nothing.
                        SetDataRoot(item);
                        
                        if (!removedDataContextHandler)
                        {
                            removedDataContextHandler = true;
                            // The StackPanel may already have been collected; then the removal is
                            // skipped but the flag still stays set.
                            global::Microsoft.UI.Xaml.Controls.StackPanel element12 = obj12.Target as global::Microsoft.UI.Xaml.Controls.StackPanel;
                            if (element12 != null)
                            {
                                element12.DataContextChanged -= DataContextChangedHandler;
                            }
                        }
                        
                        // Set here so a later Initialize call does not repeat the work with a full
                        // NOT_PHASED update.
                        initialized = true;
                        break;
                }

                // The cast throws InvalidCastException if the container supplies an item of a
                // different type.
                Update_((global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.CameraDeviceInfoSettingGroupViewModel) item, (1 << phase));
            }
            
            /// <summary>
            /// Detaches all view-model event handlers so a recycled container stops reacting to its
            /// previous item.
            /// </summary>
            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }
            
            public void Initialize()
            {   
                // Runs a full update only when neither Update nor a phase-0 ProcessBindings has
                // run since construction or the last StopTracking.
                if (!initialized)
                {
                    Update();
                }
            }
            
            public void Update()
            {
                // NOT_PHASED passes every mask, so every presenter is refreshed from the current
                // dataRoot.
                Update_(dataRoot, NOT_PHASED);
                initialized = true;
            }
            
            /// <summary>
            /// Unsubscribes everything and clears initialized, so the next Initialize performs a
            /// full Update again.
            /// </summary>
            public void StopTracking()
            {                
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }
            
            /// <summary>
            /// No element in this template can be unloaded, so any connectionId is rejected.
            /// </summary>
            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            /// <summary>
            /// Releases current listeners first, even when newDataRoot is null. Only a non-null
            /// value replaces dataRoot and yields true; an object of another type makes the cast
            /// throw InvalidCastException.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    dataRoot = (global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.CameraDeviceInfoSettingGroupViewModel) newDataRoot;
                    return true;
                }
                return false;
            }
            
            public void SetConverterLookupRoot(global::Microsoft.UI.Xaml.ResourceDictionary resources)
            {
                this.localResources = resources;
            }
            
            /// <summary>
            /// Finds a converter by key, preferring localResources and falling back to the
            /// application-wide resources when the key is absent locally. The result is cast to
            /// IValueConverter.
            /// </summary>
            public global::Microsoft.UI.Xaml.Data.IValueConverter LookupConverter(string key)
            {
                return (global::Microsoft.UI.Xaml.Data.IValueConverter)(localResources.ContainsKey(key) ? localResources[key] : global::Microsoft.UI.Xaml.Application.Current.Resources[key]);
            }

            /// <summary>
            /// Update_ (CameraDeviceInfoSettingGroupViewModel)
            /// Phase: (1 << 0) | (1 << 30) = 1073741825
            /// Default: -2147483648, 1073741824
            /// </summary>
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.CameraDeviceInfoSettingGroupViewModel obj, int phase)
            {
                // Re-subscribes to the root view model's PropertyChanged before any values are
                // pushed, so later property changes come back as DATA_CHANGED updates.
                bindingsTracking.UpdateChildListeners_(obj);
                // -1073741823 is 0xC0000001, which has bits 31, 30 and 0 set, so NOT_PHASED,
                // DATA_CHANGED and phase 0 all pass. For example, Update() passes int.MinValue;
                // the AND yields int.MinValue, which is nonzero, so all three sub-view-models are
                // pushed.
                if (obj != null && (phase & (-1073741823)) != 0)
                {
                    // The three sub-view-models are independent; each one updates its own
                    // presenter and its own subscription.
                    Update_LowLightSettingVm(obj.LowLightSettingVm, phase);
                    Update_StatusLEDVm(obj.StatusLEDVm, phase);
                    Update_LEDBrightnessVm(obj.LEDBrightnessVm, phase);
                }
            }
            /// <summary>
            /// Update_ (CameraDeviceInfoSettingGroupViewModel), LowLightSettingVm
            /// Phase: (1 << 0) | (1 << 30) = 1073741825
            /// Default: -2147483648, 1073741824
            /// </summary>
            private void Update_LowLightSettingVm(global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LowLightSettingViewModel obj, int phase)
            {
                // Subscribes to the low-light view model's PropertyChanged first. Because of the
                // cache check in the tracker, this is a no-op when the same instance arrives
                // again.
                bindingsTracking.UpdateChildListeners_LowLightSettingVm(obj);
                if ((phase & (-1073741823)) != 0)
                {
                    // Content and Visibility are both derived from the same sub-view-model through
                    // the converter keyed NullToCollapsedConverter, so a swapped or cleared
                    // sub-view-model updates both together. Casting the converter result to
                    // Visibility throws if it returns another type.
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentPresenter_Content(this.obj13, obj, null);
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj13, (global::Microsoft.UI.Xaml.Visibility)(global::System.Object)LookupConverter("NullToCollapsedConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                }
            }
            /// <summary>
            /// Update_ (CameraDeviceInfoSettingGroupViewModel), StatusLEDVm
            /// Phase: (1 << 0) | (1 << 30) = 1073741825
            /// Default: -2147483648, 1073741824
            /// </summary>
            private void Update_StatusLEDVm(global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.StatusLEDViewModel obj, int phase)
            {
                // Same pattern as the low-light slot, for the status LED view model and presenter
                // 14.
                bindingsTracking.UpdateChildListeners_StatusLEDVm(obj);
                if ((phase & (-1073741823)) != 0)
                {
                    // Presenter 14 gets both its content and its visibility from StatusLEDVm.
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentPresenter_Content(this.obj14, obj, null);
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj14, (global::Microsoft.UI.Xaml.Visibility)(global::System.Object)LookupConverter("NullToCollapsedConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                }
            }
            /// <summary>
            /// Update_ (CameraDeviceInfoSettingGroupViewModel), LEDBrightnessVm
            /// Phase: (1 << 0) | (1 << 30) = 1073741825
            /// Default: -2147483648, 1073741824
            /// </summary>
            private void Update_LEDBrightnessVm(global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LEDBrightnessViewModel obj, int phase)
            {
                // Same pattern again, for the LED brightness view model and presenter 15.
                bindingsTracking.UpdateChildListeners_LEDBrightnessVm(obj);
                if ((phase & (-1073741823)) != 0)
                {
                    // Presenter 15 gets both its content and its visibility from LEDBrightnessVm.
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentPresenter_Content(this.obj15, obj, null);
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj15, (global::Microsoft.UI.Xaml.Visibility)(global::System.Object)LookupConverter("NullToCollapsedConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private class CameraSettingsTemplates_obj12_BindingsTracking
            {
                /// <summary>
                /// Weak, so subscriptions on long-lived view models do not keep the bindings object
                /// alive. It is set to null once its target is found to be collected.
                /// </summary>
                private global::System.WeakReference<CameraSettingsTemplates.CameraSettingsTemplates_obj12_Bindings> weakRefToBindingObj;

                /// <summary>
                /// The sub-view-models currently subscribed. They are used to skip resubscribing
                /// the same instance and to know which object to detach.
                /// </summary>
                private global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LowLightSettingViewModel cache_LowLightSettingVm = null;
                private global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.StatusLEDViewModel cache_StatusLEDVm = null;
                private global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LEDBrightnessViewModel cache_LEDBrightnessVm = null;

                public CameraSettingsTemplates_obj12_BindingsTracking(CameraSettingsTemplates.CameraSettingsTemplates_obj12_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates.CameraSettingsTemplates_obj12_Bindings>(obj);
                }
            
                /// <summary>
                /// Returns the bindings object or null. The first time it finds the target
                /// collected, it clears the weak reference and releases all listeners. That release
                /// calls UpdateChildListeners_, whose own TryGetBindingObject now sees a null
                /// reference and returns null at once, so the cleanup does not recurse.
                /// </summary>
                public CameraSettingsTemplates.CameraSettingsTemplates_obj12_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj12_Bindings bindings = null;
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
                /// Passes null for every slot. The root handler is removed only while the bindings
                /// object is still reachable, and the three sub-view-model handlers are removed
                /// through their caches regardless.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                    UpdateChildListeners_LowLightSettingVm(null);
                    UpdateChildListeners_StatusLEDVm(null);
                    UpdateChildListeners_LEDBrightnessVm(null);
                }

                /// <summary>
                /// Handles changes on the root view model. A null or empty property name means any
                /// property may have changed, so all three sub-view-models are re-read. A listed
                /// name refreshes only that slot, and any other name is ignored. Every refresh uses
                /// DATA_CHANGED, which passes the presenter masks.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj12_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        // A sender of another type casts to null, and then no update happens.
                        global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.CameraDeviceInfoSettingGroupViewModel viewModelInstance = sender as global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.CameraDeviceInfoSettingGroupViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (viewModelInstance != null)
                            {
                                bindings.Update_LowLightSettingVm(viewModelInstance.LowLightSettingVm, DATA_CHANGED);
                                bindings.Update_StatusLEDVm(viewModelInstance.StatusLEDVm, DATA_CHANGED);
                                bindings.Update_LEDBrightnessVm(viewModelInstance.LEDBrightnessVm, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                case "LowLightSettingVm":
                                    if (viewModelInstance != null)
                                    {
                                        bindings.Update_LowLightSettingVm(viewModelInstance.LowLightSettingVm, DATA_CHANGED);
                                    }
                                    break;
                                case "StatusLEDVm":
                                    if (viewModelInstance != null)
                                    {
                                        bindings.Update_StatusLEDVm(viewModelInstance.StatusLEDVm, DATA_CHANGED);
                                    }
                                    break;
                                case "LEDBrightnessVm":
                                    if (viewModelInstance != null)
                                    {
                                        bindings.Update_LEDBrightnessVm(viewModelInstance.LEDBrightnessVm, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                    }
                }
                
                /// <summary>
                /// Unsubscribes from the current root before subscribing to obj, so calling it
                /// twice with the same view model leaves one handler. With null it only detaches
                /// and keeps dataRoot.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.CameraDeviceInfoSettingGroupViewModel obj)
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj12_Bindings bindings = TryGetBindingObject();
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
                /// Takes no action for any property name; its only effect is the liveness check in
                /// TryGetBindingObject.
                /// </summary>
                public void PropertyChanged_LowLightSettingVm(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj12_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        if (string.IsNullOrEmpty(propName))
                        {
                        }
                    }
                }

                /// <summary>
                /// Skips everything when obj is the cached instance. Otherwise it detaches the old
                /// low-light view model and attaches the new one.
                /// </summary>
                public void UpdateChildListeners_LowLightSettingVm(global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LowLightSettingViewModel obj)
                {
                    if (obj != cache_LowLightSettingVm)
                    {
                        if (cache_LowLightSettingVm != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_LowLightSettingVm).PropertyChanged -= PropertyChanged_LowLightSettingVm;
                            cache_LowLightSettingVm = null;
                        }
                        if (obj != null)
                        {
                            cache_LowLightSettingVm = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_LowLightSettingVm;
                        }
                    }
                }

                /// <summary>
                /// Like the low-light handler, it acts on no property name and only checks that the
                /// bindings still exist.
                /// </summary>
                public void PropertyChanged_StatusLEDVm(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj12_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        if (string.IsNullOrEmpty(propName))
                        {
                        }
                    }
                }

                /// <summary>
                /// Same cache-and-swap logic as the other slots, here for the status LED view
                /// model.
                /// </summary>
                public void UpdateChildListeners_StatusLEDVm(global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.StatusLEDViewModel obj)
                {
                    if (obj != cache_StatusLEDVm)
                    {
                        if (cache_StatusLEDVm != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_StatusLEDVm).PropertyChanged -= PropertyChanged_StatusLEDVm;
                            cache_StatusLEDVm = null;
                        }
                        if (obj != null)
                        {
                            cache_StatusLEDVm = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_StatusLEDVm;
                        }
                    }
                }

                /// <summary>
                /// Acts on no property name; the only effect is the liveness check.
                /// </summary>
                public void PropertyChanged_LEDBrightnessVm(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj12_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        if (string.IsNullOrEmpty(propName))
                        {
                        }
                    }
                }

                /// <summary>
                /// Same cache-and-swap logic, for the LED brightness view model.
                /// </summary>
                public void UpdateChildListeners_LEDBrightnessVm(global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LEDBrightnessViewModel obj)
                {
                    if (obj != cache_LEDBrightnessVm)
                    {
                        if (cache_LEDBrightnessVm != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_LEDBrightnessVm).PropertyChanged -= PropertyChanged_LEDBrightnessVm;
                            cache_LEDBrightnessVm = null;
                        }
                        if (obj != null)
                        {
                            cache_LEDBrightnessVm = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_LEDBrightnessVm;
                        }
                    }
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
        private partial class CameraSettingsTemplates_obj17_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// LED brightness view model bound to this template. It is also the object that TryGet_
            /// hands to the thumb tooltip converter factory.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LEDBrightnessViewModel dataRoot = null;
            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);
            
            private bool removedDataContextHandler = false;
            
            /// <summary>
            /// The root DeviceSetting, held weakly. IsSettingEnabled is written through it only
            /// while it is still alive.
            /// </summary>
            private global::System.WeakReference obj17;
            /// <summary>
            /// The Slider receives the step size, the maximum and the thumb tooltip converter.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.Slider obj18;
            private global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior obj19;
            
            private CameraSettingsTemplates_obj17_BindingsTracking bindingsTracking;
            
            public CameraSettingsTemplates_obj17_Bindings()
            {
                bindingsTracking = new CameraSettingsTemplates_obj17_BindingsTracking(this);
            }
            
            /// <summary>
            /// Stores the named elements. The slider's two-way listener is registered as soon as
            /// the slider is connected, so changes on the control can flow back whenever bindings
            /// exist.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 17:
                        this.obj17 = new global::System.WeakReference((global::Obvoto.Studio.Ui.DeviceSetting)target);
                        break;
                
                    case 18:
                        this.obj18 = (global::Microsoft.UI.Xaml.Controls.Slider)target;
                        bindingsTracking.RegisterTwoWayListener_18(this.obj18);
                        break;
                
                    case 19:
                        this.obj19 = (global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior)target;
                        break;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                return null;
            }
            
            /// <summary>
            /// A null data context leaves dataRoot in place and skips Update, exactly as in the
            /// other template.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }
            
            /// <summary>
            /// Throws on every call; this template also works only through ProcessBindings.
            /// </summary>
            public bool ProcessBinding(uint phase)
            {
                throw new global::System.NotImplementedException();
            }
            
            /// <summary>
            /// Wraps the ContainerContentChanging arguments. The phase is cast to int, and the
            /// result is always -1.
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)(args.Phase), out nextPhase);
                return nextPhase;
            }
            
            /// <summary>
            /// Only detaches subscriptions; the slider keeps its values until rebound.
            /// </summary>
            public void ResetTemplate()
            {
                Recycle();
            }
            
            /// <summary>
            /// Phase 0 sets the root and removes the DeviceSetting's DataContextChanged handler
            /// once. Later phases shift to bits that fail the property masks, so for them only the
            /// listener update and the pending-binding flush in Update_ run.
            /// </summary>
            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                switch(phase)
                {
                    case 0:
                        nextPhase = -1;
                        SetDataRoot(item);
                        
                        if (!removedDataContextHandler)
                        {
                            removedDataContextHandler = true;
                            global::Obvoto.Studio.Ui.DeviceSetting element17 = obj17.Target as global::Obvoto.Studio.Ui.DeviceSetting;
                            if (element17 != null)
                            {
                                element17.DataContextChanged -= DataContextChangedHandler;
                            }
                        }
                        
                        initialized = true;
                        break;
                }

                // The cast throws InvalidCastException for an item that is not an LED brightness
                // view model.
                Update_((global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LEDBrightnessViewModel) item, (1 << phase));
            }
            
            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }
            
            public void Initialize()
            {   
                if (!initialized)
                {
                    Update();
                }
            }
            
            /// <summary>
            /// A NOT_PHASED pass sets every property and also queues the thumb tooltip converter.
            /// </summary>
            public void Update()
            {
                Update_(dataRoot, NOT_PHASED);
                initialized = true;
            }
            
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
            /// Always releases listeners first; only a non-null root replaces dataRoot and yields
            /// true.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    dataRoot = (global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LEDBrightnessViewModel) newDataRoot;
                    return true;
                }
                return false;
            }
            
            /// <summary>
            /// Succeeds only when dataRoot is non-null. TryGet_ always succeeds, so this null check
            /// is what prevents the converter factory from being called when no view model has been
            /// set.
            /// </summary>
            private bool TryGet_Cast_Root_To_LEDBrightnessViewModel(out global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LEDBrightnessViewModel val)
            {
                global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LEDBrightnessViewModel tmp;
                if (TryGet_(out tmp) && tmp != null)
                {
                    val = tmp;
                    return true;
                }
                else
                {
                    val = null;
                    return false;
                }
            }
            
            /// <summary>
            /// Reads dataRoot directly, never the obj passed to Update_.
            /// </summary>
            private bool TryGet_(out global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LEDBrightnessViewModel val)
            {
                val = dataRoot;
                return true;
            }
            
            
            /// <summary>
            /// Runs from CompleteUpdate. It builds a converter from the current dataRoot through
            /// SliderDisplayFormat.ThumbToolTipConverterFor and, for NOT_PHASED or phase 0, assigns
            /// it to the slider's ThumbToolTipValueConverter. With no dataRoot it returns before
            /// calling the factory.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_3294791571(int phase)
            {
                global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LEDBrightnessViewModel vmRoot;
                if (!TryGet_Cast_Root_To_LEDBrightnessViewModel(out vmRoot))
                {
                    return;
                }
                global::Microsoft.UI.Xaml.Data.IValueConverter Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_3294791571 = global::Obvoto.Studio.Ui.Converters.SliderDisplayFormat.ThumbToolTipConverterFor(vmRoot);
                // This mask lacks bit 30. A DATA_CHANGED pass (1073741824) therefore ANDs to 0 and
                // leaves the current converter on the slider.
                if ((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_ThumbToolTipValueConverter(this.obj18, Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_3294791571, null);
                }
            }
            /// <summary>
            /// Runs the function bindings queued during Update_. The dictionary is swapped for a
            /// fresh one before iterating, so a binding that queues more work adds to the new
            /// dictionary instead of changing the one being enumerated. Because entries are keyed,
            /// each one runs at most once per pass.
            /// </summary>
            private void CompleteUpdate(int phase)
            {
                global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> pendingFunctionBindings = PendingFunctionBindings;
                PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
                foreach (InvokeFunctionDelegate pair in pendingFunctionBindings.Values)
                {
                    pair.Invoke(phase);
                }
            }
            /// <summary>
            /// Update_ (LEDBrightnessViewModel)
            /// Phase: (1 << 0) | (1 << 30) = 1073741825
            /// Default: -2147483648, 1073741824
            /// </summary>
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LEDBrightnessViewModel obj, int phase)
            {
                // Subscribes to the view model's changes, then pushes values in a fixed order:
                // IsEnabled and StepSize, then the converter queue entry, then Maximum and the
                // value properties.
                bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    if ((phase & (-1073741823)) != 0)
                    {
                        Update_IsEnabled(obj.IsEnabled, phase);
                        Update_StepSize(obj.StepSize, phase);
                    }
                    if ((phase & ((1 << 31) | (1 << 0))) != 0)
                    {
                        // The converter is queued only for phase 0 or NOT_PHASED, because this
                        // check uses the narrower mask.
                        Update_Cast_Root_To_LEDBrightnessViewModel(obj, phase);
                    }
                    if ((phase & (-1073741823)) != 0)
                    {
                        Update_MaxValue(obj.MaxValue, phase);
                        Update_SliderValue(obj.SliderValue, phase);
                        Update_MinValue(obj.MinValue, phase);
                        Update_DefaultValue(obj.DefaultValue, phase);
                    }
                }
                // Queued again after the null check under the same key, so one pass still runs it
                // at most once. Because the invocation reads dataRoot rather than obj, a null obj
                // still uses whatever root was last set, or does nothing if none was.
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_3294791571(phase);
                // Flushes the queue after every property setter above has run, so the converter is
                // assigned last.
                CompleteUpdate(phase);
            }
            /// <summary>
            /// Update_ (LEDBrightnessViewModel), IsEnabled
            /// Phase: (1 << 0) | (1 << 30) = 1073741825
            /// Default: -2147483648, 1073741824
            /// </summary>
            private void Update_IsEnabled(bool obj, int phase)
            {
                // The value is written to the root DeviceSetting only while its weak reference
                // still has a target.
                if ((phase & (-1073741823)) != 0)
                {
                    if ((this.obj17.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                    {
                        CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled((this.obj17.Target as global::Obvoto.Studio.Ui.DeviceSetting), obj);
                    }
                }
            }
            /// <summary>
            /// Update_ (LEDBrightnessViewModel), StepSize
            /// Phase: (1 << 0) | (1 << 30) = 1073741825
            /// Default: -2147483648, 1073741824
            /// </summary>
            private void Update_StepSize(double obj, int phase)
            {
                // StepSize maps to the slider's StepFrequency, so a step of 5 makes the thumb move
                // in increments of 5.
                if ((phase & (-1073741823)) != 0)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_StepFrequency(this.obj18, obj);
                }
            }
            /// <summary>
            /// Update_ (LEDBrightnessViewModel), $root as LEDBrightnessViewModel
            /// Phase: (1 << 0) | (1 << 31)
            /// Default: -2147483648
            /// </summary>
            private void Update_Cast_Root_To_LEDBrightnessViewModel(global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LEDBrightnessViewModel obj, int phase)
            {
                // A null view model queues nothing here; the queue entry added at the end of
                // Update_ still applies.
                if (obj != null)
                {
                    Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_3294791571(phase);
                }
            }
            /// <summary>
            /// Stores the invoke delegate under a fixed key. Repeated calls in one pass overwrite
            /// the same entry instead of adding a second one.
            /// </summary>
            private void Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_3294791571(int phase)
            {
                if ((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_3294791571"] = Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_3294791571;
                }
            }
            /// <summary>
            /// Update_ (LEDBrightnessViewModel), MaxValue
            /// Phase: (1 << 0) | (1 << 30) = 1073741825
            /// Default: -2147483648, 1073741824
            /// </summary>
            private void Update_MaxValue(double obj, int phase)
            {
                // Sets the slider's Maximum from MaxValue whenever the phase mask passes.
                if ((phase & (-1073741823)) != 0)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Maximum(this.obj18, obj);
                }
            }

            /// <summary>
            /// Function bindings queued during an Update_ pass, keyed by name. CompleteUpdate
            /// replaces it with an empty dictionary before running the entries.
            /// </summary>
            private global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
        }
    }
}
