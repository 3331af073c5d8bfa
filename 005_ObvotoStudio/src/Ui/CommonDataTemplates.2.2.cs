/*
 * Keeps two settings templates in sync with their view models: one drives a DeviceSetting's toggle
 * and enabled state plus a help-link TextBlock from a RecordingHdrSettingViewModel, and the other
 * fills a ComboBoxEx and its selection from a RecordingMaxFramerateSettingViewModel. Each bindings
 * class receives its elements through Connect and its data root through SetDataRoot, called from
 * DataContextChanged or from ProcessBindings while a list container is filled. It then walks the
 * property path in Update_ from the root down to each leaf setter, and a phase bit mask decides
 * which steps run. A nested tracking class subscribes PropertyChanged on each object along the
 * path and caches it so a replaced object is unsubscribed; on a change it re-runs only the
 * affected branch with DATA_CHANGED. Changes made in the control come back through
 * dependency-property callbacks into the UpdateTwoWay methods, and those write to the view model
 * only after initialization.
 */
#pragma warning disable CS0612 // Type or member is obsolete
#pragma warning disable CS0618 // Type or member is obsolete
#pragma warning disable 1591

namespace Obvoto.Studio.Ui
{
    /// <summary>
    /// CommonDataTemplates.
    /// </summary>
    public partial class CommonDataTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {

        partial class CommonDataTemplates_obj46_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICommonDataTemplates_Bindings
        {
            /// <summary>
            /// Process "direct" phased bindings. Direct bindings
            /// bind a control to the item, rather than a property
            /// on the item.
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                // nextPhase stays -1, the value that asks the list for no further phase passes;
                // the overload below never sets anything else.
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            /// <summary>
            /// Resetting a recycled container only drops the view-model subscriptions; the data
            /// root itself stays until the next phase-0 ProcessBindings call replaces it.
            /// </summary>
            public void ResetTemplate()
            {
                Recycle();
            }

            /// <summary>
            /// Called once per container pass with the pass number. Only pass 0 sets the root,
            /// detaches DataContextChanged and marks the bindings initialized, and every pass then
            /// runs Update_ with the single bit 1 &lt;&lt; phase. Example: phase 0 gives mask 1,
            /// which matches the (1 &lt;&lt; 0) tests, so every control is set; phase 1 gives mask
            /// 2, which matches no test, so nothing is updated.
            /// </summary>
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if (phase == 0)
                {
                    nextPhase = -1;

                    this.SetDataRoot(item);

                    // The flag makes the detach happen on the first phase-0 pass only; later
                    // passes and recycles skip it.
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        // Unregister this instance's DataContextChanged Event.
                        // This allows the instance to get garbage collected if needed.
                        // The ContentTemplate holds the dataTemplateComponent instance alive through this event,
                        // and the instance has references to x:Name elements, causing native code retention.
                        var ctrl = obj46.Target as global::Microsoft.UI.Xaml.Controls.UserControl;
                        // If the element is not a UserControl, or has been collected so that
                        // Target is null, the as-cast yields null and nothing is detached.
                        if (ctrl != null)
                        {
                            ctrl.DataContextChanged -= this.DataContextChangedHandler;
                        }
                    }
                    initialized = true;
                }
                // The item is cast again here rather than reusing dataRoot; Update_ hands it to
                // the tracker, which stores it as dataRoot and subscribes to it.
                Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingHdrSettingViewModel>(item), 1 << phase);
            }

            /// <summary>
            /// Recycle - Implement IDataTemplateComponent.Recycle
            /// </summary>
            public void Recycle()
            {
                // Discard bindings caches and unregister event handlers.
                bindingsTracking.ReleaseAllListeners();
            }

            /// <summary>
            /// Runs a full update only if neither Update nor a phase-0 ProcessBindings pass has run
            /// since construction or since the last StopTracking.
            /// </summary>
            public void Initialize()
            {
                if (!initialized)
                {
                    Update();
                }
            }

            public void Update()
            {
                // NOT_PHASED (bit 31) matches every gate in the Update_ methods, so a full update
                // pushes every binding, including the help-link command that DATA_CHANGED
                // refreshes skip.
                Update_(dataRoot, NOT_PHASED);
                initialized = true;
            }

            /// <summary>
            /// Unsubscribes from every tracked view model and clears initialized, so two-way writes
            /// from the control are ignored and the next Initialize performs a full update again.
            /// </summary>
            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }

            /// <summary>
            /// No element in this template is loaded on demand, so every request to disconnect one
            /// is rejected with an exception.
            /// </summary>
            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            /// <summary>
            /// Always releases every existing subscription first. A null root returns false and
            /// leaves dataRoot pointing at the old, now unsubscribed view model, so
            /// DataContextChangedHandler skips its Update. A non-null root is stored and true is
            /// returned, but the subscriptions are made again only when Update_ runs.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingHdrSettingViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }

            // Update methods for each path node used in binding steps.
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingHdrSettingViewModel obj, int phase)
            {
                // Hooks PropertyChanged on the root before any of its properties is read; with a
                // null root this only unsubscribes the current root and leaves the child
                // subscriptions as they are.
                bindingsTracking.UpdateChildListeners_(obj);

                if (obj != null)
                {
                    // The gate admits a full update, a change notification or phase 0. Example:
                    // DATA_CHANGED is bit 30, so a refresh from PropertyChanged passes here, while
                    // a phase-1 mask of 2 does not.
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_CapturePage(obj.CapturePage, phase);
                    }
                    // DATA_CHANGED is left out of this gate and the tracker has no listener for
                    // this property, so the command is read only on a full update or phase 0; a
                    // later change of the command property does not reach the TextBlock.
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_OpenHdrHelpLinkCommand(obj.OpenHdrHelpLinkCommand, phase);
                    }
                }
            }
            /// <summary>
            /// Subscribes to the current CapturePage, replacing any previous subscription, and
            /// refreshes both leaves that hang off it if the page is not null; a null page leaves
            /// the controls at their last values.
            /// </summary>
            private void Update_CapturePage(global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_CapturePage(obj);

                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_CapturePage_AudioVideoController(obj.AudioVideoController, phase);
                        Update_CapturePage_IsHdrEnabled(obj.IsHdrEnabled, phase);
                    }
                }
            }
            /// <summary>
            /// Same pattern one level deeper: the controller is tracked first, then its
            /// IsModifyingSettingsAllowed flag is pushed.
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
            /// <summary>
            /// The DeviceSetting is reached through the weak reference and skipped if it has been
            /// collected or is not a DeviceSetting, so a dead container does not throw here.
            /// </summary>
            private void Update_CapturePage_AudioVideoController_IsModifyingSettingsAllowed(global::System.Boolean obj, int phase)
            {

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if ((obj46.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                    {
                        CommonDataTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled((obj46.Target as global::Obvoto.Studio.Ui.DeviceSetting), obj);
                    }
                }
            }
            /// <summary>
            /// Pushes IsHdrEnabled into the control's IsToggled; when the value changes, the
            /// callback registered by RegisterTwoWayListener_46 fires and writes it back to
            /// CapturePage.IsHdrEnabled.
            /// </summary>
            private void Update_CapturePage_IsHdrEnabled(global::System.Boolean obj, int phase)
            {

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if ((obj46.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                    {
                        CommonDataTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsToggled((obj46.Target as global::Obvoto.Studio.Ui.DeviceSetting), obj);
                    }
                }
            }
            /// <summary>
            /// Sets the attached link command on obj48 without a null check, so a null command is
            /// passed on to the setter as it is.
            /// </summary>
            private void Update_OpenHdrHelpLinkCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {

                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    CommonDataTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Resources_TextBlockExtensions_HtmlLinkCommand(obj48, obj, null);
                }
            }
            /// <summary>
            /// Writes the toggle back to the view model only after initialization and only when the
            /// root and its CapturePage exist; toggles raised before the first update are dropped.
            /// </summary>
            private void UpdateTwoWay_46_IsToggled()
            {
                if (initialized && dataRoot != null && dataRoot.CapturePage != null)
                {
                    dataRoot.CapturePage.IsHdrEnabled = (obj46.Target as global::Obvoto.Studio.Ui.DeviceSetting).IsToggled;
                }
            }
            /// <summary>
            /// CommonDataTemplates_obj46_BindingsTracking
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private class CommonDataTemplates_obj46_BindingsTracking
            {
                /// <summary>
                /// Held weakly because the view models reach this tracker through their event
                /// handlers; a strong reference here would keep the bindings object and its
                /// elements alive as long as those view models live.
                /// </summary>
                global::System.WeakReference<CommonDataTemplates_obj46_Bindings> weakRefToBindingObj; 
                // Cache child properties for easy removal when the associated property changes.
                private global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel cache_CapturePage = null;
                private global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel cache_CapturePage_AudioVideoController = null;

                public CommonDataTemplates_obj46_BindingsTracking(CommonDataTemplates_obj46_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CommonDataTemplates_obj46_Bindings>(obj);
                }

                /// <summary>
                /// Returns the bindings object, or null once it has been collected. On first
                /// detecting the collection it clears the weak reference and releases all
                /// listeners; that release calls back into this method, which now sees a null
                /// reference and returns null at once, so the recursion stops after one level.
                /// </summary>
                public CommonDataTemplates_obj46_Bindings TryGetBindingObject()
                {
                    CommonDataTemplates_obj46_Bindings bindingObject = null;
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
                /// Passing null to each node helper unsubscribes that node; the root step works
                /// through the bindings object, while the child steps use the tracker's own caches.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                    UpdateChildListeners_CapturePage(null);
                    UpdateChildListeners_CapturePage_AudioVideoController(null);
                }

                /// <summary>
                /// Handles changes on the root view model. A null or empty property name means all
                /// properties may have changed, so every tracked child is read again; otherwise
                /// only CapturePage triggers a refresh and any other name is ignored.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CommonDataTemplates_obj46_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        string propName = e.PropertyName;
                        var data = sender as global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingHdrSettingViewModel;

                        if (string.IsNullOrEmpty(propName))
                        {
                            if (data != null) { bindings.Update_CapturePage(data.CapturePage, DATA_CHANGED); }
                        }
                        else if (propName == "CapturePage")
                        {
                            if(data != null) { bindings.Update_CapturePage(data.CapturePage, DATA_CHANGED); }
                        }
                    }
                }

                /// <summary>
                /// Moves the root subscription: it unsubscribes whatever bindings.dataRoot holds,
                /// then stores the new root there and subscribes. Passing the same instance
                /// unsubscribes and resubscribes it, so the handler is not attached twice; passing
                /// null only unsubscribes.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingHdrSettingViewModel obj)
                {
                    CommonDataTemplates_obj46_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        if (bindings.dataRoot != null)
                        {
                            bindings.dataRoot.PropertyChanged -= PropertyChanged_;
                        }

                        if (obj != null)
                        {
                            // Writing the new root into bindings.dataRoot keeps SetDataRoot and
                            // the tracker agreeing on which object is subscribed, so the next swap
                            // unsubscribes the right one.
                            bindings.dataRoot = obj;
                            obj.PropertyChanged += PropertyChanged_;
                        }
                    }
                }
                /// <summary>
                /// Handles changes on CapturePage; an empty name refreshes both the controller
                /// branch and IsHdrEnabled, while a named change refreshes just its own branch.
                /// </summary>
                public void PropertyChanged_CapturePage(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CommonDataTemplates_obj46_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        string propName = e.PropertyName;
                        var data = sender as global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel;

                        if (string.IsNullOrEmpty(propName))
                        {
                            if (data != null) { bindings.Update_CapturePage_AudioVideoController(data.AudioVideoController, DATA_CHANGED); }
                            if (data != null) { bindings.Update_CapturePage_IsHdrEnabled(data.IsHdrEnabled, DATA_CHANGED); }
                        }
                        else if (propName == "AudioVideoController")
                        {
                            if(data != null) { bindings.Update_CapturePage_AudioVideoController(data.AudioVideoController, DATA_CHANGED); }
                        }
                        else if (propName == "IsHdrEnabled")
                        {
                            if(data != null) { bindings.Update_CapturePage_IsHdrEnabled(data.IsHdrEnabled, DATA_CHANGED); }
                        }
                    }
                }
                /// <summary>
                /// Compares against the cached page, so a repeated update with the same instance
                /// neither adds a second handler nor drops the existing one. Example: with page A
                /// cached and page B passed, A is unsubscribed and B is cached and subscribed; with
                /// null passed, A is unsubscribed and the cache is cleared.
                /// </summary>
                public void UpdateChildListeners_CapturePage(global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel obj)
                {
                    if(obj != cache_CapturePage)
                    {
                        if (cache_CapturePage != null)
                        {
                            cache_CapturePage.PropertyChanged -= PropertyChanged_CapturePage;
                            // The cache is cleared before the new value is checked, so a null
                            // argument leaves no stale instance that a later swap would
                            // unsubscribe a second time.
                            cache_CapturePage = null;
                        }
                        if (obj != null)
                        {
                            cache_CapturePage = obj;
                            obj.PropertyChanged += PropertyChanged_CapturePage;
                        }
                    }
                }
                /// <summary>
                /// Only IsModifyingSettingsAllowed is followed on the controller; an empty property
                /// name refreshes it as well.
                /// </summary>
                public void PropertyChanged_CapturePage_AudioVideoController(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CommonDataTemplates_obj46_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        string propName = e.PropertyName;
                        var data = sender as global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel;

                        if (string.IsNullOrEmpty(propName))
                        {
                            if (data != null) { bindings.Update_CapturePage_AudioVideoController_IsModifyingSettingsAllowed(data.IsModifyingSettingsAllowed, DATA_CHANGED); }
                        }
                        else if (propName == "IsModifyingSettingsAllowed")
                        {
                            if(data != null) { bindings.Update_CapturePage_AudioVideoController_IsModifyingSettingsAllowed(data.IsModifyingSettingsAllowed, DATA_CHANGED); }
                        }
                    }
                }
                /// <summary>
                /// Same cache-and-swap rule as for CapturePage, applied to the controller instance.
                /// </summary>
                public void UpdateChildListeners_CapturePage_AudioVideoController(global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel obj)
                {
                    if(obj != cache_CapturePage_AudioVideoController)
                    {
                        if (cache_CapturePage_AudioVideoController != null)
                        {
                            cache_CapturePage_AudioVideoController.PropertyChanged -= PropertyChanged_CapturePage_AudioVideoController;
                            cache_CapturePage_AudioVideoController = null;
                        }
                        if (obj != null)
                        {
                            cache_CapturePage_AudioVideoController = obj;
                            obj.PropertyChanged += PropertyChanged_CapturePage_AudioVideoController;
                        }
                    }
                }

                /// <summary>
                /// Registers a dependency-property callback for IsToggled on the DeviceSetting. The
                /// lambda reaches the bindings only through the weak reference, so once the
                /// bindings are collected the callback does nothing.
                /// </summary>
                public void RegisterTwoWayListener_46(global::Obvoto.Studio.Ui.DeviceSetting sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Obvoto.Studio.Ui.DeviceSetting.IsToggledProperty, (sender, prop) =>
                    {
                        CommonDataTemplates_obj46_Bindings bindings = TryGetBindingObject();
                        if(bindings != null)
                        {
                            bindings.UpdateTwoWay_46_IsToggled();
                        }
                    });
                }
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
        partial class CommonDataTemplates_obj50_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICommonDataTemplates_Bindings
        {
            /// <summary>
            /// Root view model; set by SetDataRoot and overwritten again by the tracker when it
            /// subscribes to a new root.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingMaxFramerateSettingViewModel dataRoot;
            /// <summary>
            /// True after a full update or a phase-0 pass; it gates the write-back of the combo box
            /// selection.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// Bit 31, matched by every gate; marks a full update.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            /// <summary>
            /// Bit 30, passed by the tracker when a property change refreshes one branch.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);
            /// <summary>
            /// Ensures DataContextChanged is detached only on the first phase-0 pass.
            /// </summary>
            private bool removedDataContextHandler = false;

            // Fields for each control that has matching x:Name or x:Bind x:Phase assignments.
            private global::System.WeakReference obj50;
            /// <summary>
            /// Unlike the DeviceSetting, which is held only through the weak reference in obj50,
            /// the combo box and the text block are held strongly for the life of this object.
            /// </summary>
            private global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx obj51;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj53;
            /// <summary>
            /// Owns every view-model subscription and refers back to this object only weakly.
            /// </summary>
            private CommonDataTemplates_obj50_BindingsTracking bindingsTracking;

            public CommonDataTemplates_obj50_Bindings()
            {
                // The tracker is created up front so that Connect can register the two-way
                // listener as soon as the combo box arrives.
                bindingsTracking = new CommonDataTemplates_obj50_BindingsTracking(this);
            }

            /// <summary>
            /// Connect
            /// </summary>
            public void Connect(int connectionId, global::System.Object target)
            {
                // Each id names one element; 52 is accepted without storing anything, and an
                // unknown id falls through unchanged.
                switch(connectionId)
                {
                case 50:
                    // The DeviceSetting is kept behind a WeakReference, so every later use
                    // re-reads Target and checks it for null.
                    obj50 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target));
                    break;
                case 51:
                    obj51 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx>(target);
                    // The two-way listener is registered as soon as the combo box is connected,
                    // before any data root has been set.
                    bindingsTracking.RegisterTwoWayListener_51(obj51);
                    break;
                case 52:
                    break;
                case 53:
                    obj53 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                }
            }
            /// <summary>
            /// GetBindingConnector(int connectionId, object target)
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, global::System.Object target)
            {
                // No element in this template hosts its own binding connector, so null is returned
                // for every id.
                return null;
            }

            /// <summary>
            /// Used while the template is not driven by a list: a non-null DataContext becomes the
            /// root and triggers a full update, and a null one changes nothing on screen.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }

            /// <summary>
            /// Process Bindings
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
            /// Mirrors the HDR template: phase 0 sets the root, detaches DataContextChanged once
            /// and marks the bindings initialized; every phase then updates with mask 1 &lt;&lt;
            /// phase, of which only phase 0 matches the gates below.
            /// </summary>
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if (phase == 0)
                {
                    nextPhase = -1;

                    this.SetDataRoot(item);

                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        // Unregister this instance's DataContextChanged Event.
                        // This allows the instance to get garbage collected if needed.
                        // The ContentTemplate holds the dataTemplateComponent instance alive through this event,
                        // and the instance has references to x:Name elements, causing native code retention.
                        var ctrl = obj50.Target as global::Microsoft.UI.Xaml.Controls.UserControl;
                        if (ctrl != null)
                        {
                            ctrl.DataContextChanged -= this.DataContextChangedHandler;
                        }
                    }
                    initialized = true;
                }
                Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingMaxFramerateSettingViewModel>(item), 1 << phase);
            }

            /// <summary>
            /// Recycle - Implement IDataTemplateComponent.Recycle
            /// </summary>
            public void Recycle()
            {
                // Discard bindings caches and unregister event handlers.
                bindingsTracking.ReleaseAllListeners();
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
            /// As in the HDR bindings, listeners are released before the new root is stored, and
            /// the root is subscribed again only when Update_ runs.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingMaxFramerateSettingViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }

            // Update methods for each path node used in binding steps.
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingMaxFramerateSettingViewModel obj, int phase)
            {
                // Re-points the root subscription before any of the root's properties is read.
                bindingsTracking.UpdateChildListeners_(obj);

                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_CapturePage(obj.CapturePage, phase);
                        // ItemsSource is assigned before SelectedItem, so the selection is pushed
                        // after the combo box already holds the current list.
                        Update_MaxFramerates(obj.MaxFramerates, phase);
                        Update_SelectedMaxFramerate(obj.SelectedMaxFramerate, phase);
                    }
                    // As in the HDR template, the help-link command is read only on a full update
                    // or phase 0.
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_OpenHelpLinkCommand(obj.OpenHelpLinkCommand, phase);
                    }
                }
            }
            /// <summary>
            /// Only the controller branch is followed from CapturePage here; this template does not
            /// bind IsHdrEnabled.
            /// </summary>
            private void Update_CapturePage(global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_CapturePage(obj);

                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_CapturePage_AudioVideoController(obj.AudioVideoController, phase);
                    }
                }
            }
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
            /// <summary>
            /// Enables or disables the DeviceSetting from IsModifyingSettingsAllowed, and is
            /// skipped if the weakly held element is gone.
            /// </summary>
            private void Update_CapturePage_AudioVideoController_IsModifyingSettingsAllowed(global::System.Boolean obj, int phase)
            {

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if ((obj50.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                    {
                        CommonDataTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled((obj50.Target as global::Obvoto.Studio.Ui.DeviceSetting), obj);
                    }
                }
            }
            /// <summary>
            /// Unlike the path objects above, the collection is tracked and pushed even when it is
            /// null; no null check runs before the setter.
            /// </summary>
            private void Update_MaxFramerates(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.RecordingMaxFramerate>> obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_MaxFramerates(obj);

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(obj51, obj, null);
                }
            }
            /// <summary>
            /// Tracks the selected entry and pushes it to SelectedItem; a null entry is passed on
            /// as well.
            /// </summary>
            private void Update_SelectedMaxFramerate(global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.RecordingMaxFramerate> obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_SelectedMaxFramerate(obj);

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedItem(obj51, obj, null);
                }
            }
            /// <summary>
            /// Sets the link command on the TextBlock stored from connection id 53.
            /// </summary>
            private void Update_OpenHelpLinkCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {

                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    CommonDataTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Resources_TextBlockExtensions_HtmlLinkCommand(obj53, obj, null);
                }
            }
            /// <summary>
            /// Writes the combo box selection back to SelectedMaxFramerate once initialized and
            /// only when a root exists. The double cast through object converts straight to the
            /// EnumViewModel type: a null selection is written as null, and a selection of any
            /// other type throws InvalidCastException.
            /// </summary>
            private void UpdateTwoWay_51_SelectedItem()
            {
                    if (initialized && dataRoot != null)
                    {
                        dataRoot.SelectedMaxFramerate = (global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.RecordingMaxFramerate>)(global::System.Object)(obj51.SelectedItem);
                    }
            }
            /// <summary>
            /// CommonDataTemplates_obj50_BindingsTracking
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private partial class CommonDataTemplates_obj50_BindingsTracking
            {
                /// <summary>
                /// Weak for the same reason as in the HDR tracker: the view models reach this
                /// tracker through their handlers and must not keep the bindings alive.
                /// </summary>
                global::System.WeakReference<CommonDataTemplates_obj50_Bindings> weakRefToBindingObj; 
                // Cache child properties for easy removal when the associated property changes.
                private global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel cache_CapturePage = null;
                private global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel cache_CapturePage_AudioVideoController = null;
                /// <summary>
                /// The collection and the selected entry are cached like the path objects, so
                /// ReleaseAllListeners can drop whatever was subscribed for them.
                /// </summary>
                private global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.RecordingMaxFramerate>> cache_MaxFramerates = null;
                private global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.RecordingMaxFramerate> cache_SelectedMaxFramerate = null;

                public CommonDataTemplates_obj50_BindingsTracking(CommonDataTemplates_obj50_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CommonDataTemplates_obj50_Bindings>(obj);
                }

                /// <summary>
                /// Same collection check as the HDR tracker: a collected target clears the
                /// reference, releases the listeners once and yields null from then on.
                /// </summary>
                public CommonDataTemplates_obj50_Bindings TryGetBindingObject()
                {
                    CommonDataTemplates_obj50_Bindings bindingObject = null;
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
                /// Releases all five tracked nodes: root, page, controller, collection and selected
                /// entry.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                    UpdateChildListeners_CapturePage(null);
                    UpdateChildListeners_CapturePage_AudioVideoController(null);
                    UpdateChildListeners_MaxFramerates(null);
                    UpdateChildListeners_SelectedMaxFramerate(null);
                }

                /// <summary>
                /// Root changes: an empty name re-reads all three tracked children; CapturePage,
                /// MaxFramerates and SelectedMaxFramerate each refresh only their own branch, and
                /// any other name is ignored.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CommonDataTemplates_obj50_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        string propName = e.PropertyName;
                        var data = sender as global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingMaxFramerateSettingViewModel;

                        if (string.IsNullOrEmpty(propName))
                        {
                            if (data != null) { bindings.Update_CapturePage(data.CapturePage, DATA_CHANGED); }
                            if (data != null) { bindings.Update_MaxFramerates(data.MaxFramerates, DATA_CHANGED); }
                            if (data != null) { bindings.Update_SelectedMaxFramerate(data.SelectedMaxFramerate, DATA_CHANGED); }
                        }
                        else if (propName == "CapturePage")
                        {
                            if(data != null) { bindings.Update_CapturePage(data.CapturePage, DATA_CHANGED); }
                        }
                        else if (propName == "MaxFramerates")
                        {
                            if(data != null) { bindings.Update_MaxFramerates(data.MaxFramerates, DATA_CHANGED); }
                        }
                        else if (propName == "SelectedMaxFramerate")
                        {
                            if(data != null) { bindings.Update_SelectedMaxFramerate(data.SelectedMaxFramerate, DATA_CHANGED); }
                        }
                    }
                }

                /// <summary>
                /// Same swap rule as the HDR tracker: the previous root is unsubscribed through
                /// bindings.dataRoot, and the new one is stored and subscribed; null only
                /// unsubscribes.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingMaxFramerateSettingViewModel obj)
                {
                    CommonDataTemplates_obj50_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        if (bindings.dataRoot != null)
                        {
                            bindings.dataRoot.PropertyChanged -= PropertyChanged_;
                        }

                        if (obj != null)
                        {
                            bindings.dataRoot = obj;
                            obj.PropertyChanged += PropertyChanged_;
                        }
                    }
                }
                /// <summary>
                /// Only AudioVideoController is followed on the page; an empty property name
                /// refreshes it too.
                /// </summary>
                public void PropertyChanged_CapturePage(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CommonDataTemplates_obj50_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        string propName = e.PropertyName;
                        var data = sender as global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel;

                        if (string.IsNullOrEmpty(propName))
                        {
                            if (data != null) { bindings.Update_CapturePage_AudioVideoController(data.AudioVideoController, DATA_CHANGED); }
                        }
                        else if (propName == "AudioVideoController")
                        {
                            if(data != null) { bindings.Update_CapturePage_AudioVideoController(data.AudioVideoController, DATA_CHANGED); }
                        }
                    }
                }
                /// <summary>
                /// Cache-and-swap for the page: the same instance is left alone, a different one
                /// replaces the old subscription, and null just drops it.
                /// </summary>
                public void UpdateChildListeners_CapturePage(global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel obj)
                {
                    if(obj != cache_CapturePage)
                    {
                        if (cache_CapturePage != null)
                        {
                            cache_CapturePage.PropertyChanged -= PropertyChanged_CapturePage;
                            cache_CapturePage = null;
                        }
                        if (obj != null)
                        {
                            cache_CapturePage = obj;
                            obj.PropertyChanged += PropertyChanged_CapturePage;
                        }
                    }
                }
                /// <summary>
                /// Refreshes the enabled state when IsModifyingSettingsAllowed changes or when all
                /// properties are reported as changed.
                /// </summary>
                public void PropertyChanged_CapturePage_AudioVideoController(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CommonDataTemplates_obj50_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        string propName = e.PropertyName;
                        var data = sender as global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel;

                        if (string.IsNullOrEmpty(propName))
                        {
                            if (data != null) { bindings.Update_CapturePage_AudioVideoController_IsModifyingSettingsAllowed(data.IsModifyingSettingsAllowed, DATA_CHANGED); }
                        }
                        else if (propName == "IsModifyingSettingsAllowed")
                        {
                            if(data != null) { bindings.Update_CapturePage_AudioVideoController_IsModifyingSettingsAllowed(data.IsModifyingSettingsAllowed, DATA_CHANGED); }
                        }
                    }
                }
                /// <summary>
                /// Cache-and-swap rule for the controller instance.
                /// </summary>
                public void UpdateChildListeners_CapturePage_AudioVideoController(global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel obj)
                {
                    if(obj != cache_CapturePage_AudioVideoController)
                    {
                        if (cache_CapturePage_AudioVideoController != null)
                        {
                            cache_CapturePage_AudioVideoController.PropertyChanged -= PropertyChanged_CapturePage_AudioVideoController;
                            cache_CapturePage_AudioVideoController = null;
                        }
                        if (obj != null)
                        {
                            cache_CapturePage_AudioVideoController = obj;
                            obj.PropertyChanged += PropertyChanged_CapturePage_AudioVideoController;
                        }
                    }
                }
                /// <summary>
                /// Resolves the bindings object, which also releases the listeners if it has been
                /// collected; no property of the collection itself feeds a control here.
                /// </summary>
                public void PropertyChanged_MaxFramerates(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CommonDataTemplates_obj50_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        string propName = e.PropertyName;

                    }
                }
                /// <summary>
                /// Item-level changes need no push from here, because the ObservableCollection set
                /// as ItemsSource raises CollectionChanged to the combo box directly.
                /// </summary>
                public void CollectionChanged_MaxFramerates(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    CommonDataTemplates_obj50_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                    }
                }

            }
        }
    }
}
