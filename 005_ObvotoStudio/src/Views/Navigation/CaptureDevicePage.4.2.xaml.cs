/*
 * Binds a notification view model to an InfoBar and its action buttons inside CaptureDevicePage,
 * and declares the page-level bindings class with its element fields. A tracking object holds the
 * bindings only weakly and subscribes to the view model's PropertyChanged, so changes reach
 * Update_IsOpen and CompleteUpdate. Update_ pushes plain properties straight to their controls,
 * while converter-based values are queued by name in PendingFunctionBindings and run once each
 * when CompleteUpdate drains the queue. The InfoBar's IsOpen flows back to the view model through
 * a dependency-property callback into UpdateTwoWay_45_IsOpen. Warning 1591 (missing XML doc
 * comments) is switched off here and restored at the end.
 */
#pragma warning disable 1591

namespace Obvoto.Studio.Views.Navigation
{
    /// <summary>
    /// CaptureDevicePage.
    /// </summary>
    internal sealed partial class CaptureDevicePage : global::Microsoft.UI.Xaml.Controls.Page, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class CaptureDevicePage_obj45_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            ICaptureDevicePage_Bindings
        {
            /// <summary>
            /// DebuggerNonUserCode lets the debugger step over this helper by default.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private class CaptureDevicePage_obj45_BindingsTracking
            {
                /// <summary>
                /// Weak so that the view model's PropertyChanged subscription, which points at this
                /// tracker, does not keep the bindings object alive; it is set to null once the
                /// target is found collected.
                /// </summary>
                private global::System.WeakReference<CaptureDevicePage_obj45_Bindings> weakRefToBindingObj; 

                public CaptureDevicePage_obj45_BindingsTracking(CaptureDevicePage_obj45_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CaptureDevicePage_obj45_Bindings>(obj);
                }

                /// <summary>
                /// Returns the live bindings object or null; every listener entry point calls it
                /// first, so callbacks after collection do nothing.
                /// </summary>
                public CaptureDevicePage_obj45_Bindings TryGetBindingObject()
                {
                    CaptureDevicePage_obj45_Bindings bindingObj = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObj);
                        // The target has been collected, so the reference is dropped for good.
                        if (bindingObj == null)
                        {
                            // Clearing the reference before ReleaseAllListeners matters: that call
                            // reaches UpdateChildListeners_, which calls back into this method,
                            // finds the reference null and returns null, so there is no endless
                            // recursion. It also means this call finds no bindings to unsubscribe
                            // from.
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObj;
                }

                /// <summary>
                /// Passing null detaches the handler from the current dataRoot without attaching a
                /// new one.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                }

                /// <summary>
                /// Handler attached to the bound view model's PropertyChanged; only IsOpen is
                /// followed here, every other property is applied only when Update_ runs.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CaptureDevicePage_obj45_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;

                        global::Obvoto.BaseClasses.WinUI.Notifications.NotificationViewModel castedSender_NotificationViewModel = sender as global::Obvoto.BaseClasses.WinUI.Notifications.NotificationViewModel;
                        // By the INotifyPropertyChanged convention a null or empty name means all
                        // properties changed, so IsOpen is refreshed in that case too.
                        if (string.IsNullOrEmpty(propName))
                        {
                            // A sender that is not a NotificationViewModel is ignored, though
                            // CompleteUpdate below still runs.
                            if (castedSender_NotificationViewModel != null)
                            {
                                    bindings.Update_IsOpen(castedSender_NotificationViewModel.IsOpen, DATA_CHANGED);
                            }


                        }
                        else if (propName == @"IsOpen")
                        {
                            if (castedSender_NotificationViewModel != null)
                            {
                                    bindings.Update_IsOpen(castedSender_NotificationViewModel.IsOpen, DATA_CHANGED);
                            }

                        }    

                        // Runs and empties the queued function bindings with the DATA_CHANGED
                        // phase; the Invoke methods only write when the phase has NOT_PHASED or
                        // bit 0, so this pass mostly just clears the queue.
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }

                /// <summary>
                /// Moves the PropertyChanged subscription from the old dataRoot to obj. The old one
                /// is unsubscribed first so a root that is set again is not subscribed twice.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.BaseClasses.WinUI.Notifications.NotificationViewModel obj)
                {
                    CaptureDevicePage_obj45_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        // dataRoot is replaced only when obj is non-null; with null the old root
                        // stays assigned but is no longer listened to.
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
                /// Makes the InfoBar's IsOpen two-way: a change on the control, such as the user
                /// closing it, is copied back to the view model.
                /// </summary>
                public void RegisterTwoWayListener_45(global::Microsoft.UI.Xaml.Controls.InfoBar sourceObject)
                {
                    // The callback captures this tracker, not the bindings, and looks the bindings
                    // up through the weak reference on every call, so registering it does not keep
                    // the bindings alive.
                    var propChanged = new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback(
                        (sender, prop) =>
                        {
                            CaptureDevicePage_obj45_Bindings bindings = TryGetBindingObject();
                            if (bindings != null)
                            {
                                bindings.UpdateTwoWay_45_IsOpen();
                            }
                        });
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.InfoBar.IsOpenProperty, propChanged);
                }
            }

            /// <summary>
            /// Shape of every queued function binding: it takes the phase mask so it can decide for
            /// itself whether to write to its target.
            /// </summary>
            delegate void InvokeFunctionDelegate(int phase);

            /// <summary>
            /// Computes the InfoBar message from the whole view model; if the root cannot be cast,
            /// the method returns and the Message is left as it was.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_NotificationDescriptionConverter_M_Convert_1125970575(int phase)
            {
                global::Obvoto.BaseClasses.WinUI.Notifications.NotificationViewModel castCurrent;
                if (!TryGet_Cast_Root_To_NotificationViewModel(out castCurrent))
                {
                    return;
                }
                string current = global::Obvoto.Studio.Ui.Converters.NotificationDescriptionConverter.Convert(castCurrent);
                // The `is` test also fails when Target is null, so a missing InfoBar skips the
                // write instead of throwing.
                if ((((phase & (NOT_PHASED | (1 << 0))) != 0)) && obj45.Target is global::Microsoft.UI.Xaml.Controls.InfoBar )
                {
                    CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_Message((obj45.Target as global::Microsoft.UI.Xaml.Controls.InfoBar ), current, null);
                }
            }

            /// <summary>
            /// Maps the view model's IconType severity to an InfoBarSeverity through the converter
            /// and applies it to the InfoBar.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_NotificationSeverityConverter_M_Convert_412699159(int phase)
            {
                global::Obvoto.BaseClasses.WinUI.Ui.Resources.IconType castCurrent;
                if (!TryGet_Severity(out castCurrent))
                {
                    return;
                }
                global::Microsoft.UI.Xaml.Controls.InfoBarSeverity current = global::Obvoto.Studio.Ui.Converters.NotificationSeverityConverter.Convert(castCurrent);
                if ((((phase & (NOT_PHASED | (1 << 0))) != 0)) && obj45.Target is global::Microsoft.UI.Xaml.Controls.InfoBar )
                {
                    CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_Severity((obj45.Target as global::Microsoft.UI.Xaml.Controls.InfoBar ), current);
                }
            }

            /// <summary>
            /// Two-input binding: the visibility of obj46 is computed from both HasAction and
            /// AllowDisable, and nothing is written unless both values can be read.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_NotificationLearnMoreActionVisibilityConverter_M_ConvertInverse_134574540(int phase)
            {
                bool castCurrent;
                if (!TryGet_HasAction(out castCurrent))
                {
                    return;
                }
                bool castCurrent1;
                if (!TryGet_AllowDisable(out castCurrent1))
                {
                    return;
                }
                // ConvertInverse drives obj46, while Convert with the same two inputs drives obj49
                // below.
                global::Microsoft.UI.Xaml.Visibility current = global::Obvoto.Studio.Ui.Converters.NotificationLearnMoreActionVisibilityConverter.ConvertInverse(castCurrent, castCurrent1);
                if ((((phase & (NOT_PHASED | (1 << 0))) != 0)))
                {
                    CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj46, current);
                }
            }

            /// <summary>
            /// One converted button label is written to both obj47 and obj49, so the two buttons
            /// always show the same text.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_NotificationButtonNameConverter_M_Convert_1125970575(int phase)
            {
                global::Obvoto.BaseClasses.WinUI.Notifications.NotificationViewModel castCurrent;
                if (!TryGet_Cast_Root_To_NotificationViewModel(out castCurrent))
                {
                    return;
                }
                string current = global::Obvoto.Studio.Ui.Converters.NotificationButtonNameConverter.Convert(castCurrent);
                if ((((phase & (NOT_PHASED | (1 << 0))) != 0)))
                {
                    CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj47, current, null);
                    CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj49, current, null);
                }
            }

            /// <summary>
            /// Same two inputs as the inverse method above; the result goes to obj49's Visibility.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_NotificationLearnMoreActionVisibilityConverter_M_Convert_134574540(int phase)
            {
                bool castCurrent;
                if (!TryGet_HasAction(out castCurrent))
                {
                    return;
                }
                bool castCurrent1;
                if (!TryGet_AllowDisable(out castCurrent1))
                {
                    return;
                }
                // Example: a change to HasAction queues both this and the inverse method, so obj46
                // and obj49 are refreshed together in one CompleteUpdate pass.
                global::Microsoft.UI.Xaml.Visibility current = global::Obvoto.Studio.Ui.Converters.NotificationLearnMoreActionVisibilityConverter.Convert(castCurrent, castCurrent1);
                if ((((phase & (NOT_PHASED | (1 << 0))) != 0)))
                {
                    CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj49, current);
                }
            }

            /// <summary>
            /// Runs every queued function binding once with the given phase.
            /// </summary>
            private void CompleteUpdate(int phase)
            {
                    System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> d = PendingFunctionBindings;
                    // The queue is swapped out before it is enumerated: an invoked function that
                    // queues more work writes into the fresh dictionary instead of changing the
                    // one being enumerated, which would throw.
                    PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
                    // Because the queue is keyed by name, a binding queued several times in one
                    // pass runs once; ConvertInverse, for example, is queued by Update_HasAction,
                    // Update_AllowDisable and Update_ itself.
                    foreach (InvokeFunctionDelegate f in d.Values)
                    {
                        f(phase);
                    }
            }

            // Update methods for each path node used in binding steps.
            private void Update_(global::Obvoto.BaseClasses.WinUI.Notifications.NotificationViewModel obj, int phase)
            {
                // Listeners are moved to the new root before its values are read, so a change
                // raised from here on is already observed.
                bindingsTracking.UpdateChildListeners_(obj);

                if (obj != null)
                {
                    // Only IsOpen also passes on DATA_CHANGED; the other properties are pushed
                    // only on a NOT_PHASED or bit-0 pass.
                    if ((((phase & (NOT_PHASED | (1 << 0))) != 0)))
                    {
                        Update_Name(obj.Name, phase);
                        Update_CloseCommand(obj.CloseCommand, phase);
                        Update_Severity(obj.Severity, phase);
                        Update_IsUserClosable(obj.IsUserClosable, phase);
                    }
                    if ((((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)))
                    {
                        Update_IsOpen(obj.IsOpen, phase);
                    }
                    if ((((phase & (NOT_PHASED | (1 << 0))) != 0)))
                    {
                        Update_Cast_Root_To_NotificationViewModel(obj, phase);
                        Update_HasAction(obj.HasAction, phase);
                        Update_AllowDisable(obj.AllowDisable, phase);
                        Update_ExecuteActionCommand(obj.ExecuteActionCommand, phase);
                        Update_DisableForeverCommand(obj.DisableForeverCommand, phase);
                    }
                }

                // Queued whether or not obj is null, so the converter functions still run and can
                // leave their targets untouched when the TryGet lookups fail.
                Update_Obvoto_Studio_Ui_Converters_NotificationTitleConverter_M_Convert_62725275(phase);
                Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_CommonIconSourceConverter_M_Convert1_3007798347(phase);
                Update_Obvoto_Studio_Ui_Converters_NotificationDescriptionConverter_M_Convert_1125970575(phase);
                Update_Obvoto_Studio_Ui_Converters_NotificationSeverityConverter_M_Convert_412699159(phase);
                Update_Obvoto_Studio_Ui_Converters_NotificationLearnMoreActionVisibilityConverter_M_ConvertInverse_134574540(phase);
                Update_Obvoto_Studio_Ui_Converters_NotificationButtonNameConverter_M_Convert_1125970575(phase);
                Update_Obvoto_Studio_Ui_Converters_NotificationLearnMoreActionVisibilityConverter_M_Convert_134574540(phase);

                // Runs after all updates so each converter is evaluated once, using the values set
                // above.
                CompleteUpdate(phase);
            }
            /// <summary>
            /// Queues the title converter only for a non-null name; a null name leaves the title as
            /// it was, unless Update_ queues it anyway.
            /// </summary>
            private void Update_Name(global::System.String obj, int phase)
            {

                if (obj is not null)
                {
                    Update_Obvoto_Studio_Ui_Converters_NotificationTitleConverter_M_Convert_62725275(phase);
                }


            }
            /// <summary>
            /// Each queuing method stores its Invoke method under a fixed key, so a later store
            /// replaces an earlier one instead of adding a second entry.
            /// </summary>
            private void Update_Obvoto_Studio_Ui_Converters_NotificationTitleConverter_M_Convert_62725275(int phase)
            {
                if ((((phase & (NOT_PHASED | (1 << 0))) != 0)))
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_NotificationTitleConverter_M_Convert_62725275"] = Invoke_Obvoto_Studio_Ui_Converters_NotificationTitleConverter_M_Convert_62725275;
                }
            }
            /// <summary>
            /// The close button's command is bound straight from the view model, without a
            /// converter.
            /// </summary>
            private void Update_CloseCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand<global::System.Nullable<global::Obvoto.BaseClasses.WinUI.Notifications.CloseSource>> obj, int phase)
            {

                if ((((phase & (NOT_PHASED | (1 << 0))) != 0)) && obj45.Target is global::Microsoft.UI.Xaml.Controls.InfoBar )
                {
                    CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_CloseButtonCommand((obj45.Target as global::Microsoft.UI.Xaml.Controls.InfoBar ), obj, null);
                }
            }
            /// <summary>
            /// Severity feeds two converted values, the icon source and the InfoBarSeverity, so
            /// both are queued whenever it changes.
            /// </summary>
            private void Update_Severity(global::Obvoto.BaseClasses.WinUI.Ui.Resources.IconType obj, int phase)
            {

                Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_CommonIconSourceConverter_M_Convert1_3007798347(phase);
                Update_Obvoto_Studio_Ui_Converters_NotificationSeverityConverter_M_Convert_412699159(phase);
            }
            private void Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_CommonIconSourceConverter_M_Convert1_3007798347(int phase)
            {
                if ((((phase & (NOT_PHASED | (1 << 0))) != 0)))
                {
                    PendingFunctionBindings["Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_CommonIconSourceConverter_M_Convert1_3007798347"] = Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_CommonIconSourceConverter_M_Convert1_3007798347;
                }
            }
            /// <summary>
            /// Writes IsClosable directly to the InfoBar; the `is` check skips the write when no
            /// InfoBar is present.
            /// </summary>
            private void Update_IsUserClosable(global::System.Boolean obj, int phase)
            {

                if ((((phase & (NOT_PHASED | (1 << 0))) != 0)) && obj45.Target is global::Microsoft.UI.Xaml.Controls.InfoBar )
                {
                    CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_IsClosable((obj45.Target as global::Microsoft.UI.Xaml.Controls.InfoBar ), obj);
                }
            }
            /// <summary>
            /// The only setter reached on a plain DATA_CHANGED pass, which is how PropertyChanged_
            /// opens or closes the InfoBar.
            /// </summary>
            private void Update_IsOpen(global::System.Boolean obj, int phase)
            {

                // Its mask is the only one here that includes DATA_CHANGED, matching the two-way
                // IsOpen link.
                if ((((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)) && obj45.Target is global::Microsoft.UI.Xaml.Controls.InfoBar )
                {
                    CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_IsOpen((obj45.Target as global::Microsoft.UI.Xaml.Controls.InfoBar ), obj);
                }
            }
            /// <summary>
            /// Queues the converters that take the whole view model, but only for a non-null root.
            /// </summary>
            private void Update_Cast_Root_To_NotificationViewModel(global::Obvoto.BaseClasses.WinUI.Notifications.NotificationViewModel obj, int phase)
            {

                if (obj is not null)
                {
                    Update_Obvoto_Studio_Ui_Converters_NotificationDescriptionConverter_M_Convert_1125970575(phase);
                    Update_Obvoto_Studio_Ui_Converters_NotificationButtonNameConverter_M_Convert_1125970575(phase);
                }
            }
            private void Update_Obvoto_Studio_Ui_Converters_NotificationDescriptionConverter_M_Convert_1125970575(int phase)
            {
                if ((((phase & (NOT_PHASED | (1 << 0))) != 0)))
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_NotificationDescriptionConverter_M_Convert_1125970575"] = Invoke_Obvoto_Studio_Ui_Converters_NotificationDescriptionConverter_M_Convert_1125970575;
                }
            }
            private void Update_Obvoto_Studio_Ui_Converters_NotificationSeverityConverter_M_Convert_412699159(int phase)
            {
                if ((((phase & (NOT_PHASED | (1 << 0))) != 0)))
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_NotificationSeverityConverter_M_Convert_412699159"] = Invoke_Obvoto_Studio_Ui_Converters_NotificationSeverityConverter_M_Convert_412699159;
                }
            }
            /// <summary>
            /// Applies HasAction to obj47 directly and queues both two-input visibility converters
            /// that also depend on it.
            /// </summary>
            private void Update_HasAction(global::System.Boolean obj, int phase)
            {

                // BooleanToVisibilityConverter
                if ((((phase & (NOT_PHASED | (1 << 0))) != 0)))
                {
                    // Inline boolean-to-visibility mapping: true gives Visible and false gives
                    // Collapsed, written to obj47.
                    Update_HasAction_Cast_HasAction_To_Visibility(obj ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed, phase);
                }
                Update_Obvoto_Studio_Ui_Converters_NotificationLearnMoreActionVisibilityConverter_M_ConvertInverse_134574540(phase);
                Update_Obvoto_Studio_Ui_Converters_NotificationLearnMoreActionVisibilityConverter_M_Convert_134574540(phase);
            }
            /// <summary>
            /// AllowDisable has no direct target of its own; it only triggers the two converters
            /// that combine it with HasAction.
            /// </summary>
            private void Update_AllowDisable(global::System.Boolean obj, int phase)
            {

                Update_Obvoto_Studio_Ui_Converters_NotificationLearnMoreActionVisibilityConverter_M_ConvertInverse_134574540(phase);
                Update_Obvoto_Studio_Ui_Converters_NotificationLearnMoreActionVisibilityConverter_M_Convert_134574540(phase);
            }
            private void Update_Obvoto_Studio_Ui_Converters_NotificationLearnMoreActionVisibilityConverter_M_ConvertInverse_134574540(int phase)
            {
                if ((((phase & (NOT_PHASED | (1 << 0))) != 0)))
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_NotificationLearnMoreActionVisibilityConverter_M_ConvertInverse_134574540"] = Invoke_Obvoto_Studio_Ui_Converters_NotificationLearnMoreActionVisibilityConverter_M_ConvertInverse_134574540;
                }
            }
            /// <summary>
            /// One async command is shared by obj47 and obj49, so either button runs the same
            /// action.
            /// </summary>
            private void Update_ExecuteActionCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {

                if ((((phase & (NOT_PHASED | (1 << 0))) != 0)))
                {
                    CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(obj47, obj, null);
                    CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(obj49, obj, null);
                }
            }
            private void Update_Obvoto_Studio_Ui_Converters_NotificationButtonNameConverter_M_Convert_1125970575(int phase)
            {
                if ((((phase & (NOT_PHASED | (1 << 0))) != 0)))
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_NotificationButtonNameConverter_M_Convert_1125970575"] = Invoke_Obvoto_Studio_Ui_Converters_NotificationButtonNameConverter_M_Convert_1125970575;
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_NotificationButtonNameConverter_M_Convert_1125970575"] = Invoke_Obvoto_Studio_Ui_Converters_NotificationButtonNameConverter_M_Convert_1125970575;
                }
            }
            /// <summary>
            /// Receives the visibility already mapped from HasAction and sets it on obj47.
            /// </summary>
            private void Update_HasAction_Cast_HasAction_To_Visibility(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {

                if ((((phase & (NOT_PHASED | (1 << 0))) != 0)))
                {
                    CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj47, obj);
                }
            }
            /// <summary>
            /// obj48 gets the separate DisableForeverCommand, unlike obj47 and obj49, which share
            /// the action command.
            /// </summary>
            private void Update_DisableForeverCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand obj, int phase)
            {

                if ((((phase & (NOT_PHASED | (1 << 0))) != 0)))
                {
                    CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(obj48, obj, null);
                }
            }
            /// <summary>
            /// Queues the Convert variant whose result becomes obj49's visibility.
            /// </summary>
            private void Update_Obvoto_Studio_Ui_Converters_NotificationLearnMoreActionVisibilityConverter_M_Convert_134574540(int phase)
            {
                if ((((phase & (NOT_PHASED | (1 << 0))) != 0)))
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_NotificationLearnMoreActionVisibilityConverter_M_Convert_134574540"] = Invoke_Obvoto_Studio_Ui_Converters_NotificationLearnMoreActionVisibilityConverter_M_Convert_134574540;
                }
            }

            /// <summary>
            /// Called from the InfoBar's IsOpen callback. It writes only after initialization and
            /// while a root exists, so the control's own setup does not overwrite the view model.
            /// </summary>
            private void UpdateTwoWay_45_IsOpen()
            {
                if (initialized && this.dataRoot != null)
                {
                    // Setting IsOpen on the view model can raise PropertyChanged, which returns
                    // through PropertyChanged_ to Update_IsOpen with the same value.
                    this.dataRoot.IsOpen = (obj45.Target as global::Microsoft.UI.Xaml.Controls.InfoBar).IsOpen;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CameraDeviceInfoFlyoutControl_CameraDeviceInfoFlyoutControl_obj1_BindingsWinRTTypeDetails))]
        private partial class CaptureDevicePage_obj1_Bindings :
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            ICaptureDevicePage_Bindings
        {
            /// <summary>
            /// The page itself is the data root of these bindings.
            /// </summary>
            private global::Obvoto.Studio.Views.Navigation.CaptureDevicePage dataRoot;
            /// <summary>
            /// Starts false and stays false until the bindings are set up.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// Top bit, 1 &lt;&lt; 31, which is int.MinValue; in a phase mask it marks a pass that
            /// applies regardless of phase.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            /// <summary>
            /// Bit 30, kept apart from NOT_PHASED and bit 0, so a DATA_CHANGED-only phase matches
            /// only masks that list it. For example, (1 &lt;&lt; 30) &amp; ((1 &lt;&lt; 31) | 1) is
            /// 0, but ANDed with a mask that includes 1 &lt;&lt; 30 it is not.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);
            private global::Microsoft.UI.Xaml.ResourceDictionary localResources;
            /// <summary>
            /// Held weakly so a lookup root for converters does not keep its element alive.
            /// </summary>
            private global::System.WeakReference<global::Microsoft.UI.Xaml.FrameworkElement> converterLookupRoot;

            /// <summary>
            /// References to the page's bound elements, each kept under its element number as a
            /// field.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.SplitView obj14;
            private global::Microsoft.UI.Xaml.Controls.Grid obj16;
            private global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx obj17;
            private global::Microsoft.UI.Xaml.Controls.ScrollViewer obj18;
            private global::Microsoft.UI.Xaml.Controls.ProgressRing obj19;
            private global::Microsoft.UI.Xaml.Controls.ContentControl obj20;
            private global::Microsoft.UI.Xaml.Controls.ContentControl obj21;
            private global::Microsoft.UI.Xaml.Controls.AppBarToggleButton obj24;
            private global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider obj25;
            private global::Obvoto.Studio.Common.Ui.Controls.PreviewToPrompterButton obj26;
            private global::Microsoft.UI.Xaml.Controls.Grid obj27;
            private global::Microsoft.UI.Xaml.Controls.FontIcon obj29;
            private global::Microsoft.UI.Xaml.Controls.AppBarToggleButton obj30;
            private global::Microsoft.UI.Xaml.Controls.FontIcon obj31;
            private global::Microsoft.UI.Xaml.Controls.FontIcon obj33;
            private global::Microsoft.UI.Xaml.Controls.AppBarButton obj34;
            private global::Microsoft.UI.Xaml.Controls.FontIcon obj35;
            private global::Obvoto.Studio.Ui.RecordButton obj36;
            private global::Obvoto.Studio.Ui.LibraryButton obj37;
            private global::Microsoft.UI.Xaml.Controls.Grid obj38;
            private global::Obvoto.Studio.Ui.AudioVideoPlayer obj40;
            private global::Microsoft.UI.Xaml.Controls.Border obj41;
            private global::Microsoft.UI.Xaml.Controls.Grid obj42;
            private global::Microsoft.UI.Xaml.Controls.ContentPresenter obj43;
            private global::Microsoft.UI.Xaml.Controls.ContentControl obj50;
            private global::Microsoft.UI.Xaml.Controls.Border obj52;
            private global::Microsoft.UI.Xaml.Controls.DropDownButton obj53;
            private global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton obj54;
            private global::Microsoft.UI.Xaml.Controls.FontIcon obj55;
            private global::Microsoft.UI.Xaml.Controls.FontIcon obj56;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj57;
            private global::Obvoto.Studio.Ui.CameraRecordingFlyoutControl obj59;
            private global::Obvoto.Studio.Ui.RecordingFlyoutControl obj60;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj61;
            private global::Microsoft.UI.Xaml.Media.Imaging.BitmapImage obj62;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj64;
            private global::Obvoto.Studio.Ui.DeviceInfoButton obj65;
            private global::Obvoto.Studio.Ui.CameraDeviceInfoFlyoutControl obj66;
            private global::Obvoto.Studio.Ui.CaptureDeviceInfoFlyoutControl obj67;
            private global::Microsoft.UI.Xaml.Media.Imaging.BitmapImage obj68;

            /// <summary>
            /// Tracker that forwards change notifications to this bindings object.
            /// </summary>
            private CaptureDevicePage_obj1_BindingsTracking bindingsTracking;

            /// <summary>
            /// Starts empty so the first CompleteUpdate has a dictionary to swap out and enumerate.
            /// </summary>
            private global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();

            public CaptureDevicePage_obj1_Bindings()
            {
                // The tracker is created with this instance; listener callbacks then find the
                // bindings through it.
                this.bindingsTracking = new CaptureDevicePage_obj1_BindingsTracking(this);
            }
        }
    }
}

#pragma warning restore 1591
