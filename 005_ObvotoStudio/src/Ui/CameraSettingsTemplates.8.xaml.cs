/*
 * Binds camera-setting view models to elements inside the templates of this resource dictionary.
 * Each nested bindings class holds one view model as its data root and pushes that model's
 * properties onto connected elements through the XamlBindingSetters helpers. Connect stores the
 * elements by connection id. Then either ProcessBindings (during container content changes) or
 * DataContextChangedHandler replaces the root through SetDataRoot and pushes values through
 * Update_. A phase bit mask decides which properties are written on each pass. A tracking class
 * keeps a weak link back to its bindings object and subscribes to the root's PropertyChanged, and
 * two-way callbacks copy element changes back into the root once the bindings are initialized.
 */
#pragma warning disable 1591

namespace Obvoto.Studio.Ui
{
    /// <summary>
    /// CameraSettingsTemplates.
    /// </summary>
    public sealed partial class CameraSettingsTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class CameraSettingsTemplates_obj92_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// Marks an update that comes from a PropertyChanged notification. It is bit 30, so it
            /// cannot collide with NOT_PHASED (bit 31) or with the low bits built as 1 &lt;&lt;
            /// phase.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);
            /// <summary>
            /// Adapter for item-container recycling. It unpacks the event args into the general
            /// overload and returns that overload's nextPhase, which is always -1, so no later
            /// phase is requested.
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }
            /// <summary>
            /// Resetting only drops the PropertyChanged subscription. The dataRoot field keeps its
            /// last value until the next SetDataRoot with a non-null item replaces it.
            /// </summary>
            public void ResetTemplate()
            {
                Recycle();
            }
            /// <summary>
            /// Only phase 0 rebinds the data root and sets initialized. Every phase then calls
            /// Update_ with 1 &lt;&lt; phase, so phase 0 gives mask 1 and pushes the values. A
            /// phase of 1 gives mask 2, which matches none of the masks tested in Update_, so
            /// nothing is written.
            /// </summary>
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if (phase == 0)
                {
                    nextPhase = -1;
                    SetDataRoot(item);
                    // The element's DataContextChanged handler is unhooked once, on the first
                    // phase-0 call, so that later data-context changes on a recycled container do
                    // not rebind over the item supplied here. The flag keeps later phase-0 calls
                    // from unhooking it again.
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        var element47 = obj92.Target as global::Obvoto.Studio.Ui.DeviceSetting;
                        if (element47 != null)
                        {
                            element47.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    // Setting this lets the two-way callbacks write element changes back into
                    // dataRoot, and it makes a later Initialize call skip its Update.
                    initialized = true;
                }
                // The item is cast again instead of reading dataRoot. For a null item SetDataRoot
                // leaves the old root in place, but Update_ then receives null, which only drops
                // listeners and pushes nothing.
                Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.AutoWhiteBalanceSettingViewModel>(item), 1 << (int)phase);
            }
            /// <summary>
            /// Only detaches listeners. The initialized flag and the element references stay as
            /// they are.
            /// </summary>
            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }
            /// <summary>
            /// Runs a full Update only if neither Update nor a phase-0 ProcessBindings has already
            /// run.
            /// </summary>
            public void Initialize()
            {
                if (!initialized)
                {
                    Update();
                }
            }
            /// <summary>
            /// NOT_PHASED (bit 31) passes every mask in Update_, so all bound properties are
            /// pushed, including those limited to the initial pass.
            /// </summary>
            public void Update()
            {
                Update_(dataRoot, NOT_PHASED);
                initialized = true;
            }
            /// <summary>
            /// Clearing initialized blocks the two-way write-backs until Update or a phase-0
            /// ProcessBindings sets it again.
            /// </summary>
            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }
            /// <summary>
            /// No connection id in this template is registered as unloadable, so every call throws.
            /// </summary>
            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }
            /// <summary>
            /// Listeners are released before the field is replaced, so the old root's
            /// PropertyChanged is detached while dataRoot still points at it. A null value keeps
            /// the previous root and returns false, which tells DataContextChangedHandler to skip
            /// Update. The new root is subscribed later, in Update_.
            /// </summary>
            public bool SetDataRoot(global::System.Object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.AutoWhiteBalanceSettingViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }
            /// <summary>
            /// Subscribes to obj before pushing values, so a change raised during the push is still
            /// observed. With obj null, the call only unsubscribes from the current root.
            /// </summary>
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.AutoWhiteBalanceSettingViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    // The mask accepts a full update (bit 31), a change notification (bit 30) or
                    // phase 0 (bit 0). For example, DATA_CHANGED & mask is nonzero, so a change
                    // notification passes this test.
                    if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                    {
                        this.Update_IsEnabled(obj.IsEnabled, phase);
                        this.Update_IsOn(obj.IsOn, phase);
                    }
                }
            }
            /// <summary>
            /// The element is held by a weak reference, so each push re-reads Target and skips the
            /// write if the element has been collected.
            /// </summary>
            private void Update_IsEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Ui.DeviceSetting element48 = obj92.Target as global::Obvoto.Studio.Ui.DeviceSetting;
                    if (element48 != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(element48, obj);
                    }
                }
            }
            /// <summary>
            /// Same pattern as Update_IsEnabled, pushing the view model's IsOn value into the
            /// element's IsToggled property.
            /// </summary>
            private void Update_IsOn(bool obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Ui.DeviceSetting element49 = obj92.Target as global::Obvoto.Studio.Ui.DeviceSetting;
                    if (element49 != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsToggled(element49, obj);
                    }
                }
            }
            /// <summary>
            /// Runs from the IsToggled property-changed callback. The initialized check keeps
            /// values the element sets during template setup from overwriting the view model before
            /// the first push.
            /// </summary>
            private void UpdateTwoWay_92_IsToggled()
            {
                if (initialized && dataRoot != null)
                {
                    dataRoot.IsOn = (obj92.Target as global::Obvoto.Studio.Ui.DeviceSetting).IsToggled;
                }
            }
            /// <summary>
            /// Keeps only a weak reference to its bindings object. The view model's PropertyChanged
            /// subscription then holds this tracker but not the bindings, so the template can be
            /// collected while the view model lives on.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private class CameraSettingsTemplates_obj92_BindingsTracking
            {
                /// <summary>
                /// Set to null once the target has been collected, which also stops any later
                /// lookup from trying the reference again.
                /// </summary>
                private global::System.WeakReference<CameraSettingsTemplates.CameraSettingsTemplates_obj92_Bindings> weakRefToBindingObj;
                public CameraSettingsTemplates_obj92_BindingsTracking(CameraSettingsTemplates.CameraSettingsTemplates_obj92_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates.CameraSettingsTemplates_obj92_Bindings>(obj);
                }
                /// <summary>
                /// The field is nulled before ReleaseAllListeners runs. The release calls back into
                /// this method, finds the reference null and returns null at once, so it cannot
                /// recurse.
                /// </summary>
                public CameraSettingsTemplates.CameraSettingsTemplates_obj92_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj92_Bindings bindingObject = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            this.weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }
                public void ReleaseAllListeners()
                {
                    this.UpdateChildListeners_(null);
                }
                /// <summary>
                /// A null or empty property name means every property may have changed, so all
                /// bound values are refreshed. Other names refresh only the matching property, and
                /// unknown names or a sender of another type are ignored. All writes use
                /// DATA_CHANGED.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj92_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.Settings.Camera.AutoWhiteBalanceSettingViewModel case_1 = sender as global::Obvoto.Studio.ViewModels.Settings.Camera.AutoWhiteBalanceSettingViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (case_1 != null)
                            {
                                bindings.Update_IsEnabled(case_1.IsEnabled, DATA_CHANGED);
                                bindings.Update_IsOn(case_1.IsOn, DATA_CHANGED);
                                return;
                            }
                        }
                        else if (propName == "IsEnabled")
                        {
                            if (case_1 != null)
                            {
                                bindings.Update_IsEnabled(case_1.IsEnabled, DATA_CHANGED);
                            }
                        }
                        else if (propName == "IsOn")
                        {
                            if (case_1 != null)
                            {
                                bindings.Update_IsOn(case_1.IsOn, DATA_CHANGED);
                            }
                        }
                    }
                }
                /// <summary>
                /// Detaches from the current root before attaching to obj. Calling it twice with
                /// the same root therefore leaves one subscription, not two. A null obj only
                /// detaches and keeps bindings.dataRoot unchanged.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Camera.AutoWhiteBalanceSettingViewModel obj)
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj92_Bindings bindings = TryGetBindingObject();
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
                /// The callback captures this tracker rather than the bindings object, so the weak
                /// link is kept. Each IsToggled change then resolves the bindings and copies the
                /// value back.
                /// </summary>
                public void RegisterTwoWayListener_92(global::Obvoto.Studio.Ui.DeviceSetting sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Obvoto.Studio.Ui.DeviceSetting.IsToggledProperty, (sender, prop) => 
                    {
                        CameraSettingsTemplates.CameraSettingsTemplates_obj92_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_92_IsToggled();
                        }
                    })
                    ;
                }
            }
        }

        /// <summary>
        /// Binds a FocusSettingGroupViewModel to a DeviceSettingsGroup element (id 94) and to the
        /// ItemsControl (id 95) that lists the group's settings. Some values are pushed on every
        /// change, and others only on the initial or full pass.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        private class CameraSettingsTemplates_obj94_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// Current view model. It is replaced by SetDataRoot or by UpdateChildListeners_ on the
            /// tracker, and it is read by the two-way write-backs.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Camera.FocusSettingGroupViewModel dataRoot;
            /// <summary>
            /// False until the first Update or phase-0 ProcessBindings. While it is false, the
            /// element-to-view-model write-backs are ignored.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// Bit 31 is the sign bit of an int, so this equals int.MinValue. Bitwise tests against
            /// it still work as flags.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);
            /// <summary>
            /// Ensures the group's DataContextChanged handler is removed at most once.
            /// </summary>
            private bool removedDataContextHandler = false;
            /// <summary>
            /// Weak reference to the group element. Every use reads Target and tolerates a
            /// collected element.
            /// </summary>
            private global::System.WeakReference obj94;
            /// <summary>
            /// Strong reference to the ItemsControl that receives the Settings collection as
            /// ItemsSource.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.ItemsControl obj95;
            private CameraSettingsTemplates.CameraSettingsTemplates_obj94_Bindings.CameraSettingsTemplates_obj94_BindingsTracking bindingsTracking;
            /// <summary>
            /// The tracker is built here so that it can keep a weak reference back to this instance
            /// from the start.
            /// </summary>
            public CameraSettingsTemplates_obj94_Bindings()
            {
                bindingsTracking = new CameraSettingsTemplates.CameraSettingsTemplates_obj94_Bindings.CameraSettingsTemplates_obj94_BindingsTracking(this);
            }
            /// <summary>
            /// Id 94 stores the group and registers its two-way callbacks at once, so IsExpanded
            /// and IsLocked edits can flow back. Id 95 stores the ItemsControl, and any other id is
            /// ignored.
            /// </summary>
            public void Connect(int connectionId, global::System.Object target)
            {
                switch(connectionId)
                {
                    case 94:
                    {
                        obj94 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup>(target));
                        bindingsTracking.RegisterTwoWayListener_94(obj94.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup);
                    }
                    break;
                    case 95:
                    {
                        this.obj95 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsControl>(target);
                    }
                    break;
                    default:
                        break;
                }
            }
            /// <summary>
            /// This template has no nested connectors, so every id yields null.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, global::System.Object target)
            {
                return null;
            }
            /// <summary>
            /// Rebinds only when the new data context is non-null. A null context keeps the
            /// previous root, whose listener SetDataRoot has already released.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }
            /// <summary>
            /// Always reports false. Phased work goes through ProcessBindings instead.
            /// </summary>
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
            /// Same phase handling as the other bindings classes: phase 0 sets the root, unhooks
            /// DataContextChanged once and marks the bindings initialized, then every phase calls
            /// Update_ with 1 &lt;&lt; phase.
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
                        var element50 = obj94.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup;
                        if (element50 != null)
                        {
                            element50.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    initialized = true;
                }
                // A phase above 0 yields a mask such as 2 or 4, so none of the property groups in
                // Update_ is pushed.
                Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.FocusSettingGroupViewModel>(item), 1 << (int)phase);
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
            public bool SetDataRoot(global::System.Object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.FocusSettingGroupViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }
            /// <summary>
            /// Properties are pushed in groups with different masks. Example: for a DATA_CHANGED
            /// pass (bit 30), the first and third groups fail and only ShowDivider through IsLocked
            /// and Settings are written. For NOT_PHASED or phase 0, all nine properties are
            /// written.
            /// </summary>
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.FocusSettingGroupViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    // HasLock and HasRefocus have no change bit, so they are set only on a full
                    // update or phase 0, and PropertyChanged_ does not refresh them.
                    if ((phase & ((1 << 31) | (1 << 0))) != 0)
                    {
                        this.Update_HasLock(obj.HasLock, phase);
                        this.Update_HasRefocus(obj.HasRefocus, phase);
                    }
                    if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                    {
                        this.Update_ShowDivider(obj.ShowDivider, phase);
                        this.Update_IsExpanded(obj.IsExpanded, phase);
                        this.Update_IsInteractive(obj.IsInteractive, phase);
                        this.Update_IsLockEnabled(obj.IsLockEnabled, phase);
                        this.Update_IsLocked(obj.IsLocked, phase);
                    }
                    // Both commands are also set only on a full update or phase 0. Replacing a
                    // command object on the view model later does not reach the element until the
                    // next full Update.
                    if ((phase & ((1 << 31) | (1 << 0))) != 0)
                    {
                        this.Update_RefocusCommand(obj.RefocusCommand, phase);
                        this.Update_RestoreDefaultsCommand(obj.RestoreDefaultsCommand, phase);
                    }
                    // Settings accepts change notifications, so a newly assigned collection is
                    // re-attached and shown.
                    if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                    {
                        this.Update_Settings(obj.Settings, phase);
                    }
                }
            }
            /// <summary>
            /// Writes the group's HasLock flag only when the phase mask includes bit 31 or bit 0.
            /// </summary>
            private void Update_HasLock(bool obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup element51 = obj94.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup;
                    if (element51 != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_HasLock(element51, obj);
                    }
                }
            }
            private void Update_HasRefocus(bool obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup element52 = obj94.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup;
                    if (element52 != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_HasRefocus(element52, obj);
                    }
                }
            }
            private void Update_ShowDivider(bool obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup element53 = obj94.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup;
                    if (element53 != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_IsDividerVisible(element53, obj);
                    }
                }
            }
            private void Update_IsExpanded(bool obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup element54 = obj94.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup;
                    if (element54 != null)
                    {
                        // The Expander IsExpanded setter is applied to the group element, the same
                        // property the two-way callback watches.
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Expander_IsExpanded(element54, obj);
                    }
                }
            }
            private void Update_IsInteractive(bool obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup element55 = obj94.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup;
                    if (element55 != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_IsInteractive(element55, obj);
                    }
                }
            }
            private void Update_IsLockEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup element56 = obj94.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup;
                    if (element56 != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_IsLockEnabled(element56, obj);
                    }
                }
            }
            private void Update_IsLocked(bool obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup element57 = obj94.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup;
                    if (element57 != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_IsLocked(element57, obj);
                    }
                }
            }
            /// <summary>
            /// The command is passed with a null third argument to the setter helper.
            /// </summary>
            private void Update_RefocusCommand(global::System.Windows.Input.ICommand obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup element58 = obj94.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup;
                    if (element58 != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_RefocusCommand(element58, obj, null);
                    }
                }
            }
            /// <summary>
            /// The async relay command is passed to the group the same way as RefocusCommand, again
            /// only on an initial or full pass.
            /// </summary>
            private void Update_RestoreDefaultsCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup element59 = obj94.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup;
                    if (element59 != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_RestoreDefaultsCommand(element59, obj, null);
                    }
                }
            }
            /// <summary>
            /// The collection's listeners are swapped before ItemsSource is set, and that swap
            /// happens regardless of the mask. ItemsSource itself is written only for bits 31, 30
            /// or 0.
            /// </summary>
            private void Update_Settings(global::Obvoto.BaseClasses.Core.Collections.FilteredObservableCollection<global::Obvoto.Studio.ViewModels.Settings.SettingItemViewModel> obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_Settings(obj);
                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(this.obj95, obj, null);
                }
            }
            /// <summary>
            /// Reads IsExpanded through an Expander cast of the group element. It writes back only
            /// after initialization and while a root exists.
            /// </summary>
            private void UpdateTwoWay_94_IsExpanded()
            {
                if (initialized && dataRoot != null)
                {
                    dataRoot.IsExpanded = ((global::Microsoft.UI.Xaml.Controls.Expander)obj94.Target).IsExpanded;
                }
            }
            /// <summary>
            /// Copies the group's IsLocked into the view model under the same initialized and
            /// non-null guard.
            /// </summary>
            private void UpdateTwoWay_94_IsLocked()
            {
                if (initialized && dataRoot != null)
                {
                    dataRoot.IsLocked = (obj94.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup).IsLocked;
                }
            }
            /// <summary>
            /// Tracks two subscriptions, the root view model's PropertyChanged and the Settings
            /// collection's property and collection events. It reaches the bindings only through a
            /// weak reference.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private class CameraSettingsTemplates_obj94_BindingsTracking
            {
                private global::System.WeakReference<CameraSettingsTemplates.CameraSettingsTemplates_obj94_Bindings> weakRefToBindingObj;
                /// <summary>
                /// The Settings collection currently subscribed. It is compared by reference to
                /// avoid repeated subscribe and unsubscribe calls.
                /// </summary>
                private global::Obvoto.BaseClasses.Core.Collections.FilteredObservableCollection<global::Obvoto.Studio.ViewModels.Settings.SettingItemViewModel> cache_Settings;
                public CameraSettingsTemplates_obj94_BindingsTracking(CameraSettingsTemplates.CameraSettingsTemplates_obj94_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates.CameraSettingsTemplates_obj94_Bindings>(obj);
                }
                public CameraSettingsTemplates.CameraSettingsTemplates_obj94_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj94_Bindings bindingObject = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            this.weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }
                /// <summary>
                /// Drops both the root and the collection subscriptions, so the tracker no longer
                /// hears from either.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    this.UpdateChildListeners_(null);
                    this.UpdateChildListeners_Settings(null);
                }
                /// <summary>
                /// An empty name refreshes the six change-aware properties but not HasLock,
                /// HasRefocus or the commands, which are tied to the initial pass. Named changes
                /// refresh only their own property, and unrecognized names are ignored.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj94_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.Settings.Camera.FocusSettingGroupViewModel case_2 = sender as global::Obvoto.Studio.ViewModels.Settings.Camera.FocusSettingGroupViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (case_2 != null)
                            {
                                bindings.Update_ShowDivider(case_2.ShowDivider, DATA_CHANGED);
                                bindings.Update_IsExpanded(case_2.IsExpanded, DATA_CHANGED);
                                bindings.Update_IsInteractive(case_2.IsInteractive, DATA_CHANGED);
                                bindings.Update_IsLockEnabled(case_2.IsLockEnabled, DATA_CHANGED);
                                bindings.Update_IsLocked(case_2.IsLocked, DATA_CHANGED);
                                bindings.Update_Settings(case_2.Settings, DATA_CHANGED);
                                return;
                            }
                        }
                        else if (propName == "ShowDivider")
                        {
                            if (case_2 != null)
                            {
                                bindings.Update_ShowDivider(case_2.ShowDivider, DATA_CHANGED);
                            }
                        }
                        else if (propName == "IsExpanded")
                        {
                            if (case_2 != null)
                            {
                                bindings.Update_IsExpanded(case_2.IsExpanded, DATA_CHANGED);
                            }
                        }
                        else if (propName == "IsInteractive")
                        {
                            if (case_2 != null)
                            {
                                bindings.Update_IsInteractive(case_2.IsInteractive, DATA_CHANGED);
                            }
                        }
                        else if (propName == "IsLockEnabled")
                        {
                            if (case_2 != null)
                            {
                                bindings.Update_IsLockEnabled(case_2.IsLockEnabled, DATA_CHANGED);
                            }
                        }
                        else if (propName == "IsLocked")
                        {
                            if (case_2 != null)
                            {
                                bindings.Update_IsLocked(case_2.IsLocked, DATA_CHANGED);
                            }
                        }
                        else if (propName == "Settings")
                        {
                            if (case_2 != null)
                            {
                                bindings.Update_Settings(case_2.Settings, DATA_CHANGED);
                            }
                        }
                    }
                }
                /// <summary>
                /// Swaps the PropertyChanged subscription from the current root to obj and records
                /// obj as the new root. A null obj only unsubscribes.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Camera.FocusSettingGroupViewModel obj)
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj94_Bindings bindings = TryGetBindingObject();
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
                public void PropertyChanged_Settings(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj94_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                    }
                }
                public void CollectionChanged_Settings(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj94_Bindings bindings = TryGetBindingObject();
                }
                /// <summary>
                /// Passing the cached collection again does nothing. A different one detaches both
                /// events from the old collection before attaching to the new one. Example: moving
                /// from collection A to B unsubscribes A, caches B and subscribes B, and null
                /// clears the cache.
                /// </summary>
                public void UpdateChildListeners_Settings(global::Obvoto.BaseClasses.Core.Collections.FilteredObservableCollection<global::Obvoto.Studio.ViewModels.Settings.SettingItemViewModel> obj)
                {
                    if (obj != cache_Settings)
                    {
                        if (cache_Settings != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_Settings).PropertyChanged -= PropertyChanged_Settings;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)cache_Settings).CollectionChanged -= CollectionChanged_Settings;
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
                /// Registers callbacks for Expander.IsExpandedProperty and
                /// DeviceSettingsGroup.IsLockedProperty. Each resolves the bindings through the
                /// weak reference and does nothing once they have been collected.
                /// </summary>
                public void RegisterTwoWayListener_94(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Expander.IsExpandedProperty, (sender, prop) => 
                    {
                        CameraSettingsTemplates.CameraSettingsTemplates_obj94_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_94_IsExpanded();
                        }
                    })
                    ;
                    // The IsLocked callback is registered separately so that lock changes made on
                    // the element flow back into the view model on their own.
                    sourceObject.RegisterPropertyChangedCallback(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup.IsLockedProperty, (sender, prop) => 
                    {
                        CameraSettingsTemplates.CameraSettingsTemplates_obj94_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_94_IsLocked();
                        }
                    })
                    ;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        private partial class CameraSettingsTemplates_obj97_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// ManualFocusSettingViewModel root for this template, bound to a DeviceSetting that
            /// hosts a Slider.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Camera.ManualFocusSettingViewModel dataRoot;
            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);
            private bool removedDataContextHandler = false;
            /// <summary>
            /// The DeviceSetting element is kept weakly, like the roots of the other templates.
            /// </summary>
            private global::System.WeakReference obj97;
            /// <summary>
            /// The Slider is held strongly, and its two-way callbacks are registered as soon as it
            /// connects.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.Slider obj98;
            /// <summary>
            /// Behavior instance stored when its connection id arrives.
            /// </summary>
            private global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior obj99;
            private CameraSettingsTemplates.CameraSettingsTemplates_obj97_Bindings.CameraSettingsTemplates_obj97_BindingsTracking bindingsTracking;
            /// <summary>
            /// Maps string keys to InvokeFunctionDelegate entries and starts empty.
            /// </summary>
            private global::System.Collections.Generic.Dictionary<string, CameraSettingsTemplates.CameraSettingsTemplates_obj97_Bindings.InvokeFunctionDelegate> PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, CameraSettingsTemplates.CameraSettingsTemplates_obj97_Bindings.InvokeFunctionDelegate>();
            /// <summary>
            /// The tracker is created with a back reference to this instance before any Connect
            /// call can register listeners through it.
            /// </summary>
            public CameraSettingsTemplates_obj97_Bindings()
            {
                bindingsTracking = new CameraSettingsTemplates.CameraSettingsTemplates_obj97_Bindings.CameraSettingsTemplates_obj97_BindingsTracking(this);
            }
            /// <summary>
            /// Id 97 stores only a weak reference to the DeviceSetting and registers no callbacks.
            /// Id 98 stores the Slider and registers its two-way listener, and id 99 stores the
            /// behavior. Other ids are ignored.
            /// </summary>
            public void Connect(int connectionId, global::System.Object target)
            {
                switch(connectionId)
                {
                    case 97:
                    {
                        obj97 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target));
                    }
                    break;
                    case 98:
                    {
                        this.obj98 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Slider>(target);
                        bindingsTracking.RegisterTwoWayListener_98(this.obj98);
                    }
                    break;
                    case 99:
                    {
                        this.obj99 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior>(target);
                    }
                    break;
                    default:
                        break;
                }
            }
        }
    }
}

#pragma warning restore 1591
