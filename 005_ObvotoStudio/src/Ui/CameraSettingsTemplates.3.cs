/*
 * Keeps the controls inside camera-setting data templates in step with their view models: each
 * binding class pushes view-model values into a DeviceSetting, ComboBoxEx or SegmentedEx through
 * CameraSettingsTemplates.XamlBindingSetters, and copies the user's selection or toggle back. A
 * binding object gets its targets from Connect, and its view model from ProcessBindings phase 0 or
 * from the element's DataContextChanged event. It then runs Update_, which first moves the
 * PropertyChanged subscription onto the new view model and then pushes whatever values the phase
 * mask allows. Each binding object owns a tracking object that holds only a weak reference back to
 * it, and every event handler reaches the binding object through TryGetBindingObject. The integer
 * phase is a bit set: 1 << n for container phase n, DATA_CHANGED for a property-change
 * notification, and NOT_PHASED for a full refresh.
 */
#pragma warning disable


namespace Obvoto.Studio.Ui
{
    public sealed partial class CameraSettingsTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {

        private partial class CameraSettingsTemplates_obj45_Bindings: global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICameraSettingsTemplates_Bindings
        {


            private partial class CameraSettingsTemplates_obj45_BindingsTracking
            {
                /// <summary>
                /// Handler attached to the DynamicRangeSettingViewModel's PropertyChanged event by
                /// UpdateChildListeners_. It forwards the changed values into the binding object,
                /// always tagged DATA_CHANGED so that the phase checks in the Update_ methods let
                /// them through.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    
                    // Goes through the weak reference, so this handler does nothing once the
                    // binding object has been collected, even if the view model still raises
                    // events.
                    CameraSettingsTemplates_obj45_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        // A null or empty property name is the INotifyPropertyChanged convention
                        // for "everything may have changed", which the first branch handles by
                        // refreshing every bound property.
                        string propName = e.PropertyName;
                        // The cast uses as, so an event from an object of another type leaves obj
                        // null, and every branch below then skips its update.
                        Obvoto.Studio.ViewModels.Settings.Camera.DynamicRangeSettingViewModel obj = sender as Obvoto.Studio.ViewModels.Settings.Camera.DynamicRangeSettingViewModel;
                        if(string.IsNullOrEmpty(propName))
                        {
                            /* Update all of the bindings. */
                            if(obj != null)
                            {
                                // All ten bound properties are re-read from the view model here;
                                // the order matches the per-name cases below.
                                bindings.Update_IsEnabled(obj.IsEnabled, DATA_CHANGED);
                                bindings.Update_HasFramerateNote(obj.HasFramerateNote, DATA_CHANGED);
                                bindings.Update_FramerateNote(obj.FramerateNote, DATA_CHANGED);
                                bindings.Update_IsHdrPaused(obj.IsHdrPaused, DATA_CHANGED);
                                bindings.Update_CurrentFramerate(obj.CurrentFramerate, DATA_CHANGED);
                                bindings.Update_HdrMaxFramerate(obj.HdrMaxFramerate, DATA_CHANGED);
                                bindings.Update_CanUseHdrFramerate(obj.CanUseHdrFramerate, DATA_CHANGED);
                                bindings.Update_CanUndo(obj.CanUndo, DATA_CHANGED);
                                bindings.Update_Options(obj.Options, DATA_CHANGED);
                                bindings.Update_SelectedOptionIndex(obj.SelectedOptionIndex, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            /* Update specific properties (based upon the name passed in) */
                            switch (propName)
                            {
                                // Only the names listed here trigger an update; a notification for
                                // any other property name falls through the switch and changes
                                // nothing.
                                case "IsEnabled":
                                    if (obj != null)
                                    {
                                        bindings.Update_IsEnabled(obj.IsEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "HasFramerateNote":
                                    if (obj != null)
                                    {
                                        bindings.Update_HasFramerateNote(obj.HasFramerateNote, DATA_CHANGED);
                                    }
                                    break;
                                case "FramerateNote":
                                    if (obj != null)
                                    {
                                        bindings.Update_FramerateNote(obj.FramerateNote, DATA_CHANGED);
                                    }
                                    break;
                                case "IsHdrPaused":
                                    if (obj != null)
                                    {
                                        bindings.Update_IsHdrPaused(obj.IsHdrPaused, DATA_CHANGED);
                                    }
                                    break;
                                case "CurrentFramerate":
                                    if (obj != null)
                                    {
                                        bindings.Update_CurrentFramerate(obj.CurrentFramerate, DATA_CHANGED);
                                    }
                                    break;
                                case "HdrMaxFramerate":
                                    if (obj != null)
                                    {
                                        bindings.Update_HdrMaxFramerate(obj.HdrMaxFramerate, DATA_CHANGED);
                                    }
                                    break;
                                case "CanUseHdrFramerate":
                                    if (obj != null)
                                    {
                                        bindings.Update_CanUseHdrFramerate(obj.CanUseHdrFramerate, DATA_CHANGED);
                                    }
                                    break;
                                case "CanUndo":
                                    if (obj != null)
                                    {
                                        bindings.Update_CanUndo(obj.CanUndo, DATA_CHANGED);
                                    }
                                    break;
                                case "Options":
                                    if (obj != null)
                                    {
                                        bindings.Update_Options(obj.Options, DATA_CHANGED);
                                    }
                                    break;
                                case "SelectedOptionIndex":
                                    if (obj != null)
                                    {
                                        bindings.Update_SelectedOptionIndex(obj.SelectedOptionIndex, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                        // Runs after every notification that reaches a live binding object,
                        // including unknown property names, so any batched work in CompleteUpdate
                        // sees DATA_CHANGED once per event.
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// Moves the PropertyChanged subscription from the current dataRoot to obj.
                /// Unsubscribing first keeps the handler from being attached twice when the same
                /// view model is passed again. A null obj only detaches, and leaves dataRoot as it
                /// was.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Camera.DynamicRangeSettingViewModel obj)
                {
                    CameraSettingsTemplates_obj45_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        // The old root is detached before the new one is attached; if the order
                        // were reversed and obj were the same instance, the handler would end up
                        // removed.
                        if(bindings.dataRoot != null)
                        {
                            bindings.dataRoot.PropertyChanged -= this.PropertyChanged_;
                        }
                        // Only a non-null view model becomes the new dataRoot, so a release call
                        // with null keeps the field pointing at the last root.
                        if(obj != null)
                        {
                            bindings.dataRoot = obj;
                            obj.PropertyChanged += this.PropertyChanged_;
                        }
                    }
                }
                /// <summary>
                /// Registers a callback for Selector.SelectedIndexProperty on the ComboBoxEx, so a
                /// selection made in the control is written back to the view model through
                /// UpdateTwoWay_51_SelectedIndex.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void RegisterTwoWayListener_51(global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedIndexProperty, (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) =>
                    {
                        
                        // The lambda captures only this tracking object, which holds the binding
                        // object weakly, so the control's callback does not keep the binding
                        // object alive.
                        CameraSettingsTemplates_obj45_Bindings bindings = TryGetBindingObject();
                        if(bindings != null)
                        {
                            bindings.UpdateTwoWay_51_SelectedIndex();
                        }
                    });
                }
            }

            private delegate void InvokeFunctionDelegate(int phase);
        }

        /// <summary>
        /// Binding object for the exposure-metering template. It binds an
        /// ExposureMeteringSettingViewModel to a DeviceSetting (connection 53) and a SegmentedEx
        /// (connection 54), including the segmented control's items, member paths and two-way
        /// SelectedIndex.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        private class CameraSettingsTemplates_obj53_Bindings: global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICameraSettingsTemplates_Bindings
        {

            /// <summary>
            /// The view model the template is currently bound to. It is set by SetDataRoot and by
            /// UpdateChildListeners_, and read by UpdateTwoWay_54_SelectedIndex for write-back.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Camera.ExposureMeteringSettingViewModel dataRoot;
            /// <summary>
            /// True once values have been pushed at least once, through Update or ProcessBindings
            /// phase 0. While false, UpdateTwoWay_54_SelectedIndex ignores control changes, so a
            /// selection change during setup is not written into the view model. StopTracking sets
            /// it back to false.
            /// </summary>
            private bool initialized;

            /// <summary>
            /// Bit 31 marks a full, unphased refresh from Update. Every phase check in this class
            /// accepts it.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            /// <summary>
            /// Bit 30 marks a refresh caused by a property-change notification. The member-path
            /// updates do not include this bit in their masks, so notifications never re-run them.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);


            /// <summary>
            /// Set the first time ProcessBindings handles phase 0, so DataContextChangedHandler is
            /// removed from the DeviceSetting at most once.
            /// </summary>
            private bool removedDataContextHandler = false;

            /// <summary>
            /// The DeviceSetting for connection 53, held weakly. Every use reads Target and skips
            /// the work when it comes back null.
            /// </summary>
            private global::System.WeakReference obj53;

            /// <summary>
            /// The SegmentedEx for connection 54, held strongly. The setters below use it without a
            /// null check, so Connect(54, ...) has to run before any Update_.
            /// </summary>
            private global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx obj54;

            /// <summary>
            /// Created in the constructor and never replaced. It owns all event subscriptions for
            /// this binding object.
            /// </summary>
            private CameraSettingsTemplates_obj53_BindingsTracking bindingsTracking;

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private class CameraSettingsTemplates_obj53_BindingsTracking
            {
                /// <summary>
                /// A weak reference back to the owning binding object. View-model and collection
                /// events hold this tracker through their delegates, so only a weak link leads back
                /// from those events to the binding object.
                /// </summary>
                private global::System.WeakReference<CameraSettingsTemplates_obj53_Bindings> weakRefToBindingObj; 
    
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public CameraSettingsTemplates_obj53_BindingsTracking(CameraSettingsTemplates_obj53_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates_obj53_Bindings>(obj);
                }

                /// <summary>
                /// Returns the binding object, or null once it has been collected. On the first
                /// call that finds it gone, the reference is cleared and all listeners are
                /// released.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public CameraSettingsTemplates_obj53_Bindings TryGetBindingObject()
                {

                    CameraSettingsTemplates_obj53_Bindings bindingObject = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        // The reference is cleared before ReleaseAllListeners runs, so the
                        // TryGetBindingObject calls nested inside it return null immediately
                        // instead of recursing.
                        if (bindingObject == null)
                        {
                            /* The binding object is null so release the reference to it */
                            weakRefToBindingObj = null; 
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }

                /// <summary>
                /// Drops the subscriptions on the data root and on the VisibleOptions collection by
                /// passing null to both updaters. The collection part works even when the binding
                /// object is gone, because it uses only cache_VisibleOptions.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void ReleaseAllListeners()
                {
                    this.UpdateChildListeners_(null);
                    this.UpdateChildListeners_VisibleOptions(null);
                }

                /// <summary>
                /// PropertyChanged handler on the ExposureMeteringSettingViewModel. An empty name
                /// refreshes IsEnabled, VisibleOptions and SelectedVisibleIndex; a specific name
                /// refreshes just that one. Other names are ignored.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    
                    CameraSettingsTemplates_obj53_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        string propName = e.PropertyName;
                        Obvoto.Studio.ViewModels.Settings.Camera.ExposureMeteringSettingViewModel obj = sender as Obvoto.Studio.ViewModels.Settings.Camera.ExposureMeteringSettingViewModel;
                        // Null or empty means all properties may have changed, so all three bound
                        // values are re-read.
                        if(string.IsNullOrEmpty(propName))
                        {
                            /* Update all of the bindings. */
                            if(obj != null)
                            {
                                bindings.Update_IsEnabled(obj.IsEnabled, DATA_CHANGED);
                                bindings.Update_VisibleOptions(obj.VisibleOptions, DATA_CHANGED);
                                bindings.Update_SelectedVisibleIndex(obj.SelectedVisibleIndex, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            /* Update specific properties (based upon the name passed in) */
                            switch (propName)
                            {
                                // Each case re-reads just the named property and passes
                                // DATA_CHANGED, which every one of these three Update_ methods
                                // accepts.
                                case "IsEnabled":
                                    if (obj != null)
                                    {
                                        bindings.Update_IsEnabled(obj.IsEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "VisibleOptions":
                                    if (obj != null)
                                    {
                                        bindings.Update_VisibleOptions(obj.VisibleOptions, DATA_CHANGED);
                                    }
                                    break;
                                case "SelectedVisibleIndex":
                                    if (obj != null)
                                    {
                                        bindings.Update_SelectedVisibleIndex(obj.SelectedVisibleIndex, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                    }
                }

                /// <summary>
                /// Same subscription swap as the other trackers: detach from the current dataRoot,
                /// then attach to obj and make it the dataRoot when it is non-null.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Camera.ExposureMeteringSettingViewModel obj)
                {
                    CameraSettingsTemplates_obj53_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        // Detaching first means that passing the current root again leaves exactly
                        // one handler attached.
                        if(bindings.dataRoot != null)
                        {
                            bindings.dataRoot.PropertyChanged -= this.PropertyChanged_;
                        }
                        // With obj null, the old root stays in dataRoot but no longer raises
                        // events into this tracker.
                        if(obj != null)
                        {
                            bindings.dataRoot = obj;
                            obj.PropertyChanged += this.PropertyChanged_;
                        }
                    }
                }

                /// <summary>
                /// Listens for PropertyChanged on the VisibleOptions collection itself. No property
                /// of the collection is bound, so both branches are empty. The handler's only
                /// effect is the TryGetBindingObject call, which releases listeners once the
                /// binding object is gone.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void PropertyChanged_VisibleOptions(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    
                    CameraSettingsTemplates_obj53_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        string propName = e.PropertyName;
                        System.Collections.ObjectModel.ObservableCollection<global::Obvoto.Studio.ViewModels.Settings.Camera.CameraEnumOption> obj = sender as System.Collections.ObjectModel.ObservableCollection<global::Obvoto.Studio.ViewModels.Settings.Camera.CameraEnumOption>;
                        if(string.IsNullOrEmpty(propName))
                        {
                            /* Update all of the bindings. */
                            if(obj != null)
                            {
                            }
                        }
                        else
                        {
                            /* Update specific properties (based upon the name passed in) */
                            switch (propName)
                            {
                            }
                        }
                    }
                }
                /// <summary>
                /// CollectionChanged handler for VisibleOptions. It does no per-item work, because
                /// the SegmentedEx receives the collection itself as ItemsSource. Its one effect is
                /// the TryGetBindingObject call.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void CollectionChanged_VisibleOptions(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    /* Ignore the NotifyCollectionChangedAction in case we can handle any updates without having to recreate the entire collection. */
                    
                    CameraSettingsTemplates_obj53_Bindings bindings = TryGetBindingObject();
                }

                /// <summary>
                /// Keeps the PropertyChanged and CollectionChanged subscriptions on whichever
                /// VisibleOptions collection is currently bound. It works only from
                /// cache_VisibleOptions and does not touch the binding object.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void UpdateChildListeners_VisibleOptions(System.Collections.ObjectModel.ObservableCollection<global::Obvoto.Studio.ViewModels.Settings.Camera.CameraEnumOption> obj)
                {
                    // Passing the already cached collection is a no-op. For example, a second
                    // Update with the same list leaves one handler of each kind attached rather
                    // than two.
                    if (obj != cache_VisibleOptions)
                    {
                        // The old collection is detached from both events before the cache is
                        // cleared, so it stops calling into this tracker.
                        if (cache_VisibleOptions != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_VisibleOptions).PropertyChanged -= this.PropertyChanged_VisibleOptions;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)cache_VisibleOptions).CollectionChanged -= this.CollectionChanged_VisibleOptions;
                            cache_VisibleOptions = null;
                        }
                        // A null collection just leaves the cache empty. That is how
                        // ReleaseAllListeners detaches it.
                        if (obj != null)
                        {
                            cache_VisibleOptions = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += this.PropertyChanged_VisibleOptions;
                            obj.CollectionChanged += this.CollectionChanged_VisibleOptions;
                        }
                    }
                }
                /// <summary>
                /// The collection currently subscribed to. Only UpdateChildListeners_VisibleOptions
                /// reads or changes it.
                /// </summary>
                private System.Collections.ObjectModel.ObservableCollection<global::Obvoto.Studio.ViewModels.Settings.Camera.CameraEnumOption> cache_VisibleOptions = null;

                /// <summary>
                /// Registers a SelectedIndex change callback on the SegmentedEx. A user's choice
                /// then flows back through UpdateTwoWay_54_SelectedIndex into SelectedVisibleIndex.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void RegisterTwoWayListener_54(global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedIndexProperty, (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) =>
                    {
                        
                        CameraSettingsTemplates_obj53_Bindings bindings = TryGetBindingObject();
                        if(bindings != null)
                        {
                            bindings.UpdateTwoWay_54_SelectedIndex();
                        }
                    });
                }
            }
        
            /// <summary>
            /// Creates the tracker with a weak back-reference to this object before any Connect or
            /// ProcessBindings call can need it.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CameraSettingsTemplates_obj53_Bindings()
            {
                this.bindingsTracking = new CameraSettingsTemplates_obj53_BindingsTracking(this);
            }

            /// <summary>
            /// Called once per named element in the template with its connection id. Ids other than
            /// 53 and 54 are ignored.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                // The DeviceSetting is stored weakly; its DataContextChanged handler is the one
                // that ProcessBindings later removes.
                case 53:
                    {
                        obj53 = new global::System.WeakReference(((global::Obvoto.Studio.Ui.DeviceSetting)target));
                    }
                    break;
                // The SegmentedEx is stored and its two-way SelectedIndex callback is registered
                // right away, before any values are pushed. The initialized flag stops early
                // callbacks from writing back.
                case 54:
                    {
                        this.obj54 = ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx)target);
                        bindingsTracking.RegisterTwoWayListener_54(obj54);
                    }
                    break;
                default:
                    break;
                }
            }

            /// <summary>
            /// This template has no nested binding scopes, so no connector is returned for any id.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                return null;
            }

            /// <summary>
            /// Used while the template is driven by the element's DataContext. A null new value
            /// leaves the current root and values untouched; a non-null one becomes the root and
            /// triggers a full NOT_PHASED refresh.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }

            /// <summary>
            /// Returns false for every phase; the work happens in ProcessBindings.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ProcessBinding(uint phase)
            {
                return false;
            }

            /// <summary>
            /// Adapter for the list container event: it forwards Item, ItemIndex and Phase and
            /// returns the next phase wanted, which is always -1 here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            /// <summary>
            /// Resetting for reuse only releases listeners; dataRoot and initialized keep their
            /// values until the next ProcessBindings.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void ResetTemplate()
            {
                Recycle();
            }

            /// <summary>
            /// Called by item containers with the item for this template. Phase 0 installs the item
            /// as the data root. Every phase then calls Update_ with mask 1 &lt;&lt; phase. For
            /// example, phase 0 gives mask 1, which passes every check, while phase 2 gives 4,
            /// which passes none, so only the listeners are refreshed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                // Only phase 0 does the setup; nextPhase stays -1, so no later phases are
                // requested.
                if (phase == (0))
                {
                    nextPhase = -1;
                    this.SetDataRoot(item);
                    // From the first item onward, the container supplies the data, so the
                    // DeviceSetting's DataContextChanged handler is removed. A later DataContext
                    // change then no longer replaces the root.
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        var crs = obj53.Target as global::Obvoto.Studio.Ui.DeviceSetting;
                        if(crs != null)
                        {
                            crs.DataContextChanged -= DataContextChangedHandler;
                        }
                    }

                    initialized = true;
                    
                }
                // The item is cast with as, so an item of another type makes Update_ detach from
                // the current root and push nothing except the static member paths.
                Update_(item as global::Obvoto.Studio.ViewModels.Settings.Camera.ExposureMeteringSettingViewModel, (1 << phase));
            }

            /// <summary>
            /// Releases the data-root and collection listeners so a recycled container stops
            /// reacting to its old view model.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }

            /// <summary>
            /// Refreshes only if nothing has been pushed yet. After ProcessBindings phase 0 or
            /// Update, this call does nothing.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Initialize()
            {
                if (!this.initialized)
                {
                    Update();
                }
            }
            
            /// <summary>
            /// Full refresh from the stored dataRoot with NOT_PHASED, which passes every phase
            /// check. Setting initialized afterwards turns on SelectedIndex write-back.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Update()
            {
                this.Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }
            
            /// <summary>
            /// Unlike Recycle, this also clears initialized. Control changes are not copied back
            /// until the next Update, and Initialize will push again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }

            /// <summary>
            /// No element of this template is loaded lazily, so every id is rejected with an
            /// ArgumentException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            /// <summary>
            /// Always releases the current listeners first. A non-null value becomes the root and
            /// returns true; null returns false and leaves the old root in place.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SetDataRoot(object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                // The cast is explicit, so an object that is not an
                // ExposureMeteringSettingViewModel throws InvalidCastException here.
                if (newDataRoot != null)
                {
                    this.dataRoot = (global::Obvoto.Studio.ViewModels.Settings.Camera.ExposureMeteringSettingViewModel) newDataRoot;
                    return true;
                }

                return false;
            }

            /// Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.ExposureMeteringSettingViewModel obj, int phase)
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.ExposureMeteringSettingViewModel obj, int phase)
            {
                // Moves the PropertyChanged subscription onto obj before any value is pushed, so a
                // change raised during the push is not missed. This also makes obj the dataRoot
                // when it is non-null.
                this.bindingsTracking.UpdateChildListeners_(obj);
                if(obj != null)
                {
                    // The three view-model values are pushed for a full refresh, a data change, or
                    // phase 0. VisibleOptions is pushed before SelectedVisibleIndex, so the index
                    // is set after ItemsSource holds the list it refers to.
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        this.Update_IsEnabled(obj.IsEnabled, phase);
                        this.Update_VisibleOptions(obj.VisibleOptions, phase);
                        this.Update_SelectedVisibleIndex(obj.SelectedVisibleIndex, phase);
                    }
                }
                // The member paths come from static members of CameraEnumOption, so they are
                // pushed even when obj is null. Their own phase checks skip them for DATA_CHANGED.
                this.Update_Obvoto_Studio_ViewModels_Settings_Camera_CameraEnumOption_LabelMemberPath(global::Obvoto.Studio.ViewModels.Settings.Camera.CameraEnumOption.LabelMemberPath, phase);
                this.Update_Obvoto_Studio_ViewModels_Settings_Camera_CameraEnumOption_DisplayNameMemberPath(global::Obvoto.Studio.ViewModels.Settings.Camera.CameraEnumOption.DisplayNameMemberPath, phase);
                this.Update_Obvoto_Studio_ViewModels_Settings_Camera_CameraEnumOption_IsEnabledMemberPath(global::Obvoto.Studio.ViewModels.Settings.Camera.CameraEnumOption.IsEnabledMemberPath, phase);
            }
            /// <summary>
            /// Update_IsEnabled
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void Update_IsEnabled(bool obj, int phase)
            {
                // IsEnabled is passed on for a full refresh, a data change, or phase 0.
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // The DeviceSetting may have been collected. In that case the value is dropped
                    // without error.
                    var crs = obj53.Target as global::Obvoto.Studio.Ui.DeviceSetting;
                    if(crs != null) 
                    {
                        CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(crs, obj);
                    }
                }
            }
            /// <summary>
            /// Update_Obvoto_Studio_ViewModels_Settings_Camera_CameraEnumOption_LabelMemberPath
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void Update_Obvoto_Studio_ViewModels_Settings_Camera_CameraEnumOption_LabelMemberPath(string obj, int phase)
            {
                // Runs only for NOT_PHASED or phase 0, never for DATA_CHANGED. The label path
                // becomes the SegmentedEx's AutomationIdMemberPath.
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Controls_SegmentedEx_AutomationIdMemberPath(this.obj54, obj, null);
                }
            }
            /// <summary>
            /// Update_Obvoto_Studio_ViewModels_Settings_Camera_CameraEnumOption_DisplayNameMemberPath
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void Update_Obvoto_Studio_ViewModels_Settings_Camera_CameraEnumOption_DisplayNameMemberPath(string obj, int phase)
            {
                // The same display-name path is used for both the automation name and the tooltip
                // of each segment, under the same phase rule as the label path.
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Controls_SegmentedEx_AutomationNamePath(this.obj54, obj, null);
                    CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Controls_SegmentedEx_TooltipPath(this.obj54, obj, null);
                }
            }
            /// <summary>
            /// Update_Obvoto_Studio_ViewModels_Settings_Camera_CameraEnumOption_IsEnabledMemberPath
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void Update_Obvoto_Studio_ViewModels_Settings_Camera_CameraEnumOption_IsEnabledMemberPath(string obj, int phase)
            {
                // Sets which item property the SegmentedEx reads to decide whether a segment is
                // enabled. It runs only for a full refresh or phase 0.
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Controls_SegmentedEx_ItemEnabledMemberPath(this.obj54, obj, null);
                }
            }
            /// <summary>
            /// Update_VisibleOptions
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void Update_VisibleOptions(System.Collections.ObjectModel.ObservableCollection<global::Obvoto.Studio.ViewModels.Settings.Camera.CameraEnumOption> obj, int phase)
            {
                // The collection listeners are re-pointed before the phase check, so they follow
                // the current collection even for phases that push nothing.
                bindingsTracking.UpdateChildListeners_VisibleOptions(obj);
                // The collection is handed to ItemsSource as is; a null value is passed through as
                // well.
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(this.obj54, obj, null);
                }
            }
            /// <summary>
            /// Update_SelectedVisibleIndex
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void Update_SelectedVisibleIndex(int obj, int phase)
            {
                // The selected index is pushed as a plain int, with no range check against the
                // number of visible options.
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedIndex(this.obj54, obj);
                }
            }
            /// <summary>
            /// Copies the SegmentedEx's SelectedIndex into SelectedVisibleIndex when the control's
            /// selection changes.
            /// </summary>
            private void UpdateTwoWay_54_SelectedIndex()
            {
                // Write-back needs both a completed first push and a data root, so changes raised
                // before Update, or after StopTracking, stay in the control.
                if (initialized && dataRoot != null)
                {
                    dataRoot.SelectedVisibleIndex = this.obj54.SelectedIndex;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        private partial class CameraSettingsTemplates_obj56_Bindings: global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICameraSettingsTemplates_Bindings
        {

            /// <summary>
            /// Binding object for the auto-exposure template: an AutoExposureSettingViewModel
            /// drives a single DeviceSetting through IsSettingEnabled and a two-way IsToggled.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Camera.AutoExposureSettingViewModel dataRoot;
            private bool initialized;

            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);


            /// <summary>
            /// Ensures that ProcessBindings removes DataContextChangedHandler from the
            /// DeviceSetting only on its first phase 0 call.
            /// </summary>
            private bool removedDataContextHandler = false;

            /// <summary>
            /// The only bound element, held weakly; the setters and the write-back read Target each
            /// time.
            /// </summary>
            private global::System.WeakReference obj56;

            private CameraSettingsTemplates_obj56_BindingsTracking bindingsTracking;

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private partial class CameraSettingsTemplates_obj56_BindingsTracking
            {
                /// <summary>
                /// Weak link back to the binding object, so the view model's PropertyChanged
                /// delegate, which holds this tracker, does not hold the binding object as well.
                /// </summary>
                private global::System.WeakReference<CameraSettingsTemplates_obj56_Bindings> weakRefToBindingObj; 
    
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public CameraSettingsTemplates_obj56_BindingsTracking(CameraSettingsTemplates_obj56_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates_obj56_Bindings>(obj);
                }

                /// <summary>
                /// Returns the binding object, or null once it has been collected. On the first
                /// such miss, the reference is cleared and the listeners are released.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public CameraSettingsTemplates_obj56_Bindings TryGetBindingObject()
                {

                    CameraSettingsTemplates_obj56_Bindings bindingObject = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            /* The binding object is null so release the reference to it */
                            weakRefToBindingObj = null; 
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }

                /// <summary>
                /// This tracker subscribes only to the data root, so releasing means detaching from
                /// it by passing null.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void ReleaseAllListeners()
                {
                    this.UpdateChildListeners_(null);
                }

                /// <summary>
                /// Refreshes IsEnabled and IsOn for a null or empty property name, or just the
                /// named one. Other names are ignored.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    
                    CameraSettingsTemplates_obj56_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        string propName = e.PropertyName;
                        Obvoto.Studio.ViewModels.Settings.Camera.AutoExposureSettingViewModel obj = sender as Obvoto.Studio.ViewModels.Settings.Camera.AutoExposureSettingViewModel;
                        // Null or empty name means all properties may have changed, so both values
                        // are re-read with DATA_CHANGED.
                        if(string.IsNullOrEmpty(propName))
                        {
                            /* Update all of the bindings. */
                            if(obj != null)
                            {
                                bindings.Update_IsEnabled(obj.IsEnabled, DATA_CHANGED);
                                bindings.Update_IsOn(obj.IsOn, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            /* Update specific properties (based upon the name passed in) */
                            switch (propName)
                            {
                                case "IsEnabled":
                                    if (obj != null)
                                    {
                                        bindings.Update_IsEnabled(obj.IsEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsOn":
                                    if (obj != null)
                                    {
                                        bindings.Update_IsOn(obj.IsOn, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                    }
                }

                /// <summary>
                /// Swaps the PropertyChanged subscription to obj. Detaching first prevents a
                /// duplicate handler when the same view model is passed twice; null only detaches.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Camera.AutoExposureSettingViewModel obj)
                {
                    CameraSettingsTemplates_obj56_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        if(bindings.dataRoot != null)
                        {
                            bindings.dataRoot.PropertyChanged -= this.PropertyChanged_;
                        }
                        if(obj != null)
                        {
                            bindings.dataRoot = obj;
                            obj.PropertyChanged += this.PropertyChanged_;
                        }
                    }
                }
            }
        
            /// <summary>
            /// Creates the tracker up front so that Connect can register the IsToggled listener
            /// through it.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CameraSettingsTemplates_obj56_Bindings()
            {
                this.bindingsTracking = new CameraSettingsTemplates_obj56_BindingsTracking(this);
            }

            /// <summary>
            /// Only connection id 56 is handled; any other id is ignored.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                // The DeviceSetting is wrapped weakly and then handed to the tracker's two-way
                // IsToggled registration, read back from the weak reference's Target.
                case 56:
                    {
                        obj56 = new global::System.WeakReference(((global::Obvoto.Studio.Ui.DeviceSetting)target));
                        bindingsTracking.RegisterTwoWayListener_56(obj56.Target as global::Obvoto.Studio.Ui.DeviceSetting);
                    }
                    break;
                default:
                    break;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                return null;
            }

            /// <summary>
            /// While the element's DataContext drives the template, a non-null new value becomes
            /// the root and is pushed in full; a null value is ignored.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ProcessBinding(uint phase)
            {
                return false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void ResetTemplate()
            {
                Recycle();
            }

            /// <summary>
            /// Phase 0 installs the item as root and detaches the DataContextChanged handler once.
            /// Every phase then calls Update_ with 1 &lt;&lt; phase, so only phase 0, with mask 1,
            /// pushes values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if (phase == (0))
                {
                    nextPhase = -1;
                    this.SetDataRoot(item);
                    // After the first item arrives, the DeviceSetting's own DataContext changes no
                    // longer reset the root.
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        var crs = obj56.Target as global::Obvoto.Studio.Ui.DeviceSetting;
                        if(crs != null)
                        {
                            crs.DataContextChanged -= DataContextChangedHandler;
                        }
                    }

                    initialized = true;
                    
                }
                // An item that is not an AutoExposureSettingViewModel becomes null here, so
                // Update_ only detaches from the old root.
                Update_(item as global::Obvoto.Studio.ViewModels.Settings.Camera.AutoExposureSettingViewModel, (1 << phase));
            }

            /// <summary>
            /// Recycling only drops the PropertyChanged subscription; dataRoot and initialized stay
            /// until the next ProcessBindings.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }

            /// <summary>
            /// Pushes values only if no push has happened yet.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Initialize()
            {
                if (!this.initialized)
                {
                    Update();
                }
            }
            
            /// <summary>
            /// Full refresh from dataRoot with NOT_PHASED; setting initialized afterwards enables
            /// IsToggled write-back.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Update()
            {
                this.Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }
            
            /// <summary>
            /// Also clears initialized, so toggles in the control are not copied back until the
            /// next Update.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }

            /// <summary>
            /// This template has no lazily loaded elements, so any id is rejected with an
            /// ArgumentException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            /// <summary>
            /// Releases listeners, then stores a non-null root and returns true. The explicit cast
            /// throws for a value of another type; null returns false and keeps the old root.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SetDataRoot(object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = (global::Obvoto.Studio.ViewModels.Settings.Camera.AutoExposureSettingViewModel) newDataRoot;
                    return true;
                }

                return false;
            }

            /// Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.AutoExposureSettingViewModel obj, int phase)
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.AutoExposureSettingViewModel obj, int phase)
            {
                // The subscription moves to obj before values are pushed, and obj becomes dataRoot
                // when non-null.
                this.bindingsTracking.UpdateChildListeners_(obj);
                if(obj != null)
                {
                    // Both values are pushed for a full refresh, a data change, or phase 0.
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        this.Update_IsEnabled(obj.IsEnabled, phase);
                        this.Update_IsOn(obj.IsOn, phase);
                    }
                }
            }
            /// <summary>
            /// Update_IsEnabled
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void Update_IsEnabled(bool obj, int phase)
            {
                // Skipped when the phase does not match or the DeviceSetting has been collected.
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    var crs = obj56.Target as global::Obvoto.Studio.Ui.DeviceSetting;
                    if(crs != null) 
                    {
                        CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(crs, obj);
                    }
                }
            }
            /// <summary>
            /// Update_IsOn
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void Update_IsOn(bool obj, int phase)
            {
                // Pushes IsOn into the control's IsToggled under the same phase rule. This is the
                // view-model-to-control half of the two-way toggle.
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    var crs = obj56.Target as global::Obvoto.Studio.Ui.DeviceSetting;
                    if(crs != null) 
                    {
                        CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsToggled(crs, obj);
                    }
                }
            }
            /// <summary>
            /// Control-to-view-model half of the toggle: copies IsToggled into IsOn, but only after
            /// the first push and while a data root is set.
            /// </summary>
            private void UpdateTwoWay_56_IsToggled()
            {
                if (initialized && dataRoot != null)
                {
                    dataRoot.IsOn = (obj56.Target as global::Obvoto.Studio.Ui.DeviceSetting).IsToggled;
                }
            }
        }
    }
}
