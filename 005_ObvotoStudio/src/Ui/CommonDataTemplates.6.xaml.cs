/*
 * Keeps UI elements inside several data templates in step with their view models and EDID models.
 * Each binding class stores the template's elements as Connect hands them over, and takes its data
 * item either from a list container's phased processing or from a DataContext change. It then
 * pushes the item's properties into the elements through the shared XamlBindingSetters helpers. A
 * phase mask picks which values are written: NOT_PHASED for a full refresh, 1 << phase for
 * container phases, and DATA_CHANGED for property-change notifications. Nested tracking classes
 * hold only a weak link back to their binding object, subscribe to PropertyChanged on the current
 * data root, and route notifications and two-way control changes back into the binding object's
 * update methods.
 */
#pragma warning disable 1591

namespace Obvoto.Studio.Ui
{
    /// <summary>
    /// CommonDataTemplates
    /// </summary>
    public partial class CommonDataTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {

        /// <summary>
        /// CommonDataTemplates_obj3_Bindings
        /// </summary>
        private partial class CommonDataTemplates_obj3_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector , global::Obvoto.Studio.Ui.CommonDataTemplates.ICommonDataTemplates_Bindings
                        {
        
            /// <summary>
            /// Tracking information for bindings and related methods.
            /// </summary>
            private partial class CommonDataTemplates_obj3_BindingsTracking
            {
                /// <summary>
                /// Moves the root PropertyChanged subscription. The handler is first taken off
                /// whatever dataRoot the binding object currently holds, then obj becomes the new
                /// dataRoot and gets the handler. With obj null the handler is only removed, and
                /// dataRoot keeps its previous value.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Recording.AudioSourceSettingViewModel obj)
                {
                    // When TryGetBindingObject yields null, the call does nothing at all: no
                    // handler is removed and none is added.
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj3_Bindings bindingObj = TryGetBindingObject();
                    if (bindingObj != null)
                    {
                        if (bindingObj.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)bindingObj.dataRoot).PropertyChanged -= PropertyChanged_;
                        }
                        if (obj != null)
                        {
                            // dataRoot is assigned before subscribing, so the next call removes
                            // the handler from this same object. Two calls in a row with the same
                            // obj leave one handler, because the first step of the second call
                            // removes the earlier one.
                            bindingObj.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_;
                        }
                    }
                }
            
                /// <summary>
                /// Handles notifications from the AudioSourceSelectionViewModel that is watched
                /// through cache_AudioSourceSelection. A null or empty property name means any
                /// property may have changed, so all three bound values are refreshed. A known name
                /// refreshes only that value, and any other name refreshes nothing.
                /// CompleteUpdate(DATA_CHANGED) runs in every case once the binding object is
                /// alive.
                /// </summary>
                public void PropertyChanged_AudioSourceSelection(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj3_Bindings bindingObj = TryGetBindingObject();
                    if (bindingObj != null)
                    {
                        string propName = e.PropertyName;
                        // sender is cast with as, so a notification from an object of another type
                        // leaves data null. No value update is made then, though CompleteUpdate
                        // still runs.
                        global::Obvoto.Studio.ViewModels.AudioSourceSelectionViewModel data = sender as global::Obvoto.Studio.ViewModels.AudioSourceSelectionViewModel;
                        if(string.IsNullOrEmpty(propName))
                        {
                            if(data != null)
                            {
                                bindingObj.Update_AudioSourceSelection_IsWaveLinkBannerVisible(data.IsWaveLinkBannerVisible, DATA_CHANGED);
                                bindingObj.Update_AudioSourceSelection_SelectedGroupedOption(data.SelectedGroupedOption, DATA_CHANGED);
                                bindingObj.Update_AudioSourceSelection_IsWaveLinkPromotionVisible(data.IsWaveLinkPromotionVisible, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                // For example, a notification for "SelectedGroupedOption" takes
                                // the second case, and only the selected option is pushed, with
                                // DATA_CHANGED as its phase.
                                case "IsWaveLinkBannerVisible":
                                    {
                                        if(data != null)
                                        {
                                            bindingObj.Update_AudioSourceSelection_IsWaveLinkBannerVisible(data.IsWaveLinkBannerVisible, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "SelectedGroupedOption":
                                    {
                                        if(data != null)
                                        {
                                            bindingObj.Update_AudioSourceSelection_SelectedGroupedOption(data.SelectedGroupedOption, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsWaveLinkPromotionVisible":
                                    {
                                        if(data != null)
                                        {
                                            bindingObj.Update_AudioSourceSelection_IsWaveLinkPromotionVisible(data.IsWaveLinkPromotionVisible, DATA_CHANGED);
                                        }
                                    }
                                    break;
                            }
                        }
                        bindingObj.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// Watches at most one AudioSourceSelectionViewModel, kept in
                /// cache_AudioSourceSelection. Passing the same instance again changes nothing, so
                /// the handler is never added twice. A different instance first detaches from the
                /// old one, and null leaves nothing subscribed.
                /// </summary>
                public void UpdateChildListeners_AudioSourceSelection(global::Obvoto.Studio.ViewModels.AudioSourceSelectionViewModel obj)
                {
                    if(obj != cache_AudioSourceSelection)
                    {
                        if(cache_AudioSourceSelection != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_AudioSourceSelection).PropertyChanged -= PropertyChanged_AudioSourceSelection;
                            cache_AudioSourceSelection = null;
                        }
                        if(obj != null)
                        {
                            cache_AudioSourceSelection = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_AudioSourceSelection;
                        }
                    }
                }
        
                /// <summary>
                /// Hooks SelectedItem changes on the GroupedListView so a user selection flows back
                /// through UpdateTwoWay_10_SelectedItem. The callback captures only this tracking
                /// object and looks up the binding object each time it fires, so it does nothing
                /// once that object is gone.
                /// </summary>
                public void RegisterTwoWayListener_10(global::Obvoto.BaseClasses.WinUI.Ui.Controls.GroupedListView sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedItemProperty, (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) =>
                    {
                        global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj3_Bindings bindingObj = TryGetBindingObject();
                        if (bindingObj != null)
                        {
                            bindingObj.UpdateTwoWay_10_SelectedItem();
                        }
                    }
                    );
                }
            }
        };
        /// <summary>
        /// CommonDataTemplates_obj24_Bindings
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        private class CommonDataTemplates_obj24_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector , global::Obvoto.Studio.Ui.CommonDataTemplates.ICommonDataTemplates_Bindings
                        {
            /// <summary>
            /// Current data item. SetDataRoot and the tracking class's UpdateChildListeners_ both
            /// assign it, and Update and listener removal both read it.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Video.CustomEDIDSettingViewModel dataRoot = null;
            /// <summary>
            /// Set after a full Update or a phase-0 pass, so Initialize skips its own Update;
            /// StopTracking clears it again.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// Phase flag for a full refresh outside container phasing. 1 &lt;&lt; 31 is the sign
            /// bit, int.MinValue, and is distinct from bit 30 and bit 0, which are the other bits
            /// tested here.
            /// </summary>
            private const int NOT_PHASED     = (1 << 31);
            /// <summary>
            /// Flag that property-change handlers pass in. 1 &lt;&lt; 30 is 1073741824, distinct
            /// from both NOT_PHASED and the value 1 that phase 0 produces.
            /// </summary>
            private const int DATA_CHANGED   = (1 << 30);
            /// <summary>
            /// Makes sure the DataContextChanged handler is detached only once, on the first
            /// phase-0 pass.
            /// </summary>
            private bool removedDataContextHandler = false;
            /// <summary>
            /// The TextBlock is held through a WeakReference, so every use reads Target and checks
            /// it for null before writing.
            /// </summary>
            private global::System.WeakReference obj24;
            /// <summary>
            /// Owns the PropertyChanged subscription on dataRoot and links back to this object only
            /// weakly.
            /// </summary>
            private CommonDataTemplates_obj24_BindingsTracking bindingsTracking;
        
        
            /// <summary>
            /// CommonDataTemplates_obj24_Bindings
            /// </summary>
            public CommonDataTemplates_obj24_Bindings()
            {
        
                // The tracking object receives this instance so it can reach back, through a weak
                // reference, when it pushes property changes.
                bindingsTracking = new CommonDataTemplates_obj24_BindingsTracking(this);
            }
        
            /// <summary>
            /// Receives each element by its connection id. Only id 24 is stored, as a weak
            /// reference to the TextBlock, and any other id is ignored; As&lt;TextBlock&gt; is the
            /// WinRT-aware cast of target.
            /// </summary>
            public void Connect(int connectionId, global::System.Object target)
            {
                switch(connectionId)
                {
                    case 24:
                        {
                            this.obj24 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target));
                        }
                        break;
                    default:
                        break;
                }
            }
            /// <summary>
            /// Failsafe for deferred loading if the elements within the data template were not consumed.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int  connectionId, global::System.Object target)
            {
                // No nested connector exists for this template, so callers always get null.
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }
        
            /// <summary>
            /// OnDataContextChanged which is used when some bindings are not a OneTime Binding
            /// Sets the DataContext and Invokes Update
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                // A null NewValue makes SetDataRoot release the listeners and return false. Update
                // is then skipped, and the old dataRoot stays in place but is no longer
                // subscribed.
                if (SetDataRoot(args.NewValue))
                {
                    this.Update();
                }
            }
        
            /// <summary>
            /// Adapter for ContainerContentChanging: forwards the item, index and phase, and
            /// returns the next phase to request. That value is always -1 here, meaning no further
            /// phase.
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }
        
            // IDataTemplateExtension
            public void ResetTemplate()
            {
                // Resetting a recycled template only drops the property-change listeners. dataRoot
                // and the element's text stay as they are until the next item arrives.
                Recycle();
            }
        
            /// <summary>
            /// ProcessBindings
            /// </summary>
            // IDataTemplateComponent
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                // Phase 0 adopts item as the data root, detaches the DataContext route once, and
                // marks the bindings initialized; every phase then calls Update_ with the bit 1 <<
                // phase. Phase 0 gives mask 1, which matches the (1 << 0) test, so the text is
                // written. Phase 1 gives mask 2, which matches none of the tested bits, so only
                // the listener is refreshed.
                nextPhase = -1;
                if (phase == 0)
                {
                    nextPhase = -1;
                    this.SetDataRoot(item);
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        global::Microsoft.UI.Xaml.Controls.TextBlock element24 = this.obj24.Target as global::Microsoft.UI.Xaml.Controls.TextBlock;
                        if (element24 != null)
                        {
                            // After the first container pass, data arrives through
                            // ProcessBindings, so the element's DataContextChanged no longer
                            // drives this binding.
                            element24.DataContextChanged -= this.DataContextChangedHandler;
                        }
                    }
                    initialized = true;
                }
                // item is cast with As. A null item still reaches Update_, which then only removes
                // the root listener and writes no text.
                Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Video.CustomEDIDSettingViewModel>(item), 1 << (int)phase);
            }
        
            // IDataTemplateComponent
            public void Recycle()
            {
                // Detaches the root PropertyChanged handler but keeps dataRoot and the element
                // reference.
                this.bindingsTracking.ReleaseAllListeners();
            }
        
            // IDataTemplateComponent
            public void Initialize()
            {
                // Runs a full NOT_PHASED refresh only if neither Update nor a phase-0 pass has run
                // yet.
                if (!initialized)
                {
                    Update();
                }
            }
        
            // IDataTemplateComponent
            public void Update()
            {
                // Refreshes from the stored dataRoot, which may be null; in that case Update_ only
                // detaches listeners and writes nothing.
                Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }
        
            // IDataTemplateComponent
            public void StopTracking()
            {
                // Detaches listeners and clears initialized, so the next Initialize performs a
                // full Update again.
                this.bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }
        
            /// <summary>
            /// Disconnect
            /// </summary>
            // IDataTemplateComponent
            public void DisconnectUnloadedObject(int connectionId)
            {
                // This template has no deferred elements, so every call is rejected with
                // ArgumentException.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }
        
            /// <summary>
            /// Releases the current listeners and sets the new data root.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                // Listeners are released before dataRoot is replaced, so the unsubscribe targets
                // the previous root. The other order would leave the old object's handler
                // attached. Returns true when a non-null root was set; for null, listeners are
                // released but dataRoot keeps its previous value.
                this.bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Video.CustomEDIDSettingViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }
        
        
            /// <summary>
            /// Update_
            /// </summary>
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Video.CustomEDIDSettingViewModel obj, int phase)
            {
                // Subscribing comes first so later notifications from obj reach PropertyChanged_.
                // The text is then written for a full refresh, a property change or phase 0.
                this.bindingsTracking.UpdateChildListeners_(obj);
                if(obj != null)
                {
                    // With NOT_PHASED (int.MinValue) the AND keeps the sign bit, giving a nonzero
                    // result. With DATA_CHANGED it keeps 1073741824, and with phase 0 it keeps 1;
                    // any of these means write.
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        {
                            // Update_SelectedEDIDDisplayName
                            this.Update_SelectedEDIDDisplayName(obj.SelectedEDIDDisplayName, phase);
                        }
                    }
                }
            }
            /// <summary>
            /// Called both from Update_ and directly from PropertyChanged_, so it repeats the mask
            /// check. The string reaches the TextBlock only while the weakly held element is still
            /// alive.
            /// </summary>
            private void Update_SelectedEDIDDisplayName(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if(this.obj24.Target as global::Microsoft.UI.Xaml.Controls.TextBlock != null)
                    {
                        Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj24.Target as global::Microsoft.UI.Xaml.Controls.TextBlock, obj, null);
                    }
                }
            }
        
            /// <summary>
            /// Tracking information for bindings and related methods.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private class CommonDataTemplates_obj24_BindingsTracking
            {
                /// <summary>
                /// A weak link only. The view model's event keeps this tracking object reachable,
                /// but not the binding object behind it.
                /// </summary>
                global::System.WeakReference<global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj24_Bindings> weakRefToBindingObj;
        
                public CommonDataTemplates_obj24_BindingsTracking(global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj24_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj24_Bindings>(obj);
                }
        
                /// <summary>
                /// TryGetBindingObject
                /// </summary>
                public global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj24_Bindings TryGetBindingObject()
                {
                    // Returns the binding object while it exists. Once it has been collected, the
                    // reference is dropped and ReleaseAllListeners is called. That call reenters
                    // here, finds the reference null and gets null back, so UpdateChildListeners_
                    // then does nothing.
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj24_Bindings bindingObj = null;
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
        
                /// <summary>
                /// ReleaseAllListeners
                /// </summary>
                public void ReleaseAllListeners()
                {
                    // Passing null to UpdateChildListeners_ removes the root handler and
                    // subscribes nothing new.
                    UpdateChildListeners_(null);
                }
        
                /// <summary>
                /// PropertyChanged_
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // Routes root notifications. A null or empty name, or
                    // "SelectedEDIDDisplayName", re-reads SelectedEDIDDisplayName and writes it
                    // with DATA_CHANGED. Any other name is ignored, as is a sender of another
                    // type.
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj24_Bindings bindingObj = TryGetBindingObject();
                    if (bindingObj != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.Settings.Video.CustomEDIDSettingViewModel data = sender as global::Obvoto.Studio.ViewModels.Settings.Video.CustomEDIDSettingViewModel;
                        if(string.IsNullOrEmpty(propName))
                        {
                            if(data != null)
                            {
                                bindingObj.Update_SelectedEDIDDisplayName(data.SelectedEDIDDisplayName, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                case "SelectedEDIDDisplayName":
                                    {
                                        if(data != null)
                                        {
                                            bindingObj.Update_SelectedEDIDDisplayName(data.SelectedEDIDDisplayName, DATA_CHANGED);
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                }
                /// <summary>
                /// Same swap as the other root trackers: unsubscribe from the held dataRoot, then
                /// store obj and subscribe to it. A null obj only unsubscribes.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Video.CustomEDIDSettingViewModel obj)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj24_Bindings bindingObj = TryGetBindingObject();
                    if (bindingObj != null)
                    {
                        if (bindingObj.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)bindingObj.dataRoot).PropertyChanged -= PropertyChanged_;
                        }
                        if (obj != null)
                        {
                            bindingObj.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_;
                        }
                    }
                }
        
            }
        };
        /// <summary>
        /// CommonDataTemplates_obj28_Bindings
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        private class CommonDataTemplates_obj28_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector , global::Obvoto.Studio.Ui.CommonDataTemplates.ICommonDataTemplates_Bindings
                        {
            /// <summary>
            /// Data item for this template, an IEDIDModel. This class subscribes to nothing, so its
            /// text is written only by Update or during phase 0.
            /// </summary>
            private global::Obvoto.Studio.Models.EDID.IEDIDModel dataRoot = null;
            private bool initialized = false;
            private const int NOT_PHASED     = (1 << 31);
            private const int DATA_CHANGED   = (1 << 30);
            /// <summary>
            /// Dictionary that LookupConverter checks first. SetConverterLookupRoot has to set it
            /// before any conversion runs, since ContainsKey is called on it directly.
            /// </summary>
            private global::Microsoft.UI.Xaml.ResourceDictionary localResources;
            private bool removedDataContextHandler = false;
            /// <summary>
            /// Weak reference to the TextBlock; it is checked for a live target before every write.
            /// </summary>
            private global::System.WeakReference obj28;
        
        
            /// <summary>
            /// CommonDataTemplates_obj28_Bindings
            /// </summary>
            public CommonDataTemplates_obj28_Bindings()
            {
        
            }
        
            /// <summary>
            /// Only id 28, the TextBlock, is kept; all other ids are ignored.
            /// </summary>
            public void Connect(int connectionId, global::System.Object target)
            {
                switch(connectionId)
                {
                    case 28:
                        {
                            this.obj28 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target));
                        }
                        break;
                    default:
                        break;
                }
            }
            /// <summary>
            /// Failsafe for deferred loading if the elements within the data template were not consumed.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int  connectionId, global::System.Object target)
            {
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }
        
            /// <summary>
            /// OnDataContextChanged which is used when some bindings are not a OneTime Binding
            /// Sets the DataContext and Invokes Update
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                // With no listeners to manage, a non-null NewValue simply replaces dataRoot and
                // triggers a full refresh, while null changes nothing.
                if (SetDataRoot(args.NewValue))
                {
                    this.Update();
                }
            }
        
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }
        
            // IDataTemplateExtension
            public void ResetTemplate()
            {
                // Recycle is empty for this class, so a reset leaves dataRoot and the text
                // untouched.
                Recycle();
            }
        
            /// <summary>
            /// ProcessBindings
            /// </summary>
            // IDataTemplateComponent
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                // Phase 0 stores the item and detaches the DataContext route once. Any phase then
                // calls Update_, which acts only for mask 1 (phase 0) or NOT_PHASED.
                nextPhase = -1;
                if (phase == 0)
                {
                    nextPhase = -1;
                    this.SetDataRoot(item);
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        global::Microsoft.UI.Xaml.Controls.TextBlock element28 = this.obj28.Target as global::Microsoft.UI.Xaml.Controls.TextBlock;
                        if (element28 != null)
                        {
                            element28.DataContextChanged -= this.DataContextChangedHandler;
                        }
                    }
                    initialized = true;
                }
                Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Models.EDID.IEDIDModel>(item), 1 << (int)phase);
            }
        
            // IDataTemplateComponent
            public void Recycle()
            {
            }
        
            // IDataTemplateComponent
            public void Initialize()
            {
                // Falls back to a full refresh from dataRoot if no phase-0 pass or Update has
                // happened yet.
                if (!initialized)
                {
                    Update();
                }
            }
        
            // IDataTemplateComponent
            public void Update()
            {
                // Refreshes from the stored root, even when it is null; the converter then
                // receives null.
                Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }
        
            // IDataTemplateComponent
            public void StopTracking()
            {
            }
        
            /// <summary>
            /// Disconnect
            /// </summary>
            // IDataTemplateComponent
            public void DisconnectUnloadedObject(int connectionId)
            {
                // No deferred elements exist, so any id is rejected with ArgumentException.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }
        
            /// <summary>
            /// Sets the new data root.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                // There are no listeners to release. Null returns false and the previous root
                // remains.
                if (newDataRoot != null)
                {
                    dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.Models.EDID.IEDIDModel>(newDataRoot);
                    return true;
                }
                return false;
            }
            /// <summary>
            /// SetConverterLookupRoot
            /// </summary>
            public void SetConverterLookupRoot(global::Microsoft.UI.Xaml.ResourceDictionary resources)
            {
                // Stores the dictionary that LookupConverter checks before the application-level
                // resources.
                localResources = resources;
            }
        
            /// <summary>
            /// Performs a ResourceDictionary lookup of a converter by key reference, first checking for any locally referenced dictionaries and then deferring to app-level theme lookup.
            /// </summary>
            public global::Microsoft.UI.Xaml.Data.IValueConverter LookupConverter(string key)
            {
                // A key found in localResources wins; otherwise Application.Current.Resources is
                // indexed with the same key. The result is cast to IValueConverter, so a resource
                // of another type throws InvalidCastException.
                return (global::Microsoft.UI.Xaml.Data.IValueConverter) (localResources.ContainsKey(key) ? localResources[key] : global::Microsoft.UI.Xaml.Application.Current.Resources[key]);
            }
        
            /// <summary>
            /// Update_
            /// </summary>
            private void Update_(global::Obvoto.Studio.Models.EDID.IEDIDModel obj, int phase)
            {
                // DATA_CHANGED is absent from this mask because nothing here raises it. The text
                // comes from the "EDIDToNameConverter" resource, applied to the whole IEDIDModel
                // with no null check, and its result is cast to string.
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    {
                        {
                            if(this.obj28.Target as global::Microsoft.UI.Xaml.Controls.TextBlock != null)
                            {
                                Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj28.Target as global::Microsoft.UI.Xaml.Controls.TextBlock, (global::System.String) LookupConverter("EDIDToNameConverter").Convert(obj, typeof(global::System.String), null, null), null);
                            }
                        }
                    }
                }
            }
        
        };
        /// <summary>
        /// CommonDataTemplates_obj19_Bindings
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        private partial class CommonDataTemplates_obj19_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector , global::Obvoto.Studio.Ui.CommonDataTemplates.ICommonDataTemplates_Bindings
                        {
            /// <summary>
            /// View model that drives the whole template; SetDataRoot and the tracking class
            /// replace it.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Video.CustomEDIDSettingViewModel dataRoot = null;
            private bool initialized = false;
            private const int NOT_PHASED     = (1 << 31);
            private const int DATA_CHANGED   = (1 << 30);
            /// <summary>
            /// Dictionary that LookupConverter checks first, for the "BoolToVisibleConverter"
            /// lookup.
            /// </summary>
            private global::Microsoft.UI.Xaml.ResourceDictionary localResources;
            private bool removedDataContextHandler = false;
            /// <summary>
            /// Only the DeviceSetting is held weakly. The Grid, DropDownButton, ProgressRing,
            /// GroupedListView and Button are strong fields, and the setters receive them without a
            /// null check.
            /// </summary>
            private global::System.WeakReference obj19; private global::Microsoft.UI.Xaml.Controls.Grid obj20; private global::Microsoft.UI.Xaml.Controls.DropDownButton obj21; private global::Microsoft.UI.Xaml.Controls.ProgressRing obj22; private global::Obvoto.BaseClasses.WinUI.Ui.Controls.GroupedListView obj25; private global::Microsoft.UI.Xaml.Controls.Button obj26;
            /// <summary>
            /// Owns the subscriptions on the root, on AudioVideoState and on Source, and the
            /// two-way listeners.
            /// </summary>
            private CommonDataTemplates_obj19_BindingsTracking bindingsTracking;
        
        
            /// <summary>
            /// CommonDataTemplates_obj19_Bindings
            /// </summary>
            public CommonDataTemplates_obj19_Bindings()
            {
        
                // The tracking object gets this instance at construction, before Connect registers
                // any two-way listener through it.
                bindingsTracking = new CommonDataTemplates_obj19_BindingsTracking(this);
            }
        
            /// <summary>
            /// Connect
            /// </summary>
            // ICommonDataTemplates_Bindings
            public void Connect(int connectionId, global::System.Object target)
            {
                // Ids 19 and 25 also register two-way listeners with the tracking object at
                // connect time. The matching write-back methods are UpdateTwoWay_19_IsToggled and
                // UpdateTwoWay_25_SelectedItem.
                switch(connectionId)
                {
                    case 19:
                        {
                            this.obj19 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target));
                            // The DeviceSetting is read back from the weak reference immediately
                            // after it is stored, so the listener is registered on the element
                            // that was just connected.
                            bindingsTracking.RegisterTwoWayListener_19(this.obj19.Target as global::Obvoto.Studio.Ui.DeviceSetting);
                        }
                        break;
                    case 20:
                        {
                            this.obj20 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                        }
                        break;
                    case 21:
                        {
                            this.obj21 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.DropDownButton>(target);
                        }
                        break;
                    case 22:
                        {
                            this.obj22 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ProgressRing>(target);
                        }
                        break;
                    case 25:
                        {
                            this.obj25 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Controls.GroupedListView>(target);
                            // The list is held strongly, and its listener is registered right
                            // away, before any data has arrived.
                            bindingsTracking.RegisterTwoWayListener_25(this.obj25);
                        }
                        break;
                    case 26:
                        {
                            this.obj26 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        }
                        break;
                    default:
                        break;
                }
            }
            /// <summary>
            /// Failsafe for deferred loading if the elements within the data template were not consumed.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int  connectionId, global::System.Object target)
            {
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }
        
            /// <summary>
            /// OnDataContextChanged which is used when some bindings are not a OneTime Binding
            /// Sets the DataContext and Invokes Update
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                // A non-null DataContext replaces the root and pushes every bound value; null only
                // releases listeners.
                if (SetDataRoot(args.NewValue))
                {
                    this.Update();
                }
            }
        
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }
        
            // IDataTemplateExtension
            public void ResetTemplate()
            {
                Recycle();
            }
        
            /// <summary>
            /// ProcessBindings
            /// </summary>
            // IDataTemplateComponent
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                // Same phase handling as the other templates. The DataContext route detached here
                // belongs to the DeviceSetting root element.
                nextPhase = -1;
                if (phase == 0)
                {
                    nextPhase = -1;
                    this.SetDataRoot(item);
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        global::Obvoto.Studio.Ui.DeviceSetting element19 = this.obj19.Target as global::Obvoto.Studio.Ui.DeviceSetting;
                        if (element19 != null)
                        {
                            element19.DataContextChanged -= this.DataContextChangedHandler;
                        }
                    }
                    initialized = true;
                }
                // For phase 1 and later the mask bit is 2, 4 and so on. No branch in Update_ tests
                // those bits, so only the listener refresh runs.
                Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Video.CustomEDIDSettingViewModel>(item), 1 << (int)phase);
            }
        
            // IDataTemplateComponent
            public void Recycle()
            {
                // Drops all property-change subscriptions so a recycled container stops reacting
                // to its previous item.
                this.bindingsTracking.ReleaseAllListeners();
            }
        
            // IDataTemplateComponent
            public void Initialize()
            {
                if (!initialized)
                {
                    Update();
                }
            }
        
            // IDataTemplateComponent
            public void Update()
            {
                // Full refresh from the stored root; a null root still updates the DropDownButton
                // content, setting it to null.
                Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }
        
            // IDataTemplateComponent
            public void StopTracking()
            {
                this.bindingsTracking.ReleaseAllListeners();
                // Detaches listeners and clears initialized, which also makes the two-way
                // write-backs skip until the next Update or phase-0 pass.
                initialized = false;
            }
        
            /// <summary>
            /// Disconnect
            /// </summary>
            // IDataTemplateComponent
            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }
        
            /// <summary>
            /// Releases the current listeners and sets the new data root.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                // Listeners come off the old root before dataRoot changes, so the old view model
                // keeps no handler from this template.
                this.bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Video.CustomEDIDSettingViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }
            /// <summary>
            /// SetConverterLookupRoot
            /// </summary>
            public void SetConverterLookupRoot(global::Microsoft.UI.Xaml.ResourceDictionary resources)
            {
                localResources = resources;
            }
        
            /// <summary>
            /// Performs a ResourceDictionary lookup of a converter by key reference, first checking for any locally referenced dictionaries and then deferring to app-level theme lookup.
            /// </summary>
            public global::Microsoft.UI.Xaml.Data.IValueConverter LookupConverter(string key)
            {
                return (global::Microsoft.UI.Xaml.Data.IValueConverter) (localResources.ContainsKey(key) ? localResources[key] : global::Microsoft.UI.Xaml.Application.Current.Resources[key]);
            }
        
            /// <summary>
            /// Update_
            /// </summary>
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Video.CustomEDIDSettingViewModel obj, int phase)
            {
                // The root's listener is refreshed first, then each bound property goes to its own
                // update method. The methods for nested objects, AudioVideoState and Source,
                // refresh their own listeners too. The command and the DropDownButton content are
                // applied only for a full refresh or phase 0, not for DATA_CHANGED.
                this.bindingsTracking.UpdateChildListeners_(obj);
                if(obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        {
                            // Update_AudioVideoState
                            this.Update_AudioVideoState(obj.AudioVideoState, phase);
                        }
                        {
                            // Update_IsCustomEDIDEnabled
                            this.Update_IsCustomEDIDEnabled(obj.IsCustomEDIDEnabled, phase);
                        }
                        {
                            // Update_IsEDIDPickerEnabled
                            this.Update_IsEDIDPickerEnabled(obj.IsEDIDPickerEnabled, phase);
                        }
                        {
                            // Update_IsSelectionInProgress
                            this.Update_IsSelectionInProgress(obj.IsSelectionInProgress, phase);
                        }
                        {
                            // Update_Source
                            this.Update_Source(obj.Source, phase);
                        }
                        {
                            // Update_SelectedEDIDModel
                            this.Update_SelectedEDIDModel(obj.SelectedEDIDModel, phase);
                        }
                    }
                    // Bindings here are one-time style: they are applied only on a full refresh or
                    // the first phase, never on a property-change pass.
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        {
                            // Update_OpenRecordingDirectoryPickerCommand
                            this.Update_OpenRecordingDirectoryPickerCommand(obj.OpenRecordingDirectoryPickerCommand, phase);
                        }
                    }
                }
                // This block sits outside the null check, so a null item still sets the
                // DropDownButton's Content, to null. The content is the whole view model, not one
                // of its properties.
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    {
                        // CustomEDIDSettingViewModel
                        Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(this.obj21, obj, null);
                    }
                }
            }
            /// <summary>
            /// The nested state object gets its listener before its value is read. A null state
            /// only updates listeners and leaves the DeviceSetting's IsSettingEnabled unchanged.
            /// </summary>
            private void Update_AudioVideoState(global::Obvoto.Studio.ViewModels.IAudioVideoState obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_AudioVideoState(obj);
                if(obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        {
                            // Update_AudioVideoState_IsModifyingSettingsAllowed
                            this.Update_AudioVideoState_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, phase);
                        }
                    }
                }
            }
            /// <summary>
            /// Writes IsSettingEnabled only while the weakly held DeviceSetting is still alive.
            /// </summary>
            private void Update_AudioVideoState_IsModifyingSettingsAllowed(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if(this.obj19.Target as global::Obvoto.Studio.Ui.DeviceSetting != null)
                    {
                        Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(this.obj19.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj);
                    }
                }
            }
            /// <summary>
            /// One flag drives two targets. True makes the Grid Visible and sets the DeviceSetting
            /// toggled; false collapses the Grid and clears the toggle.
            /// </summary>
            private void Update_IsCustomEDIDEnabled(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    {
                        {
                            // Cast IsCustomEDIDEnabled to Visibility
                            this.Update_IsCustomEDIDEnabled_Cast_IsCustomEDIDEnabled_To_Visibility(obj ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed, phase);
                        }
                    }
                }
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if(this.obj19.Target as global::Obvoto.Studio.Ui.DeviceSetting != null)
                    {
                        Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsToggled(this.obj19.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj);
                    }
                }
            }
            /// <summary>
            /// Receives the Visibility already converted from the flag and applies it to the Grid.
            /// </summary>
            private void Update_IsCustomEDIDEnabled_Cast_IsCustomEDIDEnabled_To_Visibility(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    {
                        Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj20, obj);
                    }
                }
            }
            /// <summary>
            /// IsEDIDPickerEnabled enables or disables the DropDownButton and the Button together,
            /// so the two can't disagree.
            /// </summary>
            private void Update_IsEDIDPickerEnabled(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    {
                        Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(this.obj21, obj);
                    }
                }
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    {
                        Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(this.obj26, obj);
                    }
                }
            }
            /// <summary>
            /// IsSelectionInProgress activates the ProgressRing and also sets its Visibility. The
            /// Visibility comes from the "BoolToVisibleConverter" resource, and its result is cast
            /// to Visibility.
            /// </summary>
            private void Update_IsSelectionInProgress(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    {
                        Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ProgressRing_IsActive(this.obj22, obj);
                    }
                }
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    {
                        Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj22, (Microsoft.UI.Xaml.Visibility) LookupConverter("BoolToVisibleConverter").Convert(obj, typeof(Microsoft.UI.Xaml.Visibility), null, null));
                    }
                }
            }
            /// <summary>
            /// The collection's listener is refreshed before the GroupedListView's item source is
            /// set to that same collection instance.
            /// </summary>
            private void Update_Source(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.Studio.Models.EDID.IEDIDModel> obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_Source(obj);
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    {
                        Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Controls_GroupedListView_ItemSource(this.obj25, obj, null);
                    }
                }
            }
            /// <summary>
            /// Pushes the model's selected EDID entry into the list's SelectedItem.
            /// </summary>
            private void Update_SelectedEDIDModel(global::Obvoto.Studio.Models.EDID.IEDIDModel obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    {
                        Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedItem(this.obj25, obj, null);
                    }
                }
            }
            /// <summary>
            /// The command is bound only on a full refresh or phase 0. A DATA_CHANGED pass skips
            /// this method, so a later command replacement is not applied here.
            /// </summary>
            private void Update_OpenRecordingDirectoryPickerCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    {
                        Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(this.obj26, obj, null);
                    }
                }
            }
        
            /// <summary>
            /// Writes the toggle state back to IsCustomEDIDEnabled. The write is skipped before
            /// initialization or when there is no root, so control changes during setup do not
            /// reach the view model.
            /// </summary>
            private void UpdateTwoWay_19_IsToggled()
            {
                if (this.initialized && dataRoot != null)
                {
                    this.dataRoot.IsCustomEDIDEnabled = (this.obj19.Target as global::Obvoto.Studio.Ui.DeviceSetting).IsToggled;
                }
            }
            /// <summary>
            /// Writes the list's current selection back, read through Selector.SelectedItem and
            /// cast to IEDIDModel. A null selection writes null, and an item of another type throws
            /// InvalidCastException.
            /// </summary>
            private void UpdateTwoWay_25_SelectedItem()
            {
                if (this.initialized && dataRoot != null)
                {
                    this.dataRoot.SelectedEDIDModel = (global::Obvoto.Studio.Models.EDID.IEDIDModel) ((global::Microsoft.UI.Xaml.Controls.Primitives.Selector)this.obj25).SelectedItem;
                }
            }
        };
    }
}
