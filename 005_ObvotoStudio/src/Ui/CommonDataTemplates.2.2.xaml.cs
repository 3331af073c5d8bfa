/*
 * Binds camera frame-settings view models to the controls of two data templates in this resource
 * dictionary, and updates those controls when the view models raise PropertyChanged. For the
 * obj115 template, a tracking object subscribes to the root FrameSettingGroupViewModel, to its
 * zoom, pan, tilt and frame-preset children, and to the presets' audio/video state. It turns each
 * notification into Update_ calls followed by CompleteUpdate. The Update_ methods write each value
 * to its target element, or to a deferred field while that element does not exist. The group
 * element's IsExpanded flows back into the root view model through a dependency-property callback.
 * The obj131 template shows a FramePresetOptionViewModel's DisplayName in a TextBlock, driven
 * either by DataContextChanged or by phased ProcessBindings calls from a list, and both trackers
 * hold their binding object only weakly and drop every subscription once it has been collected.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Interop;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;
using Windows.Foundation;
using Windows.Foundation.Collections;
using System.Runtime.CompilerServices;



namespace Obvoto.Studio.Ui
{
    public sealed partial class CameraSettingsTemplates : global::Microsoft.UI.Xaml.ResourceDictionary,
        global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class CameraSettingsTemplates_obj115_Bindings:
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// Holds the PropertyChanged subscriptions for the obj115 template on behalf of its
            /// binding object. Each cache_ field remembers the child instance currently subscribed
            /// to, so the handler can be removed from exactly that instance when the child is
            /// replaced or released.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.2608")]
            private class CameraSettingsTemplates_obj115_BindingsTracking
            {
                /// <summary>
                /// Weak, so the view models' event lists, which point at this tracker, do not keep
                /// the binding object and its elements alive; see TryGetBindingObject.
                /// </summary>
                private global::System.WeakReference<CameraSettingsTemplates_obj115_Bindings> weakRefToBindingObj; 

                /// <summary>
                /// Compared by reference in UpdateChildListeners_ZoomSettingVm, so a repeated call
                /// with the same instance adds no second handler; null means no zoom subscription
                /// exists.
                /// </summary>
                private Obvoto.Studio.ViewModels.Settings.Camera.ZoomSettingViewModel cache_ZoomSettingVm = null;
                private Obvoto.Studio.ViewModels.Settings.Camera.PanSettingViewModel cache_PanSettingVm = null;
                private Obvoto.Studio.ViewModels.Settings.Camera.TiltSettingViewModel cache_TiltSettingVm = null;
                private Obvoto.Studio.ViewModels.Settings.Camera.FramePresetsViewModel cache_FramePresetsVm = null;
                /// <summary>
                /// The AudioVideoState reached through FramePresetsVm. It is cached separately
                /// because it sits one level deeper in the binding path and is re-pointed whenever
                /// FramePresetsVm or its AudioVideoState changes.
                /// </summary>
                private Obvoto.Studio.ViewModels.IAudioVideoState cache_FramePresetsVm_AudioVideoState = null;

                public CameraSettingsTemplates_obj115_BindingsTracking(CameraSettingsTemplates_obj115_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates_obj115_Bindings>(obj);
                }

                /// <summary>
                /// Returns the binding object, or null once it has been collected. On the first
                /// call after collection it clears the reference and removes every listener, so
                /// later events from the view models reach a handler that returns at once.
                /// </summary>
                public CameraSettingsTemplates_obj115_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates_obj115_Bindings bindingObject = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            // Clearing the reference before ReleaseAllListeners stops a loop.
                            // ReleaseAllListeners calls UpdateChildListeners_, which calls this
                            // method again, and with the reference already null that inner call
                            // returns null immediately instead of recursing.
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }

                /// <summary>
                /// Passing null to each UpdateChildListeners_ method unsubscribes from the instance
                /// that method holds. The root method acts only while the binding object is alive,
                /// while the child methods work purely on their cache fields and so still
                /// unsubscribe after collection.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                    UpdateChildListeners_ZoomSettingVm(null);
                    UpdateChildListeners_PanSettingVm(null);
                    UpdateChildListeners_TiltSettingVm(null);
                    UpdateChildListeners_FramePresetsVm(null);
                    UpdateChildListeners_FramePresetsVm_AudioVideoState(null);
                }
                /// <summary>
                /// Handler for the root FrameSettingGroupViewModel. A null or empty property name
                /// means every property may have changed and refreshes all six bound values. A
                /// matching name refreshes just that one, and any other name refreshes nothing,
                /// though CompleteUpdate is still called whenever the binding object is alive.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj115_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        // The values are read from sender rather than from dataRoot. A sender of
                        // another type makes every branch skip its update.
                        Obvoto.Studio.ViewModels.Settings.Camera.FrameSettingGroupViewModel typedSender = sender as Obvoto.Studio.ViewModels.Settings.Camera.FrameSettingGroupViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            // For example, an empty-name notification raised after both
                            // ZoomSettingVm and PanSettingVm were swapped rewires both child
                            // subscriptions and resets both presenters' Content and Visibility in
                            // one pass.
                            if (typedSender != null)
                            {bindings.Update_ShowDivider(typedSender.ShowDivider, DATA_CHANGED); bindings.Update_IsExpanded(typedSender.IsExpanded, DATA_CHANGED); bindings.Update_ZoomSettingVm(typedSender.ZoomSettingVm, DATA_CHANGED); bindings.Update_PanSettingVm(typedSender.PanSettingVm, DATA_CHANGED); bindings.Update_TiltSettingVm(typedSender.TiltSettingVm, DATA_CHANGED); bindings.Update_FramePresetsVm(typedSender.FramePresetsVm, DATA_CHANGED);}
                        }
                        else
                        {
                            switch(propName)
                        {

                            case "ShowDivider":
                                if (typedSender != null)
                                {
                                    bindings.Update_ShowDivider(typedSender.ShowDivider, DATA_CHANGED);
                                }
                                break;

                            case "IsExpanded":
                                if (typedSender != null)
                                {
                                    bindings.Update_IsExpanded(typedSender.IsExpanded, DATA_CHANGED);
                                }
                                break;

                            case "ZoomSettingVm":
                                if (typedSender != null)
                                {
                                    bindings.Update_ZoomSettingVm(typedSender.ZoomSettingVm, DATA_CHANGED);
                                }
                                break;

                            case "PanSettingVm":
                                if (typedSender != null)
                                {
                                    bindings.Update_PanSettingVm(typedSender.PanSettingVm, DATA_CHANGED);
                                }
                                break;

                            case "TiltSettingVm":
                                if (typedSender != null)
                                {
                                    bindings.Update_TiltSettingVm(typedSender.TiltSettingVm, DATA_CHANGED);
                                }
                                break;

                            case "FramePresetsVm":
                                if (typedSender != null)
                                {
                                    bindings.Update_FramePresetsVm(typedSender.FramePresetsVm, DATA_CHANGED);
                                }
                                break;

                        }
                        }
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// Moves the root subscription to obj without any equality check or cache field. It
                /// removes the handler from the current dataRoot and, for a non-null obj, stores
                /// obj as dataRoot and subscribes. Passing the current dataRoot again removes and
                /// re-adds the handler, leaving exactly one subscription. Passing null only
                /// unsubscribes and leaves dataRoot unchanged.
                /// </summary>
                public void UpdateChildListeners_(Obvoto.Studio.ViewModels.Settings.Camera.FrameSettingGroupViewModel obj)
                {
                    CameraSettingsTemplates_obj115_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        // The cast to INotifyPropertyChanged reaches the event through the
                        // interface, whatever the view model's own member layout.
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
                /// No property of ZoomSettingVm is bound in this template, so any notification from
                /// it only leads to CompleteUpdate on a live binding object.
                /// </summary>
                public void PropertyChanged_ZoomSettingVm(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj115_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;

                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// Switches the zoom subscription to obj. Calling it again with the same instance
                /// does nothing, a different instance moves the handler from the old one to the new
                /// one, and null just releases the current one.
                /// </summary>
                public void UpdateChildListeners_ZoomSettingVm(Obvoto.Studio.ViewModels.Settings.Camera.ZoomSettingViewModel obj)
                {
                    if (obj != cache_ZoomSettingVm)
                    {
                        if (cache_ZoomSettingVm != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ZoomSettingVm).PropertyChanged -= PropertyChanged_ZoomSettingVm;
                            // Cleared before the new value is considered, so a null argument
                            // leaves the cache empty, matching the fact that nothing is
                            // subscribed.
                            cache_ZoomSettingVm = null;
                        }
                        if (obj != null)
                        {
                            cache_ZoomSettingVm = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ZoomSettingVm;
                        }
                    }
                }

                /// <summary>
                /// Like the zoom handler: no pan property is bound here, so a notification only
                /// triggers CompleteUpdate.
                /// </summary>
                public void PropertyChanged_PanSettingVm(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj115_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;

                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// Same subscription switch as for zoom, applied to the pan view model and
                /// cache_PanSettingVm.
                /// </summary>
                public void UpdateChildListeners_PanSettingVm(Obvoto.Studio.ViewModels.Settings.Camera.PanSettingViewModel obj)
                {
                    if (obj != cache_PanSettingVm)
                    {
                        if (cache_PanSettingVm != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_PanSettingVm).PropertyChanged -= PropertyChanged_PanSettingVm;
                            cache_PanSettingVm = null;
                        }
                        if (obj != null)
                        {
                            cache_PanSettingVm = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_PanSettingVm;
                        }
                    }
                }

                /// <summary>
                /// Like the zoom handler: no tilt property is bound here, so a notification only
                /// triggers CompleteUpdate.
                /// </summary>
                public void PropertyChanged_TiltSettingVm(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj115_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;

                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// Same subscription switch as for zoom, applied to the tilt view model and
                /// cache_TiltSettingVm.
                /// </summary>
                public void UpdateChildListeners_TiltSettingVm(Obvoto.Studio.ViewModels.Settings.Camera.TiltSettingViewModel obj)
                {
                    if (obj != cache_TiltSettingVm)
                    {
                        if (cache_TiltSettingVm != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_TiltSettingVm).PropertyChanged -= PropertyChanged_TiltSettingVm;
                            cache_TiltSettingVm = null;
                        }
                        if (obj != null)
                        {
                            cache_TiltSettingVm = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_TiltSettingVm;
                        }
                    }
                }

                /// <summary>
                /// Handles FramePresetsVm notifications. Only AudioVideoState, or an empty name,
                /// leads to work: it re-points the nested subscription and refreshes
                /// IsModifyingSettingsAllowed through Update_FramePresetsVm_AudioVideoState.
                /// </summary>
                public void PropertyChanged_FramePresetsVm(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj115_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        Obvoto.Studio.ViewModels.Settings.Camera.FramePresetsViewModel typedSender = sender as Obvoto.Studio.ViewModels.Settings.Camera.FramePresetsViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (typedSender != null)
                            {bindings.Update_FramePresetsVm_AudioVideoState(typedSender.AudioVideoState, DATA_CHANGED);}
                        }
                        else if (propName == "AudioVideoState")
                        {
                            if (typedSender != null)
                            {
                                bindings.Update_FramePresetsVm_AudioVideoState(typedSender.AudioVideoState, DATA_CHANGED);
                            }
                        }

                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// Same subscription switch as for zoom, for the presets view model. The nested
                /// AudioVideoState subscription is handled separately by the Update_ path.
                /// </summary>
                public void UpdateChildListeners_FramePresetsVm(Obvoto.Studio.ViewModels.Settings.Camera.FramePresetsViewModel obj)
                {
                    if (obj != cache_FramePresetsVm)
                    {
                        if (cache_FramePresetsVm != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_FramePresetsVm).PropertyChanged -= PropertyChanged_FramePresetsVm;
                            cache_FramePresetsVm = null;
                        }
                        if (obj != null)
                        {
                            cache_FramePresetsVm = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_FramePresetsVm;
                        }
                    }
                }

                /// <summary>
                /// Handles the audio/video state's notifications. A change of
                /// IsModifyingSettingsAllowed, or an empty name, pushes the new flag to the
                /// IsEnabled property of obj124.
                /// </summary>
                public void PropertyChanged_FramePresetsVm_AudioVideoState(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj115_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        Obvoto.Studio.ViewModels.IAudioVideoState typedSender = sender as Obvoto.Studio.ViewModels.IAudioVideoState;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (typedSender != null)
                            {bindings.Update_FramePresetsVm_AudioVideoState_IsModifyingSettingsAllowed(typedSender.IsModifyingSettingsAllowed, DATA_CHANGED);}
                        }
                        else if (propName == "IsModifyingSettingsAllowed")
                        {
                            if (typedSender != null)
                            {
                                bindings.Update_FramePresetsVm_AudioVideoState_IsModifyingSettingsAllowed(typedSender.IsModifyingSettingsAllowed, DATA_CHANGED);
                            }
                        }

                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// Subscribes through the IAudioVideoState interface itself, with no cast, which
                /// compiles because the interface exposes PropertyChanged. Otherwise it follows the
                /// same switch-by-reference rules as the other child methods.
                /// </summary>
                public void UpdateChildListeners_FramePresetsVm_AudioVideoState(Obvoto.Studio.ViewModels.IAudioVideoState obj)
                {
                    if (obj != cache_FramePresetsVm_AudioVideoState)
                    {
                        if (cache_FramePresetsVm_AudioVideoState != null)
                        {
                            cache_FramePresetsVm_AudioVideoState.PropertyChanged -= PropertyChanged_FramePresetsVm_AudioVideoState;
                            cache_FramePresetsVm_AudioVideoState = null;
                        }
                        if (obj != null)
                        {
                            cache_FramePresetsVm_AudioVideoState = obj;
                            obj.PropertyChanged += PropertyChanged_FramePresetsVm_AudioVideoState;
                        }
                    }
                }

                /// <summary>
                /// Carries the control's state back to the view model. Whenever
                /// Expander.IsExpandedProperty changes on the group element, for instance when the
                /// user toggles it, UpdateTwoWay_115_IsExpanded copies the new state into dataRoot.
                /// </summary>
                public void RegisterTwoWayListener_115(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup sourceObject)
                {
                    // The lambda captures only this tracker and fetches the binding object weakly
                    // on each call, so the element's callback list does not keep the binding
                    // object alive; after collection the callback does nothing.
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Expander.IsExpandedProperty, (sender, dp) =>
                    {
                        CameraSettingsTemplates_obj115_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_115_IsExpanded();
                        }
                    });
                }
            }

            /// <summary>
            /// Pushes the view model's IsExpanded to the group element. Its mask includes
            /// DATA_CHANGED, so besides first and full updates, the "IsExpanded" notification
            /// handled in PropertyChanged_ also refreshes it.
            /// </summary>
            private void Update_IsExpanded(bool obj, int phase)
            {

                // phase is a bit set: the value is applied when bit 0 (the first list phase),
                // NOT_PHASED (a full update) or DATA_CHANGED (a property notification) is present.
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // If obj115's target is not a DeviceSettingsGroup, including when it is null,
                    // the pattern fails and nothing is set.
                    if(obj115.Target is global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup element115 && element115 != null)
                    {
                        CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Expander_IsExpanded(element115, obj);
                    }
                }
            }
            /// <summary>
            /// Sets the restore-defaults command on the group. The mask leaves out DATA_CHANGED,
            /// and no change handler calls this method, so the command is applied on first or full
            /// updates only.
            /// </summary>
            private void Update_RestoreDefaultsCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {

                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    if(obj115.Target is global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup element115 && element115 != null)
                    {
                        CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_RestoreDefaultsCommand(element115, obj, null);
                    }
                }
            }
            /// <summary>
            /// Loads or unloads the FramePresetsRow element on demand. True calls FindName on the
            /// group element, which in XAML realizes an element held back by x:Load. False unloads
            /// obj117 if it exists and disconnects connection 117. The flag is recorded in
            /// obj117LoadDeferredValue before either branch runs.
            /// </summary>
            private void Update_HasFramePresets(bool obj, int phase)
            {

                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    // XamlFrameworkViewElement
                this.obj117LoadDeferredValue = obj; if (obj) { ((global::Microsoft.UI.Xaml.FrameworkElement)(obj115.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup)).FindName("FramePresetsRow");} else { if (this.obj117 != null) { Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(this.obj117);  }; this.DisconnectUnloadedObject(117);}
                }
            }
            /// <summary>
            /// Same load-or-unload scheme for InlineFrameControlsRow, using obj118 and connection
            /// 118. Like HasFramePresets, it is applied on first or full updates only.
            /// </summary>
            private void Update_HasInlineFrameControls(bool obj, int phase)
            {

                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    // XamlFrameworkViewElement
                this.obj118LoadDeferredValue = obj; if (obj) { ((global::Microsoft.UI.Xaml.FrameworkElement)(obj115.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup)).FindName("InlineFrameControlsRow");} else { if (this.obj118 != null) { Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(this.obj118);  }; this.DisconnectUnloadedObject(118);}
                }
            }
            /// <summary>
            /// Shows the zoom view model in presenter obj119. The listener switch runs before the
            /// phase test, so the subscription follows the new instance on every call, even in
            /// phases that skip the visual update.
            /// </summary>
            private void Update_ZoomSettingVm(Obvoto.Studio.ViewModels.Settings.Camera.ZoomSettingViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ZoomSettingVm(obj);

                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // controlProperty
                    if(this.obj119 != null)
                    {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentPresenter_Content(this.obj119, obj, null);
                    }
                    else
                    {
                        // obj119 is null while its element does not exist, so the content is
                        // stored in obj119ContentDeferredValue instead.
                        this.obj119ContentDeferredValue = obj;
                    }
                    // control visibility
                    if (this.obj119 != null)
                    {
                        // Visibility comes from the converter registered as
                        // NullToCollapsedConverter, applied to the same view model, so a
                        // presenter's content and its visibility change together.
                        CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj119, (global::Microsoft.UI.Xaml.Visibility)LookupConverter("NullToCollapsedConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                    }
                    else
                    {
                        this.obj119VisibilityDeferredValue = (global::Microsoft.UI.Xaml.Visibility)LookupConverter("NullToCollapsedConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null);
                    }
                }
            }
            /// <summary>
            /// Sets obj120's Visibility from HasPanOrTilt through BoolToVisibleConverter. Without
            /// DATA_CHANGED in the mask, it is applied on first or full updates only.
            /// </summary>
            private void Update_HasPanOrTilt(bool obj, int phase)
            {

                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    // XamlFrameworkViewElement
                    if(this.obj120 != null)
                    {
                        CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj120, (global::Microsoft.UI.Xaml.Visibility)LookupConverter("BoolToVisibleConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                    }
                    else
                    {
                        this.obj120VisibilityDeferredValue = (global::Microsoft.UI.Xaml.Visibility)LookupConverter("BoolToVisibleConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null);
                    }
                }
            }
            /// <summary>
            /// Same as the zoom update, for the pan view model in presenter obj121, including the
            /// deferred fields used when obj121 does not exist.
            /// </summary>
            private void Update_PanSettingVm(Obvoto.Studio.ViewModels.Settings.Camera.PanSettingViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_PanSettingVm(obj);

                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // controlProperty
                    if(this.obj121 != null)
                    {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentPresenter_Content(this.obj121, obj, null);
                    }
                    else
                    {
                        this.obj121ContentDeferredValue = obj;
                    }
                    // control visibility
                    if (this.obj121 != null)
                    {
                        CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj121, (global::Microsoft.UI.Xaml.Visibility)LookupConverter("NullToCollapsedConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                    }
                    else
                    {
                        this.obj121VisibilityDeferredValue = (global::Microsoft.UI.Xaml.Visibility)LookupConverter("NullToCollapsedConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null);
                    }
                }
            }
            /// <summary>
            /// Same as the zoom update, for the tilt view model in presenter obj122.
            /// </summary>
            private void Update_TiltSettingVm(Obvoto.Studio.ViewModels.Settings.Camera.TiltSettingViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_TiltSettingVm(obj);

                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // controlProperty
                    if(this.obj122 != null)
                    {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentPresenter_Content(this.obj122, obj, null);
                    }
                    else
                    {
                        this.obj122ContentDeferredValue = obj;
                    }
                    // control visibility
                    if (this.obj122 != null)
                    {
                        CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj122, (global::Microsoft.UI.Xaml.Visibility)LookupConverter("NullToCollapsedConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                    }
                    else
                    {
                        this.obj122VisibilityDeferredValue = (global::Microsoft.UI.Xaml.Visibility)LookupConverter("NullToCollapsedConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null);
                    }
                }
            }
            /// <summary>
            /// Shows the presets view model in obj123 and follows it down to its AudioVideoState.
            /// For a non-null object, the nested update runs on first, full or change-driven
            /// updates. obj123's Content is set only on first or full updates, because that mask
            /// omits DATA_CHANGED.
            /// </summary>
            private void Update_FramePresetsVm(Obvoto.Studio.ViewModels.Settings.Camera.FramePresetsViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_FramePresetsVm(obj);
                // The cast to object makes this a plain reference null check.
                if (((object)obj != null) && ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0))
                {
                    Update_FramePresetsVm_AudioVideoState(obj.AudioVideoState, phase);
                }

                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    // controlProperty
                    if(this.obj123 != null)
                    {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentPresenter_Content(this.obj123, obj, null);
                    }
                    else
                    {
                        this.obj123ContentDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Re-points the nested subscription to obj and, when obj is non-null and the phase
            /// matches, forwards its IsModifyingSettingsAllowed.
            /// </summary>
            private void Update_FramePresetsVm_AudioVideoState(Obvoto.Studio.ViewModels.IAudioVideoState obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_FramePresetsVm_AudioVideoState(obj);
                if (((object)obj != null) && ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0))
                {
                    Update_FramePresetsVm_AudioVideoState_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, phase);
                }
            }
            /// <summary>
            /// Enables or disables control obj124. While that element does not exist, the flag goes
            /// to obj124IsEnabledDeferredValue.
            /// </summary>
            private void Update_FramePresetsVm_AudioVideoState_IsModifyingSettingsAllowed(bool obj, int phase)
            {

                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // controlProperty
                    if(this.obj124 != null)
                    {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(this.obj124, obj);
                    }
                    else
                    {
                        this.obj124IsEnabledDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets the glyph string of FontIcon obj125, or stores it in obj125GlyphDeferredValue
            /// while the icon does not exist; it is applied on first or full updates only.
            /// </summary>
            private void Update_Obvoto_Icons_ObvotoIcons_Crop_Outlined_M(string obj, int phase)
            {

                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    // controlProperty
                    if(this.obj125 != null)
                    {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(this.obj125, obj, null);
                    }
                    else
                    {
                        this.obj125GlyphDeferredValue = (string)(obj);
                    }
                }
            }

            /// <summary>
            /// Writes the element's expansion state back into the root view model. It writes only
            /// once the binding object is marked initialized and has a dataRoot, so expansion
            /// changes before that point are not copied.
            /// </summary>
            private void UpdateTwoWay_115_IsExpanded()
            {
                if(this.initialized && dataRoot != null)
                {
                    // The group element is read as an Expander, which the cast shows
                    // DeviceSettingsGroup derives from.
                    dataRoot.IsExpanded = ((global::Microsoft.UI.Xaml.Controls.Expander)(obj115.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup)).IsExpanded;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
        private partial class CameraSettingsTemplates_obj131_Bindings:
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// The option view model the TextBlock currently shows. Only a non-null argument to
            /// SetDataRoot replaces it.
            /// </summary>
            private Obvoto.Studio.ViewModels.Settings.Camera.FramePresetOptionViewModel dataRoot;
            /// <summary>
            /// Set by phase 0 of ProcessBindings and by Update, and cleared by StopTracking.
            /// Initialize skips its full update while this is true.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// The two flag bits sit at the top of the int. Since list phases arrive as 1 &lt;&lt;
            /// phase, phases 0 to 29 never collide with NOT_PHASED (1 &lt;&lt; 31) or DATA_CHANGED
            /// (1 &lt;&lt; 30).
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);
            /// <summary>
            /// Becomes true the first time list-driven binding removes the DataContextChanged
            /// handler, so that removal happens once.
            /// </summary>
            private bool removedDataContextHandler = false;
            /// <summary>
            /// The TextBlock, held weakly and set by Connect.
            /// </summary>
            private global::System.WeakReference obj131;

            /// <summary>
            /// Owns the PropertyChanged subscription to dataRoot.
            /// </summary>
            private CameraSettingsTemplates_obj131_BindingsTracking bindingsTracking;

            public CameraSettingsTemplates_obj131_Bindings()
            {
                // The tracker receives this object but keeps only a weak reference to it.
                this.bindingsTracking = new CameraSettingsTemplates_obj131_BindingsTracking(this);
            }

            public void Connect(int connectionId, global::System.Object target)
            {
                // Only connection id 131 is handled here; any other id is ignored.
                if (connectionId == 131)
                {
                    this.obj131 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target));
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // This template has no nested binding connectors.
                return null;
            }

            /// <summary>
            /// When the element's DataContext becomes a non-null object, that object becomes
            /// dataRoot and a full update runs. With a null DataContext, SetDataRoot still releases
            /// the listener, but dataRoot and the shown text stay as they were.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                 if (this.SetDataRoot(args.NewValue))
                 {
                    this.Update();
                 }
            }

            /// <summary>
            /// Entry point for a list's ContainerContentChanging event. nextPhase stays -1, so no
            /// further phase is requested for this template.
            /// </summary>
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
            /// Phase 0 binds the container to its new item and switches the template from
            /// DataContext-driven to list-driven updates by detaching the DataContextChanged
            /// handler once. Each call then runs Update_ with the phase as a single bit. For
            /// example, phase 0 gives 1 and sets DisplayName, while phase 1 gives 2, which no mask
            /// here matches, so nothing changes.
            /// </summary>
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if (phase == 0)
                {
                    nextPhase = -1;
                    // The return value is ignored here because Update_ below receives the item
                    // directly.
                    this.SetDataRoot(item);
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        global::Microsoft.UI.Xaml.Controls.TextBlock rootElement = this.obj131.Target as global::Microsoft.UI.Xaml.Controls.TextBlock;
                        if (rootElement != null)
                        {
                            rootElement.DataContextChanged -= this.DataContextChangedHandler;
                        }
                    }
                    this.initialized = true;
                }
                this.Update_(global::WinRT.CastExtensions.As<Obvoto.Studio.ViewModels.Settings.Camera.FramePresetOptionViewModel>(item), 1 << phase);
            }

            /// <summary>
            /// Recycling keeps dataRoot and initialized but drops the subscription, so a recycled
            /// container stops reacting to its old item until it is bound again.
            /// </summary>
            public void Recycle()
            {
                this.bindingsTracking.ReleaseAllListeners();
            }

            /// <summary>
            /// Runs a full update only if neither phase 0 nor an earlier Update has already run.
            /// </summary>
            public void Initialize()
            {
                if (!this.initialized)
                {
                    this.Update();
                }
            }

            /// <summary>
            /// NOT_PHASED satisfies every phase mask, so all bindings are applied from the current
            /// dataRoot.
            /// </summary>
            public void Update()
            {
                this.Update_(this.dataRoot, NOT_PHASED);
                this.initialized = true;
            }

            /// <summary>
            /// Stops listening and clears initialized, so a later Initialize performs a full update
            /// again.
            /// </summary>
            public void StopTracking()
            {
                this.bindingsTracking.ReleaseAllListeners();
                this.initialized = false;
            }

            /// <summary>
            /// This template has no elements that can be loaded or unloaded on demand, so every
            /// call is rejected with an exception.
            /// </summary>
            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            /// <summary>
            /// The old subscription is dropped first, even for a null argument. The method returns
            /// true only when a new root was set, and DataContextChangedHandler uses that to decide
            /// whether to update.
            /// </summary>
            public bool SetDataRoot(global::System.Object newDataRoot)
            {
                this.bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<Obvoto.Studio.ViewModels.Settings.Camera.FramePresetOptionViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Subscribes to obj through the tracker and, for a non-null obj whose phase matches,
            /// refreshes the text.
            /// </summary>
            private void Update_(Obvoto.Studio.ViewModels.Settings.Camera.FramePresetOptionViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_(obj);
                if (((object)obj != null) && ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0))
                {
                    this.Update_DisplayName(obj.DisplayName, phase);
                }
            }
            /// <summary>
            /// Writes DisplayName into the TextBlock if it is still alive. Because the mask
            /// includes DATA_CHANGED, property notifications refresh it as well.
            /// </summary>
            private void Update_DisplayName(string obj, int phase)
            {

                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if(obj131.Target is global::Microsoft.UI.Xaml.Controls.TextBlock element131 && element131 != null)
                    {
                        CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(element131, obj, null);
                    }
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private partial class CameraSettingsTemplates_obj131_BindingsTracking
            {
                /// <summary>
                /// Weak for the same reason as in the obj115 tracker: the view model's event list
                /// must not keep this binding object alive.
                /// </summary>
                private global::System.WeakReference<CameraSettingsTemplates_obj131_Bindings> weakRefToBindingObj; 

                public CameraSettingsTemplates_obj131_BindingsTracking(CameraSettingsTemplates_obj131_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates_obj131_Bindings>(obj);
                }

                /// <summary>
                /// Clears the reference and releases the subscription the first time the binding
                /// object is found collected, so later events return without doing work.
                /// </summary>
                public CameraSettingsTemplates_obj131_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates_obj131_Bindings bindingObject = null;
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
                /// This template subscribes only to its root view model, so releasing means
                /// unsubscribing from it.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                }
            }
        }
    }
}
