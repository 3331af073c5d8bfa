/*
 * Connects view-model objects to the controls inside a resource dictionary's data templates. Each
 * bindings class keeps a data root and pushes its values into connected elements through setter
 * helpers. It does this when DataContext changes, when a list container calls ProcessBindings, or
 * when Update runs. A companion tracking class subscribes to PropertyChanged and CollectionChanged
 * on the root and its child objects, and forwards those notifications as DATA_CHANGED updates. The
 * tracker reaches its bindings only through a weak reference and drops every subscription once
 * they are collected. Connect must record elements before any update touches them, and expander
 * and slider changes flow back through RegisterPropertyChangedCallback.
 */
#pragma warning disable CS0108
#pragma warning disable CS0114
#pragma warning disable CS0169
#pragma warning disable CS0219
#pragma warning disable CS8019
#pragma warning disable CS8305
#pragma warning disable CS1591
#pragma warning restore CA1416
#pragma warning restore CS1591
namespace Obvoto.Studio.Ui
{
    public sealed partial class CameraSettingsTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class CameraSettingsTemplates_obj9_Bindings: global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Obvoto.Studio.Ui.CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// Re-points the collection listeners at the given Settings collection, then assigns it
            /// as obj10's ItemsSource when the phase calls for setters. For example, a phase 0
            /// container pass arrives as 1 &lt;&lt; 0 = 1, so the source is set, while phase 2
            /// arrives as 4 and only the listeners move.
            /// </summary>
            private void Update_Settings(global::Obvoto.BaseClasses.Core.Collections.FilteredObservableCollection<global::Obvoto.Studio.ViewModels.Settings.SettingItemViewModel> obj, int phase)
            {
                // Runs before the phase test, so the tracked collection always follows the current
                // value even on phases that leave the control untouched.
                this.bindingsTracking.UpdateChildListeners_Settings(obj);
                // Bit 0 is the first list-container phase, and NOT_PHASED and DATA_CHANGED are the
                // full-update and notification flags, so any of the three makes the setter run.
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(obj10, obj, null);

                }
            }
            /// <summary>
            /// Copies the expander's IsExpanded back into the data root. The guard drops callbacks
            /// that fire before Update or phase 0 has set initialized, or while no root exists, so
            /// setting up the element cannot overwrite the view model.
            /// </summary>
            private void UpdateTwoWay_9_IsExpanded()
            {
                if (this.initialized && this.dataRoot != null)
                {
                    // Reads the current value from the DeviceSettingsGroup held by obj9's Target,
                    // which is the element whose property callback triggered this method.
                    this.dataRoot.IsExpanded =  (( global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup)obj9.Target).IsExpanded
  ;
                }
            }
            /// <summary>
            /// Holds all event subscriptions for the obj9 bindings. Because it refers to them only
            /// weakly, a view model that outlives its template cannot keep the bindings alive
            /// through these handlers.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private class CameraSettingsTemplates_obj9_BindingsTracking
            {
                /// <summary>
                /// Becomes null once the target has been found collected, which marks this tracker
                /// as dead for every later call.
                /// </summary>
                global::System.WeakReference<CameraSettingsTemplates_obj9_Bindings> weakRefToBindingObj; 

                public CameraSettingsTemplates_obj9_BindingsTracking(CameraSettingsTemplates_obj9_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates_obj9_Bindings>(obj);
                }

                /// <summary>
                /// Returns the live bindings, or null. On the first call that finds them collected,
                /// it clears the reference and releases every subscription, so later notifications
                /// stop reaching this object.
                /// </summary>
                public CameraSettingsTemplates_obj9_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates_obj9_Bindings bindingObject = null;
                    if(weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if(bindingObject == null)
                        {
                            // Cleared before ReleaseAllListeners runs, so the nested
                            // TryGetBindingObject calls inside it return null at once instead of
                            // re-entering this branch.
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }

                /// <summary>
                /// Passing null to each updater unsubscribes it. The root updater leaves
                /// bindings.dataRoot in place and only detaches its PropertyChanged handler.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                    UpdateChildListeners_Settings(null);
                }

                /// <summary>
                /// Handles notifications from the DetailSettingGroupViewModel root. A null or empty
                /// property name means every property may have changed, so all four bound values
                /// are refreshed. A known name refreshes just that value, and any other name is
                /// ignored.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj9_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {

                        string propName = e.PropertyName;
                        // A sender of another type yields null here, and then no branch updates
                        // anything.
                        Obvoto.Studio.ViewModels.Settings.Camera.DetailSettingGroupViewModel dataObj = sender as Obvoto.Studio.ViewModels.Settings.Camera.DetailSettingGroupViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                                                        if(dataObj != null)
                            {
                            bindings.Update_ShowDivider(dataObj.ShowDivider, DATA_CHANGED);
                            bindings.Update_IsExpanded(dataObj.IsExpanded, DATA_CHANGED);
                            bindings.Update_IsInteractive(dataObj.IsInteractive, DATA_CHANGED);
                            bindings.Update_Settings(dataObj.Settings, DATA_CHANGED);
}
                        }
                        else
                        {
                            // Names must match the view-model property names exactly; the switch
                            // is case-sensitive.
                            switch (propName)
                            {
                                case "ShowDivider" :
                                                                        if(dataObj != null)
                                    {
                                    bindings.Update_ShowDivider(dataObj.ShowDivider, DATA_CHANGED);
}
                                    break;
                                case "IsExpanded" :
                                                                        if(dataObj != null)
                                    {
                                    bindings.Update_IsExpanded(dataObj.IsExpanded, DATA_CHANGED);
}
                                    break;
                                case "IsInteractive" :
                                                                        if(dataObj != null)
                                    {
                                    bindings.Update_IsInteractive(dataObj.IsInteractive, DATA_CHANGED);
}
                                    break;
                                case "Settings" :
                                                                        if(dataObj != null)
                                    {
                                    bindings.Update_Settings(dataObj.Settings, DATA_CHANGED);
}
                                    break;
                            }
                        }
                    }
                }
                /// <summary>
                /// Moves the root subscription to obj. The old root's handler is always removed
                /// first, so passing the same root again, as repeated Update calls do, never leaves
                /// two handlers attached. A null obj only detaches.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Camera.DetailSettingGroupViewModel obj)
                {
                    CameraSettingsTemplates_obj9_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        // Uses the stored dataRoot rather than a separate cache, so the
                        // subscription being removed is whichever root the bindings currently
                        // hold.
                        if(bindings.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)bindings.dataRoot).PropertyChanged -= this.PropertyChanged_;
                        }
                        if(obj != null)
                        {
                            bindings.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += this.PropertyChanged_;
                        }
                    }
                }
                /// <summary>
                /// No property of the Settings collection itself is bound, so this handler does
                /// nothing beyond the liveness check, which still releases listeners if the
                /// bindings are gone.
                /// </summary>
                public void PropertyChanged_Settings(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj9_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        string propName = e.PropertyName;
                        if (string.IsNullOrEmpty(propName))
                        {
                        }
                        else
                        {
                            switch (propName)
                            {
                            }
                        }
                    }
                }
                /// <summary>
                /// Collection changes need no work here because ItemsSource holds the collection
                /// itself. The call keeps the liveness check that frees listeners after the
                /// bindings are collected.
                /// </summary>
                public void CollectionChanged_Settings(global::System.Object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj9_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                    }
                }



                /// <summary>
                /// Subscribes to both PropertyChanged and CollectionChanged on the collection.
                /// Passing the cached instance is a no-op, which keeps exactly one pair of
                /// handlers; a different instance or null detaches the old pair first.
                /// </summary>
                public void UpdateChildListeners_Settings(global::Obvoto.BaseClasses.Core.Collections.FilteredObservableCollection<global::Obvoto.Studio.ViewModels.Settings.SettingItemViewModel> obj)
                {
                    if(obj != cache_Settings)
                    {
                        if(cache_Settings != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_Settings).PropertyChanged -= this.PropertyChanged_Settings;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)cache_Settings).CollectionChanged -= this.CollectionChanged_Settings;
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
                /// The collection currently subscribed to, used both for the identity check and for
                /// detaching later.
                /// </summary>
                private global::Obvoto.BaseClasses.Core.Collections.FilteredObservableCollection<global::Obvoto.Studio.ViewModels.Settings.SettingItemViewModel> cache_Settings;
                /// <summary>
                /// Hooks the expander's IsExpandedProperty so that UI changes reach the view model.
                /// The callback captures this tracker and looks up the bindings on every call, so
                /// it never holds them strongly.
                /// </summary>
                public void RegisterTwoWayListener_9(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Expander.IsExpandedProperty,
                        (sender, prop) =>
                        {
                            CameraSettingsTemplates_obj9_Bindings bindings = TryGetBindingObject();
                            if (bindings != null)
                            {
                                bindings.UpdateTwoWay_9_IsExpanded();
                            }
                        }
                        );
                }
            }
        }



        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        private class CameraSettingsTemplates_obj12_Bindings: global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Obvoto.Studio.Ui.CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// Template root for this bindings class. It is set by SetDataRoot, and it is also
            /// replaced by the tracker whenever UpdateChildListeners_ receives a non-null object.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.CameraDeviceInfoSettingGroupViewModel dataRoot;
            /// <summary>
            /// Set true after a full Update or a phase 0 pass. Initialize skips work while it is
            /// true, and StopTracking resets it.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// 1 &lt;&lt; 31 is the sign bit, int.MinValue, and it sits above any 1 &lt;&lt; phase
            /// value for small phases; it marks a full update that runs every setter.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            /// <summary>
            /// Marks updates triggered by property notifications. Function bindings that test only
            /// bit 0 and NOT_PHASED ignore this flag.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);
            /// <summary>
            /// Supplied through SetConverterLookupRoot and searched before the application
            /// resources when a converter key is looked up.
            /// </summary>
            private global::Microsoft.UI.Xaml.ResourceDictionary localResources;

            /// <summary>
            /// Ensures the DataContextChanged handler is detached only once, on the first
            /// list-container pass.
            /// </summary>
            private bool removedDataContextHandler= false;
            /// <summary>
            /// The StackPanel root is held weakly. It is used only to detach DataContextChanged, so
            /// the bindings do not keep the element alive.
            /// </summary>
            private global::System.WeakReference obj12;
            private global::Microsoft.UI.Xaml.Controls.ContentPresenter obj13;
            private global::Microsoft.UI.Xaml.Controls.ContentPresenter obj14;
            private global::Microsoft.UI.Xaml.Controls.ContentPresenter obj15;

            /// <summary>
            /// Created in the constructor so it exists before Connect or any update runs.
            /// </summary>
            private CameraSettingsTemplates_obj12_BindingsTracking bindingsTracking;

            public CameraSettingsTemplates_obj12_Bindings()
            {
                bindingsTracking = new CameraSettingsTemplates_obj12_BindingsTracking(this);
            }

            /// <summary>
            /// Stores each element by its connection id as the template is built. Ids 13 to 15 are
            /// the three presenters that the child view models fill, and unknown ids are ignored.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 12:
                        {
                            this.obj12 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target));
                        }
                        break;
                    case 13:
                        {
                            this.obj13 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ContentPresenter>(target);
                        }
                        break;
                    case 14:
                        {
                            this.obj14 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ContentPresenter>(target);
                        }
                        break;
                    case 15:
                        {
                            this.obj15 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ContentPresenter>(target);
                        }
                        break;
                        default:
                        break;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }


            /// <summary>
            /// Reacts to DataContext changes on the root element. SetDataRoot has already released
            /// the listeners even when it returns false, so a null DataContext leaves the old root
            /// in place but unsubscribed, and no Update runs.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if(this.SetDataRoot(args.NewValue))
                {
                    this.Update();
                }
            }

            /// <summary>
            /// Always throws; callers reach this class through the ProcessBindings overloads
            /// instead.
            /// </summary>
            public bool ProcessBinding(uint phase)
            {
                throw new global::System.NotSupportedException();
            }

            /// <summary>
            /// Forwards a container's phase as an int and returns the next phase, which is always
            /// -1 here, so no further phases are requested.
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            /// <summary>
            /// Recycling releases only the subscriptions; the data root and the values already set
            /// on elements stay until the next update.
            /// </summary>
            public void ResetTemplate()
            {
                Recycle();
            }

            /// <summary>
            /// Drives the bindings from a list container. Phase 0 installs the item as root and
            /// detaches the DataContext route, so the two update paths do not both drive the same
            /// template. Every phase then calls Update_ with 1 &lt;&lt; phase; phase 0 gives mask 1
            /// and runs the setters, while phase 1 gives 2 and only refreshes listeners.
            /// </summary>
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                // Although not being used, it is recommended to include
                // phase 0 in order to ensure the phased binding engine is able to function normally.
                if (phase == 0)
                {
                    nextPhase = -1;
                    // The result is ignored; a null item keeps the previous root while still
                    // releasing its listeners.
                    this.SetDataRoot(item);
                    if (!this.removedDataContextHandler)
                    {
                        this.removedDataContextHandler = true;
                        if (this.obj12.Target is global::Microsoft.UI.Xaml.Controls.StackPanel element_obj12)
                        {
                            element_obj12.DataContextChanged -= this.DataContextChangedHandler;
                        }
                    }
                    this.initialized = true;
                }
                // Passes the item itself rather than dataRoot, so a null item skips all the
                // setters in Update_.
                Update_((global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.CameraDeviceInfoSettingGroupViewModel) global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.CameraDeviceInfoSettingGroupViewModel>(item), (1 << phase));
}

            /// <summary>
            /// Detaches every view-model subscription so a recycled container stops reacting to its
            /// old item.
            /// </summary>
            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }

            /// <summary>
            /// Runs a full update only if neither Update nor a phase 0 pass has already done so.
            /// </summary>
            public void Initialize()
            {
                if(!this.initialized)
                {
                    Update();
                }
            }
            
            /// <summary>
            /// NOT_PHASED satisfies every phase test, so all setters run against the current root.
            /// </summary>
            public void Update()
            {
                Update_(this.dataRoot, NOT_PHASED);
                this.initialized = true;
            }

            /// <summary>
            /// Stops change tracking. Clearing initialized makes the next Initialize run a full
            /// update again.
            /// </summary>
            public void StopTracking()
            {
                this.bindingsTracking.ReleaseAllListeners();
                this.initialized = false;
            }
            
            /// <summary>
            /// Always throws, because this template declares no elements that can be unloaded.
            /// </summary>
            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            /// <summary>
            /// Releases the old root's listeners first, so a handler cannot fire into the new
            /// state. It returns true only for a non-null root, which callers use to decide whether
            /// to update.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();

                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.CameraDeviceInfoSettingGroupViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }

            public void SetConverterLookupRoot(global::Microsoft.UI.Xaml.ResourceDictionary resources)
            {
                this.localResources = resources;
            }

            /// <summary>
            /// Checks the template's own resources before falling back to
            /// Application.Current.Resources, so a local converter with the same key takes
            /// precedence.
            /// </summary>
            public global::Microsoft.UI.Xaml.Data.IValueConverter LookupConverter(string key)
            {
                return (global::Microsoft.UI.Xaml.Data.IValueConverter)(this.localResources.ContainsKey(key)? this.localResources[key] : global::Microsoft.UI.Xaml.Application.Current.Resources[key]);
            }






            /// <summary>
            /// Subscribes to the root first, then, for a non-null root whose phase passes the mask,
            /// refreshes all three child slots with the same phase. A null root leaves the
            /// presenters holding their previous content.
            /// </summary>
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.CameraDeviceInfoSettingGroupViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_(obj);
                if(obj != null)
                {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    Update_LowLightSettingVm(obj.LowLightSettingVm, phase);
                    Update_StatusLEDVm(obj.StatusLEDVm, phase);
                    Update_LEDBrightnessVm(obj.LEDBrightnessVm, phase);
                }
            }
            }

            /// <summary>
            /// Puts the low-light child view model into obj13 as content. It also sets obj13's
            /// Visibility from that same object through the converter registered under
            /// "NullToCollapsedConverter".
            /// </summary>
            private void Update_LowLightSettingVm(global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LowLightSettingViewModel obj, int phase)
            {
                // Tracks the child object even when the phase mask skips the setters.
                this.bindingsTracking.UpdateChildListeners_LowLightSettingVm(obj);
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentPresenter_Content(obj13, obj, null);
                    // The converter is looked up by key on every call, so swapping the resource
                    // later changes the result.
                    Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj13, (global::Microsoft.UI.Xaml.Visibility)LookupConverter("NullToCollapsedConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                }
            }
            /// <summary>
            /// Same pattern as the low-light slot, for the status LED child view model and
            /// presenter obj14.
            /// </summary>
            private void Update_StatusLEDVm(global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.StatusLEDViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_StatusLEDVm(obj);
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentPresenter_Content(obj14, obj, null);
                    Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj14, (global::Microsoft.UI.Xaml.Visibility)LookupConverter("NullToCollapsedConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                }
            }
            /// <summary>
            /// Same pattern for the LED brightness child view model and presenter obj15.
            /// </summary>
            private void Update_LEDBrightnessVm(global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LEDBrightnessViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_LEDBrightnessVm(obj);
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentPresenter_Content(obj15, obj, null);
                    Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj15, (global::Microsoft.UI.Xaml.Visibility)LookupConverter("NullToCollapsedConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                }
            }
            /// <summary>
            /// Holds the subscriptions for the obj12 bindings: one on the device-info root and one
            /// on each of its three child view models. It uses the same weak-reference rules as the
            /// obj9 tracker.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private class CameraSettingsTemplates_obj12_BindingsTracking
            {
                global::System.WeakReference<CameraSettingsTemplates_obj12_Bindings> weakRefToBindingObj; 

                public CameraSettingsTemplates_obj12_BindingsTracking(CameraSettingsTemplates_obj12_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates_obj12_Bindings>(obj);
                }

                /// <summary>
                /// Returns null after the bindings are collected, and on discovery detaches all
                /// four subscriptions and clears the reference.
                /// </summary>
                public CameraSettingsTemplates_obj12_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates_obj12_Bindings bindingObject = null;
                    if(weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if(bindingObject == null)
                        {
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }

                /// <summary>
                /// Detaches the root and all three child subscriptions by passing null to each
                /// updater.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                    UpdateChildListeners_LowLightSettingVm(null);
                    UpdateChildListeners_StatusLEDVm(null);
                    UpdateChildListeners_LEDBrightnessVm(null);
                }

                /// <summary>
                /// A null or empty property name refreshes all three child slots; a matching name
                /// refreshes one. Each refresh re-points that child's subscription and updates its
                /// presenter.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj12_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {

                        string propName = e.PropertyName;
                        Obvoto.Studio.ViewModels.Settings.DeviceInfo.CameraDeviceInfoSettingGroupViewModel dataObj = sender as Obvoto.Studio.ViewModels.Settings.DeviceInfo.CameraDeviceInfoSettingGroupViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                                                        if(dataObj != null)
                            {
                            bindings.Update_LowLightSettingVm(dataObj.LowLightSettingVm, DATA_CHANGED);
                            bindings.Update_StatusLEDVm(dataObj.StatusLEDVm, DATA_CHANGED);
                            bindings.Update_LEDBrightnessVm(dataObj.LEDBrightnessVm, DATA_CHANGED);
}
                        }
                        else
                        {
                            switch (propName)
                            {
                                case "LowLightSettingVm" :
                                                                        if(dataObj != null)
                                    {
                                    bindings.Update_LowLightSettingVm(dataObj.LowLightSettingVm, DATA_CHANGED);
}
                                    break;
                                case "StatusLEDVm" :
                                                                        if(dataObj != null)
                                    {
                                    bindings.Update_StatusLEDVm(dataObj.StatusLEDVm, DATA_CHANGED);
}
                                    break;
                                case "LEDBrightnessVm" :
                                                                        if(dataObj != null)
                                    {
                                    bindings.Update_LEDBrightnessVm(dataObj.LEDBrightnessVm, DATA_CHANGED);
}
                                    break;
                            }
                        }
                    }
                }
                /// <summary>
                /// Always removes the handler from the current root before adding it to obj, which
                /// keeps a single subscription when the same root is passed again. A null obj only
                /// detaches.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.CameraDeviceInfoSettingGroupViewModel obj)
                {
                    CameraSettingsTemplates_obj12_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        if(bindings.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)bindings.dataRoot).PropertyChanged -= this.PropertyChanged_;
                        }
                        if(obj != null)
                        {
                            bindings.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += this.PropertyChanged_;
                        }
                    }
                }
                /// <summary>
                /// No property of the low-light view model is bound, so the handler does nothing
                /// beyond the liveness check.
                /// </summary>
                public void PropertyChanged_LowLightSettingVm(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj12_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        string propName = e.PropertyName;
                        if (string.IsNullOrEmpty(propName))
                        {
                        }
                        else
                        {
                            switch (propName)
                            {
                            }
                        }
                    }
                }

                /// <summary>
                /// A no-op for the already cached instance. Otherwise it detaches the old object
                /// and subscribes the new one, and null leaves nothing subscribed.
                /// </summary>
                public void UpdateChildListeners_LowLightSettingVm(global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LowLightSettingViewModel obj)
                {
                    if(obj != cache_LowLightSettingVm)
                    {
                        if(cache_LowLightSettingVm != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_LowLightSettingVm).PropertyChanged -= this.PropertyChanged_LowLightSettingVm;
                            cache_LowLightSettingVm = null;
                        }
                        if(obj != null)
                        {
                            cache_LowLightSettingVm = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += this.PropertyChanged_LowLightSettingVm;
                        }
                    }
                }


                private global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LowLightSettingViewModel cache_LowLightSettingVm;
                /// <summary>
                /// Like the low-light handler, this has no bound properties to refresh.
                /// </summary>
                public void PropertyChanged_StatusLEDVm(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj12_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        string propName = e.PropertyName;
                        if (string.IsNullOrEmpty(propName))
                        {
                        }
                        else
                        {
                            switch (propName)
                            {
                            }
                        }
                    }
                }

                /// <summary>
                /// Same identity-checked swap as the low-light updater, applied to the status LED
                /// child.
                /// </summary>
                public void UpdateChildListeners_StatusLEDVm(global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.StatusLEDViewModel obj)
                {
                    if(obj != cache_StatusLEDVm)
                    {
                        if(cache_StatusLEDVm != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_StatusLEDVm).PropertyChanged -= this.PropertyChanged_StatusLEDVm;
                            cache_StatusLEDVm = null;
                        }
                        if(obj != null)
                        {
                            cache_StatusLEDVm = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += this.PropertyChanged_StatusLEDVm;
                        }
                    }
                }


                private global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.StatusLEDViewModel cache_StatusLEDVm;
                /// <summary>
                /// The brightness child has no properties bound in this template, so only the
                /// liveness check runs.
                /// </summary>
                public void PropertyChanged_LEDBrightnessVm(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj12_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        string propName = e.PropertyName;
                        if (string.IsNullOrEmpty(propName))
                        {
                        }
                        else
                        {
                            switch (propName)
                            {
                            }
                        }
                    }
                }

                /// <summary>
                /// Same identity-checked swap, applied to the brightness child.
                /// </summary>
                public void UpdateChildListeners_LEDBrightnessVm(global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LEDBrightnessViewModel obj)
                {
                    if(obj != cache_LEDBrightnessVm)
                    {
                        if(cache_LEDBrightnessVm != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_LEDBrightnessVm).PropertyChanged -= this.PropertyChanged_LEDBrightnessVm;
                            cache_LEDBrightnessVm = null;
                        }
                        if(obj != null)
                        {
                            cache_LEDBrightnessVm = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += this.PropertyChanged_LEDBrightnessVm;
                        }
                    }
                }


                private global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LEDBrightnessViewModel cache_LEDBrightnessVm;
            }
        }


        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        private partial class CameraSettingsTemplates_obj17_Bindings: global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Obvoto.Studio.Ui.CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// Root of the brightness template, which binds an LEDBrightnessViewModel to slider
            /// obj18. The slider's tooltip converter is produced from this root rather than taken
            /// from a property of it.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LEDBrightnessViewModel dataRoot;
            /// <summary>
            /// Controls whether Initialize performs a full update, exactly as in the obj12
            /// bindings.
            /// </summary>
            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);

            private bool removedDataContextHandler= false;
            /// <summary>
            /// The DeviceSetting root is held weakly and used only to detach DataContextChanged on
            /// the first container pass.
            /// </summary>
            private global::System.WeakReference obj17;
            private global::Microsoft.UI.Xaml.Controls.Slider obj18;
            private global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior obj19;

            private CameraSettingsTemplates_obj17_BindingsTracking bindingsTracking;
            private global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();

            public CameraSettingsTemplates_obj17_Bindings()
            {
                bindingsTracking = new CameraSettingsTemplates_obj17_BindingsTracking(this);
            }

            /// <summary>
            /// Records the template's elements. The slider's two-way listener is registered as soon
            /// as it connects, before any data root exists.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 17:
                        {
                            this.obj17 = new global::System.WeakReference(global::WinRT.CastExtensions.As<DeviceSetting>(target));
                        }
                        break;
                    case 18:
                        {
                            this.obj18 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Slider>(target);

                            // Registered here so the listener is in place by the time values start
                            // flowing back from the slider.
                            bindingsTracking.RegisterTwoWayListener_18(this.obj18);
                        }
                        break;
                    case 19:
                        {
                            this.obj19 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior>(target);
                        }
                        break;
                        default:
                        break;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }


            /// <summary>
            /// Updates only when the new DataContext is non-null; listeners are released either
            /// way.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if(this.SetDataRoot(args.NewValue))
                {
                    this.Update();
                }
            }

            /// <summary>
            /// Always throws; list containers use the ProcessBindings overloads.
            /// </summary>
            public bool ProcessBinding(uint phase)
            {
                throw new global::System.NotSupportedException();
            }

            /// <summary>
            /// Returns -1 in every case, so the container requests no later phases.
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            public void ResetTemplate()
            {
                Recycle();
            }

            /// <summary>
            /// Phase 0 installs the item as root, detaches the DataContext route once, and marks
            /// the bindings initialized. Every phase then runs Update_ with mask 1 &lt;&lt; phase.
            /// </summary>
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                // Although not being used, it is recommended to include
                // phase 0 in order to ensure the phased binding engine is able to function normally.
                if (phase == 0)
                {
                    nextPhase = -1;
                    this.SetDataRoot(item);
                    if (!this.removedDataContextHandler)
                    {
                        this.removedDataContextHandler = true;
                        // If the root element has already been collected, the detach is skipped
                        // but the flag stays set.
                        if (this.obj17.Target is DeviceSetting element_obj17)
                        {
                            element_obj17.DataContextChanged -= this.DataContextChangedHandler;
                        }
                    }
                    this.initialized = true;
                }
                Update_((global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LEDBrightnessViewModel) global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LEDBrightnessViewModel>(item), (1 << phase));
}

            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }

            public void Initialize()
            {
                if(!this.initialized)
                {
                    Update();
                }
            }
            
            /// <summary>
            /// NOT_PHASED makes the function binding below apply its converter as well as the
            /// ordinary setters.
            /// </summary>
            public void Update()
            {
                Update_(this.dataRoot, NOT_PHASED);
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
            /// Releases old listeners before casting the new root; a null root keeps the previous
            /// one and returns false.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();

                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LEDBrightnessViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Succeeds only when the root is non-null. For example, with no data root yet this
            /// returns false and the tooltip converter is left as it was.
            /// </summary>
            private bool TryGet_Cast_Root_To_LEDBrightnessViewModel(out global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LEDBrightnessViewModel val)
            {
                global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LEDBrightnessViewModel valTemp;
                if(TryGet_(out valTemp) && valTemp != null)
                {
                    val = valTemp;
                    return true;
                }
                val = null;
                return false;
            }

            /// <summary>
            /// Always reports success and may return a null root; the caller above performs the
            /// null test.
            /// </summary>
            private bool TryGet_(out global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LEDBrightnessViewModel val)
            {
                val = this.dataRoot;
                return true;
            }

            /// <summary>
            /// Asks SliderDisplayFormat.ThumbToolTipConverterFor for a converter built from the
            /// current root and assigns it to the slider's ThumbToolTipValueConverter. The mask
            /// omits DATA_CHANGED, so a property notification alone does not reassign it, and a
            /// phase 1 pass (mask 2) skips it too.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_3294791571(int phase)
            {
                if(!TryGet_Cast_Root_To_LEDBrightnessViewModel(out global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LEDBrightnessViewModel cfUtilityVar0))
                {
                    return;
                }
                // Built before the phase test, so the converter is created even on calls whose
                // phase leaves the slider unchanged.
                Microsoft.UI.Xaml.Data.IValueConverter cfUtilityVar1 = global::Obvoto.Studio.Ui.Converters.SliderDisplayFormat.ThumbToolTipConverterFor(cfUtilityVar0);

                if((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_ThumbToolTipValueConverter(obj18, cfUtilityVar1, null);
                }
            }
        }
    }
}
