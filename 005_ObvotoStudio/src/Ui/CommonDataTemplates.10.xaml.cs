/*
 * Keeps data-template elements in step with view models through binding classes that each receive
 * their elements in Connect, get a data root from a DataContextChanged event or from
 * ProcessBindings for list containers, and push values into the elements through Update_ and
 * per-property helpers gated by a phase bit mask. A nested tracking class subscribes to
 * PropertyChanged, and to CollectionChanged for collections, on the root and on nested view
 * models. It holds the bindings object only weakly and turns each notification into a DATA_CHANGED
 * update. Two-way listeners on control dependency properties write control values back into the
 * view model. Converter bindings are queued in a dictionary and run once in CompleteUpdate at the
 * end of a pass.
 */
namespace Obvoto.Studio.Ui
{
    public partial class CommonDataTemplates
    {
        private partial class CommonDataTemplates_obj60_Bindings
        {
            private partial class CommonDataTemplates_obj60_BindingsTracking
            {
                /// <summary>
                /// Reacts to notifications from the tracked AudioVideoControllerViewModel. An empty
                /// or null property name means any property may have changed, so it refreshes
                /// IsModifyingSettingsAllowed just as the exact name does. Every other name is
                /// ignored.
                /// </summary>
                public void PropertyChanged_CapturePage_AudioVideoController(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // The tracker reaches the bindings object only through this lookup, so a null
                    // result means there is nothing left to update.
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj60_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        // The sender is cast rather than assumed, so a sender of another type
                        // skips the update while the handler still returns normally.
                        global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel typedSender = sender as global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (null != typedSender)
                            {
                                bindings.Update_CapturePage_AudioVideoController_IsModifyingSettingsAllowed(typedSender.IsModifyingSettingsAllowed, DATA_CHANGED);
                            }
                        }
                        else if (propName == "IsModifyingSettingsAllowed")
                        {
                            if (null != typedSender)
                            {
                                bindings.Update_CapturePage_AudioVideoController_IsModifyingSettingsAllowed(typedSender.IsModifyingSettingsAllowed, DATA_CHANGED);
                            }
                        }
                    }
                }

                /// <summary>
                /// Moves the single PropertyChanged subscription from the cached controller to obj.
                /// Passing the cached instance again does nothing, which keeps the handler from
                /// being attached twice. Passing null only detaches the handler and clears the
                /// cache.
                /// </summary>
                public void UpdateChildListeners_CapturePage_AudioVideoController(global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel obj)
                {
                    if (cache_CapturePage_AudioVideoController != obj)
                    {
                        if (cache_CapturePage_AudioVideoController != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_CapturePage_AudioVideoController).PropertyChanged -= new global::System.ComponentModel.PropertyChangedEventHandler(PropertyChanged_CapturePage_AudioVideoController);
                            cache_CapturePage_AudioVideoController = null;
                        }

                        if (obj != null)
                        {
                            // The cache records the subscribed instance so that the next call can
                            // detach exactly this one.
                            cache_CapturePage_AudioVideoController = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(PropertyChanged_CapturePage_AudioVideoController);
                        }
                    }
                }

                /// <summary>
                /// Acts on no property name: both branches are empty, so after obtaining the
                /// bindings object the handler returns without updating anything.
                /// </summary>
                public void PropertyChanged_EncodingFormats(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj60_Bindings bindings = TryGetBindingObject();
                    if ( bindings != null )
                    {
                        string propName = e.PropertyName;
                        if (string.IsNullOrEmpty(propName))
                        {
                        }
                        else
                        {
                        }
                    }
                }

                /// <summary>
                /// Collection changes such as add, remove or reset likewise lead to no binding
                /// update here. Only the bindings lookup runs.
                /// </summary>
                public void CollectionChanged_EncodingFormats(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj60_Bindings bindings = TryGetBindingObject();
                    if ( bindings != null )
                    {
                    }
                }

                /// <summary>
                /// Tracks the encoding formats collection through two interfaces: PropertyChanged
                /// for the collection's own properties and CollectionChanged for item changes. Both
                /// handlers are removed from the old collection before the new one is attached, and
                /// the same instance is ignored, so each collection carries at most one of each
                /// handler from this tracker.
                /// </summary>
                public void UpdateChildListeners_EncodingFormats(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.EncodingFormat>> obj)
                {
                    if (cache_EncodingFormats != obj)
                    {
                        if (cache_EncodingFormats != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_EncodingFormats).PropertyChanged -= new global::System.ComponentModel.PropertyChangedEventHandler(PropertyChanged_EncodingFormats);
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)cache_EncodingFormats).CollectionChanged -= new global::System.Collections.Specialized.NotifyCollectionChangedEventHandler(CollectionChanged_EncodingFormats);
                            cache_EncodingFormats = null;
                        }

                        if (obj != null)
                        {
                            cache_EncodingFormats = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(PropertyChanged_EncodingFormats);
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)obj).CollectionChanged += new global::System.Collections.Specialized.NotifyCollectionChangedEventHandler(CollectionChanged_EncodingFormats);
                        }
                    }
                }

                public void PropertyChanged_SelectedEncodingFormat(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj60_Bindings bindings = TryGetBindingObject();
                    if ( bindings != null )
                    {
                        string propName = e.PropertyName;
                        if (string.IsNullOrEmpty(propName))
                        {
                        }
                        else
                        {
                        }
                    }
                }

                /// <summary>
                /// Uses the same swap pattern for the selected EnumViewModel. It detaches from the
                /// previous instance and attaches to the new one. It does nothing when the instance
                /// is unchanged and only detaches when obj is null.
                /// </summary>
                public void UpdateChildListeners_SelectedEncodingFormat(global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.EncodingFormat> obj)
                {
                    if (cache_SelectedEncodingFormat != obj)
                    {
                        if (cache_SelectedEncodingFormat != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_SelectedEncodingFormat).PropertyChanged -= new global::System.ComponentModel.PropertyChangedEventHandler(PropertyChanged_SelectedEncodingFormat);
                            cache_SelectedEncodingFormat = null;
                        }

                        if (obj != null)
                        {
                            cache_SelectedEncodingFormat = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(PropertyChanged_SelectedEncodingFormat);
                        }
                    }
                }

                /// <summary>
                /// Registers a callback on the combo box's SelectedItem dependency property, so
                /// selection changes flow back through UpdateTwoWay_61_SelectedItem. The lambda
                /// captures this tracker rather than the bindings object and looks the bindings up
                /// on each change, so the registration does not keep the bindings alive.
                /// </summary>
                public void RegisterTwoWayListener_61(global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx sourceObject)
                {
                    // Registering for untyped notifications on the source
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedItemProperty, (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) =>
                    {
                        global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj60_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_61_SelectedItem();
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Binds a RecordingQualitySettingViewModel to one DeviceSetting template. The estimated
        /// bitrate feeds the header value and its tooltip through two converters, and the
        /// controller's IsModifyingSettingsAllowed flag enables or disables the setting. A Slider
        /// is two-way bound to SelectedPresetValue, and a TextBlock receives the help-link command.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        private class CommonDataTemplates_obj66_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            ICommonDataTemplates_Bindings
        {
            /// <summary>
            /// Holds the current view model. SetDataRoot writes it, and so does the tracker when it
            /// subscribes. Two-way write-back reads it.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingQualitySettingViewModel dataRoot;

            /// <summary>
            /// Becomes true once a full or phase-0 update has run. While it is true, Initialize
            /// skips its work. StopTracking clears it, and UpdateTwoWay_67_Value ignores slider
            /// changes while it is false.
            /// </summary>
            private bool initialized = false;

            /// <summary>
            /// Bit 31 marks a full refresh outside container phasing, and every gate in this class
            /// accepts it.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);

            /// <summary>
            /// Bit 30 marks an update caused by a property notification. The gate for the one-time
            /// help-link command leaves this bit out.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);

            /// <summary>
            /// Is set once the DataContextChanged handler has been detached, so only the first
            /// phase-0 run detaches it.
            /// </summary>
            private bool removedDataContextHandler = false;

            /// <summary>
            /// The DeviceSetting root is held weakly, so each use reads Target and skips the setter
            /// if the element has been collected.
            /// </summary>
            private global::System.WeakReference obj66;

            private global::Microsoft.UI.Xaml.Controls.Slider obj67;

            private global::Microsoft.UI.Xaml.Controls.TextBlock obj69;

            private CommonDataTemplates_obj66_Bindings.CommonDataTemplates_obj66_BindingsTracking bindingsTracking;

            /// <summary>
            /// Lists the converter bindings waiting to run, keyed by name so that one update pass
            /// queues each converter at most once.
            /// </summary>
            private System.Collections.Generic.Dictionary<string, CommonDataTemplates_obj66_Bindings.InvokeFunctionDelegate> PendingFunctionBindings = new System.Collections.Generic.Dictionary<string, CommonDataTemplates_obj66_Bindings.InvokeFunctionDelegate>();

            public CommonDataTemplates_obj66_Bindings()
            {
                // The tracker receives this object but keeps it only through a weak reference.
                this.bindingsTracking = new global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj66_Bindings.CommonDataTemplates_obj66_BindingsTracking(this);
            }

            /// <summary>
            /// Stores the elements the template reports by connection id. Id 66 is the
            /// DeviceSetting, held weakly; 67 is the Slider, which also gets its two-way listener
            /// here; 69 is the TextBlock. Any other id is ignored.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch (connectionId)
                {
                    case 66:
                        this.obj66 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target));
                        break;
                    case 67:
                        {
                            this.obj67 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Slider>(target);
                            this.bindingsTracking.RegisterTwoWayListener_67(obj67);
                        }
                        break;
                    case 69:
                        {
                            this.obj69 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        }
                        break;
                    default:
                        break;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // No element of this template has a connector of its own, so null is returned for
                // every id.
                return null;
            }

            /// <summary>
            /// Used when no container phasing drives the template. SetDataRoot returns false for a
            /// null context. In that case listeners are released but no update runs, so the
            /// elements keep their last values.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    // Reset all the bindings (because the data context and data root are basically null)
                    this.Update();
                }
            }

            /// <summary>
            /// Only the ContainerContentChangingEventArgs path is supported here; this overload
            /// throws for any phase.
            /// </summary>
            public bool ProcessBinding(uint phase)
            {
                throw new global::System.NotImplementedException();
            }

            /// <summary>
            /// Unpacks the container event and returns the next phase to request. That value is
            /// always -1 here, meaning every binding is handled in the current call.
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            /// <summary>
            /// A recycled container must stop listening to the previous item's view models, which
            /// Recycle does.
            /// </summary>
            public void ResetTemplate()
            {
                this.Recycle();
            }

            /// <summary>
            /// Phase p becomes the bit 1 &lt;&lt; p. Phase 0 gives 1, which passes every gate in
            /// this class. Phase 2 gives 4, which matches no gate, so only listener tracking
            /// happens. Phase 0 also sets the data root and marks the bindings initialized.
            /// </summary>
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if (phase == 0)
                {
                    nextPhase = -1;
                    this.SetDataRoot(item);

                    // Once containers supply items directly, the DataContextChanged route would
                    // update the same elements a second time, so the handler is detached on the
                    // first phase-0 call. If the DeviceSetting has already been collected, there
                    // is nothing to detach.
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        global::Obvoto.Studio.Ui.DeviceSetting element5 = this.obj66.Target as global::Obvoto.Studio.Ui.DeviceSetting;
                        if (element5 != null)
                        {
                            element5.DataContextChanged -= this.DataContextChangedHandler;
                        }
                    }
                    initialized = true;
                }

                // The container's item is passed as given rather than the stored dataRoot, so the
                // update follows the item the container currently shows.
                Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingQualitySettingViewModel>(item), 1 << phase);
            }

            public void Recycle()
            {
                // Detaches every view-model handler, while the elements keep their last displayed
                // values.
                bindingsTracking.ReleaseAllListeners();
            }

            public void Initialize()
            {
                // Runs a full update only the first time, so repeated Initialize calls do not push
                // the values again.
                if (!initialized)
                {
                    Update();
                }
            }
            
            public void Update()
            {
                // NOT_PHASED passes every gate, including the help-link command gate that
                // DATA_CHANGED updates do not pass.
                this.Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }

            public void StopTracking()
            {
                // Clearing initialized makes the next Initialize run a full update and stops
                // slider changes from being written back in the meantime.
                this.bindingsTracking.ReleaseAllListeners();
                this.initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                // Throws for every id because Connect registers no element that can be unloaded.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            public bool SetDataRoot(object newDataRoot)
            {
                // Listeners on the previous root and its nested objects are dropped first, even
                // when the new root is null, so notifications from the old item stop reaching
                // these elements.
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    // Only a non-null root replaces dataRoot. The return value tells the caller
                    // whether an update is worthwhile.
                    this.dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingQualitySettingViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Reads EstimatedBitrateValue through TryGet_, which always succeeds. The read
            /// therefore fails only when dataRoot is null, and then val is the decimal default of
            /// zero and false is returned.
            /// </summary>
            private bool TryGet_EstimatedBitrateValue(out global::System.Decimal val)
            {
                global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingQualitySettingViewModel obj;
                if (TryGet_(out obj))
                {
                    if (null != obj)
                    {
                        val = obj.EstimatedBitrateValue;
                        return true;
                    }
                }
                val = default(global::System.Decimal);
                return false;
            }

            private bool TryGet_(out global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingQualitySettingViewModel val)
            {
                val = this.dataRoot;
                return true;
            }

            /// <summary>
            /// Runs from CompleteUpdate. It formats the bitrate with the compact converter and
            /// writes the result to the DeviceSetting header value. With no data root it returns
            /// before converting, leaving the header untouched.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_Converter_M_LocalizeEstimatedBitrateCompact_2291435654(int phase)
            {
                global::System.Decimal newValue;
                if (!TryGet_EstimatedBitrateValue(out newValue))
                {
                    return ;
                }

                string result = global::Obvoto.Studio.Ui.Converters.Converter.LocalizeEstimatedBitrateCompact(newValue);
                // The phase is checked again because CompleteUpdate passes along the phase the
                // pass was started with.
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if ((obj66.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                    {
                        global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValue((obj66.Target as global::Obvoto.Studio.Ui.DeviceSetting), result, null);
                    }
                }
            }

            /// <summary>
            /// Sends the full-length form of the same bitrate to the header tooltip rather than to
            /// the header text.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_Converter_M_LocalizeEstimatedBitrate_2291435654(int phase)
            {
                global::System.Decimal newValue;
                if (!TryGet_EstimatedBitrateValue(out newValue))
                {
                    return ;
                }

                string result = global::Obvoto.Studio.Ui.Converters.Converter.LocalizeEstimatedBitrate(newValue);
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if ((obj66.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                    {
                        global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueToolTip((obj66.Target as global::Obvoto.Studio.Ui.DeviceSetting), result, null);
                    }
                }
            }

            /// <summary>
            /// Runs every queued converter once. The dictionary is swapped out before the loop, so
            /// a converter whose setter causes further updates queues them in the fresh dictionary
            /// instead of changing the one being enumerated, which would throw.
            /// </summary>
            private void CompleteUpdate(int phase)
            {
                System.Collections.Generic.Dictionary<string, CommonDataTemplates_obj66_Bindings.InvokeFunctionDelegate> copyFunctionBindings = PendingFunctionBindings;
                PendingFunctionBindings = new System.Collections.Generic.Dictionary<string, CommonDataTemplates_obj66_Bindings.InvokeFunctionDelegate>();
                foreach (CommonDataTemplates_obj66_Bindings.InvokeFunctionDelegate functionBinding in copyFunctionBindings.Values)
                {
                    functionBinding.Invoke(phase);
                }
            }

            /// <summary>
            /// Performs one update pass. Listener tracking comes first, so the root is subscribed
            /// even when the phase gates block the value updates. With NOT_PHASED,
            /// Update_EstimatedBitrateValue queues both converters. The calls at the end then find
            /// their keys present and add nothing, and CompleteUpdate runs each converter once.
            /// </summary>
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingQualitySettingViewModel obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_(obj);
                if ( obj != null )
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        this.Update_EstimatedBitrateValue(obj.EstimatedBitrateValue, phase);
                        this.Update_CapturePage(obj.CapturePage, phase);
                        this.Update_SelectedPresetValue(obj.SelectedPresetValue, phase);
                    }
                    // The help-link command is set only on a full or phase-0 update. DATA_CHANGED
                    // is left out of this mask, and PropertyChanged_ never refreshes the command.
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        this.Update_OpenHelpLinkCommand(obj.OpenHelpLinkCommand, phase);
                    }
                }
                // These calls queue the converters whenever the phase passes, even when obj is
                // null. The converters then read dataRoot, not obj.
                Update_Obvoto_Studio_Ui_Converters_Converter_M_LocalizeEstimatedBitrateCompact_2291435654(phase);
                Update_Obvoto_Studio_Ui_Converters_Converter_M_LocalizeEstimatedBitrate_2291435654(phase);
            CompleteUpdate(phase);
            }

            /// <summary>
            /// The decimal argument is not used. The converters read the current value from
            /// dataRoot when they run, so this method only queues them.
            /// </summary>
            private void Update_EstimatedBitrateValue(global::System.Decimal obj, int phase)
            {
                Update_Obvoto_Studio_Ui_Converters_Converter_M_LocalizeEstimatedBitrateCompact_2291435654(phase);
                Update_Obvoto_Studio_Ui_Converters_Converter_M_LocalizeEstimatedBitrate_2291435654(phase);
            }

            /// <summary>
            /// Queues the compact-bitrate converter once per pass when the phase passes the gate. A
            /// second request before CompleteUpdate is dropped.
            /// </summary>
            private void Update_Obvoto_Studio_Ui_Converters_Converter_M_LocalizeEstimatedBitrateCompact_2291435654(int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if (!PendingFunctionBindings.ContainsKey("Obvoto_Studio_Ui_Converters_Converter_M_LocalizeEstimatedBitrateCompact_2291435654"))
                    {
                        PendingFunctionBindings["Obvoto_Studio_Ui_Converters_Converter_M_LocalizeEstimatedBitrateCompact_2291435654"] = Invoke_Obvoto_Studio_Ui_Converters_Converter_M_LocalizeEstimatedBitrateCompact_2291435654;
                    }
                }
            }

            /// <summary>
            /// Queues the tooltip converter in the same way under its own key, so the two
            /// converters never displace each other.
            /// </summary>
            private void Update_Obvoto_Studio_Ui_Converters_Converter_M_LocalizeEstimatedBitrate_2291435654(int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if (!PendingFunctionBindings.ContainsKey("Obvoto_Studio_Ui_Converters_Converter_M_LocalizeEstimatedBitrate_2291435654"))
                    {
                        PendingFunctionBindings["Obvoto_Studio_Ui_Converters_Converter_M_LocalizeEstimatedBitrate_2291435654"] = Invoke_Obvoto_Studio_Ui_Converters_Converter_M_LocalizeEstimatedBitrate_2291435654;
                    }
                }
            }

            /// <summary>
            /// Follows the path CapturePage.AudioVideoController. It subscribes to the page and
            /// then descends to the page's controller. When the page is null, only the page
            /// listener changes.
            /// </summary>
            private void Update_CapturePage(global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_CapturePage(obj);
                if ( obj != null )
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        this.Update_CapturePage_AudioVideoController(obj.AudioVideoController, phase);
                    }
                }
            }

            /// <summary>
            /// Subscribing to the controller lets changes to IsModifyingSettingsAllowed reach the
            /// setting without re-reading the whole path from the root.
            /// </summary>
            private void Update_CapturePage_AudioVideoController(global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_CapturePage_AudioVideoController(obj);
                if ( obj != null )
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        this.Update_CapturePage_AudioVideoController_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, phase);
                    }
                }
            }

            /// <summary>
            /// Writes the flag to IsSettingEnabled on the DeviceSetting, provided the weakly held
            /// element still exists.
            /// </summary>
            private void Update_CapturePage_AudioVideoController_IsModifyingSettingsAllowed(global::System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if ((obj66.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                    {
                        global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled((obj66.Target as global::Obvoto.Studio.Ui.DeviceSetting), obj);
                    }
                }
            }

            /// <summary>
            /// The int preset is written to the Slider's Value, which is a double, so 3 becomes
            /// 3.0.
            /// </summary>
            private void Update_SelectedPresetValue(global::System.Int32 obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Value(obj67, obj);
                }
            }

            /// <summary>
            /// Sets the TextBlockExtensions HtmlLinkCommand attached value on the TextBlock to the
            /// view model's command.
            /// </summary>
            private void Update_OpenHelpLinkCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Resources_TextBlockExtensions_HtmlLinkCommand(obj69, obj, null);
                }
            }

            /// <summary>
            /// Handles write-back from the Slider. The cast truncates toward zero, so a slider
            /// value of 3.7 stores 3. Nothing is written before initialization or when there is no
            /// data root.
            /// </summary>
            private void UpdateTwoWay_67_Value()
            {
                // Update one TwoWay property
                if (initialized)
                {
                    if (null != this.dataRoot)
                    {
                        this.dataRoot.SelectedPresetValue = (int)obj67.Value;
                    }
                }
            }

            /// <summary>
            /// Holds the view-model subscriptions for these bindings. It references the bindings
            /// object only weakly and caches each nested object it subscribed to, so it can later
            /// detach exactly those.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private class CommonDataTemplates_obj66_BindingsTracking
            {
                private global::System.WeakReference<global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj66_Bindings> weakRefToBindingObj;

                /// <summary>
                /// Hold the page and controller currently subscribed to. The root's subscription is
                /// tracked through bindings.dataRoot instead.
                /// </summary>
                private global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel cache_CapturePage;
                private global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel cache_CapturePage_AudioVideoController;

                public CommonDataTemplates_obj66_BindingsTracking(global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj66_Bindings obj)
                {
                    this.weakRefToBindingObj = new global::System.WeakReference<global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj66_Bindings>(obj);
                }

                /// <summary>
                /// Returns the bindings object, or null. Once the weak target has been collected,
                /// it clears the reference and releases every listener, so the first notification
                /// after collection unhooks the tracker from all view models.
                /// </summary>
                public CommonDataTemplates.CommonDataTemplates_obj66_Bindings TryGetBindingObject()
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj66_Bindings bindings = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindings);
                        if ( bindings == null )
                        {
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindings;
                }

                /// <summary>
                /// Passing null to each tracker detaches the root, page and controller handlers.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    this.UpdateChildListeners_(null);
                    this.UpdateChildListeners_CapturePage(null);
                    this.UpdateChildListeners_CapturePage_AudioVideoController(null);
                }

                /// <summary>
                /// Handles root notifications. An empty name refreshes the bitrate, CapturePage and
                /// the preset, a known name refreshes only that value, and other names refresh
                /// nothing. CompleteUpdate then runs any converter that was queued; an
                /// EstimatedBitrateValue change, for example, runs both bitrate converters here.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj66_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingQualitySettingViewModel typedSender = sender as global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingQualitySettingViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (null != typedSender)
                            {
                                bindings.Update_EstimatedBitrateValue(typedSender.EstimatedBitrateValue, DATA_CHANGED);
                                bindings.Update_CapturePage(typedSender.CapturePage, DATA_CHANGED);
                                bindings.Update_SelectedPresetValue(typedSender.SelectedPresetValue, DATA_CHANGED);
                            }
                        }
                        else if (propName == "EstimatedBitrateValue")
                        {
                            if (null != typedSender)
                            {
                                bindings.Update_EstimatedBitrateValue(typedSender.EstimatedBitrateValue, DATA_CHANGED);
                            }
                        }
                        else if (propName == "CapturePage")
                        {
                            if (null != typedSender)
                            {
                                bindings.Update_CapturePage(typedSender.CapturePage, DATA_CHANGED);
                            }
                        }
                        else if (propName == "SelectedPresetValue")
                        {
                            if (null != typedSender)
                            {
                                bindings.Update_SelectedPresetValue(typedSender.SelectedPresetValue, DATA_CHANGED);
                            }
                        }
                        bindings.CompleteUpdate(global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj66_Bindings.DATA_CHANGED);
                    }
                }

                /// <summary>
                /// Unlike the cached trackers, this one has no equality check. It detaches from the
                /// current dataRoot and then attaches to obj, so with the same root the handler is
                /// removed before it is added again. A null obj detaches the handler but keeps
                /// dataRoot. Nothing happens once the bindings object is gone.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingQualitySettingViewModel obj)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj66_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        if (bindings.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)bindings.dataRoot).PropertyChanged -= new global::System.ComponentModel.PropertyChangedEventHandler(PropertyChanged_);
                        }
                        if (obj != null)
                        {
                            // dataRoot is also set here, not only in SetDataRoot, so Update_
                            // called with a container item makes that item the root.
                            bindings.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(PropertyChanged_);
                        }
                    }
                }

                /// <summary>
                /// Handles page notifications. An empty name or AudioVideoController moves tracking
                /// and the refresh to the page's current controller.
                /// </summary>
                public void PropertyChanged_CapturePage(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj66_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel typedSender = sender as global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (null != typedSender)
                            {
                                bindings.Update_CapturePage_AudioVideoController(typedSender.AudioVideoController, DATA_CHANGED);
                            }
                        }
                        else if (propName == "AudioVideoController")
                        {
                            if (null != typedSender)
                            {
                                bindings.Update_CapturePage_AudioVideoController(typedSender.AudioVideoController, DATA_CHANGED);
                            }
                        }
                        bindings.CompleteUpdate(global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj66_Bindings.DATA_CHANGED);
                    }
                }

                /// <summary>
                /// Uses the swap pattern: the same instance is a no-op, the old page is detached
                /// before the new one is attached, and null only detaches.
                /// </summary>
                public void UpdateChildListeners_CapturePage(global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel obj)
                {
                    if (cache_CapturePage != obj)
                    {
                        if (cache_CapturePage != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_CapturePage).PropertyChanged -= new global::System.ComponentModel.PropertyChangedEventHandler(PropertyChanged_CapturePage);
                            cache_CapturePage = null;
                        }

                        if (obj != null)
                        {
                            cache_CapturePage = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(PropertyChanged_CapturePage);
                        }
                    }
                }

                /// <summary>
                /// Controller notifications refresh IsSettingEnabled for an empty name or for
                /// IsModifyingSettingsAllowed. CompleteUpdate follows, though this path queues no
                /// converter.
                /// </summary>
                public void PropertyChanged_CapturePage_AudioVideoController(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj66_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel typedSender = sender as global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (null != typedSender)
                            {
                                bindings.Update_CapturePage_AudioVideoController_IsModifyingSettingsAllowed(typedSender.IsModifyingSettingsAllowed, DATA_CHANGED);
                            }
                        }
                        else if (propName == "IsModifyingSettingsAllowed")
                        {
                            if (null != typedSender)
                            {
                                bindings.Update_CapturePage_AudioVideoController_IsModifyingSettingsAllowed(typedSender.IsModifyingSettingsAllowed, DATA_CHANGED);
                            }
                        }
                        bindings.CompleteUpdate(global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj66_Bindings.DATA_CHANGED);
                    }
                }

                /// <summary>
                /// Uses the same swap pattern for the controller, keyed on the cached instance.
                /// </summary>
                public void UpdateChildListeners_CapturePage_AudioVideoController(global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel obj)
                {
                    if (cache_CapturePage_AudioVideoController != obj)
                    {
                        if (cache_CapturePage_AudioVideoController != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_CapturePage_AudioVideoController).PropertyChanged -= new global::System.ComponentModel.PropertyChangedEventHandler(PropertyChanged_CapturePage_AudioVideoController);
                            cache_CapturePage_AudioVideoController = null;
                        }

                        if (obj != null)
                        {
                            cache_CapturePage_AudioVideoController = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(PropertyChanged_CapturePage_AudioVideoController);
                        }
                    }
                }

                /// <summary>
                /// Registers for changes of the Slider's Value dependency property. The lambda
                /// resolves the bindings through the weak reference on every change, so the slider
                /// does not keep the bindings alive.
                /// </summary>
                public void RegisterTwoWayListener_67(global::Microsoft.UI.Xaml.Controls.Slider sourceObject)
                {
                    // Registering for untyped notifications on the source
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase.ValueProperty, (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) =>
                    {
                        global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj66_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_67_Value();
                        }
                    });
                }
            }

            /// <summary>
            /// Is the signature of queued converter invocations. Its argument holds the phase bits
            /// of the pass that queued them.
            /// </summary>
            private delegate void InvokeFunctionDelegate(int phase);
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        private partial class CommonDataTemplates_obj71_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            ICommonDataTemplates_Bindings
        {
            /// <summary>
            /// Holds the view model for a template built from a DeviceSetting, a Slider with a
            /// two-way listener and a SliderDefaultValueBehavior. The flags and constants below
            /// play the same roles as in the recording-quality bindings.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Picture.CapturePictureSettingViewModel dataRoot;

            private bool initialized = false;

            private const int NOT_PHASED = (1 << 31);

            private const int DATA_CHANGED = (1 << 30);

            private bool removedDataContextHandler = false;

            /// <summary>
            /// Is held weakly like the other template's DeviceSetting, so every read must handle a
            /// collected target.
            /// </summary>
            private global::System.WeakReference obj71;

            private global::Microsoft.UI.Xaml.Controls.Slider obj72;

            /// <summary>
            /// Keeps a reference to the behavior object stored at connection time.
            /// </summary>
            private global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior obj73;

            private CommonDataTemplates_obj71_Bindings.CommonDataTemplates_obj71_BindingsTracking bindingsTracking;

            public CommonDataTemplates_obj71_Bindings()
            {
                this.bindingsTracking = new global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj71_Bindings.CommonDataTemplates_obj71_BindingsTracking(this);
            }

            /// <summary>
            /// Ids 71, 72 and 73 map to the DeviceSetting, the Slider and the behavior. The
            /// Slider's two-way listener is registered at once, and other ids are ignored.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch (connectionId)
                {
                    case 71:
                        this.obj71 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target));
                        break;
                    case 72:
                        {
                            this.obj72 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Slider>(target);
                            this.bindingsTracking.RegisterTwoWayListener_72(obj72);
                        }
                        break;
                    case 73:
                        {
                            this.obj73 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior>(target);
                        }
                        break;
                    default:
                        break;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                return null;
            }

            /// <summary>
            /// A null DataContext releases the listeners through SetDataRoot but triggers no
            /// update, leaving the elements as they were.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    // Reset all the bindings (because the data context and data root are basically null)
                    this.Update();
                }
            }

            /// <summary>
            /// Throws for every phase. Container-driven callers use the
            /// ContainerContentChangingEventArgs overload.
            /// </summary>
            public bool ProcessBinding(uint phase)
            {
                throw new global::System.NotImplementedException();
            }

            /// <summary>
            /// Returns whatever next phase the four-argument overload reports for this item and
            /// phase.
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            /// <summary>
            /// Recycling releases the listeners tied to the previous item.
            /// </summary>
            public void ResetTemplate()
            {
                this.Recycle();
            }
        }
    }
}
