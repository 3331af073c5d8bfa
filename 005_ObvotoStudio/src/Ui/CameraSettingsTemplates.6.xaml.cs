/*
 * Keeps two item templates' controls in step with settings view models. The first binding class
 * pushes lock state, a restore-defaults command and a `Settings` collection from a white-balance
 * group view model onto a `DeviceSettingsGroup` expander and an `ItemsControl`, and writes the
 * expander's `IsExpanded` and `IsLocked` back to the view model. The second binding class pushes
 * values from a tint setting view model onto a `DeviceSetting` header, a `Slider` and the slider's
 * default-value behavior, and writes the slider's `Value` back to `SliderPosition`. Each update
 * carries a phase bitmask that decides which targets it may touch. Nested tracking classes hold
 * only a weak reference to their binding object, subscribe to view model and collection events,
 * and drop those subscriptions once the binding object is gone.
 */
namespace Obvoto.Studio.Ui
{
    public sealed partial class CameraSettingsTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class CameraSettingsTemplates_obj81_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Obvoto.Studio.Ui.CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// Update_IsLocked (bool, int)
            /// </summary>
            private void Update_IsLocked(bool obj, int phase)
            {
                // The mask admits full refreshes (`NOT_PHASED`), property-change notifications
                // (`DATA_CHANGED`) and phase 0 of container processing (bit 0). Any other phase
                // bit, such as 4 for phase 2, leaves the lock state untouched.
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // The element is held through a weak reference, so `Target` is null once it
                    // has been collected; in that case nothing is set.
                    if((global::Microsoft.UI.Xaml.Controls.Expander)obj81.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_IsLocked(obj81.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup, obj);
                    }
                }
            }
            /// <summary>
            /// Update_RestoreDefaultsCommand (global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand, int)
            /// </summary>
            private void Update_RestoreDefaultsCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                // `DATA_CHANGED` is left out of this mask, so the command is applied only on full
                // or phase-0 updates. `PropertyChanged_` has no branch for this property either.
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    if((global::Microsoft.UI.Xaml.Controls.Expander)obj81.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_RestoreDefaultsCommand(obj81.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup, obj, null);
                    }
                }
            }
            /// <summary>
            /// Update_Settings (global::Obvoto.BaseClasses.Core.Collections.FilteredObservableCollection`1<global::Obvoto.Studio.ViewModels.Settings.SettingItemViewModel>, int)
            /// </summary>
            private void Update_Settings(global::Obvoto.BaseClasses.Core.Collections.FilteredObservableCollection<global::Obvoto.Studio.ViewModels.Settings.SettingItemViewModel> obj, int phase)
            {
                // The collection subscription is moved to the new collection before the phase
                // check. The tracker therefore follows the latest `Settings` instance even when
                // the `ItemsSource` setter below is skipped.
                bindingsTracking.UpdateChildListeners_Settings(obj);
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // `obj82` is the `ItemsControl` whose items come from the filtered settings
                    // collection.
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(obj82, obj, null);
                }
            }

            /// <summary>
            /// UpdateTwoWay_81_IsExpanded (bool)
            /// </summary>
            private void UpdateTwoWay_81_IsExpanded()
            {
                // Write-back is ignored until the first update has set `initialized`, after
                // `StopTracking` clears it, and while no view model is attached.
                if(initialized && dataRoot != null)
                {
                    // Copies the group control's current `IsExpanded` into the view model. If the
                    // view model then raises `PropertyChanged` for `IsExpanded`,
                    // `PropertyChanged_` pushes the value back through `Update_IsExpanded`.
                    dataRoot.IsExpanded = (obj81.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup).IsExpanded;
                }
            }
            /// <summary>
            /// UpdateTwoWay_81_IsLocked (bool)
            /// </summary>
            private void UpdateTwoWay_81_IsLocked()
            {
                if(initialized && dataRoot != null)
                {
                    // Same round trip as `IsExpanded`, but for the lock state; the return path
                    // runs through `Update_IsLocked`.
                    dataRoot.IsLocked = (obj81.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup).IsLocked;
                }
            }

            /// <summary>
            /// Listens to the view model and its `Settings` collection on behalf of the binding
            /// object, and forwards changes to it for as long as it is still alive.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private class CameraSettingsTemplates_obj81_BindingsTracking 
            {
                /// <summary>
                /// The tracker is referenced by event sources; a weak link lets the binding object
                /// be collected even while those subscriptions exist.
                /// </summary>
                private global::System.WeakReference<CameraSettingsTemplates_obj81_Bindings> weakRefToBindingObj; 
                /// <summary>
                /// The collection currently subscribed to. It is compared by reference to skip
                /// resubscribing, and it is the object unsubscribed from when the collection
                /// changes.
                /// </summary>
                private global::Obvoto.BaseClasses.Core.Collections.FilteredObservableCollection<global::Obvoto.Studio.ViewModels.Settings.SettingItemViewModel> cache_Settings; 

                public CameraSettingsTemplates_obj81_BindingsTracking(CameraSettingsTemplates_obj81_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates_obj81_Bindings>(obj);
                }

                /// <summary>
                /// Returns the live binding object, or null once it has been collected. On the
                /// first miss it clears the weak reference and releases every listener, so later
                /// calls return null without checking again.
                /// </summary>
                public CameraSettingsTemplates_obj81_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates_obj81_Bindings bindingObject = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            // The reference is cleared before releasing listeners. The nested
                            // `TryGetBindingObject` call inside `UpdateChildListeners_` then sees
                            // null and returns at once instead of re-entering this branch.
                            weakRefToBindingObj = null;
                            this.ReleaseAllListeners();
                        }
                    }

                    return bindingObject;
                }

                public void ReleaseAllListeners()
                {
                    // With null this only unsubscribes from the current data root's
                    // `PropertyChanged`, and only while the binding object is still reachable.
                    this.UpdateChildListeners_(null);
                    // With null this unsubscribes from the cached collection's property and
                    // collection events and clears `cache_Settings`.
                    this.UpdateChildListeners_Settings(null);
                }

                /// <summary>
                /// Routes a view model property change to the matching `Update_*` method, tagged
                /// `DATA_CHANGED` so that only targets accepting change notifications are
                /// refreshed.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj81_Bindings bindingObj = this.TryGetBindingObject();
                    if(bindingObj != null)
                    {
                       string propName = e.PropertyName;
                       // A sender of any other type leaves `dataSourceObj1` null, and then no
                       // branch updates anything.
                       global::Obvoto.Studio.ViewModels.Settings.Camera.WhiteBalanceSettingGroupViewModel dataSourceObj1 = sender as global::Obvoto.Studio.ViewModels.Settings.Camera.WhiteBalanceSettingGroupViewModel;
                       // A null or empty property name means all properties may have changed, so
                       // all six bound values are refreshed. Names not listed below, such as the
                       // restore command, are ignored.
                       if (string.IsNullOrEmpty(propName))
                       {
                           /* Update all properties */
                           if (dataSourceObj1 != null)
                           {
                               bindingObj.Update_ShowDivider(dataSourceObj1.ShowDivider, DATA_CHANGED);
                               bindingObj.Update_IsExpanded(dataSourceObj1.IsExpanded, DATA_CHANGED);
                               bindingObj.Update_IsInteractive(dataSourceObj1.IsInteractive, DATA_CHANGED);
                               bindingObj.Update_IsLockEnabled(dataSourceObj1.IsLockEnabled, DATA_CHANGED);
                               bindingObj.Update_IsLocked(dataSourceObj1.IsLocked, DATA_CHANGED);
                               // Refreshing `Settings` also moves the collection subscription to
                               // the current collection instance.
                               bindingObj.Update_Settings(dataSourceObj1.Settings, DATA_CHANGED);
                           }
                       } else if (propName == "ShowDivider")
                       {
                           if (dataSourceObj1 != null)
                           {
                               bindingObj.Update_ShowDivider(dataSourceObj1.ShowDivider, DATA_CHANGED);
                           }
                       } else if (propName == "IsExpanded")
                       {
                           if (dataSourceObj1 != null)
                           {
                               bindingObj.Update_IsExpanded(dataSourceObj1.IsExpanded, DATA_CHANGED);
                           }
                       } else if (propName == "IsInteractive")
                       {
                           if (dataSourceObj1 != null)
                           {
                               bindingObj.Update_IsInteractive(dataSourceObj1.IsInteractive, DATA_CHANGED);
                           }
                       } else if (propName == "IsLockEnabled")
                       {
                           if (dataSourceObj1 != null)
                           {
                               bindingObj.Update_IsLockEnabled(dataSourceObj1.IsLockEnabled, DATA_CHANGED);
                           }
                       } else if (propName == "IsLocked")
                       {
                           if (dataSourceObj1 != null)
                           {
                               bindingObj.Update_IsLocked(dataSourceObj1.IsLocked, DATA_CHANGED);
                           }
                       } else if (propName == "Settings")
                       {
                           if (dataSourceObj1 != null)
                           {
                               bindingObj.Update_Settings(dataSourceObj1.Settings, DATA_CHANGED);
                           }
                       }
                    }
                }

                /// <summary>
                /// Moves the `PropertyChanged` subscription from the old data root to `obj`.
                /// Passing the same object unsubscribes and resubscribes it, so the handler is
                /// never attached twice. Passing null only unsubscribes, and `dataRoot` keeps its
                /// old reference.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Camera.WhiteBalanceSettingGroupViewModel obj)
                {
                    CameraSettingsTemplates_obj81_Bindings bindingObj = this.TryGetBindingObject();
                    if(bindingObj != null)
                    {
                        // Removing a handler that is not attached is harmless for a standard
                        // event, so this runs even if the subscribe step below never happened.
                        if(bindingObj.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)bindingObj.dataRoot).PropertyChanged -= this.PropertyChanged_;
                        }
                        if(obj != null)
                        {
                            bindingObj.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += this.PropertyChanged_;
                        }
                    }
                }
                /// <summary>
                /// Property changes on the collection object cause no binding update. The call only
                /// confirms that the binding object is alive, and releases all listeners if it is
                /// not.
                /// </summary>
                public void PropertyChanged_Settings(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj81_Bindings bindingObj = this.TryGetBindingObject();
                    if (bindingObj != null)
                    {
                        string propName = e.PropertyName;
                        if (string.IsNullOrEmpty(propName))
                        {
                        }
                    }
                }
                /// <summary>
                /// Collection changes likewise cause no binding update here. As in
                /// `PropertyChanged_Settings`, the liveness check frees listeners once the binding
                /// object has been collected.
                /// </summary>
                public void CollectionChanged_Settings(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj81_Bindings bindingObj = this.TryGetBindingObject();
                    if (bindingObj != null)
                    {
                    }
                }
                /// <summary>
                /// Compares by reference, so repeated updates with the same collection are a no-op
                /// and the handlers stay attached exactly once. For example, a full refresh
                /// followed by a `Settings` notification carrying the same instance changes
                /// nothing.
                /// </summary>
                public void UpdateChildListeners_Settings(global::Obvoto.BaseClasses.Core.Collections.FilteredObservableCollection<global::Obvoto.Studio.ViewModels.Settings.SettingItemViewModel> obj)
                {
                    if(obj != this.cache_Settings)
                    {
                        if(cache_Settings != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)this.cache_Settings).PropertyChanged -= this.PropertyChanged_Settings;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)this.cache_Settings).CollectionChanged -= this.CollectionChanged_Settings;
                            // Cleared before any new subscription, so a null argument leaves no
                            // cached collection behind.
                            cache_Settings = null;
                        }
                        if(obj != null)
                        {
                            cache_Settings = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += this.PropertyChanged_Settings;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)obj).CollectionChanged += this.CollectionChanged_Settings;
                        }
                    }
                }
                /// <summary>
                /// Hooks dependency property callbacks on the group control for user-driven
                /// changes. The callbacks capture the tracker, not the binding object, and reach
                /// the binding object only through the weak reference.
                /// </summary>
                public void RegisterTwoWayListener_81(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup sourceObject)
                {
                    // An expand or collapse of the group control is copied into the view model's
                    // `IsExpanded`.
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Expander.IsExpandedProperty, (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) =>
                    {
                        CameraSettingsTemplates_obj81_Bindings bindingObj = this.TryGetBindingObject();
                        if (bindingObj != null)
                        {
                            bindingObj.UpdateTwoWay_81_IsExpanded();
                        }
                    });
                    // A lock toggle on the group control is copied into the view model's
                    // `IsLocked`.
                    sourceObject.RegisterPropertyChangedCallback(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup.IsLockedProperty, (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) =>
                    {
                        CameraSettingsTemplates_obj81_Bindings bindingObj = this.TryGetBindingObject();
                        if (bindingObj != null)
                        {
                            bindingObj.UpdateTwoWay_81_IsLocked();
                        }
                    });
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        private partial class CameraSettingsTemplates_obj84_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Obvoto.Studio.Ui.CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// The tint view model the template is bound to. It stays set after a null data
            /// context, and only `SetDataRoot` with a non-null value replaces it.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel dataRoot;
            /// <summary>
            /// False until the first update finishes and again after `StopTracking`; two-way writes
            /// from the slider are suppressed while it is false.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// Bit 31 marks a full refresh that is not tied to a container phase.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            /// <summary>
            /// Bit 30 marks an update caused by a property-change notification. Targets whose mask
            /// lacks it, such as commands and the thumb tooltip converter, are skipped on such
            /// updates.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);
            /// <summary>
            /// Functions queued for `CompleteUpdate`, keyed by name. Queuing the same function
            /// several times in one update keeps one entry, so it runs once.
            /// </summary>
            private global::System.Collections.Generic.Dictionary<global::System.String, InvokeFunctionDelegate> PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<global::System.String, InvokeFunctionDelegate>();
            /// <summary>
            /// Ensures the root's `DataContextChanged` handler is removed only on the first phase-0
            /// pass.
            /// </summary>
            private bool removedDataContextHandler = false;
            /// <summary>
            /// The root `DeviceSetting` is held weakly. Setters that target it check `Target` for
            /// null first.
            /// </summary>
            private global::System.WeakReference obj84;
            /// <summary>
            /// Strong reference to the template's slider, the target of range, step and tooltip
            /// setters and the source of the two-way `Value` binding.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.Slider obj85;
            /// <summary>
            /// The slider's default-value behavior; only its `DefaultValue` is bound.
            /// </summary>
            private global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior obj86;
            private global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj84_Bindings.CameraSettingsTemplates_obj84_BindingsTracking bindingsTracking;
            
            /// <summary>
            /// The tracker is created up front because `Connect` may register slider callbacks on
            /// it before any update runs.
            /// </summary>
            public CameraSettingsTemplates_obj84_Bindings()
            {
                bindingsTracking = new global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj84_Bindings.CameraSettingsTemplates_obj84_BindingsTracking(this);
            }
            
            /// <summary>
            /// Receives the template's elements by connection id: 84 is the root setting, 85 the
            /// slider and 86 its behavior. Any other id is ignored.
            /// </summary>
            public void Connect(int connectionId, global::System.Object target) 
            {
                switch(connectionId)
                {
                                case 84:
                                {
                                    obj84 = new global::System.WeakReference((global::Obvoto.Studio.Ui.DeviceSetting) (target));
                                }
                                break;
                                case 85:
                                {
                                    this.obj85 = (global::Microsoft.UI.Xaml.Controls.Slider) (target);
                        // The slider's `Value` callback is registered as soon as the slider is
                        // connected. Write-back still waits for `initialized`.
                        bindingsTracking.RegisterTwoWayListener_85(this.obj85);
                                }
                                break;
                                case 86:
                                {
                                    this.obj86 = (global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior) (target);
                                }
                                break;
                    default:
                    break;
                }
            }
            /// <summary>
            /// No element of this template needs its own connector, so null is returned for every
            /// id.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, global::System.Object target)
            {
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }

            /// <summary>
            /// Refreshes only when the new data context is non-null. With null, listeners are
            /// released but the old view model and the controls are left as they were.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (this.SetDataRoot((global::System.Object) args.NewValue))
                {
                    this.Update();
                }
            }

            /// <summary>
            /// Adapter for `ContainerContentChanging`. A `nextPhase` of -1 asks the container for
            /// no further phases.
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            /// <summary>
            /// Resetting a recycled container only releases listeners; the next phase-0 pass binds
            /// the new item.
            /// </summary>
            public void ResetTemplate()
            {
                Recycle();
            }

            /// <summary>
            /// Phase 0 binds `item` as the new root and pushes values with mask 1. Later phases
            /// shift 1 by the phase, for example phase 3 gives 8, which matches none of the masks
            /// in `Update_`, so only the listener subscription is refreshed.
            /// </summary>
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                switch (phase)
                {
                    case 0:
                        nextPhase = -1;
                        this.SetDataRoot(item);
                        // After the first phase-0 pass, the container item alone drives the
                        // bindings, and later `DataContext` changes on the root element no longer
                        // call `Update`.
                        if (!removedDataContextHandler)
                        {
                            removedDataContextHandler = true;
                            global::Obvoto.Studio.Ui.DeviceSetting element1 = obj84.Target as global::Obvoto.Studio.Ui.DeviceSetting;
                            if (element1 != null)
                            {
                                element1.DataContextChanged -= this.DataContextChangedHandler;
                            }
                        }
                        // Set before `Update_`, unlike `Update`, so slider changes made while
                        // these values are applied can already flow back to the new view model.
                        initialized = true;
                        // The WinRT `As` cast turns the item into the tint view model before the
                        // phase-0 update.
                        this.Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel>(item), 1 << (int)phase);
                        break;
                    default:
                        this.Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel>(item), 1 << (int)phase);
                        break;
                }
            }

            /// <summary>
            /// Drops event subscriptions but keeps `dataRoot` and `initialized`, so two-way writes
            /// to the old view model remain possible until a new root is set.
            /// </summary>
            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }

            /// <summary>
            /// Performs the first full refresh only if neither `Update` nor a phase-0 pass has
            /// already run.
            /// </summary>
            public void Initialize()
            {
                if (!initialized)
                {
                    Update();
                }
            }

            /// <summary>
            /// A full refresh with every mask bit admitted. `initialized` is set only afterwards,
            /// so slider `Value` changes caused by this first refresh are not written back to the
            /// view model.
            /// </summary>
            public void Update()
            {
                this.Update_(dataRoot, NOT_PHASED);
                this.initialized = true;
            }

            /// <summary>
            /// After this, slider changes are no longer written back until the next `Update` or
            /// phase-0 pass.
            /// </summary>
            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                this.initialized = false;
            }
            /// <summary>
            /// The template has no elements loaded on demand, so every id is rejected.
            /// </summary>
            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            /// <summary>
            /// Always releases the old listeners first; `Update_` reattaches them to the root
            /// later. A null root returns false and keeps the previous one. A non-null value that
            /// is not a `TintSettingViewModel` makes the direct cast throw.
            /// </summary>
            public bool SetDataRoot(global::System.Object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    dataRoot = (global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel)newDataRoot;
                    return true;
                }
                return false;
            }





            /// <summary>
            /// Tries to retrieve the value of the variable 'SliderValue'
            /// </summary>
            private bool TryGet_SliderValue(out global::System.Double val)
            {
                // Fails when no view model is attached. The formatting function then leaves the
                // header value unchanged.
                global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel castRoot;
                if(TryGet_(out castRoot) && castRoot != null)
                {
                    val = castRoot.SliderValue;
                    return true;
                }
                val = default(global::System.Double);
                return false;
            }



            /// <summary>
            /// Tries to retrieve the value of the variable 'Root'
            /// </summary>
            private bool TryGet_(out global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel val)
            {
                // Always reports success, even when `dataRoot` is null; the callers test the value
                // for null themselves.
                val = this.dataRoot;
                return true;
            }



            /// <summary>
            /// Tries to retrieve the value of the variable 'MinValue'
            /// </summary>
            private bool TryGet_MinValue(out global::System.Double val)
            {
                // Same pattern as `TryGet_SliderValue`: fails only when no view model is attached.
                global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel castRoot;
                if(TryGet_(out castRoot) && castRoot != null)
                {
                    val = castRoot.MinValue;
                    return true;
                }
                val = default(global::System.Double);
                return false;
            }



            /// <summary>
            /// Tries to retrieve the value of the variable 'UiUnit'
            /// </summary>
            private bool TryGet_UiUnit(out global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT val)
            {
                // With no root the unit falls back to the enum's default, but false is returned,
                // so that default is never used for formatting.
                global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel castRoot;
                if(TryGet_(out castRoot) && castRoot != null)
                {
                    val = castRoot.UiUnit;
                    return true;
                }
                val = default(global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT);
                return false;
            }



            /// <summary>
            /// Tries to retrieve the value of the variable 'Cast_Root_To_TintSettingViewModel'
            /// </summary>
            private bool TryGet_Cast_Root_To_TintSettingViewModel(out global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel val)
            {
                // Supplies the whole view model as the argument for building the thumb tooltip
                // converter.
                global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel castRoot;
                if(TryGet_(out castRoot) && castRoot != null)
                {
                    val = castRoot;
                    return true;
                }
                val = null;
                return false;
            }


            /// <summary>
            /// Collects the three arguments in order and stops at the first one that cannot be
            /// read. For example, with `dataRoot` null, `TryGet_SliderValue` fails and the header
            /// keeps its previous text. Otherwise the formatted string becomes the header value.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(int phase)
            {
                global::System.Double sliderValue;
                if(!this.TryGet_SliderValue(out sliderValue))
                {
                    return; // Cannot produce function parameter value; Property value unavailable
                }
                global::System.Double minValue;
                if(!this.TryGet_MinValue(out minValue))
                {
                    return; // Cannot produce function parameter value; Property value unavailable
                }
                global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT uiUnit;
                if(!this.TryGet_UiUnit(out uiUnit))
                {
                    return; // Cannot produce function parameter value; Property value unavailable
                }
                global::System.String result = global::Obvoto.Studio.Ui.Converters.SliderDisplayFormat.Format(
                    sliderValue, 
                    minValue, 
                    uiUnit);
                // The `phase` passed in is that of the update that ran `CompleteUpdate`, so change
                // notifications also refresh the header text.
                if((phase & (NOT_PHASED | (1 << 0) | DATA_CHANGED)) != 0)
                {
                    if((global::Obvoto.Studio.Ui.DeviceSetting)obj84.Target as global::Obvoto.Studio.Ui.DeviceSetting != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValue(obj84.Target as global::Obvoto.Studio.Ui.DeviceSetting, result, null);
                    }
                }
            }
            /// <summary>
            /// Builds a converter for the slider's thumb tooltip from the view model as a whole.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_2085046586(int phase)
            {
                global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel viewModel;
                if(!this.TryGet_Cast_Root_To_TintSettingViewModel(out viewModel))
                {
                    return; // Cannot produce function parameter value; Property value unavailable
                }
                global::Microsoft.UI.Xaml.Data.IValueConverter result = global::Obvoto.Studio.Ui.Converters.SliderDisplayFormat.ThumbToolTipConverterFor(
                    viewModel);
                // Change notifications are excluded, so the converter is rebuilt only on full or
                // phase-0 updates, that is, when the bound view model itself may have changed.
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_ThumbToolTipValueConverter(this.obj85, (global::Microsoft.UI.Xaml.Data.IValueConverter) result, null);
                }
            }
            /// <summary>
            /// CompleteUpdate (int)
            /// Invoke all generated functions that produce a single value
            /// </summary>
            private void CompleteUpdate(int phase)
            {
                // The queue is swapped before running. Anything queued while these functions
                // execute goes into the fresh dictionary and waits for the next `CompleteUpdate`,
                // and the loop never enumerates a dictionary that is being modified.
                var oldFunctions = PendingFunctionBindings;
                PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
                foreach (var function in oldFunctions.Values)
                {
                    function(phase);
                }
            }

            /// <summary>
            /// Update_ (global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel, int)
            /// </summary>
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel obj, int phase)
            {
                // Subscribes to the given view model, or only unsubscribes when it is null, before
                // any values are pushed.
                bindingsTracking.UpdateChildListeners_(obj);
                if (obj !=  null)
                {
                    // Each of these three values only queues the header formatting function, so
                    // the header is computed once from all three together in `CompleteUpdate`.
                    if((phase & (NOT_PHASED | (1 << 0) | DATA_CHANGED)) != 0)
                    {
                        this.Update_SliderValue(obj.SliderValue, phase);
                        this.Update_MinValue(obj.MinValue, phase);
                        this.Update_UiUnit(obj.UiUnit, phase);
                    }
                    if((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        // The commands are not refreshed on change notifications, only on full or
                        // phase-0 updates.
                        this.Update_StepValueCommand(obj.StepValueCommand, phase);
                        this.Update_ApplyTypedValueCommand(obj.ApplyTypedValueCommand, phase);
                    }
                    if((phase & (NOT_PHASED | (1 << 0) | DATA_CHANGED)) != 0)
                    {
                        this.Update_IsEnabled(obj.IsEnabled, phase);
                        this.Update_SliderStepSize(obj.SliderStepSize, phase);
                    }
                    if((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        this.Update_Cast_Root_To_TintSettingViewModel(obj, phase);
                    }
                    if((phase & (NOT_PHASED | (1 << 0) | DATA_CHANGED)) != 0)
                    {
                        // The range is set before the position because a slider keeps `Value`
                        // within `Minimum` to `Maximum`. For example, moving from a 0 to 100 range
                        // to -50 to 50 with position -20 gives -20 here, whereas setting the
                        // position first would clamp it to 0.
                        this.Update_SliderMaximum(obj.SliderMaximum, phase);
                        this.Update_SliderMinimum(obj.SliderMinimum, phase);
                        this.Update_SliderPosition(obj.SliderPosition, phase);
                        this.Update_SliderDefaultPosition(obj.SliderDefaultPosition, phase);
                    }
                }
                // The header icon is a fixed glyph string, set on full and phase-0 updates whether
                // or not a view model is attached.
                this.Update_Obvoto_Icons_ObvotoIcons_Tint_Outlined_L("\uF048", phase);
                // Queued even with no view model. The function then returns early when it runs
                // because its inputs cannot be read.
                this.Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
                this.Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_2085046586(phase);
                // Runs the queued functions once each, after all direct setters of this update
                // have been applied.
                this.CompleteUpdate(phase);
            }

            /// <summary>
            /// Update_Obvoto_Icons_ObvotoIcons_Tint_Outlined_L (string, int)
            /// </summary>
            private void Update_Obvoto_Icons_ObvotoIcons_Tint_Outlined_L(string obj, int phase)
            {
                // Unlike most targets, the icon is not reapplied on change notifications because
                // its value never changes.
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    if((global::Obvoto.Studio.Ui.DeviceSetting)obj84.Target as global::Obvoto.Studio.Ui.DeviceSetting != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderIcon(obj84.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj, null);
                    }
                }
            }

            /// <summary>
            /// Update_SliderValue (double, int)
            /// </summary>
            private void Update_SliderValue(double obj, int phase)
            {
                // Only queues the header formatting function. The value is read again from
                // `dataRoot` when the function runs, so the three triggers share one call.
                this.Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
            }
            /// <summary>
            /// Update_MinValue (double, int)
            /// </summary>
            private void Update_MinValue(double obj, int phase)
            {
                // Same as `Update_SliderValue`: it queues the formatting function, which reads the
                // minimum from the view model when it runs.
                this.Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
            }
            /// <summary>
            /// Update_UiUnit (global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT, int)
            /// </summary>
            private void Update_UiUnit(global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT obj, int phase)
            {
                // Same as `Update_SliderValue`: it queues the formatting function, which reads the
                // unit from the view model when it runs.
                this.Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
            }
            /// <summary>
            /// Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442 (object, object, int, int)
            /// </summary>
            private void Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(int phase)
            {
                if((phase & (NOT_PHASED | (1 << 0) | DATA_CHANGED)) != 0)
                {
                    // Assigning by key, not adding, lets repeated queuing within one update
                    // overwrite the entry instead of duplicating it or throwing.
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442"] = Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442;
                }
            }
            /// <summary>
            /// Update_StepValueCommand (global::CommunityToolkit.Mvvm.Input.IRelayCommand`1<int>, int)
            /// </summary>
            private void Update_StepValueCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand<int> obj, int phase)
            {
                // Binds the header's step command, applied only on full or phase-0 updates.
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    if((global::Obvoto.Studio.Ui.DeviceSetting)obj84.Target as global::Obvoto.Studio.Ui.DeviceSetting != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueStepCommand(obj84.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj, null);
                    }
                }
            }
            /// <summary>
            /// Update_ApplyTypedValueCommand (global::CommunityToolkit.Mvvm.Input.IRelayCommand`1<string>, int)
            /// </summary>
            private void Update_ApplyTypedValueCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand<string> obj, int phase)
            {
                // Binds the command that receives the text typed into the header value, again only
                // on full or phase-0 updates.
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    if((global::Obvoto.Studio.Ui.DeviceSetting)obj84.Target as global::Obvoto.Studio.Ui.DeviceSetting != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueSubmitCommand(obj84.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj, null);
                    }
                }
            }
            /// <summary>
            /// Update_IsEnabled (bool, int)
            /// </summary>
            private void Update_IsEnabled(bool obj, int phase)
            {
                // The view model's `IsEnabled` is mapped to the setting's `IsSettingEnabled` and
                // follows change notifications too.
                if((phase & (NOT_PHASED | (1 << 0) | DATA_CHANGED)) != 0)
                {
                    if((global::Obvoto.Studio.Ui.DeviceSetting)obj84.Target as global::Obvoto.Studio.Ui.DeviceSetting != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(obj84.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj);
                    }
                }
            }
            /// <summary>
            /// Update_SliderStepSize (double, int)
            /// </summary>
            private void Update_SliderStepSize(double obj, int phase)
            {
                if((phase & (NOT_PHASED | (1 << 0) | DATA_CHANGED)) != 0)
                {
                        // The slider's `StepFrequency` follows the view model's `SliderStepSize`.
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_StepFrequency(this.obj85, obj);
                }
            }
            /// <summary>
            /// Update_Cast_Root_To_TintSettingViewModel (global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel, int)
            /// </summary>
            private void Update_Cast_Root_To_TintSettingViewModel(global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel obj, int phase)
            {
                // The tooltip converter is queued only when a view model exists to build it from.
                if (obj is not null)
                {
                    this.Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_2085046586(phase);
                }
            }
            /// <summary>
            /// Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_2085046586 (global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel, int, int)
            /// </summary>
            private void Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_2085046586(int phase)
            {
                // Queued under its own key, separate from the formatting function, so both may be
                // pending in one update.
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_2085046586"] = Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_2085046586;
                }
            }
            /// <summary>
            /// Update_SliderMaximum (double, int)
            /// </summary>
            private void Update_SliderMaximum(double obj, int phase)
            {
                if((phase & (NOT_PHASED | (1 << 0) | DATA_CHANGED)) != 0)
                {
                        // Sets `Maximum` first among the range values; `Update_` calls this before
                        // `Minimum` and `Position`.
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Maximum(this.obj85, obj);
                }
            }
            /// <summary>
            /// Update_SliderPosition (double, int)
            /// </summary>
            private void Update_SliderPosition(double obj, int phase)
            {
                if((phase & (NOT_PHASED | (1 << 0) | DATA_CHANGED)) != 0)
                {
                        // A programmatic `Value` change also fires the two-way callback, which
                        // writes the value back only if `initialized` is set.
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Value(this.obj85, obj);
                }
            }
            /// <summary>
            /// Update_SliderMinimum (double, int)
            /// </summary>
            private void Update_SliderMinimum(double obj, int phase)
            {
                if((phase & (NOT_PHASED | (1 << 0) | DATA_CHANGED)) != 0)
                {
                        // Applied before the position so the new lower bound is in place when
                        // `Value` is set.
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Minimum(this.obj85, obj);
                }
            }
            /// <summary>
            /// Update_SliderDefaultPosition (double, int)
            /// </summary>
            private void Update_SliderDefaultPosition(double obj, int phase)
            {
                if((phase & (NOT_PHASED | (1 << 0) | DATA_CHANGED)) != 0)
                {
                        // Feeds the behavior the position it uses as the slider's default.
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Behaviors_SliderDefaultValueBehavior_DefaultValue(this.obj86, obj);
                }
            }

            /// <summary>
            /// UpdateTwoWay_85_Value (double)
            /// </summary>
            private void UpdateTwoWay_85_Value()
            {
                // Writes the slider's position back to the view model only after initialization
                // and while a view model is attached.
                if(this.initialized && this.dataRoot != null)
                {
                    // The slider is read through `RangeBase.Value`, the same property the forward
                    // binding sets from `SliderPosition`.
                    this.dataRoot.SliderPosition = ((global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase)this.obj85).Value;
                }
            }



            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private partial class CameraSettingsTemplates_obj84_BindingsTracking 
            {
                /// <summary>
                /// Weak link to the binding object, for the same reason as in the white-balance
                /// tracker: subscriptions must not keep it alive.
                /// </summary>
                private global::System.WeakReference<CameraSettingsTemplates_obj84_Bindings> weakRefToBindingObj; 

                public CameraSettingsTemplates_obj84_BindingsTracking(CameraSettingsTemplates_obj84_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates_obj84_Bindings>(obj);
                }

                /// <summary>
                /// Same pattern as the white-balance tracker: once the binding object has been
                /// collected, the reference is cleared before listeners are released, so the nested
                /// lookup returns null instead of recursing.
                /// </summary>
                public CameraSettingsTemplates_obj84_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates_obj84_Bindings bindingObject = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            weakRefToBindingObj = null;
                            this.ReleaseAllListeners();
                        }
                    }

                    return bindingObject;
                }

                /// <summary>
                /// Releases the subscription on the tint view model by passing null as the new
                /// root.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    this.UpdateChildListeners_(null);
                }
            }
        }
    };
}
