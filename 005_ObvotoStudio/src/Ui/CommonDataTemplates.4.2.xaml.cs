#pragma warning disable 1591

namespace Obvoto.Studio.Ui
{
    public partial class CommonDataTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class CommonDataTemplates_obj31_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Obvoto.Studio.Ui.CommonDataTemplates.ICommonDataTemplates_Bindings
        {
            private partial class CommonDataTemplates_obj31_BindingsTracking
            {
                /// <summary>
                /// Every handler in this helper starts here. It resolves the weak reference to the
                /// binder. If the binder has been collected, the helper forgets it, detaches from
                /// every view model and returns null, so later notifications do nothing. Once the
                /// reference has been cleared, every later call returns null at once.
                /// </summary>
                public global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj31_Bindings TryGetBindingObject()
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj31_Bindings bindingObject = null;
                    // A null reference means the binder was found collected earlier and everything
                    // was already released, so null falls through to the return.
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            // Clear the reference before releasing. ReleaseAllListeners calls back
                            // into UpdateChildListeners_, which calls this method again; because
                            // the reference is already null, that nested call returns null
                            // straight away instead of recursing.
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                            return null;
                        }
                    }
                    return bindingObject;
                }

                /// <summary>
                /// Passing null to each UpdateChildListeners method detaches that level. The root
                /// level detaches only while the binder is still reachable, because it needs the
                /// binder's dataRoot. The Options level uses its own cache and detaches in any
                /// case.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                    UpdateChildListeners_Options(null);
                }
                
                /// <summary>
                /// Handles changes on the root CameraFormatSettingViewModel and re-reads only the
                /// affected properties. If the sender is not that type, no value is re-read, but
                /// CompleteUpdate still runs.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj31_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.Settings.Format.CameraFormatSettingViewModel that = sender as global::Obvoto.Studio.ViewModels.Settings.Format.CameraFormatSettingViewModel;
                        
                        // A null or empty property name means every property may have changed, so
                        // all seven bound values are pushed again.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (that != null)
                            {
                                bindings.Update_IsFormatSelectionEnabled(that.IsFormatSelectionEnabled, DATA_CHANGED);
                                bindings.Update_AppUsingVideoDevice(that.AppUsingVideoDevice, DATA_CHANGED);
                                bindings.Update_IsVideoInUseByOtherApp(that.IsVideoInUseByOtherApp, DATA_CHANGED);
                                bindings.Update_VideoDeviceName(that.VideoDeviceName, DATA_CHANGED);
                                bindings.Update_OtherAppFormat(that.OtherAppFormat, DATA_CHANGED);
                                bindings.Update_SelectedOption(that.SelectedOption, DATA_CHANGED);
                                bindings.Update_Options(that.Options, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // Only the seven bound property names are acted on. Any other name
                            // falls to default, and only CompleteUpdate runs.
                            switch(propName)
                            {
                                case "IsFormatSelectionEnabled":
                                {
                                    if (that != null)
                                    {
                                        bindings.Update_IsFormatSelectionEnabled(that.IsFormatSelectionEnabled, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "AppUsingVideoDevice":
                                {
                                    if (that != null)
                                    {
                                        bindings.Update_AppUsingVideoDevice(that.AppUsingVideoDevice, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "IsVideoInUseByOtherApp":
                                {
                                    if (that != null)
                                    {
                                        bindings.Update_IsVideoInUseByOtherApp(that.IsVideoInUseByOtherApp, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "VideoDeviceName":
                                {
                                    if (that != null)
                                    {
                                        bindings.Update_VideoDeviceName(that.VideoDeviceName, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "OtherAppFormat":
                                {
                                    if (that != null)
                                    {
                                        bindings.Update_OtherAppFormat(that.OtherAppFormat, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "SelectedOption":
                                {
                                    if (that != null)
                                    {
                                        bindings.Update_SelectedOption(that.SelectedOption, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "Options":
                                {
                                    if (that != null)
                                    {
                                        bindings.Update_Options(that.Options, DATA_CHANGED);
                                    }
                                }
                                break;
                                default:
                                break;
                            }
                        }
                        // Runs after every notification that reaches a live binder, including ones
                        // for unbound property names.
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }

                /// <summary>
                /// Moves the root subscription to obj and stores obj as the binder's dataRoot.
                /// There is no same-object check, so for the same view model the handler is removed
                /// and then added again, which leaves exactly one subscription. With null, the old
                /// root is detached but dataRoot keeps its value.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Format.CameraFormatSettingViewModel obj)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj31_Bindings bindings = TryGetBindingObject();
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
                /// Any property change on the Options collection itself, such as its Count, only
                /// completes a DATA_CHANGED update. No bound value is re-read here.
                /// </summary>
                public void PropertyChanged_Options(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj31_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }

                /// <summary>
                /// Adding, removing or replacing items in Options is treated the same as a property
                /// change on it.
                /// </summary>
                public void CollectionChanged_Options(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj31_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }

                /// <summary>
                /// The comparison is by reference against cache_Options. Passing the collection
                /// that is already watched does nothing, so handlers are never added twice. Because
                /// this method never needs the binder, it also works during ReleaseAllListeners
                /// after the binder is gone.
                /// </summary>
                public void UpdateChildListeners_Options(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.Studio.ViewModels.Settings.Format.CameraFormatOption> obj)
                {
                    if (obj != cache_Options)
                    {
                        if (cache_Options != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_Options).PropertyChanged -= PropertyChanged_Options;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)cache_Options).CollectionChanged -= CollectionChanged_Options;
                            cache_Options = null;
                        }
                        if (obj != null)
                        {
                            cache_Options = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_Options;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)obj).CollectionChanged += CollectionChanged_Options;
                        }
                    }
                }
                
                /// <summary>
                /// Watches the GroupedListView's SelectedItem dependency property. Each change is
                /// sent to UpdateTwoWay_37_SelectedItem while the binder is alive. The callback
                /// reaches the binder only through the weak reference.
                /// </summary>
                public void RegisterTwoWayListener_37(global::Obvoto.BaseClasses.WinUI.Ui.Controls.GroupedListView sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedItemProperty, (sender, prop) => {
                        global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj31_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_37_SelectedItem();
                        }
                    });
                }
            }

            private delegate void InvokeFunctionDelegate(int phase);
        }
        /// <summary>
        /// Binds one template to a RecordingResolutionSettingViewModel.
        /// CapturePage.AudioVideoController.IsModifyingSettingsAllowed drives the DeviceSetting's
        /// IsSettingEnabled. CapturePage.Resolutions and SelectedResolution feed the ComboBoxEx's
        /// ItemsSource and, two-way, its SelectedItem. OpenHelpLinkCommand is set on the
        /// TextBlock's HtmlLinkCommand only on full or phase-0 updates.
        /// </summary>
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        private class CommonDataTemplates_obj41_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Obvoto.Studio.Ui.CommonDataTemplates.ICommonDataTemplates_Bindings
        {
            /// <summary>
            /// The view model being shown. SetDataRoot and the tracking helper's
            /// UpdateChildListeners_ write it; UpdateTwoWay_42_SelectedItem writes through it.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingResolutionSettingViewModel dataRoot;
            /// <summary>
            /// Becomes true after phase 0 or Update and false after StopTracking. While false,
            /// SelectedItem changes on the ComboBoxEx are not written back to the view model.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// Sign bit, value -2147483648. Marks a full update that ignores phases and pushes
            /// every binding, including the ones that are set only once.
            /// </summary>
            private const int NOT_PHASED = (int)(1 << 31);
            /// <summary>
            /// Value 1073741824. Marks updates caused by change notifications. Phase bits are 1
            /// &lt;&lt; phase, so they stay clear of both flags for phases below 30.
            /// </summary>
            private const int DATA_CHANGED = (int)(1 << 30);
            /// <summary>
            /// Makes sure the DeviceSetting's DataContextChanged handler is detached only on the
            /// first phase 0.
            /// </summary>
            private bool removedDataContextHandler = false;
            /// <summary>
            /// The DeviceSetting is held weakly. Each use reads Target again and skips the work if
            /// the element has been collected.
            /// </summary>
            private global::System.WeakReference obj41;
            private global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx obj42;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj44;
            /// <summary>
            /// Owned strongly by this binder. The helper refers back only weakly, so the view
            /// models' event subscriptions, which hold the helper, do not keep the binder alive.
            /// </summary>
            private CommonDataTemplates_obj41_BindingsTracking bindingsTracking;
            
            public CommonDataTemplates_obj41_Bindings()
            {
                // The helper must exist before Connect runs, because Connect registers the
                // SelectedItem callback through it.
                bindingsTracking = new CommonDataTemplates_obj41_BindingsTracking(this);
            }
            // IComponentConnector

            public void Connect(int connectionId, object target)
            {
                // Stores each element by connection id. Id 43 needs no field here and is accepted
                // and ignored, as are ids this binder does not know.
                switch(connectionId)
                {
                    case 41:
                    {
                        this.obj41 = new global::System.WeakReference(target as global::Obvoto.Studio.Ui.DeviceSetting);
                    }
                    break;
                    case 42:
                    {
                        this.obj42 = target as global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx;
                        // The two-way callback is hooked as soon as the ComboBoxEx is connected.
                        // Changes before initialization are dropped by the guard in
                        // UpdateTwoWay_42_SelectedItem.
                        bindingsTracking.RegisterTwoWayListener_42(this.obj42);
                    }
                    break;
                    case 43:
                    {
                    }
                    break;
                    case 44:
                    {
                        this.obj44 = target as global::Microsoft.UI.Xaml.Controls.TextBlock;
                    }
                    break;
                    default:
                    break;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode]
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // This template has no nested binding connectors, so every id yields null.
                return null;
            }

            /// <summary>
            /// A non-null new DataContext becomes the data root and triggers a full NOT_PHASED
            /// update. A null DataContext still releases all listeners through SetDataRoot but
            /// leaves dataRoot and the shown values as they were. Once ProcessBindings phase 0
            /// runs, this handler is detached from the DeviceSetting.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if(SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }

            // IDataTemplateExtension

            public bool ProcessBinding(uint phase)
            {
                // Only the ProcessBindings overloads are supported; this uint form always throws
                // NotSupportedException.
                throw new global::System.NotSupportedException();
            }
            
            /// <summary>
            /// Adapts the list's container-content-changing arguments to the IDataTemplateComponent
            /// overload. The returned next phase is always -1, so no later phases are requested.
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            public void ResetTemplate()
            {
                // A reused container only drops its subscriptions here. dataRoot stays as it is
                // until the next phase 0 supplies a new item.
                Recycle();
            }
            
            // IDataTemplateComponent

            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                // Phase 0 sets the data root, detaches the DataContextChanged path and marks the
                // binder initialized. Every phase then runs Update_ with the bit 1 << phase. Phase
                // 0 gives bit 1, which passes both masks in Update_. Phase 1 gives bit 2, which
                // neither mask includes, so only the root subscription is refreshed.
                nextPhase = -1;
                switch (phase)
                {
                    case 0:
                    {
                        nextPhase = -1;
                        // The return value is ignored. A null item keeps the previous root, but
                        // its listeners have already been released.
                        SetDataRoot(item);
                        // The template now gets its data from the list's item, so DataContext
                        // changes on the DeviceSetting must no longer reset the root.
                        if (!this.removedDataContextHandler)
                        {
                            this.removedDataContextHandler = true;
                            global::Obvoto.Studio.Ui.DeviceSetting element41 = this.obj41.Target as global::Obvoto.Studio.Ui.DeviceSetting;
                            if (element41 != null)
                            {
                                element41.DataContextChanged -= DataContextChangedHandler;
                            }
                        }
                        initialized = true;
                    }
                    break;
                }
                // Passes the item, not dataRoot. With a null item, Update_ only detaches the
                // current root and pushes nothing. An item of any other type makes the cast throw
                // InvalidCastException.
                Update_((global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingResolutionSettingViewModel)item, 1 << phase );
            }

            // ICommonDataTemplates_Bindings

            public void Recycle()
            {
                // Detaches from every view model level. The stored elements and dataRoot stay.
                bindingsTracking.ReleaseAllListeners();
            }

            public void Initialize()
            {
                // Runs the full update only if neither phase 0 nor Update has run since
                // construction or the last StopTracking.
                if (!initialized)
                {
                    Update();
                }
            }
            
            public void Update()
            {
                // Pushes every binding from the current dataRoot, including the one-time help-link
                // command.
                Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }

            public void StopTracking()
            {
                // Clearing initialized means a later Initialize runs a full Update again, and
                // SelectedItem changes are ignored until then.
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                // No element in this template can be unloaded and disconnected, so any call throws
                // ArgumentException.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            public bool SetDataRoot(object newDataRoot)
            {
                // Listeners are released first, even for null, so the old root never keeps feeding
                // this binder. Any non-null value, even the current root, is stored and returns
                // true. A value of another type makes the cast throw InvalidCastException.
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = (global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingResolutionSettingViewModel)newDataRoot;
                    return true;
                }
                return false;
            }

            // Update Methods

            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingResolutionSettingViewModel obj, int phase)
            {
                // Subscribing comes first, also for null, so a null obj detaches the previous root
                // before the null check skips the value updates.
                bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    // The CapturePage path runs on full updates, change notifications and phase 0.
                    // For example, with DATA_CHANGED (1073741824) the masked result is non-zero.
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_CapturePage(obj.CapturePage, phase);
                    }
                    // DATA_CHANGED is left out. With phase = 1073741824, the test 1073741824 &
                    // (int.MinValue | 1) is 0, so the command is pushed only by Update or phase 0.
                    if ((phase & (NOT_PHASED | (int)(1U << 0))) != 0)
                    {
                        Update_OpenHelpLinkCommand(obj.OpenHelpLinkCommand, phase);
                    }
                }
            }
            /// <summary>
            /// Watches the new CapturePage, then pushes its three bound children. Resolutions is
            /// pushed before SelectedResolution, so the selection is applied against the new item
            /// list. If CapturePage is null, the child values on screen are left unchanged.
            /// </summary>
            private void Update_CapturePage(global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_CapturePage(obj);
                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_CapturePage_AudioVideoController(obj.AudioVideoController, phase);
                        Update_CapturePage_Resolutions(obj.Resolutions, phase);
                        Update_CapturePage_SelectedResolution(obj.SelectedResolution, phase);
                    }
                }
            }
            /// <summary>
            /// Watches the controller for IsModifyingSettingsAllowed. A null controller leaves
            /// IsSettingEnabled at its last value.
            /// </summary>
            private void Update_CapturePage_AudioVideoController(global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_CapturePage_AudioVideoController(obj);
                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_CapturePage_AudioVideoController_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, phase);
                    }
                }
            }
            private void Update_CapturePage_AudioVideoController_IsModifyingSettingsAllowed(bool obj, int phase)
            {
                // The weak DeviceSetting target is resolved again. If it has been collected, the
                // enabled state is simply not set.
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    if (this.obj41.Target as global::Obvoto.Studio.Ui.DeviceSetting != null) global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(this.obj41.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj);
            }
            /// <summary>
            /// Unlike the object levels above, there is no null check. A null collection is passed
            /// on and clears the ComboBoxEx's ItemsSource.
            /// </summary>
            private void Update_CapturePage_Resolutions(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.Resolution>> obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_CapturePage_Resolutions(obj);
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(this.obj42, obj, null);
            }
            /// <summary>
            /// Setting SelectedItem fires the callback from RegisterTwoWayListener_42. Once the
            /// binder is initialized, that callback writes the same value back to
            /// CapturePage.SelectedResolution.
            /// </summary>
            private void Update_CapturePage_SelectedResolution(global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.Resolution> obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_CapturePage_SelectedResolution(obj);
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedItem(this.obj42, obj, null);
            }
            private void Update_OpenHelpLinkCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                // HtmlLinkCommand is an attached property on the TextBlock, set through the shared
                // setter.
                if ((phase & (NOT_PHASED | (int)(1U << 0))) != 0)
                    global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Resources_TextBlockExtensions_HtmlLinkCommand(this.obj44, obj, null);
            }

            // Update's event handlers
            private void UpdateTwoWay_42_SelectedItem()
            {
                // Writes the ComboBoxEx selection back only when the binder is initialized and the
                // path to CapturePage exists. A null selection writes null. An item that is not an
                // EnumViewModel<Resolution> makes the cast throw InvalidCastException.
                if (!this.initialized) return;
                if (this.dataRoot == null) return;
                if(this.dataRoot.CapturePage == null) return;
                this.dataRoot.CapturePage.SelectedResolution = (global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.Resolution>)((global::Microsoft.UI.Xaml.Controls.Primitives.Selector)this.obj42).SelectedItem;
            }

            /// <summary>
            /// Holds a weak reference to the binder and one cached object per level of the binding
            /// path. It routes each level's notifications into the binder's matching Update_ method
            /// with DATA_CHANGED.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode]
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            private class CommonDataTemplates_obj41_BindingsTracking
            {
                /// <summary>
                /// Becomes null for good once the binder is found collected.
                /// </summary>
                global::System.WeakReference<global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj41_Bindings> weakRefToBindingObj; 

                public CommonDataTemplates_obj41_BindingsTracking(global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj41_Bindings obj)
                {
                    // A strong reference here would let subscribed view models keep the binder and
                    // its elements alive.
                    weakRefToBindingObj = new global::System.WeakReference<global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj41_Bindings>(obj);
                }
                
                /// <summary>
                /// Resolves the weak reference like the other template helpers do. If the binder is
                /// gone, every level is released and null is returned.
                /// </summary>
                public CommonDataTemplates_obj41_Bindings TryGetBindingObject()
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj41_Bindings bindingObject = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                            return null;
                        }
                    }
                    return bindingObject;
                }

                /// <summary>
                /// Detaches the root and then each cached level, from CapturePage down to
                /// SelectedResolution.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                    UpdateChildListeners_CapturePage(null);
                    UpdateChildListeners_CapturePage_AudioVideoController(null);
                    UpdateChildListeners_CapturePage_Resolutions(null);
                    UpdateChildListeners_CapturePage_SelectedResolution(null);
                }
                
                /// <summary>
                /// The root notification is acted on only for CapturePage or for a null or empty
                /// name meaning all properties. Changes to OpenHelpLinkCommand are not acted on.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj41_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingResolutionSettingViewModel that = sender as global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingResolutionSettingViewModel;
                        
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (that != null)
                            {
                                bindings.Update_CapturePage(that.CapturePage, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch(propName)
                            {
                                case "CapturePage":
                                {
                                    if (that != null)
                                    {
                                        bindings.Update_CapturePage(that.CapturePage, DATA_CHANGED);
                                    }
                                }
                                break;
                                default:
                                break;
                            }
                        }
                    }
                }

                /// <summary>
                /// Moves the root subscription and sets dataRoot. The handler is removed and added
                /// again for the same object, so only one subscription remains.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingResolutionSettingViewModel obj)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj41_Bindings bindings = TryGetBindingObject();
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
                /// Re-reads the changed CapturePage property, or all three bound ones for a null or
                /// empty name. Any other name is ignored.
                /// </summary>
                public void PropertyChanged_CapturePage(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj41_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel that = sender as global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel;
                        
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (that != null)
                            {
                                bindings.Update_CapturePage_AudioVideoController(that.AudioVideoController, DATA_CHANGED);
                                bindings.Update_CapturePage_Resolutions(that.Resolutions, DATA_CHANGED);
                                bindings.Update_CapturePage_SelectedResolution(that.SelectedResolution, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch(propName)
                            {
                                case "AudioVideoController":
                                {
                                    if (that != null)
                                    {
                                        bindings.Update_CapturePage_AudioVideoController(that.AudioVideoController, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "Resolutions":
                                {
                                    if (that != null)
                                    {
                                        bindings.Update_CapturePage_Resolutions(that.Resolutions, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "SelectedResolution":
                                {
                                    if (that != null)
                                    {
                                        bindings.Update_CapturePage_SelectedResolution(that.SelectedResolution, DATA_CHANGED);
                                    }
                                }
                                break;
                                default:
                                break;
                            }
                        }
                    }
                }

                /// <summary>
                /// The CapturePage currently subscribed to. It is compared by reference so the same
                /// object is never subscribed twice.
                /// </summary>
                global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel cache_CapturePage = null;

                /// <summary>
                /// Detaches from the old CapturePage and attaches to the new one only when the
                /// reference differs. Null just detaches.
                /// </summary>
                public void UpdateChildListeners_CapturePage(global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel obj)
                {
                    if (obj != cache_CapturePage)
                    {
                        if (cache_CapturePage != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_CapturePage).PropertyChanged -= PropertyChanged_CapturePage;
                            cache_CapturePage = null;
                        }
                        if (obj != null)
                        {
                            cache_CapturePage = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_CapturePage;
                        }
                    }
                }

                /// <summary>
                /// Only IsModifyingSettingsAllowed, or a null or empty name, updates the
                /// DeviceSetting's enabled state.
                /// </summary>
                public void PropertyChanged_CapturePage_AudioVideoController(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj41_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel that = sender as global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel;
                        
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (that != null)
                            {
                                bindings.Update_CapturePage_AudioVideoController_IsModifyingSettingsAllowed(that.IsModifyingSettingsAllowed, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch(propName)
                            {
                                case "IsModifyingSettingsAllowed":
                                {
                                    if (that != null)
                                    {
                                        bindings.Update_CapturePage_AudioVideoController_IsModifyingSettingsAllowed(that.IsModifyingSettingsAllowed, DATA_CHANGED);
                                    }
                                }
                                break;
                                default:
                                break;
                            }
                        }
                    }
                }

                /// <summary>
                /// The controller currently subscribed to. Replaced only by a reference-different
                /// value.
                /// </summary>
                global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel cache_CapturePage_AudioVideoController = null;

                public void UpdateChildListeners_CapturePage_AudioVideoController(global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel obj)
                {
                    if (obj != cache_CapturePage_AudioVideoController)
                    {
                        if (cache_CapturePage_AudioVideoController != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_CapturePage_AudioVideoController).PropertyChanged -= PropertyChanged_CapturePage_AudioVideoController;
                            cache_CapturePage_AudioVideoController = null;
                        }
                        if (obj != null)
                        {
                            cache_CapturePage_AudioVideoController = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_CapturePage_AudioVideoController;
                        }
                    }
                }

                /// <summary>
                /// No bound value here depends on the collection's contents, so the only effect is
                /// the collected-binder check, which releases all listeners if the binder is gone.
                /// </summary>
                public void PropertyChanged_CapturePage_Resolutions(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    TryGetBindingObject();
                }

                /// <summary>
                /// Item changes in Resolutions are treated like its property changes: only the
                /// collected-binder check runs.
                /// </summary>
                public void CollectionChanged_CapturePage_Resolutions(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    TryGetBindingObject();
                }

                global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.Resolution>> cache_CapturePage_Resolutions = null;

                /// <summary>
                /// Both the property and collection handlers move together, so the cached
                /// collection always has exactly one of each while it is watched.
                /// </summary>
                public void UpdateChildListeners_CapturePage_Resolutions(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.Resolution>> obj)
                {
                    if (obj != cache_CapturePage_Resolutions)
                    {
                        if (cache_CapturePage_Resolutions != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_CapturePage_Resolutions).PropertyChanged -= PropertyChanged_CapturePage_Resolutions;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)cache_CapturePage_Resolutions).CollectionChanged -= CollectionChanged_CapturePage_Resolutions;
                            cache_CapturePage_Resolutions = null;
                        }
                        if (obj != null)
                        {
                            cache_CapturePage_Resolutions = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_CapturePage_Resolutions;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)obj).CollectionChanged += CollectionChanged_CapturePage_Resolutions;
                        }
                    }
                }

                /// <summary>
                /// The selected item's own property changes push nothing and only run the
                /// collected-binder check.
                /// </summary>
                public void PropertyChanged_CapturePage_SelectedResolution(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    TryGetBindingObject();
                }

                /// <summary>
                /// The selected EnumViewModel currently subscribed to. It changes when
                /// CapturePage.SelectedResolution is updated.
                /// </summary>
                global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.Resolution> cache_CapturePage_SelectedResolution = null;

                /// <summary>
                /// Same reference-compare and resubscribe rule as the other levels. Null detaches
                /// the last selection.
                /// </summary>
                public void UpdateChildListeners_CapturePage_SelectedResolution(global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.Resolution> obj)
                {
                    if (obj != cache_CapturePage_SelectedResolution)
                    {
                        if (cache_CapturePage_SelectedResolution != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_CapturePage_SelectedResolution).PropertyChanged -= PropertyChanged_CapturePage_SelectedResolution;
                            cache_CapturePage_SelectedResolution = null;
                        }
                        if (obj != null)
                        {
                            cache_CapturePage_SelectedResolution = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_CapturePage_SelectedResolution;
                        }
                    }
                }

                /// <summary>
                /// Hooks the ComboBoxEx's SelectedItem dependency property. Each change goes to
                /// UpdateTwoWay_42_SelectedItem while the binder is alive, and that method applies
                /// the initialized and null-path guards.
                /// </summary>
                public void RegisterTwoWayListener_42(global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedItemProperty, (sender, prop) => {
                        global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj41_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_42_SelectedItem();
                        }
                    });
                }
            }
        }
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        private partial class CommonDataTemplates_obj46_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Obvoto.Studio.Ui.CommonDataTemplates.ICommonDataTemplates_Bindings
        {
            /// <summary>
            /// Root view model for the HDR setting template. This binder uses the same flags,
            /// connect, data-root and DataContextChanged handling as the resolution binder.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingHdrSettingViewModel dataRoot;
            private bool initialized = false;
            private const int NOT_PHASED = (int)(1 << 31);
            private const int DATA_CHANGED = (int)(1 << 30);
            private bool removedDataContextHandler = false;
            /// <summary>
            /// The DeviceSetting is held weakly, so the binder alone does not keep it alive.
            /// </summary>
            private global::System.WeakReference obj46;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj48;
            /// <summary>
            /// Strongly owned; the helper refers back to this binder only weakly.
            /// </summary>
            private CommonDataTemplates_obj46_BindingsTracking bindingsTracking;
            
            public CommonDataTemplates_obj46_Bindings()
            {
                // The helper must exist before Connect, because connection 46 registers a two-way
                // listener through it.
                bindingsTracking = new CommonDataTemplates_obj46_BindingsTracking(this);
            }
            // IComponentConnector

            public void Connect(int connectionId, object target)
            {
                // Only ids 46 and 48 store anything; every other id is ignored.
                switch(connectionId)
                {
                    case 46:
                    {
                        this.obj46 = new global::System.WeakReference(target as global::Obvoto.Studio.Ui.DeviceSetting);
                        // The weak reference's Target is read right after it is created. While
                        // target is still held by the call, it is non-null whenever the cast
                        // succeeded.
                        bindingsTracking.RegisterTwoWayListener_46(this.obj46.Target as global::Obvoto.Studio.Ui.DeviceSetting);
                    }
                    break;
                    case 48:
                    {
                        this.obj48 = target as global::Microsoft.UI.Xaml.Controls.TextBlock;
                    }
                    break;
                    default:
                    break;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode]
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // No nested binding connectors exist in this template, so every id yields null.
                return null;
            }

            /// <summary>
            /// A non-null new DataContext replaces the root and runs a full update. A null one
            /// releases listeners through SetDataRoot but keeps the old root and values.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if(SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }

            // IDataTemplateExtension

            public bool ProcessBinding(uint phase)
            {
                // Only the ProcessBindings overloads are used; this uint form always throws
                // NotSupportedException.
                throw new global::System.NotSupportedException();
            }
        }
    }
}

#pragma warning restore 1591
