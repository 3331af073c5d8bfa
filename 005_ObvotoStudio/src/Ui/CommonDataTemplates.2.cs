/*
 * Connects two settings data templates in a resource dictionary to their view models. One template
 * shows a list of audio inputs and the selected input, and the other shows a list of EDID modes
 * and the selected mode; each uses a combo box hosted in a DeviceSetting element. Each bindings
 * class keeps a data root, pushes its values into the controls through the shared
 * XamlBindingSetters helpers, and copies the combo box's SelectedItem back into the view model. A
 * nested tracking class subscribes to PropertyChanged on the root, on its AudioVideoState and on
 * the selected item, and to the list's collection events, keeping one cached source per path. The
 * tracking class reaches its bindings object only through a weak reference and drops its listeners
 * once that object is collected. Values arrive either from the engine calling ProcessBindings with
 * phase 0, or from a DataContextChanged event followed by SetDataRoot and then Update.
 */
namespace Obvoto.Studio.Ui
{
    #pragma warning disable 612, 618
    #nullable enable

    /// <summary>
    /// CommonDataTemplates.
    /// </summary>
    public partial class CommonDataTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        /// <summary>
        /// CommonDataTemplates_obj79_Bindings.
        /// </summary>
        private partial class CommonDataTemplates_obj79_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICommonDataTemplates_Bindings
        {
            /// <summary>
            /// Processes binding updates for bindings that make up a data template.
            /// This method is invoked from the binding engine when using the interface APIs.
            /// </summary>
            /// <param name="item">Incoming data context object to iterate over.</param>
            /// <param name="itemIndex">The index of the item. This is only used in a subset of templates.</param>
            /// <param name="phase">The cycle count the binding engine is currently dealing with.</param>
            /// <param name="nextPhase">The next cycle out of the set of deferred property set calls remain.</param>
            /// <remarks>
            /// When this method returns, the nextPhase points to the next phase the binding engine is expected to call.
            /// We call the V1 ReadLocalValue to retrieve the value of x:Phase when it is assigned.
            /// </remarks>
            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                // nextPhase stays -1 on every path, so the engine is never asked to call back for
                // a later phase. All bindings of this template are applied in phase 0 or in
                // unphased updates.
                nextPhase = -1;

                // Phase 0 is the first call for a new or recycled item. It adopts the item as the
                // data root and marks the template initialized, so that a later Initialize call
                // does not push the same values a second time.
                if (phase == (0))
                {
                     nextPhase = -1;
                    // SetDataRoot releases every listener before it adopts the item, so
                    // subscriptions left over from a recycled item are dropped. Its boolean result
                    // is ignored here. A null item leaves the previous root in place but
                    // unsubscribed.
                    SetDataRoot(item);
                    // Removal of this event handler is not supported as is. The whole design of the ResourceDictionary binding 
                    // needs to be thought through before supporting it.
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        // obj79 is a weak reference, so the handler is detached only if the
                        // DeviceSetting element is still alive. The flag is set first, so this is
                        // tried at most once per bindings object even when the element is already
                        // gone.
                        if( obj79.Target is Obvoto.Studio.Ui.DeviceSetting element)
                        {
                            element.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    // Set before Update_ runs below. While Update_ assigns SelectedItem to the
                    // combo box, the two-way callback therefore already passes its initialized
                    // check and can write the selection back into SelectedAudioInput.
                    this.initialized = true;
                }

                // The phase number becomes a one-bit mask. Phase 0 gives 1, which matches the (1
                // << 0) bit tested in each Update method. Phase 1 would give 2, which matches none
                // of the tested bits, so only the root listener would be refreshed.
                this.Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Audio.AudioInputSettingViewModel>(item), 1 << phase);
            }
            /// <summary>
            /// Recycle - Implement IDataTemplateExtension.
            /// </summary>
            public void Recycle()
            {
                // Recycling only drops event subscriptions. dataRoot and initialized keep their
                // values until the next ProcessBindings, SetDataRoot or StopTracking call.
                this.bindingsTracking.ReleaseAllListeners();
            }
            /// <summary>
            /// Initialize.
            /// </summary>
            public void Initialize()
            {
                // The full update runs only when neither phase 0 processing nor an earlier Update
                // has set initialized. Calling Initialize twice therefore does not push the values
                // twice.
                if (!this.initialized)
                {
                    // Do not Update not phased bindings, these can be updated later
                    // and in case of {x:Bind}, overwriting the DataRootDataContextChanged value
                    Update();
                }
            }
            /// <summary>
            /// Update.
            /// </summary>
            public void Update()
            {
                // NOT_PHASED is part of the mask tested in each Update method, so all bound values
                // are pushed whatever phase the engine is in.
                this.Update_(this.dataRoot, NOT_PHASED);
                this.initialized = true;
            }
            /// <summary>
            /// StopTracking.
            /// </summary>
            public void StopTracking()
            {
                // After StopTracking, initialized is false. The next Initialize therefore runs a
                // full Update, and SelectedItem write-back to the view model is suppressed until
                // then.
                this.bindingsTracking.ReleaseAllListeners();
                this.initialized = false;
            }
            /// <summary>
            /// DisconnectUnloadedObject.
            /// </summary>
            /// <param name="connectionId">Element's connection id.</param>
            public void DisconnectUnloadedObject(int connectionId)
            {
                // No element in this template can be unloaded on its own, so every connection id
                // is rejected with an ArgumentException.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }
            /// <summary>
            /// SetDataRoot.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                // Listeners are released even when the new root is null. In that case dataRoot
                // keeps pointing at the previous view model, but that view model is no longer
                // subscribed to.
                this.bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    // Returns true only for a non-null root. DataContextChangedHandler uses this
                    // result to decide whether to run Update at all.
                    this.dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Audio.AudioInputSettingViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }
            /// <summary>
            /// Update_(global::Obvoto.Studio.ViewModels.Settings.Audio.AudioInputSettingViewModel obj, int phase).
            /// </summary>
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Audio.AudioInputSettingViewModel obj, int phase)
            {
                // The root listener is refreshed before the null check. For a non-null obj, the
                // tracking class also stores obj as dataRoot, so later PropertyChanged events from
                // the item reach PropertyChanged_.
                this.bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    // The test passes for phase 0 (mask 1), for DATA_CHANGED from event handlers
                    // and for NOT_PHASED from Update. Each child update repeats the same test so
                    // that it can also be called directly from the event handlers.
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        // The AudioVideoState path is refreshed first. Its
                        // IsModifyingSettingsAllowed value decides whether the DeviceSetting
                        // element is enabled.
                        this.Update_AudioVideoState(obj.AudioVideoState, phase);
                        // The item list is assigned before the selection, so the combo box already
                        // holds the current list when SelectedItem is set on the next line.
                        this.Update_AudioInputs(obj.AudioInputs, phase);
                        this.Update_SelectedAudioInput(obj.SelectedAudioInput, phase);
                    }
                }
            }
            /// <summary>
            /// Update_AudioVideoState(global::Obvoto.Studio.ViewModels.IAudioVideoState obj, int phase).
            /// </summary>
            private void Update_AudioVideoState(global::Obvoto.Studio.ViewModels.IAudioVideoState? obj, int phase)
            {
                // Moves the PropertyChanged subscription from the previously cached state to this
                // one, or drops it when obj is null. A null state leaves the element's enabled
                // flag at its last value.
                this.bindingsTracking.UpdateChildListeners_AudioVideoState(obj);
                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        this.Update_AudioVideoState_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, phase);
                    }
                }
            }
            /// <summary>
            /// Update_AudioVideoState_IsModifyingSettingsAllowed(bool obj, int phase).
            /// </summary>
            private void Update_AudioVideoState_IsModifyingSettingsAllowed(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // obj79 is a weak reference, so the IsSettingEnabled setter is skipped without
                    // error if the DeviceSetting element has been collected.
                    if (this.obj79.Target is Obvoto.Studio.Ui.DeviceSetting element)
                    {
                        Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(element, obj);
                    }
                }
            }
            /// <summary>
            /// Update_AudioInputs(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_AUDIO_INPUT>> obj, int phase).
            /// </summary>
            private void Update_AudioInputs(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_AUDIO_INPUT>> obj, int phase)
            {
                // Collection listeners are moved to the new list before the setter runs. A null
                // list is still passed on to the ItemsSource setter, because this method has no
                // null check.
                this.bindingsTracking.UpdateChildListeners_AudioInputs(obj);
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(this.obj80, obj, null);
                }
            }
            /// <summary>
            /// Update_SelectedAudioInput(global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_AUDIO_INPUT> obj, int phase).
            /// </summary>
            private void Update_SelectedAudioInput(global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_AUDIO_INPUT>? obj, int phase)
            {
                // The selected item's PropertyChanged subscription is moved first. A null
                // selection is still passed to the SelectedItem setter.
                this.bindingsTracking.UpdateChildListeners_SelectedAudioInput(obj);
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedItem(this.obj80, obj, null);
                }
            }
            /// <summary>
            /// UpdateTwoWay_80_SelectedItem().
            /// </summary>
            private void UpdateTwoWay_80_SelectedItem()
            {
                // The write-back is skipped before the first update, after StopTracking, and while
                // no data root exists. Selection changes the control makes during those times are
                // not copied into the view model.
                if (this.initialized && (this.dataRoot != null))
                {
                    // The selector's SelectedItem is cast explicitly, so null passes through but
                    // an item of any other type would throw InvalidCastException. If the view
                    // model raises PropertyChanged for SelectedAudioInput, PropertyChanged_ pushes
                    // the value back to the selector.
                    this.dataRoot.SelectedAudioInput = (global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_AUDIO_INPUT>?)((global::Microsoft.UI.Xaml.Controls.Primitives.Selector)this.obj80).SelectedItem;
                }
            }

            /// <summary>
            /// Owns every event subscription for one bindings object, with a cached source per
            /// bound path so handlers move when a source is replaced. It points back to its
            /// bindings object only weakly, so subscriptions held by view models do not keep the
            /// template's bindings alive.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private class CommonDataTemplates_obj79_BindingsTracking
            {
                /// <summary>
                /// Becomes null once its target is found collected. After that, every
                /// TryGetBindingObject call returns null without checking again.
                /// </summary>
                private global::System.WeakReference<CommonDataTemplates_obj79_Bindings>? weakRefToBindingObj = null;

                public CommonDataTemplates_obj79_BindingsTracking(CommonDataTemplates_obj79_Bindings obj)
                {
                    this.weakRefToBindingObj = new global::System.WeakReference<CommonDataTemplates_obj79_Bindings>(obj);
                }

                /// <summary>
                /// Get binding object
                /// </summary>
                public CommonDataTemplates_obj79_Bindings? TryGetBindingObject()
                {
                    // Returns null when no live bindings object exists. On first finding it
                    // collected, this method also releases all listeners, so the handlers stop
                    // firing.
                    CommonDataTemplates_obj79_Bindings? bindings = null;
                    if(this.weakRefToBindingObj != null)
                    {
                        this.weakRefToBindingObj.TryGetTarget(out bindings);
                        if(bindings == null)
                        {
                            // The reference is cleared before ReleaseAllListeners runs.
                            // ReleaseAllListeners calls UpdateChildListeners_, which calls this
                            // method again; with the field already null, that inner call returns
                            // at once instead of recursing.
                            this.weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindings;
                }
                /// <summary>
                /// ReleaseAllListeners ()
                /// </summary>
                public void ReleaseAllListeners()
                {
                    // UpdateChildListeners_ works through the bindings object's dataRoot, so it
                    // has an effect only while that object is alive. The other three calls work
                    // from caches kept in this class.
                    this.UpdateChildListeners_(null);
                    this.UpdateChildListeners_AudioVideoState(null);
                    this.UpdateChildListeners_AudioInputs(null);
                    this.UpdateChildListeners_SelectedAudioInput(null);
                }

                /// <summary>
                /// PropertyChanged_ (for "item")
                /// </summary>
                public void PropertyChanged_(object? sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // Events raised after the bindings object is gone are ignored, and that first
                    // lookup also triggers the release of all listeners.
                    CommonDataTemplates_obj79_Bindings? bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        string? propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.Settings.Audio.AudioInputSettingViewModel? eventSource = sender as global::Obvoto.Studio.ViewModels.Settings.Audio.AudioInputSettingViewModel;
                        // An empty or null property name signals, by INotifyPropertyChanged
                        // convention, that all properties may have changed. Every bound child path
                        // is therefore refreshed from the sender.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if(eventSource != null)
                            {
                                // DATA_CHANGED passes the mask test in each Update method, so
                                // these calls push values regardless of the phase the engine last
                                // used.
                                bindings.Update_AudioVideoState(eventSource.AudioVideoState, DATA_CHANGED);
                                bindings.Update_AudioInputs(eventSource.AudioInputs, DATA_CHANGED);
                                bindings.Update_SelectedAudioInput(eventSource.SelectedAudioInput, DATA_CHANGED);
                            }
                            return;
                        }
                        // Property names not bound by this template fall to default and are
                        // ignored. A sender that is not an AudioInputSettingViewModel also leads
                        // to no update.
                        switch(propName)
                        {
                            case "AudioVideoState":
                                if(eventSource != null)
                                {
                                    bindings.Update_AudioVideoState(eventSource.AudioVideoState, DATA_CHANGED);
                                }
                                break;
                            case "AudioInputs":
                                if(eventSource != null)
                                {
                                    bindings.Update_AudioInputs(eventSource.AudioInputs, DATA_CHANGED);
                                }
                                break;
                            case "SelectedAudioInput":
                                if(eventSource != null)
                                {
                                    bindings.Update_SelectedAudioInput(eventSource.SelectedAudioInput, DATA_CHANGED);
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
                /// <summary>
                /// UpdateChildListeners_ for "item"
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Audio.AudioInputSettingViewModel? obj)
                {
                    // dataRoot belongs to the bindings object; this method both unsubscribes from
                    // it and, for a non-null obj, replaces it.
                    CommonDataTemplates_obj79_Bindings? bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        if (bindings.dataRoot != null)
                        {
                            // Unsubscribing before subscribing keeps at most one handler on the
                            // root. When obj is the same object as dataRoot, the -= followed by +=
                            // leaves exactly one subscription.
                            bindings.dataRoot.PropertyChanged -= this.PropertyChanged_;
                        }
                        if (obj != null) 
                        {
                            bindings.dataRoot = obj;
                            obj.PropertyChanged += this.PropertyChanged_;
                        }
                    }
                }
                /// <summary>
                /// The AudioVideoState that PropertyChanged_AudioVideoState is currently attached
                /// to; null means no subscription is held.
                /// </summary>
                private global::Obvoto.Studio.ViewModels.IAudioVideoState? cache_AudioVideoState = null;
                /// <summary>
                /// PropertyChanged_AudioVideoState (for "item.AudioVideoState")
                /// </summary>
                public void PropertyChanged_AudioVideoState(object? sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CommonDataTemplates_obj79_Bindings? bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        string? propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.IAudioVideoState? eventSource = sender as global::Obvoto.Studio.ViewModels.IAudioVideoState;
                        // With an empty name, the single bound property of the state,
                        // IsModifyingSettingsAllowed, is read again and pushed.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if(eventSource != null)
                            {
                                bindings.Update_AudioVideoState_IsModifyingSettingsAllowed(eventSource.IsModifyingSettingsAllowed, DATA_CHANGED);
                            }
                            return;
                        }
                        switch(propName)
                        {
                            case "IsModifyingSettingsAllowed":
                                if(eventSource != null)
                                {
                                    bindings.Update_AudioVideoState_IsModifyingSettingsAllowed(eventSource.IsModifyingSettingsAllowed, DATA_CHANGED);
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
                /// <summary>
                /// UpdateChildListeners_AudioVideoState for "item.AudioVideoState"
                /// </summary>
                public void UpdateChildListeners_AudioVideoState(global::Obvoto.Studio.ViewModels.IAudioVideoState? obj)
                {
                    // Reference comparison. Passing the cached object again does nothing, so
                    // repeated updates with an unchanged state never stack handlers.
                    if (obj != this.cache_AudioVideoState)
                    {
                        if ( this.cache_AudioVideoState != null )
                        {
                            this.cache_AudioVideoState.PropertyChanged -= this.PropertyChanged_AudioVideoState;
                            this.cache_AudioVideoState = null;
                        }
                        if(obj != null)
                        {
                            this.cache_AudioVideoState = obj;
                            obj.PropertyChanged += this.PropertyChanged_AudioVideoState;
                        }
                    }
                }
                /// <summary>
                /// The list instance whose PropertyChanged and CollectionChanged events are
                /// currently subscribed; null when none is held.
                /// </summary>
                private global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_AUDIO_INPUT>>? cache_AudioInputs = null;
                /// <summary>
                /// PropertyChanged_AudioInputs (for "item.AudioInputs")
                /// </summary>
                public void PropertyChanged_AudioInputs(object? sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // No binding depends on properties of the list itself. The only effect here is
                    // the lookup, which releases all listeners if the bindings object has been
                    // collected.
                    CommonDataTemplates_obj79_Bindings? bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        string? propName = e.PropertyName;
                        if (string.IsNullOrEmpty(propName))
                        {
                            return;
                        }
                    }
                }
                /// <summary>
                /// CollectionChanged_AudioInputs (for "item.AudioInputs")
                /// </summary>
                public void CollectionChanged_AudioInputs(object? sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    // Collection changes are not forwarded, because the combo box receives the
                    // collection itself as ItemsSource, and ItemsControl follows
                    // INotifyCollectionChanged on its source. The call only serves the
                    // collected-object cleanup.
                    TryGetBindingObject();
                }
                /// <summary>
                /// UpdateChildListeners_AudioInputs for "item.AudioInputs"
                /// </summary>
                public void UpdateChildListeners_AudioInputs(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_AUDIO_INPUT>>? obj)
                {
                    if (obj != this.cache_AudioInputs)
                    {
                        // Both events of the old list are detached before the cache is cleared.
                        // PropertyChanged is reached through INotifyPropertyChanged because
                        // ObservableCollection exposes its own PropertyChanged event only as
                        // protected.
                        if ( this.cache_AudioInputs != null )
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)this.cache_AudioInputs).PropertyChanged -= this.PropertyChanged_AudioInputs;
                            this.cache_AudioInputs.CollectionChanged -= this.CollectionChanged_AudioInputs;
                            this.cache_AudioInputs = null;
                        }
                        if(obj != null)
                        {
                            // The cache is set before subscribing, so a later call with the same
                            // list is recognized by the reference check and adds no second
                            // handler.
                            this.cache_AudioInputs = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += this.PropertyChanged_AudioInputs;
                            obj.CollectionChanged += this.CollectionChanged_AudioInputs;
                        }
                    }
                }
                /// <summary>
                /// The selected item currently subscribed to; the combo box receives this object
                /// itself as SelectedItem.
                /// </summary>
                private global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_AUDIO_INPUT>? cache_SelectedAudioInput = null;
                /// <summary>
                /// PropertyChanged_SelectedAudioInput (for "item.SelectedAudioInput")
                /// </summary>
                public void PropertyChanged_SelectedAudioInput(object? sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // Changes inside the selected item update no binding here. The lookup only
                    // ensures listeners are released if the bindings object is gone.
                    CommonDataTemplates_obj79_Bindings? bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        string? propName = e.PropertyName;
                        if (string.IsNullOrEmpty(propName))
                        {
                            return;
                        }
                    }
                }
                /// <summary>
                /// UpdateChildListeners_SelectedAudioInput for "item.SelectedAudioInput"
                /// </summary>
                public void UpdateChildListeners_SelectedAudioInput(global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_AUDIO_INPUT>? obj)
                {
                    // Reference comparison, as for the other caches: reselecting the same object
                    // keeps the existing subscription.
                    if (obj != this.cache_SelectedAudioInput)
                    {
                        if ( this.cache_SelectedAudioInput != null )
                        {
                            this.cache_SelectedAudioInput.PropertyChanged -= this.PropertyChanged_SelectedAudioInput;
                            this.cache_SelectedAudioInput = null;
                        }
                        if(obj != null)
                        {
                            this.cache_SelectedAudioInput = obj;
                            obj.PropertyChanged += this.PropertyChanged_SelectedAudioInput;
                        }
                    }
                }
                /// <summary>
                ///  RegisterTwoWayListener_80 (obj80) 
                /// </summary>
                public void RegisterTwoWayListener_80(global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedItemProperty,
                        (s,p) => 
                        {
                            // The callback fires on every SelectedItem change, including those
                            // caused by Update_SelectedAudioInput itself. It copies the value back
                            // only while the bindings object is alive.
                            CommonDataTemplates_obj79_Bindings? bindings = this.TryGetBindingObject();
                            if (bindings != null)
                            {
                                bindings.UpdateTwoWay_80_SelectedItem();
                            }
                        } );

                }

            }
        }

        /// <summary>
        /// CommonDataTemplates_obj83_Bindings.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        private partial class CommonDataTemplates_obj83_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICommonDataTemplates_Bindings
        {
            /// <summary>
            /// CommonDataTemplates_obj83_Bindings 
            /// </summary>
            public CommonDataTemplates_obj83_Bindings() 
            {
                // The tracking object is created before any Connect call, so Connect can register
                // the two-way SelectedItem listener on it as soon as the combo box arrives.
                this.bindingsTracking = new CommonDataTemplates_obj83_BindingsTracking(this);
            }

            /// <summary>
            /// IComponentConnector.Connect 
            /// </summary>
            public void Connect(int connectionId, global::System.Object target)
            {
                // Connection id 83 is the DeviceSetting host and 84 is the combo box; any other id
                // is ignored.
                switch(connectionId)
                {
                    case 83:
                        {
                            // The host is kept only weakly, so every later use tests Target and
                            // skips its work once the element has been collected.
                            this.obj83 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target)); 
                        }
                        break;
                    case 84:
                        {
                            // The combo box is held strongly, because every ItemsSource,
                            // SelectedItem and write-back step uses it directly.
                            this.obj84 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx>(target);
                            // Registering here means user selections are copied into
                            // SelectedEDIDMode from the moment the control is connected, subject
                            // to the initialized check.
                            this.bindingsTracking.RegisterTwoWayListener_84(this.obj84);
                        }
                        break;
                    default:
                        break;
                }
            }
            /// <summary>
            /// IComponentConnector.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector? GetBindingConnector(int connectionId, object target)
            {
                // No element inside this template supplies its own binding connector, so null is
                // returned for every connection id.
                return null;
            }
            /// <summary>
            /// DataContextChangedHandler.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                // Update runs only for a non-null new data context. A null context leaves the
                // listeners released and the previous root in place. This handler is detached on
                // the first phase-0 ProcessBindings call.
                if(SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }
            /// <summary>
            /// ProcessBinding is not supported. 
            /// </summary>
            public bool ProcessBinding(uint phase)
            {
                // The single-argument overload is not supported. Callers must use a
                // ProcessBindings overload that carries the item and phase.
                throw new global::System.NotSupportedException();
            }
            /// <summary>
            /// ProcessBindings.
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                // Adapter for ContainerContentChanging: it forwards the container's item, index
                // and phase, and returns the next phase, which is always -1, so no further phase
                // callbacks are requested.
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }
            /// <summary>
            /// ResetTemplate.
            /// </summary>
            public void ResetTemplate()
            {
                // Resetting the template only drops event subscriptions; the root and flags are
                // kept.
                Recycle();
            }
            /// <summary>
            /// Processes binding updates for bindings that make up a data template.
            /// This method is invoked from the binding engine when using the interface APIs.
            /// </summary>
            /// <param name="item">Incoming data context object to iterate over.</param>
            /// <param name="itemIndex">The index of the item. This is only used in a subset of templates.</param>
            /// <param name="phase">The cycle count the binding engine is currently dealing with.</param>
            /// <param name="nextPhase">The next cycle out of the set of deferred property set calls remain.</param>
            /// <remarks>
            /// When this method returns, the nextPhase points to the next phase the binding engine is expected to call.
            /// We call the V1 ReadLocalValue to retrieve the value of x:Phase when it is assigned.
            /// </remarks>
            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                // No later phase is ever requested, because every binding of this template is
                // handled in phase 0.
                nextPhase = -1;

                if (phase == (0))
                {
                     nextPhase = -1;
                    // Releases listeners left over from a recycled item before the new item
                    // becomes the root. A null item keeps the old root but leaves it unsubscribed.
                    SetDataRoot(item);
                    // Removal of this event handler is not supported as is. The whole design of the ResourceDictionary binding 
                    // needs to be thought through before supporting it.
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        // The handler can only be detached while the weakly held host still
                        // exists. The flag is set either way, so this branch runs once per
                        // bindings object.
                        if( obj83.Target is Obvoto.Studio.Ui.DeviceSetting element)
                        {
                            element.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    // Marked initialized before the values are pushed, so the SelectedItem
                    // assignment during Update_ already passes the write-back guard.
                    this.initialized = true;
                }

                // The mask is 1 << phase: phase 0 yields 1 and matches the tested (1 << 0) bit,
                // while phase 2 yields 4 and matches no tested bit.
                this.Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Video.EDIDModeSettingViewModel>(item), 1 << phase);
            }
            /// <summary>
            /// Recycle - Implement IDataTemplateExtension.
            /// </summary>
            public void Recycle()
            {
                this.bindingsTracking.ReleaseAllListeners();
            }
            /// <summary>
            /// Initialize.
            /// </summary>
            public void Initialize()
            {
                // Skipped when phase 0 or an earlier Update already ran, so the unphased update is
                // not repeated.
                if (!this.initialized)
                {
                    // Do not Update not phased bindings, these can be updated later
                    // and in case of {x:Bind}, overwriting the DataRootDataContextChanged value
                    Update();
                }
            }
            /// <summary>
            /// Update.
            /// </summary>
            public void Update()
            {
                // Pushes all bound values at once using NOT_PHASED, then marks the template
                // initialized.
                this.Update_(this.dataRoot, NOT_PHASED);
                this.initialized = true;
            }
            /// <summary>
            /// StopTracking.
            /// </summary>
            public void StopTracking()
            {
                // Clears initialized, so a following Initialize runs a full update and write-back
                // stays off until then.
                this.bindingsTracking.ReleaseAllListeners();
                this.initialized = false;
            }
            /// <summary>
            /// DisconnectUnloadedObject.
            /// </summary>
            /// <param name="connectionId">Element's connection id.</param>
            public void DisconnectUnloadedObject(int connectionId)
            {
                // This template has no elements that unload separately, so every connection id is
                // rejected.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }
            /// <summary>
            /// SetDataRoot.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                // Listeners are always released, even when the call then returns false for a null
                // root.
                this.bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    // A non-null context is cast to the EDID mode view model and becomes the root;
                    // the true result tells callers to run Update.
                    this.dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Video.EDIDModeSettingViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }
            /// <summary>
            /// Update_(global::Obvoto.Studio.ViewModels.Settings.Video.EDIDModeSettingViewModel obj, int phase).
            /// </summary>
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Video.EDIDModeSettingViewModel obj, int phase)
            {
                // For a non-null obj this also stores obj as dataRoot and moves the root
                // PropertyChanged handler to it.
                this.bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    // Passes for phase 0, DATA_CHANGED and NOT_PHASED; other phase masks refresh
                    // only the root listener.
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        // The state is refreshed first; it decides whether the DeviceSetting host
                        // is enabled.
                        this.Update_AudioVideoState(obj.AudioVideoState, phase);
                        // The mode list is assigned before the selection, so SelectedItem is
                        // applied against the current list.
                        this.Update_EDIDModes(obj.EDIDModes, phase);
                        this.Update_SelectedEDIDMode(obj.SelectedEDIDMode, phase);
                    }
                }
            }
            /// <summary>
            /// Update_AudioVideoState(global::Obvoto.Studio.ViewModels.IAudioVideoState obj, int phase).
            /// </summary>
            private void Update_AudioVideoState(global::Obvoto.Studio.ViewModels.IAudioVideoState? obj, int phase)
            {
                // Moves the subscription from the previously cached state to obj; a null state
                // leaves the enabled flag unchanged.
                this.bindingsTracking.UpdateChildListeners_AudioVideoState(obj);
                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        this.Update_AudioVideoState_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, phase);
                    }
                }
            }
            /// <summary>
            /// Update_AudioVideoState_IsModifyingSettingsAllowed(bool obj, int phase).
            /// </summary>
            private void Update_AudioVideoState_IsModifyingSettingsAllowed(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // Skipped quietly when the weakly held DeviceSetting host has been collected.
                    if (this.obj83.Target is Obvoto.Studio.Ui.DeviceSetting element)
                    {
                        Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(element, obj);
                    }
                }
            }
            /// <summary>
            /// Update_EDIDModes(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_EDID_MODE>> obj, int phase).
            /// </summary>
            private void Update_EDIDModes(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_EDID_MODE>> obj, int phase)
            {
                // Listeners are moved before the setter. A null list is passed on to ItemsSource
                // as well.
                this.bindingsTracking.UpdateChildListeners_EDIDModes(obj);
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(this.obj84, obj, null);
                }
            }
            /// <summary>
            /// Update_SelectedEDIDMode(global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_EDID_MODE> obj, int phase).
            /// </summary>
            private void Update_SelectedEDIDMode(global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_EDID_MODE>? obj, int phase)
            {
                // The selected mode's subscription is moved first; null is passed to the
                // SelectedItem setter too.
                this.bindingsTracking.UpdateChildListeners_SelectedEDIDMode(obj);
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedItem(this.obj84, obj, null);
                }
            }
            /// <summary>
            /// UpdateTwoWay_84_SelectedItem().
            /// </summary>
            private void UpdateTwoWay_84_SelectedItem()
            {
                // Selection changes made before the first update, after StopTracking, or with no
                // root are not written into the view model.
                if (this.initialized && (this.dataRoot != null))
                {
                    // null passes the explicit cast, but any other item type throws. A
                    // PropertyChanged for SelectedEDIDMode raised by the view model would push the
                    // value back to the combo box.
                    this.dataRoot.SelectedEDIDMode = (global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_EDID_MODE>?)((global::Microsoft.UI.Xaml.Controls.Primitives.Selector)this.obj84).SelectedItem;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private partial class CommonDataTemplates_obj83_BindingsTracking
            {
                /// <summary>
                /// Cleared on first finding the bindings object collected. Every later lookup then
                /// returns null at once.
                /// </summary>
                private global::System.WeakReference<CommonDataTemplates_obj83_Bindings>? weakRefToBindingObj = null;

                public CommonDataTemplates_obj83_BindingsTracking(CommonDataTemplates_obj83_Bindings obj)
                {
                    this.weakRefToBindingObj = new global::System.WeakReference<CommonDataTemplates_obj83_Bindings>(obj);
                }

                /// <summary>
                /// Get binding object
                /// </summary>
                public CommonDataTemplates_obj83_Bindings? TryGetBindingObject()
                {
                    // Yields the live bindings object or null; when it first finds the object
                    // collected, it also releases all listeners.
                    CommonDataTemplates_obj83_Bindings? bindings = null;
                    if(this.weakRefToBindingObj != null)
                    {
                        this.weakRefToBindingObj.TryGetTarget(out bindings);
                        if(bindings == null)
                        {
                            // Must be cleared before ReleaseAllListeners, whose
                            // UpdateChildListeners_ call reenters this method and now returns null
                            // instead of recursing.
                            this.weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindings;
                }
                /// <summary>
                /// ReleaseAllListeners ()
                /// </summary>
                public void ReleaseAllListeners()
                {
                    // The root release needs a live bindings object to reach dataRoot, while the
                    // three cached paths are released from this class's own fields.
                    this.UpdateChildListeners_(null);
                    this.UpdateChildListeners_AudioVideoState(null);
                    this.UpdateChildListeners_EDIDModes(null);
                    this.UpdateChildListeners_SelectedEDIDMode(null);
                }

                /// <summary>
                /// PropertyChanged_ (for "item")
                /// </summary>
                public void PropertyChanged_(object? sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // A collected bindings object makes this handler a no-op after its listeners
                    // are released.
                    CommonDataTemplates_obj83_Bindings? bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        string? propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.Settings.Video.EDIDModeSettingViewModel? eventSource = sender as global::Obvoto.Studio.ViewModels.Settings.Video.EDIDModeSettingViewModel;
                        // An empty or null name means all properties may have changed, so all
                        // three bound paths are refreshed.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if(eventSource != null)
                            {
                                bindings.Update_AudioVideoState(eventSource.AudioVideoState, DATA_CHANGED);
                                bindings.Update_EDIDModes(eventSource.EDIDModes, DATA_CHANGED);
                                bindings.Update_SelectedEDIDMode(eventSource.SelectedEDIDMode, DATA_CHANGED);
                            }
                            return;
                        }
                        // Only the three bound property names trigger updates; a sender of another
                        // type is ignored as well.
                        switch(propName)
                        {
                            case "AudioVideoState":
                                if(eventSource != null)
                                {
                                    bindings.Update_AudioVideoState(eventSource.AudioVideoState, DATA_CHANGED);
                                }
                                break;
                            case "EDIDModes":
                                if(eventSource != null)
                                {
                                    bindings.Update_EDIDModes(eventSource.EDIDModes, DATA_CHANGED);
                                }
                                break;
                            case "SelectedEDIDMode":
                                if(eventSource != null)
                                {
                                    bindings.Update_SelectedEDIDMode(eventSource.SelectedEDIDMode, DATA_CHANGED);
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
                /// <summary>
                /// UpdateChildListeners_ for "item"
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Video.EDIDModeSettingViewModel? obj)
                {
                    // The current root is unsubscribed first, and a non-null obj becomes both the
                    // new dataRoot and the new event source.
                    CommonDataTemplates_obj83_Bindings? bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        if (bindings.dataRoot != null)
                        {
                            // The -= before += keeps a single handler even when obj is the same
                            // object as dataRoot.
                            bindings.dataRoot.PropertyChanged -= this.PropertyChanged_;
                        }
                        if (obj != null) 
                        {
                            bindings.dataRoot = obj;
                            obj.PropertyChanged += this.PropertyChanged_;
                        }
                    }
                }
                /// <summary>
                /// The state currently subscribed to; null when no subscription exists.
                /// </summary>
                private global::Obvoto.Studio.ViewModels.IAudioVideoState? cache_AudioVideoState = null;
                /// <summary>
                /// PropertyChanged_AudioVideoState (for "item.AudioVideoState")
                /// </summary>
                public void PropertyChanged_AudioVideoState(object? sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CommonDataTemplates_obj83_Bindings? bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        string? propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.IAudioVideoState? eventSource = sender as global::Obvoto.Studio.ViewModels.IAudioVideoState;
                        // An empty name re-reads IsModifyingSettingsAllowed, the only property of
                        // the state bound here.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if(eventSource != null)
                            {
                                bindings.Update_AudioVideoState_IsModifyingSettingsAllowed(eventSource.IsModifyingSettingsAllowed, DATA_CHANGED);
                            }
                            return;
                        }
                        switch(propName)
                        {
                            case "IsModifyingSettingsAllowed":
                                if(eventSource != null)
                                {
                                    bindings.Update_AudioVideoState_IsModifyingSettingsAllowed(eventSource.IsModifyingSettingsAllowed, DATA_CHANGED);
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
                /// <summary>
                /// UpdateChildListeners_AudioVideoState for "item.AudioVideoState"
                /// </summary>
                public void UpdateChildListeners_AudioVideoState(global::Obvoto.Studio.ViewModels.IAudioVideoState? obj)
                {
                    // An unchanged reference is a no-op, so repeated updates never add a second
                    // handler.
                    if (obj != this.cache_AudioVideoState)
                    {
                        if ( this.cache_AudioVideoState != null )
                        {
                            this.cache_AudioVideoState.PropertyChanged -= this.PropertyChanged_AudioVideoState;
                            this.cache_AudioVideoState = null;
                        }
                        if(obj != null)
                        {
                            this.cache_AudioVideoState = obj;
                            obj.PropertyChanged += this.PropertyChanged_AudioVideoState;
                        }
                    }
                }
                /// <summary>
                /// The mode list currently subscribed to; the combo box receives the same instance
                /// as ItemsSource.
                /// </summary>
                private global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_EDID_MODE>>? cache_EDIDModes = null;
                /// <summary>
                /// PropertyChanged_EDIDModes (for "item.EDIDModes")
                /// </summary>
                public void PropertyChanged_EDIDModes(object? sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // No binding reads properties of the list object, so only the collected-object
                    // cleanup can happen here.
                    CommonDataTemplates_obj83_Bindings? bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        string? propName = e.PropertyName;
                        if (string.IsNullOrEmpty(propName))
                        {
                            return;
                        }
                    }
                }
                /// <summary>
                /// CollectionChanged_EDIDModes (for "item.EDIDModes")
                /// </summary>
                public void CollectionChanged_EDIDModes(object? sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    // Item changes reach the combo box through its ItemsSource, which ItemsControl
                    // observes; this handler only performs the collected-object check.
                    TryGetBindingObject();
                }
                /// <summary>
                /// UpdateChildListeners_EDIDModes for "item.EDIDModes"
                /// </summary>
                public void UpdateChildListeners_EDIDModes(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_EDID_MODE>>? obj)
                {
                    if (obj != this.cache_EDIDModes)
                    {
                        // PropertyChanged is detached through INotifyPropertyChanged because
                        // ObservableCollection's own PropertyChanged event is protected.
                        if ( this.cache_EDIDModes != null )
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)this.cache_EDIDModes).PropertyChanged -= this.PropertyChanged_EDIDModes;
                            this.cache_EDIDModes.CollectionChanged -= this.CollectionChanged_EDIDModes;
                            this.cache_EDIDModes = null;
                        }
                        if(obj != null)
                        {
                            // Cached before subscribing, so the reference check at the top
                            // recognizes this list on later calls.
                            this.cache_EDIDModes = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += this.PropertyChanged_EDIDModes;
                            obj.CollectionChanged += this.CollectionChanged_EDIDModes;
                        }
                    }
                }
                /// <summary>
                /// The selected mode currently subscribed to; null means no subscription is held.
                /// </summary>
                private global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_EDID_MODE>? cache_SelectedEDIDMode = null;
                /// <summary>
                /// PropertyChanged_SelectedEDIDMode (for "item.SelectedEDIDMode")
                /// </summary>
                public void PropertyChanged_SelectedEDIDMode(object? sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // Changes inside the selected mode update no binding; only the cleanup on a
                    // collected bindings object can occur.
                    CommonDataTemplates_obj83_Bindings? bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        string? propName = e.PropertyName;
                        if (string.IsNullOrEmpty(propName))
                        {
                            return;
                        }
                    }
                }
                /// <summary>
                /// UpdateChildListeners_SelectedEDIDMode for "item.SelectedEDIDMode"
                /// </summary>
                public void UpdateChildListeners_SelectedEDIDMode(global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_EDID_MODE>? obj)
                {
                    // Keeps the existing subscription when the same mode object is selected again.
                    if (obj != this.cache_SelectedEDIDMode)
                    {
                        if ( this.cache_SelectedEDIDMode != null )
                        {
                            this.cache_SelectedEDIDMode.PropertyChanged -= this.PropertyChanged_SelectedEDIDMode;
                            this.cache_SelectedEDIDMode = null;
                        }
                        if(obj != null)
                        {
                            this.cache_SelectedEDIDMode = obj;
                            obj.PropertyChanged += this.PropertyChanged_SelectedEDIDMode;
                        }
                    }
                }
            }

            /// <summary>
            /// Current view model. SetDataRoot and the tracking class's UpdateChildListeners_ both
            /// replace it, and the SelectedItem write-back reads it.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Video.EDIDModeSettingViewModel? dataRoot;
            /// <summary>
            /// False until phase 0 or Update has run, and false again after StopTracking. It gates
            /// both Initialize and the SelectedItem write-back.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// 1 &lt;&lt; 31 is the sign bit of an int, so this constant is negative. It marks
            /// updates made outside phased processing and is always part of the tested mask.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            /// <summary>
            /// Marks updates triggered by property change events. It lies far above the 1 &lt;&lt;
            /// phase masks used for the low phase numbers.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);
            /// <summary>
            /// Ensures the host's DataContextChanged handler is detached only on the first phase-0
            /// call.
            /// </summary>
            private bool removedDataContextHandler = false;
            /// <summary>
            /// Weak reference to the DeviceSetting host, set by Connect for id 83; each use tests
            /// Target first.
            /// </summary>
            private global::System.WeakReference obj83;
            /// <summary>
            /// The combo box set by Connect for id 84. It receives ItemsSource and SelectedItem,
            /// and is the source of the two-way listener.
            /// </summary>
            private global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx obj84;
            /// <summary>
            /// Created in the constructor and never replaced; it holds all event subscriptions for
            /// this bindings object.
            /// </summary>
            private CommonDataTemplates_obj83_BindingsTracking bindingsTracking;
        }

    }
}
