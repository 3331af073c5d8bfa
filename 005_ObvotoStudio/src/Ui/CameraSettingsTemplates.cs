/*
 * Keeps the camera-setting templates in a resource dictionary in step with their view models. Each
 * binding object takes a view model as its data root. It gets that root either from
 * DataContextChangedHandler or from ProcessBindings when a list container supplies an item, and
 * both routes go through SetDataRoot and then an Update pass filtered by phase bits. The values
 * are pushed through XamlBindingSetters onto a weakly held DeviceSetting and onto a combo box, or
 * a slider for exposure compensation. The combo box's SelectedIndex is written back to the view
 * model. Each binding object owns a tracking helper that subscribes to PropertyChanged and
 * forwards named changes with DATA_CHANGED; the helper reaches its binding object only through a
 * weak reference and drops listeners once that object is collected.
 */
namespace Obvoto.Studio.Ui
{
    /// <summary>
    /// Class dedicated to `ms-appx:///Ui/Controls/CameraSettingsTemplates.xaml`.
    /// </summary>
    public sealed partial class CameraSettingsTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {

        private partial class CameraSettingsTemplates_obj24_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Obvoto.Studio.Ui.CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {
            private partial class CameraSettingsTemplates_obj24_BindingsTracking
            {
                /// <summary>
                /// The collection whose PropertyChanged and CollectionChanged events this helper
                /// currently listens to, or null when none is watched.
                /// UpdateChildListeners_LowLightModeOptions compares against it, so the same
                /// instance is never subscribed twice.
                /// </summary>
                private global::System.Collections.ObjectModel.ObservableCollection<global::System.String> cache_LowLightModeOptions = default;

                // Update methods for each path node used in binding steps.
                public void PropertyChanged_(global::System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // Resolving the binding object first has a side effect: if it has been
                    // collected, the weak reference is cleared and listeners are released, and
                    // nothing is pushed. Otherwise the changed value is re-read from the sender
                    // and handed on with DATA_CHANGED as the phase.
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj24_Bindings bindingsObjInstance = TryGetBindingObject();
                    if (bindingsObjInstance != null)
                    { 
                        string propName = e.PropertyName;
                        // The sender is cast, not assumed. A sender of any other type yields null,
                        // and both branches below then ignore the event.
                        global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LowLightSettingViewModel eventSender = sender as global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LowLightSettingViewModel;
                        // A null or empty property name is the INotifyPropertyChanged signal that
                        // every property may have changed. All three bound values are re-read and
                        // pushed, not just one.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (eventSender != null)
                            {
                                bindingsObjInstance.Update_IsEnabled(eventSender.IsEnabled, DATA_CHANGED);
                                bindingsObjInstance.Update_LowLightModeOptions(eventSender.LowLightModeOptions, DATA_CHANGED);
                                bindingsObjInstance.Update_SelectedIndex(eventSender.SelectedIndex, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            if (eventSender != null)
                            {
                                // Names are matched exactly and case-sensitively. For example,
                                // "SelectedIndex" pushes eventSender.SelectedIndex, while
                                // "selectedIndex" or any unknown name falls to default and changes
                                // nothing.
                                switch (propName)
                                {
                                    case "IsEnabled":
                                    bindingsObjInstance.Update_IsEnabled(eventSender.IsEnabled, DATA_CHANGED);
                                    break;
                                    case "LowLightModeOptions":
                                    bindingsObjInstance.Update_LowLightModeOptions(eventSender.LowLightModeOptions, DATA_CHANGED);
                                    break;
                                    case "SelectedIndex":
                                    bindingsObjInstance.Update_SelectedIndex(eventSender.SelectedIndex, DATA_CHANGED);
                                    break;
                                    default:
                                    break;
                                }
                            }
                        } 
                    }
                }

                // Update listener management methods.
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.LowLightSettingViewModel obj)
                {
                    // Moves the PropertyChanged subscription from the current data root to obj.
                    // With null, it only unsubscribes and leaves dataRoot pointing at the old view
                    // model.
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj24_Bindings bindingsObjInstance = TryGetBindingObject();
                    if (bindingsObjInstance != null)
                    {
                        // Unsubscribing before subscribing keeps at most one handler on the root.
                        // When obj is the instance already bound, the -= and += leave exactly one
                        // subscription.
                        if (bindingsObjInstance.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)bindingsObjInstance.dataRoot).PropertyChanged -= PropertyChanged_;
                        }
                        if (obj != null)
                        {
                            // The helper writes the new root into the binding object itself, so
                            // dataRoot and the subscribed view model are always the same instance
                            // after this call.
                            bindingsObjInstance.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_;
                        }
                    }
                }
                // Update methods for each path node used in binding steps.
                public void PropertyChanged_LowLightModeOptions(global::System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // Resolving the binding object here matters only for its side effect: if the
                    // binding object has been collected, its weak reference is cleared and
                    // listeners are released.
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj24_Bindings bindingsObjInstance = TryGetBindingObject();
                    if (bindingsObjInstance != null)
                    { 
                        string propName = e.PropertyName;
                        if (string.IsNullOrEmpty(propName))
                        {
                        }
                        else
                        {
                        } 
                    }
                }

                // Event handler for VectorChanged events
                public void CollectionChanged_LowLightModeOptions(
                    global::System.Object sender
                , global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    // Collection changes, such as items added or removed, arrive here. The binding
                    // object is resolved with the same release-on-collection side effect as the
                    // property handler.
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj24_Bindings bindingsObjInstance = TryGetBindingObject();
                }
                // Update listener management methods.
                public void UpdateChildListeners_LowLightModeOptions(global::System.Collections.ObjectModel.ObservableCollection<global::System.String> obj)
                {
                    // This is a reference comparison. With cache A and obj A, nothing happens.
                    // With cache A and obj B, A is unhooked and B is hooked. With cache A and obj
                    // null, A is unhooked and the cache is left empty.
                    if (obj != cache_LowLightModeOptions)
                    {
                        if (cache_LowLightModeOptions != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_LowLightModeOptions).PropertyChanged -= PropertyChanged_LowLightModeOptions;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)cache_LowLightModeOptions).CollectionChanged -= CollectionChanged_LowLightModeOptions;
                            // The cache is cleared right after unhooking. A null obj then leaves
                            // no stale reference to a collection that no longer has handlers.
                            cache_LowLightModeOptions = null;
                        }
                        if (obj != null)
                        {
                            // ObservableCollection implements both INotifyPropertyChanged and
                            // INotifyCollectionChanged, so both casts succeed for any non-null obj
                            // of this type.
                            cache_LowLightModeOptions = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_LowLightModeOptions;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)obj).CollectionChanged += CollectionChanged_LowLightModeOptions;
                        }
                    }
                }

                // Event handlers for two-way bindings
                public void RegisterTwoWayListener_25(global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx sourceObject)
                {
                    // Hooks the combo box's SelectedIndex dependency property so that a user
                    // selection flows back to the view model. The lambda captures this helper, not
                    // the binding object, and resolves the binding object on every change; once
                    // that object is collected, the callback does nothing.
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedIndexProperty, (s, p) =>
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj24_Bindings bindingsObjInstance = TryGetBindingObject();
                        if (bindingsObjInstance != null)
                        {
                            bindingsObjInstance.UpdateTwoWay_25_SelectedIndex();
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Binds a NoiseReductionSettingViewModel to one template instance. Connection 27, a
        /// DeviceSetting, receives IsEnabled. Connection 28, a ComboBoxEx, receives Options as
        /// ItemsSource, SelectedOptionIndex as SelectedIndex and
        /// CameraEnumOption.IsEnabledMemberPath, and its SelectedIndex is written back to
        /// SelectedOptionIndex.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        private class CameraSettingsTemplates_obj27_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Obvoto.Studio.Ui.CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// The view model currently shown, set by SetDataRoot and again by the helper's
            /// UpdateChildListeners_. Releasing listeners does not clear it, so a recycled template
            /// keeps its last item until a new one arrives.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Camera.NoiseReductionSettingViewModel dataRoot = default;
            /// <summary>
            /// Gates the write-back in UpdateTwoWay_28_SelectedIndex and makes Initialize do
            /// nothing once an Update or a phase-0 pass has run. StopTracking resets it.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// 1 &lt;&lt; 31 is int.MinValue (-2147483648) and marks a full, unphased update.
            /// DATA_CHANGED is bit 30 (1073741824) and marks a push caused by a property change.
            /// Phased list passes use 1 &lt;&lt; phase, so phase 0 is bit 0 and the three flags
            /// never overlap.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (int)(1 << 30);
            /// <summary>
            /// Set on the first phase-0 pass, so DataContextChangedHandler is removed from the
            /// DeviceSetting at most once.
            /// </summary>
            private bool removedDataContextHandler;

            /// <summary>
            /// The DeviceSetting is held weakly, so every use checks Target and skips the setter
            /// once the element has been collected. The combo box below is held strongly.
            /// </summary>
            private System.WeakReference obj27;
            private global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx obj28;
            
            private CameraSettingsTemplates_obj27_BindingsTracking bindingsTracking;
            
            
            public CameraSettingsTemplates_obj27_Bindings()
            {
                // The helper keeps only a weak reference to this object. Its subscriptions on the
                // view model therefore do not by themselves keep this binding object alive.
                bindingsTracking = new CameraSettingsTemplates_obj27_BindingsTracking(this);
            }
            // IComponentConnector impl.
            public void Connect(int connectionId, object target)
            {
                // Connection 27 is the DeviceSetting and 28 the ComboBoxEx; any other id is
                // ignored. Connecting 28 also registers the SelectedIndex callback, so each call
                // with 28 adds one more callback.
                switch(connectionId)
                {
                    case 27:
                        this.obj27 = new System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target));
                    break;
                    case 28:
                        this.obj28 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx>(target);
                        bindingsTracking.RegisterTwoWayListener_28(obj28);
                    break;
                    default:
                    break;
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // No element of this template has a nested connector, so null is returned for
                // every id.
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }
            // IDataTemplateExtension impl.
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                // A null new DataContext makes SetDataRoot return false after releasing listeners.
                // No Update runs then, and the controls keep their last values.
                if (this.SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }
            // Phased binding is not natively supported.
            public bool ProcessBinding(uint phase)
            {
                // Only the phase overloads below are implemented, so this single-argument form
                // throws on every call.
                throw new global::System.NotSupportedException();
            }
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                // Forwards the container's item, index and phase. nextPhase always comes back as
                // -1, because every binding is applied in phase 0 and no later phase is requested.
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            } 

            public void ResetTemplate()
            {
                // Recycling only drops the view-model subscription. dataRoot and initialized are
                // left as they are, whereas StopTracking also clears initialized.
                Recycle();
            }

            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                // Phase 0 alone sets the data root and marks the object initialized. Later phases
                // still reach Update_, which moves listeners, but no value is pushed: phase 1
                // gives 1 << 1 = 2, and 2 & (1 | NOT_PHASED | DATA_CHANGED) is 0.
                if (phase == (0))
                {
                    nextPhase = -1;
                    // The return value is not checked. Listeners are released here, and Update_
                    // below resubscribes them for the item passed in.
                    SetDataRoot(item);
                    // Removed DCHandler if generated module is set to x:DataType.
                    {
                        if (!removedDataContextHandler)
                        {
                            removedDataContextHandler = true;
                            // Detaches DataContextChangedHandler from the DeviceSetting's
                            // DataContextChanged now that items arrive through this method. If the
                            // element has already been collected, the flag is still set and
                            // nothing is detached.
                            var element = obj27.Target as global::Obvoto.Studio.Ui.DeviceSetting;
                            if (element != null)
                            {
                                element.DataContextChanged -= DataContextChangedHandler;
                            }
                        }
                    }
                    // Set before Update_ rather than after, so SelectedIndex callbacks fired by
                    // the pushes below reach UpdateTwoWay_28_SelectedIndex with initialized
                    // already true.
                    initialized = true;
                }
                // 1 << phase turns the container phase into a single bit. Phase 0 becomes 1, which
                // passes every mask in the Update methods.
                Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.NoiseReductionSettingViewModel>(item), 1 << (int)phase);
            }

            public void Recycle()
            {
                // Goes through UpdateChildListeners_(null), which unsubscribes from dataRoot but
                // keeps the reference.
                bindingsTracking.ReleaseAllListeners();
            }

            public void Initialize()
            {
                // Runs a full update only when no Update or phase-0 pass has happened yet. Later
                // calls change nothing.
                if (!initialized)
                {
                    Update();
                }
            }
            public void Update()
            {
                // NOT_PHASED passes every mask, including the member-path mask that DATA_CHANGED
                // does not pass. initialized is set only after Update_ returns, so on a first call
                // the selection callbacks fired by the pushes are not written back.
                this.Update_(dataRoot, NOT_PHASED);
                initialized = true;
            }

            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                // Clearing the flag blocks two-way write-back and lets a later Initialize run a
                // full Update again.
                initialized = false;
            }
            public void DisconnectUnloadedObject(int connectionId)
            {
                // This template has no element loaded on demand, so every id is rejected with
                // ArgumentException.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            public bool SetDataRoot(object newDataRoot)
            {
                // Listeners are dropped before the new root is stored. The subscription to the new
                // root is made only by the next Update_, so between the two calls no
                // PropertyChanged reaches the controls.
                bindingsTracking.ReleaseAllListeners();

                if (newDataRoot != null)
                {
                    // Any non-null value replaces dataRoot. Returning true tells
                    // DataContextChangedHandler to run Update.
                    this.dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.NoiseReductionSettingViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }



            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.NoiseReductionSettingViewModel obj, int phase)
            {
                // Listeners move to obj before any value is pushed. A non-null obj also becomes
                // dataRoot, so two-way writes target the instance being displayed.
                this.bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    // Phase 0 (value 1), NOT_PHASED and DATA_CHANGED pass this test, while phase 1
                    // (value 2) skips all three pushes. Options is pushed before
                    // SelectedOptionIndex, so the index is applied against the new item list.
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        this.Update_IsEnabled(obj.IsEnabled, phase);
                        this.Update_Options(obj.Options, phase);
                        this.Update_SelectedOptionIndex(obj.SelectedOptionIndex, phase);
                    }
                }
                // Pushed even when obj is null, because the value is a static member of
                // CameraEnumOption and not a view-model property.
                this.Update_Obvoto_Studio_ViewModels_Settings_Camera_CameraEnumOption_IsEnabledMemberPath(global::Obvoto.Studio.ViewModels.Settings.Camera.CameraEnumOption.IsEnabledMemberPath, phase);
            }
            private void Update_IsEnabled(System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // If the DeviceSetting has been collected, the IsEnabled value is dropped
                    // without error.
                    if ((obj27.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled((obj27.Target as global::Obvoto.Studio.Ui.DeviceSetting), obj);
                    }
                }

            }
            private void Update_Obvoto_Studio_ViewModels_Settings_Camera_CameraEnumOption_IsEnabledMemberPath(System.String obj, int phase)
            {
                // Bit 0 or NOT_PHASED only, with DATA_CHANGED left out. Property-change
                // notifications therefore never re-push this static path.
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Controls_ComboBoxEx_ItemEnabledMemberPath(this.obj28, obj, null);
                }

            }
            private void Update_Options(global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.ViewModels.Settings.Camera.CameraEnumOption> obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // The option list is handed to ItemsSource as is, and a change of the Options
                    // property replaces it whole.
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(this.obj28, obj, null);
                }

            }
            private void Update_SelectedOptionIndex(System.Int32 obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // Setting the combo box index fires the SelectedIndex callback registered in
                    // Connect. Once initialized is true, that callback writes the index back
                    // through UpdateTwoWay_28_SelectedIndex.
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedIndex(this.obj28, obj);
                }

            }
            private void UpdateTwoWay_28_SelectedIndex()
            {
                // Selection changes are ignored until a full update or phase-0 pass has run, and
                // again after StopTracking. Control-side changes while the template is being built
                // or torn down therefore do not reach the view model.
                if (initialized)
                {
                    if(dataRoot != null)
                    {
                        // The control's index is copied as is, so -1 for no selection reaches
                        // SelectedOptionIndex unchanged.
                        dataRoot.SelectedOptionIndex = obj28.SelectedIndex;
                    }
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private class CameraSettingsTemplates_obj27_BindingsTracking
            {
                /// <summary>
                /// A weak back-reference, so the view model and combo box that hold this helper
                /// through events do not keep the binding object alive.
                /// </summary>
                private System.WeakReference<CameraSettingsTemplates_obj27_Bindings> weakRefToBindingObj;

                public CameraSettingsTemplates_obj27_BindingsTracking(CameraSettingsTemplates_obj27_Bindings obj)
                {
                    weakRefToBindingObj = new System.WeakReference<CameraSettingsTemplates_obj27_Bindings>(obj);
                }

                public CameraSettingsTemplates_obj27_Bindings TryGetBindingObject()
                {
                    // Returns null once the binding object is gone. The weak reference is cleared
                    // before ReleaseAllListeners runs; that call reaches this method again through
                    // UpdateChildListeners_, and the null reference makes it return at once
                    // instead of recursing.
                    CameraSettingsTemplates_obj27_Bindings bindingObjRef = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObjRef);
                        if (bindingObjRef == null)
                        {
                            // Binding object is null, remove the listeners.
                            weakRefToBindingObj = null;
                            this.ReleaseAllListeners();
                        }
                    }
                    return bindingObjRef;
                }
                public void ReleaseAllListeners()
                {
                    // With null, UpdateChildListeners_ only unsubscribes from the current dataRoot
                    // and stores nothing.
                    this.UpdateChildListeners_(null);
                }

                // Update methods for each path node used in binding steps.
                // UpdateChildListeners methods also generated for each node to allow rebinding.
                public void PropertyChanged_(global::System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // Each handled change re-reads the property from the sender and pushes it with
                    // DATA_CHANGED. The member path is not in this list, because its mask ignores
                    // that flag.
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj27_Bindings bindingsObjInstance = TryGetBindingObject();
                    if (bindingsObjInstance != null)
                    { 
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.Settings.Camera.NoiseReductionSettingViewModel eventSender = sender as global::Obvoto.Studio.ViewModels.Settings.Camera.NoiseReductionSettingViewModel;
                        // A null or empty name means every property may have changed, so
                        // IsEnabled, Options and SelectedOptionIndex are pushed together.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (eventSender != null)
                            {
                                bindingsObjInstance.Update_IsEnabled(eventSender.IsEnabled, DATA_CHANGED);
                                bindingsObjInstance.Update_Options(eventSender.Options, DATA_CHANGED);
                                bindingsObjInstance.Update_SelectedOptionIndex(eventSender.SelectedOptionIndex, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            if (eventSender != null)
                            {
                                // Names are matched exactly and case-sensitively. "Options"
                                // replaces ItemsSource, "SelectedOptionIndex" sets the combo box
                                // index, and unknown names push nothing.
                                switch (propName)
                                {
                                    case "IsEnabled":
                                    bindingsObjInstance.Update_IsEnabled(eventSender.IsEnabled, DATA_CHANGED);
                                    break;
                                    case "Options":
                                    bindingsObjInstance.Update_Options(eventSender.Options, DATA_CHANGED);
                                    break;
                                    case "SelectedOptionIndex":
                                    bindingsObjInstance.Update_SelectedOptionIndex(eventSender.SelectedOptionIndex, DATA_CHANGED);
                                    break;
                                    default:
                                    break;
                                }
                            }
                        } 
                    }
                }

                // Update listener management methods.
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Camera.NoiseReductionSettingViewModel obj)
                {
                    // If the binding object has been collected, nothing is unsubscribed and obj is
                    // not stored.
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj27_Bindings bindingsObjInstance = TryGetBindingObject();
                    if (bindingsObjInstance != null)
                    {
                        // Unsubscribing first keeps a single handler even when obj is the instance
                        // already bound.
                        if (bindingsObjInstance.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)bindingsObjInstance.dataRoot).PropertyChanged -= PropertyChanged_;
                        }
                        if (obj != null)
                        {
                            // Storing obj on the binding object keeps dataRoot and the subscribed
                            // instance the same.
                            bindingsObjInstance.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_;
                        }
                    }
                }


                // Event handlers for two-way bindings
                public void RegisterTwoWayListener_28(global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx sourceObject)
                {
                    // The callback resolves the binding object on every change. Once that object
                    // has been collected, user selections are no longer forwarded.
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedIndexProperty, (s, p) =>
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj27_Bindings bindingsObjInstance = TryGetBindingObject();
                        if (bindingsObjInstance != null)
                        {
                            bindingsObjInstance.UpdateTwoWay_28_SelectedIndex();
                        }
                    });
                }
            }

        }

        /// <summary>
        /// Works like the noise-reduction binding above but for AntiFlickerSettingViewModel.
        /// Connection 30 is the DeviceSetting that receives IsEnabled. Connection 31 is the
        /// ComboBoxEx that shows Options, carries SelectedOptionIndex both ways and takes
        /// CameraEnumOption.IsEnabledMemberPath.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        private class CameraSettingsTemplates_obj30_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Obvoto.Studio.Ui.CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// The last bound anti-flicker view model. It is replaced by SetDataRoot and by the
            /// helper, and left in place when listeners are released.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Camera.AntiFlickerSettingViewModel dataRoot = default;
            /// <summary>
            /// Blocks write-back from the combo box until a full or phase-0 update has run, and
            /// again after StopTracking.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// Same flag bits as above: int.MinValue for unphased updates and 1073741824 for
            /// property-change pushes, both clear of the 1 &lt;&lt; phase bits.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (int)(1 << 30);
            /// <summary>
            /// Ensures the DataContextChanged handler on the DeviceSetting is removed at most once.
            /// </summary>
            private bool removedDataContextHandler;

            /// <summary>
            /// Held weakly, so a collected DeviceSetting simply stops receiving IsEnabled while the
            /// combo box keeps working.
            /// </summary>
            private System.WeakReference obj30;
            private global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx obj31;
            
            private CameraSettingsTemplates_obj30_BindingsTracking bindingsTracking;
            
            
            public CameraSettingsTemplates_obj30_Bindings()
            {
                // The helper holds only a weak reference back, so view-model subscriptions do not
                // keep this object alive.
                bindingsTracking = new CameraSettingsTemplates_obj30_BindingsTracking(this);
            }
            // IComponentConnector impl.
            public void Connect(int connectionId, object target)
            {
                // 30 and 31 are this template's only connected elements. Each connection of 31
                // also adds a SelectedIndex callback.
                switch(connectionId)
                {
                    case 30:
                        this.obj30 = new System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target));
                    break;
                    case 31:
                        this.obj31 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx>(target);
                        bindingsTracking.RegisterTwoWayListener_31(obj31);
                    break;
                    default:
                    break;
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // No nested connector exists for any id.
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }
            // IDataTemplateExtension impl.
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                // SetDataRoot returns false for a null context. The controls are then left
                // untouched, though listeners have already been released.
                if (this.SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }
            // Phased binding is not natively supported.
            public bool ProcessBinding(uint phase)
            {
                throw new global::System.NotSupportedException();
            }
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                // nextPhase always ends as -1, so the container requests no further phase for this
                // item.
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            } 

            public void ResetTemplate()
            {
                // Only listeners are released. dataRoot and initialized survive recycling.
                Recycle();
            }

            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                // Only phase 0 stores the item as root and marks the object initialized. For phase
                // 2, 1 << 2 = 4 matches no mask, so Update_ below moves listeners but pushes no
                // value.
                if (phase == (0))
                {
                    nextPhase = -1;
                    SetDataRoot(item);
                    // Removed DCHandler if generated module is set to x:DataType.
                    {
                        if (!removedDataContextHandler)
                        {
                            removedDataContextHandler = true;
                            // The handler is removed from the DeviceSetting's DataContextChanged
                            // once. A collected element still sets the flag, so detaching is not
                            // retried.
                            var element = obj30.Target as global::Obvoto.Studio.Ui.DeviceSetting;
                            if (element != null)
                            {
                                element.DataContextChanged -= DataContextChangedHandler;
                            }
                        }
                    }
                    // Set before the pushes, so combo-box callbacks they fire already count as
                    // initialized and write back to SelectedOptionIndex.
                    initialized = true;
                }
                // Phase 0 maps to bit value 1, which passes every mask in the setters below.
                Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.AntiFlickerSettingViewModel>(item), 1 << (int)phase);
            }

            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }

            public void Initialize()
            {
                // No-op once any Update or phase-0 pass has run.
                if (!initialized)
                {
                    Update();
                }
            }
            public void Update()
            {
                // The only route besides phase 0 that pushes IsEnabledMemberPath. The flag is set
                // after Update_, so a first call does not write selections back.
                this.Update_(dataRoot, NOT_PHASED);
                initialized = true;
            }

            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                // After this, selections are not written back and Initialize will run a full
                // Update again.
                initialized = false;
            }
            public void DisconnectUnloadedObject(int connectionId)
            {
                // Every id is rejected, because nothing in this template is loaded on demand.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            public bool SetDataRoot(object newDataRoot)
            {
                // The old root is unsubscribed first. The new root is subscribed only by the
                // following Update_.
                bindingsTracking.ReleaseAllListeners();

                if (newDataRoot != null)
                {
                    // Any non-null value replaces dataRoot, and true tells the caller to run
                    // Update.
                    this.dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.AntiFlickerSettingViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }



            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.AntiFlickerSettingViewModel obj, int phase)
            {
                // Listeners are moved before pushing, and a non-null obj becomes dataRoot here as
                // well.
                this.bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    // Passes for phase 0, NOT_PHASED or DATA_CHANGED. ItemsSource is set before
                    // the index so that the index refers to the new list.
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        this.Update_IsEnabled(obj.IsEnabled, phase);
                        this.Update_Options(obj.Options, phase);
                        this.Update_SelectedOptionIndex(obj.SelectedOptionIndex, phase);
                    }
                }
                // Pushed regardless of obj, because it is a static value of CameraEnumOption.
                this.Update_Obvoto_Studio_ViewModels_Settings_Camera_CameraEnumOption_IsEnabledMemberPath(global::Obvoto.Studio.ViewModels.Settings.Camera.CameraEnumOption.IsEnabledMemberPath, phase);
            }
            private void Update_IsEnabled(System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // Skips the push once the weakly held DeviceSetting has been collected.
                    if ((obj30.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled((obj30.Target as global::Obvoto.Studio.Ui.DeviceSetting), obj);
                    }
                }

            }
            private void Update_Obvoto_Studio_ViewModels_Settings_Camera_CameraEnumOption_IsEnabledMemberPath(System.String obj, int phase)
            {
                // Property changes carry only DATA_CHANGED, so they never re-push this fixed path.
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Controls_ComboBoxEx_ItemEnabledMemberPath(this.obj31, obj, null);
                }

            }
            private void Update_Options(global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.ViewModels.Settings.Camera.CameraEnumOption> obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // A change of Options replaces the combo box's whole ItemsSource.
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(this.obj31, obj, null);
                }

            }
            private void Update_SelectedOptionIndex(System.Int32 obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // This set fires the SelectedIndex callback. If initialized is true, the value
                    // flows back through UpdateTwoWay_31_SelectedIndex.
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedIndex(this.obj31, obj);
                }

            }
            private void UpdateTwoWay_31_SelectedIndex()
            {
                // Control-side changes are ignored before the first full or phase-0 update and
                // after StopTracking.
                if (initialized)
                {
                    if(dataRoot != null)
                    {
                        // The index, including -1 for no selection, is copied into the view model
                        // unchanged.
                        dataRoot.SelectedOptionIndex = obj31.SelectedIndex;
                    }
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private class CameraSettingsTemplates_obj30_BindingsTracking
            {
                /// <summary>
                /// A weak reference, so event sources holding this helper do not keep the binding
                /// object alive.
                /// </summary>
                private System.WeakReference<CameraSettingsTemplates_obj30_Bindings> weakRefToBindingObj;

                public CameraSettingsTemplates_obj30_BindingsTracking(CameraSettingsTemplates_obj30_Bindings obj)
                {
                    weakRefToBindingObj = new System.WeakReference<CameraSettingsTemplates_obj30_Bindings>(obj);
                }

                public CameraSettingsTemplates_obj30_Bindings TryGetBindingObject()
                {
                    // The weak reference is cleared before ReleaseAllListeners. The nested call
                    // back into this method then returns null at once instead of recursing.
                    CameraSettingsTemplates_obj30_Bindings bindingObjRef = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObjRef);
                        if (bindingObjRef == null)
                        {
                            // Binding object is null, remove the listeners.
                            weakRefToBindingObj = null;
                            this.ReleaseAllListeners();
                        }
                    }
                    return bindingObjRef;
                }
                public void ReleaseAllListeners()
                {
                    // Passing null only unsubscribes. dataRoot keeps its last value.
                    this.UpdateChildListeners_(null);
                }

                // Update methods for each path node used in binding steps.
                // UpdateChildListeners methods also generated for each node to allow rebinding.
                public void PropertyChanged_(global::System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // Re-reads the changed property from the sender and pushes it with
                    // DATA_CHANGED.
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj30_Bindings bindingsObjInstance = TryGetBindingObject();
                    if (bindingsObjInstance != null)
                    { 
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.Settings.Camera.AntiFlickerSettingViewModel eventSender = sender as global::Obvoto.Studio.ViewModels.Settings.Camera.AntiFlickerSettingViewModel;
                        // A null or empty name means every property may have changed, so all three
                        // values are pushed.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (eventSender != null)
                            {
                                bindingsObjInstance.Update_IsEnabled(eventSender.IsEnabled, DATA_CHANGED);
                                bindingsObjInstance.Update_Options(eventSender.Options, DATA_CHANGED);
                                bindingsObjInstance.Update_SelectedOptionIndex(eventSender.SelectedOptionIndex, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            if (eventSender != null)
                            {
                                // Exact, case-sensitive names; anything else changes nothing on
                                // screen.
                                switch (propName)
                                {
                                    case "IsEnabled":
                                    bindingsObjInstance.Update_IsEnabled(eventSender.IsEnabled, DATA_CHANGED);
                                    break;
                                    case "Options":
                                    bindingsObjInstance.Update_Options(eventSender.Options, DATA_CHANGED);
                                    break;
                                    case "SelectedOptionIndex":
                                    bindingsObjInstance.Update_SelectedOptionIndex(eventSender.SelectedOptionIndex, DATA_CHANGED);
                                    break;
                                    default:
                                    break;
                                }
                            }
                        } 
                    }
                }

                // Update listener management methods.
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Camera.AntiFlickerSettingViewModel obj)
                {
                    // Nothing is moved if the binding object has been collected.
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj30_Bindings bindingsObjInstance = TryGetBindingObject();
                    if (bindingsObjInstance != null)
                    {
                        // Unsubscribe-then-subscribe keeps one handler even when rebinding the
                        // same instance.
                        if (bindingsObjInstance.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)bindingsObjInstance.dataRoot).PropertyChanged -= PropertyChanged_;
                        }
                        if (obj != null)
                        {
                            // Keeps dataRoot and the subscribed view model the same instance.
                            bindingsObjInstance.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_;
                        }
                    }
                }


                // Event handlers for two-way bindings
                public void RegisterTwoWayListener_31(global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx sourceObject)
                {
                    // Each SelectedIndex change resolves the binding object afresh and is dropped
                    // once that object is gone.
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedIndexProperty, (s, p) =>
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj30_Bindings bindingsObjInstance = TryGetBindingObject();
                        if (bindingsObjInstance != null)
                        {
                            bindingsObjInstance.UpdateTwoWay_31_SelectedIndex();
                        }
                    });
                }
            }

        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        private partial class CameraSettingsTemplates_obj33_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Obvoto.Studio.Ui.CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// Root view model for the exposure-compensation template. The fields below follow the
            /// same phase-flag, initialization and weak-reference scheme as the combo-box bindings
            /// above.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel dataRoot = default;
            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            /// <summary>
            /// The same values as the other bindings: int.MinValue for unphased updates and
            /// 1073741824 for property-change pushes.
            /// </summary>
            private const int DATA_CHANGED = (int)(1 << 30);
            /// <summary>
            /// Ensures the DeviceSetting's DataContextChanged handler is removed at most once.
            /// </summary>
            private bool removedDataContextHandler;

            /// <summary>
            /// The DeviceSetting is again held weakly, so its uses must check Target for null.
            /// </summary>
            private System.WeakReference obj33;
            /// <summary>
            /// The Slider and its SliderDefaultValueBehavior are held strongly, like the combo
            /// boxes in the other bindings.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.Slider obj34;
            private global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior obj35;
            
            /// <summary>
            /// Tracking helper for this binding, paired with it the same way as in the
            /// noise-reduction and anti-flicker bindings.
            /// </summary>
            private CameraSettingsTemplates_obj33_BindingsTracking bindingsTracking;
        }
    }

}
