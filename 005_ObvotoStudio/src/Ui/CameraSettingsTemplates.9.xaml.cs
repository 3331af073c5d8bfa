namespace Obvoto.Studio.Ui
{
    /// <summary>
    /// Resource dictionary holding the data templates for camera setting controls.
    /// </summary>
    public sealed partial class CameraSettingsTemplates : Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        ////
        //// The code below this line is auto generated.
        //// Any changes to this file may be lost if the file is regenerated.
        ////
        ////
        //// The functions in this class are used to update {Binding FunctionName(...)} bound values
        //// as needed when the initial values are assigned and when a binding changes source
        //// values. When a change event (e.g INotifyPropertyChanged.PropertyChanged) is handled, or a
        //// {x:Bind} target is updated a new function is built that takes the new source values,
        //// and callback functions are created for use with x:Phase bindings so they can go through
        //// the same function to update the desired view elements.
        /// <summary>
        /// Represents a generated connector for data template bindings, managing updates and lifecycle for camera
        /// property setting templates.
        /// </summary>
        private partial class CameraSettingsTemplates_obj136_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Obvoto.Studio.Ui.CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// Connect(int connectionId , object target)   Method
            /// 
            /// Connect builds any handlers needed for binding events for DependencyObjects in the
            /// DataTemplate. The single, shared, instance of this generated binding class is created once
            /// per DataTemplate instantiation (so one instance of the object per ItemsControl generated object
            /// that is templated, each of which has a sub-tree of UIElement/DependencyObjects).
            /// </summary>
            public void Connect(int connectionId, global::System.Object target)
            {
                switch(connectionId)
                {
                case 136:
                    // The root setting element is held weakly while the inner controls are held
                    // strongly. Each setter therefore checks that the root still exists before
                    // writing.
                    this.obj136 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target));
                    break;
                case 137:
                    {
                        // The two-way listener is attached as soon as the box is connected, so the
                        // box's Value is watched from the start. Writes are still held back until
                        // the initialized flag is set.
                        this.obj137 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.NumberBox>(target);
                        this.bindingsTracking.RegisterTwoWayListener_137(this.obj137);
                    }
                    break;
                default:
                    break;
                }
            }


            /// <summary>
            /// GetBindingConnector(int connectionId, object target)   Method
            /// 
            /// Retrieves the IComponentConnector for the given TemplateContractItem, if it exists.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // No element in this template has its own connector, so this is always null.
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }

            /// <summary>
            /// DataContextChangedHandler(Microsoft.UI.Xaml.FrameworkElement sender, Microsoft.UI.Xaml.DataContextChangedEventArgs args)  Method
            /// 
            /// Handles DataSourceChanged events for the x:Bind DataTemplate.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    this.Update();
                }
            }

            /// <summary>
            /// ProcessBinding Method is not available with {x:Bind} Template.
            /// </summary>
            public bool ProcessBinding(uint phase)
            {
                // Only the ContainerContentChanging overload of ProcessBindings is supported. This
                // overload always throws.
                throw new global::System.NotSupportedException();
            }

            /// <summary>
            /// ProcessBindings(ContainerContentChangingEventArgs args)   Method
            /// 
            /// ProcessBindings is the entry point for {x:Bind} with x:Phase in a
            /// DataTemplate. This method is defined on the IDataTemplateExtension.
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                // -1 tells the caller there is no further phase to process for this item.
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            /// <summary>
            /// ResetTemplate()   Method
            /// 
            /// ResetTemplate is used to get the bindings system to a clean state, by disconnecting
            /// the existing objects. This method is defined on the IDataTemplateExtension.
            /// The Reset phase is a special phase, and bindings are not reevaluted to restore values
            /// that are overwritten by any backing code. Instead, it is tyupically used for in
            /// scenarios like ListView recycling, where containers are retained, but the content is updated.
            /// For the static case, where the ContentTemplate is set and left, there is no need
            /// to do any further steps beyond a standard DataContextChanged, with x:Phase=0 and x:Bind's
            /// generated Initialize() being called.
            /// </summary>
            public void ResetTemplate()
            {
                Recycle();
            }

            #region IDataTemplateComponent

            /// <summary>
            /// ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)   Method
            /// 
            /// ProcessBindings for x:Phase bindings. It's called from the generated XamlBindingInfo class's
            /// ProcessBindings method.
            ///
            /// Processes the {x:Bind} bindings for the provided item. Optionally, phase can be
            /// specified to do a partial evaluation of bindings, deferring some, which is used
            /// to improve perceived first-needed content (e.g. evaluate the Name field of a Contact
            /// DataTemplate first, defer the Image field until a second ProcessBindings call with
            /// phase=1). The nextPhase out-param returns the phase that should be used in subsequent
            /// calls to ProcessBindings. When nextPhase is 0, bindings for all phases have been evalauted.
            /// Pass -1 to evaluate all bindings.
            /// </summary>
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                // Only phase 0 sets the data root and the initialized flag. A later phase alone
                // updates from the passed item but leaves the data root used by two-way writes as
                // it was.
                if (phase == (0)) // 0 is the Initialized phase
                {
                    
                    nextPhase = -1;

                    SetDataRoot(item);
                    // Phased processing takes over from DataContextChanged. The handler is removed
                    // once, on the first phase 0 call, so a later data context change cannot run a
                    // second full Update over the phased one.
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        global::Obvoto.Studio.Ui.DeviceSetting element136 = this.obj136.Target as global::Obvoto.Studio.Ui.DeviceSetting;
                        // The root element is held through a weak reference. If it is already gone
                        // there is nothing to unsubscribe, but the flag stays set, so this is
                        // tried only once.
                        if (element136 is not null)
                        {
                            element136.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    this.initialized = true;
                }
                // The phase becomes a single bit. Phase 0 gives 1, phase 1 gives 2. Because C#
                // keeps only the low five bits of an int shift count, a phase of -1 gives 1 << 31,
                // which equals NOT_PHASED. That is why passing -1 evaluates every binding.
                Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.PanSettingViewModel>(item), (1 << phase));
            }

            /// <summary>
            /// Recycle()   Method
            /// 
            /// Recycle is used to get the object back into a known state. It will release any event
            /// subscriptions it had, and reset x:Load-ed scenarios so you get a consistently behaving collection. (e.g. ListView)
            /// </summary>
            public void Recycle()
            {
                ////
                //// It's not necessary to restore the _converter bindings to the DataRoot, because the ControlTemplate
                //// automatically configures it each time the DataTemplate instantiates. However, any event-based
                //// handlers do need to be reset.
                ////
                
                bindingsTracking.ReleaseAllListeners();

            }
            /// <summary>
            /// Initialize()   Method
            /// 
            /// Initialize() is the first-pass data binding method that is used for static {x:Bind} bindings defined
            /// in markup with no corresponding phased bindings.
            /// </summary>
            public void Initialize()
            {
                // Initialize does nothing after phased processing or an earlier Update, so it
                // cannot overwrite values already set by a phased pass.
                if (!initialized)
                {
                    Update();
                }
            }

            /// <summary>
            /// Update Method
            /// 
            /// Update() is the main entry point for all `{x:Bind}` markup expression bindings that were defined
            /// along with at least one phased binding function.
            /// </summary>
            public void Update()
            {
                // Update() calls Update_() with all phases specified, and update the initialized field to
                // indicate that the bindings are initialized.
                Update_(this.dataRoot, NOT_PHASED);
                // The flag is set after the full pass, so writes caused by that pass are not sent
                // back to the view model.
                this.initialized = true;
            }

            /// <summary>
            /// StopTracking()   Method
            /// 
            /// StopTracking releases any listeners to INotifyPropertyChanged.PropertyChanged, and
            /// empties the cache of Generator functions for phase-bound data, to support releasing
            /// the Bindings collection. Call this function when an item is in a recycle queue (e.g
            /// for lists or grids where virtualization is occuring, and the item is not frequently used. )
            /// The Recycle method is the general method that will reset this object and allow it to
            /// be reclaimed. Call StopTracking before clearing any references to it to avoid memory leaks.
            /// </summary>
            public void StopTracking()
            {
            

                this.bindingsTracking.ReleaseAllListeners();


                // Clearing the flag stops two-way writes and lets a later Initialize run a full
                // update again.
                this.initialized = false;
            }

            /// <summary>
            /// DisconnectUnloadedObject(int connectionId)   Method
            /// 
            /// With this method, the generated bindings class can disconnect an element when the {Binding} encounters
            /// a target element that implements the IDataTemplateComponent interface, and has a recycle queue with
            /// the given connectionId.
            /// </summary>
            public void DisconnectUnloadedObject(int connectionId)
            {
                // This template has no elements that can be unloaded, so every connection id is
                // rejected with an exception.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            /// <summary>
            /// SetDataRoot(object newDataRoot)   Method
            /// 
            /// SetDataRoot resets the DataRoot, which changes all the bindings
            /// that use the DataRoot.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                // Listeners on the previous root are dropped before the new root is stored. A null
                // new root leaves the old dataRoot in place, detached, and returns false so
                // callers skip Update.
                this.bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.PanSettingViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }
            #endregion


            ////
            //// Update_() methods are the main entry points for updating values in a binding expression.
            //// There's an Update_() method generated per binding that has phased bindings.
            //// In the case of multiple bindings, there is exactly one Update_() method, that gets
            //// called with the particular phase needed, and the Update_() subdivides its per-phase
            //// work for the bindings by calling per-path Update_[Source] methods that have the
            //// code for how to update the target XAML attribute with the value from the data source.
            ////
            /// <summary>
            /// Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.PanSettingViewModel obj, int phase)   Method
            /// 
            /// Update_() subdivides the update work into per-source-path methods. If all of the
            /// phased bindings for a particular phase are bottomed-out in event listener subscriptions,
            /// then the bindings for that phase are entirely evaluated in event listener functions.
            /// The generator methods are typically used for static (non-listening) bindings as well
            /// as the initial pass of any listening bindings to get their initial values assigned.
            /// Strings that need to be localized have the per-element localization methods called
            /// from here as well.
            /// </summary>
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.PanSettingViewModel obj, int phase)
            {
                
                this.bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    // IsEnabled and the limits follow data changes. The formatter just below is
                    // applied only on the initial or full update.
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        this.Update_IsEnabled(obj.IsEnabled, phase);
                    }
                    // DATA_CHANGED is left out, so a new ValueFormatter on the same view model is
                    // not picked up until a full Update or a new data root.
                    if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                    {
                        this.Update_ValueFormatter(obj.ValueFormatter, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        // Maximum and Minimum are applied before Value. The control can hold
                        // Value within its current limits, so changing this order can change which
                        // value ends up in the box when the limits and the value change together.
                        this.Update_MaxValue(obj.MaxValue, phase);
                        this.Update_MinValue(obj.MinValue, phase);
                        this.Update_Value(obj.Value, phase);
                    }
                }
                // The header icon is set even when the data root is null, because it does not
                // depend on the view model.
                this.Update_Obvoto_Icons_ObvotoIcons_ArrowHorizontal_Outlined_L("\uEA57", phase);
            }
            private void Update_Obvoto_Icons_ObvotoIcons_ArrowHorizontal_Outlined_L(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    if(this.obj136.Target as global::Obvoto.Studio.Ui.DeviceSetting is not null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderIcon(this.obj136.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj, null);
                    }
                }
            }
            private void Update_IsEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if(this.obj136.Target as global::Obvoto.Studio.Ui.DeviceSetting is not null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(this.obj136.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj);
                    }
                }
            }
            private void Update_ValueFormatter(global::Obvoto.Studio.ViewModels.Settings.Camera.Base.CameraUnitNumberFormatter obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_NumberFormatter(this.obj137, obj, null);
                }
            }
            private void Update_MaxValue(global::System.Int32 obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_Maximum(this.obj137, obj);
                }
            }
            private void Update_Value(global::System.Int32 obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_Value(this.obj137, obj);
                }
            }
            private void Update_MinValue(global::System.Int32 obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_Minimum(this.obj137, obj);
                }
            }
            private void UpdateTwoWay_137_Value()
            {
                // Writes back only after the first full update and while a view model is attached.
                // Update_Value sets the box's Value during setup, and that fires the same
                // callback, so without the initialized check the setup pass would write its own
                // value straight back into the view model. After StopTracking, edits are dropped
                // until the next Update.
                if(initialized && this.dataRoot is not null)
                {
                    // The number box holds a double while the view model keeps an int, so the cast
                    // truncates toward zero: a typed 12.7 is stored as 12 and -3.9 as -3. The view
                    // model's Value then raises its change, and Update_Value pushes the whole
                    // number back into the box.
                    this.dataRoot.Value = (int)obj137.Value;
                }
            }
            /// <summary>
            /// CameraSettingsTemplates_obj136_BindingsTracking 
            /// 
            /// This class maintains the binding relationship (by means of a WeakReference) to its parent
            /// class, and manages all listeners, to update bindings when the source changes.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private class CameraSettingsTemplates_obj136_BindingsTracking
            {
                /// <summary>
                /// WeakReference to the ICameraSettingsTemplates_Bindings interface, which this class calls
                /// to update bindings when  target object property changed events occur.
                /// </summary>
                private global::System.WeakReference<CameraSettingsTemplates_obj136_Bindings> weakRefToBindingObj;

                public CameraSettingsTemplates_obj136_BindingsTracking(CameraSettingsTemplates_obj136_Bindings obj)
                {
                    // The tracker points back through a weak reference, so a view model event can
                    // reach the binding object without keeping it alive.
                    weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates_obj136_Bindings>(obj);
                }
                /// <summary>
                /// Attempts to convert the native target of the weak reference into its corresponding binding object.
                /// If this function returns null, it's assumed that the bindings are no longer needed and this method
                /// will also stop tracking any Child property changes.0
                /// Clears the weak reference if it is not alive.
                /// </summary>
                public CameraSettingsTemplates_obj136_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates_obj136_Bindings bindingObject = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        // When the binding object has been collected, the weak reference is
                        // cleared and listeners are released. The view model then stops calling
                        // into a template that no longer exists, and later calls return null at
                        // once.
                        if (bindingObject == null)
                        {
                            weakRefToBindingObj = null;
                            this.ReleaseAllListeners();
                        }
                    }

                    return bindingObject;
                }
                /// <summary>
                /// Releases all listeners that the bindings object is tracking.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                }

                /// <summary>
                /// PropertyChanged Handler 
                /// 
                /// This method calls a function to update bindings when the target of the binding fires a
                /// property changed event.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj136_Bindings bindingObject = TryGetBindingObject();
        
                    if (bindingObject != null )
                    {
                        string propName = e.PropertyName;
                        // The sender is cast again, not taken from dataRoot. A change event from
                        // an object of another type yields null, and every branch below then does
                        // nothing.
                        global::Obvoto.Studio.ViewModels.Settings.Camera.PanSettingViewModel propValue = sender as global::Obvoto.Studio.ViewModels.Settings.Camera.PanSettingViewModel;
                        // An empty or null property name means all properties may have changed, so
                        // all four listened values are refreshed. ValueFormatter is not among
                        // them; it is set only on the initial or full update.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if(propValue is not null)
                            {
                                bindingObject.Update_IsEnabled(propValue.IsEnabled, DATA_CHANGED);
                                bindingObject.Update_MaxValue(propValue.MaxValue, DATA_CHANGED);
                                bindingObject.Update_MinValue(propValue.MinValue, DATA_CHANGED);
                                bindingObject.Update_Value(propValue.Value, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // Names not listed here are ignored. A new bound property needs its
                            // own case, or its changes will not reach the control.
                            switch(propName)
                            {
                                case "IsEnabled":
                                    
                                    {
                                        if(propValue is not null) bindingObject.Update_IsEnabled(propValue.IsEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "MaxValue":
                                    
                                    {
                                        if(propValue is not null) bindingObject.Update_MaxValue(propValue.MaxValue, DATA_CHANGED);
                                    }
                                    break;
                                case "Value":
                                    
                                    {
                                        if(propValue is not null) bindingObject.Update_Value(propValue.Value, DATA_CHANGED);
                                    }
                                    break;
                                case "MinValue":
                                    
                                    {
                                        if(propValue is not null) bindingObject.Update_MinValue(propValue.MinValue, DATA_CHANGED);
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }

                /// <summary>
                /// UpdateChildListeners_ Method 
                /// 
                /// This method tracks the current object for the next INotifyPropertyChanged event,
                /// and updates the object it used to be observing, if any, to stop obseving it.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Camera.PanSettingViewModel obj)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj136_Bindings bindingObject = TryGetBindingObject();
        
                    if (bindingObject != null)
                    {
                        // The old data root is unsubscribed first, so one view model is never
                        // listened to twice and a replaced one stops calling this handler.
                        if (bindingObject.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)bindingObject.dataRoot).PropertyChanged -= PropertyChanged_;
                        }

                        // For a null argument the old subscription is dropped and dataRoot is kept
                        // as it was. This is how ReleaseAllListeners detaches without clearing the
                        // data root.
                        if (obj != null)
                        {
                            // Storing the root here keeps dataRoot and the subscribed object the
                            // same instance, which the unsubscribe step above relies on the next
                            // time.
                            bindingObject.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_;
                        }
                    }
                }
        

                /// <summary>
                /// RegisterTwoWayListener_* method
                /// 
                /// Setup registration for PropertyChanged for a target element
                /// Usually called from Loading event, or from a Connect()
                /// method for code-behind elements.
                /// </summary>
                public void RegisterTwoWayListener_137(global::Microsoft.UI.Xaml.Controls.NumberBox sourceObject)
                {
                    // The callback goes through TryGetBindingObject, so after the binding object
                    // is collected a change in the box does nothing.
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.NumberBox.ValueProperty,
                        (sender, prop) =>
                        {
                            // Null means the binding object is gone, and the lookup has already
                            // released the listeners.
                            global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj136_Bindings bindingObject = TryGetBindingObject();
                            if(bindingObject != null)
                            {
                                bindingObject.UpdateTwoWay_137_Value();
                            }
                        }
                        );
                }

            }
        }


        /// <summary>
        /// Represents a generated connector for data template bindings, managing updates and lifecycle for camera
        /// property setting templates.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
        private partial class CameraSettingsTemplates_obj139_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Obvoto.Studio.Ui.CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// Backing data context for the binding class.
            /// These values are pulled from the current value of Bindings.DataRoot, which is set
            /// from the DataTemplate data context.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Camera.ZoomSettingViewModel dataRoot;
            /// <summary>
            /// Whether or not the object has received its first call to Initalize or Process.
            /// </summary>
            private bool initialized;
            /// <summary>
            /// Number that represents no phase. Phases can range from 0 to 31, so this is outside the valid range.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            /// <summary>
            /// Number that represents the DATA_CHANGED phase. Since phases range from 0 to 31, this is outside the valid range.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);
            private bool removedDataContextHandler = false;

            
            /// <summary>
            /// WeakReference to the XAML object managed by this object.
            /// </summary>
            private global::System.WeakReference obj139;
            /// <summary>
            /// Strong reference to the XAML object managed by this object.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.Slider obj140;
            /// <summary>
            /// Strong reference to the XAML object managed by this object.
            /// </summary>
            private global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior obj141;
            /// <summary>
            /// Dictionary of functions used to either initialize values or to respond to changes in
            /// data binding source values.
            /// </summary>
            private global::System.Collections.Generic.Dictionary<string, CameraSettingsTemplates_obj139_Bindings.InvokeFunctionDelegate> PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, CameraSettingsTemplates_obj139_Bindings.InvokeFunctionDelegate>();
            /// <summary>
            /// Object that is responsible for tracking and updating all bindings of the current object, as well
            /// as releasing listeners for data bound events.
            /// </summary>
            private CameraSettingsTemplates_obj139_Bindings.CameraSettingsTemplates_obj139_BindingsTracking bindingsTracking;

            public CameraSettingsTemplates_obj139_Bindings()
            {
                // The tracker is created once per binding object and lives as long as it does. All
                // listener registration goes through it.
                this.bindingsTracking = new CameraSettingsTemplates_obj139_Bindings.CameraSettingsTemplates_obj139_BindingsTracking(this);
            }

            /// <summary>
            /// Connect(int connectionId , object target)   Method
            /// 
            /// Connect builds any handlers needed for binding events for DependencyObjects in the
            /// DataTemplate. The single, shared, instance of this generated binding class is created once
            /// per DataTemplate instantiation (so one instance of the object per ItemsControl generated object
            /// that is templated, each of which has a sub-tree of UIElement/DependencyObjects).
            /// </summary>
            public void Connect(int connectionId, global::System.Object target)
            {
                switch(connectionId)
                {
                case 139:
                    // The root DeviceSetting is held weakly. Header icon, header value, commands
                    // and enabled state are written only while it is still alive.
                    this.obj139 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target));
                    break;
                case 140:
                    {
                        // As with the pan number box, the slider's Value listener is attached when
                        // the slider is connected. Its writes are held back until initialized is
                        // set.
                        this.obj140 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Slider>(target);
                        this.bindingsTracking.RegisterTwoWayListener_140(this.obj140);
                    }
                    break;
                case 141:
                    // The behaviour only receives a default value. No listener is attached to it.
                    this.obj141 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior>(target);
                    break;
                default:
                    break;
                }
            }


            /// <summary>
            /// GetBindingConnector(int connectionId, object target)   Method
            /// 
            /// Retrieves the IComponentConnector for the given TemplateContractItem, if it exists.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // Always null, since no element here has its own connector.
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }

            /// <summary>
            /// DataContextChangedHandler(Microsoft.UI.Xaml.FrameworkElement sender, Microsoft.UI.Xaml.DataContextChangedEventArgs args)  Method
            /// 
            /// Handles DataSourceChanged events for the x:Bind DataTemplate.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    this.Update();
                }
            }

            /// <summary>
            /// ProcessBinding Method is not available with {x:Bind} Template.
            /// </summary>
            public bool ProcessBinding(uint phase)
            {
                // Always throws. Phased work goes through ProcessBindings instead.
                throw new global::System.NotSupportedException();
            }

            /// <summary>
            /// ProcessBindings(ContainerContentChangingEventArgs args)   Method
            /// 
            /// ProcessBindings is the entry point for {x:Bind} with x:Phase in a
            /// DataTemplate. This method is defined on the IDataTemplateExtension.
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            /// <summary>
            /// ResetTemplate()   Method
            /// 
            /// ResetTemplate is used to get the bindings system to a clean state, by disconnecting
            /// the existing objects. This method is defined on the IDataTemplateExtension.
            /// The Reset phase is a special phase, and bindings are not reevaluted to restore values
            /// that are overwritten by any backing code. Instead, it is tyupically used for in
            /// scenarios like ListView recycling, where containers are retained, but the content is updated.
            /// For the static case, where the ContentTemplate is set and left, there is no need
            /// to do any further steps beyond a standard DataContextChanged, with x:Phase=0 and x:Bind's
            /// generated Initialize() being called.
            /// </summary>
            public void ResetTemplate()
            {
                Recycle();
            }

            #region IDataTemplateComponent

            /// <summary>
            /// ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)   Method
            /// 
            /// ProcessBindings for x:Phase bindings. It's called from the generated XamlBindingInfo class's
            /// ProcessBindings method.
            ///
            /// Processes the {x:Bind} bindings for the provided item. Optionally, phase can be
            /// specified to do a partial evaluation of bindings, deferring some, which is used
            /// to improve perceived first-needed content (e.g. evaluate the Name field of a Contact
            /// DataTemplate first, defer the Image field until a second ProcessBindings call with
            /// phase=1). The nextPhase out-param returns the phase that should be used in subsequent
            /// calls to ProcessBindings. When nextPhase is 0, bindings for all phases have been evalauted.
            /// Pass -1 to evaluate all bindings.
            /// </summary>
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if (phase == (0)) // 0 is the Initialized phase
                {
                    
                    // No later phase is requested. Every binding in this template is handled at
                    // phase 0 or in a full update.
                    nextPhase = -1;

                    SetDataRoot(item);
                    // Same one-time switch as the pan template. After the first phase 0 call,
                    // updates come only through ProcessBindings.
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        global::Obvoto.Studio.Ui.DeviceSetting element139 = this.obj139.Target as global::Obvoto.Studio.Ui.DeviceSetting;
                        if (element139 is not null)
                        {
                            element139.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    this.initialized = true;
                }
                // Same phase-to-bit mapping as the pan template: 0 gives 1, and -1 gives 1 << 31,
                // which is NOT_PHASED.
                Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.ZoomSettingViewModel>(item), (1 << phase));
            }

            /// <summary>
            /// Recycle()   Method
            /// 
            /// Recycle is used to get the object back into a known state. It will release any event
            /// subscriptions it had, and reset x:Load-ed scenarios so you get a consistently behaving collection. (e.g. ListView)
            /// </summary>
            public void Recycle()
            {
                ////
                //// It's not necessary to restore the _converter bindings to the DataRoot, because the ControlTemplate
                //// automatically configures it each time the DataTemplate instantiates. However, any event-based
                //// handlers do need to be reset.
                ////
                
                bindingsTracking.ReleaseAllListeners();

            }
            /// <summary>
            /// Initialize()   Method
            /// 
            /// Initialize() is the first-pass data binding method that is used for static {x:Bind} bindings defined
            /// in markup with no corresponding phased bindings.
            /// </summary>
            public void Initialize()
            {
                // Skipped once initialized, so a late Initialize does not repeat a full update.
                if (!initialized)
                {
                    Update();
                }
            }

            /// <summary>
            /// Update Method
            /// 
            /// Update() is the main entry point for all `{x:Bind}` markup expression bindings that were defined
            /// along with at least one phased binding function.
            /// </summary>
            public void Update()
            {
                // Update() calls Update_() with all phases specified, and update the initialized field to
                // indicate that the bindings are initialized.
                Update_(this.dataRoot, NOT_PHASED);
                // Set after the full pass, which keeps the slider's setup writes from reaching
                // SliderPosition.
                this.initialized = true;
            }

            /// <summary>
            /// StopTracking()   Method
            /// 
            /// StopTracking releases any listeners to INotifyPropertyChanged.PropertyChanged, and
            /// empties the cache of Generator functions for phase-bound data, to support releasing
            /// the Bindings collection. Call this function when an item is in a recycle queue (e.g
            /// for lists or grids where virtualization is occuring, and the item is not frequently used. )
            /// The Recycle method is the general method that will reset this object and allow it to
            /// be reclaimed. Call StopTracking before clearing any references to it to avoid memory leaks.
            /// </summary>
            public void StopTracking()
            {
            

                this.bindingsTracking.ReleaseAllListeners();


                // After StopTracking, slider moves are not written to SliderPosition until a new
                // Update.
                this.initialized = false;
            }

            /// <summary>
            /// DisconnectUnloadedObject(int connectionId)   Method
            /// 
            /// With this method, the generated bindings class can disconnect an element when the {Binding} encounters
            /// a target element that implements the IDataTemplateComponent interface, and has a recycle queue with
            /// the given connectionId.
            /// </summary>
            public void DisconnectUnloadedObject(int connectionId)
            {
                // Same rule: any call throws, whatever the id.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            /// <summary>
            /// SetDataRoot(object newDataRoot)   Method
            /// 
            /// SetDataRoot resets the DataRoot, which changes all the bindings
            /// that use the DataRoot.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                // As in the pan template: detach first, then replace. A null argument leaves
                // dataRoot as it was, and Update is skipped.
                this.bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.ZoomSettingViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }
            #endregion


            /// <summary>
            /// Local TryGet_SliderValue(out global::System.Double val)      Method
            /// 
            /// Evaluate a local in the Update_ context. This function will return a non-zero value (1)
            /// if evaluation succeeded, and 0 if evluation failed (could be from bad object cast from
            /// a source, or any null object in the source property path in the source case).
            /// </summary>
            private bool TryGet_SliderValue(out global::System.Double val)
            {
                global::Obvoto.Studio.ViewModels.Settings.Camera.ZoomSettingViewModel element_zoomSlider_SliderValue;
                if((this.TryGet_(out element_zoomSlider_SliderValue)) && (element_zoomSlider_SliderValue is not null))
                {
                    // SliderValue is read again as a double for the formatter. The value passed to
                    // Update_SliderValue is not what gets formatted.
                    val = (double)element_zoomSlider_SliderValue.SliderValue;
                    return true;
                }
                // On failure the out value is 0.0, but callers return on false and never use it.
                val = 0.0;
                return false;
            }
            /// <summary>
            /// Local TryGet_(out global::Obvoto.Studio.ViewModels.Settings.Camera.ZoomSettingViewModel val)      Method
            /// 
            /// Evaluate a local in the Update_ context. This function will return a non-zero value (1)
            /// if evaluation succeeded, and 0 if evluation failed (could be from bad object cast from
            /// a source, or any null object in the source property path in the source case).
            /// </summary>
            private bool TryGet_(out global::Obvoto.Studio.ViewModels.Settings.Camera.ZoomSettingViewModel val)
            {
                // This always succeeds, even for a null root. The callers check for null
                // themselves, so a null root makes every TryGet above return false.
                val = this.dataRoot;
                return true;
            }
            /// <summary>
            /// Local TryGet_MinValue(out global::System.Double val)      Method
            /// 
            /// Evaluate a local in the Update_ context. This function will return a non-zero value (1)
            /// if evaluation succeeded, and 0 if evluation failed (could be from bad object cast from
            /// a source, or any null object in the source property path in the source case).
            /// </summary>
            private bool TryGet_MinValue(out global::System.Double val)
            {
                global::Obvoto.Studio.ViewModels.Settings.Camera.ZoomSettingViewModel element_zoomSlider_MinValue;
                if((this.TryGet_(out element_zoomSlider_MinValue)) && (element_zoomSlider_MinValue is not null))
                {
                    val = (double)element_zoomSlider_MinValue.MinValue;
                    return true;
                }
                val = 0.0;
                return false;
            }
            /// <summary>
            /// Local TryGet_UiUnit(out global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT val)      Method
            /// 
            /// Evaluate a local in the Update_ context. This function will return a non-zero value (1)
            /// if evaluation succeeded, and 0 if evluation failed (could be from bad object cast from
            /// a source, or any null object in the source property path in the source case).
            /// </summary>
            private bool TryGet_UiUnit(out global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT val)
            {
                global::Obvoto.Studio.ViewModels.Settings.Camera.ZoomSettingViewModel element_zoomSlider_UiUnit;
                if((this.TryGet_(out element_zoomSlider_UiUnit)) && (element_zoomSlider_UiUnit is not null))
                {
                    val = element_zoomSlider_UiUnit.UiUnit;
                    return true;
                }
                val = default;
                return false;
            }
            /// <summary>
            /// Local TryGet_Cast_Root_To_ZoomSettingViewModel(out global::Obvoto.Studio.ViewModels.Settings.Camera.ZoomSettingViewModel val)      Method
            /// 
            /// Evaluate a local in the Update_ context. This function will return a non-zero value (1)
            /// if evaluation succeeded, and 0 if evluation failed (could be from bad object cast from
            /// a source, or any null object in the source property path in the source case).
            /// </summary>
            private bool TryGet_Cast_Root_To_ZoomSettingViewModel(out global::Obvoto.Studio.ViewModels.Settings.Camera.ZoomSettingViewModel val)
            {
                global::Obvoto.Studio.ViewModels.Settings.Camera.ZoomSettingViewModel element_zoomSlider_Root;
                if((this.TryGet_(out element_zoomSlider_Root)) && (element_zoomSlider_Root is not null))
                {
                    val = element_zoomSlider_Root;
                    return true;
                }
                val = default;
                return false;
            }

            /// <summary>
            /// The header value needs SliderValue, MinValue and UiUnit together. If any of them
            /// cannot be read, for example when no view model is attached, the method returns and
            /// the header keeps its previous text.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(int phase)
            {
                double p0;
                if(!this.TryGet_SliderValue(out p0))
                {
                    return;
                }
                double p1;
                if(!this.TryGet_MinValue(out p1))
                {
                    return;
                }
                global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT p2;
                if(!this.TryGet_UiUnit(out p2))
                {
                    return;
                }
                
                global::System.String result = global::Obvoto.Studio.Ui.Converters.SliderDisplayFormat.Format(p0, p1, p2);
                // The string is computed before the phase test, but it is applied only for a full
                // update, a data change or phase 0. Calls made with a later phase bit compute it
                // and then drop it.
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if(this.obj139.Target as global::Obvoto.Studio.Ui.DeviceSetting is not null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValue(this.obj139.Target as global::Obvoto.Studio.Ui.DeviceSetting, result, null);
                    }
                }
            }
            private void Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_1883554826(int phase)
            {
                global::Obvoto.Studio.ViewModels.Settings.Camera.ZoomSettingViewModel p0;
                if(!this.TryGet_Cast_Root_To_ZoomSettingViewModel(out p0))
                {
                    return;
                }
                
                global::Microsoft.UI.Xaml.Data.IValueConverter result = global::Obvoto.Studio.Ui.Converters.SliderDisplayFormat.ThumbToolTipConverterFor(p0);
                // DATA_CHANGED is not in this mask. The tooltip converter is set only on the
                // initial or full update, so property change events never rebuild it. A new
                // converter appears only after a new data root or an explicit Update.
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_ThumbToolTipValueConverter(this.obj140, result, null);
                }
            }

            private void CompleteUpdate(int phase)
            {
                // The pending set is swapped for a fresh dictionary before anything runs. A
                // function that schedules more work while running then adds to the new dictionary,
                // not to the one being enumerated, and changing a Dictionary during foreach would
                // throw.
                var work = this.PendingFunctionBindings;
                this.PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, CameraSettingsTemplates_obj139_Bindings.InvokeFunctionDelegate>();
                // Entries are keyed by binding name, so repeated scheduling in one pass collapses
                // to one call. SliderValue, MinValue and UiUnit each schedule Format, yet the
                // header string is computed only once per CompleteUpdate.
                foreach (var f in work.Values)
                {
                    f(phase);
                }
            }

            ////
            //// Update_() methods are the main entry points for updating values in a binding expression.
            //// There's an Update_() method generated per binding that has phased bindings.
            //// In the case of multiple bindings, there is exactly one Update_() method, that gets
            //// called with the particular phase needed, and the Update_() subdivides its per-phase
            //// work for the bindings by calling per-path Update_[Source] methods that have the
            //// code for how to update the target XAML attribute with the value from the data source.
            ////
            /// <summary>
            /// Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.ZoomSettingViewModel obj, int phase)   Method
            /// 
            /// Update_() subdivides the update work into per-source-path methods. If all of the
            /// phased bindings for a particular phase are bottomed-out in event listener subscriptions,
            /// then the bindings for that phase are entirely evaluated in event listener functions.
            /// The generator methods are typically used for static (non-listening) bindings as well
            /// as the initial pass of any listening bindings to get their initial values assigned.
            /// Strings that need to be localized have the per-element localization methods called
            /// from here as well.
            /// </summary>
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.ZoomSettingViewModel obj, int phase)
            {
                
                this.bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        this.Update_SliderValue(obj.SliderValue, phase);
                        this.Update_MinValue(obj.MinValue, phase);
                        this.Update_UiUnit(obj.UiUnit, phase);
                    }
                    // The step and submit commands are applied only on the initial or full update.
                    // Replacing a command object later will not rebind it.
                    if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                    {
                        this.Update_StepValueCommand(obj.StepValueCommand, phase);
                        this.Update_ApplyTypedValueCommand(obj.ApplyTypedValueCommand, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        // Enabled state for zoom comes from
                        // AudioVideoState.IsModifyingSettingsAllowed, not from a property of the
                        // zoom view model itself.
                        this.Update_AudioVideoState(obj.AudioVideoState, phase);
                        this.Update_SliderStepSize(obj.SliderStepSize, phase);
                    }
                    if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                    {
                        // This passes the root itself to schedule the tooltip converter. A null
                        // root schedules nothing.
                        this.Update_Cast_Root_To_ZoomSettingViewModel(obj, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        // The slider's Maximum and Minimum are set before its position, the same
                        // order as the pan template. A RangeBase keeps Value within Minimum
                        // and Maximum, so reordering can change where the thumb lands when limits
                        // and position arrive together.
                        this.Update_SliderMaximum(obj.SliderMaximum, phase);
                        this.Update_SliderMinimum(obj.SliderMinimum, phase);
                        this.Update_SliderPosition(obj.SliderPosition, phase);
                        // The default position goes to the behaviour object, not to the slider. It
                        // is applied on every data change so the behaviour always sees the current
                        // default.
                        this.Update_SliderDefaultPosition(obj.SliderDefaultPosition, phase);
                    }
                }
                // The icon is set whatever the data root is. Only phase 0 and full updates apply
                // it.
                this.Update_Obvoto_Icons_ObvotoIcons_ZoomIn_Outlined_L("\uF0DD", phase);
                this.Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
                this.Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_1883554826(phase);
                // Function bindings run last, after every plain property in this pass has been
                // applied. Their inputs are then read from one consistent view model state, not
                // once per changed argument.
                CompleteUpdate(phase);
            }
            private void Update_Obvoto_Icons_ObvotoIcons_ZoomIn_Outlined_L(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    if(this.obj139.Target as global::Obvoto.Studio.Ui.DeviceSetting is not null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderIcon(this.obj139.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj, null);
                    }
                }
            }
            /// <summary>
            /// The incoming value is not used here. The formatter reads all three inputs again when
            /// it runs, so this only marks the header as pending.
            /// </summary>
            private void Update_SliderValue(global::System.Double obj, int phase)
            {
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
            }
            /// <summary>
            /// Same as SliderValue: only schedules the header formatter, and the formatter reads
            /// the current MinValue itself.
            /// </summary>
            private void Update_MinValue(global::System.Double obj, int phase)
            {
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
            }
            /// <summary>
            /// Same as above: the unit changes only the header text, so this just schedules the
            /// formatter again.
            /// </summary>
            private void Update_UiUnit(global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT obj, int phase)
            {
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
            }
            private void Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(int phase)
            {
                // Scheduling accepts DATA_CHANGED, so a change to any of the three inputs
                // schedules a fresh header string. It only runs at the next CompleteUpdate.
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442"] = Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442;
                }
            }
            /// <summary>
            /// The step command takes an int argument and goes to the setting header, not to the
            /// slider.
            /// </summary>
            private void Update_StepValueCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand<int> obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    if(this.obj139.Target as global::Obvoto.Studio.Ui.DeviceSetting is not null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueStepCommand(this.obj139.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj, null);
                    }
                }
            }
            private void Update_ApplyTypedValueCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand<string> obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    if(this.obj139.Target as global::Obvoto.Studio.Ui.DeviceSetting is not null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueSubmitCommand(this.obj139.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj, null);
                    }
                }
            }
            private void Update_AudioVideoState(global::Obvoto.Studio.ViewModels.IAudioVideoState obj, int phase)
            {
                // The nested AudioVideoState gets its own listener, so a change to
                // IsModifyingSettingsAllowed updates the control without a change on the zoom view
                // model. Passing null only detaches.
                this.bindingsTracking.UpdateChildListeners_AudioVideoState(obj);
                // With no AudioVideoState, IsSettingEnabled keeps its last value.
                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        this.Update_AudioVideoState_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, phase);
                    }
                }
            }
            private void Update_AudioVideoState_IsModifyingSettingsAllowed(global::System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if(this.obj139.Target as global::Obvoto.Studio.Ui.DeviceSetting is not null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(this.obj139.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj);
                    }
                }
            }
            /// <summary>
            /// StepFrequency follows SliderStepSize on every data change.
            /// </summary>
            private void Update_SliderStepSize(global::System.Double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_StepFrequency(this.obj140, obj);
                }
            }
            private void Update_Cast_Root_To_ZoomSettingViewModel(global::Obvoto.Studio.ViewModels.Settings.Camera.ZoomSettingViewModel obj, int phase)
            {
                // A null root schedules nothing, so a previous tooltip converter stays on the
                // slider.
                if(obj is not null)
                {
                    Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_1883554826(phase);
                }
            }
            private void Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_1883554826(int phase)
            {
                // Scheduling also skips DATA_CHANGED, which matches the apply step in the Invoke
                // method. The thumb tooltip converter is built once per data root.
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_1883554826"] = Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_1883554826;
                }
            }
            private void Update_SliderMaximum(global::System.Double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Maximum(this.obj140, obj);
                }
            }
            private void Update_SliderPosition(global::System.Double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Value(this.obj140, obj);
                }
            }
            private void Update_SliderMinimum(global::System.Double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Minimum(this.obj140, obj);
                }
            }
            private void Update_SliderDefaultPosition(global::System.Double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Behaviors_SliderDefaultValueBehavior_DefaultValue(this.obj141, obj);
                }
            }
            private void UpdateTwoWay_140_Value()
            {
                // Same guard as the pan template. Setting the slider's Value during
                // Update_SliderPosition fires the callback, and writes are held back until
                // initialized is true, so setup does not echo into SliderPosition.
                if(initialized && this.dataRoot is not null)
                {
                    // The slider's thumb position is written to SliderPosition, not SliderValue.
                    // The header text is built from SliderValue, so it follows a drag only if the
                    // view model raises a change for SliderValue as well.
                    this.dataRoot.SliderPosition = (global::System.Double)obj140.Value;
                }
            }
            /// <summary>
            /// CameraSettingsTemplates_obj139_BindingsTracking 
            /// 
            /// This class maintains the binding relationship (by means of a WeakReference) to its parent
            /// class, and manages all listeners, to update bindings when the source changes.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private partial class CameraSettingsTemplates_obj139_BindingsTracking
            {
                /// <summary>
                /// WeakReference to the ICameraSettingsTemplates_Bindings interface, which this class calls
                /// to update bindings when  target object property changed events occur.
                /// </summary>
                private global::System.WeakReference<CameraSettingsTemplates_obj139_Bindings> weakRefToBindingObj;

                /// <summary>
                /// This holds the AudioVideoState currently subscribed to, so it can be
                /// unsubscribed when it changes or when listeners are released.
                /// </summary>
                global::Obvoto.Studio.ViewModels.IAudioVideoState cache_AudioVideoState = null;

                public CameraSettingsTemplates_obj139_BindingsTracking(CameraSettingsTemplates_obj139_Bindings obj)
                {
                    // A weak reference back to the owner. Handlers registered on the view model,
                    // the AudioVideoState and the slider reach the owner only through it, so they
                    // do not keep it alive.
                    weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates_obj139_Bindings>(obj);
                }
                /// <summary>
                /// Attempts to convert the native target of the weak reference into its corresponding binding object.
                /// If this function returns null, it's assumed that the bindings are no longer needed and this method
                /// will also stop tracking any Child property changes.0
                /// Clears the weak reference if it is not alive.
                /// </summary>
                public CameraSettingsTemplates_obj139_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates_obj139_Bindings bindingObject = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        // Same rule as in the pan tracker: once the binding object is gone, every
                        // subscription this tracker holds is dropped, including the one on
                        // AudioVideoState.
                        if (bindingObject == null)
                        {
                            weakRefToBindingObj = null;
                            this.ReleaseAllListeners();
                        }
                    }

                    return bindingObject;
                }
                /// <summary>
                /// Releases all listeners that the bindings object is tracking.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    
                    // Both the root and the nested AudioVideoState subscription have to be
                    // dropped. Releasing only the root would leave the AudioVideoState calling
                    // this tracker.
                    UpdateChildListeners_(null);
                    UpdateChildListeners_AudioVideoState(null);
                }
            }
        }

    }
}
