/*
 * Keeps camera-setting controls from a XAML resource dictionary in sync with their view models.
 * The white-balance and focus-group binding classes push view-model values into connected controls
 * and, through RegisterPropertyChangedCallback listeners, write control edits back. Connect
 * attaches the controls first. After that, values arrive either from a DataContext change
 * (DataContextChangedHandler, SetDataRoot, Update) or from list container phases
 * (ProcessBindings), and both paths end in Update_, which filters each binding by a phase bit
 * mask. Each binding object has a tracking object that reaches it only through a weak reference,
 * subscribes to the view model's PropertyChanged (and to the Settings collection for the focus
 * group), and refreshes single bindings on notifications. A third class for
 * ManualFocusSettingViewModel declares the same kind of state, plus a Slider and a slider
 * behavior.
 */
#pragma warning disable CS1591
#pragma warning disable CS0108
#pragma warning disable CS0114

namespace Obvoto.Studio.Ui
{
    public sealed partial class CameraSettingsTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        /// <summary>
        /// Binds one DeviceSetting control to an AutoWhiteBalanceSettingViewModel. IsEnabled and
        /// IsOn flow to IsSettingEnabled and IsToggled, and IsToggled flows back to IsOn. The
        /// control is held weakly. All event handlers live on the separate tracking object, so the
        /// view model's PropertyChanged does not reference this object directly.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
        private class CameraSettingsTemplates_obj89_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// The view model currently bound. SetDataRoot replaces it, and the tracking class
            /// assigns it again when it subscribes. Releasing listeners unsubscribes from it but
            /// does not clear it.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Camera.AutoWhiteBalanceSettingViewModel dataRoot;
            /// <summary>
            /// Set once values have been pushed, either by Update or by phase 0 of ProcessBindings,
            /// and cleared by StopTracking. UpdateTwoWay_89_IsToggled writes back only while it is
            /// true, and Initialize uses it to skip a second full update.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// Phase bit for a full, non-list update: 1 &lt;&lt; 31 is the sign bit, int.MinValue,
            /// kept apart from the low bits that container phases map to.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            /// <summary>
            /// Phase bit used when a single change notification refreshes one binding: 1 &lt;&lt;
            /// 30 = 1073741824.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);
            /// <summary>
            /// Guards the one-time removal of DataContextChangedHandler in ProcessBindings, so
            /// later phase-0 passes skip that lookup.
            /// </summary>
            private bool removedDataContextHandler = false;
            /// <summary>
            /// The DeviceSetting connected under id 89, held weakly. Each setter checks that Target
            /// is still alive before writing.
            /// </summary>
            private global::System.WeakReference obj89;
            /// <summary>
            /// Owns the PropertyChanged subscription and the control callback. It is created in the
            /// constructor, so it exists before Connect registers a listener through it.
            /// </summary>
            private CameraSettingsTemplates_obj89_BindingsTracking bindingsTracking;

            public CameraSettingsTemplates_obj89_Bindings()
            {
                // The tracking object keeps only a weak reference back to this instance.
                this.bindingsTracking = new CameraSettingsTemplates_obj89_BindingsTracking(this);
            }

            /// <summary>
            /// Receives the template's named elements by id. Only id 89 is handled; any other id is
            /// ignored.
            /// </summary>
            public void Connect(int connectionId, global::System.Object target)
            {
                switch(connectionId)
                {
                    case 89:
                        // The target is cast to DeviceSetting, so an element of another type
                        // throws InvalidCastException.
                        this.obj89 = new global::System.WeakReference((global::Obvoto.Studio.Ui.DeviceSetting)target);
                        // IsToggled changes are observed from connection on, but they reach the
                        // view model only once initialized is true.
                        this.bindingsTracking.RegisterTwoWayListener_89((global::Obvoto.Studio.Ui.DeviceSetting) this.obj89.Target);
                        break;
                }
            }
            /// <summary>
            /// This template has no nested binding connectors, so null is returned.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                return null;
            }

            /// <summary>
            /// Used while the element's DataContext drives the binding. A null new DataContext
            /// makes SetDataRoot return false, so Update is skipped and the old values stay on the
            /// control. SetDataRoot still releases the listeners.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }

            /// <summary>
            /// Processes the binding at the specified phase for ListView container recycling.
            /// </summary>
            /// <param name="phase">
            /// The phase of the binding processing for which to perform the update.
            /// </param>
            /// <returns>
            /// True if the binding phase was visualized. False if this was a one-time update
            /// operation or if the phase is otherwise invalid.
            /// </returns>
            public bool ProcessBinding(uint phase)
            {
                // Reports that no phase was visualized; phased work happens in ProcessBindings
                // instead.
                return false;
            }

            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                // The container phase is passed as an int. The returned value is the next phase to
                // request, which is -1 here, so no later phase is asked for.
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            public void ResetTemplate()
            {
                // Reusing a container drops the view-model subscription, so the old item stops
                // driving this control.
                Recycle();
            }

            /// <summary>
            /// Processes all bindings that are subject to change at the specified phase
            /// of the container lifecycle corresponding to the data-binding pass in which
            /// they will update.
            /// </summary>
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                // No binding in this template needs a later phase, so every path reports -1.
                nextPhase = -1;
                // Phase 0 is the first pass for a newly assigned item, and the item becomes the
                // data root.
                if (phase == 0)
                {
                    nextPhase = -1;
                    // The result is ignored. A null item leaves dataRoot unchanged, and Update_
                    // below then receives null and only releases the subscription.
                    SetDataRoot(item);
                    if (!removedDataContextHandler)
                    {
                        // Once the container supplies items directly, DataContext changes on the
                        // element must not also re-root the bindings, so the handler is detached
                        // the first time phase 0 runs.
                        removedDataContextHandler = true;
                        global::Obvoto.Studio.Ui.DeviceSetting element7 = obj89.Target as global::Obvoto.Studio.Ui.DeviceSetting;
                        // The element may already have been collected, since obj89 is a weak
                        // reference.
                        if (element7 != null)
                        {
                            element7.DataContextChanged -= this.DataContextChangedHandler;
                        }
                    }
                    // Marked before Update_ runs here, whereas Update marks it only after its
                    // pass.
                    initialized = true;
                }
                // The phase becomes a single bit: phase 0 gives 1 and phase 1 gives 2. Only bit 1
                // (phase 0) matches the masks in Update_, so phase 1 or later re-subscribes but
                // sets no values. The cast throws InvalidCastException if the item is not an
                // AutoWhiteBalanceSettingViewModel.
                Update_((global::Obvoto.Studio.ViewModels.Settings.Camera.AutoWhiteBalanceSettingViewModel) item, 1 << (int)phase);
            }

            public void Recycle()
            {
                // Releases the subscription but leaves dataRoot and initialized as they are.
                bindingsTracking.ReleaseAllListeners();
            }

            public void Initialize()
            {
                // Runs the first full update only if neither Update nor a phase-0 pass has already
                // run.
                if(!initialized)
                {
                    Update();
                }
            }

            public void Update()
            {
                // NOT_PHASED matches every mask in Update_, so all bindings are pushed. With a
                // null dataRoot this only clears subscriptions.
                this.Update_(dataRoot, NOT_PHASED);
                // From here on, UpdateTwoWay_89_IsToggled writes control edits back to the view
                // model.
                initialized = true;
            }

            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                // Clearing initialized stops IsToggled edits from reaching the view model and lets
                // Initialize run a full update again.
                initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                // No element in this template is loaded on demand, so every call is rejected with
                // ArgumentException.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            public bool SetDataRoot(global::System.Object newDataRoot)
            {
                // Unsubscribes from the current root before it is replaced. Doing this after the
                // assignment would leave the old view model's PropertyChanged still pointing at
                // the tracking object.
                bindingsTracking.ReleaseAllListeners();
                // A null root is rejected and the previous one kept; the caller sees this through
                // the false result.
                if (newDataRoot != null)
                {
                    // Any other non-null type throws InvalidCastException. Subscribing to the new
                    // root is left to Update_ through UpdateChildListeners_.
                    dataRoot = (global::Obvoto.Studio.ViewModels.Settings.Camera.AutoWhiteBalanceSettingViewModel)newDataRoot;
                    return true;
                }
                return false;
            }
            // Update all of the bindings.
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.AutoWhiteBalanceSettingViewModel obj, int phase)
            {
                // Moves the subscription to obj. The earlier handler is removed first, so repeated
                // updates never double-subscribe, and a null obj only unsubscribes.
                this.bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    // Bit 0 (container phase 0), NOT_PHASED (full update) or DATA_CHANGED
                    // (notification) each let these bindings run. For example, phase 2 gives 1 <<
                    // 2 = 4, which matches none of them.
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_IsEnabled(obj.IsEnabled, phase);
                        Update_IsOn(obj.IsOn, phase);
                    }
                }
            }
            /// <summary>
            /// Pushes IsEnabled into the control's IsSettingEnabled. The mask is checked again here
            /// because PropertyChanged_ calls this method directly with DATA_CHANGED.
            /// </summary>
            private void Update_IsEnabled(bool obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // Skips the write if the weakly held element has been collected.
                    if ((obj89.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                    {
                        XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(obj89.Target as global::Obvoto.Studio.Ui.DeviceSetting , obj);
                    }
                }
            }
            /// <summary>
            /// Pushes IsOn into the control's IsToggled. PropertyChanged_ also calls this directly
            /// on an IsOn notification.
            /// </summary>
            private void Update_IsOn(bool obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if ((obj89.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                    {
                        XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsToggled(obj89.Target as global::Obvoto.Studio.Ui.DeviceSetting , obj);
                    }
                }
            }
            /// <summary>
            /// Copies the control's IsToggled back into IsOn from the IsToggledProperty callback.
            /// Nothing is written before the first update, after StopTracking, or when no root was
            /// ever set.
            /// </summary>
            private void UpdateTwoWay_89_IsToggled()
            {
                if(initialized && dataRoot != null)
                {
                    this.dataRoot.IsOn= ((global::Obvoto.Studio.Ui.DeviceSetting)obj89.Target).IsToggled;
                }
            }
            /// <summary>
            /// Holds every subscription for the obj89 bindings and reaches the binding object only
            /// through a weak reference. Once that object is gone, handlers resolve nothing and
            /// stop touching the control.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private class CameraSettingsTemplates_obj89_BindingsTracking
            {
                /// <summary>
                /// Set to null once the target is found collected, which keeps TryGetBindingObject
                /// from repeating the release.
                /// </summary>
                global::System.WeakReference<CameraSettingsTemplates_obj89_Bindings> weakRefToBindingObj; 

                public CameraSettingsTemplates_obj89_BindingsTracking(CameraSettingsTemplates_obj89_Bindings obj)
                {
                    {
                        weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates_obj89_Bindings>(obj);
                    }
                }
                /// <summary>
                /// Returns the live binding object or null.
                /// </summary>
                public CameraSettingsTemplates_obj89_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates_obj89_Bindings bindingObj = null;
                    if (weakRefToBindingObj != null)
                    {
                        // When the target is gone, the weak reference is dropped before
                        // ReleaseAllListeners runs. That release calls back into this method,
                        // which then returns null at once instead of recursing.
                        weakRefToBindingObj.TryGetTarget(out bindingObj);
                        if (bindingObj == null)
                        {
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObj;
                }
                public void ReleaseAllListeners()
                {
                    // Null makes UpdateChildListeners_ only unsubscribe from the current root and
                    // subscribe to nothing.
                    UpdateChildListeners_(null);
                }
                /// <summary>
                /// Handler for the root view model's PropertyChanged; it refreshes only bindings
                /// that accept DATA_CHANGED. It does nothing if the binding object has been
                /// collected or the sender is not an AutoWhiteBalanceSettingViewModel.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj89_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.Settings.Camera.AutoWhiteBalanceSettingViewModel obj = sender as global::Obvoto.Studio.ViewModels.Settings.Camera.AutoWhiteBalanceSettingViewModel;
                        // A null or empty property name means all properties changed, so both
                        // bindings are refreshed.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (obj != null)
                            {
                                {
                                    bindings.Update_IsEnabled(obj.IsEnabled, DATA_CHANGED);
                                }
                                {
                                    bindings.Update_IsOn(obj.IsOn, DATA_CHANGED);
                                }
                            }
                        }
                        else
                        {
                            // Property names other than IsEnabled and IsOn are ignored.
                            switch (propName)
                            {
                                case "IsEnabled":
                                    {
                                        if (obj != null)
                                        {
                                            bindings.Update_IsEnabled(obj.IsEnabled, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsOn":
                                    {
                                        if(obj != null)
                                        {
                                            bindings.Update_IsOn(obj.IsOn, DATA_CHANGED);
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                }
                // Implementation of unsubscribing from PropertyChanged, taking care
                // to unregister from prior DependencyPropertyChanged handlers if necessary.
                // Subscribing to and Invoking the handlers is managed via the PropertyChanged
                // event, and the individual Update handlers.            
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Camera.AutoWhiteBalanceSettingViewModel obj)
                {
                    // dataRoot lives on the binding object, so nothing is done once that object is
                    // gone.
                    CameraSettingsTemplates_obj89_Bindings bindingObj = TryGetBindingObject();
                    if (bindingObj != null)
                    {
                        // Removing the handler first makes the call idempotent: passing the same
                        // root twice leaves a single handler.
                        if (bindingObj.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)bindingObj.dataRoot).PropertyChanged -= this.PropertyChanged_;
                        }
                        if (obj != null)
                        {
                            // Also assigns dataRoot, so after a call with a non-null obj the
                            // subscribed object and dataRoot are the same.
                            bindingObj.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += this.PropertyChanged_;
                        }
                    }
                }
                /// <summary>
                /// Watches IsToggledProperty on the connected DeviceSetting and forwards each
                /// change to UpdateTwoWay_89_IsToggled. The callback captures this tracking object,
                /// not the binding object, and resolves the binding object weakly on every change.
                /// </summary>
                public void RegisterTwoWayListener_89(global::Obvoto.Studio.Ui.DeviceSetting sourceObject)
                {
                    {
                        // Element: DeviceSetting
                        sourceObject.RegisterPropertyChangedCallback(global::Obvoto.Studio.Ui.DeviceSetting.IsToggledProperty, (_, __) => 
                        {
                            // If the binding object has been collected, the change is dropped.
                            CameraSettingsTemplates_obj89_Bindings bindings = TryGetBindingObject();
                            if (bindings != null)
                            {
                                bindings.UpdateTwoWay_89_IsToggled();
                            }
                        } );
                    }
                }
            }
        }
        /// <summary>
        /// Binds a DeviceSettingsGroup (id 91) and an ItemsControl (id 92) to a
        /// FocusSettingGroupViewModel. Flags, commands and the Settings collection flow to the
        /// controls, and IsExpanded and IsLocked also flow back. HasLock, HasRefocus and both
        /// commands are set on phase 0 or a full update but are never refreshed by change
        /// notifications.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
        private class CameraSettingsTemplates_obj91_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// The focus-group view model. SetDataRoot replaces it, and the tracking class assigns
            /// it again when it subscribes.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Camera.FocusSettingGroupViewModel dataRoot;
            /// <summary>
            /// Gates write-back of IsExpanded and IsLocked, and lets Initialize skip a repeated
            /// full update.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// Same phase bits as the white-balance bindings: 1 &lt;&lt; 31 for full updates and 1
            /// &lt;&lt; 30 for notifications.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);
            private bool removedDataContextHandler = false;
            /// <summary>
            /// The DeviceSettingsGroup, held weakly; every setter checks Target before writing.
            /// </summary>
            private global::System.WeakReference obj91;
            /// <summary>
            /// The ItemsControl that receives Settings as its ItemsSource. Unlike obj91, it is held
            /// by a strong reference.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.ItemsControl obj92;
            /// <summary>
            /// Owns the root subscription, the Settings collection subscriptions and the control
            /// callbacks.
            /// </summary>
            private CameraSettingsTemplates_obj91_BindingsTracking bindingsTracking;

            public CameraSettingsTemplates_obj91_Bindings()
            {
                // The tracker exists before Connect registers callbacks through it.
                this.bindingsTracking = new CameraSettingsTemplates_obj91_BindingsTracking(this);
            }

            /// <summary>
            /// Id 91 is the group, whose two-way callbacks are registered at once; id 92 is the
            /// items control. Any other id is ignored, and a target of the wrong type throws
            /// InvalidCastException.
            /// </summary>
            public void Connect(int connectionId, global::System.Object target)
            {
                switch(connectionId)
                {
                    case 91:
                        this.obj91 = new global::System.WeakReference((global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup)target);
                        this.bindingsTracking.RegisterTwoWayListener_91((global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup) this.obj91.Target);
                        break;
                    case 92:
                        this.obj92 = (global::Microsoft.UI.Xaml.Controls.ItemsControl)target;
                        break;
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // No nested connectors exist in this template.
                return null;
            }

            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                // Re-roots the bindings on a DataContext change. A null DataContext is ignored,
                // leaving the old values shown.
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }

            /// <summary>
            /// Processes the binding at the specified phase for ListView container recycling.
            /// </summary>
            /// <param name="phase">
            /// The phase of the binding processing for which to perform the update.
            /// </param>
            /// <returns>
            /// True if the binding phase was visualized. False if this was a one-time update
            /// operation or if the phase is otherwise invalid.
            /// </returns>
            public bool ProcessBinding(uint phase)
            {
                return false;
            }

            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                // -1 comes back because no binding here needs a later container phase.
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            public void ResetTemplate()
            {
                // Recycling releases both the root subscription and the Settings collection
                // subscriptions.
                Recycle();
            }

            /// <summary>
            /// Processes all bindings that are subject to change at the specified phase
            /// of the container lifecycle corresponding to the data-binding pass in which
            /// they will update.
            /// </summary>
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                // Phase 0 takes the item as the new root. The DataContext handler is detached on
                // the first such pass, so container items alone drive the root afterwards.
                if (phase == 0)
                {
                    nextPhase = -1;
                    SetDataRoot(item);
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup element16 = obj91.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup;
                        if (element16 != null)
                        {
                            element16.DataContextChanged -= this.DataContextChangedHandler;
                        }
                    }
                    initialized = true;
                }
                // Phase n becomes bit 1 << n. Only phase 0 (bit 1) matches a mask in Update_, so
                // later phases set nothing. Throws InvalidCastException if the item is not a
                // FocusSettingGroupViewModel.
                Update_((global::Obvoto.Studio.ViewModels.Settings.Camera.FocusSettingGroupViewModel) item, 1 << (int)phase);
            }

            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }

            public void Initialize()
            {
                // A full update runs only once, until StopTracking clears initialized.
                if(!initialized)
                {
                    Update();
                }
            }

            public void Update()
            {
                // NOT_PHASED matches every group in Update_. Besides phase 0, this is the only
                // path that sets HasLock, HasRefocus and the two commands.
                this.Update_(dataRoot, NOT_PHASED);
                initialized = true;
            }

            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                // Clearing initialized blocks write-back of IsExpanded and IsLocked until the next
                // full or phase-0 update.
                initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                // No element here loads on demand, so every call throws.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            public bool SetDataRoot(global::System.Object newDataRoot)
            {
                // Drops both the root and the Settings subscriptions before the root changes; the
                // new root is subscribed later in Update_.
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    dataRoot = (global::Obvoto.Studio.ViewModels.Settings.Camera.FocusSettingGroupViewModel)newDataRoot;
                    return true;
                }
                return false;
            }
            // Update all of the bindings.
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.FocusSettingGroupViewModel obj, int phase)
            {
                // Moves the PropertyChanged subscription to obj, or only unsubscribes when obj is
                // null.
                this.bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    // This mask leaves out DATA_CHANGED, so these values are read only on phase 0
                    // or a full update; PropertyChanged_ has no case for them either.
                    if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                    {
                        Update_HasLock(obj.HasLock, phase);
                        Update_HasRefocus(obj.HasRefocus, phase);
                    }
                    // These bindings also accept DATA_CHANGED, so PropertyChanged_ refreshes them
                    // when the matching property is raised.
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_ShowDivider(obj.ShowDivider, phase);
                        Update_IsExpanded(obj.IsExpanded, phase);
                        Update_IsLockEnabled(obj.IsLockEnabled, phase);
                        Update_IsLocked(obj.IsLocked, phase);
                    }
                    // A new RefocusCommand or RestoreDefaultsCommand instance on the view model is
                    // not picked up until the next full update or phase 0.
                    if((phase & ((1 << 0) | NOT_PHASED)) != 0)
                    {
                        Update_RefocusCommand(obj.RefocusCommand, phase);
                        Update_RestoreDefaultsCommand(obj.RestoreDefaultsCommand, phase);
                    }
                    // Settings comes last. Update_Settings also moves the collection subscriptions
                    // to the current instance.
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_Settings(obj.Settings, phase);
                    }
                }
            }
            /// <summary>
            /// Sends HasLock to the group's HasLock. PropertyChanged_ never calls this method,
            /// since its mask has no DATA_CHANGED bit.
            /// </summary>
            private void Update_HasLock(bool obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    if ((obj91.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup) != null)
                    {
                        XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_HasLock(obj91.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup , obj);
                    }
                }
            }
            /// <summary>
            /// HasRefocus is set only on phase 0 or a full update, like HasLock.
            /// </summary>
            private void Update_HasRefocus(bool obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    if ((obj91.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup) != null)
                    {
                        XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_HasRefocus(obj91.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup , obj);
                    }
                }
            }
            /// <summary>
            /// ShowDivider on the view model drives IsDividerVisible on the group.
            /// </summary>
            private void Update_ShowDivider(bool obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if ((obj91.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup) != null)
                    {
                        XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_IsDividerVisible(obj91.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup , obj);
                    }
                }
            }
            /// <summary>
            /// IsExpanded is written through the Expander IsExpanded setter; the reverse direction
            /// is UpdateTwoWay_91_IsExpanded.
            /// </summary>
            private void Update_IsExpanded(bool obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if ((obj91.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup) != null)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Expander_IsExpanded(obj91.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup , obj);
                    }
                }
            }
            /// <summary>
            /// IsLockEnabled flows one way only, from view model to group.
            /// </summary>
            private void Update_IsLockEnabled(bool obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if ((obj91.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup) != null)
                    {
                        XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_IsLockEnabled(obj91.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup , obj);
                    }
                }
            }
            /// <summary>
            /// IsLocked goes to the group here and comes back through UpdateTwoWay_91_IsLocked.
            /// </summary>
            private void Update_IsLocked(bool obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if ((obj91.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup) != null)
                    {
                        XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_IsLocked(obj91.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup , obj);
                    }
                }
            }
            /// <summary>
            /// RefocusCommand is handed to the group only on phase 0 or a full update.
            /// </summary>
            private void Update_RefocusCommand(global::System.Windows.Input.ICommand obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    if ((obj91.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup) != null)
                    {
                        XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_RefocusCommand(obj91.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup , obj, null);
                    }
                }
            }
            /// <summary>
            /// RestoreDefaultsCommand is a CommunityToolkit.Mvvm IAsyncRelayCommand, and it too is
            /// set only on phase 0 or a full update.
            /// </summary>
            private void Update_RestoreDefaultsCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    if ((obj91.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup) != null)
                    {
                        XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_RestoreDefaultsCommand(obj91.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup , obj, null);
                    }
                }
            }
            private void Update_Settings(global::Obvoto.BaseClasses.Core.Collections.FilteredObservableCollection<global::Obvoto.Studio.ViewModels.Settings.SettingItemViewModel> obj, int phase)
            {
                // Runs before the phase check, so the collection subscriptions follow the current
                // Settings instance on every pass, even one that sets no ItemsSource.
                this.bindingsTracking.UpdateChildListeners_Settings(obj);
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    {
                        // ItemsSource is reassigned only when Update_ runs or a notification names
                        // Settings or carries an empty property name.
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(obj92, obj, null);
                    }
                }
            }
            /// <summary>
            /// Copies the group's IsExpanded back into the view model, reading it through the
            /// Expander type. Nothing is written before initialization, after StopTracking, or
            /// without a root.
            /// </summary>
            private void UpdateTwoWay_91_IsExpanded()
            {
                if(initialized && dataRoot != null)
                {
                    this.dataRoot.IsExpanded= ((global::Microsoft.UI.Xaml.Controls.Expander)obj91.Target).IsExpanded;
                }
            }
            /// <summary>
            /// Copies the group's IsLocked back under the same conditions as IsExpanded.
            /// </summary>
            private void UpdateTwoWay_91_IsLocked()
            {
                if(initialized && dataRoot != null)
                {
                    this.dataRoot.IsLocked= ((global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup)obj91.Target).IsLocked;
                }
            }
            /// <summary>
            /// Tracks two sources for the obj91 bindings: the root view model's PropertyChanged,
            /// and the Settings collection's PropertyChanged and CollectionChanged. The collection
            /// is cached in cache_Settings so it can be unsubscribed later.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private class CameraSettingsTemplates_obj91_BindingsTracking
            {
                /// <summary>
                /// Nulled once the binding object is found collected.
                /// </summary>
                global::System.WeakReference<CameraSettingsTemplates_obj91_Bindings> weakRefToBindingObj; 

                public CameraSettingsTemplates_obj91_BindingsTracking(CameraSettingsTemplates_obj91_Bindings obj)
                {
                    {
                        weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates_obj91_Bindings>(obj);
                    }
                }
                /// <summary>
                /// The weak reference is cleared before ReleaseAllListeners runs. The release
                /// re-enters this method, gets null and stops there.
                /// </summary>
                public CameraSettingsTemplates_obj91_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates_obj91_Bindings bindingObj = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObj);
                        if (bindingObj == null)
                        {
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObj;
                }
                public void ReleaseAllListeners()
                {
                    // The root release needs the binding object, but the collection release relies
                    // only on cache_Settings, so it still runs after the binding object is gone.
                    UpdateChildListeners_(null);
                    UpdateChildListeners_Settings(null);
                }
                /// <summary>
                /// Refreshes the matching binding for a named property, or all five DATA_CHANGED
                /// bindings for a null or empty name. HasLock, HasRefocus and the commands are not
                /// among them. Unknown names and senders of another type are ignored.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj91_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.Settings.Camera.FocusSettingGroupViewModel obj = sender as global::Obvoto.Studio.ViewModels.Settings.Camera.FocusSettingGroupViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (obj != null)
                            {
                                {
                                    bindings.Update_ShowDivider(obj.ShowDivider, DATA_CHANGED);
                                }
                                {
                                    bindings.Update_IsExpanded(obj.IsExpanded, DATA_CHANGED);
                                }
                                {
                                    bindings.Update_IsLockEnabled(obj.IsLockEnabled, DATA_CHANGED);
                                }
                                {
                                    bindings.Update_IsLocked(obj.IsLocked, DATA_CHANGED);
                                }
                                {
                                    bindings.Update_Settings(obj.Settings, DATA_CHANGED);
                                }
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                case "ShowDivider":
                                    {
                                        if (obj != null)
                                        {
                                            bindings.Update_ShowDivider(obj.ShowDivider, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsExpanded":
                                    {
                                        if(obj != null)
                                        {
                                            bindings.Update_IsExpanded(obj.IsExpanded, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsLockEnabled":
                                    {
                                        if(obj != null)
                                        {
                                            bindings.Update_IsLockEnabled(obj.IsLockEnabled, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsLocked":
                                    {
                                        if(obj != null)
                                        {
                                            bindings.Update_IsLocked(obj.IsLocked, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "Settings":
                                    {
                                        if(obj != null)
                                        {
                                            bindings.Update_Settings(obj.Settings, DATA_CHANGED);
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                }
                // Implementation of unsubscribing from PropertyChanged, taking care
                // to unregister from prior DependencyPropertyChanged handlers if necessary.
                // Subscribing to and Invoking the handlers is managed via the PropertyChanged
                // event, and the individual Update handlers.            
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Camera.FocusSettingGroupViewModel obj)
                {
                    // Without the binding object there is no dataRoot to reach, so nothing is
                    // unsubscribed or subscribed.
                    CameraSettingsTemplates_obj91_Bindings bindingObj = TryGetBindingObject();
                    if (bindingObj != null)
                    {
                        // Unsubscribing first keeps a single handler when the same root is passed
                        // again.
                        if (bindingObj.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)bindingObj.dataRoot).PropertyChanged -= this.PropertyChanged_;
                        }
                        if (obj != null)
                        {
                            // Subscribing also makes obj the dataRoot.
                            bindingObj.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += this.PropertyChanged_;
                        }
                    }
                }
                /// <summary>
                /// Handles PropertyChanged from the Settings collection. It resolves the binding
                /// object, so a collected one triggers the release, and it refreshes no binding.
                /// </summary>
                public void PropertyChanged_Settings(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj91_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        string propName = e.PropertyName;
                    }
                }
                /// <summary>
                /// CollectionChanged from Settings likewise only resolves the binding object; a
                /// collected one makes TryGetBindingObject release all listeners.
                /// </summary>
                public void CollectionChanged_Settings(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj91_Bindings bindings = TryGetBindingObject();
                }
                /// <summary>
                /// The Settings instance currently subscribed, or null. It is compared by reference
                /// to tell whether the collection was replaced.
                /// </summary>
                private global::Obvoto.BaseClasses.Core.Collections.FilteredObservableCollection<global::Obvoto.Studio.ViewModels.Settings.SettingItemViewModel> cache_Settings;
                // Implementation of unsubscribing from PropertyChanged, taking care
                // to unregister from prior DependencyPropertyChanged handlers if necessary.
                // Subscribing to and Invoking the handlers is managed via the PropertyChanged
                // event, and the individual Update handlers.            
                public void UpdateChildListeners_Settings(global::Obvoto.BaseClasses.Core.Collections.FilteredObservableCollection<global::Obvoto.Studio.ViewModels.Settings.SettingItemViewModel> obj)
                {
                    // Passing the same instance again does nothing, so repeated updates never add
                    // the handlers twice.
                    if(obj != this.cache_Settings)
                    {
                        // Both handlers are removed from the old collection before the new one is
                        // cached.
                        if(this.cache_Settings != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)this.cache_Settings).PropertyChanged -= this.PropertyChanged_Settings;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)this.cache_Settings).CollectionChanged -= this.CollectionChanged_Settings;
                            this.cache_Settings = null;
                        }
                        if(obj != null)
                        {
                            // Caching the new collection lets a later replacement or release
                            // unsubscribe exactly this instance.
                            this.cache_Settings = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += this.PropertyChanged_Settings;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)obj).CollectionChanged += this.CollectionChanged_Settings;
                        }
                    }
                }
                /// <summary>
                /// Registers callbacks for IsExpandedProperty and IsLockedProperty on the group.
                /// Each callback resolves the binding object weakly and, if it is alive, writes the
                /// value back through the matching UpdateTwoWay method.
                /// </summary>
                public void RegisterTwoWayListener_91(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup sourceObject)
                {
                    {
                        // Element: DeviceSettingsGroup
                        sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Expander.IsExpandedProperty, (_, __) => 
                        {
                            // A collected binding object means the expand change is dropped.
                            CameraSettingsTemplates_obj91_Bindings bindings = TryGetBindingObject();
                            if (bindings != null)
                            {
                                bindings.UpdateTwoWay_91_IsExpanded();
                            }
                        } );
                        // IsLocked is a property of DeviceSettingsGroup itself, unlike IsExpanded,
                        // which is registered through Expander.
                        sourceObject.RegisterPropertyChangedCallback(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup.IsLockedProperty, (_, __) => 
                        {
                            CameraSettingsTemplates_obj91_Bindings bindings = TryGetBindingObject();
                            if (bindings != null)
                            {
                                bindings.UpdateTwoWay_91_IsLocked();
                            }
                        } );
                    }
                }
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
        private partial class CameraSettingsTemplates_obj94_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// The manual-focus view model this binding class works on.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Camera.ManualFocusSettingViewModel dataRoot;
            private bool initialized = false;
            /// <summary>
            /// Same phase bits as the other binding classes: 1 &lt;&lt; 31 for full updates and 1
            /// &lt;&lt; 30 for notifications.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);
            private bool removedDataContextHandler = false;
            /// <summary>
            /// The element stored as obj94, held weakly like the roots of the other templates.
            /// </summary>
            private global::System.WeakReference obj94;
            /// <summary>
            /// A Slider held by a strong reference, as obj92 is in the focus-group bindings.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.Slider obj95;
            /// <summary>
            /// A SliderDefaultValueBehavior instance kept next to the slider.
            /// </summary>
            private global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior obj96;
            /// <summary>
            /// Tracking helper for this class, matching the tracker pattern of the other binding
            /// classes.
            /// </summary>
            private CameraSettingsTemplates_obj94_BindingsTracking bindingsTracking;
        }
    }
}
