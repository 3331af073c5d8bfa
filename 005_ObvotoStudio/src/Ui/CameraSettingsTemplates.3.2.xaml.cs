#pragma warning disable CS8618, CS8619, CS8622, CS8625, CS0169 // Non-nullable field must contain a non-null value when exiting constructor
namespace Obvoto.Studio.Ui {
    using global::System;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Collections.Specialized;
    using global::System.Linq.Expressions;
    using global::Microsoft.UI.Xaml;
    using global::Microsoft.UI.Xaml.Data;
    using global::Microsoft.UI.Xaml.Controls;
    using global::Microsoft.UI.Xaml.Controls.Primitives;
    using global::Microsoft.UI.Xaml.Automation;
    using global::Microsoft.UI.Xaml.Automation.Peers;
    using global::Microsoft.UI.Xaml.Media;
    using global::Microsoft.UI.Xaml.Media.Animation;
    using global::Microsoft.UI.Xaml.Shapes;
    using global::Windows.Foundation;
    using global::Windows.UI.Text;
    

    public sealed partial class CameraSettingsTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector {
        private partial class CameraSettingsTemplates_obj3_Bindings: global::Microsoft.UI.Xaml.IDataTemplateExtension , global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICameraSettingsTemplates_Bindings
        {
            //------------------------------------------------------------------------------
            // Track Listener Bindings by expanding binding support classes below.
            //     e.g. CameraSettingsTemplates_obj3_BindingsTracking
            //------------------------------------------------------------------------------

            private partial class CameraSettingsTemplates_obj3_BindingsTracking
            {
                /// <summary>
                /// Moves the PropertyChanged subscription from the cached IAudioVideoState to obj,
                /// so at most one instance is listened to at a time. A repeated call with the same
                /// reference does nothing, and passing null only detaches the old handler and
                /// clears the cache.
                /// </summary>
                public void UpdateChildListeners_SaveSettingsVm_AudioVideoState(global::Obvoto.Studio.ViewModels.IAudioVideoState obj)
                {
                    if (obj != cache_SaveSettingsVm_AudioVideoState)
                    {
                        if (cache_SaveSettingsVm_AudioVideoState != null)
                        {
                            // Detach before clearing the cache: once the field is null the old
                            // object can no longer be reached to remove the handler, and it would
                            // keep calling PropertyChanged_SaveSettingsVm_AudioVideoState.
                            cache_SaveSettingsVm_AudioVideoState.PropertyChanged -= PropertyChanged_SaveSettingsVm_AudioVideoState;
                            cache_SaveSettingsVm_AudioVideoState = null;
                        }

                        if (obj != null)
                        {
                            // Cached before subscribing so that the next call can find this object
                            // and detach its handler.
                            cache_SaveSettingsVm_AudioVideoState = obj;
                            obj.PropertyChanged += PropertyChanged_SaveSettingsVm_AudioVideoState;
                        }
                    }
                }
            }
        }
        

    

    /// <summary>
    /// Binding object for one exposure-group template instance. The DeviceSettingsGroup is held
    /// through a WeakReference (obj6) and the ItemsControl directly (obj7). The
    /// ExposureSettingGroupViewModel in dataRoot supplies HasLock, ShowDivider, IsExpanded,
    /// IsLockEnabled, IsLocked, RestoreDefaultsCommand and Settings to those two elements. Connect
    /// must run before any update, since the update methods read obj6.Target and obj7.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
    [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
    private class CameraSettingsTemplates_obj6_Bindings: global::Microsoft.UI.Xaml.IDataTemplateExtension , global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICameraSettingsTemplates_Bindings
    {

        // Fields for each control that has bindings.
        private global::Obvoto.Studio.ViewModels.Settings.Camera.ExposureSettingGroupViewModel dataRoot;
        /// <summary>
        /// Set by the first phase-0 pass or by Update, and cleared by StopTracking. The two-way
        /// handlers write into dataRoot only while it is true, and Initialize skips its full update
        /// once it is set.
        /// </summary>
        private bool initialized = false;
        /// <summary>
        /// Phase bitmask flags. Phase n of ProcessBindings arrives as 1 &lt;&lt; n, so phase 0 is
        /// 1. NOT_PHASED (the sign bit, int.MinValue) marks a full Update, and DATA_CHANGED (1
        /// &lt;&lt; 30 = 1073741824) marks a refresh raised by PropertyChanged. Each Update_ method
        /// ANDs the incoming value with the mask of situations it responds to.
        /// </summary>
        private const int NOT_PHASED = (1 << 31);
        private const int DATA_CHANGED = (1 << 30);
        /// <summary>
        /// Guards the one-time detaching of DataContextChangedHandler in phase 0 of
        /// ProcessBindings.
        /// </summary>
        private bool removedDataContextHandler = false;
        /// <summary>
        /// Held weakly so this object does not keep the DeviceSettingsGroup alive. The Update_
        /// methods check that Target still resolves to a DeviceSettingsGroup before each write.
        /// </summary>
        private global::System.WeakReference obj6;
        /// <summary>
        /// The ItemsControl that receives Settings as its ItemsSource; unlike obj6, it is kept as a
        /// strong reference.
        /// </summary>
        private global::Microsoft.UI.Xaml.Controls.ItemsControl obj7;

        /// <summary>
        /// Assigned only in the constructor. It refers back to this object only weakly.
        /// </summary>
        private CameraSettingsTemplates_obj6_BindingsTracking bindingsTracking;

        public CameraSettingsTemplates_obj6_Bindings()
        {
            // Passing this gives the tracker a weak reference, so view-model events that hold the
            // tracker's handlers do not keep the binding object reachable through it.
            this.bindingsTracking = new CameraSettingsTemplates_obj6_BindingsTracking(this);
        }
        
        // Update methods for each path node used in binding steps.
        private void Update_Settings(global::Obvoto.BaseClasses.Core.Collections.FilteredObservableCollection<global::Obvoto.Studio.ViewModels.Settings.SettingItemViewModel> obj, int phase)
        {
            // The listener swap runs regardless of phase, so the tracker always follows the
            // current collection even when the ItemsSource write below is skipped.
            this.bindingsTracking.UpdateChildListeners_Settings(obj);

            // Mask 1 | NOT_PHASED | DATA_CHANGED matches phase 0 (value 1), a full Update or a
            // change notification. A later phase such as 2 (value 4) matches none of these bits
            // and leaves ItemsSource alone.
            if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                // obj may be null here, and it is passed on to the setter as the new ItemsSource.
                global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(this.obj7, obj, null);
            }
        }
        
        // Update methods for each path node used in binding steps.
        private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.ExposureSettingGroupViewModel obj, int phase)
        {
            // Subscribes to obj's PropertyChanged through the tracker. With obj null this only
            // detaches from the current dataRoot, and no element is updated below.
            this.bindingsTracking.UpdateChildListeners_(obj);
            if(obj != null)
            {
                // HasLock is filtered without DATA_CHANGED, and PropertyChanged_ has no case for
                // it, so it is written only on phase 0 or a full Update. Example: phase =
                // DATA_CHANGED gives 1073741824 & (1 | int.MinValue) = 0, so this branch is
                // skipped.
                if((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    Update_HasLock((obj).HasLock, phase);
                }
                // These four properties, and Settings below, follow change notifications, because
                // DATA_CHANGED passes this mask.
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    Update_ShowDivider((obj).ShowDivider, phase);
                    Update_IsExpanded((obj).IsExpanded, phase);
                    Update_IsLockEnabled((obj).IsLockEnabled, phase);
                    Update_IsLocked((obj).IsLocked, phase);
                }
                // RestoreDefaultsCommand is likewise set only on phase 0 or a full Update, never
                // on a change notification.
                if((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    Update_RestoreDefaultsCommand((obj).RestoreDefaultsCommand, phase);
                }
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    Update_Settings((obj).Settings, phase);
                }
            }
        }
        /// <summary>
        /// Writes through XamlBindingSetters only if the mask matches and obj6 still resolves to a
        /// DeviceSettingsGroup. If the element has been collected, the value is dropped without
        /// error.
        /// </summary>
        private void Update_HasLock(global::System.Boolean obj, int phase)
        {
            if (((phase & ((1 << 0) | NOT_PHASED )) != 0) && this.obj6.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup != null)
            {
                global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_HasLock(this.obj6.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup, obj);
            }
        }
        /// <summary>
        /// ShowDivider on the view model maps to IsDividerVisible on the element.
        /// </summary>
        private void Update_ShowDivider(global::System.Boolean obj, int phase)
        {
            if (((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0) && this.obj6.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup != null)
            {
                global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_IsDividerVisible(this.obj6.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup, obj);
            }
        }
        /// <summary>
        /// IsExpanded is set through the Expander setter on the DeviceSettingsGroup. Writing it
        /// raises the IsExpandedProperty callback registered in RegisterTwoWayListener_6, which
        /// copies the value back into dataRoot once initialized is true.
        /// </summary>
        private void Update_IsExpanded(global::System.Boolean obj, int phase)
        {
            if (((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0) && this.obj6.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup != null)
            {
                global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Expander_IsExpanded(this.obj6.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup, obj);
            }
        }
        private void Update_IsLockEnabled(global::System.Boolean obj, int phase)
        {
            if (((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0) && this.obj6.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup != null)
            {
                global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_IsLockEnabled(this.obj6.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup, obj);
            }
        }
        /// <summary>
        /// IsLocked is the other two-way property: whatever the element later changes it to comes
        /// back through UpdateTwoWay_6_IsLocked.
        /// </summary>
        private void Update_IsLocked(global::System.Boolean obj, int phase)
        {
            if (((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0) && this.obj6.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup != null)
            {
                global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_IsLocked(this.obj6.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup, obj);
            }
        }
        /// <summary>
        /// A one-time command binding like HasLock; its mask omits DATA_CHANGED.
        /// </summary>
        private void Update_RestoreDefaultsCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
        {
            if (((phase & ((1 << 0) | NOT_PHASED )) != 0) && this.obj6.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup != null)
            {
                global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_RestoreDefaultsCommand(this.obj6.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup, obj, null);
            }
        }
        
        // IDataTemplateComponent impl

        /// <summary>
        /// ProcessBindings is used for Compiled data binding scenarios.
        /// x:Bind in Data Template DataTemplates creates an object that conforms to
        /// IDataTemplateExtension which will then be cast to IDataTemplateComponent and 
        /// register them as callbacks from the ListViews ContainerContentChanging event. 
        /// The code here is effectively iteration over the resource-defined data template
        /// for each bound view element and using new generated code for the phases and the bindings.
        /// </summary>
        public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
        {
            // nextPhase is -1 on every path of the overload below, so this returns -1 and no
            // further phase is requested for the container.
            int nextPhase = -1;
            ProcessBindings(args.Item, args.ItemIndex, (int)(args.Phase), out nextPhase);
            return nextPhase;
        }
        
        public void ResetTemplate()
        {
            // Resetting a template only drops event subscriptions. dataRoot, initialized and the
            // element references stay as they are.
            Recycle();
        }

        /// <summary>
        /// ProcessBindings is used for Compiled data binding scenarios.
        /// x:Bind in Data Template DataTemplates creates an object that conforms to
        /// IDataTemplateExtension which will then be cast to IDataTemplateComponent and 
        /// register them as callbacks from the ListViews ContainerContentChanging event. 
        /// The code here is effectively iteration over the resource-defined data template
        /// for each bound view element and using new generated code for the phases and the bindings.
        /// </summary>
        public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
        {
            // No branch changes nextPhase from -1, so no later phase is requested.
            nextPhase = -1;
            switch(phase)
            {
                // Phase 0 adopts the item as dataRoot and then runs Update_ with mask 1, which
                // passes every branch in Update_, including the one-time HasLock and
                // RestoreDefaultsCommand.
                case 0:
                    nextPhase = -1;
                    // SetDataRoot runs before Update_ so that the old root's PropertyChanged
                    // handler is removed while dataRoot still points to it.
                    SetDataRoot(item);
                    // From the first item on, the data comes from the container, not from the
                    // element's DataContext. The DataContextChanged handler is therefore removed
                    // once, and later DataContext changes no longer trigger Update.
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        if (this.obj6.Target is global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup element6)
                        {
                            element6.DataContextChanged -= DataContextChangedHandler!;
                        }
                    }
                    // initialized is set before Update_, so two-way callbacks raised while the
                    // values are pushed can already write back to dataRoot.
                    initialized = true;
                    this.Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.ExposureSettingGroupViewModel>(item), 1 << (int)phase);
                    break;
                // Other phases pass 1 << phase; for example, 2 gives 4. No mask in Update_
                // includes that bit, so only the listener swaps run, and the item is not stored as
                // dataRoot.
                default:
                    this.Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.ExposureSettingGroupViewModel>(item), 1 << (int)phase);
                    break;
            }
        }
        
        /// <summary>
        /// Detaches from the view model and the Settings collection; the binding stays initialized.
        /// </summary>
        public void Recycle()
        {
            this.bindingsTracking.ReleaseAllListeners();
        }
        
        /// <summary>
        /// Configure Initial Phases.
        /// </summary>
        public void Initialize()
        {
            // Only the first call does a full Update. After a phase-0 pass or an Update it does
            // nothing until StopTracking resets initialized.
            if (!initialized)
            {
                Update();
            }
        }
        
        /// <summary>
        /// Full refresh of dataRoot with NOT_PHASED, which passes every mask. initialized is set
        /// only after the push, so two-way callbacks raised during a first Update do not write
        /// back.
        /// </summary>
        public void Update()
        {
            this.Update_(this.dataRoot, NOT_PHASED);
            initialized = true;
        }
        
        /// <summary>
        /// Releases listeners and clears initialized. This stops two-way write-back and lets the
        /// next Initialize run a full Update again.
        /// </summary>
        public void StopTracking()
        {
            this.bindingsTracking.ReleaseAllListeners();
            initialized = false;
        }
        
        /// <summary>
        /// Always throws, because no element of this template is registered for unloading.
        /// </summary>
        public void DisconnectUnloadedObject(int connectionId)
        {
            throw new global::System.ArgumentException("No unloadable elements to disconnect.");
        }

        /// <summary>
        /// Drops all listeners first, even when the new root is null. A null root returns false and
        /// leaves dataRoot unchanged; a non-null one is cast to ExposureSettingGroupViewModel and
        /// stored. Listeners are re-attached only by the following Update_.
        /// </summary>
        public bool SetDataRoot(object newDataRoot)
        {
            this.bindingsTracking.ReleaseAllListeners();
            if (newDataRoot != null)
            {
                this.dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.ExposureSettingGroupViewModel>(newDataRoot);
                return true;
            }
            return false;
        }
        
        //------------------------------------------------------------------------------
        // Track Listener Bindings by expanding binding support classes below.
        //     e.g. CameraSettingsTemplates_BindingsTracking
        //------------------------------------------------------------------------------

        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCode]
        private class CameraSettingsTemplates_obj6_BindingsTracking
        {
            //------------------------------------------------------------------------------
            // Track Listener per property handler for ViewModel with Bindings tracking
            // directly or indirectly back to CameraSettingsTemplates_Bindings using weak
            // listener pattern.  Note, {Binding} are forced to Regular OneTime not Weak
            // due to trimming not wanting to preserve code used only for {Binding} and
            // {TemplateBinding} Markup extensions.
            //------------------------------------------------------------------------------
            private global::System.WeakReference<CameraSettingsTemplates.CameraSettingsTemplates_obj6_Bindings> weakRefToBindingObj; 

            //------------------------------------------------------------------------------
            // Tracking Data Item Child Listeners for each ViewModel x:Bind any level object that
            // has Two-way bindings as well, for the purposes of these supporting language features.
            //------------------------------------------------------------------------------
            private global::Obvoto.BaseClasses.Core.Collections.FilteredObservableCollection<global::Obvoto.Studio.ViewModels.Settings.SettingItemViewModel> cache_Settings = null;

            /// <summary>
            /// Keeps the binding object only through a WeakReference, so subscriptions on view
            /// models do not hold it.
            /// </summary>
            public CameraSettingsTemplates_obj6_BindingsTracking(CameraSettingsTemplates.CameraSettingsTemplates_obj6_Bindings bindings)
            {
                weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates.CameraSettingsTemplates_obj6_Bindings>(bindings);
            }

            /// <summary>
            /// Resolves the weak reference. When the target is gone it nulls the reference first
            /// and then releases listeners. The nested ReleaseAllListeners calls this method again
            /// but now finds the reference null and returns at once, so there is no recursion.
            /// Every handler returns early when this yields null.
            /// </summary>
            public CameraSettingsTemplates.CameraSettingsTemplates_obj6_Bindings TryGetBindingObject()
            {
                CameraSettingsTemplates.CameraSettingsTemplates_obj6_Bindings bindingObject = null;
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
            /// Detaches from both the data root and the Settings collection. The data-root step
            /// needs a live binding object to find dataRoot; the Settings step uses cache_Settings
            /// and works either way.
            /// </summary>
            public void ReleaseAllListeners()
            {
                UpdateChildListeners_(null);
                UpdateChildListeners_Settings(null);
            }
            /// <summary>
            /// Handler on the data root's PropertyChanged. Updates are sent with DATA_CHANGED, so
            /// only bindings whose mask contains that bit react; HasLock and RestoreDefaultsCommand
            /// have no case here.
            /// </summary>
            public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
            {
                if (TryGetBindingObject() is CameraSettingsTemplates.CameraSettingsTemplates_obj6_Bindings bindings)
                {
                    string propName = e.PropertyName;
                    // sender is read rather than dataRoot. A sender of another type yields null,
                    // which every branch below skips.
                    global::Obvoto.Studio.ViewModels.Settings.Camera.ExposureSettingGroupViewModel obj = sender as global::Obvoto.Studio.ViewModels.Settings.Camera.ExposureSettingGroupViewModel;
                    
                    // A null or empty property name is treated as all properties changed, and
                    // every tracked binding is refreshed.
                    if (string.IsNullOrEmpty(propName))
                    {
                      if (obj != null)
                      {
                          bindings.Update_ShowDivider(obj.ShowDivider, DATA_CHANGED);
                          bindings.Update_IsExpanded(obj.IsExpanded, DATA_CHANGED);
                          bindings.Update_IsLockEnabled(obj.IsLockEnabled, DATA_CHANGED);
                          bindings.Update_IsLocked(obj.IsLocked, DATA_CHANGED);
                          // Update_Settings also moves the collection listeners to the new
                          // Settings instance.
                          bindings.Update_Settings(obj.Settings, DATA_CHANGED);
                      }
                    }
                    else
                    {
                      // Property names are matched as exact, case-sensitive strings. A name that
                      // matches no case falls to default and leaves the element unchanged.
                      switch(propName) {
                      case "ShowDivider":
                      if (obj != null)
                      {
                          bindings.Update_ShowDivider(obj.ShowDivider, DATA_CHANGED);
                      }
                          break;
                      case "IsExpanded":
                      if (obj != null)
                      {
                          bindings.Update_IsExpanded(obj.IsExpanded, DATA_CHANGED);
                      }
                          break;
                      case "IsLockEnabled":
                      if (obj != null)
                      {
                          bindings.Update_IsLockEnabled(obj.IsLockEnabled, DATA_CHANGED);
                      }
                          break;
                      case "IsLocked":
                      if (obj != null)
                      {
                          bindings.Update_IsLocked(obj.IsLocked, DATA_CHANGED);
                      }
                          break;
                      case "Settings":
                      if (obj != null)
                      {
                          bindings.Update_Settings(obj.Settings, DATA_CHANGED);
                      }
                          break;
                      default:
                      break;
                      }
                    }
                }
            }
            /// <summary>
            /// Removes the handler from the current dataRoot, then, for a non-null obj, stores obj
            /// as dataRoot and subscribes to it. Called with null, it unsubscribes without clearing
            /// dataRoot. It does nothing if the binding object is gone.
            /// </summary>
            public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Camera.ExposureSettingGroupViewModel obj)
            {
                if (TryGetBindingObject() is CameraSettingsTemplates.CameraSettingsTemplates_obj6_Bindings bindings)
                {
                    // The handler is removed before dataRoot is replaced, because afterwards the
                    // old root could no longer be found.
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
            
            //------------------------------------------------------------------------------
            // Track Listener per property handler for ViewModel with Bindings tracking
            // directly or indirectly back to CameraSettingsTemplates_Bindings using weak
            // listener pattern.  Note, {Binding} are forced to Regular OneTime not Weak
            // due to trimming not wanting to preserve code used only for {Binding} and
            // {TemplateBinding} Markup extensions.
            //------------------------------------------------------------------------------

            // IPropertyChanged Event Handlers (one per class with bindings)
            public void PropertyChanged_Settings(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
            {
                // Only resolves the binding object and reads the arguments; no element is updated
                // from property changes on the Settings collection.
                if (TryGetBindingObject() is CameraSettingsTemplates.CameraSettingsTemplates_obj6_Bindings bindings)
                {
                    global::Obvoto.Studio.ViewModels.Settings.SettingItemViewModel obj = sender as global::Obvoto.Studio.ViewModels.Settings.SettingItemViewModel;
                    string propName = e.PropertyName;
                }

            }
            // ICollectionChanged handler for Settings
            public void CollectionChanged_Settings(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                // Its only effect is the weak-reference check, which releases all listeners once
                // the binding object has been collected.
                TryGetBindingObject();
            }
            /// <summary>
            /// Same swap pattern as for the data root, but keyed on cache_Settings and attaching
            /// both PropertyChanged and CollectionChanged. An identical reference does nothing, and
            /// null only detaches.
            /// </summary>
            public void UpdateChildListeners_Settings(global::Obvoto.BaseClasses.Core.Collections.FilteredObservableCollection<global::Obvoto.Studio.ViewModels.Settings.SettingItemViewModel> obj)
            {
                if (obj != cache_Settings)
                {
                    if (cache_Settings != null)
                    {
                        ((global::System.ComponentModel.INotifyPropertyChanged)cache_Settings).PropertyChanged -= PropertyChanged_Settings;
                        ((global::System.Collections.Specialized.INotifyCollectionChanged)cache_Settings).CollectionChanged -= CollectionChanged_Settings;

                        // Cleared only after both handlers are removed, because the field is the
                        // only route back to the old collection.
                        cache_Settings = null;
                    }

                    if (obj != null)
                    {
                        cache_Settings = obj;
                        ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_Settings;
                        ((global::System.Collections.Specialized.INotifyCollectionChanged)obj).CollectionChanged += CollectionChanged_Settings;
                    }

                }
            }
            /// <summary>
            /// Registers dependency-property callbacks for IsExpanded and IsLocked on the group
            /// element, the reverse direction of the one-way setters. The lambdas capture this
            /// tracker, not the binding object, so the element keeps only the tracker alive. Called
            /// from Connect for connection id 6.
            /// </summary>
            public void RegisterTwoWayListener_6(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup sourceObject)
            {
                sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Expander.IsExpandedProperty, (sender, prop) => 
                { 
                    if (TryGetBindingObject() is CameraSettingsTemplates.CameraSettingsTemplates_obj6_Bindings bindings) 
                    {
                        bindings.UpdateTwoWay_6_IsExpanded();
                    }
                });
                sourceObject.RegisterPropertyChangedCallback(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup.IsLockedProperty, (sender, prop) => 
                { 
                    if (TryGetBindingObject() is CameraSettingsTemplates.CameraSettingsTemplates_obj6_Bindings bindings) 
                    {
                        bindings.UpdateTwoWay_6_IsLocked();
                    }
                });
            }
        }

        //------------------------------------------------------------------------------
        // Events for Bindings Class.
        //------------------------------------------------------------------------------

        // DataContextChangedHandler autogenerated  when x:Bind specified for non-code-behind
        // objects and no dataRoot/initialized is defined in code.
        public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
        {
            // A null new DataContext still releases the listeners through SetDataRoot but skips
            // Update, leaving the elements with their last values.
            if (SetDataRoot(args.NewValue))
            {
                Update();
            }
        }
        //------------------------------------------------------------------------------
        // Two-way Event Handlers.
        //------------------------------------------------------------------------------

        private void UpdateTwoWay_6_IsExpanded()
        {
            // Write-back is ignored until initialized is set, and whenever there is no data root,
            // so element changes during setup or after StopTracking do not reach the view model.
            if (initialized && dataRoot != null)
            {

                // Reads the element's current value. If the view model then raises PropertyChanged
                // for IsExpanded, PropertyChanged_ pushes the value back to the element as a
                // DATA_CHANGED update.
                dataRoot.IsExpanded = (this.obj6.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup).IsExpanded;
            }
        }
        private void UpdateTwoWay_6_IsLocked()
        {
            if (initialized && dataRoot != null)
            {

                // Same guard and direction as IsExpanded, applied to the lock state.
                dataRoot.IsLocked = (this.obj6.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup).IsLocked;
            }
        }

        // Connect() rebuilt to keep track for two-way compiled bindings.
        public void Connect(int connectionId, object target)
        {
            // Id 6 is the DeviceSettingsGroup and 7 the ItemsControl; any other id is ignored.
            // This must run before ProcessBindings or Update, since those read obj6 and obj7.
            switch(connectionId)
            {
                case 6:
                    // The two-way listeners are registered right after the weak reference is
                    // created, while target still holds the element.
                    this.obj6 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup>(target));
                    bindingsTracking.RegisterTwoWayListener_6(this.obj6.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup);
                    break;
                case 7:
                    this.obj7 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsControl>(target);
                    break;
            }
        }

        /// <summary>
        /// Returns null for every id, because no element of this template has a binding connector
        /// of its own.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
        {

            return null; // is not an object with bindings.

        }
    }


    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
    [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
    private partial class CameraSettingsTemplates_obj9_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension , global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICameraSettingsTemplates_Bindings
    {

        // Fields for each control that has bindings.
        private global::Obvoto.Studio.ViewModels.Settings.Camera.DetailSettingGroupViewModel dataRoot;
        /// <summary>
        /// Counterpart of CameraSettingsTemplates_obj6_Bindings for a DetailSettingGroupViewModel,
        /// with group element obj9 and ItemsControl obj10 but no lock bindings, so only IsExpanded
        /// flows back. initialized gates UpdateTwoWay_9_IsExpanded and lets Initialize run Update
        /// once.
        /// </summary>
        private bool initialized = false;
        /// <summary>
        /// Same values as in the exposure binding object: phase 0 arrives as 1, NOT_PHASED is
        /// int.MinValue and DATA_CHANGED is 1073741824.
        /// </summary>
        private const int NOT_PHASED = (1 << 31);
        private const int DATA_CHANGED = (1 << 30);
        private bool removedDataContextHandler = false;
        /// <summary>
        /// obj9 is held weakly, and the Update_ methods test its Target before each write.
        /// </summary>
        private global::System.WeakReference obj9;
        private global::Microsoft.UI.Xaml.Controls.ItemsControl obj10;

        private CameraSettingsTemplates_obj9_BindingsTracking bindingsTracking;

        /// <summary>
        /// The tracker is created once and holds only a weak reference back to this object.
        /// </summary>
        public CameraSettingsTemplates_obj9_Bindings()
        {
            this.bindingsTracking = new CameraSettingsTemplates_obj9_BindingsTracking(this);
        }

        // Connect() rebuilt to keep track for two-way compiled bindings.
        public void Connect(int connectionId, object target)
        {
            // Id 9 is the group element and 10 the ItemsControl; other ids are ignored.
            switch(connectionId)
            {
                case 9:
                    this.obj9 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup>(target));
                    // Registers the write-back callbacks on the group element as soon as it is
                    // known.
                    bindingsTracking.RegisterTwoWayListener_9(this.obj9.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup);
                    break;
                case 10:
                    this.obj10 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsControl>(target);
                    break;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
        {

            // No element here has a connector of its own.
            return null; // is not an object with bindings.

        }

        // DataContextChangedHandler autogenerated  when x:Bind specified for non-code-behind
        // objects and no dataRoot/initialized is defined in code.
        public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
        {
            // With a null DataContext the listeners are released and no update runs, so the
            // previous values stay on the elements.
            if (SetDataRoot(args.NewValue))
            {
                Update();
            }
        }
        
        // Update methods for each path node used in binding steps.
        private void Update_Settings(global::Obvoto.BaseClasses.Core.Collections.FilteredObservableCollection<global::Obvoto.Studio.ViewModels.Settings.SettingItemViewModel> obj, int phase)
        {
            // The collection listeners follow obj before the phase test, as in the exposure
            // binding object.
            this.bindingsTracking.UpdateChildListeners_Settings(obj);

            // Phase 0 (value 1), Update (NOT_PHASED) and change notifications (DATA_CHANGED) set
            // ItemsSource; phase 1 (value 2) does not.
            if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(this.obj10, obj, null);
            }
        }
        
        // Update methods for each path node used in binding steps.
        private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.DetailSettingGroupViewModel obj, int phase)
        {
            // With obj null, only the data-root subscription is removed.
            this.bindingsTracking.UpdateChildListeners_(obj);
            if(obj != null)
            {
                // This view model has no HasLock, IsLockEnabled or IsLocked steps. ShowDivider and
                // IsExpanded respond to change notifications.
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    Update_ShowDivider((obj).ShowDivider, phase);
                    Update_IsExpanded((obj).IsExpanded, phase);
                }
                // RestoreDefaultsCommand is one-time: DATA_CHANGED & (1 | NOT_PHASED) is 0.
                if((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    Update_RestoreDefaultsCommand((obj).RestoreDefaultsCommand, phase);
                }
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    Update_Settings((obj).Settings, phase);
                }
            }
        }
        /// <summary>
        /// Writes IsDividerVisible only while obj9 resolves to a DeviceSettingsGroup.
        /// </summary>
        private void Update_ShowDivider(global::System.Boolean obj, int phase)
        {
            if (((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0) && this.obj9.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup != null)
            {
                global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_IsDividerVisible(this.obj9.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup, obj);
            }
        }
        /// <summary>
        /// Both the pushed value and user toggles pass through the element's IsExpanded, which
        /// UpdateTwoWay_9_IsExpanded copies back to dataRoot.
        /// </summary>
        private void Update_IsExpanded(global::System.Boolean obj, int phase)
        {
            if (((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0) && this.obj9.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup != null)
            {
                global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Expander_IsExpanded(this.obj9.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup, obj);
            }
        }
        /// <summary>
        /// A one-time command binding, skipped on change notifications.
        /// </summary>
        private void Update_RestoreDefaultsCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
        {
            if (((phase & ((1 << 0) | NOT_PHASED )) != 0) && this.obj9.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup != null)
            {
                global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_RestoreDefaultsCommand(this.obj9.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup, obj, null);
            }
        }
        
        // IDataTemplateComponent impl

        /// <summary>
        /// ProcessBindings is used for Compiled data binding scenarios.
        /// x:Bind in Data Template DataTemplates creates an object that conforms to
        /// IDataTemplateExtension which will then be cast to IDataTemplateComponent and 
        /// register them as callbacks from the ListViews ContainerContentChanging event. 
        /// The code here is effectively iteration over the resource-defined data template
        /// for each bound view element and using new generated code for the phases and the bindings.
        /// </summary>
        public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
        {
            // Returns the nextPhase from the overload below, which is always -1.
            int nextPhase = -1;
            ProcessBindings(args.Item, args.ItemIndex, (int)(args.Phase), out nextPhase);
            return nextPhase;
        }
        
        public void ResetTemplate()
        {
            // Recycling releases subscriptions only; dataRoot and initialized are left as they
            // are.
            Recycle();
        }

        /// <summary>
        /// ProcessBindings is used for Compiled data binding scenarios.
        /// x:Bind in Data Template DataTemplates creates an object that conforms to
        /// IDataTemplateExtension which will then be cast to IDataTemplateComponent and 
        /// register them as callbacks from the ListViews ContainerContentChanging event. 
        /// The code here is effectively iteration over the resource-defined data template
        /// for each bound view element and using new generated code for the phases and the bindings.
        /// </summary>
        public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
        {
            nextPhase = -1;
            switch(phase)
            {
                // Phase 0 adopts the item as dataRoot, detaches the DataContext handler once,
                // marks the binding initialized and pushes every value with mask 1.
                case 0:
                    nextPhase = -1;
                    SetDataRoot(item);
                    if (!removedDataContextHandler)
                    {
                        // Set before the check, so the detach is attempted at most once, even if
                        // obj9 no longer resolves.
                        removedDataContextHandler = true;
                        if (this.obj9.Target is global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup element9)
                        {
                            element9.DataContextChanged -= DataContextChangedHandler!;
                        }
                    }
                    initialized = true;
                    this.Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.DetailSettingGroupViewModel>(item), 1 << (int)phase);
                    break;
                // Later phases use 1 << phase (phase 3 gives 8), which no mask matches, so only
                // the listeners follow the item.
                default:
                    this.Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.DetailSettingGroupViewModel>(item), 1 << (int)phase);
                    break;
            }
        }
        
        public void Recycle()
        {
            this.bindingsTracking.ReleaseAllListeners();
        }
        
        /// <summary>
        /// Configure Initial Phases.
        /// </summary>
        public void Initialize()
        {
            // Only the first call, or the first after StopTracking, runs Update.
            if (!initialized)
            {
                Update();
            }
        }
        
        /// <summary>
        /// Pushes every binding with NOT_PHASED and then marks initialized, so write-back stays off
        /// during the first push.
        /// </summary>
        public void Update()
        {
            this.Update_(this.dataRoot, NOT_PHASED);
            initialized = true;
        }
        
        /// <summary>
        /// Clears initialized, so UpdateTwoWay_9_IsExpanded ignores element changes until the next
        /// Update or phase-0 pass.
        /// </summary>
        public void StopTracking()
        {
            this.bindingsTracking.ReleaseAllListeners();
            initialized = false;
        }
        
        /// <summary>
        /// Always throws ArgumentException, because the template has nothing to disconnect.
        /// </summary>
        public void DisconnectUnloadedObject(int connectionId)
        {
            throw new global::System.ArgumentException("No unloadable elements to disconnect.");
        }

        /// <summary>
        /// Releases listeners before swapping the root. A null root returns false and keeps the old
        /// dataRoot.
        /// </summary>
        public bool SetDataRoot(object newDataRoot)
        {
            this.bindingsTracking.ReleaseAllListeners();
            if (newDataRoot != null)
            {
                this.dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.DetailSettingGroupViewModel>(newDataRoot);
                return true;
            }
            return false;
        }

        //------------------------------------------------------------------------------
        // Two-way Event Handlers.
        //------------------------------------------------------------------------------

        private void UpdateTwoWay_9_IsExpanded()
        {
            // Ignored before initialization and when there is no data root.
            if (initialized && dataRoot != null)
            {

                // If the view model raises PropertyChanged for IsExpanded in response,
                // PropertyChanged_ pushes the value back to the element with DATA_CHANGED.
                dataRoot.IsExpanded = (this.obj9.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup).IsExpanded;
            }
        }
        
        //------------------------------------------------------------------------------
        // Track Listener Bindings by expanding binding support classes below.
        //     e.g. CameraSettingsTemplates_BindingsTracking
        //------------------------------------------------------------------------------

        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCode]
        private partial class CameraSettingsTemplates_obj9_BindingsTracking
        {
            //------------------------------------------------------------------------------
            // Track Listener per property handler for ViewModel with Bindings tracking
            // directly or indirectly back to CameraSettingsTemplates_Bindings using weak
            // listener pattern.  Note, {Binding} are forced to Regular OneTime not Weak
            // due to trimming not wanting to preserve code used only for {Binding} and
            // {TemplateBinding} Markup extensions.
            //------------------------------------------------------------------------------
            private global::System.WeakReference<CameraSettingsTemplates.CameraSettingsTemplates_obj9_Bindings> weakRefToBindingObj; 

            //------------------------------------------------------------------------------
            // Tracking Data Item Child Listeners for each ViewModel x:Bind any level object that
            // has Two-way bindings as well, for the purposes of these supporting language features.
            //------------------------------------------------------------------------------
            private global::Obvoto.BaseClasses.Core.Collections.FilteredObservableCollection<global::Obvoto.Studio.ViewModels.Settings.SettingItemViewModel> cache_Settings = null;

            /// <summary>
            /// Weak back-reference, as in the exposure tracker.
            /// </summary>
            public CameraSettingsTemplates_obj9_BindingsTracking(CameraSettingsTemplates.CameraSettingsTemplates_obj9_Bindings bindings)
            {
                weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates.CameraSettingsTemplates_obj9_Bindings>(bindings);
            }

            /// <summary>
            /// Nulls the weak reference before ReleaseAllListeners, so the nested lookup returns
            /// null instead of recursing.
            /// </summary>
            public CameraSettingsTemplates.CameraSettingsTemplates_obj9_Bindings TryGetBindingObject()
            {
                CameraSettingsTemplates.CameraSettingsTemplates_obj9_Bindings bindingObject = null;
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
            /// Releases the data-root subscription, which needs a live binding object, and the
            /// Settings collection subscriptions.
            /// </summary>
            public void ReleaseAllListeners()
            {
                UpdateChildListeners_(null);
                UpdateChildListeners_Settings(null);
            }
            /// <summary>
            /// Handler for the detail view model: ShowDivider, IsExpanded and Settings are
            /// refreshed with DATA_CHANGED, while RestoreDefaultsCommand changes are not followed.
            /// </summary>
            public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
            {
                if (TryGetBindingObject() is CameraSettingsTemplates.CameraSettingsTemplates_obj9_Bindings bindings)
                {
                    string propName = e.PropertyName;
                    global::Obvoto.Studio.ViewModels.Settings.Camera.DetailSettingGroupViewModel obj = sender as global::Obvoto.Studio.ViewModels.Settings.Camera.DetailSettingGroupViewModel;
                    
                    // A null or empty name refreshes all three bindings.
                    if (string.IsNullOrEmpty(propName))
                    {
                      if (obj != null)
                      {
                          bindings.Update_ShowDivider(obj.ShowDivider, DATA_CHANGED);
                          bindings.Update_IsExpanded(obj.IsExpanded, DATA_CHANGED);
                          bindings.Update_Settings(obj.Settings, DATA_CHANGED);
                      }
                    }
                    else
                    {
                      // Any other property name falls through to default and changes nothing.
                      switch(propName) {
                      case "ShowDivider":
                      if (obj != null)
                      {
                          bindings.Update_ShowDivider(obj.ShowDivider, DATA_CHANGED);
                      }
                          break;
                      case "IsExpanded":
                      if (obj != null)
                      {
                          bindings.Update_IsExpanded(obj.IsExpanded, DATA_CHANGED);
                      }
                          break;
                      case "Settings":
                      if (obj != null)
                      {
                          bindings.Update_Settings(obj.Settings, DATA_CHANGED);
                      }
                          break;
                      default:
                      break;
                      }
                    }
                }
            }
        }
    }
    }
}
