/*
 * Keeps controls inside shared data templates in step with recording-settings view models. Each
 * bindings class takes one view model as its data root, stores the template's controls by
 * connection id in Connect, and pushes view-model values onto them through Update_ methods, which
 * filter by a phase bit mask. The data root arrives through ProcessBindings when a list container
 * realizes an item, or through DataContextChangedHandler followed by Update. A nested tracking
 * class holds its bindings object only through a weak reference and subscribes to change events on
 * each object along the bound property paths. When a notification fires, it sends the new value
 * back into the matching Update_ method with DATA_CHANGED. Two-way listeners on control dependency
 * properties copy user edits back into the view model.
 */
#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace Obvoto.Studio.Ui
{
    public partial class CommonDataTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {

        ///<summary>
        ///CommonDataTemplates_obj46_Bindings
        ///</summary>
        private partial class CommonDataTemplates_obj46_Bindings: global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICommonDataTemplates_Bindings
        {

            ///<summary>
            ///CommonDataTemplates_obj46_BindingsTracking
            ///</summary>
            private partial class CommonDataTemplates_obj46_BindingsTracking
            {
                /// <summary>
                /// Moves the root-level PropertyChanged subscription to obj and also stores obj as
                /// bindings.dataRoot, so this step sets dataRoot as well as SetDataRoot does. If
                /// the bindings object has been collected, nothing happens. Passing null drops the
                /// current subscription but leaves dataRoot pointing at the old object.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingResolutionSettingViewModel obj)
                {
                    CommonDataTemplates_obj46_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        // The handler is removed before any new one is added. Because of that,
                        // calling again with the same root ends with exactly one subscription
                        // instead of two.
                        if (bindings.dataRoot != null)
                        {
                            (bindings.dataRoot as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged_;
                        }
                        if (obj != null)
                        {
                            // dataRoot is reassigned only for a non-null obj, so a null argument
                            // never clears the stored root.
                            bindings.dataRoot = obj;
                            (obj as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged_;
                        }
                    }
                }

                /// <summary>
                /// Sends CapturePage changes to the bindings. A null or empty PropertyName means
                /// that every property may have changed, so all three members are pushed again. A
                /// specific name pushes only that member. Names are compared exactly, and any other
                /// name is ignored.
                /// </summary>
                public void PropertyChanged_CapturePage(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CommonDataTemplates_obj46_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        // If the sender is not a CaptureDevicePageViewModel, senderDO is null and
                        // no update is made, even for a matching property name.
                        var senderDO = sender as global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel;
                        if(string.IsNullOrEmpty(propName))
                        {
                            if (senderDO != null)
                            {
                                bindings.Update_CapturePage_AudioVideoController(senderDO.AudioVideoController, DATA_CHANGED);
                                bindings.Update_CapturePage_Resolutions(senderDO.Resolutions, DATA_CHANGED);
                                bindings.Update_CapturePage_SelectedResolution(senderDO.SelectedResolution, DATA_CHANGED);
                            }
                        } else {

                            if (propName == "AudioVideoController") 
                            {     
                                if (senderDO != null)
                                {
                                    bindings.Update_CapturePage_AudioVideoController(senderDO.AudioVideoController, DATA_CHANGED);
                                }
                            }
                            else

                            if (propName == "Resolutions") 
                            {     
                                if (senderDO != null)
                                {
                                    bindings.Update_CapturePage_Resolutions(senderDO.Resolutions, DATA_CHANGED);
                                }
                            }
                            else

                            if (propName == "SelectedResolution") 
                            {     
                                if (senderDO != null)
                                {
                                    bindings.Update_CapturePage_SelectedResolution(senderDO.SelectedResolution, DATA_CHANGED);
                                }
                            }

                        }
                    }
                }

                /// <summary>
                /// Compares by reference with the cached CapturePage, so repeated calls with the
                /// same object leave one handler in place. A different object moves the
                /// subscription to it, and null only unsubscribes and clears the cache.
                /// </summary>
                public void UpdateChildListeners_CapturePage(global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel obj)
                {
                    if (obj != cache_CapturePage)
                    {
                        if (cache_CapturePage != null)
                        {
                            (cache_CapturePage as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged_CapturePage;
                            cache_CapturePage = null;
                        }
                        if (obj != null)
                        {
                            cache_CapturePage = obj;
                            (obj as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged_CapturePage;
                        }
                    }
                }
            
                /// <summary>
                /// Re-pushes IsModifyingSettingsAllowed when that property changes or when the
                /// event names no property. Every other property name is ignored.
                /// </summary>
                public void PropertyChanged_CapturePage_AudioVideoController(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CommonDataTemplates_obj46_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        var senderDO = sender as global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel;
                        if(string.IsNullOrEmpty(propName))
                        {
                            if (senderDO != null)
                            {
                                bindings.Update_CapturePage_AudioVideoController_IsModifyingSettingsAllowed(senderDO.IsModifyingSettingsAllowed, DATA_CHANGED);
                            }
                        } else {

                            if (propName == "IsModifyingSettingsAllowed") 
                            {     
                                if (senderDO != null)
                                {
                                    bindings.Update_CapturePage_AudioVideoController_IsModifyingSettingsAllowed(senderDO.IsModifyingSettingsAllowed, DATA_CHANGED);
                                }
                            }

                        }
                    }
                }

                /// <summary>
                /// Uses the same cache-and-swap pattern as the CapturePage level, but for the
                /// AudioVideoController object one step down the path.
                /// </summary>
                public void UpdateChildListeners_CapturePage_AudioVideoController(global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel obj)
                {
                    if (obj != cache_CapturePage_AudioVideoController)
                    {
                        if (cache_CapturePage_AudioVideoController != null)
                        {
                            (cache_CapturePage_AudioVideoController as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged_CapturePage_AudioVideoController;
                            cache_CapturePage_AudioVideoController = null;
                        }
                        if (obj != null)
                        {
                            cache_CapturePage_AudioVideoController = obj;
                            (obj as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged_CapturePage_AudioVideoController;
                        }
                    }
                }
            
                /// <summary>
                /// Its only effect is to call TryGetBindingObject. That call releases all listeners
                /// if the bindings object has been collected. No value is pushed from this event.
                /// </summary>
                public void PropertyChanged_CapturePage_Resolutions(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    TryGetBindingObject();
                }

                /// <summary>
                /// Collection adds, removes and resets also only reach TryGetBindingObject here, so
                /// no binding is refreshed from this event.
                /// </summary>
                public void CollectionChanged_CapturePage_Resolutions(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    TryGetBindingObject();
                }

                /// <summary>
                /// Tracks the ObservableCollection through two events, PropertyChanged and
                /// CollectionChanged. Both are removed together before the cache is replaced, so
                /// the two subscriptions always point at the same collection.
                /// </summary>
                public void UpdateChildListeners_CapturePage_Resolutions(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.Resolution>> obj)
                {
                    if (obj != cache_CapturePage_Resolutions)
                    {
                        if (cache_CapturePage_Resolutions != null)
                        {
                            (cache_CapturePage_Resolutions as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged_CapturePage_Resolutions;
                            (cache_CapturePage_Resolutions as global::System.Collections.Specialized.INotifyCollectionChanged).CollectionChanged -= CollectionChanged_CapturePage_Resolutions;
                            cache_CapturePage_Resolutions = null;
                        }
                        if (obj != null)
                        {
                            cache_CapturePage_Resolutions = obj;
                            (obj as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged_CapturePage_Resolutions;
                            (obj as global::System.Collections.Specialized.INotifyCollectionChanged).CollectionChanged += CollectionChanged_CapturePage_Resolutions;
                        }
                    }
                }
            
                /// <summary>
                /// Like the Resolutions handlers, this only checks whether the bindings object is
                /// still alive.
                /// </summary>
                public void PropertyChanged_CapturePage_SelectedResolution(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    TryGetBindingObject();
                }

                /// <summary>
                /// Keeps one PropertyChanged subscription on the currently selected EnumViewModel
                /// and moves it when the selection object changes.
                /// </summary>
                public void UpdateChildListeners_CapturePage_SelectedResolution(global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.Resolution> obj)
                {
                    if (obj != cache_CapturePage_SelectedResolution)
                    {
                        if (cache_CapturePage_SelectedResolution != null)
                        {
                            (cache_CapturePage_SelectedResolution as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged_CapturePage_SelectedResolution;
                            cache_CapturePage_SelectedResolution = null;
                        }
                        if (obj != null)
                        {
                            cache_CapturePage_SelectedResolution = obj;
                            (obj as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged_CapturePage_SelectedResolution;
                        }
                    }
                }
                /// <summary>
                /// Watches Selector.SelectedItemProperty on the ComboBoxEx so that selection
                /// changes made in the UI reach UpdateTwoWay_47_SelectedItem. The callback captures
                /// this tracking object, which holds the bindings only weakly. So the control does
                /// not keep the bindings object alive, and the callback does nothing once the
                /// bindings have been collected.
                /// </summary>
                public void RegisterTwoWayListener_47(global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedItemProperty, (s, p) => {
                        CommonDataTemplates_obj46_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_47_SelectedItem();
                        }
                    });
                }
            }
        }

        ///<summary>
        ///CommonDataTemplates_obj51_Bindings
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        private partial class CommonDataTemplates_obj51_Bindings: global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICommonDataTemplates_Bindings
        {
            /// <summary>
            /// The current view model root. It is set by SetDataRoot and by the tracking class's
            /// UpdateChildListeners_, and it is read by the two-way write-back.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingHdrSettingViewModel dataRoot;

            /// <summary>
            /// Set to true after the first full update or after phase 0. While it is false,
            /// UpdateTwoWay_51_IsToggled writes nothing back, and Initialize will run a full
            /// Update.
            /// </summary>
            private bool initialized = false;

            /// <summary>
            /// Bit 31 marks a full, unphased update. It is int.MinValue and passes every mask
            /// tested in the Update_ methods.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);

            /// <summary>
            /// Bit 30 marks an update caused by a change notification. Only masks that include it
            /// react. For example, OpenHdrHelpLinkCommand's mask of NOT_PHASED | 1 does not include
            /// it, so the command is never pushed again after a change.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);

            /// <summary>
            /// Ensures that DataContextChanged is unhooked at most once, on the first phase-0 pass.
            /// </summary>
            private bool removedDataContextHandler = false;

            /// <summary>
            /// The DeviceSetting is held weakly. Every read goes through Target with a type test,
            /// so a collected element is skipped instead of kept alive.
            /// </summary>
            private global::System.WeakReference obj51;

            /// <summary>
            /// Held as a normal reference, unlike obj51, and used as the target for the help-link
            /// command.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj53;

            private CommonDataTemplates_obj51_Bindings.CommonDataTemplates_obj51_BindingsTracking bindingsTracking;
        
            ///<summary>
            ///CommonDataTemplates_obj51_Bindings
            ///</summary>
            public CommonDataTemplates_obj51_Bindings()
            {
                // Passes this object to the tracking helper, which keeps only a weak reference
                // back to it.
                bindingsTracking = new CommonDataTemplates_obj51_BindingsTracking(this);
            }
        
            ///<summary>
            ///Connect()
            ///</summary>
            public void Connect(int connectionId, object target)
            {
                // Stores each template element under its connection id. Ids other than 51 and 53
                // are ignored.
                switch(connectionId)
                {
                    case 51:
                        {
                            obj51 = new global::System.WeakReference((global::Obvoto.Studio.Ui.DeviceSetting)target);
                        }
                        // The IsToggled listener is registered as soon as the element connects.
                        // Any toggle made before initialized becomes true is dropped by
                        // UpdateTwoWay_51_IsToggled.
                        bindingsTracking.RegisterTwoWayListener_51(obj51.Target as global::Obvoto.Studio.Ui.DeviceSetting);
                        break;
                    case 53:
                        {
                            obj53 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                        }
                        break;
                    default:
                        break;
                }
            }

            ///<summary>
            ///IComponentConnector.GetBindingConnector(int connectionId, object target)
            ///</summary>
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // This template has no nested binding connectors, so every id gets null.
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }
        
            ///<summary>
            ///DataContextChangedHandler()
            ///</summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                // SetDataRoot returns false for a null DataContext. It has already released all
                // listeners by then, so the controls keep their last values and stop tracking.
                if (SetDataRoot(args.NewValue))
                {
                    // Call Update() after a setting a new non-null data object root.
                    Update();
                }
            }
        
            /// <summary>
            /// Always returns false.
            /// </summary>
            public bool ProcessBinding(uint phase)
            {
                return false;
            }
        
            /// <summary>
            /// Forwards to the overload that takes item and phase. A nextPhase of -1 tells the
            /// caller that no later phase is needed.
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
            /// Called by a list container for each realization phase. Phase 0 sets the root, turns
            /// off DataContext-driven updates and marks the bindings initialized. Then Update_ runs
            /// with mask 1 &lt;&lt; phase. For example, phase 0 gives 1 and passes every push,
            /// while phase 2 gives 4 and passes none, so only the listener refresh happens.
            /// </summary>
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if (phase == 0)
                {
                    nextPhase = -1;
                    SetDataRoot(item);

                    // Once the container supplies items directly, DataContextChanged would set the
                    // root a second time, so the handler is detached one time only.
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        if(obj51.Target is global::Obvoto.Studio.Ui.DeviceSetting TargetR2_51) 
                        {
                            TargetR2_51.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    initialized = true;
                }

                // The item is cast with as, so an item of another type reaches Update_ as null.
                // Only the root subscription is then touched.
                Update_(item as global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingHdrSettingViewModel, 1 << phase);
            }

            /// <summary>
            /// Drops every subscription so that a recycled container does not react to its old
            /// item. The stored dataRoot is not cleared.
            /// </summary>
            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }
        
            ///<summary>
            ///Update_obj51_Bindings
            ///</summary>
            public void Initialize()
            {
                // Runs the full update only when neither Update nor phase 0 has run yet.
                if (!initialized)
                {
                    Update();
                }
            }
        
            ///<summary>
            ///Update_obj51_Bindings
            ///</summary>
            public void Update()
            {
                // NOT_PHASED passes every mask, so all bound values are pushed, including the
                // command.
                Update_(dataRoot, NOT_PHASED);
                initialized = true;
            }

            public void StopTracking()
            {
                // Along with unsubscribing, this resets initialized. Two-way write-backs stop, and
                // the next Initialize runs a full update again.
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                // This template has no elements that can be unloaded, so every connection id
                // throws.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            /// <summary>
            /// Always releases the old listeners first. A non-null value is cast directly, so an
            /// object of the wrong type throws InvalidCastException. Null leaves dataRoot unchanged
            /// and returns false.
            /// </summary>
            public bool SetDataRoot(global::System.Object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    dataRoot = (global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingHdrSettingViewModel) newDataRoot;
                    return true;
                }
                return false;
            }
            
            ///<summary>
            ///Update_obj51_Bindings
            ///</summary>
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingHdrSettingViewModel obj, int phase)
            {
                // Resubscribes to the root before its values are pushed, so later changes to
                // CapturePage are caught.
                bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    // CapturePage updates on a full update, on a change, or in phase 0. That
                    // matches what PropertyChanged_ sends, which is DATA_CHANGED.
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_CapturePage(obj.CapturePage, phase);
                    }
                    // The command is set only on a full update or in phase 0. The root handler
                    // does not watch OpenHdrHelpLinkCommand.
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_OpenHdrHelpLinkCommand(obj.OpenHdrHelpLinkCommand, phase);
                    }
                }
            }

            // CaptureDevicePageViewModel 
            private void Update_CapturePage(global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel obj, int phase)
            {
                // Moves the CapturePage subscription first. Notifications for IsHdrEnabled and
                // AudioVideoController then arrive from the new object, even when obj is null.
                bindingsTracking.UpdateChildListeners_CapturePage(obj);
                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        // The controller is tracked one level deeper, so a change to
                        // IsModifyingSettingsAllowed on it also reaches the DeviceSetting.
                        Update_CapturePage_AudioVideoController(obj.AudioVideoController, phase);
                        Update_CapturePage_IsHdrEnabled(obj.IsHdrEnabled, phase);
                    }
                }
            }

            // AudioVideoControllerViewModel 
            private void Update_CapturePage_AudioVideoController(global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_CapturePage_AudioVideoController(obj);
                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        // The bool is pushed under the same three-bit mask as its parent path.
                        Update_CapturePage_AudioVideoController_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, phase);
                    }
                }
            }

            private void Update_CapturePage_AudioVideoController_IsModifyingSettingsAllowed(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // Pattern-matching on the weak reference's Target skips the push if the
                    // DeviceSetting has been collected.
                    if(obj51.Target is global::Obvoto.Studio.Ui.DeviceSetting Target0) 
                    {
                        // Drives the DeviceSetting's IsSettingEnabled from the controller's bool.
                        XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(Target0, obj);
                    }
                }
            }

            // IsHdrEnabled 2Way
            private void Update_CapturePage_IsHdrEnabled(bool obj, int phase)
            {
                // This is the one-way half of the IsHdrEnabled two-way binding. If setting
                // IsToggled changes it, the callback registered in RegisterTwoWayListener_51 fires
                // and writes the value back through UpdateTwoWay_51_IsToggled.
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if(obj51.Target is global::Obvoto.Studio.Ui.DeviceSetting Target0) 
                    {
                        XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsToggled(Target0, obj);
                    }
                }
            }

            // OpenHdrHelpLinkCommand IAsyncRelayCommand
            private void Update_OpenHdrHelpLinkCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    // Attaches the command to obj53, with null passed as the third argument.
                    XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Resources_TextBlockExtensions_HtmlLinkCommand(obj53, obj, null);
                }
            }
            
            ///<summary>
            ///UpdateTwoWay_obj51_IsToggled
            ///</summary>
            private void UpdateTwoWay_51_IsToggled()
            {
                // Writes the user's toggle back only after initialization and only when the path
                // down to CapturePage is present. Otherwise the edit is not written to the view
                // model.
                if (initialized && dataRoot != null && dataRoot.CapturePage != null)
                {
                    dataRoot.CapturePage.IsHdrEnabled = (obj51.Target as global::Obvoto.Studio.Ui.DeviceSetting).IsToggled;
                }
            }
            
            ///<summary>
            ///CommonDataTemplates_obj51_BindingsTracking
            ///</summary>
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private class CommonDataTemplates_obj51_BindingsTracking
            {
                /// <summary>
                /// A weak reference, so the listeners this class registers do not keep the bindings
                /// object alive.
                /// </summary>
                private global::System.WeakReference<CommonDataTemplates_obj51_Bindings> weakRefToBindingObj; 

                /// <summary>
                /// The CapturePage currently subscribed to. It is compared by reference to decide
                /// whether the subscription has to move.
                /// </summary>
                private global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel cache_CapturePage;

                /// <summary>
                /// The AudioVideoController currently subscribed to, handled the same way as
                /// cache_CapturePage.
                /// </summary>
                private global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel cache_CapturePage_AudioVideoController;
            
                public CommonDataTemplates_obj51_BindingsTracking(CommonDataTemplates_obj51_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CommonDataTemplates_obj51_Bindings>(obj);
                }

                /// <summary>
                /// Returns the bindings object if it is still alive, or null otherwise.
                /// </summary>
                public CommonDataTemplates_obj51_Bindings TryGetBindingObject()
                {
                    CommonDataTemplates_obj51_Bindings bindingObject = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            // The binding object has been collected.
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }

                /// <summary>
                /// Passes null to each level of the path: root, CapturePage, then
                /// AudioVideoController. The root step depends on a live bindings object, while the
                /// two cached levels are unsubscribed in any case.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                    UpdateChildListeners_CapturePage(null);
                    UpdateChildListeners_CapturePage_AudioVideoController(null);
                }

                /// <summary>
                /// Sends root changes to the bindings. Only CapturePage, or an empty name meaning
                /// every property, causes a push. Both cases use DATA_CHANGED, so the CapturePage
                /// subtree is refreshed but the command is not.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CommonDataTemplates_obj51_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        var senderDO = sender as global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingHdrSettingViewModel;
                        if(string.IsNullOrEmpty(propName))
                        {
                            if (senderDO != null)
                            {
                                bindings.Update_CapturePage(senderDO.CapturePage, DATA_CHANGED);
                            }
                        } else {

                            if (propName == "CapturePage") 
                            {     
                                if (senderDO != null)
                                {
                                    bindings.Update_CapturePage(senderDO.CapturePage, DATA_CHANGED);
                                }
                            }

                        }
                    }
                }

                /// <summary>
                /// Has the same behaviour as the obj46 version, but for the HDR view model. The old
                /// root's handler is removed before the new one is added, and null only
                /// unsubscribes.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingHdrSettingViewModel obj)
                {
                    CommonDataTemplates_obj51_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        if (bindings.dataRoot != null)
                        {
                            (bindings.dataRoot as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged_;
                        }
                        if (obj != null)
                        {
                            bindings.dataRoot = obj;
                            (obj as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged_;
                        }
                    }
                }

                /// <summary>
                /// An empty name pushes both AudioVideoController and IsHdrEnabled. A specific name
                /// pushes only the one it names, and other names are ignored.
                /// </summary>
                public void PropertyChanged_CapturePage(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CommonDataTemplates_obj51_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        var senderDO = sender as global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel;
                        if(string.IsNullOrEmpty(propName))
                        {
                            if (senderDO != null)
                            {
                                bindings.Update_CapturePage_AudioVideoController(senderDO.AudioVideoController, DATA_CHANGED);
                                bindings.Update_CapturePage_IsHdrEnabled(senderDO.IsHdrEnabled, DATA_CHANGED);
                            }
                        } else {

                            if (propName == "AudioVideoController") 
                            {     
                                if (senderDO != null)
                                {
                                    bindings.Update_CapturePage_AudioVideoController(senderDO.AudioVideoController, DATA_CHANGED);
                                }
                            }
                            else

                            if (propName == "IsHdrEnabled") 
                            {     
                                if (senderDO != null)
                                {
                                    bindings.Update_CapturePage_IsHdrEnabled(senderDO.IsHdrEnabled, DATA_CHANGED);
                                }
                            }

                        }
                    }
                }

                /// <summary>
                /// Uses reference comparison with cache_CapturePage, so handlers on the same object
                /// are not stacked.
                /// </summary>
                public void UpdateChildListeners_CapturePage(global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel obj)
                {
                    if (obj != cache_CapturePage)
                    {
                        if (cache_CapturePage != null)
                        {
                            (cache_CapturePage as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged_CapturePage;
                            cache_CapturePage = null;
                        }
                        if (obj != null)
                        {
                            cache_CapturePage = obj;
                            (obj as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged_CapturePage;
                        }
                    }
                }
            
                /// <summary>
                /// Re-pushes IsModifyingSettingsAllowed for that property name or for an empty
                /// name.
                /// </summary>
                public void PropertyChanged_CapturePage_AudioVideoController(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CommonDataTemplates_obj51_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        var senderDO = sender as global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel;
                        if(string.IsNullOrEmpty(propName))
                        {
                            if (senderDO != null)
                            {
                                bindings.Update_CapturePage_AudioVideoController_IsModifyingSettingsAllowed(senderDO.IsModifyingSettingsAllowed, DATA_CHANGED);
                            }
                        } else {

                            if (propName == "IsModifyingSettingsAllowed") 
                            {     
                                if (senderDO != null)
                                {
                                    bindings.Update_CapturePage_AudioVideoController_IsModifyingSettingsAllowed(senderDO.IsModifyingSettingsAllowed, DATA_CHANGED);
                                }
                            }

                        }
                    }
                }

                /// <summary>
                /// Moves the controller subscription only when a different object arrives. Null
                /// unsubscribes and clears the cache.
                /// </summary>
                public void UpdateChildListeners_CapturePage_AudioVideoController(global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel obj)
                {
                    if (obj != cache_CapturePage_AudioVideoController)
                    {
                        if (cache_CapturePage_AudioVideoController != null)
                        {
                            (cache_CapturePage_AudioVideoController as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged_CapturePage_AudioVideoController;
                            cache_CapturePage_AudioVideoController = null;
                        }
                        if (obj != null)
                        {
                            cache_CapturePage_AudioVideoController = obj;
                            (obj as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged_CapturePage_AudioVideoController;
                        }
                    }
                }
                /// <summary>
                /// Watches the DeviceSetting's IsToggledProperty. Each change is copied into
                /// CapturePage.IsHdrEnabled through UpdateTwoWay_51_IsToggled, but only while the
                /// bindings object is alive.
                /// </summary>
                public void RegisterTwoWayListener_51(global::Obvoto.Studio.Ui.DeviceSetting sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Obvoto.Studio.Ui.DeviceSetting.IsToggledProperty, (s, p) => {
                        CommonDataTemplates_obj51_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_51_IsToggled();
                        }
                    });
                }
            }
        }

        ///<summary>
        ///CommonDataTemplates_obj55_Bindings
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        private partial class CommonDataTemplates_obj55_Bindings: global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICommonDataTemplates_Bindings
        {
            /// <summary>
            /// The max-framerate view model that the bindings below read from.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingMaxFramerateSettingViewModel dataRoot;

            private bool initialized = false;

            private const int NOT_PHASED = (1 << 31);

            private const int DATA_CHANGED = (1 << 30);

            private bool removedDataContextHandler = false;

            /// <summary>
            /// The DeviceSetting is held weakly and is used only to detach DataContextChanged. No
            /// two-way listener is registered on it here.
            /// </summary>
            private global::System.WeakReference obj55;

            /// <summary>
            /// Held as a normal reference. The selection listener is registered on it when it
            /// connects.
            /// </summary>
            private global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx obj56;

            private global::Microsoft.UI.Xaml.Controls.TextBlock obj58;

            private CommonDataTemplates_obj55_Bindings.CommonDataTemplates_obj55_BindingsTracking bindingsTracking;
        
            ///<summary>
            ///CommonDataTemplates_obj55_Bindings
            ///</summary>
            public CommonDataTemplates_obj55_Bindings()
            {
                bindingsTracking = new CommonDataTemplates_obj55_BindingsTracking(this);
            }
        
            ///<summary>
            ///Connect()
            ///</summary>
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    // Stores the DeviceSetting weakly and does not register a two-way listener on
                    // it.
                    case 55:
                        {
                            obj55 = new global::System.WeakReference((global::Obvoto.Studio.Ui.DeviceSetting)target);
                        }
                        break;
                    // Registers the SelectedItem listener on the ComboBoxEx as soon as it
                    // connects.
                    case 56:
                        {
                            obj56 = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx)target;
                        }
                        bindingsTracking.RegisterTwoWayListener_56(obj56);
                        break;
                    // Connection id 57 is accepted but nothing is stored for it.
                    case 57:
                        {
                        }
                        break;
                    case 58:
                        {
                            obj58 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                        }
                        break;
                    default:
                        break;
                }
            }

            ///<summary>
            ///IComponentConnector.GetBindingConnector(int connectionId, object target)
            ///</summary>
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }
        
            ///<summary>
            ///DataContextChangedHandler()
            ///</summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                // As in the HDR bindings, a null DataContext releases the listeners and skips
                // Update.
                if (SetDataRoot(args.NewValue))
                {
                    // Call Update() after a setting a new non-null data object root.
                    Update();
                }
            }
        
            public bool ProcessBinding(uint phase)
            {
                return false;
            }
        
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
            /// Phase 0 sets the root, unhooks DataContextChanged once, and marks the bindings
            /// initialized. Update_ then receives 1 &lt;&lt; phase, so later phases push nothing.
            /// </summary>
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if (phase == 0)
                {
                    nextPhase = -1;
                    SetDataRoot(item);

                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        // Detaches through obj55, the element that Connect stored weakly.
                        if(obj55.Target is global::Obvoto.Studio.Ui.DeviceSetting TargetR2_55) 
                        {
                            TargetR2_55.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    initialized = true;
                }

                Update_(item as global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingMaxFramerateSettingViewModel, 1 << phase);
            }

            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }
        
            ///<summary>
            ///Update_obj55_Bindings
            ///</summary>
            public void Initialize()
            {
                if (!initialized)
                {
                    Update();
                }
            }
        
            ///<summary>
            ///Update_obj55_Bindings
            ///</summary>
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
                // Every connection id throws, because nothing in this template can be unloaded.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            public bool SetDataRoot(global::System.Object newDataRoot)
            {
                // Listeners are released before the type check and cast. A wrong-typed root throws
                // only after the old subscriptions are gone.
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    dataRoot = (global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingMaxFramerateSettingViewModel) newDataRoot;
                    return true;
                }
                return false;
            }
            
            ///<summary>
            ///Update_obj55_Bindings
            ///</summary>
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingMaxFramerateSettingViewModel obj, int phase)
            {
                // Moves the root subscription before pushing values, as the HDR bindings do.
                bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        // CapturePage, MaxFramerates and SelectedMaxFramerate update on a full
                        // update, on a change, or in phase 0.
                        Update_CapturePage(obj.CapturePage, phase);
                        Update_MaxFramerates(obj.MaxFramerates, phase);
                        Update_SelectedMaxFramerate(obj.SelectedMaxFramerate, phase);
                    }
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        // OpenHelpLinkCommand is pushed only on a full update or in phase 0, never
                        // because of DATA_CHANGED.
                        Update_OpenHelpLinkCommand(obj.OpenHelpLinkCommand, phase);
                    }
                }
            }
        }
    }
}
#pragma warning restore 108
#pragma warning restore 114
