/*
 * Keeps two camera-settings templates in step with their view models: a focus-presets editor bound
 * to a FocusPresetsViewModel and a framing group bound to a FrameSettingGroupViewModel. Each
 * binding object copies view-model values onto its connected controls through the shared
 * XamlBindingSetters. It picks which values to write by testing a phase bit mask, where bit 0
 * marks phase 0, bit 31 a full unphased update and bit 30 a property-change refresh. A companion
 * tracking class holds the binding object only through a weak reference, subscribes to the view
 * model's PropertyChanged, routes each named change back to the matching update method, and writes
 * the segmented control's SelectedIndex back to the view model. The framing template also
 * snapshots the bound values of elements that get unloaded, reapplies them when those elements
 * connect again, and drains a queue of connection ids after each pass to load or unload its two
 * optional rows.
 */
#pragma warning disable 1591

namespace Obvoto.Studio.Ui
{
    public sealed partial class CameraSettingsTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {

        private partial class CameraSettingsTemplates_obj103_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// Applies the focus-presets view model to the template for one pass. The
            /// PropertyChanged subscription is moved to obj first, then each value is written only
            /// if its mask matches phase. For example, phase 1 (phase 0) or int.MinValue (bit 31)
            /// writes every value including both commands, while 1 &lt;&lt; 30 on its own would
            /// skip the two commands. A null obj skips every view-model value but still sets the
            /// glyph, queues the three status functions and completes the pass.
            /// </summary>
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.FocusPresetsViewModel obj, int phase)
            {
                // Runs before the null check so the previous view model is unhooked even when obj
                // is null; dataRoot itself only changes when obj is non-null.
                bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    // The mask combines bit 0, bit 31 and bit 30, so IsEnabled is rewritten on
                    // phase 0, on a full update and on a property-change refresh.
                    if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                    {
                        Update_IsEnabled(obj.IsEnabled, phase);
                    }
                    // The commands leave out bit 30, and the tracking handler below has no case
                    // for either command, so a replaced command object is picked up by a phase-0
                    // or full update rather than by its notification.
                    if ((phase & ((1 << 0) | (1 << 31))) != 0)
                    {
                        Update_DiscardCommand(obj.DiscardCommand, phase);
                    }
                    if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                    {
                        Update_IsDirty(obj.IsDirty, phase);
                    }
                    if ((phase & ((1 << 0) | (1 << 31))) != 0)
                    {
                        Update_SaveCommand(obj.SaveCommand, phase);
                    }
                    if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                    {
                        // These four values share one mask; each of the three dirty-flag methods
                        // also re-queues its matching status function.
                        Update_SelectedSegmentIndex(obj.SelectedSegmentIndex, phase);
                        Update_IsNearDirty(obj.IsNearDirty, phase);
                        Update_IsMidDirty(obj.IsMidDirty, phase);
                        Update_IsFarDirty(obj.IsFarDirty, phase);
                    }
                }
                Update_Obvoto_Icons_ObvotoIcons_Reset_Outlined_M("\uEF4C", phase);
                // Queues all three status functions again after the dirty-flag methods have queued
                // them. PendingFunctionBindings is keyed by name, so each later store replaces the
                // earlier entry, and one entry per function remains.
                Update_Obvoto_Studio_Ui_CameraSettingsTemplates_M_FocusPresetItemStatus_569096438(phase);
                Update_Obvoto_Studio_Ui_CameraSettingsTemplates_M_FocusPresetItemStatus_3088452231(phase);
                Update_Obvoto_Studio_Ui_CameraSettingsTemplates_M_FocusPresetItemStatus_2984086566(phase);
                // Runs only after every value and function entry for this pass is in place.
                CompleteUpdate(phase);
            }
            /// <summary>
            /// The root element is read through Target; IsSettingEnabled is set only while that
            /// target is alive and is a DeviceSetting, and otherwise the value is dropped.
            /// </summary>
            private void Update_IsEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    if ((obj103.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled((obj103.Target as global::Obvoto.Studio.Ui.DeviceSetting), obj);
                    }
                }
            }

            /// <summary>
            /// DiscardCommand goes to obj104, passing null as the fallback value.
            /// </summary>
            private void Update_DiscardCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(obj104, obj, /*fallbackValue*/ null);
                }
            }
            /// <summary>
            /// IsDirty drives the Visibility of obj104, the same control that holds DiscardCommand.
            /// The converter result is unboxed to Visibility, so the converter found by
            /// LookupConverter must return a Visibility.
            /// </summary>
            private void Update_IsDirty(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj104, (global::Microsoft.UI.Xaml.Visibility)LookupConverter("BoolToVisibleConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), /*ConverterParameter*/ null, /*ConverterLanguage*/ null));
                }
            }

            /// <summary>
            /// SaveCommand goes to obj105, a separate control from the discard one, and like
            /// DiscardCommand it is not refreshed on bit 30.
            /// </summary>
            private void Update_SaveCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(obj105, obj, /*fallbackValue*/ null);
                }
            }
            /// <summary>
            /// The glyph string comes in as a constant from Update_ and is applied to obj106 only
            /// on phase 0 or a full update.
            /// </summary>
            private void Update_Obvoto_Icons_ObvotoIcons_Reset_Outlined_M(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(obj106, obj, /*fallbackValue*/ null);
                }
            }
            /// <summary>
            /// If the index actually changes, the SelectedIndex callback registered by
            /// RegisterTwoWayListener_107 fires and, once initialized, copies the same value back
            /// into the view model.
            /// </summary>
            private void Update_SelectedSegmentIndex(int obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedIndex(obj107, obj);
                }
            }
            /// <summary>
            /// Queues the near status function through a method that checks the same mask, then
            /// shows or hides obj108 from the near flag via the converter.
            /// </summary>
            private void Update_IsNearDirty(bool obj, int phase)
            {
                Update_Obvoto_Studio_Ui_CameraSettingsTemplates_M_FocusPresetItemStatus_569096438(phase);
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj108, (global::Microsoft.UI.Xaml.Visibility)LookupConverter("BoolToVisibleConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), /*ConverterParameter*/ null, /*ConverterLanguage*/ null));
                }
            }
            /// <summary>
            /// Same pattern as the near flag, for the mid status function and obj109.
            /// </summary>
            private void Update_IsMidDirty(bool obj, int phase)
            {
                Update_Obvoto_Studio_Ui_CameraSettingsTemplates_M_FocusPresetItemStatus_3088452231(phase);
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj109, (global::Microsoft.UI.Xaml.Visibility)LookupConverter("BoolToVisibleConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), /*ConverterParameter*/ null, /*ConverterLanguage*/ null));
                }
            }
            /// <summary>
            /// Same pattern again, for the far status function and obj110.
            /// </summary>
            private void Update_IsFarDirty(bool obj, int phase)
            {
                Update_Obvoto_Studio_Ui_CameraSettingsTemplates_M_FocusPresetItemStatus_2984086566(phase);
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj110, (global::Microsoft.UI.Xaml.Visibility)LookupConverter("BoolToVisibleConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), /*ConverterParameter*/ null, /*ConverterLanguage*/ null));
                }
            }

            /// <summary>
            /// Nothing is invoked here: the Invoke delegate is only stored under a fixed key. A
            /// second store in the same pass overwrites the first, so each function is pending at
            /// most once.
            /// </summary>
            private void Update_Obvoto_Studio_Ui_CameraSettingsTemplates_M_FocusPresetItemStatus_569096438(int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    this.PendingFunctionBindings["Obvoto_Studio_Ui_CameraSettingsTemplates_M_FocusPresetItemStatus_569096438"] = this.Invoke_Obvoto_Studio_Ui_CameraSettingsTemplates_M_FocusPresetItemStatus_569096438;
                }
            }
            private void Update_Obvoto_Studio_Ui_CameraSettingsTemplates_M_FocusPresetItemStatus_3088452231(int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    this.PendingFunctionBindings["Obvoto_Studio_Ui_CameraSettingsTemplates_M_FocusPresetItemStatus_3088452231"] = this.Invoke_Obvoto_Studio_Ui_CameraSettingsTemplates_M_FocusPresetItemStatus_3088452231;
                }
            }
            private void Update_Obvoto_Studio_Ui_CameraSettingsTemplates_M_FocusPresetItemStatus_2984086566(int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    this.PendingFunctionBindings["Obvoto_Studio_Ui_CameraSettingsTemplates_M_FocusPresetItemStatus_2984086566"] = this.Invoke_Obvoto_Studio_Ui_CameraSettingsTemplates_M_FocusPresetItemStatus_2984086566;
                }
            }
            /// <summary>
            /// Copies the control's SelectedIndex into the view model. The initialized check keeps
            /// index changes raised while the template is first being set up from reaching the view
            /// model, and a null dataRoot leaves nowhere to write.
            /// </summary>
            private void UpdateTwoWay_107_SelectedIndex()
            {
                if ((initialized) && (dataRoot != null))
                {
                    dataRoot.SelectedSegmentIndex = obj107.SelectedIndex;
                }
            }
            /// <summary>
            /// The view model's PropertyChanged handler lives on this tracker, and the tracker
            /// holds the binding object only through a WeakReference, so the subscription does not
            /// keep the binding object reachable from the view model. After the binding object is
            /// collected, every lookup here returns null and the handlers do nothing.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private class CameraSettingsTemplates_obj103_BindingsTracking
            {
                /// <summary>
                /// Set once in the constructor and cleared to null the first time its target is
                /// found collected; after that TryGetBindingObject always returns null.
                /// </summary>
                private global::System.WeakReference<global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj103_Bindings> weakRefToBindingObj;

                public CameraSettingsTemplates_obj103_BindingsTracking(global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj103_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj103_Bindings>(obj);
                }

                // Get a reference to the strongly-typed binding object.
                public global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj103_Bindings TryGetBindingObject()
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj103_Bindings bindingObject = null;
                    if (weakRefToBindingObj != null)
                    {
                        // A failed TryGetTarget leaves bindingObject null, which triggers the
                        // clean-up branch below.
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
                /// Passing null removes the handler from the current data root without choosing a
                /// new one; dataRoot keeps its old value.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                }
                /// <summary>
                /// Routes a PropertyChanged notification back to the binding object with the
                /// DATA_CHANGED flag. A null or empty PropertyName counts as all properties
                /// changed, so every value that listens to bit 30 is refreshed. A named property
                /// refreshes only its own value, and names with no case still reach CompleteUpdate.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj103_Bindings bindingObject = TryGetBindingObject();
                    if (bindingObject != null)
                    {
                        string propName = e.PropertyName;
                        // A sender that is not a FocusPresetsViewModel gives null here, so no
                        // value is updated but the pass is still completed.
                        global::Obvoto.Studio.ViewModels.Settings.Camera.FocusPresetsViewModel viewModel = sender as global::Obvoto.Studio.ViewModels.Settings.Camera.FocusPresetsViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (viewModel != null)
                            {
                                // The two commands are left out because their update methods
                                // ignore the DATA_CHANGED bit.
                                bindingObject.Update_IsEnabled(viewModel.IsEnabled, DATA_CHANGED);
                                bindingObject.Update_IsDirty(viewModel.IsDirty, DATA_CHANGED);
                                bindingObject.Update_SelectedSegmentIndex(viewModel.SelectedSegmentIndex, DATA_CHANGED);
                                bindingObject.Update_IsNearDirty(viewModel.IsNearDirty, DATA_CHANGED);
                                bindingObject.Update_IsMidDirty(viewModel.IsMidDirty, DATA_CHANGED);
                                bindingObject.Update_IsFarDirty(viewModel.IsFarDirty, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // Matches the view-model property names exactly; a renamed property
                            // would silently stop refreshing its control.
                            switch (propName)
                            {
                                case "IsEnabled":
                                    {
                                        if (viewModel != null)
                                        {
                                            bindingObject.Update_IsEnabled(viewModel.IsEnabled, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsDirty":
                                    {
                                        if (viewModel != null)
                                        {
                                            bindingObject.Update_IsDirty(viewModel.IsDirty, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "SelectedSegmentIndex":
                                    {
                                        if (viewModel != null)
                                        {
                                            bindingObject.Update_SelectedSegmentIndex(viewModel.SelectedSegmentIndex, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsNearDirty":
                                    {
                                        if (viewModel != null)
                                        {
                                            bindingObject.Update_IsNearDirty(viewModel.IsNearDirty, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsMidDirty":
                                    {
                                        if (viewModel != null)
                                        {
                                            bindingObject.Update_IsMidDirty(viewModel.IsMidDirty, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsFarDirty":
                                    {
                                        if (viewModel != null)
                                        {
                                            bindingObject.Update_IsFarDirty(viewModel.IsFarDirty, DATA_CHANGED);
                                        }
                                    }
                                    break;
                            }
                        }
                        // Runs for every live binding object, including unmatched names, so each
                        // notification ends in exactly one completion.
                        bindingObject.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// Moves the PropertyChanged subscription by first unsubscribing from the current
                /// dataRoot, then storing and subscribing to obj. Unsubscribing first means a
                /// repeat call with the same view model does not attach a second handler. A null
                /// obj only unsubscribes.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Camera.FocusPresetsViewModel obj)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj103_Bindings bindingObject = TryGetBindingObject();
                    if (bindingObject != null)
                    {
                        // Assumes dataRoot implements INotifyPropertyChanged; the cast result is
                        // used directly.
                        if (bindingObject.dataRoot != null)
                        {
                            (bindingObject.dataRoot as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged_;
                        }
                        if (obj != null)
                        {
                            bindingObject.dataRoot = obj;
                            (obj as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged_;
                        }
                    }
                }

                /// <summary>
                /// Registers a dependency-property callback on the segmented control's
                /// SelectedIndex. Each change looks up the binding object through the weak
                /// reference and, only if it is still alive, hands the new index to
                /// UpdateTwoWay_107_SelectedIndex.
                /// </summary>
                public void RegisterTwoWayListener_107(global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedIndexProperty, (sender, prop) =>
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj103_Bindings bindingObject = TryGetBindingObject();
                        if (bindingObject != null)
                        {
                            bindingObject.UpdateTwoWay_107_SelectedIndex();
                        }
                    });
                }
            }
            /// <summary>
            /// Takes only the phase, the same single parameter that the function-binding update
            /// methods receive.
            /// </summary>
            private delegate void InvokeFunctionDelegate(int phase);
        }


        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
        private partial class CameraSettingsTemplates_obj115_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// The framing view model currently bound. It is replaced by SetDataRoot and by
            /// UpdateChildListeners_, and it is read by Update to rerun a full pass.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Camera.FrameSettingGroupViewModel dataRoot;
            /// <summary>
            /// Stays false until the first full update or phase-0 pass; StopTracking resets it so
            /// the next Initialize runs Update again.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// Bit 31, which is int.MinValue as an int; it marks a full pass outside phased
            /// processing and is included in every mask below.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            /// <summary>
            /// Bit 30 (1073741824); it marks a refresh from a PropertyChanged notification. Masks
            /// without it skip values that only change on full or phase-0 passes.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);
            /// <summary>
            /// Set through SetConverterLookupRoot. LookupConverter calls ContainsKey on it, so it
            /// must be set before any converter is looked up.
            /// </summary>
            private global::Microsoft.UI.Xaml.ResourceDictionary localResources;
            /// <summary>
            /// Makes sure the DataContextChanged handler is detached only once, on the first
            /// phase-0 pass.
            /// </summary>
            private bool removedDataContextHandler = false;

            // Fields for each control that has bindings.
            private global::System.WeakReference obj115;
            /// <summary>
            /// Receives the whole view model rather than single values.
            /// </summary>
            private global::Obvoto.Studio.Ui.FramingFlyoutControl obj116;
            private global::Microsoft.UI.Xaml.Controls.StackPanel obj117;
            /// <summary>
            /// UpdateUnloadedElement reads this flag to choose between realizing the presets row
            /// through FindName (true) and unloading it (false).
            /// </summary>
            private bool obj117LoadDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.StackPanel obj118;
            private bool obj118LoadDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.ContentPresenter obj119;
            /// <summary>
            /// Snapshot of obj119's Content, taken when the element is disconnected and reapplied
            /// by Connect when it connects again.
            /// </summary>
            private System.Object obj119ContentDeferredValue;
            /// <summary>
            /// Before any disconnect this holds the enum default, Visibility.Visible.
            /// </summary>
            private global::Microsoft.UI.Xaml.Visibility obj119VisibilityDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.Grid obj120;
            private global::Microsoft.UI.Xaml.Visibility obj120VisibilityDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.ContentPresenter obj121;
            private System.Object obj121ContentDeferredValue;
            private global::Microsoft.UI.Xaml.Visibility obj121VisibilityDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.ContentPresenter obj122;
            private System.Object obj122ContentDeferredValue;
            private global::Microsoft.UI.Xaml.Visibility obj122VisibilityDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.ContentPresenter obj123;
            private System.Object obj123ContentDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.Button obj124;
            /// <summary>
            /// Starts false, so if Connect sees the button before any disconnect it sets IsEnabled
            /// to false until another write replaces it.
            /// </summary>
            private bool obj124IsEnabledDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.FontIcon obj125;
            /// <summary>
            /// Starts null and is filled from the icon's Glyph when the icon is disconnected.
            /// </summary>
            private string obj125GlyphDeferredValue;

            // Stores update state for each control.
            private CameraSettingsTemplates_obj115_BindingsTracking bindingsTracking;
            /// <summary>
            /// Connection ids waiting for a load or unload decision. CompleteUpdate drains the
            /// queue in arrival order, and UpdateUnloadedElement accepts only 117 and 118.
            /// </summary>
            private global::System.Collections.Generic.Queue<int> UnloadedElementsToUpdate = new global::System.Collections.Generic.Queue<int>();

            /// <summary>
            /// The tracker gets a weak reference back to this object before any connection or
            /// update uses it.
            /// </summary>
            public CameraSettingsTemplates_obj115_Bindings()
            {
                bindingsTracking = new CameraSettingsTemplates_obj115_BindingsTracking(this);
            }
            /// <summary>
            /// Stores each connected element by its connection id. For elements that can be
            /// unloaded, it at once reapplies the values captured at their last disconnect, so a
            /// reloaded element shows what it showed before. Unknown ids fall to the default case
            /// and are ignored.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch (connectionId)
                {
                    default:
                        break;
                    case 115:
                        {
                            // The root group is held through a WeakReference and read through
                            // Target everywhere below, unlike the other elements, which are held
                            // directly.
                            obj115 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup>(target));
                            bindingsTracking.RegisterTwoWayListener_115(obj115.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup);
                        }
                        break;
                    case 116:
                        {
                            // The flyout has no deferred values; it is given the view model by
                            // Update_.
                            this.obj116 = global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.FramingFlyoutControl>(target);
                        }
                        break;
                    case 117:
                        {
                            this.obj117 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                        }
                        break;
                    case 118:
                        {
                            this.obj118 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                        }
                        break;
                    case 119:
                        {
                            this.obj119 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ContentPresenter>(target);
                            if (this.obj119 != null)
                            {
                                global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentPresenter_Content(this.obj119, this.obj119ContentDeferredValue, /*fallbackValue*/ null);
                            }
                            if (this.obj119 != null)
                            {
                                global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj119, this.obj119VisibilityDeferredValue);
                            }
                        }
                        break;
                    case 120:
                        {
                            this.obj120 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                            if (this.obj120 != null)
                            {
                                global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj120, this.obj120VisibilityDeferredValue);
                            }
                        }
                        break;
                    case 121:
                        {
                            this.obj121 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ContentPresenter>(target);
                            if (this.obj121 != null)
                            {
                                global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentPresenter_Content(this.obj121, this.obj121ContentDeferredValue, /*fallbackValue*/ null);
                            }
                            if (this.obj121 != null)
                            {
                                global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj121, this.obj121VisibilityDeferredValue);
                            }
                        }
                        break;
                    case 122:
                        {
                            this.obj122 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ContentPresenter>(target);
                            if (this.obj122 != null)
                            {
                                global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentPresenter_Content(this.obj122, this.obj122ContentDeferredValue, /*fallbackValue*/ null);
                            }
                            if (this.obj122 != null)
                            {
                                global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj122, this.obj122VisibilityDeferredValue);
                            }
                        }
                        break;
                    case 123:
                        {
                            // This presenter only restores Content; its visibility is not tracked.
                            this.obj123 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ContentPresenter>(target);
                            if (this.obj123 != null)
                            {
                                global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentPresenter_Content(this.obj123, this.obj123ContentDeferredValue, /*fallbackValue*/ null);
                            }
                        }
                        break;
                    case 124:
                        {
                            this.obj124 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                            if (this.obj124 != null)
                            {
                                global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(this.obj124, this.obj124IsEnabledDeferredValue);
                            }
                        }
                        break;
                    case 125:
                        {
                            this.obj125 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                            if (this.obj125 != null)
                            {
                                global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(this.obj125, this.obj125GlyphDeferredValue, /*fallbackValue*/ null);
                            }
                        }
                        break;
                }
            } // Connect

            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // This template hands out no nested binding connectors.
                return null;
            }

            /// <summary>
            /// Handles DataContextChanged on the root group until the first phase-0 pass removes
            /// it. A null new data context still releases the listeners inside SetDataRoot, but
            /// SetDataRoot returns false, so no update runs and dataRoot keeps the old view model.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }

            /// <summary>
            /// Adapter for list containers that forwards item, index and phase and returns the next
            /// phase wanted; -1 means no further phase is requested.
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
            /// In phase 0 the item becomes the data root, the DataContextChanged handler is
            /// detached once so the container alone drives updates, and the template is marked
            /// initialized. Every phase then calls Update_ with 1 &lt;&lt; phase. Phase 0 gives 1,
            /// which matches every mask containing bit 0. Phase 2 gives 4, which none of the masks
            /// here contain, so the values they guard are left as they are.
            /// </summary>
            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if (phase == 0)
                {
                    nextPhase = -1;
                    SetDataRoot(item);
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        // If the root group has already been collected, the detach is skipped, but
                        // the flag still stays set.
                        var element = obj115.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup;
                        if (element != null)
                        {
                            element.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    initialized = true;
                }

                // Runs for every phase, not only phase 0, and passes the raw item again rather
                // than the stored dataRoot.
                Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.FrameSettingGroupViewModel>(item), 1 << phase);
            }
            /// <summary>
            /// Releases the PropertyChanged subscription but, unlike StopTracking, leaves
            /// initialized as it is.
            /// </summary>
            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }

            // IDataTemplateComponent

            // Process bindings for "phase 0" updates (forTemplate but without x:Phase).
            public void Initialize()
            {
                // A template already brought up by Update or by a phase-0 pass is not updated
                // again here.
                if (!initialized)
                {
                    Update();
                }
            }

            // Update all bindings.
            public void Update()
            {
                // Uses the stored dataRoot and NOT_PHASED, so every mask matches; initialized is
                // set only after the pass ends.
                Update_(dataRoot, NOT_PHASED);
                initialized = true;
            }

            // Stop tracking updates.
            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                // Clearing the flag means the next Initialize call performs a full update again.
                initialized = false;
            }

            // Disconnect unloaded object.
            public void DisconnectUnloadedObject(int connectionId)
            {
                // Before dropping an element reference, copies its bound properties into the
                // deferred fields so Connect can restore them, then recurses into the elements
                // nested inside it. 117 covers 123 and 124, 124 covers 125, 118 covers 119 and
                // 120, and 120 covers 121 and 122. For example, disconnecting 118 saves Content
                // and Visibility for 119, 121 and 122, and Visibility for 120. Any other id,
                // including 115 and 116, throws ArgumentException.
                switch (connectionId)
                {
                    case 117:
                        // The rows themselves keep no snapshot; only their nested elements' values
                        // are saved, and the recursion runs even when this field is already null.
                        if (this.obj117 != null)
                        {
                            this.obj117 = null;
                        }
                        DisconnectUnloadedObject(123);
                        DisconnectUnloadedObject(124);
                        break;
                    case 118:
                        if (this.obj118 != null)
                        {
                            this.obj118 = null;
                        }
                        DisconnectUnloadedObject(119);
                        DisconnectUnloadedObject(120);
                        break;
                    case 119:
                        if (this.obj119 != null)
                        {
                            this.obj119ContentDeferredValue = this.obj119.Content;
                            this.obj119VisibilityDeferredValue = this.obj119.Visibility;
                            this.obj119 = null;
                        }
                        break;
                    case 120:
                        if (this.obj120 != null)
                        {
                            this.obj120VisibilityDeferredValue = this.obj120.Visibility;
                            this.obj120 = null;
                        }
                        DisconnectUnloadedObject(121);
                        DisconnectUnloadedObject(122);
                        break;
                    case 121:
                        if (this.obj121 != null)
                        {
                            this.obj121ContentDeferredValue = this.obj121.Content;
                            this.obj121VisibilityDeferredValue = this.obj121.Visibility;
                            this.obj121 = null;
                        }
                        break;
                    case 122:
                        if (this.obj122 != null)
                        {
                            this.obj122ContentDeferredValue = this.obj122.Content;
                            this.obj122VisibilityDeferredValue = this.obj122.Visibility;
                            this.obj122 = null;
                        }
                        break;
                    case 123:
                        if (this.obj123 != null)
                        {
                            this.obj123ContentDeferredValue = this.obj123.Content;
                            this.obj123 = null;
                        }
                        break;
                    case 124:
                        if (this.obj124 != null)
                        {
                            this.obj124IsEnabledDeferredValue = this.obj124.IsEnabled;
                            this.obj124 = null;
                        }
                        DisconnectUnloadedObject(125);
                        break;
                    case 125:
                        if (this.obj125 != null)
                        {
                            this.obj125GlyphDeferredValue = this.obj125.Glyph;
                            this.obj125 = null;
                        }
                        break;
                    default:
                        throw new global::System.ArgumentException("Invalid connectionId.");
                }
            }

            // Unloaded object update methods (for un-parenting generated bindings).
            private void UpdateUnloadedElement(int connectionId)
            {
                // Applies the load flag of one optional row. True realizes the row by name through
                // FindName on the root group. False unloads the row and disconnects its subtree,
                // which saves the nested values. Any id other than 117 or 118 throws.
                switch (connectionId)
                {
                    case 117:
                        if (obj117LoadDeferredValue)
                        {
                            var element = (obj115.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup) as global::Microsoft.UI.Xaml.FrameworkElement;
                            element.FindName("FramePresetsRow");
                        }
                        else
                        {
                            if (this.obj117 != null)
                            {
                                // Unloading comes first; DisconnectUnloadedObject then still reads
                                // the nested elements through fields it has not yet cleared.
                                global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(this.obj117);
                            }
                            DisconnectUnloadedObject(117);
                        }
                        break;
                    case 118:
                        if (obj118LoadDeferredValue)
                        {
                            var element = (obj115.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup) as global::Microsoft.UI.Xaml.FrameworkElement;
                            element.FindName("InlineFrameControlsRow");
                        }
                        else
                        {
                            if (this.obj118 != null)
                            {
                                global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(this.obj118);
                            }
                            DisconnectUnloadedObject(118);
                        }
                        break;
                    default:
                        throw new global::System.ArgumentException("Invalid connectionId.");
                }
            }

            // Update the source object's DataRoot.
            public bool SetDataRoot(object newDataRoot)
            {
                // Listeners are released before the null check, so even a rejected null root
                // leaves no subscription behind. The new subscription is only made later, when
                // Update_ calls UpdateChildListeners_. Returns true only for a non-null root.
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.FrameSettingGroupViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }

            public void SetConverterLookupRoot(global::Microsoft.UI.Xaml.ResourceDictionary resources)
            {
                localResources = resources;
            }

            public global::Microsoft.UI.Xaml.Data.IValueConverter LookupConverter(string key)
            {
                // Looks in the local dictionary first and falls back to
                // Application.Current.Resources. The result is cast to IValueConverter, so the key
                // must name a converter in one of the two.
                return (global::Microsoft.UI.Xaml.Data.IValueConverter)((localResources.ContainsKey(key)) ? localResources[key] : global::Microsoft.UI.Xaml.Application.Current.Resources[key]);
            }
            /// <summary>
            /// Runs after each pass and drains the whole queue one id at a time; the phase argument
            /// is not read.
            /// </summary>
            private void CompleteUpdate(int phase)
            {
                // Process unloaded object recycling
                while (UnloadedElementsToUpdate.Count > 0)
                {
                    UpdateUnloadedElement(UnloadedElementsToUpdate.Dequeue());
                }
            }
            /// <summary>
            /// Applies the framing view model for one pass. The subscription is moved first, then
            /// values are written by mask. ShowDivider, IsExpanded and the three child view models
            /// also refresh on bit 30, while RestoreDefaultsCommand and the Has flags change only
            /// on phase 0 or a full pass. Queued row loads and unloads run last, after all values
            /// are written.
            /// </summary>
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.FrameSettingGroupViewModel obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_ShowDivider(obj.ShowDivider, phase);
                        Update_IsExpanded(obj.IsExpanded, phase);
                    }
                    if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                    {
                        Update_RestoreDefaultsCommand(obj.RestoreDefaultsCommand, phase);
                        Update_HasFramePresets(obj.HasFramePresets, phase);
                        Update_HasInlineFrameControls(obj.HasInlineFrameControls, phase);
                    }
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_ZoomSettingVm(obj.ZoomSettingVm, phase);
                    }
                    if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                    {
                        Update_HasPanOrTilt(obj.HasPanOrTilt, phase);
                    }
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_PanSettingVm(obj.PanSettingVm, phase);
                        Update_TiltSettingVm(obj.TiltSettingVm, phase);
                        Update_FramePresetsVm(obj.FramePresetsVm, phase);
                    }
                }
                // Sits outside the null check, so a null root is handed to the flyout too, but
                // only on phase 0 or a full update.
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_FramingFlyoutControl_ViewModel(obj116, obj, /*fallbackValue*/ null);
                }
                // A fixed glyph string passed in on every pass; its own method decides whether the
                // phase applies.
                Update_Obvoto_Icons_ObvotoIcons_Crop_Outlined_M("\uEB6B", phase);
                CompleteUpdate(phase);
            }
            /// <summary>
            /// Sets IsDividerVisible on the root group only while its weak target is still alive.
            /// </summary>
            private void Update_ShowDivider(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if ((obj115.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup) != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_IsDividerVisible((obj115.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup), obj);
                    }
                }
            }

        }
    }
}
