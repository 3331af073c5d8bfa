/*
 * Keeps two recording-setting templates in step with their view models. Each bindings class pushes
 * view-model values into controls such as a DeviceSetting, a ComboBoxEx and a TextBlock, and
 * writes the combo box's selected item back to the view model. Values flow down from a data root
 * through Update_ and a chain of per-path Update methods, each gated by phase bits: NOT_PHASED
 * refreshes everything, DATA_CHANGED refreshes what property-change events report, and bit 0
 * carries values bound only in phase 0. A tracking object per bindings class holds the
 * PropertyChanged and CollectionChanged subscriptions on each object along a path and caches the
 * last object, so a handler is attached once and moved when the object changes. The tracking
 * object reaches its bindings class only through a weak reference and drops its subscriptions when
 * that reference is gone; listeners are released before a new data root is taken.
 */
#pragma warning disable 1591, CS0105, CS1573, CS8019, CS1570, CS1587, CS1658

namespace Obvoto.Studio.Ui
{
    /// <summary>
    /// CommonDataTemplates
    /// </summary>
    public partial class CommonDataTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        /// <summary>
        /// CommonDataTemplates_obj55_Bindings. 
        /// Managed binding functions used in the expressions in this DataTemplate.
        /// </summary>
        private partial class CommonDataTemplates_obj55_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Obvoto.Studio.Ui.CommonDataTemplates.ICommonDataTemplates_Bindings
        {
            /// <summary>
            /// First link of the CapturePage.AudioVideoController.IsModifyingSettingsAllowed path.
            /// The listener is moved to obj before the null test, so a page that has been replaced
            /// or set to null stops raising updates. Only NOT_PHASED or DATA_CHANGED continue down
            /// to the controller. A null page ends the walk, and IsSettingEnabled keeps its last
            /// value.
            /// </summary>
            private void Update_CapturePage(global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_CapturePage(obj);
                if(obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        this.Update_CapturePage_AudioVideoController(obj.AudioVideoController, phase);
                    }
                }
            }
            /// <summary>
            /// Second link of the path. It subscribes to the controller, so a later
            /// IsModifyingSettingsAllowed change arrives through
            /// PropertyChanged_CapturePage_AudioVideoController, and then passes the current flag
            /// on. A null controller stops here.
            /// </summary>
            private void Update_CapturePage_AudioVideoController(global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_CapturePage_AudioVideoController(obj);
                if(obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        this.Update_CapturePage_AudioVideoController_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, phase);
                    }
                }
            }
            /// <summary>
            /// Last link of the path. The bool is set as IsSettingEnabled on the root
            /// DeviceSetting. obj55 is read through Target and tested with a pattern, so nothing is
            /// set when Target is null or is not a DeviceSetting.
            /// </summary>
            private void Update_CapturePage_AudioVideoController_IsModifyingSettingsAllowed(bool obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if(obj55.Target is global::Obvoto.Studio.Ui.DeviceSetting element0)
                    {
                        global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(element0, obj);
                    }
                }
            }
            /// <summary>
            /// Re-subscribes to the collection, then for NOT_PHASED or DATA_CHANGED sets it as the
            /// ItemsSource of obj56. There is no null check at this step, so a null collection is
            /// passed to the setter as well.
            /// </summary>
            private void Update_MaxFramerates(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.RecordingMaxFramerate> > obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_MaxFramerates(obj);
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(this.obj56, obj, null);
                }
            }
            /// <summary>
            /// Pushes the selected value into Selector.SelectedItem on obj56. Setting it fires the
            /// callback registered in RegisterTwoWayListener_56, which calls
            /// UpdateTwoWay_56_SelectedItem.
            /// </summary>
            private void Update_SelectedMaxFramerate(global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.RecordingMaxFramerate> obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_SelectedMaxFramerate(obj);
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedItem(this.obj56, obj, null);
                }
            }
            /// <summary>
            /// Only bit 0 or NOT_PHASED passes this test, and DATA_CHANGED does not.
            /// PropertyChanged_ also has no case for OpenHelpLinkCommand, so a replaced command
            /// reaches obj58 only on a later phase 0 or full update.
            /// </summary>
            private void Update_OpenHelpLinkCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Resources_TextBlockExtensions_HtmlLinkCommand(this.obj58, obj, null);
                }
            }
            /// <summary>
            /// Writes the combo box's SelectedItem back to SelectedMaxFramerate, but nothing is
            /// written before initialized is set or without a data root. The explicit cast throws
            /// InvalidCastException when the item is not an
            /// EnumViewModel&lt;RecordingMaxFramerate&gt;, and a null item is assigned as null.
            /// </summary>
            private void UpdateTwoWay_56_SelectedItem()
            {
                if(this.initialized)
                {
                    if (this.dataRoot != null)
                    {
                        this.dataRoot.SelectedMaxFramerate = (global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.RecordingMaxFramerate>)((global::Microsoft.UI.Xaml.Controls.Primitives.Selector)this.obj56).SelectedItem;
                    }
                }
            }

            /// <summary>
            /// CommonDataTemplates_obj55_BindingsTracking
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private class CommonDataTemplates_obj55_BindingsTracking 
            {
                /// <summary>
                /// Weak, so that handlers stored on view models, which point at this tracking
                /// object, do not keep the bindings object alive. It is set to null once the target
                /// is found collected.
                /// </summary>
                private global::System.WeakReference<global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj55_Bindings> weakRefToBindingObj;
                /// <summary>
                /// The cache fields hold the object each handler is attached to right now. The
                /// UpdateChildListeners_ methods compare against them to avoid attaching twice and
                /// to know what to detach.
                /// </summary>
                private global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel cache_CapturePage;
                private global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel cache_CapturePage_AudioVideoController;
                private global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.RecordingMaxFramerate> > cache_MaxFramerates;
                private global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.RecordingMaxFramerate> cache_SelectedMaxFramerate;

                public CommonDataTemplates_obj55_BindingsTracking(global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj55_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj55_Bindings>(obj);
                }
                /// <summary>
                /// Returns the bindings object, or null once it has been collected. The first call
                /// that finds it gone also nulls the reference and releases the listeners, so later
                /// calls return null at once without trying again.
                /// </summary>
                public global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj55_Bindings TryGetBindingObject()
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj55_Bindings target = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out target);
                        if (target == null)
                        {
                            // Binding object has been GC'd, null this out so that we early exit next time around.
                            weakRefToBindingObj = null;
                            // Release all event listeners because dataRoot has been GC'd
                            this.ReleaseAllListeners();
                        }
                    }
                    return target;
                }
                /// <summary>
                /// Passing null to each UpdateChildListeners_ method detaches its handler. The four
                /// cached ones also clear their cache field, so a later non-null call subscribes
                /// afresh.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    this.UpdateChildListeners_(null);
                    this.UpdateChildListeners_CapturePage(null);
                    this.UpdateChildListeners_CapturePage_AudioVideoController(null);
                    this.UpdateChildListeners_MaxFramerates(null);
                    this.UpdateChildListeners_SelectedMaxFramerate(null);
                }
                /// <summary>
                /// Handler on the data root. A null or empty PropertyName means any property may
                /// have changed, so all three paths are refreshed with DATA_CHANGED. A named
                /// property refreshes only its own path, and other names fall to default and are
                /// ignored. Example: "SelectedMaxFramerate" re-reads the property and sets it as
                /// SelectedItem on obj56. When sender is not a
                /// RecordingMaxFramerateSettingViewModel, data_root is null and nothing happens.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj55_Bindings bindingObj = this.TryGetBindingObject();
                    if(bindingObj != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingMaxFramerateSettingViewModel data_root = sender as global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingMaxFramerateSettingViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (data_root != null)
                            {
                                bindingObj.Update_CapturePage(data_root.CapturePage, DATA_CHANGED);
                                bindingObj.Update_MaxFramerates(data_root.MaxFramerates, DATA_CHANGED);
                                bindingObj.Update_SelectedMaxFramerate(data_root.SelectedMaxFramerate, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                case "CapturePage":
                                    if (data_root != null)
                                    {
                                        bindingObj.Update_CapturePage(data_root.CapturePage, DATA_CHANGED);
                                    }
                                    break;
                                case "MaxFramerates":
                                    if (data_root != null)
                                    {
                                        bindingObj.Update_MaxFramerates(data_root.MaxFramerates, DATA_CHANGED);
                                    }
                                    break;
                                case "SelectedMaxFramerate":
                                    if (data_root != null)
                                    {
                                        bindingObj.Update_SelectedMaxFramerate(data_root.SelectedMaxFramerate, DATA_CHANGED);
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
                /// <summary>
                /// This listener has no cache and no equality test. It detaches from the current
                /// dataRoot, if there is one, and for a non-null obj stores obj as dataRoot and
                /// attaches to it. Because it detaches first, passing the same root again leaves
                /// one handler, not two. It needs the bindings object alive and does nothing once
                /// that object is collected.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingMaxFramerateSettingViewModel obj)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj55_Bindings bindingObj = this.TryGetBindingObject();
                    if(bindingObj != null)
                    {
                        if (bindingObj.dataRoot != null)
                        {
                            bindingObj.dataRoot.PropertyChanged -= PropertyChanged_;
                        }
                        if (obj != null)
                        {
                            bindingObj.dataRoot = obj;
                            obj.PropertyChanged += PropertyChanged_;
                        }
                    }
                }
                /// <summary>
                /// Handler on the CapturePage object. Only AudioVideoController, or a null or empty
                /// name, matters; either one walks the path again from the controller down to
                /// IsSettingEnabled with DATA_CHANGED.
                /// </summary>
                public void PropertyChanged_CapturePage(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj55_Bindings bindingObj = this.TryGetBindingObject();
                    if(bindingObj != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel obj = sender as global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (obj != null)
                            {
                                bindingObj.Update_CapturePage_AudioVideoController(obj.AudioVideoController, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            if(propName == "AudioVideoController" && obj != null)
                            {
                                bindingObj.Update_CapturePage_AudioVideoController(obj.AudioVideoController, DATA_CHANGED);
                            }
                        }
                    }
                }
                /// <summary>
                /// Moves the handler only when obj differs from the cached page. Example: with page
                /// A cached, obj B detaches A, then caches B and attaches to it; obj null detaches
                /// A and clears the cache; obj A does nothing, so A keeps one subscription.
                /// </summary>
                public void UpdateChildListeners_CapturePage(global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel obj)
                {
                    if(obj != this.cache_CapturePage)
                    {
                        if(cache_CapturePage != null)
                        {
                            cache_CapturePage.PropertyChanged -= PropertyChanged_CapturePage;
                            cache_CapturePage = null;
                        }
                        if(obj != null)
                        {
                            cache_CapturePage = obj;
                            obj.PropertyChanged += PropertyChanged_CapturePage;
                        }
                    }
                }
                /// <summary>
                /// Handler on the AudioVideoController. IsModifyingSettingsAllowed, or a null or
                /// empty name, is forwarded straight to the last link with DATA_CHANGED, so
                /// IsSettingEnabled follows the flag while the controller stays the same.
                /// </summary>
                public void PropertyChanged_CapturePage_AudioVideoController(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj55_Bindings bindingObj = this.TryGetBindingObject();
                    if(bindingObj != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel obj = sender as global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (obj != null)
                            {
                                bindingObj.Update_CapturePage_AudioVideoController_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            if(propName == "IsModifyingSettingsAllowed" && obj != null)
                            {
                                bindingObj.Update_CapturePage_AudioVideoController_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, DATA_CHANGED);
                            }
                        }
                    }
                }
                /// <summary>
                /// Same move-on-change rule as for CapturePage, applied to the controller object.
                /// </summary>
                public void UpdateChildListeners_CapturePage_AudioVideoController(global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel obj)
                {
                    if(obj != this.cache_CapturePage_AudioVideoController)
                    {
                        if(cache_CapturePage_AudioVideoController != null)
                        {
                            cache_CapturePage_AudioVideoController.PropertyChanged -= PropertyChanged_CapturePage_AudioVideoController;
                            cache_CapturePage_AudioVideoController = null;
                        }
                        if(obj != null)
                        {
                            cache_CapturePage_AudioVideoController = obj;
                            obj.PropertyChanged += PropertyChanged_CapturePage_AudioVideoController;
                        }
                    }
                }
                public void PropertyChanged_MaxFramerates(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj55_Bindings bindingObj = this.TryGetBindingObject();
                    if(bindingObj != null)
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
                public void CollectionChanged_MaxFramerates(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj55_Bindings bindingObj = this.TryGetBindingObject();
                    if(bindingObj != null)
                    {
                    }
                }
                /// <summary>
                /// Attaches to both PropertyChanged and CollectionChanged of the collection.
                /// ObservableCollection exposes PropertyChanged publicly only through
                /// INotifyPropertyChanged, which is why the casts are needed. A call with the
                /// cached collection does nothing.
                /// </summary>
                public void UpdateChildListeners_MaxFramerates(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.RecordingMaxFramerate> > obj)
                {
                    if(obj != this.cache_MaxFramerates)
                    {
                        if(cache_MaxFramerates != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_MaxFramerates).PropertyChanged -= PropertyChanged_MaxFramerates;
                            cache_MaxFramerates.CollectionChanged -= CollectionChanged_MaxFramerates;
                            cache_MaxFramerates = null;
                        }
                        if(obj != null)
                        {
                            cache_MaxFramerates = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_MaxFramerates;
                            obj.CollectionChanged += CollectionChanged_MaxFramerates;
                        }
                    }
                }
                public void PropertyChanged_SelectedMaxFramerate(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj55_Bindings bindingObj = this.TryGetBindingObject();
                    if(bindingObj != null)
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
                /// Move-on-change for the selected EnumViewModel, using its PropertyChanged event.
                /// </summary>
                public void UpdateChildListeners_SelectedMaxFramerate(global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.RecordingMaxFramerate> obj)
                {
                    if(obj != this.cache_SelectedMaxFramerate)
                    {
                        if(cache_SelectedMaxFramerate != null)
                        {
                            cache_SelectedMaxFramerate.PropertyChanged -= PropertyChanged_SelectedMaxFramerate;
                            cache_SelectedMaxFramerate = null;
                        }
                        if(obj != null)
                        {
                            cache_SelectedMaxFramerate = obj;
                            obj.PropertyChanged += PropertyChanged_SelectedMaxFramerate;
                        }
                    }
                }
                /// <summary>
                /// Registers a dependency-property callback on SelectedItem, so that a selection
                /// made in the combo box flows back to the view model. The lambda captures this
                /// tracking object, not the bindings object, and looks the bindings object up on
                /// each call, so it does nothing once that object is collected.
                /// </summary>
                public void RegisterTwoWayListener_56(global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedItemProperty, (sender, prop) =>
                    {
                        global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj55_Bindings bindingObj = this.TryGetBindingObject();
                        if (bindingObj != null)
                        {
                            bindingObj.UpdateTwoWay_56_SelectedItem();
                        }
                    });
                }
            }
        }

        /// <summary>
        /// CommonDataTemplates_obj60_Bindings. 
        /// Managed binding functions used in the expressions in this DataTemplate.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        private partial class CommonDataTemplates_obj60_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Obvoto.Studio.Ui.CommonDataTemplates.ICommonDataTemplates_Bindings
        {
            /// <summary>
            /// The view model this template is bound to. It is set by SetDataRoot and by
            /// bindingsTracking.UpdateChildListeners_, and it is read by Update and by the two-way
            /// write-back.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingFormatSettingViewModel dataRoot;
            /// <summary>
            /// Set after phase 0 or a full Update, and cleared by StopTracking. It gates
            /// UpdateTwoWay_61_SelectedItem, and it makes Initialize do nothing.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// Phase flags tested with &amp; in the Update methods. NOT_PHASED is bit 31
            /// (int.MinValue as an int) and selects a full update. DATA_CHANGED is bit 30 and is
            /// passed by property-change handlers. Bits 0 and up come from 1 &lt;&lt; phase in
            /// ProcessBindings.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);
            /// <summary>
            /// Makes the DataContextChanged detachment in ProcessBindings happen at most once for
            /// each bindings object.
            /// </summary>
            private bool removedDataContextHandler = false;

            // Fields for each control that has bindings.
            private global::System.WeakReference obj60;
            /// <summary>
            /// obj61 to obj64 are held strongly, while obj60, the root DeviceSetting, is held only
            /// through a WeakReference and checked through Target before each use.
            /// </summary>
            private global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx obj61;
            private global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxItemDisabledStyleSelector obj62;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj64;

            /// <summary>
            /// Owns every event subscription. It is created in the constructor with a weak
            /// reference back to this object.
            /// </summary>
            private global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj60_Bindings.CommonDataTemplates_obj60_BindingsTracking bindingsTracking;
            
            public CommonDataTemplates_obj60_Bindings()
            {
                this.bindingsTracking = new global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj60_Bindings.CommonDataTemplates_obj60_BindingsTracking(this);
            }
            // IComponentConnector
            public void Connect(int connectionId, object target)
            {
                // Each id maps to one control. Id 61 also registers the two-way SelectedItem
                // listener at once, and 63 and unknown ids are ignored.
                switch(connectionId)
                {
                    case 60:
                        // The root element is stored weakly, so this object does not keep the
                        // DeviceSetting alive.
                        this.obj60 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target));
                        break;
                    case 61:
                        this.obj61 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx>(target);
                        // Registered as soon as the combo box connects, before any data root
                        // exists. The initialized and dataRoot checks in
                        // UpdateTwoWay_61_SelectedItem ignore selection changes made that early.
                        this.bindingsTracking.RegisterTwoWayListener_61(this.obj61);
                        break;
                    case 62:
                        this.obj62 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxItemDisabledStyleSelector>(target);
                        break;
                    case 64:
                        this.obj64 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 63:
                    default:
                        break;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // Always returns null, for any id.
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }

            /// <summary>
            /// When the root element's DataContext changes to a non-null value, the new root is
            /// taken and a full NOT_PHASED Update runs. A null DataContext only releases the
            /// listeners, because SetDataRoot returns false.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if(SetDataRoot(args.NewValue))
                {
                    this.Update();
                }
            }

            /// <summary>
            /// Adapter for ContainerContentChanging that passes item, index and phase on. The
            /// returned nextPhase is always -1, so no further phase is requested.
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            /// <summary>
            /// Resetting the template only releases the listeners; dataRoot and initialized are
            /// left as they are.
            /// </summary>
            public void ResetTemplate()
            {
                Recycle();
            }

            /// <summary>
            /// Phase 0 sets the data root from item, detaches the DataContextChanged handler once,
            /// and marks the bindings initialized. Every phase then calls Update_ with 1 &lt;&lt;
            /// phase. Example: phase 0 gives 1, which passes only the (1 &lt;&lt; 0) | NOT_PHASED
            /// test, so ShouldDisableEncoder and OpenHelpLinkCommand are set while the three
            /// observed paths are not pushed. Phase 2 gives 4, which passes no test in Update_.
            /// </summary>
            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if(phase == (0))
                {
                    nextPhase = -1;
                    this.SetDataRoot(item);
                    // From the first phase 0 on, DataContextChanged no longer calls SetDataRoot
                    // and Update for this root element. The flag stops this block from running
                    // twice, and a collected root is skipped.
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        global::Obvoto.Studio.Ui.DeviceSetting element0Disabled = obj60.Target as global::Obvoto.Studio.Ui.DeviceSetting;
                        if (element0Disabled != null)
                        {
                            ((global::Microsoft.UI.Xaml.FrameworkElement)element0Disabled).DataContextChanged -= this.DataContextChangedHandler;
                        }
                    }
                    this.initialized = true;
                }
                // item is cast again here rather than read from dataRoot. For a null item, Update_
                // only calls UpdateChildListeners_(null) and pushes no values.
                Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingFormatSettingViewModel>(item), 1 << (int)phase);
            }
            
            /// <summary>
            /// Drops all subscriptions; dataRoot and initialized are left unchanged.
            /// </summary>
            public void Recycle()
            {
                this.bindingsTracking.ReleaseAllListeners();
            }

            /// <summary>
            /// Runs a full Update only when neither a phase-0 ProcessBindings nor an earlier Update
            /// has run since construction or since StopTracking.
            /// </summary>
            public void Initialize()
            {
                if(!this.initialized)
                {
                    Update();
                }
            }

            /// <summary>
            /// Full refresh from the stored dataRoot. NOT_PHASED passes every phase test in Update_
            /// and below. initialized is set only afterwards, so SelectedItem callbacks raised
            /// while obj61 is being filled are not written back to the view model.
            /// </summary>
            public void Update()
            {
                this.Update_(this.dataRoot, NOT_PHASED);
                this.initialized = true;
            }

            /// <summary>
            /// Detaches everything and clears initialized, so the next Initialize runs a full
            /// Update again.
            /// </summary>
            public void StopTracking()
            {
                this.bindingsTracking.ReleaseAllListeners();
                this.initialized = false;
            }

            /// <summary>
            /// Always throws ArgumentException, whatever the connectionId.
            /// </summary>
            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            /// <summary>
            /// Releases every listener first, even for null. A non-null root is cast with As and
            /// stored, and true tells the caller to run Update. A null root leaves dataRoot
            /// unchanged and returns false.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                this.bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingFormatSettingViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }
            /// <summary>
            /// Attaches the root listener again. For NOT_PHASED or DATA_CHANGED it then walks the
            /// three observed paths, and for bit 0 or NOT_PHASED it sets the two values that are
            /// bound without listeners. NOT_PHASED passes both tests, and DATA_CHANGED passes only
            /// the first.
            /// </summary>
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingFormatSettingViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_(obj);
                if(obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        this.Update_CapturePage(obj.CapturePage, phase);
                        this.Update_EncodingFormats(obj.EncodingFormats, phase);
                        this.Update_SelectedEncodingFormat(obj.SelectedEncodingFormat, phase);
                    }
                    if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                    {
                        this.Update_ShouldDisableEncoder(obj.ShouldDisableEncoder, phase);
                        this.Update_OpenHelpLinkCommand(obj.OpenHelpLinkCommand, phase);
                    }
                }
            }
            
            /// <summary>
            /// First link of CapturePage, then AudioVideoController, then
            /// IsModifyingSettingsAllowed. The listener is moved before the null test, so a null
            /// page still drops the old page's handler; then the walk stops.
            /// </summary>
            private void Update_CapturePage(global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_CapturePage(obj);
                if(obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        this.Update_CapturePage_AudioVideoController(obj.AudioVideoController, phase);
                    }
                }
            }
            /// <summary>
            /// Subscribes to the controller before reading its flag, so later flag changes come
            /// through the controller handler. A null controller ends the walk.
            /// </summary>
            private void Update_CapturePage_AudioVideoController(global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_CapturePage_AudioVideoController(obj);
                if(obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        this.Update_CapturePage_AudioVideoController_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, phase);
                    }
                }
            }
            /// <summary>
            /// Sets IsSettingEnabled on the root DeviceSetting, but only while the weakly held
            /// element is still alive and is a DeviceSetting.
            /// </summary>
            private void Update_CapturePage_AudioVideoController_IsModifyingSettingsAllowed(bool obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if(obj60.Target is global::Obvoto.Studio.Ui.DeviceSetting element0)
                    {
                        global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(element0, obj);
                    }
                }
            }
            /// <summary>
            /// Re-subscribes to the collection, then sets it as the ItemsSource of obj61. A null
            /// collection is passed to the setter too.
            /// </summary>
            private void Update_EncodingFormats(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.EncodingFormat> > obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_EncodingFormats(obj);
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(this.obj61, obj, null);
                }
            }
            /// <summary>
            /// Setting SelectedItem on obj61 fires the callback from RegisterTwoWayListener_61.
            /// When initialized is true, that callback writes the same value back through
            /// UpdateTwoWay_61_SelectedItem.
            /// </summary>
            private void Update_SelectedEncodingFormat(global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.EncodingFormat> obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_SelectedEncodingFormat(obj);
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedItem(this.obj61, obj, null);
                }
            }
            /// <summary>
            /// The predicate goes to the style selector obj62 only in phase 0 or a full update.
            /// PropertyChanged_ has no case for ShouldDisableEncoder, so a replaced delegate takes
            /// effect only on the next such update.
            /// </summary>
            private void Update_ShouldDisableEncoder(global::System.Func<object, bool > obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Controls_ComboBoxItemDisabledStyleSelector_ShouldDisablePredicate(this.obj62, obj, null);
                }
            }
            /// <summary>
            /// Bound the same way as the predicate: set on obj64 only for bit 0 or NOT_PHASED, and
            /// never in response to a property change.
            /// </summary>
            private void Update_OpenHelpLinkCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Resources_TextBlockExtensions_HtmlLinkCommand(this.obj64, obj, null);
                }
            }
            /// <summary>
            /// Writes obj61's SelectedItem back to SelectedEncodingFormat, but not before
            /// initialized is set or without a data root. The explicit cast throws
            /// InvalidCastException when the item is not an EnumViewModel&lt;EncodingFormat&gt;,
            /// and null is written as null. If the view model then raises PropertyChanged for
            /// SelectedEncodingFormat, PropertyChanged_ pushes the value back into SelectedItem.
            /// </summary>
            private void UpdateTwoWay_61_SelectedItem()
            {
                if(this.initialized)
                {
                    if (this.dataRoot != null)
                    {
                        this.dataRoot.SelectedEncodingFormat = (global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.EncodingFormat>)((global::Microsoft.UI.Xaml.Controls.Primitives.Selector)this.obj61).SelectedItem;
                    }
                }
            }

            /// <summary>
            /// CommonDataTemplates_obj60_BindingsTracking
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private partial class CommonDataTemplates_obj60_BindingsTracking 
            {
                /// <summary>
                /// Weak link back to the bindings object, so that handlers held by view models do
                /// not keep it alive.
                /// </summary>
                private global::System.WeakReference<global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj60_Bindings> weakRefToBindingObj;
                /// <summary>
                /// The objects each handler is attached to right now. They are compared with new
                /// values to avoid subscribing twice and are cleared when passed null.
                /// </summary>
                private global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel cache_CapturePage;
                private global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel cache_CapturePage_AudioVideoController;
                private global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.EncodingFormat> > cache_EncodingFormats;
                private global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.EncodingFormat> cache_SelectedEncodingFormat;

                public CommonDataTemplates_obj60_BindingsTracking(global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj60_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj60_Bindings>(obj);
                }
                /// <summary>
                /// The first call after the bindings object is collected nulls the weak reference
                /// and releases the listeners. Every later call returns null without looking at the
                /// reference again.
                /// </summary>
                public global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj60_Bindings TryGetBindingObject()
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj60_Bindings target = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out target);
                        if (target == null)
                        {
                            // Binding object has been GC'd, null this out so that we early exit next time around.
                            weakRefToBindingObj = null;
                            // Release all event listeners because dataRoot has been GC'd
                            this.ReleaseAllListeners();
                        }
                    }
                    return target;
                }
                /// <summary>
                /// Detaches from the data root, the CapturePage, its AudioVideoController, the
                /// EncodingFormats collection and the selected format, by passing null to each
                /// UpdateChildListeners_ method.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    this.UpdateChildListeners_(null);
                    this.UpdateChildListeners_CapturePage(null);
                    this.UpdateChildListeners_CapturePage_AudioVideoController(null);
                    this.UpdateChildListeners_EncodingFormats(null);
                    this.UpdateChildListeners_SelectedEncodingFormat(null);
                }
                /// <summary>
                /// Handler on the data root. A null or empty name refreshes all three paths with
                /// DATA_CHANGED. Example: "EncodingFormats" re-reads data_root.EncodingFormats and
                /// sets it again as obj61's ItemsSource, while "ShouldDisableEncoder" falls to
                /// default and changes nothing. A sender of another type gives a null data_root and
                /// no update.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj60_Bindings bindingObj = this.TryGetBindingObject();
                    if(bindingObj != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingFormatSettingViewModel data_root = sender as global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingFormatSettingViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (data_root != null)
                            {
                                bindingObj.Update_CapturePage(data_root.CapturePage, DATA_CHANGED);
                                bindingObj.Update_EncodingFormats(data_root.EncodingFormats, DATA_CHANGED);
                                bindingObj.Update_SelectedEncodingFormat(data_root.SelectedEncodingFormat, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                case "CapturePage":
                                    if (data_root != null)
                                    {
                                        bindingObj.Update_CapturePage(data_root.CapturePage, DATA_CHANGED);
                                    }
                                    break;
                                case "EncodingFormats":
                                    if (data_root != null)
                                    {
                                        bindingObj.Update_EncodingFormats(data_root.EncodingFormats, DATA_CHANGED);
                                    }
                                    break;
                                case "SelectedEncodingFormat":
                                    if (data_root != null)
                                    {
                                        bindingObj.Update_SelectedEncodingFormat(data_root.SelectedEncodingFormat, DATA_CHANGED);
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
                /// <summary>
                /// Detaches from the current dataRoot, if there is one, before attaching to obj, so
                /// passing the same root again still leaves a single handler. A null obj detaches
                /// without replacing dataRoot. Nothing happens once the bindings object is
                /// collected.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingFormatSettingViewModel obj)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj60_Bindings bindingObj = this.TryGetBindingObject();
                    if(bindingObj != null)
                    {
                        if (bindingObj.dataRoot != null)
                        {
                            bindingObj.dataRoot.PropertyChanged -= PropertyChanged_;
                        }
                        if (obj != null)
                        {
                            bindingObj.dataRoot = obj;
                            obj.PropertyChanged += PropertyChanged_;
                        }
                    }
                }
                /// <summary>
                /// Handler on the CapturePage object. A null or empty name, or
                /// "AudioVideoController", walks the path again from the controller with
                /// DATA_CHANGED, and other names are ignored.
                /// </summary>
                public void PropertyChanged_CapturePage(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj60_Bindings bindingObj = this.TryGetBindingObject();
                    if(bindingObj != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel obj = sender as global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (obj != null)
                            {
                                bindingObj.Update_CapturePage_AudioVideoController(obj.AudioVideoController, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            if(propName == "AudioVideoController" && obj != null)
                            {
                                bindingObj.Update_CapturePage_AudioVideoController(obj.AudioVideoController, DATA_CHANGED);
                            }
                        }
                    }
                }
                /// <summary>
                /// Moves the CapturePage handler only when obj differs from the cache. The old page
                /// is detached and the cache cleared, then a non-null obj is cached and attached,
                /// so the same page never gets two handlers.
                /// </summary>
                public void UpdateChildListeners_CapturePage(global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel obj)
                {
                    if(obj != this.cache_CapturePage)
                    {
                        if(cache_CapturePage != null)
                        {
                            cache_CapturePage.PropertyChanged -= PropertyChanged_CapturePage;
                            cache_CapturePage = null;
                        }
                        if(obj != null)
                        {
                            cache_CapturePage = obj;
                            obj.PropertyChanged += PropertyChanged_CapturePage;
                        }
                    }
                }
            }
        }
    }
}
