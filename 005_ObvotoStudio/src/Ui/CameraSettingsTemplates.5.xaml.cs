/*
 * Binds WinUI data templates for camera setting rows to their view models. Each bindings object
 * takes a camera setting view model as its data root. The vibrancy bindings push that root's
 * values into a DeviceSetting row, a Slider and a SliderDefaultValueBehavior, and write slider
 * moves back to the root's SliderPosition. A tracking object subscribes to PropertyChanged on the
 * root and on its AudioVideoState, and reaches the bindings only through a weak reference, so it
 * drops its listeners once the bindings are gone. Every update carries a phase bit mask that each
 * setter checks: NOT_PHASED for full refreshes, DATA_CHANGED for property changes, or 1 << n for
 * list phase n. Formatted values are queued by name and run together in CompleteUpdate once the
 * batch ends.
 */
#pragma warning disable 1591

using WinRT;

namespace Obvoto.Studio.Ui
{
    /// <summary>
    /// CameraSettingsTemplates
    /// </summary>
    public sealed partial class CameraSettingsTemplates : 
        global::Microsoft.UI.Xaml.ResourceDictionary, 
        global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        #region IComponentConnector
        private partial class CameraSettingsTemplates_obj65_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            ICameraSettingsTemplates_Bindings
        {
            private partial class CameraSettingsTemplates_obj65_BindingsTracking
            {
                /// <summary>
                /// Handles PropertyChanged from the brightness view model. It reads the new value
                /// from the sender itself rather than from the stored root, then flushes queued
                /// formatted values through CompleteUpdate under the DATA_CHANGED mask.
                /// </summary>
                public void PropertyChanged_(global::System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // A null result means the bindings object has been collected, so the event is
                    // ignored.
                    CameraSettingsTemplates_obj65_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        Obvoto.Studio.ViewModels.Settings.Camera.BrightnessSettingViewModel data = sender as Obvoto.Studio.ViewModels.Settings.Camera.BrightnessSettingViewModel;
                        // A null or empty property name means every property may have changed, so
                        // all nine tracked values are pushed again. Commands and the thumb tooltip
                        // converter are not among them.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (data != null)
                            {
                                bindings.Update_SliderValue(data.SliderValue, DATA_CHANGED);
                                bindings.Update_MinValue(data.MinValue, DATA_CHANGED);
                                bindings.Update_UiUnit(data.UiUnit, DATA_CHANGED);
                                bindings.Update_AudioVideoState(data.AudioVideoState, DATA_CHANGED);
                                bindings.Update_SliderStepSize(data.SliderStepSize, DATA_CHANGED);
                                bindings.Update_SliderMaximum(data.SliderMaximum, DATA_CHANGED);
                                bindings.Update_SliderMinimum(data.SliderMinimum, DATA_CHANGED);
                                bindings.Update_SliderPosition(data.SliderPosition, DATA_CHANGED);
                                bindings.Update_SliderDefaultPosition(data.SliderDefaultPosition, DATA_CHANGED);
                            }
                        }
                        else if (data != null)
                        {
                            // Unknown property names match no case and push nothing, but
                            // CompleteUpdate below still runs.
                            switch(propName)
                            {
                                case "SliderValue":
                                    bindings.Update_SliderValue(data.SliderValue, DATA_CHANGED);
                                    break;
                                case "MinValue":
                                    bindings.Update_MinValue(data.MinValue, DATA_CHANGED);
                                    break;
                                case "UiUnit":
                                    bindings.Update_UiUnit(data.UiUnit, DATA_CHANGED);
                                    break;
                                case "AudioVideoState":
                                    bindings.Update_AudioVideoState(data.AudioVideoState, DATA_CHANGED);
                                    break;
                                case "SliderStepSize":
                                    bindings.Update_SliderStepSize(data.SliderStepSize, DATA_CHANGED);
                                    break;
                                case "SliderMaximum":
                                    bindings.Update_SliderMaximum(data.SliderMaximum, DATA_CHANGED);
                                    break;
                                case "SliderPosition":
                                    bindings.Update_SliderPosition(data.SliderPosition, DATA_CHANGED);
                                    break;
                                case "SliderMinimum":
                                    bindings.Update_SliderMinimum(data.SliderMinimum, DATA_CHANGED);
                                    break;
                                case "SliderDefaultPosition":
                                    bindings.Update_SliderDefaultPosition(data.SliderDefaultPosition, DATA_CHANGED);
                                    break;
                            }
                        }
                        // Runs formatted bindings queued by the Update_ calls above, so a value
                        // that feeds several inputs of one formatter is formatted once per event.
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }

                }

                /// <summary>
                /// Moves the PropertyChanged subscription to a new root. The handler is always
                /// removed from the current root before it is added to the new one, so repeated
                /// calls with the same object never stack duplicate handlers.
                /// </summary>
                public void UpdateChildListeners_(Obvoto.Studio.ViewModels.Settings.Camera.BrightnessSettingViewModel obj)
                {
                    CameraSettingsTemplates_obj65_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        // This unsubscribes from whatever root is stored, even when obj is that
                        // same object; the next block subscribes again.
                        if (bindings.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged) bindings.dataRoot).PropertyChanged -= PropertyChanged_;
                        }

                        // With a null obj the stored root is left as it is and only its handler is
                        // removed.
                        if (obj != null)
                        {
                            bindings.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged) obj).PropertyChanged += PropertyChanged_;
                        }
                    }
                }

                /// <summary>
                /// Handles PropertyChanged from the nested AudioVideoState object. Only
                /// IsModifyingSettingsAllowed is tracked; any other named property is ignored.
                /// </summary>
                public void PropertyChanged_AudioVideoState(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj65_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        Obvoto.Studio.ViewModels.IAudioVideoState data = sender as Obvoto.Studio.ViewModels.IAudioVideoState;
                        // An empty name is taken as "everything changed" and re-reads
                        // IsModifyingSettingsAllowed.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (data != null)
                            {
                                bindings.Update_AudioVideoState_IsModifyingSettingsAllowed(data.IsModifyingSettingsAllowed, DATA_CHANGED);
                            }
                        }
                        else if(propName == "IsModifyingSettingsAllowed" && data != null)
                        {
                            bindings.Update_AudioVideoState_IsModifyingSettingsAllowed(data.IsModifyingSettingsAllowed, DATA_CHANGED);
                        }
                        // Always called, so anything queued earlier in this batch is flushed even
                        // if no property matched.
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }

                }

                /// <summary>
                /// Keeps at most one subscription on the nested state object. It compares by
                /// reference with the cached object and does nothing when they are the same, so
                /// repeated refreshes with an unchanged object do not resubscribe.
                /// </summary>
                public void UpdateChildListeners_AudioVideoState(Obvoto.Studio.ViewModels.IAudioVideoState obj)
                {
                    // On a change the old object is unsubscribed and the cache cleared before the
                    // new one, if any, is subscribed.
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

                /// <summary>
                /// Hooks the slider's Value dependency property so that user moves reach the view
                /// model.
                /// </summary>
                public void RegisterTwoWayListener_66(global::Microsoft.UI.Xaml.Controls.Slider sourceObject)
                {
                    // The callback closes over this tracking object, not the bindings, so the
                    // slider does not keep the bindings alive; a collected bindings object makes
                    // the callback a no-op.
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase.ValueProperty, (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) =>
                        {
                            CameraSettingsTemplates_obj65_Bindings bindings = TryGetBindingObject();
                            if (bindings != null)
                            {
                                bindings.UpdateTwoWay_66_Value();
                            }
                        });
                }
            };

            /// <summary>
            /// Signature of a queued formatted-binding step; it receives the phase mask of the
            /// batch that runs it.
            /// </summary>
            private delegate void InvokeFunctionDelegate(int phase);
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        private partial class CameraSettingsTemplates_obj69_Bindings:
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// Current view model; it is set by SetDataRoot and by UpdateChildListeners_, and it is
            /// the only source that TryGet_ and the two-way write-back read.
            /// </summary>
            private Obvoto.Studio.ViewModels.Settings.Camera.VibrancySettingViewModel dataRoot;
            /// <summary>
            /// True after a full update or phase-0 processing. It gates the slider-to-view-model
            /// write-back, and StopTracking resets it.
            /// </summary>
            private bool initialized = false;
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private partial class CameraSettingsTemplates_obj69_BindingsTracking
            {
                /// <summary>
                /// Weak so that view model events and slider callbacks, which reference the
                /// tracker, cannot keep the bindings object alive.
                /// </summary>
                private global::System.WeakReference<CameraSettingsTemplates_obj69_Bindings> weakRefToBindingObj;

                /// <summary>
                /// Created by the bindings constructor with the bindings object it serves.
                /// </summary>
                public CameraSettingsTemplates_obj69_BindingsTracking(CameraSettingsTemplates_obj69_Bindings obj)
                {
                    this.weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates_obj69_Bindings>(obj);
                }

                /// <summary>
                /// Returns the bindings object, or null once it has been collected.
                /// </summary>
                public CameraSettingsTemplates_obj69_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates_obj69_Bindings bindingObject = null;
                    if (this.weakRefToBindingObj != null)
                    {
                        // When the target is gone the reference is nulled before the listeners are
                        // released. ReleaseAllListeners goes back through UpdateChildListeners_,
                        // and that method calls this one again, so the null reference makes the
                        // inner call return at once instead of looping.
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            this.weakRefToBindingObj = null;
                            this.ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }

                /// <summary>
                /// Drops both the root subscription and the nested AudioVideoState subscription. It
                /// is used on recycle, on stop tracking, before a new root is set and after
                /// collection.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    this.UpdateChildListeners_(null);
                    this.UpdateChildListeners_AudioVideoState(null);
                }

                /// <summary>
                /// Vibrancy counterpart of the root change handler. On an empty name all nine
                /// values are pushed in the same order as in Update_; on a named change only that
                /// value is pushed.
                /// </summary>
                public void PropertyChanged_(global::System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj69_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        Obvoto.Studio.ViewModels.Settings.Camera.VibrancySettingViewModel data = sender as Obvoto.Studio.ViewModels.Settings.Camera.VibrancySettingViewModel;
                        // Property names are compared as exact, case-sensitive strings, so
                        // "sliderValue" would match no case below.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (data != null)
                            {
                                bindings.Update_SliderValue(data.SliderValue, DATA_CHANGED);
                                bindings.Update_MinValue(data.MinValue, DATA_CHANGED);
                                bindings.Update_UiUnit(data.UiUnit, DATA_CHANGED);
                                bindings.Update_AudioVideoState(data.AudioVideoState, DATA_CHANGED);
                                bindings.Update_SliderStepSize(data.SliderStepSize, DATA_CHANGED);
                                bindings.Update_SliderMaximum(data.SliderMaximum, DATA_CHANGED);
                                bindings.Update_SliderMinimum(data.SliderMinimum, DATA_CHANGED);
                                bindings.Update_SliderPosition(data.SliderPosition, DATA_CHANGED);
                                bindings.Update_SliderDefaultPosition(data.SliderDefaultPosition, DATA_CHANGED);
                            }
                        }
                        else if (data != null)
                        {
                            switch(propName)
                            {
                                case "SliderValue":
                                    bindings.Update_SliderValue(data.SliderValue, DATA_CHANGED);
                                    break;
                                case "MinValue":
                                    bindings.Update_MinValue(data.MinValue, DATA_CHANGED);
                                    break;
                                case "UiUnit":
                                    bindings.Update_UiUnit(data.UiUnit, DATA_CHANGED);
                                    break;
                                case "AudioVideoState":
                                    bindings.Update_AudioVideoState(data.AudioVideoState, DATA_CHANGED);
                                    break;
                                case "SliderStepSize":
                                    bindings.Update_SliderStepSize(data.SliderStepSize, DATA_CHANGED);
                                    break;
                                case "SliderMaximum":
                                    bindings.Update_SliderMaximum(data.SliderMaximum, DATA_CHANGED);
                                    break;
                                case "SliderPosition":
                                    bindings.Update_SliderPosition(data.SliderPosition, DATA_CHANGED);
                                    break;
                                case "SliderMinimum":
                                    bindings.Update_SliderMinimum(data.SliderMinimum, DATA_CHANGED);
                                    break;
                                case "SliderDefaultPosition":
                                    bindings.Update_SliderDefaultPosition(data.SliderDefaultPosition, DATA_CHANGED);
                                    break;
                            }
                        }
                        // Flushes queued formatted values; Format is queued by SliderValue,
                        // MinValue or UiUnit changes and runs at this point.
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }

                }

                /// <summary>
                /// Last nested state object subscribed to; compared by reference to skip redundant
                /// resubscription.
                /// </summary>
                private Obvoto.Studio.ViewModels.IAudioVideoState cache_AudioVideoState = null; 
                /// <summary>
                /// Called from Update_ with the object being bound. SetDataRoot has already stored
                /// the root, so this usually removes and re-adds the handler on the same object,
                /// leaving exactly one subscription.
                /// </summary>
                public void UpdateChildListeners_(Obvoto.Studio.ViewModels.Settings.Camera.VibrancySettingViewModel obj)
                {
                    CameraSettingsTemplates_obj69_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        // Casts through INotifyPropertyChanged to subscribe to the view model's
                        // change event.
                        if (bindings.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged) bindings.dataRoot).PropertyChanged -= PropertyChanged_;
                        }

                        // A null obj only detaches; the stored root keeps its last value.
                        if (obj != null)
                        {
                            bindings.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged) obj).PropertyChanged += PropertyChanged_;
                        }
                    }
                }

                /// <summary>
                /// Maps IsModifyingSettingsAllowed changes on the nested state to the row's
                /// IsSettingEnabled through the bindings object.
                /// </summary>
                public void PropertyChanged_AudioVideoState(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj69_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        Obvoto.Studio.ViewModels.IAudioVideoState data = sender as Obvoto.Studio.ViewModels.IAudioVideoState;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (data != null)
                            {
                                bindings.Update_AudioVideoState_IsModifyingSettingsAllowed(data.IsModifyingSettingsAllowed, DATA_CHANGED);
                            }
                        }
                        else if(propName == "IsModifyingSettingsAllowed" && data != null)
                        {
                            bindings.Update_AudioVideoState_IsModifyingSettingsAllowed(data.IsModifyingSettingsAllowed, DATA_CHANGED);
                        }
                        // Runs even when the property name did not match, flushing any queued
                        // work.
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }

                }
            };

            /// <summary>
            /// Owns every event subscription for this bindings object; the bindings never subscribe
            /// directly.
            /// </summary>
            private CameraSettingsTemplates_obj69_BindingsTracking bindingsTracking;

            /// <summary>
            /// The tracker gets a weak back-reference, so the only strong link runs from bindings
            /// to tracker.
            /// </summary>
            public CameraSettingsTemplates_obj69_Bindings()
            {
                this.bindingsTracking = new CameraSettingsTemplates_obj69_BindingsTracking(this);
            }

            /// <summary>
            /// Receives the template elements by connection id and keeps the references that later
            /// updates write into.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    // The DeviceSetting row is held weakly, so every setter that uses it first
                    // checks that Target is still alive.
                    case 69:
                        {
                            // Event handler wrappers are only weakrefs or on data templates, so we don't need to release them
                            this.obj69 = new global::System.WeakReference(target.As<Obvoto.Studio.Ui.DeviceSetting>());
                        }
                        break;
                    // The slider is held strongly, and its Value changes are wired to
                    // UpdateTwoWay_70_Value through the tracker.
                    case 70:
                        {
                            this.obj70 = target.As<global::Microsoft.UI.Xaml.Controls.Slider>();
                            this.bindingsTracking.RegisterTwoWayListener_70(this.obj70);
                        }
                        break;
                    // The default-value behavior only receives DefaultValue pushes.
                    case 71:
                        {
                            this.obj71 = target.As<global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior>();
                        }
                        break;
                    default:
                        break;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // Has no nested connectors, so every id yields null.
                return null;
            }

            /// <summary>
            /// Used when the template is driven by DataContext instead of list-container phases. A
            /// null new value releases listeners but leaves the stored root and the UI unchanged,
            /// because SetDataRoot returns false and Update is skipped.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (this.SetDataRoot(args.NewValue))
                {
                    this.Update();
                }
            }

            /// <summary>
            /// Adapter for list containers. It forwards item, index and phase, and returns the next
            /// phase wanted; -1 requests none.
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                // nextPhase is always -1 here, so the container never calls back for a later
                // phase.
                ProcessBindings(args.Item, args.ItemIndex, (int)(args.Phase), out nextPhase);
                return nextPhase;
            }

            /// <summary>
            /// Template reset from the container just drops listeners; initialized stays as it was.
            /// </summary>
            public void ResetTemplate()
            {
                this.Recycle();
            }

            /// <summary>
            /// Ensures the DataContextChanged handler is removed only once, the first time the
            /// container drives the bindings.
            /// </summary>
            private bool removedDataContextHandler = false;
            /// <summary>
            /// Sign bit, used as the full-refresh flag; masks are tested with bitwise and, so the
            /// negative value causes no harm.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            /// <summary>
            /// Flag for refreshes caused by PropertyChanged. Setters whose mask omits it, such as
            /// the commands, the icon and the tooltip converter, keep their values on property
            /// changes.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);

            /// <summary>
            /// Queued formatted bindings keyed by name. Several inputs of one formatter share a
            /// key, so within a batch a formatter is queued once however many of its inputs
            /// changed.
            /// </summary>
            private global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();


            /// <summary>
            /// Phase 0 sets the root and marks the bindings initialized; every phase then runs
            /// Update_ with the single bit 1 &lt;&lt; phase. For example phase 0 gives 1, and
            /// (NOT_PHASED | DATA_CHANGED | 1) &amp; 1 = 1, so values are pushed. Phase 2 gives 4,
            /// which matches no mask, so nothing is written.
            /// </summary>
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if (phase == (0))
                {
                    nextPhase = -1;
                    this.SetDataRoot(item);
                    // Once the container supplies items, DataContext changes on the row would
                    // compete with it, so that handler is detached here.
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        Obvoto.Studio.Ui.DeviceSetting element69 = this.obj69.Target as Obvoto.Studio.Ui.DeviceSetting;
                        if(element69 != null)
                        {
                            element69.DataContextChanged -= this.DataContextChangedHandler;
                        }
                    }
                    // Set before Update_ runs, so slider Value pushes made during this update can
                    // already reach the two-way write-back.
                    this.initialized = true;
                }

                // The item is cast with As<> to the vibrancy view model before Update_.
                Update_(item.As<Obvoto.Studio.ViewModels.Settings.Camera.VibrancySettingViewModel>(), 1 << (int)(phase));
            }

            /// <summary>
            /// Releases both subscriptions; the root and connected elements stay, and a later
            /// ProcessBindings or Update rebinds them.
            /// </summary>
            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }
            // IDataTemplateComponent

            public void Initialize()
            {
                // Skips the refresh when the container has already processed phase 0 or Update has
                // run.
                if (!initialized)
                {
                    Update();
                }
            }

            public void Update()
            {
                // Full refresh of the stored root with the NOT_PHASED mask, so every setter,
                // including the commands and the icon, runs.
                Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }

            /// <summary>
            /// After this the two-way write-back stops until a later Update or phase-0 call sets
            /// initialized again.
            /// </summary>
            public void StopTracking()
            {
                this.bindingsTracking.ReleaseAllListeners();
                this.initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                // Every call throws, whatever the id.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            /// <summary>
            /// Listeners on the old root are released before the new root is stored, so the old
            /// view model's events stop reaching this template. Returns false for null and leaves
            /// dataRoot unchanged; it does not call Update itself.
            /// </summary>
            public bool SetDataRoot(global::System.Object newDataRoot)
            {
                this.bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = newDataRoot.As<Obvoto.Studio.ViewModels.Settings.Camera.VibrancySettingViewModel>();
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Yields false with 0.0 when there is no root, which makes the Format step stop early.
            /// </summary>
            private bool TryGet_SliderValue(out double val)
            {
                Obvoto.Studio.ViewModels.Settings.Camera.VibrancySettingViewModel obj;
                if (TryGet_(out obj) && (obj != null))
                {
                    val = (double)obj.SliderValue;
                    return true;
                }
                else
                {
                    val = default(double);
                    return false;
                }
            }

            /// <summary>
            /// Always returns true; callers check the value they get for null.
            /// </summary>
            private bool TryGet_(out Obvoto.Studio.ViewModels.Settings.Camera.VibrancySettingViewModel val)
            {
                // Reads only the stored root, never the container item directly.
                val = this.dataRoot;
                return true;
            }

            private bool TryGet_MinValue(out double val)
            {
                Obvoto.Studio.ViewModels.Settings.Camera.VibrancySettingViewModel obj;
                if (TryGet_(out obj) && (obj != null))
                {
                    val = (double)obj.MinValue;
                    return true;
                }
                else
                {
                    val = default(double);
                    return false;
                }
            }

            /// <summary>
            /// Same pattern for the display unit; with no root it yields the enum default and
            /// false.
            /// </summary>
            private bool TryGet_UiUnit(out Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT val)
            {
                Obvoto.Studio.ViewModels.Settings.Camera.VibrancySettingViewModel obj;
                if (TryGet_(out obj) && (obj != null))
                {
                    val = (Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT)obj.UiUnit;
                    return true;
                }
                else
                {
                    val = default(Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT);
                    return false;
                }
            }

            /// <summary>
            /// Hands the root itself to the tooltip converter factory; it fails only when the root
            /// is null.
            /// </summary>
            private bool TryGet_Cast_Root_To_VibrancySettingViewModel(out Obvoto.Studio.ViewModels.Settings.Camera.VibrancySettingViewModel val)
            {
                Obvoto.Studio.ViewModels.Settings.Camera.VibrancySettingViewModel obj;
                if (TryGet_(out obj) && (obj != null))
                {
                    val = (Obvoto.Studio.ViewModels.Settings.Camera.VibrancySettingViewModel)obj;
                    return true;
                }
                else
                {
                    val = default(Obvoto.Studio.ViewModels.Settings.Camera.VibrancySettingViewModel);
                    return false;
                }
            }

            /// <summary>
            /// Builds the header text from three root values. It needs all three to be readable: if
            /// SliderValue, MinValue or UiUnit cannot be read, the method returns and the previous
            /// header stays.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(int phase)
            {
                // SliderValue to HeaderValue
                double b_0;
                if (!this.TryGet_SliderValue(out b_0))
                {
                    return;
                }
                double b_1;
                if (!this.TryGet_MinValue(out b_1))
                {
                    return;
                }
                global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT b_2;
                if (!this.TryGet_UiUnit(out b_2))
                {
                    return;
                }
                string value = Obvoto.Studio.Ui.Converters.SliderDisplayFormat.Format(b_0, b_1, b_2);
                // Writes on full refresh, property change or phase 0; other phases compute the
                // string but do not set it.
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // The row is weakly held, so the write is skipped if it has been collected.
                    if((this.obj69.Target as Obvoto.Studio.Ui.DeviceSetting) != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValue((this.obj69.Target as Obvoto.Studio.Ui.DeviceSetting), value, null);
                    }
                }
            }

            /// <summary>
            /// Asks SliderDisplayFormat for a converter built from the whole view model and puts it
            /// on the slider's thumb tooltip.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_1451296829(int phase)
            {
                // SliderValue to ThumbToolTipValueConverter
                Obvoto.Studio.ViewModels.Settings.Camera.VibrancySettingViewModel b_0;
                if (!this.TryGet_Cast_Root_To_VibrancySettingViewModel(out b_0))
                {
                    return;
                }
                global::Microsoft.UI.Xaml.Data.IValueConverter value = Obvoto.Studio.Ui.Converters.SliderDisplayFormat.ThumbToolTipConverterFor(b_0);
                // The mask omits DATA_CHANGED, so property changes never rebuild the converter;
                // only full refreshes and phase 0 do.
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_ThumbToolTipValueConverter(this.obj70, value, null);
                }
            }

            /// <summary>
            /// Runs every queued formatted binding with the batch's phase mask.
            /// </summary>
            private void CompleteUpdate(int phase)
            {
                // The queue is swapped for an empty one before running, so steps that queue more
                // work during the loop add to the new dictionary instead of changing the one being
                // enumerated.
                var tmp = PendingFunctionBindings;
                PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
                // Run order follows the dictionary's enumeration, not the order in which the
                // entries were queued.
                foreach(var item in tmp.Values)
                {
                    item(phase);
                }
            }

            /// <summary>
            /// Pushes a root into the row, slider and behavior, filtered by the phase mask. It also
            /// moves the PropertyChanged subscriptions to this root and its state object, and ends
            /// by flushing queued formatted values.
            /// </summary>
            private void Update_(Obvoto.Studio.ViewModels.Settings.Camera.VibrancySettingViewModel obj, int phase)
            {
                // Runs before the null check, so a null root still detaches the previous root's
                // handler.
                this.bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    // These three inputs only queue the Format step; the string is built once, in
                    // CompleteUpdate.
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_SliderValue(obj.SliderValue, phase);
                        Update_MinValue(obj.MinValue, phase);
                        Update_UiUnit(obj.UiUnit, phase);
                    }
                    // Commands are set only on full refresh or phase 0 and are not re-read when
                    // PropertyChanged names them.
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_StepValueCommand(obj.StepValueCommand, phase);
                        Update_ApplyTypedValueCommand(obj.ApplyTypedValueCommand, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_AudioVideoState(obj.AudioVideoState, phase);
                        Update_SliderStepSize(obj.SliderStepSize, phase);
                    }
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_Cast_Root_To_VibrancySettingViewModel(obj, phase);
                    }
                    // Maximum, minimum and position are pushed in this order. The slider keeps
                    // Value inside its current range, so reordering these can change where the
                    // thumb lands when the range and position move together.
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_SliderMaximum(obj.SliderMaximum, phase);
                        Update_SliderMinimum(obj.SliderMinimum, phase);
                        Update_SliderPosition(obj.SliderPosition, phase);
                        Update_SliderDefaultPosition(obj.SliderDefaultPosition, phase);
                    }
                }
                // The header icon is a fixed string, set independently of the root.
                Update_Obvoto_Icons_ObvotoIcons_Vibrancy_Outlined_L("\uF06F", phase);
                // Queued again after the root block, so the header is formatted even when the
                // block above was skipped.
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_1451296829(phase);

            CompleteUpdate(phase);
            }
            /// <summary>
            /// Sets the row's HeaderIcon; the mask lacks DATA_CHANGED because the value never
            /// changes.
            /// </summary>
            private void Update_Obvoto_Icons_ObvotoIcons_Vibrancy_Outlined_L(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    if((this.obj69.Target as Obvoto.Studio.Ui.DeviceSetting) != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderIcon((this.obj69.Target as Obvoto.Studio.Ui.DeviceSetting), obj, null);
                    }
                }
            }

            /// <summary>
            /// Changes to SliderValue only queue the Format step, which reads the value again from
            /// the root.
            /// </summary>
            private void Update_SliderValue(double obj, int phase)
            {
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
            }
            private void Update_MinValue(double obj, int phase)
            {
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
            }
            private void Update_UiUnit(Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT obj, int phase)
            {
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
            }
            /// <summary>
            /// Shared by the SliderValue, MinValue and UiUnit updates. Each one writes the same
            /// key, so a full refresh that touches all three runs Format once.
            /// </summary>
            private void Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // Assigning by key replaces an earlier entry instead of adding a second one.
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442"] = Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442;
                }
            }
            /// <summary>
            /// Passes the view model's step command, which takes an int, to the row's
            /// HeaderValueStepCommand.
            /// </summary>
            private void Update_StepValueCommand(CommunityToolkit.Mvvm.Input.IRelayCommand<int> obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    if((this.obj69.Target as Obvoto.Studio.Ui.DeviceSetting) != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueStepCommand((this.obj69.Target as Obvoto.Studio.Ui.DeviceSetting), obj, null);
                    }
                }
            }
            private void Update_ApplyTypedValueCommand(CommunityToolkit.Mvvm.Input.IRelayCommand<string> obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    if((this.obj69.Target as Obvoto.Studio.Ui.DeviceSetting) != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueSubmitCommand((this.obj69.Target as Obvoto.Studio.Ui.DeviceSetting), obj, null);
                    }
                }
            }
            /// <summary>
            /// Switches the nested subscription to the new state object before reading it. A null
            /// state detaches but leaves IsSettingEnabled at its last value.
            /// </summary>
            private void Update_AudioVideoState(Obvoto.Studio.ViewModels.IAudioVideoState obj, int phase)
            {
                // Subscribing here lets later IsModifyingSettingsAllowed changes update the row
                // without a full refresh.
                this.bindingsTracking.UpdateChildListeners_AudioVideoState(obj);
                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_AudioVideoState_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, phase);
                    }
                }
            }
            /// <summary>
            /// Maps permission to edit settings onto the row's IsSettingEnabled.
            /// </summary>
            private void Update_AudioVideoState_IsModifyingSettingsAllowed(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if((this.obj69.Target as Obvoto.Studio.Ui.DeviceSetting) != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled((this.obj69.Target as Obvoto.Studio.Ui.DeviceSetting), obj);
                    }
                }
            }
            /// <summary>
            /// Pushes the step size into the slider's StepFrequency.
            /// </summary>
            private void Update_SliderStepSize(double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_StepFrequency(this.obj70, obj);
                }
            }
            /// <summary>
            /// Queues the tooltip converter only when a root exists.
            /// </summary>
            private void Update_Cast_Root_To_VibrancySettingViewModel(Obvoto.Studio.ViewModels.Settings.Camera.VibrancySettingViewModel obj, int phase)
            {
                if (obj != null)
                {
                    Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_1451296829(phase);
                }
            }
            /// <summary>
            /// Keyed like the Format step, so repeated requests in one batch collapse to one run.
            /// </summary>
            private void Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_1451296829(int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_1451296829"] = Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_1451296829;
                }
            }
            /// <summary>
            /// Sets RangeBase.Maximum; Update_ calls this before Minimum and Value.
            /// </summary>
            private void Update_SliderMaximum(double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Maximum(this.obj70, obj);
                }
            }
            /// <summary>
            /// Sets the slider Value. This raises the Value callback, which can write back to
            /// SliderPosition once the bindings are initialized.
            /// </summary>
            private void Update_SliderPosition(double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Value(this.obj70, obj);
                }
            }
            private void Update_SliderMinimum(double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Minimum(this.obj70, obj);
                }
            }
            /// <summary>
            /// Sets DefaultValue on the behavior, which is held strongly from Connect.
            /// </summary>
            private void Update_SliderDefaultPosition(double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Behaviors_SliderDefaultValueBehavior_DefaultValue(this.obj71, obj);
                }
            }
            /// <summary>
            /// Copies the slider's Value into the view model's SliderPosition when the user moves
            /// the thumb.
            /// </summary>
            private void UpdateTwoWay_70_Value()
            {
                // Nothing is written before initialization or without a root, so slider changes in
                // those states do not reach any view model.
                if (initialized && (dataRoot != null))
                {
                    dataRoot.SliderPosition = (double)(obj70.Value);
                }
            }
            /// <summary>
            /// Weak reference to the row, resolved on each write.
            /// </summary>
            private global::System.WeakReference obj69;
            /// <summary>
            /// Target of the range, step, Value and tooltip converter setters and source of the
            /// two-way value.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.Slider obj70;
            /// <summary>
            /// Receives only the default position.
            /// </summary>
            private global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior obj71;
        }
        #endregion
    }
}

#pragma warning restore 1591
