/*
 * Keeps two setting templates in step with their view models. Each bindings class holds the view
 * model it displays as its data root, copies its properties onto a DeviceSetting, a Slider and
 * helper objects, and writes slider moves back into the model. A nested tracking class subscribes
 * to PropertyChanged on the data root and on nested objects: the capture page and its audio/video
 * controller, or an audio/video state. It routes each named change to the matching Update method
 * and holds its bindings object only through a weak reference. Phase bit flags gate every update,
 * with NOT_PHASED for a full refresh and DATA_CHANGED for change notifications. In the first
 * class, converter-driven values are queued during an update and run once each by CompleteUpdate.
 */
namespace Obvoto.Studio.Ui
{
#pragma warning disable 612, 618
    public partial class CommonDataTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class CommonDataTemplates_obj61_Bindings: global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Obvoto.Studio.Ui.CommonDataTemplates.ICommonDataTemplates_Bindings
        {
            /// <summary>
            /// Reads the bitrate from the current data root at the moment an invoker runs, not from
            /// the value handed to Update_EstimatedBitrateValue. When dataRoot is null it returns
            /// false with val set to 0, and the caller then skips the converter and leaves the
            /// control untouched.
            /// </summary>
            private bool TryGet_EstimatedBitrateValue(out decimal val)
            {
                // TryGet_ always succeeds, so the null test on obj2 is the only thing that can
                // make this lookup fail.
                if (TryGet_(out global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingQualitySettingViewModel obj2) && obj2 is not null)
                {
                    val = obj2.EstimatedBitrateValue;
                    return true;
                }
                val = default(decimal);
                return false;
            }
            /// <summary>
            /// Always reports success and hands back dataRoot as it is, even when that is null;
            /// callers must test the value themselves.
            /// </summary>
            private bool TryGet_(out global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingQualitySettingViewModel val)
            {
                val = dataRoot;
                return true;
            }
            /// <summary>
            /// Called from CompleteUpdate after being queued. It formats the current estimated
            /// bitrate with the compact converter and shows the text as the DeviceSetting header
            /// value. The sibling invoker sends the long form to the tooltip instead.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_Converter_M_LocalizeEstimatedBitrateCompact_2291435654(int phase)
            {
                bool tryMoveNextResult = TryGet_EstimatedBitrateValue(out decimal oparg_value_cast);
                // With no data root there is nothing to format, so the header value keeps whatever
                // it last showed.
                if (!tryMoveNextResult)
                {
                    return;
                }
                string functionResult = global::Obvoto.Studio.Ui.Converters.Converter.LocalizeEstimatedBitrateCompact(oparg_value_cast);
                // Only a full refresh or a change notification writes the text; any other phase
                // bit leaves the header value as it was.
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // The target is cast on each use, so a DeviceSetting that is gone, or a target
                    // of another type, skips the setter instead of failing.
                    if (obj61.Target as global::Obvoto.Studio.Ui.DeviceSetting is not null)
                    {
                        Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValue(obj61.Target as global::Obvoto.Studio.Ui.DeviceSetting, functionResult, null);
                    }
                }
            }
            /// <summary>
            /// Same path as the compact invoker, but it uses the long converter text and writes it
            /// to the header value tooltip.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_Converter_M_LocalizeEstimatedBitrate_2291435654(int phase)
            {
                bool tryMoveNextResult = TryGet_EstimatedBitrateValue(out decimal oparg_value_cast);
                if (!tryMoveNextResult)
                {
                    return;
                }
                string functionResult = global::Obvoto.Studio.Ui.Converters.Converter.LocalizeEstimatedBitrate(oparg_value_cast);
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj61.Target as global::Obvoto.Studio.Ui.DeviceSetting is not null)
                    {
                        Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueToolTip(obj61.Target as global::Obvoto.Studio.Ui.DeviceSetting, functionResult, null);
                    }
                }
            }
            /// <summary>
            /// Runs every converter binding queued since the last flush. It swaps in a fresh
            /// dictionary before enumerating, so an entry queued while the invokers run goes to the
            /// new dictionary and is not added to the one being enumerated.
            /// </summary>
            private void CompleteUpdate(int phase)
            {
                System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> toInvoke = PendingFunctionBindings;
                PendingFunctionBindings = new System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
                // Entries are keyed by name, so each converter runs at most once per flush. For
                // example, Update_ queues the compact invoker once through
                // Update_EstimatedBitrateValue and again a few lines later, yet it runs only once
                // here.
                foreach (InvokeFunctionDelegate invoker in toInvoke.Values)
                {
                    invoker.Invoke(phase);
                }
            }
            /// <summary>
            /// Refreshes everything reachable from the root view model for one phase. It first
            /// moves the root PropertyChanged subscription, then pushes property values in groups
            /// chosen by phase bits, queues both bitrate converters and flushes them.
            /// </summary>
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingQualitySettingViewModel obj, int phase)
            {
                // When obj is non-null this also makes obj the dataRoot, which the converter
                // invokers read later during CompleteUpdate.
                bindingsTracking.UpdateChildListeners_(obj);
                if (obj is not null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_EstimatedBitrateValue(obj.EstimatedBitrateValue, phase);
                        Update_CapturePage(obj.CapturePage, phase);
                        Update_SelectedPresetValue(obj.SelectedPresetValue, phase);
                    }
                    // The help link command is set only on a full refresh or the initial-data
                    // phase; PropertyChanged_ has no case for it, so a later change to the command
                    // is not picked up.
                    if ((phase & (NOT_PHASED | DATA_CHANGED_INITIAL)) != 0)
                    {
                        Update_OpenHelpLinkCommand(obj.OpenHelpLinkCommand, phase);
                    }
                }
                // Queued here whatever obj is, so a refresh always schedules both converters when
                // the phase matches; the duplicate entries from Update_EstimatedBitrateValue
                // collapse onto the same dictionary keys.
                Update_Obvoto_Studio_Ui_Converters_Converter_M_LocalizeEstimatedBitrateCompact_2291435654(phase);
                Update_Obvoto_Studio_Ui_Converters_Converter_M_LocalizeEstimatedBitrate_2291435654(phase);
                // Runs the queued converters only after every plain property has been pushed.
                CompleteUpdate(phase);
            }
            /// <summary>
            /// Only queues the two converter invokers, which reread the value from dataRoot when
            /// CompleteUpdate runs.
            /// </summary>
            private void Update_EstimatedBitrateValue(decimal obj, int phase)
            {
                Update_Obvoto_Studio_Ui_Converters_Converter_M_LocalizeEstimatedBitrateCompact_2291435654(phase);
                Update_Obvoto_Studio_Ui_Converters_Converter_M_LocalizeEstimatedBitrate_2291435654(phase);
            }
            /// <summary>
            /// Assigning by key overwrites any earlier entry, so repeated calls within one update
            /// leave a single pending invocation.
            /// </summary>
            private void Update_Obvoto_Studio_Ui_Converters_Converter_M_LocalizeEstimatedBitrateCompact_2291435654(int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_Converter_M_LocalizeEstimatedBitrateCompact_2291435654"] = Invoke_Obvoto_Studio_Ui_Converters_Converter_M_LocalizeEstimatedBitrateCompact_2291435654;
                }
            }
            private void Update_Obvoto_Studio_Ui_Converters_Converter_M_LocalizeEstimatedBitrate_2291435654(int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_Converter_M_LocalizeEstimatedBitrate_2291435654"] = Invoke_Obvoto_Studio_Ui_Converters_Converter_M_LocalizeEstimatedBitrate_2291435654;
                }
            }
            /// <summary>
            /// Moves the PropertyChanged subscription to the new page and then follows it to its
            /// controller. A null page drops the subscription and skips the controller step, so
            /// IsSettingEnabled keeps its last value.
            /// </summary>
            private void Update_CapturePage(global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_CapturePage(obj);
                if (obj is not null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_CapturePage_AudioVideoController(obj.AudioVideoController, phase);
                    }
                }
            }
            /// <summary>
            /// One level deeper than Update_CapturePage: it subscribes to the controller so that
            /// changes to IsModifyingSettingsAllowed arrive through
            /// PropertyChanged_CapturePage_AudioVideoController.
            /// </summary>
            private void Update_CapturePage_AudioVideoController(global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_CapturePage_AudioVideoController(obj);
                if (obj is not null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_CapturePage_AudioVideoController_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, phase);
                    }
                }
            }
            /// <summary>
            /// Enables or disables the whole DeviceSetting from the controller flag, as long as the
            /// element is still reachable.
            /// </summary>
            private void Update_CapturePage_AudioVideoController_IsModifyingSettingsAllowed(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj61.Target as global::Obvoto.Studio.Ui.DeviceSetting is not null)
                    {
                        Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(obj61.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj);
                    }
                }
            }
            /// <summary>
            /// The integer preset is widened to the double Value of the range control obj62, so a
            /// preset of 3 becomes 3.0.
            /// </summary>
            private void Update_SelectedPresetValue(int obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Value(obj62, obj);
                }
            }
            /// <summary>
            /// Attaches the command through the HtmlLinkCommand attached property on obj64. Because
            /// of its phase mask, this runs only on a full refresh or the initial-data phase.
            /// </summary>
            private void Update_OpenHelpLinkCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED_INITIAL)) != 0)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Resources_TextBlockExtensions_HtmlLinkCommand(obj64, obj, null);
                }
            }
            /// <summary>
            /// Copies the range control's position back into SelectedPresetValue. The cast
            /// truncates toward zero, so 2.9 becomes 2 and -0.5 becomes 0. The initialized guard
            /// keeps slider changes made during the first Update() from being written back, because
            /// Update() sets initialized only after Update_ returns.
            /// </summary>
            private void UpdateTwoWay_62_Value()
            {
                if (initialized && (dataRoot is not null))
                {
                    dataRoot.SelectedPresetValue = (int)(((global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase)obj62).Value);
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
            private class CommonDataTemplates_obj61_BindingsTracking
            {
                /// <summary>
                /// A weak reference, so the event subscriptions this tracker makes on view models
                /// do not keep the bindings object alive. It is set to null once the target is
                /// found collected.
                /// </summary>
                private global::System.WeakReference<global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj61_Bindings> weakRefToBindingObj;
                /// <summary>
                /// Remembers which page instance is subscribed, so the same instance is not
                /// subscribed twice and the right one is unsubscribed when it changes.
                /// </summary>
                private global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel cache_CapturePage;
                /// <summary>
                /// Same role as cache_CapturePage, for the controller reached through the page.
                /// </summary>
                private global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel cache_CapturePage_AudioVideoController;
                public CommonDataTemplates_obj61_BindingsTracking(global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj61_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj61_Bindings>(obj);
                }

                /// <summary>
                /// Returns the bindings object, or null once it has been collected. On the first
                /// miss it also drops the weak reference and releases every subscription, so later
                /// events from the view models stop reaching this tracker.
                /// </summary>
                public global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj61_Bindings TryGetBindingObject()
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj61_Bindings bindingObject = null;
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
                /// Passing null detaches each level. The root step unsubscribes from dataRoot but
                /// leaves the field set, while the cached levels are cleared to null.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                    UpdateChildListeners_CapturePage(null);
                    UpdateChildListeners_CapturePage_AudioVideoController(null);
                }

                /// <summary>
                /// Handles changes on the root view model. Each known property is refreshed on its
                /// own, and the handler always finishes with CompleteUpdate so that any queued
                /// bitrate converters run.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj61_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        // sender2 is null when the sender is not this view model type; the updates
                        // are then skipped, but the flush at the end still runs.
                        global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingQualitySettingViewModel sender2 = sender as global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingQualitySettingViewModel;
                        // An empty or null property name means that all properties changed. Only
                        // the three change-tracked properties are refreshed; OpenHelpLinkCommand
                        // is not.
                        if (string.IsNullOrEmpty(propName))
                        {
                            {
                                if (sender2 is not null)
                                {
                                    bindings.Update_EstimatedBitrateValue(sender2.EstimatedBitrateValue, DATA_CHANGED);
                                    bindings.Update_CapturePage(sender2.CapturePage, DATA_CHANGED);
                                    bindings.Update_SelectedPresetValue(sender2.SelectedPresetValue, DATA_CHANGED);
                                }
                            }
                        }
                        else
                        {
                            // Names that are not bound fall to the default case and cause only the
                            // flush below.
                            switch (propName)
                            {
                                case "EstimatedBitrateValue" :
                                    {
                                        if (sender2 is not null)
                                        {
                                            bindings.Update_EstimatedBitrateValue(sender2.EstimatedBitrateValue, DATA_CHANGED);
                                        }
                                        break;
                                    }

                                case "CapturePage" :
                                    {
                                        if (sender2 is not null)
                                        {
                                            bindings.Update_CapturePage(sender2.CapturePage, DATA_CHANGED);
                                        }
                                        break;
                                    }

                                case "SelectedPresetValue" :
                                    {
                                        if (sender2 is not null)
                                        {
                                            bindings.Update_SelectedPresetValue(sender2.SelectedPresetValue, DATA_CHANGED);
                                        }
                                        break;
                                    }

                                default:
                                    {
                                        break;
                                    }

                            }
                        }
                        // Flushes whatever the branches queued. For example, an
                        // "EstimatedBitrateValue" change queues both converters, which run here
                        // and update the header value and its tooltip.
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }

                /// <summary>
                /// Unlike the cached levels, this has no equality check. Called with the current
                /// root, it unsubscribes and resubscribes the same handler, which still leaves one
                /// subscription. With null it only unsubscribes, and when the bindings object is
                /// gone it does nothing.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingQualitySettingViewModel obj)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj61_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        // The nested tracker can read and set the private dataRoot of its
                        // enclosing bindings object directly.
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
                /// Handles changes on the capture page and reacts only to AudioVideoController, or
                /// to a change of all properties. It always flushes the queue afterwards.
                /// </summary>
                public void PropertyChanged_CapturePage(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj61_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel sender2 = sender as global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            {
                                if (sender2 is not null)
                                {
                                    bindings.Update_CapturePage_AudioVideoController(sender2.AudioVideoController, DATA_CHANGED);
                                }
                            }
                        }
                        else
                        {
                            // Other page property names are ignored apart from the flush below.
                            if (propName == "AudioVideoController")
                            {
                                if (sender2 is not null)
                                {
                                    bindings.Update_CapturePage_AudioVideoController(sender2.AudioVideoController, DATA_CHANGED);
                                }
                            }
                        }
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }

                /// <summary>
                /// Does nothing when obj is already the cached page, which avoids adding a second
                /// handler for the same instance.
                /// </summary>
                public void UpdateChildListeners_CapturePage(global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel obj)
                {
                    if (obj != cache_CapturePage)
                    {
                        // The old page is unsubscribed first, so it can no longer push updates
                        // into these bindings.
                        if (cache_CapturePage != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_CapturePage).PropertyChanged -= PropertyChanged_CapturePage;
                            cache_CapturePage = null;
                        }
                        if (obj != null)
                        {
                            cache_CapturePage = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_CapturePage;
                        }
                    }
                }

                /// <summary>
                /// Handles changes on the controller and reacts only to IsModifyingSettingsAllowed,
                /// or to a change of all properties, before flushing the queue.
                /// </summary>
                public void PropertyChanged_CapturePage_AudioVideoController(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj61_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel sender2 = sender as global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            {
                                if (sender2 is not null)
                                {
                                    bindings.Update_CapturePage_AudioVideoController_IsModifyingSettingsAllowed(sender2.IsModifyingSettingsAllowed, DATA_CHANGED);
                                }
                            }
                        }
                        else
                        {
                            if (propName == "IsModifyingSettingsAllowed")
                            {
                                if (sender2 is not null)
                                {
                                    bindings.Update_CapturePage_AudioVideoController_IsModifyingSettingsAllowed(sender2.IsModifyingSettingsAllowed, DATA_CHANGED);
                                }
                            }
                        }
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }

                /// <summary>
                /// Same rule as the page level: an unchanged instance is left alone, and a changed
                /// one swaps the handler from the old controller to the new one.
                /// </summary>
                public void UpdateChildListeners_CapturePage_AudioVideoController(global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel obj)
                {
                    if (obj != cache_CapturePage_AudioVideoController)
                    {
                        if (cache_CapturePage_AudioVideoController != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_CapturePage_AudioVideoController).PropertyChanged -= PropertyChanged_CapturePage_AudioVideoController;
                            cache_CapturePage_AudioVideoController = null;
                        }
                        if (obj != null)
                        {
                            cache_CapturePage_AudioVideoController = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_CapturePage_AudioVideoController;
                        }
                    }
                }

                /// <summary>
                /// Registers a dependency property callback on the slider's Value. Each change goes
                /// through the weak lookup, so once the bindings object is collected the callback
                /// does nothing.
                /// </summary>
                public void RegisterTwoWayListener_62(global::Microsoft.UI.Xaml.Controls.Slider sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase.ValueProperty,
                        (sender, prop) =>
                        {
                            global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj61_Bindings bindings = TryGetBindingObject();
                            if (bindings != null)
                            {
                                bindings.UpdateTwoWay_62_Value();
                            }
                        });
                }
            }

            /// <summary>
            /// Signature of a queued converter invoker; the phase is passed through so the invoker
            /// can apply the same phase mask as the update that queued it.
            /// </summary>
            private delegate void InvokeFunctionDelegate(int phase);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        private partial class CommonDataTemplates_obj66_Bindings: global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Obvoto.Studio.Ui.CommonDataTemplates.ICommonDataTemplates_Bindings
        {
            /// <summary>
            /// The view model being displayed. It is set by SetDataRoot and by
            /// UpdateChildListeners_, and unsubscribing does not clear it.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Picture.CapturePictureSettingViewModel dataRoot;
            /// <summary>
            /// Gates slider write-back into Percent. It turns true after the first Update() or at
            /// phase 0 of ProcessBindings, and StopTracking turns it false again.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// Bit 31, the int sign bit, marks a full refresh, and bit 30 marks a change
            /// notification. Phased container updates pass 1 &lt;&lt; phase instead; for example,
            /// phase 2 gives 4, which matches neither bit.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);
            /// <summary>
            /// Makes sure the DataContextChanged handler is detached only once, on the first phase
            /// 0 call.
            /// </summary>
            private bool removedDataContextHandler = false;
            /// <summary>
            /// Held weakly, so every setter first checks whether the DeviceSetting is still alive.
            /// </summary>
            private global::System.WeakReference obj66;
            /// <summary>
            /// The slider whose Value mirrors Percent and whose accessible name follows Title.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.Slider obj67;
            /// <summary>
            /// The behavior that receives DefaultValue on a full or initial update.
            /// </summary>
            private global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior obj68;
            private global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj66_Bindings.CommonDataTemplates_obj66_BindingsTracking bindingsTracking;
            public CommonDataTemplates_obj66_Bindings()
            {
                bindingsTracking = new global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj66_Bindings.CommonDataTemplates_obj66_BindingsTracking(this);
            }

            /// <summary>
            /// Stores each template element under its connection id and ignores any other id. Id 66
            /// is kept weakly, while ids 67 and 68 are kept as direct references.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch (connectionId)
                {
                    case 66 :
                        {
                            obj66 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target));
                            break;
                        }

                    case 67 :
                        {
                            obj67 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Slider>(target);
                            {
                                // The two-way listener is registered as soon as the slider is
                                // connected, before any data root exists; UpdateTwoWay_67_Value
                                // checks for dataRoot and initialized before writing.
                                bindingsTracking.RegisterTwoWayListener_67(obj67);
                            }
                            break;
                        }

                    case 68 :
                        {
                            obj68 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior>(target);
                            break;
                        }

                    default:
                        {
                            break;
                        }

                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }

            /// <summary>
            /// Used while the DeviceSetting gets its data through DataContext. A non-null context
            /// becomes the data root and triggers a full refresh.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                // For a null DataContext, SetDataRoot still releases the listeners but returns
                // false, so no refresh runs and the old dataRoot stays in place without
                // subscriptions.
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }
            /// <summary>
            /// Always reports that there is no phased work left to do.
            /// </summary>
            public bool ProcessBinding(uint phase)
            {
                return false;
            }

            /// <summary>
            /// nextPhase stays at -1 on every path, so the container is never asked to call back
            /// for a later phase.
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            /// <summary>
            /// Resetting the template only drops the subscriptions; dataRoot and initialized are
            /// left as they are.
            /// </summary>
            public void ResetTemplate()
            {
                Recycle();
            }

            /// <summary>
            /// Entry point when a list container hands an item to this template. Phase 0 sets up
            /// the data root and stops DataContext tracking; every phase then runs Update_ with the
            /// item.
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
                        // From now on the container supplies the data, so DataContext changes on
                        // the element must no longer replace the data root.
                        Obvoto.Studio.Ui.DeviceSetting element = obj66.Target as Obvoto.Studio.Ui.DeviceSetting;
                        if (element is not null)
                        {
                            element.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    // This is set before Update_ below, unlike in Update(), so slider write-back
                    // is already active during this pass.
                    initialized = true;
                }
                // The phase becomes a single bit: phase 0 gives 1, and phase 1 gives 2. Since
                // neither has bit 30 or bit 31 set, the DisplayValue, AudioVideoState and Percent
                // group of Update_ is skipped on this path.
                Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Picture.CapturePictureSettingViewModel>(item), (1 << (int)phase));
            }

            /// <summary>
            /// Drops every subscription so a recycled container does not react to the previous
            /// item's view model.
            /// </summary>
            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }

            /// <summary>
            /// Runs the first full refresh only once; after StopTracking clears initialized, the
            /// next call refreshes again.
            /// </summary>
            public void Initialize()
            {
                if (!initialized)
                {
                    Update();
                }
            }

            /// <summary>
            /// Refreshes everything with the NOT_PHASED bit, then enables slider write-back.
            /// </summary>
            public void Update()
            {
                Update_(dataRoot, NOT_PHASED);
                initialized = true;
            }

            /// <summary>
            /// Releases the subscriptions and clears initialized, so slider moves stop writing into
            /// Percent until the next Update.
            /// </summary>
            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }
            /// <summary>
            /// Throws an ArgumentException for every connection id.
            /// </summary>
            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            /// <summary>
            /// Always releases the existing subscriptions first, even when newDataRoot is null. It
            /// returns true only when a new root was stored, and callers use that result to decide
            /// whether to refresh.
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

            /// <summary>
            /// Pushes the view model into the template in three groups. AutomationId, Title and
            /// Icon need a full or initial phase; DisplayValue, AudioVideoState and Percent need a
            /// full or change phase; DefaultValue comes last with the initial group's mask.
            /// </summary>
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Picture.CapturePictureSettingViewModel obj, int phase)
            {
                // This moves the root PropertyChanged subscription to obj and records obj as
                // dataRoot when it is non-null.
                bindingsTracking.UpdateChildListeners_(obj);
                if (obj is not null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED_INITIAL)) != 0)
                    {
                        Update_AutomationId(obj.AutomationId, phase);
                        Update_Title(obj.Title, phase);
                        Update_Icon(obj.Icon, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_DisplayValue(obj.DisplayValue, phase);
                        Update_AudioVideoState(obj.AudioVideoState, phase);
                        Update_Percent(obj.Percent, phase);
                    }
                    // DefaultValue is applied after Percent, so the slider already holds the
                    // model's value when the behavior receives its default.
                    if ((phase & (NOT_PHASED | DATA_CHANGED_INITIAL)) != 0)
                    {
                        Update_DefaultValue(obj.DefaultValue, phase);
                    }
                }
            }
            /// <summary>
            /// Gives the DeviceSetting its UI Automation id, as long as the element is still alive.
            /// </summary>
            private void Update_AutomationId(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED_INITIAL)) != 0)
                {
                    if (obj66.Target as global::Obvoto.Studio.Ui.DeviceSetting is not null)
                    {
                        Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_AutomationId(obj66.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj, null);
                    }
                }
            }
            /// <summary>
            /// The title serves as both the visible header and the slider's accessible name. The
            /// slider name is set even when the DeviceSetting is gone, because obj67 is not held
            /// weakly.
            /// </summary>
            private void Update_Title(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED_INITIAL)) != 0)
                {
                    if (obj66.Target as global::Obvoto.Studio.Ui.DeviceSetting is not null)
                    {
                        Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_Header(obj66.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj, null);
                    }
                    Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_Name(obj67, obj, null);
                }
            }
            /// <summary>
            /// Sets the header icon from the icon string, only on a full or initial update.
            /// </summary>
            private void Update_Icon(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED_INITIAL)) != 0)
                {
                    if (obj66.Target as global::Obvoto.Studio.Ui.DeviceSetting is not null)
                    {
                        Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderIcon(obj66.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj, null);
                    }
                }
            }
            /// <summary>
            /// Puts the formatted value text next to the header.
            /// </summary>
            private void Update_DisplayValue(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj66.Target as global::Obvoto.Studio.Ui.DeviceSetting is not null)
                    {
                        Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValue(obj66.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj, null);
                    }
                }
            }
            /// <summary>
            /// Moves the subscription to the new state object, then pushes its flag. A null state
            /// unsubscribes and leaves IsSettingEnabled unchanged.
            /// </summary>
            private void Update_AudioVideoState(global::Obvoto.Studio.ViewModels.IAudioVideoState obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_AudioVideoState(obj);
                if (obj is not null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_AudioVideoState_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, phase);
                    }
                }
            }
            /// <summary>
            /// Enables or disables the DeviceSetting from the state flag.
            /// </summary>
            private void Update_AudioVideoState_IsModifyingSettingsAllowed(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj66.Target as global::Obvoto.Studio.Ui.DeviceSetting is not null)
                    {
                        Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(obj66.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj);
                    }
                }
            }
            /// <summary>
            /// Moves the slider to the model's Percent value.
            /// </summary>
            private void Update_Percent(double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Value(obj67, obj);
                }
            }
            /// <summary>
            /// Passes the model's default value to the slider behavior.
            /// </summary>
            private void Update_DefaultValue(double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED_INITIAL)) != 0)
                {
                    Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Behaviors_SliderDefaultValueBehavior_DefaultValue(obj68, obj);
                }
            }
            /// <summary>
            /// Copies the slider's double Value straight into Percent without rounding. It only
            /// writes once initialized is set and a data root exists.
            /// </summary>
            private void UpdateTwoWay_67_Value()
            {
                if (initialized && (dataRoot is not null))
                {
                    dataRoot.Percent = ((global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase)obj67).Value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
            private partial class CommonDataTemplates_obj66_BindingsTracking
            {
                /// <summary>
                /// Weak for the same reason as in the first tracker: events raised by view models
                /// must not keep the bindings object alive.
                /// </summary>
                private global::System.WeakReference<global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj66_Bindings> weakRefToBindingObj;
                /// <summary>
                /// The state instance that currently has PropertyChanged_AudioVideoState attached.
                /// </summary>
                private global::Obvoto.Studio.ViewModels.IAudioVideoState cache_AudioVideoState;
                public CommonDataTemplates_obj66_BindingsTracking(global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj66_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj66_Bindings>(obj);
                }

                /// <summary>
                /// Returns the bindings object or null. On the first miss it forgets the weak
                /// reference and releases every subscription.
                /// </summary>
                public global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj66_Bindings TryGetBindingObject()
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj66_Bindings bindingObject = null;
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
                /// Detaches from the data root and clears the cached state; the dataRoot field
                /// itself keeps its value.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                    UpdateChildListeners_AudioVideoState(null);
                }

                /// <summary>
                /// Routes changes on the picture setting view model to the three change-tracked
                /// properties; other names are ignored.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj66_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.Settings.Picture.CapturePictureSettingViewModel sender2 = sender as global::Obvoto.Studio.ViewModels.Settings.Picture.CapturePictureSettingViewModel;
                        // A null or empty name means every property changed, so all three tracked
                        // values are refreshed together.
                        if (string.IsNullOrEmpty(propName))
                        {
                            {
                                if (sender2 is not null)
                                {
                                    bindings.Update_DisplayValue(sender2.DisplayValue, DATA_CHANGED);
                                    bindings.Update_AudioVideoState(sender2.AudioVideoState, DATA_CHANGED);
                                    bindings.Update_Percent(sender2.Percent, DATA_CHANGED);
                                }
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                case "DisplayValue" :
                                    {
                                        if (sender2 is not null)
                                        {
                                            bindings.Update_DisplayValue(sender2.DisplayValue, DATA_CHANGED);
                                        }
                                        break;
                                    }

                                case "AudioVideoState" :
                                    {
                                        if (sender2 is not null)
                                        {
                                            bindings.Update_AudioVideoState(sender2.AudioVideoState, DATA_CHANGED);
                                        }
                                        break;
                                    }

                                case "Percent" :
                                    {
                                        if (sender2 is not null)
                                        {
                                            bindings.Update_Percent(sender2.Percent, DATA_CHANGED);
                                        }
                                        break;
                                    }

                                default:
                                    {
                                        break;
                                    }

                            }
                        }
                    }
                }

                /// <summary>
                /// Same rules as the first tracker: unsubscribe from the current root, then
                /// subscribe to obj and make it dataRoot. A null obj only unsubscribes.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Picture.CapturePictureSettingViewModel obj)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj66_Bindings bindings = TryGetBindingObject();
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
                /// Reacts only to IsModifyingSettingsAllowed, or to a change of all properties, on
                /// the current state object.
                /// </summary>
                public void PropertyChanged_AudioVideoState(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj66_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        // The sender is cast to the interface, so any implementing type is
                        // accepted; another type gives null, and the update is skipped.
                        global::Obvoto.Studio.ViewModels.IAudioVideoState sender2 = sender as global::Obvoto.Studio.ViewModels.IAudioVideoState;
                        if (string.IsNullOrEmpty(propName))
                        {
                            {
                                if (sender2 is not null)
                                {
                                    bindings.Update_AudioVideoState_IsModifyingSettingsAllowed(sender2.IsModifyingSettingsAllowed, DATA_CHANGED);
                                }
                            }
                        }
                        else
                        {
                            if (propName == "IsModifyingSettingsAllowed")
                            {
                                if (sender2 is not null)
                                {
                                    bindings.Update_AudioVideoState_IsModifyingSettingsAllowed(sender2.IsModifyingSettingsAllowed, DATA_CHANGED);
                                }
                            }
                        }
                    }
                }

                /// <summary>
                /// Does nothing when obj is the cached instance. Otherwise it moves the handler
                /// from the old state to the new one, or clears the cache for null.
                /// </summary>
                public void UpdateChildListeners_AudioVideoState(global::Obvoto.Studio.ViewModels.IAudioVideoState obj)
                {
                    if (obj != cache_AudioVideoState)
                    {
                        if (cache_AudioVideoState != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_AudioVideoState).PropertyChanged -= PropertyChanged_AudioVideoState;
                            cache_AudioVideoState = null;
                        }
                        if (obj != null)
                        {
                            cache_AudioVideoState = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_AudioVideoState;
                        }
                    }
                }


            }
        }
    }
#pragma warning restore 612, 618
}
