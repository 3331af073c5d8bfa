/*
 * Binds camera-setting item templates to their view models: one binder serves an
 * exposure-compensation slider row and another an ISO slider row, each feeding a DeviceSetting
 * header and a Slider. Connect stores the template's elements by connection id, then
 * ProcessBindings (list containers) or DataContextChangedHandler (plain data context) sets the
 * data root and runs Update_, which pushes values into the elements. Values computed from several
 * properties are queued in PendingFunctionBindings and run once by CompleteUpdate at the end of
 * each pass. A tracking object, holding the binder only through a weak reference, listens to the
 * view model's PropertyChanged and to the slider's Value callback so changes flow in both
 * directions. Recycle and StopTracking detach the PropertyChanged listener, and StopTracking also
 * halts slider write-back until the next full update.
 */
#pragma warning disable 436

namespace Obvoto.Studio.Ui
{


    /// <summary>
    /// CameraSettingsTemplates
    /// </summary>
    public sealed partial class CameraSettingsTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        /// <summary>
        /// CameraSettingsTemplates_obj33_Bindings
        /// </summary>
        private partial class CameraSettingsTemplates_obj33_Bindings: global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {
                        /// <summary>
            /// CameraSettingsTemplates_obj33_Bindings class to handle bindings and updates.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private class CameraSettingsTemplates_obj33_BindingsTracking
            {
                /// <summary>
                /// Weak so that the view model's PropertyChanged subscription and the slider
                /// callback do not keep the binder alive; once the target is collected, the
                /// reference is set to null.
                /// </summary>
                global::System.WeakReference<CameraSettingsTemplates_obj33_Bindings> weakRefToBindingObj; 

                /// <summary>
                /// Created once per binder in its constructor, so each binder has exactly one
                /// tracking object for its whole life.
                /// </summary>
                public CameraSettingsTemplates_obj33_BindingsTracking(CameraSettingsTemplates_obj33_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates_obj33_Bindings>(obj);
                }

                /// <summary>
                /// Every listener callback goes through here, so a binder that has been collected
                /// quietly turns each later event into a no-op instead of touching released
                /// elements.
                /// </summary>
                public CameraSettingsTemplates_obj33_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates_obj33_Bindings bindingObj = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObj);
                        // First time the target is found gone: the reference is dropped so later
                        // calls skip TryGetTarget and return null at once, and listener release is
                        // attempted.
                        if (bindingObj == null)
                        {
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObj;
                }

                /// <summary>
                /// Passing null to UpdateChildListeners_ removes the PropertyChanged handler from
                /// the current data root without subscribing to anything new.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                }

                /// <summary>
                /// Handles the view model's PropertyChanged. Each branch refreshes only the
                /// affected bindings with DATA_CHANGED, which lets through value and header updates
                /// but not the one-time command or converter bindings. For example a
                /// "SliderPosition" change moves the slider thumb, while a "SliderValue" change
                /// only queues the header text to be rebuilt.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj33_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        global::System.String propName = e.PropertyName;
                        // A null or empty property name means every property may have changed, so
                        // all seven tracked properties are pushed again in one pass.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (((Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel)sender) != null)
                            {
                                bindings.Update_SliderValue(((Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel)sender).SliderValue, DATA_CHANGED);
                                bindings.Update_UiUnit(((Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel)sender).UiUnit, DATA_CHANGED);
                                bindings.Update_SliderStepSize(((Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel)sender).SliderStepSize, DATA_CHANGED);
                                bindings.Update_SliderMaximum(((Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel)sender).SliderMaximum, DATA_CHANGED);
                                bindings.Update_SliderMinimum(((Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel)sender).SliderMinimum, DATA_CHANGED);
                                bindings.Update_SliderPosition(((Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel)sender).SliderPosition, DATA_CHANGED);
                                bindings.Update_SliderDefaultPosition(((Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel)sender).SliderDefaultPosition, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // Names not listed here, such as the command properties, are ignored,
                            // so replacing those on the view model does not reach the UI until a
                            // full Update.
                            switch (propName)
                            {
                                case "SliderValue":
                                    {
                                        if (((Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel)sender) != null)
                                        {
                                            bindings.Update_SliderValue(((Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel)sender).SliderValue, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "UiUnit":
                                    {
                                        if (((Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel)sender) != null)
                                        {
                                            bindings.Update_UiUnit(((Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel)sender).UiUnit, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "SliderStepSize":
                                    {
                                        if (((Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel)sender) != null)
                                        {
                                            bindings.Update_SliderStepSize(((Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel)sender).SliderStepSize, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "SliderMaximum":
                                    {
                                        if (((Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel)sender) != null)
                                        {
                                            bindings.Update_SliderMaximum(((Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel)sender).SliderMaximum, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "SliderPosition":
                                    {
                                        if (((Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel)sender) != null)
                                        {
                                            bindings.Update_SliderPosition(((Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel)sender).SliderPosition, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "SliderMinimum":
                                    {
                                        if (((Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel)sender) != null)
                                        {
                                            bindings.Update_SliderMinimum(((Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel)sender).SliderMinimum, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "SliderDefaultPosition":
                                    {
                                        if (((Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel)sender) != null)
                                        {
                                            bindings.Update_SliderDefaultPosition(((Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel)sender).SliderDefaultPosition, DATA_CHANGED);
                                        }
                                    }
                                    break;
                            }
                        }
                        // Runs whatever the branches above queued, such as the header text
                        // formatter, once, after all individual properties have been applied.
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }

                /// <summary>
                /// Moves the PropertyChanged subscription from the current data root to obj.
                /// Removing before adding keeps at most one handler from this path even when obj is
                /// the same object as dataRoot. With obj null the old handler is removed and
                /// dataRoot keeps its previous value.
                /// </summary>
                public void UpdateChildListeners_(Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel obj)
                {
                    CameraSettingsTemplates_obj33_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        // The cast relies on the view model implementing INotifyPropertyChanged;
                        // the handler is detached before dataRoot can be replaced.
                        if (bindings.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)bindings.dataRoot).PropertyChanged -= PropertyChanged_;
                        }

                        // dataRoot is only reassigned here when a new object arrives, so a null
                        // call leaves the last root in place for later two-way writes.
                        if (obj != null)
                        {
                            bindings.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_;
                        }
                    }
                }

                

                /// <summary>
                /// Watches the slider's RangeBase.Value so user drags are written back into the
                /// view model. The callback resolves the binder through the weak reference each
                /// time, so it does nothing once the binder is gone.
                /// </summary>
                public void RegisterTwoWayListener_34(global::Microsoft.UI.Xaml.Controls.Slider sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase.ValueProperty, (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) =>
                    {
                        CameraSettingsTemplates_obj33_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            // The write-back itself checks initialized and dataRoot, so Value
                            // changes raised while the template is still being filled are not sent
                            // back early.
                            bindings.UpdateTwoWay_34_Value();
                        }
                    }
                    );
                }

            }
            

            

            /// <summary>
            /// Signature of the queued computed bindings; the phase passed to CompleteUpdate is
            /// handed on so each one can decide which targets it may set.
            /// </summary>
            private delegate void InvokeFunctionDelegate(int phase);

            
            /// <summary>
            /// Keyed by binding name, so queuing the same computed binding several times in one
            /// pass still runs it once. Example: a full Update queues the header formatter from
            /// Update_SliderValue, Update_UiUnit and directly, yet CompleteUpdate calls it a single
            /// time.
            /// </summary>
            private global::System.Collections.Generic.Dictionary<global::System.String, InvokeFunctionDelegate> PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<global::System.String, InvokeFunctionDelegate>();

            /// <summary>
            /// The tracking object is created up front because Connect for the slider registers the
            /// two-way listener through it.
            /// </summary>
            public CameraSettingsTemplates_obj33_Bindings()
            {
                bindingsTracking = new CameraSettingsTemplates_obj33_Bindings.CameraSettingsTemplates_obj33_BindingsTracking(this);
            }
            /// <summary>
            /// Called as the template's elements are created; each known id stores one element and
            /// any other id is ignored.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 33:
                        {
                            // The header element is held through a WeakReference, so every later
                            // use checks obj33.Target for null before setting anything on it.
                            this.obj33 = new global::System.WeakReference(global::WinRT.CastExtensions.As<DeviceSetting>(target));
                        }
                        break;
                    case 34:
                        {
                            // The slider is held strongly and gets its Value callback right away,
                            // so two-way sync exists before any data arrives.
                            this.obj34 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Slider>(target);
                            this.bindingsTracking.RegisterTwoWayListener_34(this.obj34);
                        }
                        break;
                    case 35:
                        {
                            // Target of the default-position binding; it is written only in
                            // Update_SliderDefaultPosition.
                            this.obj35 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior>(target);
                        }
                        break;
                    default:
                        break;
                }
            }

            /// <summary>
            /// The template has no nested elements with their own connectors, so null is always
            /// returned.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector 
                GetBindingConnector(int connectionId, object target)
            {
                return null;
            }

            /// <summary>
            /// Used when the template is shown outside a list container; ProcessBindings removes
            /// this handler at phase 0 once a container drives the updates.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                // A null new data context returns false, so the bindings keep showing the previous
                // root instead of being cleared.
                if (SetDataRoot(args.NewValue))
                {
                    // Load data that wasn't loaded by the earlier bindings update.
                    Update();
                }
            }

            public bool ProcessBinding(uint phase)
            {
                throw new global::System.NotImplementedException();
            }

            /// <summary>
            /// Adapter for ContainerContentChanging: unpacks item, index and phase and returns the
            /// next phase to request, which is always -1 here, so no later phase callback is asked
            /// for.
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                // The out value starts at -1 and the inner overload never raises it.
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            public void ResetTemplate()
            {
                Recycle();
            }

            /// <summary>
            /// Binds a list item during container realization. The phase number becomes a bit for
            /// Update_: phase 0 gives 1 &lt;&lt; 0 = 1, which matches the (1 &lt;&lt; 0) checks, so
            /// every binding is applied. Phase 1 would give 2, which no check accepts, so only the
            /// listener move and an empty CompleteUpdate would happen.
            /// </summary>
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;

                // Only phase 0 sets the data root and marks the binder initialized; later phases
                // reuse what was set here.
                if (phase == 0) // 0 is the Containers not realized phase
                {
                    nextPhase = -1;
                    
                    SetDataRoot(item);

                    // Done once per binder: from now on the list container supplies items, so
                    // DataContext changes must not trigger a second, competing update.
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;

                        DeviceSetting element33 = obj33.Target as DeviceSetting;
                        if (element33 != null)
                        {
                            element33.DataContextChanged -= DataContextChangedHandler;
                        }
                    }

                    // Setting initialized before the push below means Initialize will not run a
                    // duplicate full update, and slider Value changes caused by the push are
                    // already written back.
                    initialized = true;
                }

                // Do ItemTemplate bindings.
                Update_(global::WinRT.CastExtensions.As<Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel>(item), 1 << (int)phase);
            }

            /// <summary>
            /// Called when the container is recycled; only the PropertyChanged listener is
            /// released, while dataRoot and the stored elements stay until the next item is bound.
            /// </summary>
            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }

            /// <summary>
            /// Runs a full update only if nothing has bound this template yet, so calling it after
            /// ProcessBindings or Update has no effect.
            /// </summary>
            public void Initialize()
            {
                if (!initialized)
                {
                    Update();
                }
            }
            
            /// <summary>
            /// NOT_PHASED matches every phase check, so this pushes all bindings, including the
            /// one-time commands, icon and thumb tooltip converter.
            /// </summary>
            public void Update()
            {
                Update_(dataRoot, NOT_PHASED);
                initialized = true;
            }
            /// <summary>
            /// After this the slider callback no longer writes to the view model because
            /// initialized is false, and a later Initialize runs a full Update again.
            /// </summary>
            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }
            /// <summary>
            /// No element in this template can be unloaded on its own, so any call throws.
            /// </summary>
            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            
            /// <summary>
            /// Releasing listeners first ensures the old root's PropertyChanged cannot fire into
            /// bindings that now describe a different object. Returns true only when a non-null
            /// root was stored, which callers use to decide whether to run Update.
            /// </summary>
            public bool SetDataRoot(global::System.Object newDataRoot)
            {
                // Clear out any existing TwoWay or PropertyChanged event handlers.
                bindingsTracking.ReleaseAllListeners();

                // With null the old dataRoot is left in place and only its listener has been
                // detached.
                if (newDataRoot != null)
                {
                    dataRoot = global::WinRT.CastExtensions.As<Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }
            /// <summary>
            /// Returns false with 0 when there is no data root, which makes the header formatter
            /// skip its update rather than format a default value.
            /// </summary>
            private bool TryGet_SliderValue(out double val)
            {
                Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel obj;

                if(TryGet_(out obj) && (((Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel)obj) != null))
                {
                    val = ((Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel)obj).SliderValue;
                    return true;
                }
                val = 0;
                return false;
            }
            /// <summary>
            /// Always succeeds, even with a null root; the null test is left to each caller.
            /// </summary>
            private bool TryGet_(out Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel val)
            {
                val = dataRoot;
                return true;
            }
            /// <summary>
            /// On a missing root the default value of CAMERA_UI_UNIT is returned together with
            /// false, and callers ignore it.
            /// </summary>
            private bool TryGet_UiUnit(out Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT val)
            {
                Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel obj;

                if(TryGet_(out obj) && (((Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel)obj) != null))
                {
                    val = ((Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel)obj).UiUnit;
                    return true;
                }
                val = new Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT();
                return false;
            }
            /// <summary>
            /// Yields the root itself so the tooltip converter factory receives the whole view
            /// model, not a single property.
            /// </summary>
            private bool TryGet_Cast_Root_To_ExposureCompensationSettingViewModel(out Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel val)
            {
                Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel obj;

                if(TryGet_(out obj) && (((Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel)obj) != null))
                {
                    val = (Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel)(obj);
                    return true;
                }
                val = null;
                return false;
            }

            
            /// <summary>
            /// Builds the header text from SliderValue and UiUnit. If either read fails, meaning
            /// there is no data root, the header keeps its previous text.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_ExposureCompensationFormat_M_Format_2031611185(int phase)
            {
                double arg0;

                if(!TryGet_SliderValue(out arg0))
                {
                    return;
                }

                Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT arg1;

                if(!TryGet_UiUnit(out arg1))
                {
                    return;
                }

                System.String bindingValue = Obvoto.Studio.Ui.Converters.ExposureCompensationFormat.Format(arg0, arg1);
                // The header is set only when the phase allows it and the header element has not
                // been collected.
                if (((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0) && (this.obj33.Target as DeviceSetting != null))
                {
                    Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValue(this.obj33.Target as DeviceSetting, bindingValue, null);

                }
            }
            
            

            /// <summary>
            /// Asks ExposureCompensationFormat for a converter built from the whole view model and
            /// gives it to the slider thumb tooltip.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_ExposureCompensationFormat_M_ConverterFor_2575760394(int phase)
            {
                Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel arg0;

                if(!TryGet_Cast_Root_To_ExposureCompensationSettingViewModel(out arg0))
                {
                    return;
                }

                Microsoft.UI.Xaml.Data.IValueConverter bindingValue = Obvoto.Studio.Ui.Converters.ExposureCompensationFormat.ConverterFor(arg0);
                // DATA_CHANGED is not accepted here, so property changes do not rebuild the
                // converter; only a full update or phase 0 does.
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_ThumbToolTipValueConverter(this.obj34, bindingValue, null);

                }
            }
            
            

            /// <summary>
            /// Swapping in a fresh dictionary before invoking means any binding queued while these
            /// run lands in the new dictionary and waits for the next CompleteUpdate instead of
            /// changing the collection being enumerated.
            /// </summary>
            private void CompleteUpdate(int phase)
            {
                var copyOfPendingFunctionBindings = PendingFunctionBindings;
                PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<global::System.String, InvokeFunctionDelegate>();
                foreach (var functionBinding in copyOfPendingFunctionBindings.Values)
                {
                    functionBinding(phase);
                }
            }

            /// <summary>
            /// Applies one data root for the given phase. The listener moves to obj first, so
            /// changes raised during the push are already tracked. Property bindings run only for a
            /// non-null obj, while the icon and the two computed bindings are queued regardless;
            /// with a null root the computed ones then find no data and leave their targets
            /// untouched.
            /// </summary>
            private void Update_(Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    // Both header inputs pass through here to queue one formatter run, not to set
                    // anything directly.
                    if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_SliderValue(obj.SliderValue, phase);
                        Update_UiUnit(obj.UiUnit, phase);
                    }

                    // Commands are bound only on full updates or phase 0; PropertyChanged never
                    // sends DATA_CHANGED for them.
                    if((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_StepValueCommand(obj.StepValueCommand, phase);
                        Update_ApplyTypedValueCommand(obj.ApplyTypedValueCommand, phase);
                    }

                    if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_SliderStepSize(obj.SliderStepSize, phase);
                    }

                    // Queues the thumb tooltip converter only for initial binding; it runs in
                    // CompleteUpdate after the slider range is set.
                    if((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_Cast_Root_To_ExposureCompensationSettingViewModel(obj, phase);
                    }

                    // Maximum and Minimum are set before Value. The slider keeps Value
                    // within Minimum..Maximum, so reordering these writes can change which number
                    // ends up in Value and is written back through the two-way callback.
                    if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_SliderMaximum(obj.SliderMaximum, phase);
                    }

                    if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_SliderMinimum(obj.SliderMinimum, phase);
                        Update_SliderPosition(obj.SliderPosition, phase);
                    }

                    if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        // Applied after Maximum and Minimum, so the behavior sees the current
                        // range.
                        Update_SliderDefaultPosition(obj.SliderDefaultPosition, phase);
                    }

                }
                // The icon is a fixed glyph string, set on every full update or phase 0 even when
                // there is no data root.
                Update_Obvoto_Icons_ObvotoIcons_Exposure_Outlined_L("\uEBCB", phase);
                // Queued again here so the header text is computed even if neither value updater
                // above ran, for example when obj is null.
                Update_Obvoto_Studio_Ui_Converters_ExposureCompensationFormat_M_Format_2031611185(phase);
                Update_Obvoto_Studio_Ui_Converters_ExposureCompensationFormat_M_ConverterFor_2575760394(phase);
                CompleteUpdate(phase);
            }

            private void Update_Obvoto_Icons_ObvotoIcons_Exposure_Outlined_L(System.String obj, int phase)
            {
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    if (this.obj33.Target as DeviceSetting != null)
                    {
                        Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderIcon(this.obj33.Target as DeviceSetting, obj, null);

                    }
                }
            }



            
            /// <summary>
            /// The value argument is unused; the new SliderValue is read from dataRoot when the
            /// queued formatter runs, together with UiUnit.
            /// </summary>
            private void Update_SliderValue(double obj, int phase)
            {
                Update_Obvoto_Studio_Ui_Converters_ExposureCompensationFormat_M_Format_2031611185(phase);
            }
            private void Update_UiUnit(Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT obj, int phase)
            {
                Update_Obvoto_Studio_Ui_Converters_ExposureCompensationFormat_M_Format_2031611185(phase);
            }
            /// <summary>
            /// Queuing by name instead of formatting at once lets a SliderValue and a UiUnit change
            /// in the same pass produce a single header update.
            /// </summary>
            private void Update_Obvoto_Studio_Ui_Converters_ExposureCompensationFormat_M_Format_2031611185(int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    this.PendingFunctionBindings["Obvoto_Studio_Ui_Converters_ExposureCompensationFormat_M_Format_2031611185"] = Invoke_Obvoto_Studio_Ui_Converters_ExposureCompensationFormat_M_Format_2031611185;

                }
            }



            /// <summary>
            /// Sets the header's step command; skipped silently if the header element has been
            /// collected.
            /// </summary>
            private void Update_StepValueCommand(CommunityToolkit.Mvvm.Input.IRelayCommand<int> obj, int phase)
            {
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    if (this.obj33.Target as DeviceSetting != null)
                    {
                        Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueStepCommand(this.obj33.Target as DeviceSetting, obj, null);

                    }
                }
            }
            private void Update_ApplyTypedValueCommand(CommunityToolkit.Mvvm.Input.IRelayCommand<System.String> obj, int phase)
            {
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    if (this.obj33.Target as DeviceSetting != null)
                    {
                        Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueSubmitCommand(this.obj33.Target as DeviceSetting, obj, null);

                    }
                }
            }
            /// <summary>
            /// The view model's step size becomes the slider's StepFrequency, which sets the tick
            /// spacing the thumb snaps to.
            /// </summary>
            private void Update_SliderStepSize(double obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_StepFrequency(this.obj34, obj);
                }
            }


            /// <summary>
            /// The root is passed as a whole only when non-null, so a missing root never queues the
            /// converter factory here.
            /// </summary>
            private void Update_Cast_Root_To_ExposureCompensationSettingViewModel(Obvoto.Studio.ViewModels.Settings.Camera.ExposureCompensationSettingViewModel obj, int phase)
            {
                if(obj != null)
                {
                    Update_Obvoto_Studio_Ui_Converters_ExposureCompensationFormat_M_ConverterFor_2575760394(phase);
                }
            }

            
            
            
            /// <summary>
            /// Queued under a fixed key, so the repeated calls from Update_ and
            /// Update_Cast_Root_To_ExposureCompensationSettingViewModel run the factory once.
            /// </summary>
            private void Update_Obvoto_Studio_Ui_Converters_ExposureCompensationFormat_M_ConverterFor_2575760394(int phase)
            {
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    this.PendingFunctionBindings["Obvoto_Studio_Ui_Converters_ExposureCompensationFormat_M_ConverterFor_2575760394"] = Invoke_Obvoto_Studio_Ui_Converters_ExposureCompensationFormat_M_ConverterFor_2575760394;

                }
            }



            /// <summary>
            /// Writes Maximum ahead of the position write so a larger new position is not clamped
            /// by the old range.
            /// </summary>
            private void Update_SliderMaximum(double obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Maximum(this.obj34, obj);
                }
            }
            private void Update_SliderPosition(double obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Value(this.obj34, obj);
                }
            }
            private void Update_SliderMinimum(double obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Minimum(this.obj34, obj);
                }
            }
            /// <summary>
            /// DefaultPosition is pushed on data changes too, so a changed default reaches the
            /// behavior without a full update.
            /// </summary>
            private void Update_SliderDefaultPosition(double obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Behaviors_SliderDefaultValueBehavior_DefaultValue(this.obj35, obj);
                }
            }

            /// <summary>
            /// Reached from the slider's Value callback. The cast to RangeBase reads the slider's
            /// current Value, including any clamping to Minimum..Maximum, and that number becomes
            /// SliderPosition.
            /// </summary>
            private void UpdateTwoWay_34_Value()
            {
                // Skipped before the first bind and after StopTracking, and when there is no data
                // root, so Value changes from filling the template are not sent back while the
                // binder is inactive.
                if (this.initialized && (dataRoot != null))
                {
                    dataRoot.SliderPosition = ((global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase)this.obj34).Value;
                }
            }



        }

        /// <summary>
        /// CameraSettingsTemplates_obj37_Bindings
        /// </summary>
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        private partial class CameraSettingsTemplates_obj37_Bindings: global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// ISO view model bound by this template; it is read by every TryGet_ helper and
            /// replaced through SetDataRoot.
            /// </summary>
            private Obvoto.Studio.ViewModels.Settings.Camera.ISOSettingViewModel dataRoot;
            /// <summary>
            /// Same name-keyed queue as in the exposure binder, here holding the ISO header text,
            /// the track brush and the thumb tooltip converter.
            /// </summary>
            private global::System.Collections.Generic.Dictionary<global::System.String, InvokeFunctionDelegate> PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<global::System.String, InvokeFunctionDelegate>();
            private bool initialized = false;
            /// <summary>
            /// Bit 31 marks a full, non-phased update; as an int this value is negative, but the
            /// bitwise checks only test whether the bit is set.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            /// <summary>
            /// Bit 30 marks updates triggered by PropertyChanged; it sits above every phase bit (1
            /// &lt;&lt; phase), so the two never overlap.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);

            /// <summary>
            /// Ensures the DataContextChanged handler is detached only once, on the first phase 0
            /// bind.
            /// </summary>
            private bool removedDataContextHandler = false;

            /// <summary>
            /// Header element held weakly, like obj33 in the exposure binder, so each use re-checks
            /// Target.
            /// </summary>
            private global::System.WeakReference obj37;
            /// <summary>
            /// The ISO slider; it receives StepFrequency-style range values, the quality track
            /// background and the thumb tooltip converter.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.Slider obj38;
            private global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior obj39;

            /// <summary>
            /// Weakly linked helper that owns the PropertyChanged subscription and the slider Value
            /// callback for this binder.
            /// </summary>
            private CameraSettingsTemplates_obj37_Bindings.CameraSettingsTemplates_obj37_BindingsTracking bindingsTracking;

            public CameraSettingsTemplates_obj37_Bindings()
            {
                bindingsTracking = new CameraSettingsTemplates_obj37_Bindings.CameraSettingsTemplates_obj37_BindingsTracking(this);
            }
            /// <summary>
            /// Ids 37, 38 and 39 play the roles of 33, 34 and 35 in the exposure binder; unknown
            /// ids are ignored.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 37:
                        {
                            this.obj37 = new global::System.WeakReference(global::WinRT.CastExtensions.As<DeviceSetting>(target));
                        }
                        break;
                    case 38:
                        {
                            this.obj38 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Slider>(target);
                            this.bindingsTracking.RegisterTwoWayListener_38(this.obj38);
                        }
                        break;
                    case 39:
                        {
                            this.obj39 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior>(target);
                        }
                        break;
                    default:
                        break;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector 
                GetBindingConnector(int connectionId, object target)
            {
                return null;
            }

            /// <summary>
            /// A null new data context is ignored, so the header and slider keep their last values.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    // Load data that wasn't loaded by the earlier bindings update.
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
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            public void ResetTemplate()
            {
                Recycle();
            }

            /// <summary>
            /// Same phase handling as the exposure binder: phase 0 sets the root, detaches the
            /// DataContext handler once and marks initialized; the item is then pushed with the bit
            /// 1 &lt;&lt; phase.
            /// </summary>
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;

                // Later phases skip root setup and rely on the root set at phase 0.
                if (phase == 0) // 0 is the Containers not realized phase
                {
                    nextPhase = -1;
                    
                    SetDataRoot(item);

                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;

                        DeviceSetting element37 = obj37.Target as DeviceSetting;
                        if (element37 != null)
                        {
                            element37.DataContextChanged -= DataContextChangedHandler;
                        }
                    }

                    initialized = true;
                }

                // Do ItemTemplate bindings.
                Update_(global::WinRT.CastExtensions.As<Obvoto.Studio.ViewModels.Settings.Camera.ISOSettingViewModel>(item), 1 << (int)phase);
            }

            /// <summary>
            /// Detaches only the PropertyChanged listener when the container is recycled; dataRoot
            /// stays until the next bind.
            /// </summary>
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
            
            /// <summary>
            /// Full push with NOT_PHASED, then marks the binder initialized so slider write-back
            /// becomes active.
            /// </summary>
            public void Update()
            {
                Update_(dataRoot, NOT_PHASED);
                initialized = true;
            }
            /// <summary>
            /// Resetting initialized both stops write-back and lets Initialize run a full update
            /// again.
            /// </summary>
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
            /// Releases listeners first so the previous ISO root cannot update the template after
            /// the switch; returns false for null and keeps the old root.
            /// </summary>
            public bool SetDataRoot(global::System.Object newDataRoot)
            {
                // Clear out any existing TwoWay or PropertyChanged event handlers.
                bindingsTracking.ReleaseAllListeners();

                if (newDataRoot != null)
                {
                    dataRoot = global::WinRT.CastExtensions.As<Obvoto.Studio.ViewModels.Settings.Camera.ISOSettingViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }
            /// <summary>
            /// Fails with 0 when there is no root, which stops the header formatter before it reads
            /// the other inputs.
            /// </summary>
            private bool TryGet_SliderValue(out double val)
            {
                Obvoto.Studio.ViewModels.Settings.Camera.ISOSettingViewModel obj;

                if(TryGet_(out obj) && (((Obvoto.Studio.ViewModels.Settings.Camera.ISOSettingViewModel)obj) != null))
                {
                    val = ((Obvoto.Studio.ViewModels.Settings.Camera.ISOSettingViewModel)obj).SliderValue;
                    return true;
                }
                val = 0;
                return false;
            }
            /// <summary>
            /// Always returns true; callers test the root for null themselves.
            /// </summary>
            private bool TryGet_(out Obvoto.Studio.ViewModels.Settings.Camera.ISOSettingViewModel val)
            {
                val = dataRoot;
                return true;
            }
            /// <summary>
            /// Supplies the ISO minimum as the second formatter argument; it is read only when the
            /// formatter runs, not tracked separately.
            /// </summary>
            private bool TryGet_MinValue(out double val)
            {
                Obvoto.Studio.ViewModels.Settings.Camera.ISOSettingViewModel obj;

                if(TryGet_(out obj) && (((Obvoto.Studio.ViewModels.Settings.Camera.ISOSettingViewModel)obj) != null))
                {
                    val = ((Obvoto.Studio.ViewModels.Settings.Camera.ISOSettingViewModel)obj).MinValue;
                    return true;
                }
                val = 0;
                return false;
            }
            private bool TryGet_UiUnit(out Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT val)
            {
                Obvoto.Studio.ViewModels.Settings.Camera.ISOSettingViewModel obj;

                if(TryGet_(out obj) && (((Obvoto.Studio.ViewModels.Settings.Camera.ISOSettingViewModel)obj) != null))
                {
                    val = ((Obvoto.Studio.ViewModels.Settings.Camera.ISOSettingViewModel)obj).UiUnit;
                    return true;
                }
                val = new Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT();
                return false;
            }
            /// <summary>
            /// Returns the root's list of quality stops as-is, or null with false when there is no
            /// root.
            /// </summary>
            private bool TryGet_QualityTrackStops(out global::System.Collections.Generic.IReadOnlyList<Obvoto.Studio.ViewModels.Settings.Camera.IsoQualityStop> val)
            {
                Obvoto.Studio.ViewModels.Settings.Camera.ISOSettingViewModel obj;

                if(TryGet_(out obj) && (((Obvoto.Studio.ViewModels.Settings.Camera.ISOSettingViewModel)obj) != null))
                {
                    val = ((Obvoto.Studio.ViewModels.Settings.Camera.ISOSettingViewModel)obj).QualityTrackStops;
                    return true;
                }
                val = null;
                return false;
            }
            private bool TryGet_Cast_Root_To_ISOSettingViewModel(out Obvoto.Studio.ViewModels.Settings.Camera.ISOSettingViewModel val)
            {
                Obvoto.Studio.ViewModels.Settings.Camera.ISOSettingViewModel obj;

                if(TryGet_(out obj) && (((Obvoto.Studio.ViewModels.Settings.Camera.ISOSettingViewModel)obj) != null))
                {
                    val = (Obvoto.Studio.ViewModels.Settings.Camera.ISOSettingViewModel)(obj);
                    return true;
                }
                val = null;
                return false;
            }

            
            /// <summary>
            /// Header text needs three inputs, SliderValue, MinValue and UiUnit; if any read fails
            /// the header keeps its previous text.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(int phase)
            {
                double arg0;

                if(!TryGet_SliderValue(out arg0))
                {
                    return;
                }

                double arg1;

                if(!TryGet_MinValue(out arg1))
                {
                    return;
                }

                Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT arg2;

                if(!TryGet_UiUnit(out arg2))
                {
                    return;
                }

                // All three arguments are read at run time from the current root, so they always
                // describe the same object.
                System.String bindingValue = Obvoto.Studio.Ui.Converters.SliderDisplayFormat.Format(arg0, arg1, arg2);
                if (((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0) && (this.obj37.Target as DeviceSetting != null))
                {
                    Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValue(this.obj37.Target as DeviceSetting, bindingValue, null);

                }
            }
            /// <summary>
            /// Builds the slider's background brush from the quality stops, so the track shows the
            /// stops defined by the view model.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_IsoQualityTrackBrush_M_Create_2102728731(int phase)
            {
                System.Collections.Generic.IReadOnlyList<Obvoto.Studio.ViewModels.Settings.Camera.IsoQualityStop> arg0;

                if(!TryGet_QualityTrackStops(out arg0))
                {
                    return;
                }

                Microsoft.UI.Xaml.Media.Brush bindingValue = Obvoto.Studio.Ui.Converters.IsoQualityTrackBrush.Create(arg0);
                // DATA_CHANGED is accepted, so a change to the stops redraws the track without a
                // full update.
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_Background(this.obj38, bindingValue, null);
                }
            }
            
            

            /// <summary>
            /// Creates the thumb tooltip converter from the whole ISO view model.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_2636948287(int phase)
            {
                Obvoto.Studio.ViewModels.Settings.Camera.ISOSettingViewModel arg0;

                if(!TryGet_Cast_Root_To_ISOSettingViewModel(out arg0))
                {
                    return;
                }

                Microsoft.UI.Xaml.Data.IValueConverter bindingValue = Obvoto.Studio.Ui.Converters.SliderDisplayFormat.ThumbToolTipConverterFor(arg0);
                // Only full updates or phase 0 set the converter; property changes leave the
                // existing one in place.
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_ThumbToolTipValueConverter(this.obj38, bindingValue, null);

                }
            }
            
            

            /// <summary>
            /// Runs each queued computed binding once with the pass's phase, after swapping in an
            /// empty queue so bindings queued during the run wait for the next pass.
            /// </summary>
            private void CompleteUpdate(int phase)
            {
                var copyOfPendingFunctionBindings = PendingFunctionBindings;
                PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<global::System.String, InvokeFunctionDelegate>();
                foreach (var functionBinding in copyOfPendingFunctionBindings.Values)
                {
                    functionBinding(phase);
                }
            }





        }
    }
}
