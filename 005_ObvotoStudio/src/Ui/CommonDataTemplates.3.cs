/*
 * Keeps the controls of item templates in step with their view models: one template binds a
 * ComboBoxEx inside a DeviceSetting to a ColorRangeSettingViewModel, and another binds a
 * DeviceSettingsGroup and an ItemsControl to a CaptureSettingSectionViewModel. Connect first
 * stores the template's elements, and then either ProcessBindings (container content changes),
 * DataContextChangedHandler or Update sets the data root and runs Update_. Update_ walks each
 * property path and pushes values into the elements through XamlBindingSetters, gated by phase bit
 * flags. A nested tracking object subscribes to change events on every path node and re-runs only
 * the affected Update_ step with DATA_CHANGED. Property-changed callbacks on the controls write a
 * selected item or expanded state back into the view model, and only once the bindings are
 * initialized.
 */
using WinRT;
namespace Obvoto.Studio.Ui
{
    public   partial class CommonDataTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class CommonDataTemplates_obj83_Bindings :  global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICommonDataTemplates_Bindings
        {
            private partial class CommonDataTemplates_obj83_BindingsTracking
            {
                /// <summary>
                /// Hooks the combo box's SelectedItem dependency property so that every change made
                /// on the control side is pushed back through UpdateTwoWay_84_SelectedItem. The
                /// callback resolves the bindings object through the weak reference on each call,
                /// so nothing is written once that object has been collected.
                /// </summary>
                public void RegisterTwoWayListener_84( global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedItemProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback( (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) =>
                    {
                        // TryGetBindingObject returns null after the bindings object has been
                        // collected, and it also releases all listeners at that point.
                        CommonDataTemplates_obj83_Bindings bindings_ = TryGetBindingObject();
                        if (bindings_ != null)
                        {
                            bindings_.UpdateTwoWay_84_SelectedItem();
                        }
                           
                    }  ));
                }
            }
        }
        /// <summary>
        /// Binds one template instance: a DeviceSetting root (connection 87) whose IsSettingEnabled
        /// follows AudioVideoState.IsModifyingSettingsAllowed, and a ComboBoxEx (connection 88)
        /// whose ItemsSource is ColorRanges and whose SelectedItem is SelectedColorRange in both
        /// directions.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        private class CommonDataTemplates_obj87_Bindings :  global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICommonDataTemplates_Bindings
        {
            /// <summary>
            /// The view model currently bound. SetDataRoot assigns it, and so does the tracking
            /// object's UpdateChildListeners_ when it attaches the PropertyChanged handler. It is
            /// left unchanged when a null item or data context arrives.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Video.ColorRangeSettingViewModel dataRoot;
            /// <summary>
            /// Set after the first full or phase-0 update and cleared by StopTracking.
            /// UpdateTwoWay_88_SelectedItem checks it, so control-side selection changes reach the
            /// view model only while this is true.
            /// </summary>
            private bool initialized = false;
        
            /// <summary>
            /// Bit 31, which is int.MinValue as an int. It marks an update that does not come from
            /// container phasing, and every phase mask in this class accepts it.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            /// <summary>
            /// Bit 30 (1073741824) marks an update triggered by a PropertyChanged event. A step
            /// runs for it only if its mask includes 1 &lt;&lt; 30.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);
            
            /// <summary>
            /// Ensures the DataContextChanged handler is detached from the root element at most
            /// once, on the first phase-0 ProcessBindings call.
            /// </summary>
            private bool removedDataContextHandler = false;
        
            /// <summary>
            /// The root element is held weakly, so every use goes through Target and checks for
            /// null before writing to it.
            /// </summary>
            private global::System.WeakReference obj87;
            /// <summary>
            /// The child combo box is held strongly. Its ItemsSource and SelectedItem are written
            /// without a null check, so Connect for id 88 must run before any update.
            /// </summary>
            private global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx obj88;
            /// <summary>
            /// Created in the constructor and handed this instance. It reaches back only through a
            /// weak reference, so its event subscriptions do not keep the bindings object alive.
            /// </summary>
            private CommonDataTemplates_obj87_Bindings.CommonDataTemplates_obj87_BindingsTracking bindingsTracking;
                       
            public CommonDataTemplates_obj87_Bindings()
            {
                this.bindingsTracking = new CommonDataTemplates_obj87_Bindings.CommonDataTemplates_obj87_BindingsTracking(this);
            }
        
            // IComponentConnector
            public void Connect(int connectionId, object target)
            {
                // Any id other than 87 or 88 is ignored. Connecting id 88 also registers the
                // SelectedItem callback, so a second connect of the same id would register a
                // second callback.
                switch(connectionId)
                {
                case 87:
                    this.obj87 = new global::System.WeakReference(target.As<global::Obvoto.Studio.Ui.DeviceSetting>());
                    return;
                case 88:
                    this.obj88 = target.As<global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx>();
                    this.bindingsTracking.RegisterTwoWayListener_88(this.obj88);
                    return;
                }
            }
        
            /// <summary>
            /// There are no nested connectors in this template, so null is returned for every
            /// connection id.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                return null; 
            }
            
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                // A null new DataContext makes SetDataRoot return false. In that case the old data
                // root stays assigned and no update runs, but its listeners have already been
                // released.
                if ( SetDataRoot(args.NewValue) )
                {
                    this.Update();
                }
            }
            
            public bool ProcessBinding(uint phase)
            {
                throw new global::System.NotImplementedException();
            }
            
            /// <summary>
            /// The container phase is narrowed from uint to int. nextPhase always comes back as -1,
            /// so the container never schedules a later phase for this template.
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
               int nextPhase = -1;
               ProcessBindings(args.Item, args.ItemIndex, (int) args.Phase, out nextPhase);
               return nextPhase;

            }
            
            public void ResetTemplate()
            {
               // Only the event listeners are dropped. dataRoot and initialized keep their values
               // until the next ProcessBindings or SetDataRoot.
               Recycle();
            }
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                // Every binding step runs in phase 0, so no later phase is ever requested.
                nextPhase = -1;
        
                if (phase == 0) 
                {
                    nextPhase = -1;
        
                    // The return value is ignored here. With a null item, dataRoot keeps its
                    // previous value, but Update_ below still receives the null item and skips all
                    // value steps.
                    SetDataRoot(item);
        
                    // Once the container drives the template through ProcessBindings, DataContext
                    // changes on the root element should no longer trigger updates. The handler is
                    // therefore removed the first time phase 0 is processed.
                    if ( !removedDataContextHandler )
                    {
                        removedDataContextHandler = true;
                        global::Obvoto.Studio.Ui.DeviceSetting element87 = obj87.Target as global::Obvoto.Studio.Ui.DeviceSetting;
                        if ( element87 != default(global::Obvoto.Studio.Ui.DeviceSetting) )
                        {
                            element87.DataContextChanged -= DataContextChangedHandler;
                            }
                    }
                    initialized = true;
                }

                // Converts the phase number into its bit, so phase 0 becomes 1 and phase 2 becomes
                // 4. Only bit 0 matches the masks below, so for any phase above 0 only the
                // listener step at the top of Update_ runs.
                Update_(item.As<global::Obvoto.Studio.ViewModels.Settings.Video.ColorRangeSettingViewModel>(), 1 << phase);
        
            }
        
            public void Recycle()
            {
                // Unsubscribes from the data root, AudioVideoState, ColorRanges and
                // SelectedColorRange, so a recycled container stops reacting to its old item.
                bindingsTracking.ReleaseAllListeners();
            }
        
            public void Initialize()
            {
                // An instance already populated by ProcessBindings or Update is not refreshed
                // again here.
                if (!initialized)
                {
                    Update();
                }
            }
            
            public void Update()
            {
                // NOT_PHASED matches every mask, so all bound values are written. Example: (1 <<
                // 31) & ((1 << 0) | (1 << 31) | (1 << 30)) is nonzero.
                Update_(dataRoot, NOT_PHASED);
                initialized = true;
            }
            
            public void StopTracking()
            {
                // Clearing initialized here also blocks SelectedItem write-backs until the next
                // Initialize or Update.
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }
        
            public void DisconnectUnloadedObject(int connectionId)
            {
                // No element in this template is deferred, so every call throws, whatever the
                // connection id.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }
        
            public bool SetDataRoot(object newDataRoot)
            {
                // Listeners on the previous root and its children are released before the new root
                // is assigned. Update_ later attaches them to the new root.
                bindingsTracking.ReleaseAllListeners();
                if ( newDataRoot != null )
                {
                    this.dataRoot = newDataRoot.As<global::Obvoto.Studio.ViewModels.Settings.Video.ColorRangeSettingViewModel>();
                    return true;
                }
                return false;
            }
            
        
            // Update methods for each path node used in binding steps.
            private void  Update_(global::Obvoto.Studio.ViewModels.Settings.Video.ColorRangeSettingViewModel obj, int phase)
            {
                
                // The listeners are re-pointed before the null check. A null obj therefore still
                // detaches the root's PropertyChanged handler.
                bindingsTracking.UpdateChildListeners_(obj);
        
                if (null != obj)
                {
                    // In this class every step uses the same mask, so phase 0, full updates and
                    // data-change updates all refresh the three child paths.
                    if( (phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0 )
                    {
                        // AudioVideoState is an intermediate node, so its own update also moves
                        // the child listener to the new state object before reading
                        // IsModifyingSettingsAllowed.
                        Update_AudioVideoState(obj.AudioVideoState, phase);
                        Update_ColorRanges(obj.ColorRanges, phase);
                        Update_SelectedColorRange(obj.SelectedColorRange, phase);
                    }
                }
            }
            private void  Update_AudioVideoState(global::Obvoto.Studio.ViewModels.IAudioVideoState obj, int phase)
            {
                
                // Subscribes to the new AudioVideoState and unsubscribes from the old one. A null
                // state only detaches, and nothing is written to the root element.
                bindingsTracking.UpdateChildListeners_AudioVideoState(obj);
        
                if (null != obj)
                {
                    if( (phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0 )
                    {
                        Update_AudioVideoState_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, phase);
                    }
                }
            }
            private void  Update_AudioVideoState_IsModifyingSettingsAllowed(bool obj, int phase)
            {
                
                if( (phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0 )
                {
                    // The root element may already have been collected, because only a weak
                    // reference is held. In that case the value is dropped.
                    if ((obj87.Target as global::Obvoto.Studio.Ui.DeviceSetting) != default(global::Obvoto.Studio.Ui.DeviceSetting) )
                    {
                        XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled((obj87.Target as global::Obvoto.Studio.Ui.DeviceSetting), obj);
                    }
                }
            }
            private void  Update_ColorRanges(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_COLOR_RANGE>> obj, int phase)
            {
                
                // Changes to the collection itself are subscribed here. The combo box's
                // ItemsSource is replaced only when the ColorRanges property itself reports a
                // change.
                bindingsTracking.UpdateChildListeners_ColorRanges(obj);
        
                if( (phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0 )
                {
                    // A null collection is passed through as well, which clears the combo box's
                    // items.
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(obj88, obj, null);
                }
            }
            private void  Update_SelectedColorRange(global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_COLOR_RANGE> obj, int phase)
            {
                
                // The selected item is tracked so that its own property events are observed, but
                // those events do not lead to a SelectedItem rewrite.
                bindingsTracking.UpdateChildListeners_SelectedColorRange(obj);
        
                if( (phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0 )
                {
                    // Setting SelectedItem here also fires the dependency property callback
                    // registered in Connect. That writes the same value back to SelectedColorRange
                    // when initialized is true.
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedItem(obj88, obj, null);
                }
            }

            private void UpdateTwoWay_88_SelectedItem()
            {
                // Write-backs are skipped before the first update and after StopTracking, and also
                // when no data root has ever been assigned.
                if (initialized && dataRoot != null)
                {
                    // The explicit cast throws InvalidCastException if the combo box holds an item
                    // of another type. A null selection is written through as null.
                    this.dataRoot.SelectedColorRange = (global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_COLOR_RANGE>)((global::Microsoft.UI.Xaml.Controls.Primitives.Selector)obj88).SelectedItem;
                }
            }

            /// <summary>
            /// Owns every event subscription for one bindings object, with one cached reference per
            /// tracked path node. It compares incoming nodes with these caches so that re-running
            /// an update never subscribes twice.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private class CommonDataTemplates_obj87_BindingsTracking 
            {
                /// <summary>
                /// The weak reference lets the bindings object be collected while view models still
                /// hold this object's handlers. It is set to null once the target is found gone.
                /// </summary>
                private global::System.WeakReference<CommonDataTemplates_obj87_Bindings> weakRefToBindingObj; 

                /// <summary>
                /// The AudioVideoState instance that currently has PropertyChanged_AudioVideoState
                /// attached, or null when none is attached.
                /// </summary>
                private global::Obvoto.Studio.ViewModels.IAudioVideoState cache_AudioVideoState = null;

                /// <summary>
                /// The ColorRanges collection that currently has both the property and collection
                /// handlers attached.
                /// </summary>
                private global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_COLOR_RANGE>> cache_ColorRanges = null;

                /// <summary>
                /// The SelectedColorRange item that currently has
                /// PropertyChanged_SelectedColorRange attached.
                /// </summary>
                private global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_COLOR_RANGE> cache_SelectedColorRange = null;

                public CommonDataTemplates_obj87_BindingsTracking(CommonDataTemplates_obj87_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CommonDataTemplates_obj87_Bindings>(obj);
                }
        
                public CommonDataTemplates_obj87_Bindings TryGetBindingObject()
                {
                    CommonDataTemplates_obj87_Bindings bindings_ = null;
                    if ( weakRefToBindingObj != null )
                    {
                        // When the target has been collected, the reference is set to null before
                        // ReleaseAllListeners runs. The nested TryGetBindingObject call inside
                        // UpdateChildListeners_ then returns null at once and does not recurse.
                        weakRefToBindingObj.TryGetTarget(out bindings_);
                        if ( bindings_ == null )
                        {
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindings_;
                }
                public void ReleaseAllListeners()
                {
                    // Passing null to each step detaches it and clears its cache. For the root,
                    // the handler is detached only while the bindings object is still reachable.
                    UpdateChildListeners_(null);                    
                    UpdateChildListeners_AudioVideoState(null);                    
                    UpdateChildListeners_ColorRanges(null);                    
                    UpdateChildListeners_SelectedColorRange(null);                    
                }
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CommonDataTemplates_obj87_Bindings bindings_ = TryGetBindingObject();
                    if (bindings_ != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.Settings.Video.ColorRangeSettingViewModel obj = (sender as global::Obvoto.Studio.ViewModels.Settings.Video.ColorRangeSettingViewModel);
                        // A null or empty property name means that every property may have
                        // changed, so all three child paths are refreshed.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (obj != null)
                            {
                                bindings_.Update_AudioVideoState(obj.AudioVideoState, DATA_CHANGED);
                                bindings_.Update_ColorRanges(obj.ColorRanges, DATA_CHANGED);
                                bindings_.Update_SelectedColorRange(obj.SelectedColorRange, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // Property names are compared as exact strings. A change to any other
                            // property of the view model is ignored.
                            switch (propName)
                            {
                                case "AudioVideoState":
                                    if (obj != null)
                                    {
                                        bindings_.Update_AudioVideoState(obj.AudioVideoState, DATA_CHANGED);
                                    }
                                    break;
                                case "ColorRanges":
                                    if (obj != null)
                                    {
                                        bindings_.Update_ColorRanges(obj.ColorRanges, DATA_CHANGED);
                                    }
                                    break;
                                case "SelectedColorRange":
                                    if (obj != null)
                                    {
                                        bindings_.Update_SelectedColorRange(obj.SelectedColorRange, DATA_CHANGED);
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
        
                }
                
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Video.ColorRangeSettingViewModel obj)
                {
                    CommonDataTemplates_obj87_Bindings bindings_ = TryGetBindingObject();
                    if (bindings_ != null)
                    {                        
                        // The handler is removed from the current root even when obj is the same
                        // instance. Together with the re-add below, this keeps exactly one
                        // subscription after each Update_.
                        if (bindings_.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)bindings_.dataRoot).PropertyChanged -= PropertyChanged_;
                        }
                
                        if (obj != null)
                        {
                            // The data root is also assigned here, so a root reached through
                            // Update_ becomes the one that two-way write-backs target.
                            bindings_.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_;
                        }
                    }
                }
                public void PropertyChanged_AudioVideoState(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CommonDataTemplates_obj87_Bindings bindings_ = TryGetBindingObject();
                    if (bindings_ != null)
                    {
                        string propName = e.PropertyName;
                        var obj = sender as global::Obvoto.Studio.ViewModels.IAudioVideoState;
                        // As with the root handler, an empty name refreshes the single bound
                        // property on this node.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (obj != null)
                            {
                                bindings_.Update_AudioVideoState_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                case "IsModifyingSettingsAllowed":
                                    if (obj != null)
                                    {
                                        bindings_.Update_AudioVideoState_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, DATA_CHANGED);
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
        
                }
                
                public void UpdateChildListeners_AudioVideoState(global::Obvoto.Studio.ViewModels.IAudioVideoState obj)
                {
                    // The comparison is by reference. Passing the already-cached state changes
                    // nothing, and passing a different instance moves the handler from the old one
                    // to the new one.
                    if (obj != cache_AudioVideoState)
                    {
                        if (cache_AudioVideoState != null)
                        {
                            cache_AudioVideoState.PropertyChanged -= PropertyChanged_AudioVideoState;
                            cache_AudioVideoState = null;
                        }
                        
                        if (obj != null)
                        {
                            cache_AudioVideoState = obj;
                            obj.PropertyChanged += PropertyChanged_AudioVideoState;
                            
                        }
                    }
                }
                public void PropertyChanged_ColorRanges(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    
                    // This handler only checks that the bindings object is still alive. It does
                    // not refresh any binding.
                    CommonDataTemplates_obj87_Bindings bindings_ = TryGetBindingObject();
                    if (bindings_ != null)
                    {
                        string propName = e.PropertyName;
                        
                        if (string.IsNullOrEmpty(propName))
                        {
                            
                        }
                    }
                }
                
                public void CollectionChanged_ColorRanges(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    
                    // Like the property handler above, this one checks that the bindings object is
                    // still alive and does not change any bound value.
                    CommonDataTemplates_obj87_Bindings bindings_ = TryGetBindingObject();
                    if (bindings_ != null)
                    {
                        
                    }
                }
                public void UpdateChildListeners_ColorRanges(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_COLOR_RANGE>> obj)
                {
                    // A new collection instance moves both the PropertyChanged and
                    // CollectionChanged subscriptions. The same instance leaves them untouched.
                    if (obj != cache_ColorRanges)
                    {
                        if (cache_ColorRanges != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged) cache_ColorRanges).PropertyChanged -= PropertyChanged_ColorRanges;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged) cache_ColorRanges).CollectionChanged -= CollectionChanged_ColorRanges;
                            cache_ColorRanges = null;
                        }
                        
                        if (obj != null)
                        {
                            cache_ColorRanges = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged) obj).PropertyChanged += PropertyChanged_ColorRanges;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged) obj).CollectionChanged += CollectionChanged_ColorRanges;
                            
                        }
                    }
                }
                public void PropertyChanged_SelectedColorRange(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    
                    // Only the liveness check runs here. No binding is refreshed from this item's
                    // own events.
                    CommonDataTemplates_obj87_Bindings bindings_ = TryGetBindingObject();
                    if (bindings_ != null)
                    {
                        string propName = e.PropertyName;
                        
                        if (string.IsNullOrEmpty(propName))
                        {
                            
                        }
                    }
                }
                public void UpdateChildListeners_SelectedColorRange(global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_COLOR_RANGE> obj)
                {
                    // The subscription follows the selected item by reference. Assigning the same
                    // item again causes no resubscription.
                    if (obj != cache_SelectedColorRange)
                    {
                        if (cache_SelectedColorRange != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged) cache_SelectedColorRange).PropertyChanged -= PropertyChanged_SelectedColorRange;
                            cache_SelectedColorRange = null;
                        }
                        
                        if (obj != null)
                        {
                            cache_SelectedColorRange = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged) obj).PropertyChanged += PropertyChanged_SelectedColorRange;
                            
                        }
                    }
                }


                public void RegisterTwoWayListener_88( global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx sourceObject)
                {
                    // Runs on every SelectedItem change of the combo box, including changes made
                    // by Update_SelectedColorRange. The callback is attached once per Connect call
                    // and is not removed by ReleaseAllListeners.
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedItemProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback( (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) =>
                    {
                        CommonDataTemplates_obj87_Bindings bindings_ = TryGetBindingObject();
                        if (bindings_ != null)
                        {
                            bindings_.UpdateTwoWay_88_SelectedItem();
                        }
                           
                    }  ));
                }
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        private partial class CommonDataTemplates_obj91_Bindings :  global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICommonDataTemplates_Bindings
        {
            /// <summary>
            /// Binds one template instance: a DeviceSettingsGroup root (connection 91), which is
            /// also treated as an Expander, and an ItemsControl (connection 92) that lists the
            /// section's settings. IsExpanded is written back to the view model.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.CaptureSettingSectionViewModel dataRoot;
            /// <summary>
            /// Set by the first phase-0 or full update and cleared by StopTracking.
            /// UpdateTwoWay_91_IsExpanded writes nothing while it is false.
            /// </summary>
            private bool initialized = false;
        
            /// <summary>
            /// Bit 31 marks full updates. Every mask in this class accepts it.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            /// <summary>
            /// Bit 30 marks updates caused by property changes. Only IsExpanded, IsVisible and
            /// Settings accept it, so the other values are written only on phase 0 or on full
            /// updates.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);
            
            /// <summary>
            /// The dictionary searched first for converters. SetConverterLookupRoot must set it
            /// before any update reaches Update_Kind or Update_IsVisible.
            /// </summary>
            global::Microsoft.UI.Xaml.ResourceDictionary localResources;
            private bool removedDataContextHandler = false;
        
            /// <summary>
            /// Held weakly, so each setter re-reads Target and skips the write if the root element
            /// is gone.
            /// </summary>
            private global::System.WeakReference obj91;
            /// <summary>
            /// Held strongly and written without a null check, so connection 92 must be connected
            /// before Update_Settings runs.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.ItemsControl obj92;
            private CommonDataTemplates_obj91_Bindings.CommonDataTemplates_obj91_BindingsTracking bindingsTracking;
                       
            public CommonDataTemplates_obj91_Bindings()
            {
                this.bindingsTracking = new CommonDataTemplates_obj91_Bindings.CommonDataTemplates_obj91_BindingsTracking(this);
            }
        
            // IComponentConnector
            public void Connect(int connectionId, object target)
            {
                // Connecting the root also registers the callback that writes IsExpanded back.
                // Other ids are ignored.
                switch(connectionId)
                {
                case 91:
                    this.obj91 = new global::System.WeakReference(target.As<global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup>());
                    this.bindingsTracking.RegisterTwoWayListener_91(this.obj91.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup);
                    return;
                case 92:
                    this.obj92 = target.As<global::Microsoft.UI.Xaml.Controls.ItemsControl>();
                    return;
                }
            }
        
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // No nested connectors exist for this template, so null is returned for any id.
                return null; 
            }
            
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                // A null new DataContext leaves the old data root in place and skips the update,
                // after its listeners have been released.
                if ( SetDataRoot(args.NewValue) )
                {
                    this.Update();
                }
            }
            
            public bool ProcessBinding(uint phase)
            {
                throw new global::System.NotImplementedException();
            }
            
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
               // The uint phase is narrowed to int. The returned -1 tells the container that no
               // further phase is needed.
               int nextPhase = -1;
               ProcessBindings(args.Item, args.ItemIndex, (int) args.Phase, out nextPhase);
               return nextPhase;

            }
            
            public void ResetTemplate()
            {
               // Releases the event listeners only. dataRoot and the connected elements stay as
               // they are.
               Recycle();
            }
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                // Every binding here completes in phase 0, so no follow-up phase is ever
                // requested.
                nextPhase = -1;
        
                if (phase == 0) 
                {
                    nextPhase = -1;
        
                    SetDataRoot(item);
        
                    // After the first phase-0 pass, container processing takes over from
                    // DataContextChanged, so the handler is detached from the root element once.
                    if ( !removedDataContextHandler )
                    {
                        removedDataContextHandler = true;
                        global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup element91 = obj91.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup;
                        if ( element91 != default(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup) )
                        {
                            element91.DataContextChanged -= DataContextChangedHandler;
                            }
                    }
                    initialized = true;
                }

                // Phase 0 maps to bit 1, which every mask accepts. A later phase such as 1 maps to
                // 2, which no mask accepts, so only the listeners are re-pointed.
                Update_(item.As<global::Obvoto.Studio.ViewModels.Settings.CaptureSettingSectionViewModel>(), 1 << phase);
        
            }
        
            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }
        
            public void Initialize()
            {
                // Does nothing if ProcessBindings or Update has already populated this instance.
                if (!initialized)
                {
                    Update();
                }
            }
            
            public void Update()
            {
                // Runs every step, including the ones that DATA_CHANGED skips, because NOT_PHASED
                // is part of every mask.
                Update_(dataRoot, NOT_PHASED);
                initialized = true;
            }
            
            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                // Besides dropping the listeners, this stops IsExpanded write-backs until the next
                // update sets initialized again.
                initialized = false;
            }
        
            public void DisconnectUnloadedObject(int connectionId)
            {
                // Nothing in this template is loaded on demand, so every call throws.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }
        
            public bool SetDataRoot(object newDataRoot)
            {
                // The previous root's subscriptions are removed before the new root is stored.
                bindingsTracking.ReleaseAllListeners();
                if ( newDataRoot != null )
                {
                    this.dataRoot = newDataRoot.As<global::Obvoto.Studio.ViewModels.Settings.CaptureSettingSectionViewModel>();
                    return true;
                }
                return false;
            }
            
        
            public void SetConverterLookupRoot(global::Microsoft.UI.Xaml.ResourceDictionary resources)
            {
                // Stores the dictionary that LookupConverter searches first.
                this.localResources = resources;
            }
        
            public global::Microsoft.UI.Xaml.Data.IValueConverter LookupConverter(string key)
            {
                // Looks in the local resources first and falls back to the application resources
                // only when the local dictionary lacks the key. The found object is cast to
                // IValueConverter, which throws InvalidCastException if it is some other type.
                return (global::Microsoft.UI.Xaml.Data.IValueConverter)(localResources.ContainsKey(key)?localResources[key]:global::Microsoft.UI.Xaml.Application.Current.Resources[key]);
            }
        
            // Update methods for each path node used in binding steps.
            private void  Update_(global::Obvoto.Studio.ViewModels.Settings.CaptureSettingSectionViewModel obj, int phase)
            {
                
                // Runs before the null check, so a null root still detaches the old root's
                // listener.
                bindingsTracking.UpdateChildListeners_(obj);
        
                if (null != obj)
                {
                    // Example: for DATA_CHANGED, (1 << 30) & ((1 << 0) | (1 << 31)) is 0. These
                    // values are therefore written only on phase 0 or on full updates and are not
                    // refreshed by property change events.
                    if( (phase & ((1 << 0) | (1 << 31))) != 0 )
                    {
                        Update_AutomationIdPrefix(obj.AutomationIdPrefix, phase);
                        Update_HasRestoreDefaults(obj.HasRestoreDefaults, phase);
                        Update_Kind(obj.Kind, phase);
                        Update_IsExpandable(obj.IsExpandable, phase);
                        Update_ShowDivider(obj.ShowDivider, phase);
                    }
                    // IsExpanded also accepts DATA_CHANGED, so a change reported for it updates
                    // the Expander.
                    if( (phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0 )
                    {
                        Update_IsExpanded(obj.IsExpanded, phase);
                    }
                    // The command is bound like the group's static values above and is not
                    // refreshed on change events.
                    if( (phase & ((1 << 0) | (1 << 31))) != 0 )
                    {
                        Update_RestoreDefaultsCommand(obj.RestoreDefaultsCommand, phase);
                    }
                    // Visibility and the settings list follow later changes, because their mask
                    // includes bit 30.
                    if( (phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0 )
                    {
                        Update_IsVisible(obj.IsVisible, phase);
                        Update_Settings(obj.Settings, phase);
                    }
                }
            }
            private void  Update_AutomationIdPrefix(string obj, int phase)
            {
                
                if( (phase & ((1 << 0) | (1 << 31))) != 0 )
                {
                    // Skips the write when the root element has been collected.
                    if ((obj91.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup) != default(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup) )
                    {
                        XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_AutomationIdPrefix((obj91.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup), obj, null);
                    }
                }
            }
            private void  Update_HasRestoreDefaults(bool obj, int phase)
            {
                
                // Same phase rule as the other static group values: only phase 0 or a full update
                // writes it.
                if( (phase & ((1 << 0) | (1 << 31))) != 0 )
                {
                    if ((obj91.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup) != default(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup) )
                    {
                        XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_HasRestoreDefaults((obj91.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup), obj);
                    }
                }
            }
            private void  Update_Kind(global::Obvoto.Studio.ViewModels.Settings.CaptureSettingSectionKind obj, int phase)
            {
                
                if( (phase & ((1 << 0) | (1 << 31))) != 0 )
                {
                    if ((obj91.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup) != default(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup) )
                    {
                        // The section kind passes through the CaptureSettingSectionTitleConverter
                        // resource, with target type object, and the result becomes the Expander
                        // header.
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Expander_Header((obj91.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup), LookupConverter("CaptureSettingSectionTitleConverter").Convert(obj, typeof(global::System.Object), null, null), null);
                    }
                }
            }
            private void  Update_IsExpandable(bool obj, int phase)
            {
                
                if( (phase & ((1 << 0) | (1 << 31))) != 0 )
                {
                    // IsExpandable is written to the group's IsCollapsible property.
                    if ((obj91.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup) != default(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup) )
                    {
                        XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_IsCollapsible((obj91.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup), obj);
                    }
                }
            }
            private void  Update_ShowDivider(bool obj, int phase)
            {
                
                if( (phase & ((1 << 0) | (1 << 31))) != 0 )
                {
                    if ((obj91.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup) != default(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup) )
                    {
                        // ShowDivider is written to the group's IsDividerVisible property.
                        XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_IsDividerVisible((obj91.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup), obj);
                    }
                }
            }
            private void  Update_IsExpanded(bool obj, int phase)
            {
                
                // This step also runs for DATA_CHANGED, so view model changes reach the Expander.
                // The Expander's own changes go back through UpdateTwoWay_91_IsExpanded.
                if( (phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0 )
                {
                    if ((obj91.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup) != default(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup) )
                    {
                        // Writing IsExpanded here can fire the callback registered for connection
                        // 91, which writes the same value back to the view model once initialized
                        // is true.
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Expander_IsExpanded((obj91.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup), obj);
                    }
                }
            }
            private void  Update_RestoreDefaultsCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand obj, int phase)
            {
                
                if( (phase & ((1 << 0) | (1 << 31))) != 0 )
                {
                    // The command is written as it is, and a null command is written through as
                    // null.
                    if ((obj91.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup) != default(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup) )
                    {
                        XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_RestoreDefaultsCommand((obj91.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup), obj, null);
                    }
                }
            }
            private void  Update_IsVisible(bool obj, int phase)
            {
                
                if( (phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0 )
                {
                    if ((obj91.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup) != default(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup) )
                    {
                        // The bool passes through the BoolToVisibleConverter resource, with target
                        // type Visibility, and the result is cast to Visibility. A converter
                        // returning anything else throws InvalidCastException.
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility((obj91.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup), (global::Microsoft.UI.Xaml.Visibility) LookupConverter("BoolToVisibleConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                    }
                }
            }
            private void  Update_Settings(global::Obvoto.BaseClasses.Core.Collections.FilteredObservableCollection<global::Obvoto.Studio.ViewModels.Settings.SettingItemViewModel> obj, int phase)
            {
                
                // The tracking object is pointed at the new settings collection before the
                // ItemsControl is given it.
                bindingsTracking.UpdateChildListeners_Settings(obj);
        
                if( (phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0 )
                {
                    // Also runs on DATA_CHANGED, so replacing the Settings collection swaps the
                    // ItemsControl's ItemsSource. A null collection clears it.
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(obj92, obj, null);
                }
            }

            private void UpdateTwoWay_91_IsExpanded()
            {
                // No value is written before the first update, after StopTracking, or when no data
                // root has been set.
                if (initialized && dataRoot != null)
                {
                    // The root element is read as an Expander, and its IsExpanded value is copied
                    // into the view model.
                    this.dataRoot.IsExpanded = ((global::Microsoft.UI.Xaml.Controls.Expander)(obj91.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup)).IsExpanded;
                }
            }
        }
    }
}
