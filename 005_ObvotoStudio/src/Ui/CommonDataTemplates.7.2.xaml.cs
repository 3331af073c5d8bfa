/*
 * Per-item binding objects for two data templates in the CommonDataTemplates resource dictionary.
 * One links an AudioGainSettingViewModel to a DeviceSetting that holds a Slider and a
 * SliderDefaultValueBehavior; the other links an AudioInputSettingViewModel to a DeviceSetting
 * that holds a ComboBoxEx. The obj70 and obj74 binding classes receive their named elements
 * through Connect and take a data root either from a list container via ProcessBindings or from
 * DataContextChanged. They push view-model values into the elements through Update_ methods, each
 * gated by a phase bit mask. A companion tracking class holds each binding object only weakly; it
 * subscribes to PropertyChanged on the root view model and its AudioVideoState and re-runs the
 * matching Update_ method on every change, while two-way listeners write slider and combo box
 * edits back to the view model.
 */
namespace Obvoto.Studio.Ui
{
    using System;
    using Windows.Foundation;
    using Windows.Foundation.Collections;
    using Obvoto.BaseClasses.WinUI.Ui;
    using Obvoto.BaseClasses.WinUI.Ui.Behaviors;
    using Obvoto.BaseClasses.WinUI.Ui.Controls;
    using Obvoto.EGAVDeviceSupport;
    using Obvoto.Studio.ViewModels.Settings.Audio;
    using Microsoft.UI.Xaml;
    using Microsoft.UI.Xaml.Controls;
    using Microsoft.UI.Xaml.Controls.Primitives;
    using Microsoft.UI.Xaml.Data;
    using Microsoft.UI.Xaml.Input;
    using Microsoft.UI.Xaml.Media;
    using Microsoft.UI.Xaml.Navigation;
    using Microsoft.UI.Xaml.Shapes;
    using System.CodeDom.Compiler;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// CommonDataTemplates
    /// </summary>
    [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplatesWinRTTypeDetails))]
    public partial class CommonDataTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
        private partial class CommonDataTemplates_obj66_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICommonDataTemplates_Bindings
        {
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private partial class CommonDataTemplates_obj66_BindingsTracking
            {
                /// <summary>
                /// Hooks the Slider's RangeBase.Value dependency property, so every value change,
                /// whether made by the user or by code, is forwarded to the owning binding object's
                /// UpdateTwoWay_67_Value.
                /// </summary>
                public void RegisterTwoWayListener_67(global::Microsoft.UI.Xaml.Controls.Slider sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase.ValueProperty, (sender, prop) =>
                    {
                        // The binding object is resolved on each change rather than captured, so
                        // once it has been collected the callback simply returns without touching
                        // the view model.
                        CommonDataTemplates_obj66_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_67_Value();
                        }
                    });
                }
            }

        }


        /// <summary>
        /// Binds one AudioGainSettingViewModel to a templated DeviceSetting.
        /// AudioVideoState.IsModifyingSettingsAllowed drives the DeviceSetting's IsSettingEnabled,
        /// and MaxAudioGain, AudioGain and MinAudioGain drive the Slider's range and value.
        /// DefaultAudioGain drives the slider behavior, and slider value changes flow back into
        /// AudioGain.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
        private class CommonDataTemplates_obj70_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICommonDataTemplates_Bindings
        {
            /// <summary>
            /// Keeps the event subscriptions for one obj70 binding object: PropertyChanged on the
            /// root view model, PropertyChanged on its current AudioVideoState, and the slider
            /// value callback. Each of them forwards into the binding object's Update_ or
            /// UpdateTwoWay_ methods.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private class CommonDataTemplates_obj70_BindingsTracking
            {
                /// <summary>
                /// Weak, so subscriptions held by view models do not keep the binding object alive;
                /// it is set to null once the target is found to have been collected.
                /// </summary>
                private global::System.WeakReference<CommonDataTemplates_obj70_Bindings> weakRefToBindingObj; 

                /// <summary>
                /// The AudioVideoState instance currently subscribed to. It is compared on each
                /// update, so the handler is attached to at most one state object at a time.
                /// </summary>
                private global::Obvoto.Studio.ViewModels.IAudioVideoState cache_AudioVideoState = null;

                public CommonDataTemplates_obj70_BindingsTracking(CommonDataTemplates_obj70_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CommonDataTemplates_obj70_Bindings>(obj);
                }

                /// <summary>
                /// Returns the live binding object or null. Every caller treats null as a signal to
                /// do nothing.
                /// </summary>
                public CommonDataTemplates_obj70_Bindings TryGetBindingObject()
                {
                    CommonDataTemplates_obj70_Bindings bindings = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindings);
                        if (bindings == null)
                        {
                            // Clearing the reference before ReleaseAllListeners matters.
                            // ReleaseAllListeners calls UpdateChildListeners_, which calls back
                            // into this method; with the reference already null, that nested call
                            // returns null at once instead of starting another release.
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindings;
                }

                /// <summary>
                /// Detaches from the root view model and from the cached AudioVideoState by passing
                /// null to both UpdateChildListeners_ methods. Passing null only unsubscribes: the
                /// binding object's dataRoot keeps its value, so a later Update can subscribe to
                /// the same view model again.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                    UpdateChildListeners_AudioVideoState(null);
                }

                /// <summary>
                /// Handles PropertyChanged from the root AudioGainSettingViewModel and refreshes
                /// only the target fed by the named property. Each refresh is tagged DATA_CHANGED,
                /// a bit that every Update_ gate accepts.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CommonDataTemplates_obj70_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        // A sender of any other type becomes null here, and then no branch below
                        // updates anything.
                        global::Obvoto.Studio.ViewModels.Settings.Audio.AudioGainSettingViewModel obj = sender as global::Obvoto.Studio.ViewModels.Settings.Audio.AudioGainSettingViewModel;
                        // A null or empty property name is the INotifyPropertyChanged signal that
                        // any property may have changed, so all five bound values are read again.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (obj != null)
                            {
                                bindings.Update_AudioVideoState(obj.AudioVideoState, CommonDataTemplates_obj70_Bindings.DATA_CHANGED);
                                bindings.Update_MaxAudioGain(obj.MaxAudioGain, CommonDataTemplates_obj70_Bindings.DATA_CHANGED);
                                bindings.Update_AudioGain(obj.AudioGain, CommonDataTemplates_obj70_Bindings.DATA_CHANGED);
                                bindings.Update_MinAudioGain(obj.MinAudioGain, CommonDataTemplates_obj70_Bindings.DATA_CHANGED);
                                bindings.Update_DefaultAudioGain(obj.DefaultAudioGain, CommonDataTemplates_obj70_Bindings.DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // A property name that matches none of the five bound properties is
                            // ignored.
                            if (propName == "AudioVideoState")
                            {
                                if (obj != null)
                                {
                                    // Passing the new AudioVideoState also moves the nested
                                    // PropertyChanged subscription from the old state object to
                                    // the new one.
                                    bindings.Update_AudioVideoState(obj.AudioVideoState, CommonDataTemplates_obj70_Bindings.DATA_CHANGED);
                                }
                            }
                            else if (propName == "MaxAudioGain")
                            {
                                if (obj != null)
                                {
                                    bindings.Update_MaxAudioGain(obj.MaxAudioGain, CommonDataTemplates_obj70_Bindings.DATA_CHANGED);
                                }
                            }
                            else if (propName == "AudioGain")
                            {
                                if (obj != null)
                                {
                                    bindings.Update_AudioGain(obj.AudioGain, CommonDataTemplates_obj70_Bindings.DATA_CHANGED);
                                }
                            }
                            else if (propName == "MinAudioGain")
                            {
                                if (obj != null)
                                {
                                    bindings.Update_MinAudioGain(obj.MinAudioGain, CommonDataTemplates_obj70_Bindings.DATA_CHANGED);
                                }
                            }
                            else if (propName == "DefaultAudioGain")
                            {
                                if (obj != null)
                                {
                                    bindings.Update_DefaultAudioGain(obj.DefaultAudioGain, CommonDataTemplates_obj70_Bindings.DATA_CHANGED);
                                }
                            }
                        }
                    }
                }

                /// <summary>
                /// Moves the root PropertyChanged subscription away from the binding object's
                /// current dataRoot and onto obj, which also becomes the new dataRoot. With obj
                /// null it only unsubscribes.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Audio.AudioGainSettingViewModel obj)
                {
                    CommonDataTemplates_obj70_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        if (bindings.dataRoot != null)
                        {
                            // Unsubscribing before subscribing keeps the handler from being
                            // attached twice when the same view model is passed again, as happens
                            // on every Update.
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
                /// Handles PropertyChanged from the nested AudioVideoState. Only
                /// IsModifyingSettingsAllowed, or a blanket notification with an empty name,
                /// refreshes the DeviceSetting's IsSettingEnabled; all other names are ignored.
                /// </summary>
                public void PropertyChanged_AudioVideoState(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CommonDataTemplates_obj70_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.IAudioVideoState obj = sender as global::Obvoto.Studio.ViewModels.IAudioVideoState;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (obj != null)
                            {
                                bindings.Update_AudioVideoState_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, CommonDataTemplates_obj70_Bindings.DATA_CHANGED);
                            }
                        }
                        else if (propName == "IsModifyingSettingsAllowed")
                        {
                            if (obj != null)
                            {
                                bindings.Update_AudioVideoState_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, CommonDataTemplates_obj70_Bindings.DATA_CHANGED);
                            }
                        }
                    }
                }

                /// <summary>
                /// Swaps the AudioVideoState subscription only when obj is a different instance
                /// from the cached one. Passing the same instance keeps the existing subscription,
                /// and passing null drops it.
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
                /// <summary>
                /// Same two-way hook as for the other slider. Every Value change of obj71 calls
                /// UpdateTwoWay_71_Value, which writes AudioGain only after the binding has been
                /// initialized.
                /// </summary>
                public void RegisterTwoWayListener_71(global::Microsoft.UI.Xaml.Controls.Slider sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase.ValueProperty, (sender, prop) =>
                    {
                        CommonDataTemplates_obj70_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_71_Value();
                        }
                    });
                }
            }

            /// <summary>
            /// The current view model. It is set by SetDataRoot and by the tracker's
            /// UpdateChildListeners_, and it is read by Update and by the two-way write-back.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Audio.AudioGainSettingViewModel dataRoot;  


            /// <summary>
            /// False until the first Update or phase-0 ProcessBindings has run. While it is false,
            /// slider value changes are not written back, and Initialize still performs an Update.
            /// </summary>
            private bool initialized = false;

            /// <summary>
            /// The sign bit, equal to int.MinValue. It marks an update that is not part of phased
            /// list rendering, and every Update_ gate accepts it.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);

            /// <summary>
            /// Marks updates triggered by a PropertyChanged notification; every Update_ gate
            /// accepts it just as it accepts phase 0.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);

            /// <summary>
            /// Set once the DataContextChanged handler has been detached from the root element, so
            /// the detach happens at most once.
            /// </summary>
            private bool removedDataContextHandler = false;

            /// <summary>
            /// The root DeviceSetting, held weakly. Every use casts Target and skips the work when
            /// the element is gone.
            /// </summary>
            private global::System.WeakReference obj70;

            /// <summary>
            /// The Slider, held strongly. Its two-way value listener is attached in Connect.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.Slider obj71;

            private global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior obj72;

            /// <summary>
            /// Created in the constructor with a weak back-reference to this object.
            /// </summary>
            private CommonDataTemplates_obj70_BindingsTracking bindingsTracking; 

            public CommonDataTemplates_obj70_Bindings()
            {
                bindingsTracking = new CommonDataTemplates_obj70_BindingsTracking(this);
            }

            /// <summary>
            /// Stores each named template element under its connection id. Ids other than 70, 71
            /// and 72 are ignored.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 70:
                        {
                            this.obj70 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target));
                        }
                        break;
                    case 71:
                        {
                            this.obj71 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Slider>(target);
                            // The value listener is registered as soon as the slider arrives,
                            // before any data is bound. The initialized flag keeps these early
                            // value changes from reaching the view model.
                            bindingsTracking.RegisterTwoWayListener_71(obj71);
                        }
                        break;
                    case 72:
                        {
                            this.obj72 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior>(target);
                        }
                        break;
                    default:
                        break;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // No element in this template carries a binding connector of its own, so null is
                // always returned.
                return null;
            }

            /// <summary>
            /// Used when the template is not driven by a list container. A non-null new DataContext
            /// becomes the data root and every binding is refreshed; a null one leaves both the
            /// previous root and the element values unchanged.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if(SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }

            /// <summary>
            /// Only the ContainerContentChanging overload below is supported; this one always
            /// throws.
            /// </summary>
            public bool ProcessBinding(uint phase)
            {
                throw new global::System.NotSupportedException();
            }

            /// <summary>
            /// Adapts the container event to the overload below, casting args.Phase to the int
            /// phase number that overload shifts into a bit.
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            /// <summary>
            /// Recycling a container drops all subscriptions, so a reused element does not keep
            /// listening to its previous item.
            /// </summary>
            public void ResetTemplate()
            {
                Recycle();
            }

            /// <summary>
            /// Entry point for list containers. Phase 0 takes item as the new data root, detaches
            /// the DataContextChanged path, marks the binding initialized and then pushes the
            /// values. nextPhase is always -1, so no later phase is requested.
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
                        
                        // After the first phase-0 call, items arrive only through this method, so
                        // the DataContextChanged handler would only repeat the same work.
                        global::Obvoto.Studio.Ui.DeviceSetting element = obj70.Target as global::Obvoto.Studio.Ui.DeviceSetting;
                        if (element != null)
                        {
                            element.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    // This flag is set before Update_, unlike in Update. As a result, slider value
                    // changes caused by pushing the new values here are already written back to
                    // AudioGain.
                    initialized = true;
                }
                // The phase number becomes one bit: phase 0 gives 1 << 0 = 1, which the Update_
                // gates accept, while phase 1 would give 2, which they reject. The item is cast
                // here instead of being read from dataRoot, so a null item reaches Update_ as null
                // and only the listener swap runs.
                Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Audio.AudioGainSettingViewModel>(item), 1 << (int)phase);
            }

             
            /// <summary>
            /// Only unsubscribes; element values and dataRoot are left as they were.
            /// </summary>
            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }

            /// <summary>
            /// Runs a full Update only when neither Update nor a phase-0 ProcessBindings call has
            /// run since construction or since the last StopTracking.
            /// </summary>
            public void Initialize()
            {
                if(!initialized)
                {
                    Update();
                }
            }
            
            /// <summary>
            /// Pushes every value from the current dataRoot tagged NOT_PHASED, which all gates
            /// accept, and only then marks the binding initialized. Because of that order, slider
            /// value changes caused by the first Update are not written back to the view model.
            /// </summary>
            public void Update()
            {
                Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }

            /// <summary>
            /// Unsubscribes everything and clears initialized, so the next Initialize performs a
            /// full Update again.
            /// </summary>
            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();initialized = false;
            }

            /// <summary>
            /// Nothing in this template can be unloaded separately, so any call throws.
            /// </summary>
            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            /// <summary>
            /// Always releases the existing subscriptions first. A non-null value replaces dataRoot
            /// and returns true; null keeps the previous dataRoot and returns false, which
            /// DataContextChangedHandler uses to skip the refresh.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Audio.AudioGainSettingViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }

            // Update_ methods
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Audio.AudioGainSettingViewModel obj, int phase)
            {
                // The root subscription moves to obj before the gate is checked, so it follows the
                // new view model even for phase bits that push no values.
                bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    // Each gate tests phase against 1 | NOT_PHASED | DATA_CHANGED. Update passes
                    // NOT_PHASED, property notifications pass DATA_CHANGED, and phase 0 passes 1,
                    // so all three write values while any other phase bit writes nothing.
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_AudioVideoState(obj.AudioVideoState, phase);
                        // Maximum is set before Value, and RangeBase keeps Value within its
                        // current range. For example, with an old Maximum of 1, a new MaxAudioGain
                        // of 10 and an AudioGain of 5, setting Maximum first lets the slider take
                        // 5 instead of stopping at 1.
                        Update_MaxAudioGain(obj.MaxAudioGain, phase);
                        Update_AudioGain(obj.AudioGain, phase);
                        Update_MinAudioGain(obj.MinAudioGain, phase);
                        Update_DefaultAudioGain(obj.DefaultAudioGain, phase);
                    }
                }
            }

            /// <summary>
            /// Moves the nested AudioVideoState subscription, then refreshes the one value bound
            /// from it. A null state drops the subscription and leaves IsSettingEnabled as it was.
            /// </summary>
            private void Update_AudioVideoState(global::Obvoto.Studio.ViewModels.IAudioVideoState obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_AudioVideoState(obj);
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_AudioVideoState_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, phase);
                    }
                }
            }

            /// <summary>
            /// Writes IsSettingEnabled on the root DeviceSetting, but only while the weakly held
            /// element still exists.
            /// </summary>
            private void Update_AudioVideoState_IsModifyingSettingsAllowed(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj70.Target as global::Obvoto.Studio.Ui.DeviceSetting != null)
                    {
                        CommonDataTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(obj70.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj);
                    }
                }
            }

            /// <summary>
            /// Sets the slider's Maximum from MaxAudioGain whenever the gate accepts the phase.
            /// </summary>
            private void Update_MaxAudioGain(double obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Maximum(this.obj71, obj);
                }
            }

            /// <summary>
            /// Setting the slider's Value fires the two-way listener. Once initialized is true,
            /// that listener writes the same number back to AudioGain.
            /// </summary>
            private void Update_AudioGain(double obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Value(this.obj71, obj);
                }
            }

            /// <summary>
            /// Sets the slider's Minimum from MinAudioGain, after Value has already been applied.
            /// </summary>
            private void Update_MinAudioGain(double obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Minimum(this.obj71, obj);
                }
            }

            /// <summary>
            /// DefaultAudioGain goes to the SliderDefaultValueBehavior, not to the slider itself.
            /// </summary>
            private void Update_DefaultAudioGain(double obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    CommonDataTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Behaviors_SliderDefaultValueBehavior_DefaultValue(this.obj72, obj);
                }
            }

            /// <summary>
            /// Copies the slider's current Value into AudioGain. Nothing is written before the
            /// binding is initialized or while there is no data root.
            /// </summary>
            private void UpdateTwoWay_71_Value()
            {
                if (initialized)
                {
                    if(dataRoot != null)
                    {
                        // If the view model then raises PropertyChanged for AudioGain,
                        // Update_AudioGain sets the slider to the value it already shows.
                        dataRoot.AudioGain = obj71.Value;
                    }
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
        private partial class CommonDataTemplates_obj74_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICommonDataTemplates_Bindings
        {
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private partial class CommonDataTemplates_obj74_BindingsTracking
            {
                /// <summary>
                /// Weak back-reference to the binding object, playing the same role as in the gain
                /// binding's tracker.
                /// </summary>
                private global::System.WeakReference<CommonDataTemplates_obj74_Bindings> weakRefToBindingObj; 

                private global::Obvoto.Studio.ViewModels.IAudioVideoState cache_AudioVideoState = null;
                /// <summary>
                /// The AudioInputs collection and the selected entry currently tracked.
                /// ReleaseAllListeners resets both together with the other subscriptions.
                /// </summary>
                private global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_AUDIO_INPUT>> cache_AudioInputs = null;
                private global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_AUDIO_INPUT> cache_SelectedAudioInput = null;

                public CommonDataTemplates_obj74_BindingsTracking(CommonDataTemplates_obj74_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CommonDataTemplates_obj74_Bindings>(obj);
                }

                /// <summary>
                /// Same lookup as in the gain tracker: a collected binding object yields null, and
                /// the reference is cleared before all listeners are released so the nested lookups
                /// do not re-enter.
                /// </summary>
                public CommonDataTemplates_obj74_Bindings TryGetBindingObject()
                {
                    CommonDataTemplates_obj74_Bindings bindings = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindings);
                        if (bindings == null)
                        {
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindings;
                }

                /// <summary>
                /// Releases all four tracked sources: the root view model, AudioVideoState, the
                /// AudioInputs collection and the selected entry.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                    UpdateChildListeners_AudioVideoState(null);
                    UpdateChildListeners_AudioInputs(null);
                    UpdateChildListeners_SelectedAudioInput(null);
                }

                /// <summary>
                /// Handles PropertyChanged from the AudioInputSettingViewModel. Each of the three
                /// bound properties is refreshed on its own name and all three on an empty name,
                /// always tagged DATA_CHANGED.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CommonDataTemplates_obj74_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        // A sender of any other type becomes null here, and then nothing is
                        // refreshed.
                        global::Obvoto.Studio.ViewModels.Settings.Audio.AudioInputSettingViewModel obj = sender as global::Obvoto.Studio.ViewModels.Settings.Audio.AudioInputSettingViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (obj != null)
                            {
                                bindings.Update_AudioVideoState(obj.AudioVideoState, CommonDataTemplates_obj74_Bindings.DATA_CHANGED);
                                // AudioInputs is refreshed before SelectedAudioInput, so the combo
                                // box already holds the new list when the selection is applied.
                                bindings.Update_AudioInputs(obj.AudioInputs, CommonDataTemplates_obj74_Bindings.DATA_CHANGED);
                                bindings.Update_SelectedAudioInput(obj.SelectedAudioInput, CommonDataTemplates_obj74_Bindings.DATA_CHANGED);
                            }
                        }
                        else
                        {
                            if (propName == "AudioVideoState")
                            {
                                if (obj != null)
                                {
                                    bindings.Update_AudioVideoState(obj.AudioVideoState, CommonDataTemplates_obj74_Bindings.DATA_CHANGED);
                                }
                            }
                            else if (propName == "AudioInputs")
                            {
                                if (obj != null)
                                {
                                    bindings.Update_AudioInputs(obj.AudioInputs, CommonDataTemplates_obj74_Bindings.DATA_CHANGED);
                                }
                            }
                            else if (propName == "SelectedAudioInput")
                            {
                                if (obj != null)
                                {
                                    bindings.Update_SelectedAudioInput(obj.SelectedAudioInput, CommonDataTemplates_obj74_Bindings.DATA_CHANGED);
                                }
                            }
                        }
                    }
                }

                /// <summary>
                /// Same swap as in the gain tracker: unsubscribe from the old dataRoot, then make
                /// obj the dataRoot and subscribe to it. A null obj only unsubscribes.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Audio.AudioInputSettingViewModel obj)
                {
                    CommonDataTemplates_obj74_Bindings bindings = TryGetBindingObject();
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

                /// <summary>
                /// Refreshes the DeviceSetting's IsSettingEnabled when IsModifyingSettingsAllowed
                /// changes or when a notification with an empty name arrives.
                /// </summary>
                public void PropertyChanged_AudioVideoState(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CommonDataTemplates_obj74_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.IAudioVideoState obj = sender as global::Obvoto.Studio.ViewModels.IAudioVideoState;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (obj != null)
                            {
                                bindings.Update_AudioVideoState_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, CommonDataTemplates_obj74_Bindings.DATA_CHANGED);
                            }
                        }
                        else if (propName == "IsModifyingSettingsAllowed")
                        {
                            if (obj != null)
                            {
                                bindings.Update_AudioVideoState_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, CommonDataTemplates_obj74_Bindings.DATA_CHANGED);
                            }
                        }
                    }
                }

                /// <summary>
                /// Resubscribes only when a different AudioVideoState instance arrives, so the
                /// handler is never attached twice to one state object.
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

                public void PropertyChanged_AudioInputs(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CommonDataTemplates_obj74_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_AUDIO_INPUT>> obj = sender as global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_AUDIO_INPUT>>;
                        if (string.IsNullOrEmpty(propName))
                        {
                        }
                        else
                        {
                        }
                    }
                }

                public void CollectionChanged_AudioInputs(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    CommonDataTemplates_obj74_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_AUDIO_INPUT>> obj = sender as global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_AUDIO_INPUT>>;
                    }
                }

            }
            /// <summary>
            /// The current AudioInputSettingViewModel. It is set by SetDataRoot and by the tracker,
            /// and the two-way selection write-back targets it.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Audio.AudioInputSettingViewModel dataRoot;  


            /// <summary>
            /// Gates the selection write-back and decides whether Initialize still has to run
            /// Update.
            /// </summary>
            private bool initialized = false;

            /// <summary>
            /// Sign bit, used for updates that are not part of phased rendering.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);

            /// <summary>
            /// Tag used for updates driven by PropertyChanged.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);

            private bool removedDataContextHandler = false;

            /// <summary>
            /// The root DeviceSetting, held weakly and checked for null on every use.
            /// </summary>
            private global::System.WeakReference obj74;

            /// <summary>
            /// The combo box, held strongly. Its two-way selection listener is registered in
            /// Connect.
            /// </summary>
            private global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx obj75;

            private CommonDataTemplates_obj74_BindingsTracking bindingsTracking;

            public CommonDataTemplates_obj74_Bindings()
            {
                bindingsTracking = new CommonDataTemplates_obj74_BindingsTracking(this);
            }

            /// <summary>
            /// Stores the template elements with ids 74 and 75; any other id is ignored.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 74:
                        {
                            this.obj74 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target));
                        }
                        break;
                    case 75:
                        {
                            this.obj75 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx>(target);
                            // The selection listener is attached before any data is bound. The
                            // initialized flag keeps early selection changes out of the view
                            // model.
                            bindingsTracking.RegisterTwoWayListener_75(obj75);
                        }
                        break;
                    default:
                        break;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                return null;
            }

            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                // Only a non-null DataContext triggers a full refresh; a null one leaves the
                // current values in place.
                if(SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }

            public bool ProcessBinding(uint phase)
            {
                // Only the ContainerContentChanging overload is supported; this one always throws.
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
            /// Same phased flow as in the gain binding. Phase 0 installs the item as data root,
            /// detaches the DataContextChanged handler once, sets initialized and then pushes
            /// values. nextPhase stays -1.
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
                        
                        global::Obvoto.Studio.Ui.DeviceSetting element = obj74.Target as global::Obvoto.Studio.Ui.DeviceSetting;
                        if (element != null)
                        {
                            element.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    // Set before Update_, so combo box selection changes caused by the push are
                    // already written back to SelectedAudioInput.
                    initialized = true;
                }
                // Phase 0 shifts to 1 and passes the gates; any higher phase yields a bit the
                // gates reject.
                Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Audio.AudioInputSettingViewModel>(item), 1 << phase);
            }

            public void Recycle()
            {
                // Drops every subscription and leaves the combo box contents untouched.
                bindingsTracking.ReleaseAllListeners();
            }

            public void Initialize()
            {
                if(!initialized)
                {
                    Update();
                }
            }
            
            public void Update()
            {
                // NOT_PHASED passes every gate; initialized is set only after all values are
                // pushed.
                Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }

            public void StopTracking()
            {
                // Clearing initialized makes the next Initialize run a full Update again.
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                // This template has no separately unloadable elements, so any call throws.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            public bool SetDataRoot(object newDataRoot)
            {
                // Subscriptions are released even when newDataRoot is null, in which case dataRoot
                // is kept and false is returned.
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Audio.AudioInputSettingViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }

            // Update_ methods
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Audio.AudioInputSettingViewModel obj, int phase)
            {
                // The root subscription moves before the gate, matching the gain binding's order.
                bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_AudioVideoState(obj.AudioVideoState, phase);
                        // A new collection is applied to ItemsSource before SelectedItem is set.
                        Update_AudioInputs(obj.AudioInputs, phase);
                        Update_SelectedAudioInput(obj.SelectedAudioInput, phase);
                    }
                }
            }

            private void Update_AudioVideoState(global::Obvoto.Studio.ViewModels.IAudioVideoState obj, int phase)
            {
                // Swaps the nested state subscription first; a null state then skips the
                // IsSettingEnabled refresh.
                bindingsTracking.UpdateChildListeners_AudioVideoState(obj);
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_AudioVideoState_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, phase);
                    }
                }
            }

            private void Update_AudioVideoState_IsModifyingSettingsAllowed(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // The weak root may already be gone, in which case the enabled state is not
                    // written.
                    if (obj74.Target as global::Obvoto.Studio.Ui.DeviceSetting != null)
                    {
                        CommonDataTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(obj74.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj);
                    }
                }
            }

            /// <summary>
            /// Moves the collection subscription to the new AudioInputs, then makes that collection
            /// the combo box's ItemsSource. There is no null check, so a null collection is written
            /// as well.
            /// </summary>
            private void Update_AudioInputs(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_AUDIO_INPUT>> obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_AudioInputs(obj);
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(this.obj75, obj, null);
                }
            }

            /// <summary>
            /// Moves the tracked selected entry and sets it as SelectedItem. Null is passed through
            /// as well, which clears the selection.
            /// </summary>
            private void Update_SelectedAudioInput(global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_AUDIO_INPUT> obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_SelectedAudioInput(obj);
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedItem(this.obj75, obj, null);
                }
            }

            /// <summary>
            /// Writes the combo box selection back to SelectedAudioInput once the binding is
            /// initialized and has a data root. A null selection is written as null, and any item
            /// that is not an EnumViewModel of EGAVDS_AUDIO_INPUT makes the cast throw.
            /// </summary>
            private void UpdateTwoWay_75_SelectedItem()
            {
                if (initialized)
                {
                    if(dataRoot != null)
                    {
                        dataRoot.SelectedAudioInput = (global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_AUDIO_INPUT>)obj75.SelectedItem;
                    }
                }
            }
        }
    }
}
