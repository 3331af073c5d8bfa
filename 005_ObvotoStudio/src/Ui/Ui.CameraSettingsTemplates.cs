/*
 * Pushes values from camera-setting view models into the elements of two item templates and writes
 * a segmented control's selected index back to its view model. Each bindings object gets its
 * elements from Connect by id and takes its data root from SetDataRoot, which runs from
 * DataContextChanged or from phase 0 of ProcessBindings. It then applies values through Update_
 * with a phase bit mask. A tracking helper holds only a weak reference to its bindings object and
 * subscribes to the current sources' change events, so a change re-runs the matching setter with
 * DATA_CHANGED. Two-way paths hang dependency-property callbacks on controls, and those callbacks
 * write back only after initialization and only when a data root is set. StopTracking, Recycle and
 * ResetTemplate detach the source listeners.
 */
namespace Obvoto.Studio.Ui
{
    public sealed partial class CameraSettingsTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class CameraSettingsTemplates_obj101_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Obvoto.Studio.Ui.CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {
            private partial class CameraSettingsTemplates_obj101_BindingsTracking
            {
                /// <summary>
                /// Hooks IsToggledProperty on the DeviceSetting element and routes each change to
                /// UpdateTwoWay_101_IsToggled. The callback resolves its bindings object at call
                /// time, so the element holds no direct reference to it.
                /// </summary>
                public void RegisterTwoWayListener_101(global::Obvoto.Studio.Ui.DeviceSetting sourceObject)
                {
                        ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::Obvoto.Studio.Ui.DeviceSetting.IsToggledProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                        {
                            global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj101_Bindings bindingsObj = TryGetBindingObject();
                            // When no bindings object can be resolved, the toggle change is
                            // dropped and nothing is written back.
                            if (bindingsObj != null){
                                bindingsObj.UpdateTwoWay_101_IsToggled();
                            }}
                        ));
                }
            }
        }
        /// <summary>
        /// Binds a focus-metering setting template. The DeviceSetting root gets IsSettingEnabled.
        /// The SegmentedEx gets its items, selected index and member-path strings, and its
        /// SelectedIndex flows back to SelectedVisibleIndex.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        private class CameraSettingsTemplates_obj103_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Obvoto.Studio.Ui.CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// The current view model. SetDataRoot sets it, and so does UpdateChildListeners_ in
            /// the tracking helper, which reads it to know which source to unsubscribe from. It is
            /// also the target of the two-way write.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Camera.FocusMeteringSettingViewModel dataRoot;
            /// <summary>
            /// Gates the SelectedIndex write-back. Update() sets it only after Update_ has run, so
            /// a SelectedIndex change raised while that first full pass applies values finds it
            /// false and writes nothing back.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// Sign-bit flag passed by Update() for a full, unphased refresh. It needs unchecked
            /// because 0x80000000 is larger than int.MaxValue. It matches both check masks used
            /// below, so every value is applied.
            /// </summary>
            private const int NOT_PHASED      = unchecked((int)0x80000000);
            /// <summary>
            /// Flag passed by the property-change handlers. Data-driven setters test
            /// (1&lt;&lt;0)|NOT_PHASED|DATA_CHANGED and accept it. Setters for fixed values test
            /// only (1&lt;&lt;0)|NOT_PHASED, so a change notification never reapplies them.
            /// </summary>
            private const int DATA_CHANGED    = 0x1 << 30;

            /// <summary>
            /// Makes the DataContextChanged unsubscription in ProcessBindings happen at most once
            /// per bindings object.
            /// </summary>
            private bool removedDataContextHandler;
            /// <summary>
            /// Held weakly, so the bindings object does not keep the template root alive. Every use
            /// reads Target and skips the work when it is null.
            /// </summary>
            private global::System.WeakReference obj103;
            private global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx obj104;
            private CameraSettingsTemplates_obj103_BindingsTracking bindingsTracking;

            public CameraSettingsTemplates_obj103_Bindings()
            {
                // The helper receives only a weak reference back to this object, so event
                // subscriptions made through the helper do not root it.
                bindingsTracking = new CameraSettingsTemplates_obj103_BindingsTracking(this);
            }

            // IComponentConnector

            public void Connect(int connectionId, object target)
            { 
                // Maps element ids to fields. Any id other than 103 or 104 is ignored.
                switch (connectionId)
                {
                    case 103:
                        this.obj103 = new global::System.WeakReference(((global::Obvoto.Studio.Ui.DeviceSetting)target));
                        break;
                    case 104:
                        // The two-way listener is registered as soon as the control arrives, so
                        // later SelectedIndex changes reach UpdateTwoWay_104_SelectedIndex.
                        this.obj104 = ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx)target);
                        bindingsTracking.RegisterTwoWayListener_104(this.obj104);
                        break;
                    default:
                        break;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // No element supplies a nested connector, so every request gets null.
                return null;
            }

            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                // A null new data context returns false and causes no refresh. SetDataRoot has
                // still released the listeners, so the previous view model stays in dataRoot but
                // is no longer observed.
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }

            public bool ProcessBinding(uint phase)
            {
                throw new global::System.NotImplementedException();
            }

            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                // Adapts a list container event to the phased overload. nextPhase stays -1, so no
                // further phase is ever requested.
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            public void ResetTemplate()
            {
                // Lets a reused container drop its subscriptions to the previous item before it is
                // bound again.
                Recycle();
            }

            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;

                // Phase 0 carries the item itself. It becomes the data root, and the element's own
                // DataContextChanged path is then detached so the two routes do not both drive
                // updates.
                if (phase == 0)
                {
                    nextPhase = -1;

                    // A non-null item that is not a FocusMeteringSettingViewModel makes the direct
                    // cast in SetDataRoot throw InvalidCastException. The `as` cast passed to
                    // Update_ below would yield null instead.
                    this.SetDataRoot(item);

                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        global::Obvoto.Studio.Ui.DeviceSetting element = this.obj103.Target as global::Obvoto.Studio.Ui.DeviceSetting;
                        // The element may already have been collected, in which case there is
                        // nothing to unsubscribe.
                        if (element != null)
                        {
                            element.DataContextChanged -= this.DataContextChangedHandler;
                        }
                    }

                    // This is set before Update_ runs, unlike in Update(). As a result,
                    // UpdateTwoWay_104_SelectedIndex passes its initialized check during this
                    // pass.
                    initialized = true;
                }

                // The phase becomes a single bit. Phase 0 gives 1, which matches the (1<<0) term
                // of every check, so all values are set. Phase 1 gives 2, which matches no check,
                // so only the listeners are refreshed.
                Update_(item as global::Obvoto.Studio.ViewModels.Settings.Camera.FocusMeteringSettingViewModel, (1 << (int)phase));
            }

            public void Recycle()
            {
                // Only listeners are released here. dataRoot and initialized are left as they are.
                bindingsTracking.ReleaseAllListeners();
            }

            // IDataTemplateComponent

            public void Initialize()
            {
                // Skipped when phase-0 processing or an earlier Update has already run.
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
                // Clearing initialized stops two-way writes and makes the next Initialize perform
                // a full Update again.
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                // Every id is rejected with ArgumentException.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            public bool SetDataRoot(global::System.Object newDataRoot)
            {
                // Releasing comes first while dataRoot still holds the old view model, because
                // UpdateChildListeners_ unsubscribes from whatever dataRoot holds. Replacing
                // dataRoot first would leave the old source's handler attached.
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    dataRoot = (global::Obvoto.Studio.ViewModels.Settings.Camera.FocusMeteringSettingViewModel)newDataRoot;
                    return true;
                }
                // A null root is refused, and dataRoot keeps its previous value.
                return false;
            }

            // Update methods.

            // Update the static binding values for the given object or null.

            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.FocusMeteringSettingViewModel obj, int phase)
            {
                // Runs before any phase check. It subscribes to obj, stores it as dataRoot when it
                // is not null, and always detaches from the previous root.
                bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_IsEnabled(obj.IsEnabled, phase);
                        Update_VisibleOptions(obj.VisibleOptions, phase);
                        Update_SelectedVisibleIndex(obj.SelectedVisibleIndex, phase);
                    }
                }
                // These fixed member-path strings do not depend on obj, so they are applied even
                // when no view model is present, but only under phase 0 or a full refresh.
                Update_Obvoto_Studio_ViewModels_Settings_Camera_CameraEnumOption_LabelMemberPath((global::Obvoto.Studio.ViewModels.Settings.Camera.CameraEnumOption.LabelMemberPath), phase);
                Update_Obvoto_Studio_ViewModels_Settings_Camera_CameraEnumOption_DisplayNameMemberPath((global::Obvoto.Studio.ViewModels.Settings.Camera.CameraEnumOption.DisplayNameMemberPath), phase);
                Update_Obvoto_Studio_ViewModels_Settings_Camera_CameraEnumOption_IsEnabledMemberPath((global::Obvoto.Studio.ViewModels.Settings.Camera.CameraEnumOption.IsEnabledMemberPath), phase);
            }
            private void Update_IsEnabled(global::System.Boolean obj, int phase)
            {
                // The root is re-read through the weak reference. If it is gone, the enabled state
                // is not applied.
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0 && (this.obj103.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled((this.obj103.Target as global::Obvoto.Studio.Ui.DeviceSetting),obj);
                }
            }
            private void Update_Obvoto_Studio_ViewModels_Settings_Camera_CameraEnumOption_LabelMemberPath(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    // The option label path feeds the segmented control's automation-id path.
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Controls_SegmentedEx_AutomationIdMemberPath(this.obj104, obj, null);
                }
            }
            private void Update_Obvoto_Studio_ViewModels_Settings_Camera_CameraEnumOption_DisplayNameMemberPath(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    // One path string serves as both the automation name and the tooltip source
                    // for each item.
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Controls_SegmentedEx_AutomationNamePath(this.obj104, obj, null);
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Controls_SegmentedEx_TooltipPath(this.obj104, obj, null);
                }
            }
            private void Update_Obvoto_Studio_ViewModels_Settings_Camera_CameraEnumOption_IsEnabledMemberPath(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Controls_SegmentedEx_ItemEnabledMemberPath(this.obj104, obj, null);
                }
            }
            private void Update_VisibleOptions(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.Studio.ViewModels.Settings.Camera.CameraEnumOption> obj, int phase)
            {
                // The collection subscription is swapped before the phase check, so it always
                // follows the collection instance that was passed in.
                bindingsTracking.UpdateChildListeners_VisibleOptions(obj);
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(this.obj104, obj, null);
                }
            }
            private void Update_SelectedVisibleIndex(global::System.Int32 obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // Setting SelectedIndex raises the callback registered in Connect, which may
                    // write the same index back to SelectedVisibleIndex.
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedIndex(this.obj104, obj);
                }
            }

            //  - - - - - - - - - - - - - - - - - - 
            //  Two-way binding interface methods  
            // 

            //  
            // Update the source dataRoot object.  Cast it to the deepest class type we can safely bind two-way from.
            //  
            private void UpdateTwoWay_104_SelectedIndex()
            {
                // Both guards are needed: before initialization the control is still being filled,
                // and without a data root there is no target for the write.
                if (initialized && dataRoot != null)
                {
                     dataRoot.SelectedVisibleIndex = this.obj104.SelectedIndex;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private class CameraSettingsTemplates_obj103_BindingsTracking
            {
                /// <summary>
                /// The view model's event invocation list references this helper, so a strong
                /// reference here would keep the bindings object alive as long as the view model
                /// lives.
                /// </summary>
                private global::System.WeakReference<CameraSettingsTemplates_obj103_Bindings> weakRefToBindingObj;
                /// <summary>
                /// The collection instance currently subscribed to. It is compared by reference to
                /// avoid resubscribing to the same instance.
                /// </summary>
                private global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.Studio.ViewModels.Settings.Camera.CameraEnumOption> cache_VisibleOptions;

                public CameraSettingsTemplates_obj103_BindingsTracking(global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj103_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates_obj103_Bindings>(obj);
                }

                /// <summary>
                /// Once the target has been collected, the weak reference is cleared and the
                /// listeners are released. Later calls then return null at once. The nested
                /// ReleaseAllListeners call re-enters this method, finds weakRefToBindingObj null
                /// and returns null, so only the collection unsubscription can still happen.
                /// </summary>
                public CameraSettingsTemplates.CameraSettingsTemplates_obj103_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj103_Bindings bindingObj = null;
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
                    // With the bindings object alive, this detaches from dataRoot but leaves the
                    // field set. With the bindings object gone, only the collection detach takes
                    // effect.
                    UpdateChildListeners_(null);
                    UpdateChildListeners_VisibleOptions(null);
                }

                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj103_Bindings bindingsObj = TryGetBindingObject();
                    if (bindingsObj != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.Settings.Camera.FocusMeteringSettingViewModel typedSender = sender as global::Obvoto.Studio.ViewModels.Settings.Camera.FocusMeteringSettingViewModel;
                        // A null or empty property name is treated as "everything changed", and
                        // all three data-driven setters are refreshed.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (typedSender != null)
                            {
                                bindingsObj.Update_IsEnabled(typedSender.IsEnabled, DATA_CHANGED);
                                bindingsObj.Update_VisibleOptions(typedSender.VisibleOptions, DATA_CHANGED);
                                bindingsObj.Update_SelectedVisibleIndex(typedSender.SelectedVisibleIndex, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // Each named property refreshes only its own setter. Any other name is
                            // ignored, and so is a sender of another type.
                            switch (propName)
                            {
                                case "IsEnabled":
                                    if (typedSender != null)
                                    {
                                        bindingsObj.Update_IsEnabled(typedSender.IsEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "VisibleOptions":
                                    if (typedSender != null)
                                    {
                                        bindingsObj.Update_VisibleOptions(typedSender.VisibleOptions, DATA_CHANGED);
                                    }
                                    break;
                                case "SelectedVisibleIndex":
                                    if (typedSender != null)
                                    {
                                        bindingsObj.Update_SelectedVisibleIndex(typedSender.SelectedVisibleIndex, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                    }    
                }

                /// <summary>
                /// Unsubscribing before subscribing means that passing the current root again, as
                /// every Update_ does, leaves exactly one handler attached instead of stacking a
                /// second one.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Camera.FocusMeteringSettingViewModel obj)
                {
                    CameraSettingsTemplates_obj103_Bindings bindingsObj = TryGetBindingObject();
                    if (bindingsObj != null)
                    {
                        if (bindingsObj.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)bindingsObj.dataRoot).PropertyChanged -= PropertyChanged_;
                        }
                        if (obj != null)
                        {
                            // The data root is overwritten here as well, so dataRoot always names
                            // the source being observed.
                            bindingsObj.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_;
                        }
                    }
                }

                public void PropertyChanged_VisibleOptions(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj103_Bindings bindingsObj = TryGetBindingObject();
                    if (bindingsObj != null)
                    {
                        string propName = e.PropertyName;
                        if (!string.IsNullOrEmpty(propName))
                        {
                        }
                    }
                }

                public void CollectionChanged_VisibleOptions(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj103_Bindings bindingsObj = TryGetBindingObject();
                    if (bindingsObj != null)
                    {
                    }
                }

                public void UpdateChildListeners_VisibleOptions(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.Studio.ViewModels.Settings.Camera.CameraEnumOption> obj)
                {
                    // Passing the same instance does nothing. Passing null detaches from the
                    // cached collection and leaves the cache empty.
                    if (cache_VisibleOptions != obj)
                    {
                        if (cache_VisibleOptions != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_VisibleOptions).PropertyChanged -= PropertyChanged_VisibleOptions;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)cache_VisibleOptions).CollectionChanged -= CollectionChanged_VisibleOptions;
                            // Clearing the cache before the new assignment keeps it correct when
                            // obj is null.
                            cache_VisibleOptions = null;
                        }
                        if (obj != null)
                        {
                            cache_VisibleOptions = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_VisibleOptions;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)obj).CollectionChanged += CollectionChanged_VisibleOptions;
                        }
                    }
                }

                //  - - - - - - - - - - - - - - - - - - 
                //  Two-way binding helpers commmon code.  
                //  

                public void RegisterTwoWayListener_104(global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx sourceObject)
                {
                        ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedIndexProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                        {
                            // The control's callback reaches the bindings object only through the
                            // weak reference, so after the bindings object is collected a
                            // selection change does nothing.
                            global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj103_Bindings bindingsObj = TryGetBindingObject();
                            if (bindingsObj != null){
                                bindingsObj.UpdateTwoWay_104_SelectedIndex();
                            }}
                        ));
                }
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        private partial class CameraSettingsTemplates_obj106_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Obvoto.Studio.Ui.CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// The FocusPresetsViewModel being shown. From it the template sets the root's enabled
            /// state, the discard button's command and visibility, the link button's save command,
            /// a segmented index, and an item status on each of the three segmented items.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Camera.FocusPresetsViewModel dataRoot;
            private bool initialized = false;
            private const int NOT_PHASED      = unchecked((int)0x80000000);
            private const int DATA_CHANGED    = 0x1 << 30;

            /// <summary>
            /// The dictionary from SetConverterLookupRoot. LookupConverter searches it first.
            /// </summary>
            private global::Microsoft.UI.Xaml.ResourceDictionary localResources;
            private bool removedDataContextHandler;
            private global::System.WeakReference obj106;
            private global::Microsoft.UI.Xaml.Controls.Button obj107;
            private global::Microsoft.UI.Xaml.Controls.HyperlinkButton obj108;
            private global::Microsoft.UI.Xaml.Controls.FontIcon obj109;
            private global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx obj110;
            private global::Microsoft.UI.Xaml.Controls.Border obj111;
            private global::Microsoft.UI.Xaml.Controls.Border obj112;
            private global::Microsoft.UI.Xaml.Controls.Border obj113;
            private global::CommunityToolkit.WinUI.Controls.SegmentedItem obj114;
            private global::CommunityToolkit.WinUI.Controls.SegmentedItem obj115;
            private global::CommunityToolkit.WinUI.Controls.SegmentedItem obj116;
            private CameraSettingsTemplates_obj106_BindingsTracking bindingsTracking;

            /// <summary>
            /// Function bindings queued during an update, keyed by string, so a binding queued
            /// several times in one pass runs only once.
            /// </summary>
            private global::System.Collections.Generic.Dictionary<string, CameraSettingsTemplates_obj106_Bindings.InvokeFunctionDelegate> PendingFunctionBindings = new System.Collections.Generic.Dictionary<string, CameraSettingsTemplates_obj106_Bindings.InvokeFunctionDelegate>();

            public CameraSettingsTemplates_obj106_Bindings()
            {
                bindingsTracking = new CameraSettingsTemplates_obj106_BindingsTracking(this);
            }

            // IComponentConnector

            public void Connect(int connectionId, object target)
            { 
                // Only id 110 also registers a two-way listener. The other elements are just
                // stored.
                switch (connectionId)
                {
                    case 106:
                        this.obj106 = new global::System.WeakReference(((global::Obvoto.Studio.Ui.DeviceSetting)target));
                        break;
                    case 107:
                        this.obj107 = ((global::Microsoft.UI.Xaml.Controls.Button)target);
                        break;
                    case 108:
                        this.obj108 = ((global::Microsoft.UI.Xaml.Controls.HyperlinkButton)target);
                        break;
                    case 109:
                        this.obj109 = ((global::Microsoft.UI.Xaml.Controls.FontIcon)target);
                        break;
                    case 110:
                        this.obj110 = ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx)target);
                        bindingsTracking.RegisterTwoWayListener_110(this.obj110);
                        break;
                    case 111:
                        this.obj111 = ((global::Microsoft.UI.Xaml.Controls.Border)target);
                        break;
                    case 112:
                        this.obj112 = ((global::Microsoft.UI.Xaml.Controls.Border)target);
                        break;
                    case 113:
                        this.obj113 = ((global::Microsoft.UI.Xaml.Controls.Border)target);
                        break;
                    case 114:
                        this.obj114 = ((global::CommunityToolkit.WinUI.Controls.SegmentedItem)target);
                        break;
                    case 115:
                        this.obj115 = ((global::CommunityToolkit.WinUI.Controls.SegmentedItem)target);
                        break;
                    case 116:
                        this.obj116 = ((global::CommunityToolkit.WinUI.Controls.SegmentedItem)target);
                        break;
                    default:
                        break;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // No element supplies a nested connector.
                return null;
            }

            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                // As with the metering template, a null context releases the listeners but keeps
                // the old dataRoot and triggers no refresh.
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }

            public bool ProcessBinding(uint phase)
            {
                throw new global::System.NotImplementedException();
            }

            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                // nextPhase is always -1, so the container requests no later phase.
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            public void ResetTemplate()
            {
                Recycle();
            }

            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;

                // Phase 0 takes the item as data root and detaches DataContextChanged once, as in
                // the metering bindings above.
                if (phase == 0)
                {
                    nextPhase = -1;

                    this.SetDataRoot(item);

                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        global::Obvoto.Studio.Ui.DeviceSetting element = this.obj106.Target as global::Obvoto.Studio.Ui.DeviceSetting;
                        if (element != null)
                        {
                            element.DataContextChanged -= this.DataContextChangedHandler;
                        }
                    }

                    // Set before Update_, so segmented-index changes raised during this pass can
                    // already be written back.
                    initialized = true;
                }

                // Phase 0 maps to bit 1 and applies everything. Any higher phase matches no check
                // and only refreshes the listeners.
                Update_(item as global::Obvoto.Studio.ViewModels.Settings.Camera.FocusPresetsViewModel, (1 << (int)phase));
            }

            public void Recycle()
            {
                // Releases the listeners without clearing dataRoot or initialized.
                bindingsTracking.ReleaseAllListeners();
            }

            // IDataTemplateComponent

            public void Initialize()
            {
                if (!initialized)
                {
                    Update();
                }
            }

            public void Update()
            {
                // NOT_PHASED matches every mask, so commands, flags and item statuses are all
                // applied.
                Update_(dataRoot, NOT_PHASED);
                initialized = true;
            }

            public void StopTracking()
            {
                // Stops two-way writes until the next Update.
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            public bool SetDataRoot(global::System.Object newDataRoot)
            {
                // Released while dataRoot still names the old source, so its handler is detached
                // before being replaced.
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    dataRoot = (global::Obvoto.Studio.ViewModels.Settings.Camera.FocusPresetsViewModel)newDataRoot;
                    return true;
                }
                return false;
            }

            // IDataTemplateExtension.

            public void SetConverterLookupRoot(global::Microsoft.UI.Xaml.ResourceDictionary resources)
            {
                // Must run before LookupConverter. Otherwise localResources is null and
                // ContainsKey throws NullReferenceException.
                localResources = resources;
            }

            public global::Microsoft.UI.Xaml.Data.IValueConverter LookupConverter(string key)
            {
                // A key found in the local dictionary wins. Any other key is read from the
                // application's resources, and the result is cast to IValueConverter.
                return (global::Microsoft.UI.Xaml.Data.IValueConverter)(localResources.ContainsKey(key) ? localResources[key] : global::Microsoft.UI.Xaml.Application.Current.Resources[key]);
            }

            // # ENTER: TryGet calls.  Please don't change this comment;

            private bool TryGet_IsNearDirty(out global::System.Boolean val)
            {
                global::Obvoto.Studio.ViewModels.Settings.Camera.FocusPresetsViewModel valSrc;
                // Without a data root this returns false and val is false. The caller then skips
                // the status update instead of treating the missing root as "not dirty".
                if (TryGet_(out valSrc) && valSrc != null)
                {
                    val = valSrc.IsNearDirty;
                    return true;
                }
                else
                {
                    val = default(global::System.Boolean);
                    return false;
                }
            }

            private bool TryGet_(out global::Obvoto.Studio.ViewModels.Settings.Camera.FocusPresetsViewModel val)
            {
                // Always succeeds, even with a null root, so each caller performs its own null
                // check.
                val = this.dataRoot;
                return true;
            }

            private bool TryGet_IsMidDirty(out global::System.Boolean val)
            {
                global::Obvoto.Studio.ViewModels.Settings.Camera.FocusPresetsViewModel valSrc;
                if (TryGet_(out valSrc) && valSrc != null)
                {
                    val = valSrc.IsMidDirty;
                    return true;
                }
                else
                {
                    val = default(global::System.Boolean);
                    return false;
                }            
            }

            private bool TryGet_IsFarDirty(out global::System.Boolean val)
            {
                global::Obvoto.Studio.ViewModels.Settings.Camera.FocusPresetsViewModel valSrc;
                if (TryGet_(out valSrc) && valSrc != null)
                {
                    val = valSrc.IsFarDirty;
                    return true;
                }
                else
                {
                    val = default(global::System.Boolean);
                    return false;
                }            
            }

            // # EXIT:   Please don't change this comment.

            // Conditional Method Handlers

            private void Invoke_Obvoto_Studio_Ui_CameraSettingsTemplates_M_FocusPresetItemStatus_569096438(int phase)
            {
                bool val;
                // With no data root, the near item's status is left as it was.
                if(!TryGet_IsNearDirty(out val))
                {
                    return ;
                }

                // The status string is computed before the phase check, so it is built even on
                // passes that then skip the setter.
                string cvtObj =  global::Obvoto.Studio.Ui.CameraSettingsTemplates.FocusPresetItemStatus( val);
                
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // The near flag drives the first segmented item. The mid and far versions
                    // below differ only in their flag and target item (obj115 and obj116).
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_ItemStatus(this.obj114, cvtObj, null);
                }
            }
            
            private void Invoke_Obvoto_Studio_Ui_CameraSettingsTemplates_M_FocusPresetItemStatus_3088452231(int phase)
            {
                bool val;
                // The mid flag drives the second segmented item, with the same null-root skip.
                if(!TryGet_IsMidDirty(out val))
                {
                    return ;
                }

                string cvtObj =  global::Obvoto.Studio.Ui.CameraSettingsTemplates.FocusPresetItemStatus( val);
                
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_ItemStatus(this.obj115, cvtObj, null);
                }
            }
            
            private void Invoke_Obvoto_Studio_Ui_CameraSettingsTemplates_M_FocusPresetItemStatus_2984086566(int phase)
            {
                bool val;
                // The far flag drives the third segmented item, with the same null-root skip.
                if(!TryGet_IsFarDirty(out val))
                {
                    return ;
                }

                string cvtObj =  global::Obvoto.Studio.Ui.CameraSettingsTemplates.FocusPresetItemStatus( val);
                
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_ItemStatus(this.obj116, cvtObj, null);
                }
            }

            private void CompleteUpdate(int phase)
            {
                System.Collections.Generic.Dictionary<string, CameraSettingsTemplates_obj106_Bindings.InvokeFunctionDelegate> pendingBindings = PendingFunctionBindings;
                // A fresh dictionary is swapped in before anything runs. A binding queued while
                // the pending ones execute therefore lands in the new dictionary for the next
                // pass, instead of changing the dictionary being enumerated, which would throw
                // InvalidOperationException.
                PendingFunctionBindings = new System.Collections.Generic.Dictionary<string, CameraSettingsTemplates_obj106_Bindings.InvokeFunctionDelegate>();

                // Create a list of pending invocation actions since they share a common method, but each has 
                // a different condtional value which is captured within the lambda phase ptr from the binding
                // table itself

                foreach(CameraSettingsTemplates_obj106_Bindings.InvokeFunctionDelegate pendingInvoke in pendingBindings.Values)
                {
                    // Each delegate gets the same phase mask as the update that queued it.
                    pendingInvoke(phase);
                }
            }

            // Update methods.

            // Update the static binding values for the given object or null.

            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.FocusPresetsViewModel obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    // The data-driven values accept DATA_CHANGED. The commands in between accept
                    // only phase 0 or a full refresh, so a change notification leaves the bound
                    // commands untouched.
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_IsEnabled(obj.IsEnabled, phase);
                    }
                    if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                    {
                        Update_DiscardCommand(obj.DiscardCommand, phase);
                    }
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_IsDirty(obj.IsDirty, phase);
                    }
                    if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                    {
                        Update_SaveCommand(obj.SaveCommand, phase);
                    }
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_SelectedSegmentIndex(obj.SelectedSegmentIndex, phase);
                        Update_IsNearDirty(obj.IsNearDirty, phase);
                        Update_IsMidDirty(obj.IsMidDirty, phase);
                        Update_IsFarDirty(obj.IsFarDirty, phase);
                    }
                }
                // A constant glyph string is passed on every pass. The method it goes to decides,
                // from the phase, whether it is applied.
                Update_Obvoto_Icons_ObvotoIcons_Reset_Outlined_M("\uEF4C", phase);
                Update_Obvoto_Studio_Ui_CameraSettingsTemplates_M_FocusPresetItemStatus_569096438(phase);
                Update_Obvoto_Studio_Ui_CameraSettingsTemplates_M_FocusPresetItemStatus_3088452231(phase);
                Update_Obvoto_Studio_Ui_CameraSettingsTemplates_M_FocusPresetItemStatus_2984086566(phase);
                // Runs last, so function bindings queued by the calls above all execute in this
                // same update.
                CompleteUpdate(phase);
            }
            private void Update_IsEnabled(global::System.Boolean obj, int phase)
            {
                // The enabled state is skipped if the root element has been collected.
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0 && (this.obj106.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled((this.obj106.Target as global::Obvoto.Studio.Ui.DeviceSetting),obj);
                }
            }
            private void Update_DiscardCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    // The discard command goes to the plain button, while the save command below
                    // goes to the link button.
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(this.obj107, obj, null);
                }
            }
            private void Update_IsDirty(global::System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // The converter is looked up by key on every call, so a changed resource takes
                    // effect on the next IsDirty update. Its output is cast to Visibility, and a
                    // converter returning any other type throws here.
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj107, ((global::Microsoft.UI.Xaml.Visibility)LookupConverter("BoolToVisibleConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), default(global::System.Object), default(global::System.String))));
                }
            }
            private void Update_SaveCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    // Set only on phase 0 or a full refresh. A later change to SaveCommand is not
                    // reapplied by a change notification.
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(this.obj108, obj, null);
                }
            }
        }
    }
}
