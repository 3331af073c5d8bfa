/*
 * Keeps the elements of several item templates in step with their data items. For each template a
 * binding object receives its elements through Connect. It takes the data item either from the
 * element's DataContext or from ProcessBindings during container phases, and it pushes values
 * through XamlBindingSetters, using a bit mask to pick which values each pass refreshes. A
 * companion tracking object holds the binding object only through a weak reference. It subscribes
 * to PropertyChanged and CollectionChanged on the item and its child objects and calls the
 * matching Update_ method with DATA_CHANGED, while property callbacks on controls send user edits
 * back into the view model.
 */
namespace Obvoto.Studio.Ui
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Collections.ObjectModel;
    using global::System.Collections.Specialized;
    using global::System.ComponentModel;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;
    using global::Microsoft.UI.Xaml;
    using global::Microsoft.UI.Xaml.Automation;
    using global::Microsoft.UI.Xaml.Automation.Peers;
    using global::Microsoft.UI.Xaml.Controls;
    using global::Microsoft.UI.Xaml.Controls.Primitives;
    using global::Microsoft.UI.Xaml.Data;
    using global::Microsoft.UI.Xaml.Input;
    using global::Microsoft.UI.Xaml.Markup;
    using global::Microsoft.UI.Xaml.Media;
    using global::Microsoft.UI.Xaml.Media.Animation;
    using global::Microsoft.UI.Xaml.Navigation;
    using global::Microsoft.UI.Xaml.Shapes;
    using global::Windows.UI.Text;

    public partial class CommonDataTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class CommonDataTemplates_obj82_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Obvoto.Studio.Ui.CommonDataTemplates.ICommonDataTemplates_Bindings
        {
            private partial class CommonDataTemplates_obj82_BindingsTracking
            {
                /// <summary>
                /// Handles change notices from the tracked ColorRangeSettingViewModel. A null or
                /// empty property name is taken to mean that every property changed, so all three
                /// tracked values are pushed again. A known name refreshes just that value, and any
                /// other name is ignored. Each push carries DATA_CHANGED rather than a phase bit.
                /// </summary>
                public void PropertyChanged_(global::System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                   // If the binding object has been collected, TryGetBindingObject returns null
                   // and the notice is dropped.
                   CommonDataTemplates_obj82_Bindings bindings = TryGetBindingObject();
                   if (bindings != null)
                   {
                       var __propertyName = e.PropertyName;
                       // A sender of another type leaves typedSender null, and then no branch
                       // below updates anything.
                       global::Obvoto.Studio.ViewModels.Settings.Video.ColorRangeSettingViewModel typedSender = sender as global::Obvoto.Studio.ViewModels.Settings.Video.ColorRangeSettingViewModel;
                       if (string.IsNullOrEmpty(__propertyName))
                       {
                           if (typedSender != null)
                           {
                               bindings.Update_AudioVideoState(typedSender.AudioVideoState, DATA_CHANGED);
                               bindings.Update_ColorRanges(typedSender.ColorRanges, DATA_CHANGED);
                               bindings.Update_SelectedColorRange(typedSender.SelectedColorRange, DATA_CHANGED);
                           }
                       } else if (__propertyName == "AudioVideoState")
                       {
                           if (typedSender != null)
                           {
                           bindings.Update_AudioVideoState(typedSender.AudioVideoState, DATA_CHANGED);
                           }
                       } else  if (__propertyName == "ColorRanges")
                       {
                           if (typedSender != null)
                           {
                           bindings.Update_ColorRanges(typedSender.ColorRanges, DATA_CHANGED);
                           }
                       } else  if (__propertyName == "SelectedColorRange")
                       {
                           if (typedSender != null)
                           {
                           bindings.Update_SelectedColorRange(typedSender.SelectedColorRange, DATA_CHANGED);
                           }
                       } 
                   }
                }

                /// <summary>
                /// Moves the root PropertyChanged subscription from the current dataRoot to obj.
                /// Passing null only detaches: dataRoot keeps its old value until SetDataRoot or a
                /// later call replaces it.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Video.ColorRangeSettingViewModel obj)
                {
                    CommonDataTemplates_obj82_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        if (bindings.dataRoot != null)
                        {
                            // Detaching first stops the previous item from pushing values into a
                            // template that now shows another item. Removing a handler that is not
                            // attached has no effect on a C# event.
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
                /// Reacts to the child IAudioVideoState object. Only IsModifyingSettingsAllowed, or
                /// an empty name meaning all properties, is forwarded to the binding object.
                /// </summary>
                public void PropertyChanged_AudioVideoState(global::System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                   CommonDataTemplates_obj82_Bindings bindings = TryGetBindingObject();
                   if (bindings != null)
                   {
                       var __propertyName = e.PropertyName;
                       global::Obvoto.Studio.ViewModels.IAudioVideoState typedSender = sender as global::Obvoto.Studio.ViewModels.IAudioVideoState;
                       if (string.IsNullOrEmpty(__propertyName))
                       {
                           if (typedSender != null)
                           {
                               bindings.Update_AudioVideoState_IsModifyingSettingsAllowed(typedSender.IsModifyingSettingsAllowed, DATA_CHANGED);
                           }
                       } else if (__propertyName == "IsModifyingSettingsAllowed")
                       {
                           if (typedSender != null)
                           {
                           bindings.Update_AudioVideoState_IsModifyingSettingsAllowed(typedSender.IsModifyingSettingsAllowed, DATA_CHANGED);
                           }
                       } 
                   }
                }

                /// <summary>
                /// cache_AudioVideoState remembers the instance currently subscribed. Repeated
                /// passes with the same object therefore change nothing, so one object never gets
                /// the handler twice. A different object, or null, swaps or drops the subscription.
                /// </summary>
                public void UpdateChildListeners_AudioVideoState(global::Obvoto.Studio.ViewModels.IAudioVideoState obj)
                {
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
                public void PropertyChanged_ColorRanges(global::System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                   CommonDataTemplates_obj82_Bindings bindings = TryGetBindingObject();
                   if (bindings != null)
                   {
                       var __propertyName = e.PropertyName;
                       if (string.IsNullOrEmpty(__propertyName))
                       {
                       } 
                   }
                }
                public void CollectionChanged_ColorRanges(global::System.Object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                   CommonDataTemplates_obj82_Bindings bindings = TryGetBindingObject();
                   if (bindings != null)
                   {
                   }
                }

                /// <summary>
                /// Tracks the ColorRanges collection for both property and collection notices, with
                /// the same identity check against the cache as the other child listeners.
                /// </summary>
                public void UpdateChildListeners_ColorRanges(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<Obvoto.EGAVDeviceSupport.EGAVDS_COLOR_RANGE>> obj)
                {
                    if (obj != cache_ColorRanges)
                    {
                        // ObservableCollection exposes PropertyChanged only through its explicit
                        // INotifyPropertyChanged implementation, hence the casts when detaching
                        // and attaching.
                        if (cache_ColorRanges != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ColorRanges).PropertyChanged -= PropertyChanged_ColorRanges;
                            cache_ColorRanges.CollectionChanged -= CollectionChanged_ColorRanges;
                            cache_ColorRanges = null;
                        }
                        if (obj != null)
                        {
                            cache_ColorRanges = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ColorRanges;
                            obj.CollectionChanged += CollectionChanged_ColorRanges;
                        }
                    }
                }
                public void PropertyChanged_SelectedColorRange(global::System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                   CommonDataTemplates_obj82_Bindings bindings = TryGetBindingObject();
                   if (bindings != null)
                   {
                       var __propertyName = e.PropertyName;
                       if (string.IsNullOrEmpty(__propertyName))
                       {
                       } 
                   }
                }

                /// <summary>
                /// Applies the same swap-by-identity rule to the selected EnumViewModel instance.
                /// </summary>
                public void UpdateChildListeners_SelectedColorRange(global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<Obvoto.EGAVDeviceSupport.EGAVDS_COLOR_RANGE> obj)
                {
                    if (obj != cache_SelectedColorRange)
                    {
                        if (cache_SelectedColorRange != null)
                        {
                            cache_SelectedColorRange.PropertyChanged -= PropertyChanged_SelectedColorRange;
                            cache_SelectedColorRange = null;
                        }
                        if (obj != null)
                        {
                            cache_SelectedColorRange = obj;
                            obj.PropertyChanged += PropertyChanged_SelectedColorRange;
                        }
                    }
                }

                /// <summary>
                /// Hooks the combo box's SelectedItem dependency property so that user selections
                /// flow back through UpdateTwoWay_83_SelectedItem. The lambda captures only this
                /// tracking object, which reaches the binding object through a weak reference, so
                /// the control does not keep the binding object alive. After collection the
                /// callback finds nothing and returns.
                /// </summary>
                public void RegisterTwoWayListener_83(global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback( global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedItemProperty, (s, p) => {
                        CommonDataTemplates_obj82_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_83_SelectedItem();
                        }
                    });
                }
            }
        }
        /// <summary>
        /// Binds a CaptureSettingSectionViewModel to a DeviceSettingsGroup, used as an Expander,
        /// and to an ItemsControl that lists the section's Settings. Values such as the header, the
        /// automation prefix, the divider and the restore command are pushed only on phase 0 or a
        /// full Update. IsExpanded, IsVisible and Settings also follow DATA_CHANGED notices, and
        /// IsExpanded flows back from the control into the item.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
        private class CommonDataTemplates_obj86_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Obvoto.Studio.Ui.CommonDataTemplates.ICommonDataTemplates_Bindings
        {
            /// <summary>
            /// The item currently bound. It is replaced by SetDataRoot and by the tracking object's
            /// UpdateChildListeners_.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.CaptureSettingSectionViewModel dataRoot = default(global::Obvoto.Studio.ViewModels.Settings.CaptureSettingSectionViewModel);
            
            /// <summary>
            /// Becomes true once values have been pushed. While it is false, the IsExpanded
            /// write-back is suppressed and Initialize still runs a full Update; StopTracking
            /// clears it again.
            /// </summary>
            private bool initialized = false;
            
            /// <summary>
            /// Bit 31, the int sign bit (-2147483648), marks a full refresh outside container
            /// phases. Every mask test below includes it, so Update() refreshes all bindings.
            /// </summary>
            private const int NOT_PHASED = (int)(1 << 31);
            
            /// <summary>
            /// Bit 30 marks a refresh caused by a change notice. Phase n is passed as 1 &lt;&lt; n,
            /// so phase 0 gives 1, which cannot collide with these two high bits.
            /// </summary>
            private const int DATA_CHANGED = (int)(1 << 30);
            
            /// <summary>
            /// Set by SetConverterLookupRoot; LookupConverter searches it before the application
            /// resources.
            /// </summary>
            private global::Microsoft.UI.Xaml.ResourceDictionary localResources = default(global::Microsoft.UI.Xaml.ResourceDictionary);
            
            private bool removedDataContextHandler = false;
            
            /// <summary>
            /// Held weakly so this object does not keep the group element alive. The setters below
            /// check Target and skip the push once the element has been collected.
            /// </summary>
            private global::System.WeakReference obj86;
            
            /// <summary>
            /// A strong reference to the ItemsControl that receives Settings as its ItemsSource.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.ItemsControl obj87;
            
            private CommonDataTemplates_obj86_Bindings.CommonDataTemplates_obj86_BindingsTracking  bindingsTracking;
            
            public CommonDataTemplates_obj86_Bindings()
            {
                // The tracking object keeps only a weak reference back to this instance, so
                // view-model subscriptions do not keep the binding object alive.
                bindingsTracking = new CommonDataTemplates_obj86_Bindings.CommonDataTemplates_obj86_BindingsTracking(this);
            }

            /// <summary>
            /// Receives template elements by connection id. Id 86 is the settings group, which is
            /// also hooked for two-way IsExpanded; id 87 is the items control. Any other id is
            /// ignored.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 86:
                        {
                            global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup element86 = global::WinRT.CastExtensions.As<global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup>(target);
                            this.obj86 = new global::System.WeakReference(element86);
                            bindingsTracking.RegisterTwoWayListener_86(element86 as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup);
                        }
                        break;
                    case 87:
                        {
                            global::Microsoft.UI.Xaml.Controls.ItemsControl element87 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsControl>(target);
                            this.obj87 = element87;
                        }
                        break;
                    default:
                        break;
                }
            }

            /// <summary>
            /// GetBindingConnector(int connectionId, object target)
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // No element in this template needs a connector of its own, so null is returned
                // for every id.
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }


            /// <summary>
            /// DataContextChangedHandler
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                // SetDataRoot always releases listeners but returns false for a null DataContext.
                // In that case dataRoot keeps the previous item and nothing is pushed.
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }

            /// <summary>
            /// ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                // Forwards the container's item and phase; nextPhase comes back as -1 whatever the
                // phase.
                ProcessBindings(args.Item, args.ItemIndex, (int) args.Phase, out nextPhase);
                return nextPhase;
            }

            /// <summary>
            /// ResetTemplate()
            /// </summary>
            public void ResetTemplate()
            {
                // Recycling a container only drops listeners; dataRoot and the element references
                // stay until the next item arrives.
                Recycle();
            }


            /// <summary>
            /// ProcessBindings(object item, int itemIndex, int phase, int nextPhase)
            /// </summary>
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                // nextPhase is never raised above -1, so this template asks for no later phase.
                nextPhase = -1;
                if (phase == 0)
                {
                    nextPhase = -1;
                    // Phase 0 carries the container's item, and SetDataRoot drops the previous
                    // item's listeners before taking it.
                    SetDataRoot(item);
                    // From the first phase 0 on, the container supplies the item, so the
                    // DataContextChanged handler is removed so that both paths do not update the
                    // same elements. The flag prevents repeated removal attempts.
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        var element = obj86.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup;
                        if (element != null)
                        {
                            (element as global::Microsoft.UI.Xaml.Controls.Expander).DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    // Because this is set before Update_, an IsExpanded change made by the push
                    // below can already reach UpdateTwoWay_86_IsExpanded.
                    this.initialized = true;
                }
                // The phase number becomes a one-bit mask. Phase 0 gives 1 and refreshes every
                // binding; phase 1 gives 2, which matches no mask, so only the root listener is
                // re-attached.
                Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.CaptureSettingSectionViewModel>(item), 1 << phase);
                
            }

            /// <summary>
            /// Recycle()
            /// </summary>
            public void Recycle()
            {
                // Detaches the root and the Settings collection listeners.
                bindingsTracking.ReleaseAllListeners();
            }


            /// <summary>
            /// Initialize
            /// </summary>
            public void Initialize()
            {
                // Skips the full Update when phase 0 or an earlier Update has already pushed
                // values.
                if (!initialized)
                {
                    Update();
                }
            }
            
            /// <summary>
            /// Update
            /// </summary>
            public void Update()
            {
                // initialized is set only after the push, so IsExpanded callbacks raised during a
                // first Update do not write back into the item.
                Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }

            /// <summary>
            /// Clearing initialized makes the next Initialize run a full Update again.
            /// </summary>
            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                this.initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                // No element here can be unloaded, so any id is rejected with ArgumentException.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            /// <summary>
            /// SetDataRoot
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                // Listeners are dropped before the null test, so a null root still leaves the old
                // item unsubscribed while dataRoot keeps its value.
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    // CastExtensions.As performs a WinRT-aware cast of the item to the view model
                    // type.
                    this.dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.CaptureSettingSectionViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }

            public void SetConverterLookupRoot(global::Microsoft.UI.Xaml.ResourceDictionary resources)
            {
                this.localResources = resources;
            }

            public global::Microsoft.UI.Xaml.Data.IValueConverter LookupConverter(string key)
            {
                // A key found in the local dictionary wins; otherwise the application-wide
                // Resources are asked for the same key.
                return (global::Microsoft.UI.Xaml.Data.IValueConverter)(this.localResources.ContainsKey(key) ? this.localResources[key] : global::Microsoft.UI.Xaml.Application.Current.Resources[key]);
            }

            // Update_ methods
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.CaptureSettingSectionViewModel obj, int phase)
            {
                // The root subscription moves to obj before its values are read, on every pass
                // including null.
                bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    // With NOT_PHASED or phase 0 (mask 1), all four blocks run. A DATA_CHANGED
                    // pass skips the first and third blocks: (1 << 30) & (int.MinValue | 1) is 0.
                    // AutomationIdPrefix, HasRestoreDefaults, Kind, IsExpandable, ShowDivider and
                    // RestoreDefaultsCommand are therefore set only on full or phase-0 passes.
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_AutomationIdPrefix(obj.AutomationIdPrefix, phase);
                        Update_HasRestoreDefaults(obj.HasRestoreDefaults, phase);
                        Update_Kind(obj.Kind, phase);
                        Update_IsExpandable(obj.IsExpandable, phase);
                        Update_ShowDivider(obj.ShowDivider, phase);
                    }
                    // DATA_CHANGED is in this mask, so IsExpanded, IsVisible and Settings also
                    // refresh from change notices.
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_IsExpanded(obj.IsExpanded, phase);
                    }
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_RestoreDefaultsCommand(obj.RestoreDefaultsCommand, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_IsVisible(obj.IsVisible, phase);
                        Update_Settings(obj.Settings, phase);
                    }
                }
            }

            /// <summary>
            /// Each setter repeats its caller's mask test and writes only if the group element is
            /// still alive.
            /// </summary>
            private void Update_AutomationIdPrefix(System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    var element = obj86.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup;
                    if (element != null)
                    {
                        global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_AutomationIdPrefix(element, obj, null);
                    }
                }
            }

            private void Update_HasRestoreDefaults(System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    var element = obj86.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup;
                    if (element != null)
                    {
                        global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_HasRestoreDefaults(element,  obj);
                    }
                }
            }

            private void Update_Kind(global::Obvoto.Studio.ViewModels.Settings.CaptureSettingSectionKind obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    var element = obj86.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup;
                    if (element != null)
                    {
                        // The section kind becomes the expander's header through the
                        // CaptureSettingSectionTitleConverter resource, which is looked up on each
                        // push.
                        global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Expander_Header(element,  (object) LookupConverter("CaptureSettingSectionTitleConverter").Convert(obj, typeof(object), null, null), null);
                    }
                }
            }

            private void Update_IsExpandable(System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    var element = obj86.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup;
                    if (element != null)
                    {
                        // IsExpandable from the item drives the group's IsCollapsible property.
                        global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_IsCollapsible(element,  obj);
                    }
                }
            }

            private void Update_ShowDivider(System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    var element = obj86.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup;
                    if (element != null)
                    {
                        // ShowDivider from the item drives IsDividerVisible.
                        global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_IsDividerVisible(element,  obj);
                    }
                }
            }

            private void Update_IsExpanded(System.Boolean obj, int phase)
            {
                // DATA_CHANGED is accepted here, so changing IsExpanded in the view model opens or
                // closes the control.
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    var element = obj86.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup;
                    if (element != null)
                    {
                        global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Expander_IsExpanded(element,  obj);
                    }
                }
            }

            private void Update_RestoreDefaultsCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    var element = obj86.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup;
                    if (element != null)
                    {
                        global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_RestoreDefaultsCommand(element, obj, null);
                    }
                }
            }

            private void Update_IsVisible(System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    var element = obj86.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup;
                    if (element != null)
                    {
                        // BoolToVisibleConverter turns the flag into a boxed Visibility, which the
                        // cast unboxes.
                        global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(element, (global::Microsoft.UI.Xaml.Visibility)((object) LookupConverter("BoolToVisibleConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null)));
                    }
                }
            }

            private void Update_Settings(global::Obvoto.BaseClasses.Core.Collections.FilteredObservableCollection<global::Obvoto.Studio.ViewModels.Settings.SettingItemViewModel> obj, int phase)
            {
                // Listeners follow the collection before the mask test, so a replaced Settings
                // collection is tracked even on a pass that does not set ItemsSource.
                bindingsTracking.UpdateChildListeners_Settings(obj);
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // obj87 is held strongly, so it is set without a liveness check; a null
                    // collection is passed through as the ItemsSource.
                    global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(this.obj87, obj, null);
                }
            }

            // TwoWay UpdateTwoWay_ methods
            private void UpdateTwoWay_86_IsExpanded()
            {
                // Copies the control's IsExpanded into the bound item. Before initialized is set,
                // or while no item is bound, the change is dropped.
                if (this.initialized && dataRoot != null)
                {
                    this.dataRoot.IsExpanded = ((global::Microsoft.UI.Xaml.Controls.Expander)obj86.Target).IsExpanded;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private class CommonDataTemplates_obj86_BindingsTracking
            {
                /// <summary>
                /// A weak link back to the owning binding object, so subscriptions held here do not
                /// extend its lifetime.
                /// </summary>
                private System.WeakReference<CommonDataTemplates_obj86_Bindings> weakRefToBindingObj;
                public CommonDataTemplates_obj86_BindingsTracking(CommonDataTemplates_obj86_Bindings obj)
                {
                    weakRefToBindingObj = new System.WeakReference<CommonDataTemplates_obj86_Bindings>(obj);
                }

                /// <summary>
                /// Once the binding object is gone, the weak reference is cleared before
                /// ReleaseAllListeners runs. That release calls back into TryGetBindingObject,
                /// which then returns null at once instead of recursing. The Settings collection
                /// handlers are still removed through cache_Settings.
                /// </summary>
                public CommonDataTemplates_obj86_Bindings TryGetBindingObject()
                {
                    CommonDataTemplates_obj86_Bindings obj = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out obj);
                        if (obj == null)
                        {
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return obj;
                }
                
                public void ReleaseAllListeners()
                {
                    // Passing null to each listener method detaches without attaching anything
                    // new.
                    UpdateChildListeners_(null);
                    UpdateChildListeners_Settings(null);
                }

                /// <summary>
                /// The collection currently subscribed, compared by reference in
                /// UpdateChildListeners_Settings.
                /// </summary>
                private global::Obvoto.BaseClasses.Core.Collections.FilteredObservableCollection<global::Obvoto.Studio.ViewModels.Settings.SettingItemViewModel> cache_Settings = default(global::Obvoto.BaseClasses.Core.Collections.FilteredObservableCollection<global::Obvoto.Studio.ViewModels.Settings.SettingItemViewModel>);
                /// <summary>
                /// Handles notices from the bound section. A null or empty name refreshes
                /// IsExpanded, IsVisible and Settings, and the same three names refresh one value
                /// each. These are exactly the values that Update_ lets through on DATA_CHANGED;
                /// any other name is ignored.
                /// </summary>
                public void PropertyChanged_(global::System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                   CommonDataTemplates_obj86_Bindings bindings = TryGetBindingObject();
                   if (bindings != null)
                   {
                       var __propertyName = e.PropertyName;
                       global::Obvoto.Studio.ViewModels.Settings.CaptureSettingSectionViewModel typedSender = sender as global::Obvoto.Studio.ViewModels.Settings.CaptureSettingSectionViewModel;
                       if (string.IsNullOrEmpty(__propertyName))
                       {
                           if (typedSender != null)
                           {
                               bindings.Update_IsExpanded(typedSender.IsExpanded, DATA_CHANGED);
                               bindings.Update_IsVisible(typedSender.IsVisible, DATA_CHANGED);
                               bindings.Update_Settings(typedSender.Settings, DATA_CHANGED);
                           }
                       } else if (__propertyName == "IsExpanded")
                       {
                           if (typedSender != null)
                           {
                           bindings.Update_IsExpanded(typedSender.IsExpanded, DATA_CHANGED);
                           }
                       } else  if (__propertyName == "IsVisible")
                       {
                           if (typedSender != null)
                           {
                           bindings.Update_IsVisible(typedSender.IsVisible, DATA_CHANGED);
                           }
                       } else  if (__propertyName == "Settings")
                       {
                           if (typedSender != null)
                           {
                           bindings.Update_Settings(typedSender.Settings, DATA_CHANGED);
                           }
                       } 
                   }
                }

                /// <summary>
                /// Moves the root subscription to obj. Null only detaches and leaves dataRoot
                /// unchanged.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.CaptureSettingSectionViewModel obj)
                {
                    CommonDataTemplates_obj86_Bindings bindings = TryGetBindingObject();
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
                public void PropertyChanged_Settings(global::System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                   CommonDataTemplates_obj86_Bindings bindings = TryGetBindingObject();
                   if (bindings != null)
                   {
                       var __propertyName = e.PropertyName;
                       if (string.IsNullOrEmpty(__propertyName))
                       {
                       } 
                   }
                }
                public void CollectionChanged_Settings(global::System.Object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                   CommonDataTemplates_obj86_Bindings bindings = TryGetBindingObject();
                   if (bindings != null)
                   {
                   }
                }

                /// <summary>
                /// Swaps both subscriptions only when a different instance arrives, and null
                /// detaches both. The events are reached through the notification interfaces on
                /// both the detach and the attach side.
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

                public void RegisterTwoWayListener_86(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup sourceObject)
                {
                    // Watches Expander.IsExpandedProperty on the group, so that expanding or
                    // collapsing the section by hand updates the item through
                    // UpdateTwoWay_86_IsExpanded.
                    sourceObject.RegisterPropertyChangedCallback( global::Microsoft.UI.Xaml.Controls.Expander.IsExpandedProperty, (s, p) => {
                        CommonDataTemplates_obj86_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_86_IsExpanded();
                        }
                    });
                }
            }
        }
        /// <summary>
        /// Pushes a string item into a TextBlock's Text. A string raises no change notices, so
        /// there is no tracking object, and the text is written only on phase 0 or a full Update.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
        private class CommonDataTemplates_obj89_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Obvoto.Studio.Ui.CommonDataTemplates.ICommonDataTemplates_Bindings
        {
            /// <summary>
            /// The last non-null string received from the DataContext or from phase 0.
            /// </summary>
            private System.String dataRoot = default(System.String);
            
            private bool initialized = false;
            
            private const int NOT_PHASED = (int)(1 << 31);
            
            private const int DATA_CHANGED = (int)(1 << 30);
            
            private bool removedDataContextHandler = false;
            
            /// <summary>
            /// Held weakly; Update_ skips the write once the TextBlock has been collected.
            /// </summary>
            private global::System.WeakReference obj89;
            
            public CommonDataTemplates_obj89_Bindings()
            {
            }

            /// <summary>
            /// Only id 89, the TextBlock, is kept; other ids are ignored.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 89:
                        {
                            global::Microsoft.UI.Xaml.Controls.TextBlock element89 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                            this.obj89 = new global::System.WeakReference(element89);
                        }
                        break;
                    default:
                        break;
                }
            }

            /// <summary>
            /// GetBindingConnector(int connectionId, object target)
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }


            /// <summary>
            /// DataContextChangedHandler
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                // A null DataContext keeps the previous string and pushes nothing.
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }

            /// <summary>
            /// ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int) args.Phase, out nextPhase);
                return nextPhase;
            }

            /// <summary>
            /// ResetTemplate()
            /// </summary>
            public void ResetTemplate()
            {
                Recycle();
            }


            /// <summary>
            /// ProcessBindings(object item, int itemIndex, int phase, int nextPhase)
            /// </summary>
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if (phase == 0)
                {
                    nextPhase = -1;
                    SetDataRoot(item);
                    // As in the section template, the DataContext handler is removed on the first
                    // phase 0, so the container alone supplies the item from then on.
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        var element = obj89.Target as global::Microsoft.UI.Xaml.Controls.TextBlock;
                        if (element != null)
                        {
                            (element as global::Microsoft.UI.Xaml.Controls.TextBlock).DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    this.initialized = true;
                }
                // Phase 0 yields 1 and writes the text; later phases yield 2, 4 and so on, which
                // match no mask and write nothing.
                Update_(global::WinRT.CastExtensions.As<System.String>(item), 1 << phase);
                
            }

            /// <summary>
            /// Recycle()
            /// </summary>
            public void Recycle()
            {
            }


            /// <summary>
            /// Initialize
            /// </summary>
            public void Initialize()
            {
                if (!initialized)
                {
                    Update();
                }
            }
            
            /// <summary>
            /// Update
            /// </summary>
            public void Update()
            {
                Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }

            /// <summary>
            /// Nothing is subscribed, so there is nothing to release and initialized keeps its
            /// value.
            /// </summary>
            public void StopTracking()
            {
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            /// <summary>
            /// SetDataRoot
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                // No listeners exist here, so only the null test matters: a null item leaves the
                // previous string in place.
                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<System.String>(newDataRoot);
                    return true;
                }
                return false;
            }

            // Update_ methods
            private void Update_(System.String obj, int phase)
            {
                // Only NOT_PHASED or phase 0 passes write the text, and a null string is handed to
                // the setter as it is.
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    var element = obj89.Target as global::Microsoft.UI.Xaml.Controls.TextBlock;
                    if (element != null)
                    {
                        global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(element, obj, null);
                    }
                }
            }
        }
    }

    
}
