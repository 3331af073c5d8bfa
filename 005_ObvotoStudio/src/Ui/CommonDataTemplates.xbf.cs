/*
 * Binds three setting view models (capture picture, audio gain and audio input) to the controls
 * inside data templates of a shared resource dictionary. Each bindings class keeps the item's view
 * model as its data root and pushes its properties into a DeviceSetting, a Slider or a ComboBoxEx,
 * and a slider default-value behavior. Slider changes are written back to the view model. Connect
 * stores each control by its numeric id, and the setters then read those fields. Data arrives
 * either through ProcessBindings, where phase 0 swaps the root and detaches the DataContextChanged
 * handler, or through DataContextChanged and Update, which push every value at once. A nested
 * tracking class holds its bindings object only weakly and listens to PropertyChanged on the view
 * model and its AudioVideoState, so a later change reruns just the matching setter under the
 * DATA_CHANGED flag.
 */
#pragma warning disable 1591

namespace Obvoto.Studio.Ui
{
    /// <summary>
    /// CommonDataTemplates
    /// </summary>
    public partial class CommonDataTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class CommonDataTemplates_obj71_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            ICommonDataTemplates_Bindings
        {
            /// <summary>
            /// Bit 30 (1073741824) marks updates that come from PropertyChanged. Only guards that
            /// include it fire for such updates, which separates live bindings from one-time ones;
            /// phase bits are 1 &lt;&lt; phase and NOT_PHASED (bit 31) is the full update.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);

            /// <summary>
            /// Runs once per container phase. nextPhase is always left at -1, so no later phase is
            /// requested and only phase 0 does real work.
            /// </summary>
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;

                if (phase == 0)
                {
                    nextPhase = -1;
                    // Listeners are released here before the root is replaced; the return value is
                    // ignored, so a null item keeps the previous root in place.
                    SetDataRoot(item);
                    // Done only once per bindings object: after the template is driven by
                    // container phases, a DataContextChanged on the element would otherwise rerun
                    // SetDataRoot and Update with its own data.
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        // The element is held weakly; if it has already been collected nothing is
                        // detached, but the flag is still set so this is not retried.
                        global::Obvoto.Studio.Ui.DeviceSetting element = obj71.Target as global::Obvoto.Studio.Ui.DeviceSetting;
                        if (element != null)
                        {
                            element.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    // Set before Update_ pushes values, so the slider's Value callback can already
                    // write back into the view model during this first push.
                    initialized = true;
                }

                // The phase becomes a bit: phase 0 gives 1, which every guard accepts; phase 2
                // gives 4, which no guard accepts, so only the PropertyChanged subscription is
                // refreshed.
                Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Picture.CapturePictureSettingViewModel>(item), 1 << (int)phase);

            }

            /// <summary>
            /// Only subscriptions are dropped; dataRoot and initialized are kept, so a recycled
            /// container still writes slider changes back to its last root.
            /// </summary>
            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }

            /// <summary>
            /// Pushes everything only if neither phase 0 nor Update has run since construction or
            /// since StopTracking cleared the flag.
            /// </summary>
            public void Initialize()
            {
                if (!initialized)
                {
                    Update();
                }
            }

            /// <summary>
            /// NOT_PHASED matches every guard, so all bindings, including the one-time ones, are
            /// pushed from the current root.
            /// </summary>
            public void Update()
            {
                Update_(dataRoot, NOT_PHASED);
                initialized = true;
            }

            /// <summary>
            /// Clearing initialized stops two-way write-back and lets a later Initialize push all
            /// values again.
            /// </summary>
            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                this.initialized = false;
            }

            /// <summary>
            /// Every id is rejected, since none of the connected elements in this template is
            /// loaded on demand.
            /// </summary>
            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            /// <summary>
            /// ReleaseAllListeners must run before dataRoot is replaced, because it unsubscribes
            /// through dataRoot; swapping first would leave the old view model holding a handler.
            /// Returns false and keeps the old root for null.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();

                if (newDataRoot != null)
                {
                    dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Picture.CapturePictureSettingViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }

            // Update all of the simple bindings.
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Picture.CapturePictureSettingViewModel obj, int phase)
            {
                // Moves the PropertyChanged subscription to obj and stores it as dataRoot; because
                // the old handler is removed first, repeated calls with the same root never
                // subscribe twice.
                this.bindingsTracking.UpdateChildListeners_(obj);

                if (obj != null)
                {
                    // AutomationId, Title and Icon are pushed only on phase 0 or a full update,
                    // never on DATA_CHANGED, so later changes to them are not shown.
                    if ((phase & (NOT_PHASED | (1 << (int)0))) != 0)
                    {
                        Update_AutomationId(obj.AutomationId, phase);
                        Update_Title(obj.Title, phase);
                        Update_Icon(obj.Icon, phase);
                    }
                    // These three also accept DATA_CHANGED, matching the property names
                    // PropertyChanged_ listens for.
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << (int)0))) != 0)
                    {
                        Update_DisplayValue(obj.DisplayValue, phase);
                        Update_AudioVideoState(obj.AudioVideoState, phase);
                        Update_Percent(obj.Percent, phase);
                    }
                    // DefaultValue is another one-time binding, set only with the initial push.
                    if ((phase & (NOT_PHASED | (1 << (int)0))) != 0)
                    {
                        Update_DefaultValue(obj.DefaultValue, phase);
                    }
                }
            }
            private void Update_AutomationId(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << (int)0))) != 0)
                {
                    // The DeviceSetting is reached through a weak reference, so each setter
                    // re-reads Target and skips the call once the element is gone.
                    if (obj71.Target as global::Obvoto.Studio.Ui.DeviceSetting is not null)
                    {
                        global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_AutomationId(obj71.Target as global::Obvoto.Studio.Ui.DeviceSetting, (global::System.String)obj, null);
                    }
                }
            }
            /// <summary>
            /// The title feeds two targets: the DeviceSetting header and the slider's automation
            /// name.
            /// </summary>
            private void Update_Title(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << (int)0))) != 0)
                {
                    if (obj71.Target as global::Obvoto.Studio.Ui.DeviceSetting is not null)
                    {
                        global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_Header(obj71.Target as global::Obvoto.Studio.Ui.DeviceSetting, (global::System.String)obj, null);
                    }
                    // The slider field is a strong reference and is used without a null check, so
                    // Connect must have stored it before any update.
                    global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_Name(obj72, (global::System.String)obj, null);
                }
            }
            private void Update_Icon(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << (int)0))) != 0)
                {
                    if (obj71.Target as global::Obvoto.Studio.Ui.DeviceSetting is not null)
                    {
                        global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderIcon(obj71.Target as global::Obvoto.Studio.Ui.DeviceSetting, (global::System.String)obj, null);
                    }
                }
            }
            /// <summary>
            /// The formatted value shown beside the header; refreshed on every DisplayValue change.
            /// </summary>
            private void Update_DisplayValue(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << (int)0))) != 0)
                {
                    if (obj71.Target as global::Obvoto.Studio.Ui.DeviceSetting is not null)
                    {
                        global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValue(obj71.Target as global::Obvoto.Studio.Ui.DeviceSetting, (global::System.String)obj, null);
                    }
                }
            }
            /// <summary>
            /// The subscription moves to the new state object before its flag is read. A null state
            /// drops the old subscription and leaves the element's enabled state as it was.
            /// </summary>
            private void Update_AudioVideoState(global::Obvoto.Studio.ViewModels.IAudioVideoState obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_AudioVideoState(obj);

                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << (int)0))) != 0)
                    {
                        Update_AudioVideoState_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, phase);
                    }
                }
            }
            /// <summary>
            /// Drives whether the DeviceSetting allows editing; refreshed from both the root's
            /// AudioVideoState changes and the state object's own IsModifyingSettingsAllowed
            /// changes.
            /// </summary>
            private void Update_AudioVideoState_IsModifyingSettingsAllowed(System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << (int)0))) != 0)
                {
                    if (obj71.Target as global::Obvoto.Studio.Ui.DeviceSetting is not null)
                    {
                        global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(obj71.Target as global::Obvoto.Studio.Ui.DeviceSetting, (global::System.Boolean)obj);
                    }
                }
            }
            /// <summary>
            /// If the slider's Value actually changes, its registered callback runs
            /// UpdateTwoWay_72_Value and writes the slider's value back into Percent.
            /// </summary>
            private void Update_Percent(global::System.Double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << (int)0))) != 0)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Value(obj72, (global::System.Double)obj);
                }
            }
            /// <summary>
            /// Passes the view model's default to the slider behavior held in obj73; this is a
            /// one-time binding.
            /// </summary>
            private void Update_DefaultValue(global::System.Double obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << (int)0))) != 0)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Behaviors_SliderDefaultValueBehavior_DefaultValue(obj73, (global::System.Double)obj);
                }
            }

            // Deferred Updating Bindings (two-way bindings).

            // Update properties that support "two-way" bindings.
            private void UpdateTwoWay_72_Value()
            {
                // Before initialization, for example while the template is first being connected,
                // or with no root, slider movement is not written back.
                if (initialized && dataRoot != null)
                {
                    // If the view model raises PropertyChanged for Percent, Update_Percent sets
                    // the same number on the slider; since the value does not change, no further
                    // callback follows and the round trip ends.
                    dataRoot.Percent = (double)obj72.Value;
                }
            }

            /// <summary>
            /// CommonDataTemplates_obj71_BindingsTracking
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private class CommonDataTemplates_obj71_BindingsTracking
            {
                /// <summary>
                /// The view model's event handlers point at this tracker, and the tracker reaches
                /// the bindings object only weakly, so a long-lived view model does not keep the
                /// bindings and its controls alive.
                /// </summary>
                private global::System.WeakReference<CommonDataTemplates_obj71_Bindings> weakRefToBindingObj;

                /// <summary>
                /// Remembers which state object currently carries PropertyChanged_AudioVideoState,
                /// so a switch to another object can unsubscribe the old one.
                /// </summary>
                private global::Obvoto.Studio.ViewModels.IAudioVideoState cache_AudioVideoState = null;

                public CommonDataTemplates_obj71_BindingsTracking(CommonDataTemplates_obj71_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CommonDataTemplates_obj71_Bindings>(obj);
                }

                /// <summary>
                /// When the target is gone, the weak reference is cleared before
                /// ReleaseAllListeners; that call reaches this method again, and the cleared
                /// reference makes it return null at once instead of recursing.
                /// </summary>
                public CommonDataTemplates_obj71_Bindings TryGetBindingObject()
                {
                    CommonDataTemplates_obj71_Bindings bindingObject = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }


                /// <summary>
                /// Passing null to both methods unsubscribes from the root and from the cached
                /// state object without setting a new one.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    this.UpdateChildListeners_(null);
                    this.UpdateChildListeners_AudioVideoState(null);
                }

                /// <summary>
                /// A null or empty property name means all properties changed, so the three live
                /// bindings are refreshed. A known name refreshes just its binding, and any other
                /// name, such as Title, is ignored.
                /// </summary>
                public void PropertyChanged_(object sender,global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CommonDataTemplates_obj71_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;

                        // If the sender is not this view model type, obj is null and every branch
                        // below skips its update.
                        global::Obvoto.Studio.ViewModels.Settings.Picture.CapturePictureSettingViewModel obj = sender as global::Obvoto.Studio.ViewModels.Settings.Picture.CapturePictureSettingViewModel;

                        if (string.IsNullOrEmpty(propName))
                        {
                            if (obj != null)
                            {
                                bindings.Update_DisplayValue(obj.DisplayValue, DATA_CHANGED);
                                bindings.Update_AudioVideoState(obj.AudioVideoState, DATA_CHANGED);
                                bindings.Update_Percent(obj.Percent, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            if (propName == "DisplayValue")
                            {
                                if (obj != null)
                                {
                                    bindings.Update_DisplayValue(obj.DisplayValue, DATA_CHANGED);
                                }
                            }
                            else if (propName == "AudioVideoState")
                            {
                                if (obj != null)
                                {
                                    bindings.Update_AudioVideoState(obj.AudioVideoState, DATA_CHANGED);
                                }
                            }
                            else if (propName == "Percent")
                            {
                                if (obj != null)
                                {
                                    bindings.Update_Percent(obj.Percent, DATA_CHANGED);
                                }
                            }
                        }
                    }
                }
                /// <summary>
                /// Runs on every Update_ and on release. The handler is removed from the current
                /// root before obj is subscribed, so switching roots from A to B leaves only B
                /// subscribed.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Picture.CapturePictureSettingViewModel obj)
                {
                    CommonDataTemplates_obj71_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        if (bindings.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)bindings.dataRoot).PropertyChanged -= PropertyChanged_;
                        }
                        if (obj != null)
                        {
                            bindings.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_;
                        }
                    }
                }
                /// <summary>
                /// Handles changes on the AudioVideoState object, as opposed to the root replacing
                /// that object, which arrives through PropertyChanged_.
                /// </summary>
                public void PropertyChanged_AudioVideoState(object sender,global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CommonDataTemplates_obj71_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;

                        global::Obvoto.Studio.ViewModels.IAudioVideoState obj = sender as global::Obvoto.Studio.ViewModels.IAudioVideoState;

                        // An empty name again means every property changed; only
                        // IsModifyingSettingsAllowed is bound, so that is the only thing
                        // refreshed.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (obj != null)
                            {
                                bindings.Update_AudioVideoState_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            if (propName == "IsModifyingSettingsAllowed")
                            {
                                if (obj != null)
                                {
                                    bindings.Update_AudioVideoState_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, DATA_CHANGED);
                                }
                            }
                        }
                    }
                }
                /// <summary>
                /// Does nothing when obj is already cached. Going from state A to B unsubscribes A
                /// and subscribes B; going from B to null unsubscribes B and leaves the cache null.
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

                // Register event to update two-way bindings when a relevant change happens anywhere in app.
                public void RegisterTwoWayListener_72(global::Microsoft.UI.Xaml.Controls.Slider sourceObject)
                {
                    // The slider's Value callback reaches the bindings through
                    // TryGetBindingObject, so once that object is collected the callback does
                    // nothing.
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase.ValueProperty, (sender, prop) =>
                    {
                        CommonDataTemplates_obj71_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_72_Value();
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Binds an audio gain view model to a DeviceSetting's enabled state, a Slider's range and
        /// value, and the slider's default-value behavior. Every binding also accepts DATA_CHANGED,
        /// so every pushed property follows later view-model changes.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        private class CommonDataTemplates_obj75_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            ICommonDataTemplates_Bindings
        {
            /// <summary>
            /// The current view model. It is set by SetDataRoot and UpdateChildListeners_, read by
            /// Update, and written to by the slider's two-way path.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Audio.AudioGainSettingViewModel dataRoot;

            /// <summary>
            /// Gates two-way write-back and tells Initialize whether a first push is still needed.
            /// </summary>
            private bool initialized = false;

            /// <summary>
            /// Bit 31 (int.MinValue) marks a full, non-phased update that every guard accepts.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);

            private const int DATA_CHANGED = (1 << 30);

            /// <summary>
            /// Ensures the DataContextChanged handler is detached only on the first phase-0 pass.
            /// </summary>
            private bool removedDataContextHandler = false;

            /// <summary>
            /// The DeviceSetting is held weakly, so these bindings do not keep it alive; every use
            /// reads Target and checks for null.
            /// </summary>
            private global::System.WeakReference obj75;
            /// <summary>
            /// The slider and behavior are held strongly and used by the setters without null
            /// checks.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.Slider obj76;
            private global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior obj77;

            private CommonDataTemplates_obj75_BindingsTracking bindingsTracking;
            public CommonDataTemplates_obj75_Bindings()
            {
                // The tracker gets a reference to this object, which it stores only weakly.
                this.bindingsTracking = new CommonDataTemplates_obj75_BindingsTracking(this);
            }

            /// <summary>
            /// Stores the control for each id from 75 to 77; unknown ids are ignored. The slider's
            /// two-way callback is registered as soon as the slider is connected.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                case 75:
                    this.obj75 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target));
                    break;
                case 76:
                    this.obj76 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Slider>(target);
                    // Add twoway binding listener, and a callback for when the property changes anywhere in app.
                    this.bindingsTracking.RegisterTwoWayListener_76(this.obj76);
                    break;
                case 77:
                    this.obj77 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior>(target);
                    break;
                default:
                    break;
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // No id has a nested connector, so null is returned for every one.
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }

            /// <summary>
            /// Active until ProcessBindings detaches it. With a null new context, SetDataRoot has
            /// already dropped the subscriptions and returns false, so the controls keep their last
            /// values and stop following changes.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }

            /// <summary>
            /// Adapts list container events to the phase-based overload; the result is always -1,
            /// so no further phase is scheduled.
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            /// <summary>
            /// Resetting a template only releases the subscriptions, through Recycle.
            /// </summary>
            public void ResetTemplate()
            {
                Recycle();
            }

            // IDataTemplateComponent

            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                // As for the picture setting, only phase 0 swaps the root and sets initialized;
                // later phases just reach Update_ with a bit that no guard here accepts.
                nextPhase = -1;

                if (phase == 0)
                {
                    nextPhase = -1;
                    SetDataRoot(item);
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        // If the element is already collected, Target is null and there is nothing
                        // to detach.
                        global::Obvoto.Studio.Ui.DeviceSetting element = obj75.Target as global::Obvoto.Studio.Ui.DeviceSetting;
                        if (element != null)
                        {
                            element.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    initialized = true;
                }

                // Phase 0 becomes bit 1, so all gain bindings are pushed; phase 1 becomes bit 2
                // and pushes nothing.
                Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Audio.AudioGainSettingViewModel>(item), 1 << (int)phase);

            }

            /// <summary>
            /// Only subscriptions are dropped; the root and initialized flag survive for the next
            /// ProcessBindings.
            /// </summary>
            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }

            /// <summary>
            /// A first Initialize after construction or StopTracking pushes every value; otherwise
            /// it does nothing.
            /// </summary>
            public void Initialize()
            {
                if (!initialized)
                {
                    Update();
                }
            }

            /// <summary>
            /// Full push from the stored root, then enables two-way write-back.
            /// </summary>
            public void Update()
            {
                Update_(dataRoot, NOT_PHASED);
                initialized = true;
            }

            /// <summary>
            /// After this, slider changes are no longer written back until Update or phase 0 runs
            /// again.
            /// </summary>
            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                this.initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                // No element in this template can be unloaded on its own, so every id is rejected.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            /// <summary>
            /// Listeners are released first because release unsubscribes through dataRoot; a null
            /// value is refused and leaves the old root.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();

                if (newDataRoot != null)
                {
                    dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Audio.AudioGainSettingViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }

            // Update all of the simple bindings.
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Audio.AudioGainSettingViewModel obj, int phase)
            {
                // Subscribes to the new root and records it as dataRoot before any value is read
                // from it.
                this.bindingsTracking.UpdateChildListeners_(obj);

                if (obj != null)
                {
                    // A single guard covers every gain binding, so phase 0, full updates and
                    // DATA_CHANGED pushes all take the same path.
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << (int)0))) != 0)
                    {
                        // The enabled state is pushed first and moves the state subscription to
                        // the root's current AudioVideoState.
                        Update_AudioVideoState(obj.AudioVideoState, phase);
                        // Both bounds are applied before Value, so a gain outside the old range
                        // sticks. For example, with the range moving from 0–10 to 0–20 and a gain
                        // of 15, setting Value first would clamp it to 10. The gain is read before
                        // the bounds move, and a gain below the new minimum is raised to it.
                        double audioGain = obj.AudioGain;
                        Update_MaxAudioGain(obj.MaxAudioGain, phase);
                        Update_MinAudioGain(obj.MinAudioGain, phase);
                        Update_AudioGain(audioGain, phase);
                        // The default value goes to the behavior last; it does not affect the
                        // slider's range or value.
                        Update_DefaultAudioGain(obj.DefaultAudioGain, phase);
                    }
                }
            }
            /// <summary>
            /// A null AudioVideoState only drops the old subscription; the DeviceSetting keeps its
            /// last enabled state.
            /// </summary>
            private void Update_AudioVideoState(global::Obvoto.Studio.ViewModels.IAudioVideoState obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_AudioVideoState(obj);

                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << (int)0))) != 0)
                    {
                        Update_AudioVideoState_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, phase);
                    }
                }
            }
            /// <summary>
            /// Skips the call once the weakly held DeviceSetting has been collected.
            /// </summary>
            private void Update_AudioVideoState_IsModifyingSettingsAllowed(System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << (int)0))) != 0)
                {
                    if (obj75.Target as global::Obvoto.Studio.Ui.DeviceSetting is not null)
                    {
                        global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(obj75.Target as global::Obvoto.Studio.Ui.DeviceSetting, (global::System.Boolean)obj);
                    }
                }
            }
            /// <summary>
            /// Sets the slider's upper bound; the slider can coerce its Value into the new range,
            /// which can start the two-way write-back.
            /// </summary>
            private void Update_MaxAudioGain(global::System.Double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << (int)0))) != 0)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Maximum(obj76, (global::System.Double)obj);
                }
            }
            /// <summary>
            /// Setting Value fires the registered callback when the number changes, writing it back
            /// to AudioGain through UpdateTwoWay_76_Value.
            /// </summary>
            private void Update_AudioGain(global::System.Double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << (int)0))) != 0)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Value(obj76, (global::System.Double)obj);
                }
            }
            /// <summary>
            /// Sets the slider's lower bound, with the same possible coercion of Value as the
            /// maximum.
            /// </summary>
            private void Update_MinAudioGain(global::System.Double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << (int)0))) != 0)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Minimum(obj76, (global::System.Double)obj);
                }
            }
            /// <summary>
            /// Passes the default gain to the behavior held in obj77.
            /// </summary>
            private void Update_DefaultAudioGain(global::System.Double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << (int)0))) != 0)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Behaviors_SliderDefaultValueBehavior_DefaultValue(obj77, (global::System.Double)obj);
                }
            }

            // Deferred Updating Bindings (two-way bindings).

            // Update properties that support "two-way" bindings.
            private void UpdateTwoWay_76_Value()
            {
                // Write-back is skipped until the bindings are initialized and a root is set, and
                // again after StopTracking.
                if (initialized && dataRoot != null)
                {
                    // Copies the slider's current value into the view model; if the model raises
                    // AudioGain in response, the slider is set to the same number and no further
                    // callback follows.
                    dataRoot.AudioGain = (double)obj76.Value;
                }
            }

            /// <summary>
            /// CommonDataTemplates_obj75_BindingsTracking
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private class CommonDataTemplates_obj75_BindingsTracking
            {
                /// <summary>
                /// A weak reference, so subscriptions on a long-lived view model do not keep these
                /// bindings or their controls alive.
                /// </summary>
                private global::System.WeakReference<CommonDataTemplates_obj75_Bindings> weakRefToBindingObj;

                /// <summary>
                /// The AudioVideoState object that is currently subscribed, kept so it can be
                /// unsubscribed when the root points at another one.
                /// </summary>
                private global::Obvoto.Studio.ViewModels.IAudioVideoState cache_AudioVideoState = null;

                public CommonDataTemplates_obj75_BindingsTracking(CommonDataTemplates_obj75_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CommonDataTemplates_obj75_Bindings>(obj);
                }

                /// <summary>
                /// Clearing the reference before ReleaseAllListeners makes the nested call from
                /// UpdateChildListeners_ return null instead of recursing.
                /// </summary>
                public CommonDataTemplates_obj75_Bindings TryGetBindingObject()
                {
                    CommonDataTemplates_obj75_Bindings bindingObject = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }

                /// <summary>
                /// Passing null drops both the root subscription and the AudioVideoState
                /// subscription.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    this.UpdateChildListeners_(null);
                    this.UpdateChildListeners_AudioVideoState(null);
                }

                /// <summary>
                /// A null or empty name refreshes all five gain bindings; a known name refreshes
                /// just its own, and unknown names are ignored.
                /// </summary>
                public void PropertyChanged_(object sender,global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CommonDataTemplates_obj75_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;

                        // A sender of another type leaves obj null, so no branch updates anything.
                        global::Obvoto.Studio.ViewModels.Settings.Audio.AudioGainSettingViewModel obj = sender as global::Obvoto.Studio.ViewModels.Settings.Audio.AudioGainSettingViewModel;

                        if (string.IsNullOrEmpty(propName))
                        {
                            if (obj != null)
                            {
                                bindings.Update_AudioVideoState(obj.AudioVideoState, DATA_CHANGED);
                                bindings.Update_MaxAudioGain(obj.MaxAudioGain, DATA_CHANGED);
                                bindings.Update_AudioGain(obj.AudioGain, DATA_CHANGED);
                                bindings.Update_MinAudioGain(obj.MinAudioGain, DATA_CHANGED);
                                bindings.Update_DefaultAudioGain(obj.DefaultAudioGain, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            if (propName == "AudioVideoState")
                            {
                                if (obj != null)
                                {
                                    bindings.Update_AudioVideoState(obj.AudioVideoState, DATA_CHANGED);
                                }
                            }
                            else if (propName == "MaxAudioGain")
                            {
                                if (obj != null)
                                {
                                    bindings.Update_MaxAudioGain(obj.MaxAudioGain, DATA_CHANGED);
                                }
                            }
                            else if (propName == "AudioGain")
                            {
                                if (obj != null)
                                {
                                    bindings.Update_AudioGain(obj.AudioGain, DATA_CHANGED);
                                }
                            }
                            else if (propName == "MinAudioGain")
                            {
                                if (obj != null)
                                {
                                    bindings.Update_MinAudioGain(obj.MinAudioGain, DATA_CHANGED);
                                }
                            }
                            else if (propName == "DefaultAudioGain")
                            {
                                if (obj != null)
                                {
                                    bindings.Update_DefaultAudioGain(obj.DefaultAudioGain, DATA_CHANGED);
                                }
                            }
                        }
                    }
                }
                /// <summary>
                /// The handler is removed from the current root first, so calling this again with
                /// the same root keeps exactly one subscription.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Audio.AudioGainSettingViewModel obj)
                {
                    CommonDataTemplates_obj75_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        if (bindings.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)bindings.dataRoot).PropertyChanged -= PropertyChanged_;
                        }
                        if (obj != null)
                        {
                            bindings.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_;
                        }
                    }
                }
                /// <summary>
                /// Reacts to the state object's own change events, separate from the root replacing
                /// the object.
                /// </summary>
                public void PropertyChanged_AudioVideoState(object sender,global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CommonDataTemplates_obj75_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;

                        global::Obvoto.Studio.ViewModels.IAudioVideoState obj = sender as global::Obvoto.Studio.ViewModels.IAudioVideoState;

                        // An empty name refreshes the enabled state, the only property bound from
                        // this object.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (obj != null)
                            {
                                bindings.Update_AudioVideoState_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            if (propName == "IsModifyingSettingsAllowed")
                            {
                                if (obj != null)
                                {
                                    bindings.Update_AudioVideoState_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, DATA_CHANGED);
                                }
                            }
                        }
                    }
                }
                /// <summary>
                /// Identity check: passing the cached object again changes nothing, so repeated
                /// updates never add a second handler.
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

                // Register event to update two-way bindings when a relevant change happens anywhere in app.
                public void RegisterTwoWayListener_76(global::Microsoft.UI.Xaml.Controls.Slider sourceObject)
                {
                    // The callback goes through TryGetBindingObject, so after the bindings object
                    // is collected, slider changes are ignored.
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase.ValueProperty, (sender, prop) =>
                    {
                        CommonDataTemplates_obj75_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_76_Value();
                        }
                    });
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        private partial class CommonDataTemplates_obj79_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            ICommonDataTemplates_Bindings
        {
            /// <summary>
            /// The audio input view model currently bound to a DeviceSetting and a ComboBoxEx.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Audio.AudioInputSettingViewModel dataRoot;

            /// <summary>
            /// Tells Initialize whether a first full push is still pending.
            /// </summary>
            private bool initialized = false;

            /// <summary>
            /// Bit 31 marks a full, non-phased update.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);

            /// <summary>
            /// Ensures the DataContextChanged handler is detached only once.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);

            private bool removedDataContextHandler = false;

            /// <summary>
            /// Held weakly so these bindings do not keep the DeviceSetting alive.
            /// </summary>
            private global::System.WeakReference obj79;
            /// <summary>
            /// The combo box is held strongly; connecting it also registers its two-way listener.
            /// </summary>
            private global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx obj80;

            private CommonDataTemplates_obj79_BindingsTracking bindingsTracking;
            public CommonDataTemplates_obj79_Bindings()
            {
                // The tracker keeps only a weak reference to this object.
                this.bindingsTracking = new CommonDataTemplates_obj79_BindingsTracking(this);
            }

            /// <summary>
            /// Ids 79 and 80 store the DeviceSetting and the combo box; other ids are ignored.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                case 79:
                    this.obj79 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target));
                    break;
                case 80:
                    this.obj80 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx>(target);
                    // Add twoway binding listener, and a callback for when the property changes anywhere in app.
                    this.bindingsTracking.RegisterTwoWayListener_80(this.obj80);
                    break;
                default:
                    break;
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // No id has a nested connector, so every call returns null.
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }

            /// <summary>
            /// With a null new context SetDataRoot returns false and no push happens; otherwise
            /// every binding is pushed from the new root.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }

            /// <summary>
            /// Forwards the container's item, index and phase to the phase-based overload and
            /// returns its next phase, -1.
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            public void ResetTemplate()
            {
                // Resetting a template only releases subscriptions, through Recycle.
                Recycle();
            }
        }
    }
}
#pragma warning restore 1591
