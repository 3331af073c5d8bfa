/*
 * Keeps the controls built from the camera settings data templates in step with their view models.
 * Each bindings class holds a data root and references to its bound controls. Its Update methods
 * walk each binding path from the root and push values into the controls through the shared setter
 * helpers and key-named converters; when a target control is not connected yet, the value is kept
 * in a deferred field instead. A nested tracking class subscribes to PropertyChanged on the root
 * and on every intermediate object of a path and routes notifications back into those Update
 * methods with the DATA_CHANGED flag. It reaches its bindings object only through a weak
 * reference. Phase flags choose which bindings run, and a property-changed callback writes the
 * expander's IsExpanded back to the root.
 */
#pragma warning disable 1591

namespace Obvoto.Studio.Ui
{
    public sealed partial class CameraSettingsTemplates :
        global::Microsoft.UI.Xaml.ResourceDictionary,
        global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
#pragma warning disable 1591 // Disable missing documentation warnings for generated IDataTemplateExtension

        private partial class CameraSettingsTemplates_obj118_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension, 
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// Refreshes the ContentPresenter that shows the zoom view model: its Content is the
            /// model itself and its Visibility comes from converting that same model, so both must
            /// change together when the model is swapped.
            /// </summary>
            private void Update_ZoomSettingVm(global::Obvoto.Studio.ViewModels.Settings.Camera.ZoomSettingViewModel obj, int phase)
            {
                // The listener swap runs before the phase check, so even a call whose phase is
                // filtered out moves the subscription to the new zoom model; passing the model
                // already cached changes nothing.
                bindingsTracking.UpdateChildListeners_ZoomSettingVm(obj);
                // Worked mask: ProcessBindings phase 0 arrives as 1 and matches 1 << 0, Update
                // passes NOT_PHASED, and the tracking handlers pass DATA_CHANGED, so all three
                // refresh this binding. A later list phase such as 2 arrives as 4, matches
                // nothing, and is skipped.
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // A null obj122 means the presenter has not been connected; the Content and
                    // Visibility blocks each test it on their own.
                    if (obj122 != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentPresenter_Content(obj122, obj, null);
                    }
                    else
                    {
                        // Kept in the deferred field rather than dropped, so the latest model is
                        // what the presenter should show once it exists.
                        obj122ContentDeferredValue = obj;
                    }
                    if (obj122 != null)
                    {
                        // The converter is looked up by key on every call and gets a null
                        // parameter and language; its result is unboxed to Visibility, so by the
                        // language rules a converter returning any other type makes this cast
                        // throw InvalidCastException.
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj122, (global::Microsoft.UI.Xaml.Visibility)this.LookupConverter("NullToCollapsedConverter").Convert((object)(obj), typeof(global::Microsoft.UI.Xaml.Visibility),  null,  null));
                    }
                    else
                    {
                        // The converted value is stored even though the element is missing, so the
                        // deferred Visibility always matches the deferred Content set just above.
                        obj122VisibilityDeferredValue = (global::Microsoft.UI.Xaml.Visibility)this.LookupConverter("NullToCollapsedConverter").Convert((object)(obj), typeof(global::Microsoft.UI.Xaml.Visibility),  null,  null);
                    }
                }
            }
            /// <summary>
            /// Sets the Visibility of obj123 from a bool through the converter registered as
            /// BoolToVisibleConverter. Its mask leaves out DATA_CHANGED, and no notification
            /// handler in the tracking class calls it, so it is applied only on phase 0 or a full
            /// unphased refresh.
            /// </summary>
            private void Update_HasPanOrTilt(bool obj, int phase)
            {
                // A call carrying only DATA_CHANGED fails this test and leaves the current
                // Visibility as it is.
                if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    if (obj123 != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj123, (global::Microsoft.UI.Xaml.Visibility)this.LookupConverter("BoolToVisibleConverter").Convert((object)(obj), typeof(global::Microsoft.UI.Xaml.Visibility),  null,  null));
                    }
                    else
                    {
                        obj123VisibilityDeferredValue = (global::Microsoft.UI.Xaml.Visibility)this.LookupConverter("BoolToVisibleConverter").Convert((object)(obj), typeof(global::Microsoft.UI.Xaml.Visibility),  null,  null);
                    }
                }
            }
            /// <summary>
            /// Same steps as the zoom update, applied to the pan model and the obj124 presenter:
            /// swap the pan listener, then set Content and the converted Visibility, or keep both
            /// as deferred values.
            /// </summary>
            private void Update_PanSettingVm(global::Obvoto.Studio.ViewModels.Settings.Camera.PanSettingViewModel obj, int phase)
            {
                // Subscribing here is what lets a later change inside the pan model reach
                // PropertyChanged_PanSettingVm and trigger CompleteUpdate.
                bindingsTracking.UpdateChildListeners_PanSettingVm(obj);
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj124 != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentPresenter_Content(obj124, obj, null);
                    }
                    else
                    {
                        obj124ContentDeferredValue = obj;
                    }
                    if (obj124 != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj124, (global::Microsoft.UI.Xaml.Visibility)this.LookupConverter("NullToCollapsedConverter").Convert((object)(obj), typeof(global::Microsoft.UI.Xaml.Visibility),  null,  null));
                    }
                    else
                    {
                        obj124VisibilityDeferredValue = (global::Microsoft.UI.Xaml.Visibility)this.LookupConverter("NullToCollapsedConverter").Convert((object)(obj), typeof(global::Microsoft.UI.Xaml.Visibility),  null,  null);
                    }
                }
            }
            /// <summary>
            /// Same steps again for the tilt model and the obj125 presenter, with its own listener
            /// and deferred fields.
            /// </summary>
            private void Update_TiltSettingVm(global::Obvoto.Studio.ViewModels.Settings.Camera.TiltSettingViewModel obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_TiltSettingVm(obj);
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj125 != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentPresenter_Content(obj125, obj, null);
                    }
                    else
                    {
                        obj125ContentDeferredValue = obj;
                    }
                    if (obj125 != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj125, (global::Microsoft.UI.Xaml.Visibility)this.LookupConverter("NullToCollapsedConverter").Convert((object)(obj), typeof(global::Microsoft.UI.Xaml.Visibility),  null,  null));
                    }
                    else
                    {
                        obj125VisibilityDeferredValue = (global::Microsoft.UI.Xaml.Visibility)this.LookupConverter("NullToCollapsedConverter").Convert((object)(obj), typeof(global::Microsoft.UI.Xaml.Visibility),  null,  null);
                    }
                }
            }
            /// <summary>
            /// Handles the FramePresetsVm path, which has two targets: the obj126 presenter shows
            /// the model itself, and the nested AudioVideoState chain drives the IsEnabled of
            /// obj127.
            /// </summary>
            private void Update_FramePresetsVm(global::Obvoto.Studio.ViewModels.Settings.Camera.FramePresetsViewModel obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_FramePresetsVm(obj);
                // Casting to object makes this a plain reference test, so no equality operator on
                // the view model is involved. With a null model the nested chain is not walked at
                // all, so the AudioVideoState listener is not updated here and obj127 keeps its
                // last IsEnabled.
                if ((object)obj != null && (phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    Update_FramePresetsVm_AudioVideoState(obj.AudioVideoState, phase);
                }
                // This mask has no DATA_CHANGED. For example, when the root raises PropertyChanged
                // for FramePresetsVm, the nested listeners and IsEnabled follow the new model, but
                // obj126 keeps showing the old one until the next phase 0 or unphased refresh.
                if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    if (obj126 != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentPresenter_Content(obj126, obj, null);
                    }
                    else
                    {
                        obj126ContentDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Swaps the AudioVideoState listener even when obj is null, which unsubscribes from
            /// the previous state object, and only then reads IsModifyingSettingsAllowed from a
            /// non-null state.
            /// </summary>
            private void Update_FramePresetsVm_AudioVideoState(global::Obvoto.Studio.ViewModels.IAudioVideoState obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_FramePresetsVm_AudioVideoState(obj);
                if (obj != null && (phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    Update_FramePresetsVm_AudioVideoState_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, phase);
                }
            }
            /// <summary>
            /// Last step of the FramePresetsVm.AudioVideoState.IsModifyingSettingsAllowed path; the
            /// bool goes straight into Control.IsEnabled with no converter.
            /// </summary>
            private void Update_FramePresetsVm_AudioVideoState_IsModifyingSettingsAllowed(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj127 != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj127, obj);
                    }
                    else
                    {
                        // Kept for the control until obj127 is connected, matching the deferred
                        // handling of the other targets.
                        obj127IsEnabledDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets the FontIcon glyph of obj128 from a string. Like the visibility bool above, it
            /// runs only on phase 0 or an unphased refresh and is never refreshed by a change
            /// notification.
            /// </summary>
            private void Update_Obvoto_Icons_ObvotoIcons_Crop_Outlined_M(string obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    if (obj128 != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(obj128, obj, null);
                    }
                    else
                    {
                        obj128GlyphDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Write-back half of the two-way IsExpanded binding. It is reached only from the
            /// callback set up in RegisterTwoWayListener_118, and it does nothing before the first
            /// update has finished or while there is no data root.
            /// </summary>
            private void UpdateTwoWay_118_IsExpanded()
            {
                if (initialized && dataRoot != null)
                {
                    // The element held by obj118 is taken as a DeviceSettingsGroup and read
                    // through the Expander type, so the value written to the root is the control's
                    // IsExpanded at the moment the callback fires.
                    dataRoot.IsExpanded = ((global::Microsoft.UI.Xaml.Controls.Expander)(obj118.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup)).IsExpanded;
                }
            }

            /// <summary>
            /// Tracking object that keeps tracking if the binding^ data source is updated. It also owns
            /// a weak reference to the CameraSettingsTemplates_obj118_Bindings object. When the
            /// CameraSettingsTemplates_obj118_Bindings object is released then the
            /// CameraSettingsTemplates_obj118_BindingsTracking will release all of its event handlers.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private class CameraSettingsTemplates_obj118_BindingsTracking
            {
                /// <summary>
                /// Weak so that the handlers attached to view models never keep the bindings object
                /// alive; it is set to null once the target has been found collected.
                /// </summary>
                private global::System.WeakReference<global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj118_Bindings> weakRefToBindingObj;

                /// <summary>
                /// Each cache field holds the one object of a path step that currently has this
                /// tracker's handler attached, so the next swap knows what to detach.
                /// </summary>
                private global::Obvoto.Studio.ViewModels.Settings.Camera.ZoomSettingViewModel cache_ZoomSettingVm = null;
                private global::Obvoto.Studio.ViewModels.Settings.Camera.PanSettingViewModel cache_PanSettingVm = null;
                private global::Obvoto.Studio.ViewModels.Settings.Camera.TiltSettingViewModel cache_TiltSettingVm = null;
                private global::Obvoto.Studio.ViewModels.Settings.Camera.FramePresetsViewModel cache_FramePresetsVm = null;
                private global::Obvoto.Studio.ViewModels.IAudioVideoState cache_FramePresetsVm_AudioVideoState = null;

                /// <summary>
                /// Takes only a weak reference to the bindings object that creates it, and attaches
                /// no handlers until Update calls begin.
                /// </summary>
                public CameraSettingsTemplates_obj118_BindingsTracking(global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj118_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj118_Bindings>(obj);
                }

                /// <summary>
                /// Every event handler here starts with this call. It returns null when the
                /// bindings object is gone, and the caller then does nothing.
                /// </summary>
                public global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj118_Bindings TryGetBindingObject()
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj118_Bindings target = null;

                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out target);                    
                        // First discovery of a collected target: the reference is cleared and
                        // every handler is detached.
                        if (target == null)
                        {
                            // Release the WeakReference.
                            // This isn't strictly necessary since BindingTracking object holds the only
                            // reference to the WeakReference object and both will get GC'd at the same time.
                            // However, this does make it clear that we are cleaning up unused managed objects.
                            weakRefToBindingObj = null;

                            // The corresponding CameraSettingsTemplates_obj118_Bindings object has been collected.
                            // We can stop tracking because the binding object can't be updated.
                            // This is the safety mechanism to stop tracking in case Recycle wasn't called.
                            ReleaseAllListeners();
                        }
                    }
                    // Null means either that the target was just found collected or that it was
                    // found so earlier.
                    return target;
                }

                /// <summary>
                /// Detaches every handler by moving each path step to null. The root step removes
                /// its handler but leaves bindings.dataRoot assigned, and it only does so while the
                /// bindings object is still reachable.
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
                /// Handles notifications from the root FrameSettingGroupViewModel. Every path that
                /// starts at a root property is refreshed with DATA_CHANGED, which is why the
                /// one-time bindings skip these calls.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj118_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        // The sender is re-read as the root type instead of using dataRoot; a
                        // sender of another type gives null, and then only CompleteUpdate runs.
                        global::Obvoto.Studio.ViewModels.Settings.Camera.FrameSettingGroupViewModel dataSource = sender as global::Obvoto.Studio.ViewModels.Settings.Camera.FrameSettingGroupViewModel;
                        // A null or empty property name is taken to mean that every property may
                        // have changed, so all six root paths are refreshed.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (dataSource != null)
                            {
                                bindings.Update_ShowDivider(dataSource.ShowDivider, DATA_CHANGED);
                                bindings.Update_IsExpanded(dataSource.IsExpanded, DATA_CHANGED);
                                bindings.Update_ZoomSettingVm(dataSource.ZoomSettingVm, DATA_CHANGED);
                                bindings.Update_PanSettingVm(dataSource.PanSettingVm, DATA_CHANGED);
                                bindings.Update_TiltSettingVm(dataSource.TiltSettingVm, DATA_CHANGED);
                                bindings.Update_FramePresetsVm(dataSource.FramePresetsVm, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // Property names not listed here, HasPanOrTilt among them, refresh
                            // nothing and fall through to CompleteUpdate.
                            switch (propName)
                            {
                                case "ShowDivider":
                                    {
                                        if (dataSource != null)
                                        {
                                            bindings.Update_ShowDivider(dataSource.ShowDivider, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsExpanded":
                                    {
                                        if (dataSource != null)
                                        {
                                            bindings.Update_IsExpanded(dataSource.IsExpanded, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "ZoomSettingVm":
                                    {
                                        if (dataSource != null)
                                        {
                                            bindings.Update_ZoomSettingVm(dataSource.ZoomSettingVm, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "PanSettingVm":
                                    {
                                        if (dataSource != null)
                                        {
                                            bindings.Update_PanSettingVm(dataSource.PanSettingVm, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "TiltSettingVm":
                                    {
                                        if (dataSource != null)
                                        {
                                            bindings.Update_TiltSettingVm(dataSource.TiltSettingVm, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "FramePresetsVm":
                                    {
                                        if (dataSource != null)
                                        {
                                            bindings.Update_FramePresetsVm(dataSource.FramePresetsVm, DATA_CHANGED);
                                        }
                                    }
                                    break;
                            }
                        }
                        // Runs after every notification that reaches a live bindings object,
                        // whether or not a case matched.
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                
                /// <summary>
                /// Moves the root subscription. The handler is always removed from the current
                /// dataRoot first, so calling this twice with the same root still leaves exactly
                /// one handler attached.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Camera.FrameSettingGroupViewModel obj)
                {
                    CameraSettingsTemplates_obj118_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        if (bindings.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)bindings.dataRoot).PropertyChanged -= PropertyChanged_;
                        }
                        // A null obj only unsubscribes; dataRoot keeps pointing at the old root,
                        // which is why the later removal in this method stays harmless.
                        if (obj != null)
                        {
                            bindings.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_;
                        }
                    }
                }
                
                /// <summary>
                /// Any property change inside the zoom model only triggers CompleteUpdate; no
                /// Update method runs, because the template binds the model object and none of its
                /// members.
                /// </summary>
                public void PropertyChanged_ZoomSettingVm(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj118_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                
                /// <summary>
                /// Compares the new zoom model with the cached one. On a change it detaches from
                /// the old one and attaches to the new one; with a null argument it only detaches
                /// and clears the cache.
                /// </summary>
                public void UpdateChildListeners_ZoomSettingVm(global::Obvoto.Studio.ViewModels.Settings.Camera.ZoomSettingViewModel obj)
                {
                    if (obj != cache_ZoomSettingVm)
                    {
                        if (cache_ZoomSettingVm != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ZoomSettingVm).PropertyChanged -= PropertyChanged_ZoomSettingVm;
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
                /// Same as the zoom handler: a change in the pan model only triggers
                /// CompleteUpdate.
                /// </summary>
                public void PropertyChanged_PanSettingVm(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj118_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                
                /// <summary>
                /// Same swap rule as the zoom listener, applied to the pan model cache.
                /// </summary>
                public void UpdateChildListeners_PanSettingVm(global::Obvoto.Studio.ViewModels.Settings.Camera.PanSettingViewModel obj)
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
                /// Same as the zoom handler: a change in the tilt model only triggers
                /// CompleteUpdate.
                /// </summary>
                public void PropertyChanged_TiltSettingVm(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj118_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                
                /// <summary>
                /// Same swap rule, applied to the tilt model cache.
                /// </summary>
                public void UpdateChildListeners_TiltSettingVm(global::Obvoto.Studio.ViewModels.Settings.Camera.TiltSettingViewModel obj)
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
                /// Only AudioVideoState matters on the presets model. A null or empty name, or that
                /// exact name, re-walks the nested chain; any other name just completes the update.
                /// </summary>
                public void PropertyChanged_FramePresetsVm(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj118_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        // Read from the sender, so a sender that is not a FramePresetsViewModel
                        // leaves the chain untouched.
                        global::Obvoto.Studio.ViewModels.Settings.Camera.FramePresetsViewModel dataSource = sender as global::Obvoto.Studio.ViewModels.Settings.Camera.FramePresetsViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (dataSource != null)
                            {
                                bindings.Update_FramePresetsVm_AudioVideoState(dataSource.AudioVideoState, DATA_CHANGED);
                            }
                        }
                        else if (propName == "AudioVideoState")
                        {
                            if (dataSource != null)
                            {
                                bindings.Update_FramePresetsVm_AudioVideoState(dataSource.AudioVideoState, DATA_CHANGED);
                            }
                        }
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                
                /// <summary>
                /// Same swap rule as the other listeners; the Update_FramePresetsVm call that
                /// reaches this passes a null model as well, and that only detaches.
                /// </summary>
                public void UpdateChildListeners_FramePresetsVm(global::Obvoto.Studio.ViewModels.Settings.Camera.FramePresetsViewModel obj)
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
                /// Only IsModifyingSettingsAllowed on the audio and video state drives a binding. A
                /// null or empty name, or that name, re-reads it into IsEnabled.
                /// </summary>
                public void PropertyChanged_FramePresetsVm_AudioVideoState(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj118_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.IAudioVideoState dataSource = sender as global::Obvoto.Studio.ViewModels.IAudioVideoState;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (dataSource != null)
                            {
                                bindings.Update_FramePresetsVm_AudioVideoState_IsModifyingSettingsAllowed(dataSource.IsModifyingSettingsAllowed, DATA_CHANGED);
                            }
                        }
                        else if (propName == "IsModifyingSettingsAllowed")
                        {
                            if (dataSource != null)
                            {
                                bindings.Update_FramePresetsVm_AudioVideoState_IsModifyingSettingsAllowed(dataSource.IsModifyingSettingsAllowed, DATA_CHANGED);
                            }
                        }
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                
                /// <summary>
                /// Keeps one handler on the current AudioVideoState. For example, when the presets
                /// model swaps its state object A for B, the handler moves from A to B, and A stops
                /// affecting IsEnabled.
                /// </summary>
                public void UpdateChildListeners_FramePresetsVm_AudioVideoState(global::Obvoto.Studio.ViewModels.IAudioVideoState obj)
                {
                    if (obj != cache_FramePresetsVm_AudioVideoState)
                    {
                        if (cache_FramePresetsVm_AudioVideoState != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_FramePresetsVm_AudioVideoState).PropertyChanged -= PropertyChanged_FramePresetsVm_AudioVideoState;
                            cache_FramePresetsVm_AudioVideoState = null;
                        }
                        if (obj != null)
                        {
                            cache_FramePresetsVm_AudioVideoState = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_FramePresetsVm_AudioVideoState;
                        }
                    }
                }
                
                /// <summary>
                /// Hooks the dependency property callback for Expander.IsExpandedProperty on the
                /// group control, so user changes to the expander reach the view model.
                /// </summary>
                public void RegisterTwoWayListener_118(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup sourceObject)
                {
                    // The lambda captures this tracker, not the bindings object, and goes through
                    // the weak reference on each call, so the registered callback does not keep
                    // the bindings alive.
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Expander.IsExpandedProperty, (sender, prop) => {
                        CameraSettingsTemplates_obj118_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_118_IsExpanded();
                        }
                    } );
                }
            } // CameraSettingsTemplates_obj118_BindingsTracking
        }

        /// <summary>
        /// Bindings for a template with one bound element: a TextBlock whose Text follows the
        /// DisplayName of a FramePresetOptionViewModel, with its own tracker for that root.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        private class CameraSettingsTemplates_obj134_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension, 
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// Current root of the template. The tracker assigns it when it subscribes, and
            /// SetDataRoot replaces it only with a non-null item.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Camera.FramePresetOptionViewModel dataRoot;

            /// <summary>
            /// False until a first full update or phase 0 has run; Initialize uses it to avoid a
            /// second full refresh.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// The sign bit, with DATA_CHANGED just below it, so both stay clear of the per-phase
            /// bits 1 &lt;&lt; phase that ProcessBindings builds for phases 0 to 29.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);

            /// <summary>
            /// Set once the DataContextChanged handler has been taken off the TextBlock, so the
            /// removal happens a single time even though phase 0 can run many times as containers
            /// are reused.
            /// </summary>
            private bool removedDataContextHandler = false;

            // Fields for each control that has Bindings.
            private global::System.WeakReference obj134;

            /// <summary>
            /// Created in the constructor and kept for the object's lifetime; it holds only a weak
            /// link back to this object.
            /// </summary>
            private CameraSettingsTemplates_obj134_BindingsTracking bindingsTracking;

            public CameraSettingsTemplates_obj134_Bindings()
            {
                bindingsTracking = new CameraSettingsTemplates_obj134_BindingsTracking(this);
            }

            // IComponentConnector

            public void Connect(int connectionId, object target)
            {
                // Only connection id 134 is known; any other id is ignored without error.
                switch(connectionId)
                {
                    case 134:
                        {
                            // The TextBlock is held weakly, so every later use must read Target
                            // and allow for null.
                            this.obj134 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target));
                        }
                        break;
                    default:
                        break;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // No element inside this template needs its own connector.
                return null;
            }

            // IDataTemplateComponent

            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                // SetDataRoot returns false for a null DataContext, so a cleared context leaves
                // the text and root unchanged.
                if(SetDataRoot(args.NewValue))
                {
                    
                    Update();
                }
            }

            public bool ProcessBinding(uint phase)
            {
                // Single-phase processing by this overload is not supported; list containers go
                // through ProcessBindings instead.
                throw new global::System.NotSupportedException();
            }
            
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                // Minus one tells the caller that no further phase is needed; the overload below
                // never asks for one.
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)(args.Phase), out nextPhase);
                return nextPhase;
            }

            public void ResetTemplate()
            {
                // Resetting the template only detaches the view model handlers; dataRoot and
                // initialized keep their values.
                Recycle();
            }

            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                // Only phase 0 does setup work. Later phases still reach the Update_ call below,
                // but their mask bit matches no binding.
                switch(phase)
                {
                    case 0:
                        nextPhase = -1;
                        SetDataRoot(item);
                        // After the first phase 0, the container drives updates through this
                        // method, so listening to DataContextChanged as well would refresh the
                        // same item twice.
                        if (!removedDataContextHandler)
                        {
                            removedDataContextHandler = true;
                            global::Microsoft.UI.Xaml.Controls.TextBlock element134 = obj134.Target as global::Microsoft.UI.Xaml.Controls.TextBlock;
                            if (element134 != null)
                            {
                                element134.DataContextChanged -= this.DataContextChangedHandler;
                            }
                        }
                        // Set here because the Update_ call just below is the first real update
                        // for this item.
                        initialized = true;
                        break;
                    default:
                        break;
                }
                // The item is passed directly rather than read from dataRoot. Worked phases: phase
                // 0 gives mask 1 and sets the text; phase 1 gives mask 2, and only the root
                // listener swap runs.
                Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.FramePresetOptionViewModel>(item), 1 << phase );
            }

            /// <summary>
            /// Detaches the handler from the current root so a recycled container no longer reacts
            /// to the old item.
            /// </summary>
            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }
            // Update the entire data tree and apply updates
            public void Initialize()
            {
                // Runs a full update only once; calling it again after Update or a phase 0 does
                // nothing until StopTracking resets the flag.
                if (!initialized)
                {
                    Update();
                }
            }

            public void Update()
            {
                // NOT_PHASED passes every mask check, so every binding, one-time bindings
                // included, is applied from the current dataRoot.
                this.Update_(this.dataRoot, NOT_PHASED);
                
                initialized = true;
            }

            public void StopTracking()
            {
                // Detaches handlers and clears initialized, so a later Initialize performs a fresh
                // full update.
                bindingsTracking.ReleaseAllListeners();
                this.initialized = false;
            }
            public void DisconnectUnloadedObject(int connectionId)
            {
                // Always throws, because this template has no elements that can be unloaded and
                // disconnected.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            public bool SetDataRoot(object newDataRoot)
            {
                // Releasing first takes the handler off the old root before it is replaced; the
                // new root gets a handler only when Update_ later runs UpdateChildListeners_.
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.FramePresetOptionViewModel>(newDataRoot);

                    return true;
                }
                // A null root is rejected, and the old root stays in dataRoot with its handler
                // already removed.
                return false;
            }

            // Update methods for each path node used in binding steps.
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.FramePresetOptionViewModel obj, int phase)
            {
                // The root subscription is refreshed before the null check, so even a null obj
                // detaches the handler from the current root.
                bindingsTracking.UpdateChildListeners_(obj);
                if ((object)obj != null)
                {
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_DisplayName(obj.DisplayName, phase);
                    }
                }
            }

            /// <summary>
            /// Pushes the display name into the TextBlock when the mask allows it; if the TextBlock
            /// has been collected, the value is dropped, since this template keeps no deferred
            /// fields.
            /// </summary>
            private void Update_DisplayName(string obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj134.Target as global::Microsoft.UI.Xaml.Controls.TextBlock != null)
                    {
                     global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj134.Target as global::Microsoft.UI.Xaml.Controls.TextBlock, obj, null);
                    }
                }
            }

            /// <summary>
            /// Tracking object that keeps tracking if the binding^ data source is updated. It also owns
            /// a weak reference to the CameraSettingsTemplates_obj134_Bindings object. When the
            /// CameraSettingsTemplates_obj134_Bindings object is released then the
            /// CameraSettingsTemplates_obj134_BindingsTracking will release all of its event handlers.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private class CameraSettingsTemplates_obj134_BindingsTracking
            {
                /// <summary>
                /// Weak link to the bindings, so the handler on the option view model does not keep
                /// the bindings alive.
                /// </summary>
                private global::System.WeakReference<global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj134_Bindings> weakRefToBindingObj;

                public CameraSettingsTemplates_obj134_BindingsTracking(global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj134_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj134_Bindings>(obj);
                }

                /// <summary>
                /// Same lookup as in the other tracker: on first finding the target collected, it
                /// clears the reference and detaches, and the nested call from ReleaseAllListeners
                /// returns null without recursing.
                /// </summary>
                public global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj134_Bindings TryGetBindingObject()
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj134_Bindings target = null;

                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out target);                    
                        if (target == null)
                        {
                            // Release the WeakReference.
                            // This isn't strictly necessary since BindingTracking object holds the only
                            // reference to the WeakReference object and both will get GC'd at the same time.
                            // However, this does make it clear that we are cleaning up unused managed objects.
                            weakRefToBindingObj = null;

                            // The corresponding CameraSettingsTemplates_obj134_Bindings object has been collected.
                            // We can stop tracking because the binding object can't be updated.
                            // This is the safety mechanism to stop tracking in case Recycle wasn't called.
                            ReleaseAllListeners();
                        }
                    }
                    return target;
                }

                /// <summary>
                /// The root is the only path step that holds a handler, so this single call
                /// releases everything.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                }

                /// <summary>
                /// Refreshes DisplayName on a null or empty property name or on that exact name;
                /// other names are ignored. Unlike the first tracker, it makes no further call
                /// after the update.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj134_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.Settings.Camera.FramePresetOptionViewModel dataSource = sender as global::Obvoto.Studio.ViewModels.Settings.Camera.FramePresetOptionViewModel;
                        if(string.IsNullOrEmpty(propName))
                        {
                            if (dataSource != null)
                            {
                                bindings.Update_DisplayName(dataSource.DisplayName, DATA_CHANGED);
                            }
                        }
                        else if (propName == "DisplayName")
                        {
                            if (dataSource != null)
                            {
                                bindings.Update_DisplayName(dataSource.DisplayName, DATA_CHANGED);
                            }
                        }
                    }
                }

                /// <summary>
                /// Same root swap as in the first tracker: always detach from the current root,
                /// then attach to obj and store it as dataRoot only when obj is non-null.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Camera.FramePresetOptionViewModel obj)
                {
                    CameraSettingsTemplates_obj134_Bindings bindings = TryGetBindingObject();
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
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        private partial class CameraSettingsTemplates_obj130_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension, 
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// Root model for this template, the presets view model; its tracker subscribes to it
            /// in the same way as the other templates.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Camera.FramePresetsViewModel dataRoot;

            /// <summary>
            /// Same flag and phase constants as the other bindings classes, so the same mask
            /// arithmetic applies to this template.
            /// </summary>
            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);

            /// <summary>
            /// Separate from the shared dictionary; it is declared here next to the binding state
            /// of this template.
            /// </summary>
            private global::Microsoft.UI.Xaml.ResourceDictionary localResources;
            private bool removedDataContextHandler = false;

            // Fields for each control that has Bindings.
            private global::System.WeakReference obj130;
            /// <summary>
            /// Unlike obj130, which is held weakly, the ComboBoxEx and Border fields hold strong
            /// references, so these controls stay alive as long as this bindings object does.
            /// </summary>
            private global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx obj131;
            private global::Microsoft.UI.Xaml.Controls.Border obj132;

            private CameraSettingsTemplates_obj130_BindingsTracking bindingsTracking;

            /// <summary>
            /// As in the other bindings classes, the tracker gets a weak link back to this object
            /// before any update runs.
            /// </summary>
            public CameraSettingsTemplates_obj130_Bindings()
            {
                bindingsTracking = new CameraSettingsTemplates_obj130_BindingsTracking(this);
            }
        }
    }
}
