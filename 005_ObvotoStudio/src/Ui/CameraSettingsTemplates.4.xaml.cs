/*
 * Connects camera-settings view models to the controls inside the data templates of the
 * CameraSettingsTemplates resource dictionary. Each nested binding class receives its named
 * elements through Connect and stores a data root. Its Update_ pass pushes view-model values into
 * the controls through XamlBindingSetters. A companion tracking class listens for PropertyChanged
 * and CollectionChanged on the view model and reaches its binding object only through a weak
 * reference. Control-side callbacks write two-way values back to the data root. The phase bits
 * decide what each pass refreshes: phase 0 from ProcessBindings, NOT_PHASED from Update, and
 * DATA_CHANGED from change notifications.
 */
namespace Obvoto.Studio.Ui;

[global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplatesWinRTTypeDetails))]
public sealed partial class CameraSettingsTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
{
    [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    private partial class CameraSettingsTemplates_obj56_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICameraSettingsTemplates_Bindings
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        private partial class CameraSettingsTemplates_obj56_BindingsTracking
        {
            /// <summary>
            /// Watches IsToggledProperty on the DeviceSetting. Every change looks up the binding
            /// object and calls UpdateTwoWay_56_IsToggled on it, which carries the control's new
            /// state toward the source.
            /// </summary>
            public void RegisterTwoWayListener_56(global::Obvoto.Studio.Ui.DeviceSetting sourceObject)
            {
                ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::Obvoto.Studio.Ui.DeviceSetting.IsToggledProperty, (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) =>
                {
                    // The binding object is looked up again on every callback instead of being
                    // captured. A null result skips the write-back.
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj56_Bindings? bindingObj = TryGetBindingObject();
                    if (bindingObj != null)
                    {
                        bindingObj.UpdateTwoWay_56_IsToggled();
                    }
                });
            }
        }

    }

    [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    private partial class CameraSettingsTemplates_obj58_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICameraSettingsTemplates_Bindings
    {
        /// <summary>
        /// The PictureSettingGroupViewModel shown by this template instance. It is set by
        /// SetDataRoot and also by UpdateChildListeners_ when that method subscribes to a new
        /// object.
        /// </summary>
        private global::Obvoto.Studio.ViewModels.Settings.Camera.PictureSettingGroupViewModel? dataRoot;
        /// <summary>
        /// Becomes true after a full Update or a phase-0 ProcessBindings pass.
        /// UpdateTwoWay_58_IsExpanded checks it, so IsExpanded changes the control raises before
        /// the first pass are not written into the view model.
        /// </summary>
        private bool initialized = false;
        
        /// <summary>
        /// Bit 31 marks a full update that is not tied to a container phase. As an int, 1 &lt;&lt;
        /// 31 is -2147483648, but the masks only test bits with &amp;, so the sign does not matter.
        /// </summary>
        private const int NOT_PHASED = (1 << 31);

        /// <summary>
        /// Bit 30 marks a refresh caused by a PropertyChanged notification. Setters whose mask
        /// holds only NOT_PHASED and bit 0 skip these passes; for example, RestoreDefaultsCommand
        /// is not reapplied on change notifications.
        /// </summary>
        private const int DATA_CHANGED = (1 << 30);
        
        /// <summary>
        /// Makes sure DataContextChangedHandler is detached only on the first phase-0 pass, not on
        /// every recycle.
        /// </summary>
        private bool removedDataContextHandler = false;
        
        /// <summary>
        /// Weak reference to the DeviceSettingsGroup, which the casts below treat as an Expander.
        /// Every setter reads Target again and skips the write when that read yields null.
        /// </summary>
        private global::System.WeakReference obj58;

        /// <summary>
        /// The ItemsControl whose ItemsSource receives the group's Settings collection. It is held
        /// by a plain reference, so setters use it without a null check.
        /// </summary>
        private global::Microsoft.UI.Xaml.Controls.ItemsControl obj59;

        private CameraSettingsTemplates_obj58_BindingsTracking bindingsTracking;
        public CameraSettingsTemplates_obj58_Bindings()
        {
            // The tracking object holds this binding object only weakly, so the handlers it
            // attaches to the view model do not keep the binding object alive.
            bindingsTracking = new CameraSettingsTemplates_obj58_BindingsTracking(this);
        }

        /// <summary>
        /// Receives each named element by its connection id. Id 58 is the group and id 59 is the
        /// items list; any other id is ignored.
        /// </summary>
        public void Connect(int connectionId, object target)
        {
            switch(connectionId)
            {
            case 58:
                obj58 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup>(target));
                // The two-way IsExpanded callback is attached as soon as the group connects,
                // before initialized is true. The check in UpdateTwoWay_58_IsExpanded covers that
                // gap.
                bindingsTracking.RegisterTwoWayListener_58(obj58.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup);
            break;
            case 59:
                obj59 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsControl>(target);
            break;
            default:
            break;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
        {
            // This template has no nested binding connectors, so the result is always null.
            global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
            return returnValue;
        }

        /// <summary>
        /// Used when the element gets its data through DataContext rather than from a container. A
        /// null NewValue leaves dataRoot in place and runs no update, but SetDataRoot has already
        /// released the listeners.
        /// </summary>
        public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
        {
            if(SetDataRoot(args.NewValue))
            {
                Update();
            }
        }

        /// <summary>
        /// Phased work for this template goes through ProcessBindings; this overload throws for
        /// every phase.
        /// </summary>
        public bool ProcessBinding(uint phase)
        {
            throw new global::System.NotSupportedException(); 
        }

        /// <summary>
        /// Adapts ContainerContentChanging arguments to the item-based overload. The result -1
        /// tells the container that no later phase is requested.
        /// </summary>
        public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
        {
            int nextPhase = -1;
            ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
            return nextPhase;
        }
        
        /// <summary>
        /// When a container recycles this template, the view-model and Settings listeners are
        /// detached. dataRoot stays set until the next SetDataRoot.
        /// </summary>
        public void ResetTemplate()
        {
            Recycle();
        }

        /// <summary>
        /// Container-driven path. In phase 0 the item becomes the root and DataContextChanged is
        /// unhooked, because the container now supplies items directly. The phase then becomes a
        /// bit: phase 0 gives 1, which matches the (1 &lt;&lt; 0) tests. Phase 2 gives 4, which
        /// matches no mask, so that pass only re-subscribes listeners.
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
                    // If the group has been collected, there is no handler to remove and the flag
                    // still stays set.
                    if ((global::Microsoft.UI.Xaml.Controls.Expander)(obj58.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup) is global::Microsoft.UI.Xaml.Controls.Expander element0)
                    {
                        ((global::Microsoft.UI.Xaml.FrameworkElement)element0).DataContextChanged -= this.DataContextChangedHandler;
                    }
                }
                
                initialized = true;
            }
            // The item is passed to Update_ directly, not dataRoot. Update_ then makes it the
            // subscribed root through UpdateChildListeners_.
            Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.PictureSettingGroupViewModel>(item), 1 << phase);
        }

        /// <summary>
        /// Releases both the view-model subscription and the Settings collection subscription.
        /// </summary>
        public void Recycle()
        {
            bindingsTracking.ReleaseAllListeners();
        }

        /// <summary>
        /// Runs a full update only if neither a phase-0 pass nor Update has already run.
        /// </summary>
        public void Initialize()
        {
            if (!initialized)
            {
                Update();
            }
        }

        /// <summary>
        /// Applies every binding from the stored root with NOT_PHASED, then enables two-way
        /// write-back.
        /// </summary>
        public void Update()
        {
            Update_(dataRoot, NOT_PHASED);
            initialized = true;
        }

        /// <summary>
        /// Clearing initialized stops two-way writes and lets the next Initialize run a full Update
        /// again.
        /// </summary>
        public void StopTracking()
        {
            bindingsTracking.ReleaseAllListeners();
            initialized = false;
        }

        /// <summary>
        /// No element in this template is loaded lazily, so every id throws.
        /// </summary>
        public void DisconnectUnloadedObject(int connectionId)
        {
            throw new global::System.ArgumentException("No unloadable elements to disconnect.");
        }

        /// <summary>
        /// Listeners are released before dataRoot is replaced. UpdateChildListeners_(null)
        /// therefore unsubscribes from the old root while it is still stored. The return value
        /// reports whether a new root was taken: true for non-null input, false for null.
        /// </summary>
        public bool SetDataRoot(object newDataRoot)
        {
            bindingsTracking.ReleaseAllListeners();
            if (newDataRoot != null)
            {
                dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.PictureSettingGroupViewModel>(newDataRoot);
                return true;
            }
            return false;
        }

        // Update all of the simple properties (e.g. x:Bind Path=StringProperty) for the
        // given ({Binding}) data context object, subject to the provided phase.
        private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.PictureSettingGroupViewModel? obj, int phase)
        {
            // Moves the PropertyChanged subscription to obj before any value is pushed. A change
            // raised during the setters below is therefore handled against the new root.
            bindingsTracking.UpdateChildListeners_(obj);
            if (obj != null)
            {
                // ShowDivider, IsExpanded and IsInteractive follow full, data-changed and phase-0
                // passes alike.
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    Update_ShowDivider(obj.ShowDivider, phase);
                    Update_IsExpanded(obj.IsExpanded, phase);
                    Update_IsInteractive(obj.IsInteractive, phase);
                }
                // The command is applied only in full or phase-0 passes. PropertyChanged_ also has
                // no case for it, so a new command instance appears only after the next full
                // update.
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    Update_RestoreDefaultsCommand(obj.RestoreDefaultsCommand, phase);
                }
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // Besides setting the list source, this call moves the Settings collection
                    // listeners to the new collection.
                    Update_Settings(obj.Settings, phase);
                }
            }
        }
        /// <summary>
        /// Pushes the view model's flag into IsDividerVisible on the group, provided the element is
        /// still alive.
        /// </summary>
        private void Update_ShowDivider(bool obj, int phase)
        {
            if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                if((global::Microsoft.UI.Xaml.Controls.Expander)(obj58.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup) is not null)
                {
                    // Microsoft.UI.Xaml.Controls.Expander
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_IsDividerVisible(obj58.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup, obj);
                }
            }
        }
        /// <summary>
        /// One-way half of IsExpanded. Setting it fires the callback from
        /// RegisterTwoWayListener_58, which copies the control's value back into dataRoot once
        /// initialized is true.
        /// </summary>
        private void Update_IsExpanded(bool obj, int phase)
        {
            if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                if((global::Microsoft.UI.Xaml.Controls.Expander)(obj58.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup) is not null)
                {
                    // Microsoft.UI.Xaml.Controls.Expander
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Expander_IsExpanded(obj58.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup, obj);
                }
            }
        }
        /// <summary>
        /// Pushes the view model's interactivity flag into the group's IsInteractive.
        /// </summary>
        private void Update_IsInteractive(bool obj, int phase)
        {
            if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                if((global::Microsoft.UI.Xaml.Controls.Expander)(obj58.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup) is not null)
                {
                    // Microsoft.UI.Xaml.Controls.Expander
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_IsInteractive(obj58.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup, obj);
                }
            }
        }
        /// <summary>
        /// Hands the restore command to the group. The third argument passed to the setter is null.
        /// </summary>
        private void Update_RestoreDefaultsCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
        {
            if((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                if((global::Microsoft.UI.Xaml.Controls.Expander)(obj58.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup) is not null)
                {
                    // Obvoto.Studio.Common.Ui.DeviceSettingsGroup
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_RestoreDefaultsCommand(obj58.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup, obj, null);
                }
            }
        }
        /// <summary>
        /// Listeners are moved before ItemsSource is assigned. The collection is passed to the
        /// setter as is, including null.
        /// </summary>
        private void Update_Settings(global::Obvoto.BaseClasses.Core.Collections.FilteredObservableCollection<global::Obvoto.Studio.ViewModels.Settings.SettingItemViewModel>? obj, int phase)
        {
            bindingsTracking.UpdateChildListeners_Settings(obj);
            if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(obj59, obj, null);
            }
        }
        
        /// <summary>
        /// Write-back half of the IsExpanded binding. It copies the expander's current state into
        /// the view model, but only after initialization and only while a root is set.
        /// </summary>
        private void UpdateTwoWay_58_IsExpanded()
        {
            if (initialized && dataRoot != null)
            {
                dataRoot.IsExpanded = ((global::Microsoft.UI.Xaml.Controls.Expander)(obj58.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup)).IsExpanded;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        private partial class CameraSettingsTemplates_obj58_BindingsTracking
        {
            /// <summary>
            /// Weak link to the owning binding object. It is set to null once the target is found
            /// collected, and stays null from then on.
            /// </summary>
            private global::System.WeakReference<CameraSettingsTemplates_obj58_Bindings>? weakRefToBindingObj;
            /// <summary>
            /// The Settings collection currently subscribed to. UpdateChildListeners_Settings
            /// compares against it to avoid subscribing twice.
            /// </summary>
            private global::Obvoto.BaseClasses.Core.Collections.FilteredObservableCollection<global::Obvoto.Studio.ViewModels.Settings.SettingItemViewModel>? cache_Settings;
            public CameraSettingsTemplates_obj58_BindingsTracking(CameraSettingsTemplates_obj58_Bindings obj)
            {
                weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates_obj58_Bindings>(obj);
            }
            
            // Used by "this" listener, so TryGetTarget, and if target unavailable, remove/release handlers
            // and return null.
            public CameraSettingsTemplates_obj58_Bindings? TryGetBindingObject()
            {
                CameraSettingsTemplates_obj58_Bindings? bindingObj = null;
                if (weakRefToBindingObj != null)
                {
                    weakRefToBindingObj.TryGetTarget(out bindingObj);
                    if (bindingObj == null)
                    {
                        this.weakRefToBindingObj = null;
                        ReleaseAllListeners();
                    }
                }
                return bindingObj;
            }

            /// <summary>
            /// Passing null detaches without attaching. The view-model release needs a live binding
            /// object; the collection release does not.
            /// </summary>
            public void ReleaseAllListeners()
            {
                UpdateChildListeners_(null);
                UpdateChildListeners_Settings(null);
            }
                        
            /// <summary>
            /// A null or empty property name refreshes all four observed properties. A known name
            /// refreshes just its own property, and unknown names are ignored. All refreshes use
            /// DATA_CHANGED, so the restore command is never reapplied from here.
            /// </summary>
            public void PropertyChanged_(object? sender, global::System.ComponentModel.PropertyChangedEventArgs e)
            {
                global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj58_Bindings? bindingObj = TryGetBindingObject();
                if (bindingObj != null)
                {
                    string propName = e.PropertyName;
                    // A sender that is not a PictureSettingGroupViewModel yields null, and then no
                    // branch below updates anything.
                    global::Obvoto.Studio.ViewModels.Settings.Camera.PictureSettingGroupViewModel? sourceObj = sender as global::Obvoto.Studio.ViewModels.Settings.Camera.PictureSettingGroupViewModel;
                    if (string.IsNullOrEmpty(propName))
                    {
                        if (sourceObj != null)
                        {
                            bindingObj.Update_ShowDivider(sourceObj.ShowDivider, DATA_CHANGED);
                            bindingObj.Update_IsExpanded(sourceObj.IsExpanded, DATA_CHANGED);
                            bindingObj.Update_IsInteractive(sourceObj.IsInteractive, DATA_CHANGED);
                            bindingObj.Update_Settings(sourceObj.Settings, DATA_CHANGED);
                        }
                    }
                    else
                    {
                        // Each case reads the fresh value from the sender, not from dataRoot.
                        switch (propName)
                        {
                            case "ShowDivider":
                            {
                                if (sourceObj != null)
                                {
                                    bindingObj.Update_ShowDivider(sourceObj.ShowDivider, DATA_CHANGED);
                                }
                            }
                            break;
                            case "IsExpanded":
                            {
                                if (sourceObj != null)
                                {
                                    bindingObj.Update_IsExpanded(sourceObj.IsExpanded, DATA_CHANGED);
                                }
                            }
                            break;
                            case "IsInteractive":
                            {
                                if (sourceObj != null)
                                {
                                    bindingObj.Update_IsInteractive(sourceObj.IsInteractive, DATA_CHANGED);
                                }
                            }
                            break;
                            case "Settings":
                            {
                                if (sourceObj != null)
                                {
                                    bindingObj.Update_Settings(sourceObj.Settings, DATA_CHANGED);
                                }
                            }
                            break;
                            default:
                            break;
                        }
                    }
                }
            }


            /// <summary>
            /// Always detaches from the current dataRoot, then attaches to obj when obj is
            /// non-null. Passing the same object again detaches and reattaches it, which still
            /// leaves one handler. With null, the old root stays stored but is no longer listened
            /// to.
            /// </summary>
            public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Camera.PictureSettingGroupViewModel? obj)
            {
                global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj58_Bindings? bindingObj = TryGetBindingObject();
                if (bindingObj != null)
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

            // ------------------ (Member)Settings
            
            public void PropertyChanged_Settings(object? sender, global::System.ComponentModel.PropertyChangedEventArgs e)
            {
                global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj58_Bindings? bindingObj = TryGetBindingObject();
                if (bindingObj != null)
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


            public void CollectionChanged_Settings(object? sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj58_Bindings? bindingObj = TryGetBindingObject();
                if (bindingObj != null)
                {
                }
            }

            /// <summary>
            /// Acts only when the reference changes. Passing the same collection twice leaves its
            /// single subscription untouched, and passing null detaches and clears the cache.
            /// </summary>
            public void UpdateChildListeners_Settings(global::Obvoto.BaseClasses.Core.Collections.FilteredObservableCollection<global::Obvoto.Studio.ViewModels.Settings.SettingItemViewModel>? obj)
            {
                if (obj != cache_Settings)
                {
                    if (cache_Settings != null)
                    {
                        cache_Settings.PropertyChanged -= PropertyChanged_Settings;
                        cache_Settings.CollectionChanged -= CollectionChanged_Settings;
                        this.cache_Settings = null;
                    }
                    if (obj != null)
                    {
                        this.cache_Settings = obj;
                        obj.PropertyChanged += PropertyChanged_Settings;
                        obj.CollectionChanged += CollectionChanged_Settings;
                    }
                }
            }
            /// <summary>
            /// The registration token is not stored, so ReleaseAllListeners never removes this
            /// callback. Once the binding object is gone, the callback finds null and does nothing.
            /// </summary>
            public void RegisterTwoWayListener_58(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup sourceObject)
            {
                ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Expander.IsExpandedProperty, (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) =>
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj58_Bindings? bindingObj = TryGetBindingObject();
                    if (bindingObj != null)
                    {
                        // Microsoft.UI.Xaml.Controls.Expander
                        bindingObj.UpdateTwoWay_58_IsExpanded();
                    }
                });
            }

        }

    }


    [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    private partial class CameraSettingsTemplates_obj61_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICameraSettingsTemplates_Bindings
    {
        /// <summary>
        /// The SharpnessSettingViewModel behind this slider row. It is the source for every TryGet_
        /// helper.
        /// </summary>
        private global::Obvoto.Studio.ViewModels.Settings.Camera.SharpnessSettingViewModel? dataRoot;
        private bool initialized = false;
        
        private const int NOT_PHASED = (1 << 31);

        private const int DATA_CHANGED = (1 << 30);
        
        private bool removedDataContextHandler = false;
        /// <summary>
        /// Weak reference to the DeviceSetting row, which the casts treat as a UserControl. Setters
        /// check Target before each write.
        /// </summary>
        private global::System.WeakReference obj61;

        private delegate void InvokeFunctionDelegate(int phase);
        /// <summary>
        /// Function bindings waiting for CompleteUpdate, keyed by name. Several triggers in one
        /// pass therefore share a single entry. In a full update, the Format key is written four
        /// times (SliderValue, MinValue, UiUnit and the direct call), yet Format runs only once.
        /// </summary>
        private global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();


        /// <summary>
        /// The slider, held by a plain reference. Its ThumbToolTipValueConverter is set without a
        /// null check.
        /// </summary>
        private global::Microsoft.UI.Xaml.Controls.Slider obj62;
        /// <summary>
        /// The slider default-value behavior, stored when connection 63 arrives.
        /// </summary>
        private global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior obj63;

        private CameraSettingsTemplates_obj61_BindingsTracking bindingsTracking;
        public CameraSettingsTemplates_obj61_Bindings()
        {
            bindingsTracking = new CameraSettingsTemplates_obj61_BindingsTracking(this);
        }

        /// <summary>
        /// Id 61 is the row, 62 the slider and 63 its behavior; other ids are ignored.
        /// </summary>
        public void Connect(int connectionId, object target)
        {
            switch(connectionId)
            {
            case 61:
                obj61 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target));
            break;
            case 62:
                obj62 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Slider>(target);
                // The slider's two-way listener is registered as soon as the slider connects.
                bindingsTracking.RegisterTwoWayListener_62(obj62);
            break;
            case 63:
                obj63 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior>(target);
            break;
            default:
            break;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
        {
            global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
            return returnValue;
        }

        /// <summary>
        /// Same contract as in the picture-group binding: a null NewValue releases the listeners
        /// but keeps the old root and skips the update.
        /// </summary>
        public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
        {
            if(SetDataRoot(args.NewValue))
            {
                Update();
            }
        }

        public bool ProcessBinding(uint phase)
        {
            throw new global::System.NotSupportedException(); 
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
        /// In phase 0 the item becomes the root, DataContextChanged is detached once, and
        /// write-back is enabled. The phase bit 1 &lt;&lt; phase then drives Update_.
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
                    if ((global::Microsoft.UI.Xaml.Controls.UserControl)(obj61.Target as global::Obvoto.Studio.Ui.DeviceSetting) is global::Microsoft.UI.Xaml.Controls.UserControl element0)
                    {
                        ((global::Microsoft.UI.Xaml.FrameworkElement)element0).DataContextChanged -= this.DataContextChangedHandler;
                    }
                }
                
                initialized = true;
            }
            Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.SharpnessSettingViewModel>(item), 1 << phase);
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

        /// <summary>
        /// Releases listeners while the old root is still stored, then takes the new one. The
        /// result is false only for null input.
        /// </summary>
        public bool SetDataRoot(object newDataRoot)
        {
            bindingsTracking.ReleaseAllListeners();
            if (newDataRoot != null)
            {
                dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.SharpnessSettingViewModel>(newDataRoot);
                return true;
            }
            return false;
        }

        // Helper methods for inlined property paths. 
        // Using these helps to reduce the static code size of generated Bindings code.
        
        private bool TryGet_SliderValue(out global::System.Double val)
        {
            // Returns false with 0.0 when there is no root. Function bindings that depend on this
            // value then stop without writing anything.
            if (TryGet_(out global::Obvoto.Studio.ViewModels.Settings.Camera.SharpnessSettingViewModel? v) && v is not null)
            {
                val = v.SliderValue;
                return true;
            }
            else
            {
                val = default(global::System.Double);
                return false;
            }
        }
        
        private bool TryGet_(out global::Obvoto.Studio.ViewModels.Settings.Camera.SharpnessSettingViewModel? val)
        {
            // Always reports success, even when dataRoot is null. The callers' "is not null"
            // checks are what reject a missing root.
            val = this.dataRoot;
            return true;
        }
        
        private bool TryGet_MinValue(out global::System.Double val)
        {
            if (TryGet_(out global::Obvoto.Studio.ViewModels.Settings.Camera.SharpnessSettingViewModel? v) && v is not null)
            {
                val = v.MinValue;
                return true;
            }
            else
            {
                val = default(global::System.Double);
                return false;
            }
        }
        
        /// <summary>
        /// The default enum value is returned together with false, and callers stop on false, so
        /// that default is never formatted.
        /// </summary>
        private bool TryGet_UiUnit(out global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT val)
        {
            if (TryGet_(out global::Obvoto.Studio.ViewModels.Settings.Camera.SharpnessSettingViewModel? v) && v is not null)
            {
                val = v.UiUnit;
                return true;
            }
            else
            {
                val = default(global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT);
                return false;
            }
        }
        
        private bool TryGet_Cast_Root_To_SharpnessSettingViewModel(out global::Obvoto.Studio.ViewModels.Settings.Camera.SharpnessSettingViewModel? val)
        {
            // Hands over the root unchanged, typed as the view model, and fails only when the root
            // is null.
            if (TryGet_(out global::Obvoto.Studio.ViewModels.Settings.Camera.SharpnessSettingViewModel? v) && v is not null)
            {
                val = (global::Obvoto.Studio.ViewModels.Settings.Camera.SharpnessSettingViewModel?)v;
                return true;
            }
            else
            {
                val = null;
                return false;
            }
        }
        // Invoked functions

        private void Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(int phase) // Format
        {
            // Each input is read fresh from dataRoot. If the root is null, the first read fails
            // and HeaderValue keeps its previous text.
            if (!TryGet_SliderValue(out global::System.Double p_arg0)){ return; }
            if (!TryGet_MinValue(out global::System.Double p_arg1)){ return; }
            if (!TryGet_UiUnit(out global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT p_arg2)){ return; }
            // The formatted string is computed before the phase test. A pass whose phase fails the
            // mask still calls Format, but discards the result.
            global::System.String result = global::Obvoto.Studio.Ui.Converters.SliderDisplayFormat.Format(p_arg0, p_arg1, p_arg2);
            if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                if((global::Microsoft.UI.Xaml.Controls.UserControl)(obj61.Target as global::Obvoto.Studio.Ui.DeviceSetting) is not null)
                {
                    // Obvoto.Studio.Ui.DeviceSetting
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValue(obj61.Target as global::Obvoto.Studio.Ui.DeviceSetting, result, null);
                }
            }
        }
        private void Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_802812092(int phase) // ThumbToolTipConverterFor
        {
            // The converter is built from the whole view model, not from single values.
            if (!TryGet_Cast_Root_To_SharpnessSettingViewModel(out global::Obvoto.Studio.ViewModels.Settings.Camera.SharpnessSettingViewModel? p_arg0)){ return; }
            global::Microsoft.UI.Xaml.Data.IValueConverter result = global::Obvoto.Studio.Ui.Converters.SliderDisplayFormat.ThumbToolTipConverterFor(p_arg0);
            // Only full and phase-0 passes install the converter, so change notifications never
            // swap it.
            if((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                // Microsoft.UI.Xaml.Controls.Slider
                global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_ThumbToolTipValueConverter(obj62, result, null);
            }
        }



        private void CompleteUpdate(int phase)
        {
            // The dictionary is swapped before any function runs. Functions queued during the loop
            // land in the new dictionary and wait for the next CompleteUpdate, so the one being
            // enumerated is never modified.
            global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> savedPendingFunctionBindings = PendingFunctionBindings;
            PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
            foreach(InvokeFunctionDelegate fn in savedPendingFunctionBindings.Values)
            {
                fn(phase);
            }
        }

        // Update all of the simple properties (e.g. x:Bind Path=StringProperty) for the
        // given ({Binding}) data context object, subject to the provided phase.
        private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.SharpnessSettingViewModel? obj, int phase)
        {
            // Moves the PropertyChanged subscription to obj before any value is pushed.
            bindingsTracking.UpdateChildListeners_(obj);
            if (obj != null)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    Update_SliderValue(obj.SliderValue, phase);
                    Update_MinValue(obj.MinValue, phase);
                    Update_UiUnit(obj.UiUnit, phase);
                }
                // Both header commands are set only in full or phase-0 passes.
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    Update_StepValueCommand(obj.StepValueCommand, phase);
                    Update_ApplyTypedValueCommand(obj.ApplyTypedValueCommand, phase);
                }
                // AudioVideoState also re-subscribes its own nested listeners, so it refreshes on
                // data changes as well.
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    Update_AudioVideoState(obj.AudioVideoState, phase);
                    Update_SliderStepSize(obj.SliderStepSize, phase);
                }
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    Update_Cast_Root_To_SharpnessSettingViewModel(obj, phase);
                }
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // The four slider range and position values are grouped under the same full,
                    // data-changed and phase-0 mask.
                    Update_SliderMaximum(obj.SliderMaximum, phase);
                    Update_SliderMinimum(obj.SliderMinimum, phase);
                    Update_SliderPosition(obj.SliderPosition, phase);
                    Update_SliderDefaultPosition(obj.SliderDefaultPosition, phase);
                }
            }
            // The header icon is a fixed string, so it is written only in full or phase-0 passes.
            Update_Obvoto_Icons_ObvotoIcons_Sharpness_Outlined_L("\xEF89", phase);
            // Both function bindings are queued even when obj is null. In that case their invoke
            // methods stop at the first TryGet_ and change nothing.
            Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
            Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_802812092(phase);
            // Runs last, so each queued function sees every simple property already applied in
            // this pass.
            CompleteUpdate(phase);
        }
        private void Update_Obvoto_Icons_ObvotoIcons_Sharpness_Outlined_L(string obj, int phase)
        {
            if((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                if((global::Microsoft.UI.Xaml.Controls.UserControl)(obj61.Target as global::Obvoto.Studio.Ui.DeviceSetting) is not null)
                {
                    // Obvoto.Studio.Ui.DeviceSetting
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderIcon(obj61.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj, null);
                }
            }
        }
        /// <summary>
        /// The value argument is ignored. The call only queues Format, which re-reads SliderValue,
        /// MinValue and UiUnit together, so a change to any one of them rebuilds the whole header
        /// text.
        /// </summary>
        private void Update_SliderValue(global::System.Double obj, int phase)
        {
            Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
        }
        private void Update_MinValue(global::System.Double obj, int phase)
        {
            Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
        }
        private void Update_UiUnit(global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT obj, int phase)
        {
            Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
        }
        /// <summary>
        /// Queuing replaces any earlier entry under the same key instead of adding a second call.
        /// </summary>
        private void Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(int phase)
        {
            if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                PendingFunctionBindings["Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442"] = Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442;
            }
        }
        /// <summary>
        /// Passes the step command to the row's HeaderValueStepCommand while the row is still
        /// alive.
        /// </summary>
        private void Update_StepValueCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand<int> obj, int phase)
        {
            if((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                if((global::Microsoft.UI.Xaml.Controls.UserControl)(obj61.Target as global::Obvoto.Studio.Ui.DeviceSetting) is not null)
                {
                    // Obvoto.Studio.Ui.DeviceSetting
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueStepCommand(obj61.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj, null);
                }
            }
        }
        /// <summary>
        /// Passes the typed-value command to the row's HeaderValueSubmitCommand while the row is
        /// still alive.
        /// </summary>
        private void Update_ApplyTypedValueCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand<string> obj, int phase)
        {
            if((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                if((global::Microsoft.UI.Xaml.Controls.UserControl)(obj61.Target as global::Obvoto.Studio.Ui.DeviceSetting) is not null)
                {
                    // Obvoto.Studio.Ui.DeviceSetting
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueSubmitCommand(obj61.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj, null);
                }
            }
        }
        /// <summary>
        /// The tracking helper receives the new state first, even when it is null.
        /// IsModifyingSettingsAllowed is then pushed only for a non-null state, and only in full,
        /// data-changed or phase-0 passes.
        /// </summary>
        private void Update_AudioVideoState(global::Obvoto.Studio.ViewModels.IAudioVideoState obj, int phase)
        {
            bindingsTracking.UpdateChildListeners_AudioVideoState(obj);
            if(obj is not null)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    Update_AudioVideoState_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, phase);
                }
            }
        }
    }
}
