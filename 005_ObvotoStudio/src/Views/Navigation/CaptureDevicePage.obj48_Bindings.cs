/*
 * Connects one NotificationViewModel to an InfoBar reached through obj48 and to the elements obj49
 * through obj52. Update_ is the entry point: it moves the change listener to the new view model
 * and pushes plain properties such as CloseCommand, IsClosable and IsOpen straight to the
 * controls. For converter-based values it only records an invoke delegate in
 * PendingFunctionBindings. CompleteUpdate then runs each recorded delegate, which reads its
 * inputs, calls the static converter and sets the result. The tracking class listens for IsOpen
 * changes on both the view model and the InfoBar, so that property flows both ways while the rest
 * flow one way.
 */
namespace Obvoto.Studio.Views.Navigation;

internal sealed partial class CaptureDevicePage : global::Microsoft.UI.Xaml.Controls.Page, global::Microsoft.UI.Xaml.Markup.IComponentConnector
{
    private partial class CaptureDevicePage_obj48_Bindings :
        global::Microsoft.UI.Xaml.IDataTemplateExtension,
        global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
        global::Microsoft.UI.Xaml.Markup.IComponentConnector,
        global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.ICaptureDevicePage_Bindings
    {
        /// <summary>
        /// Signature of every queued converter invocation; the phase given to CompleteUpdate is
        /// passed on unchanged, and each invocation checks it again before touching a control.
        /// </summary>
        private delegate void InvokeFunctionDelegate(int phase);

        // Invocation function for converter in this class: Obvoto.Studio.Ui.Converters.NotificationSeverityConverter
        private void Invoke_Obvoto_Studio_Ui_Converters_NotificationSeverityConverter_M_Convert_412699159(int phase)
        {
            // If the severity can't be read, the method returns before converting, so the InfoBar
            // keeps the severity it already had.
            if (!this.TryGet_Severity(out Obvoto.BaseClasses.WinUI.Ui.Resources.IconType targetNullValue))
            {
                return ;
            }
            Microsoft.UI.Xaml.Controls.InfoBarSeverity result = Obvoto.Studio.Ui.Converters.NotificationSeverityConverter.Convert(targetNullValue);
            // Update the bindings for the new data.

            if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
            {
                // The InfoBar is reached through obj48.Target; when that is not an InfoBar, the
                // result is dropped and nothing is set.
                if (this.obj48.Target is global::Microsoft.UI.Xaml.Controls.InfoBar element)
                {
                    global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_Severity(element, result);
                }
            }
        }

        // Invocation function for converter in this class: Obvoto.Studio.Ui.Converters.NotificationLearnMoreActionVisibilityConverter
        private void Invoke_Obvoto_Studio_Ui_Converters_NotificationLearnMoreActionVisibilityConverter_M_ConvertInverse_134574540(int phase)
        {
            // Both inputs must be readable; if either TryGet fails, obj49 keeps its current
            // visibility.
            if (!this.TryGet_HasAction(out System.Boolean boolTargetNullValue))
            {
                return ;
            }
            if (!this.TryGet_AllowDisable(out System.Boolean anotherBoolTargetNullValue))
            {
                return ;
            }
            // ConvertInverse takes the same two inputs as the Convert call further down, but its
            // result goes to obj49 while Convert's goes to obj52, so HasAction and AllowDisable
            // drive the two elements as a pair.
            Microsoft.UI.Xaml.Visibility result = Obvoto.Studio.Ui.Converters.NotificationLearnMoreActionVisibilityConverter.ConvertInverse(boolTargetNullValue, anotherBoolTargetNullValue);
            // Update the bindings for the new data.

            if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
            {
                global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj49, result);
            }
        }

        // Invocation function for converter in this class: Obvoto.Studio.Ui.Converters.NotificationButtonNameConverter
        private void Invoke_Obvoto_Studio_Ui_Converters_NotificationButtonNameConverter_M_Convert_1125970575(int phase)
        {
            // Reads the root view model itself rather than one of its properties, so the button
            // text can depend on the whole notification.
            if (!this.TryGet_Cast_Root_To_NotificationViewModel(out Obvoto.BaseClasses.WinUI.Notifications.NotificationViewModel another_castRootTargetNullValue))
            {
                return ;
            }
            System.String result = Obvoto.Studio.Ui.Converters.NotificationButtonNameConverter.Convert(another_castRootTargetNullValue);
            // Update the bindings for the new data.

            if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
            {
                // The same converted string becomes the content of both obj50 and obj52; the two
                // also share the action command set in Update_ExecuteActionCommand.
                global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(this.obj50, result, null);
                global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(this.obj52, result, null);
            }
        }

        // Invocation function for converter in this class: Obvoto.Studio.Ui.Converters.NotificationLearnMoreActionVisibilityConverter
        private void Invoke_Obvoto_Studio_Ui_Converters_NotificationLearnMoreActionVisibilityConverter_M_Convert_134574540(int phase)
        {
            if (!this.TryGet_HasAction(out System.Boolean hasAction))
            {
                return ;
            }
            if (!this.TryGet_AllowDisable(out System.Boolean allowDisable))
            {
                return ;
            }
            Microsoft.UI.Xaml.Visibility result = Obvoto.Studio.Ui.Converters.NotificationLearnMoreActionVisibilityConverter.Convert(hasAction, allowDisable);
            // Update the bindings for the new data.

            if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
            {
                global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj52, result);
            }
        }

        // Update methods for each path node used in binding steps.
        private void Update_(global::Obvoto.BaseClasses.WinUI.Notifications.NotificationViewModel obj, int phase)
        {
            // Runs even when obj is null: it unhooks PropertyChanged from the previous dataRoot
            // and hooks the new view model, so a replaced view model no longer drives IsOpen on
            // this InfoBar.
            this.bindingsTracking.UpdateChildListeners_(obj);
            // With a null view model no property is pushed, but the converter invocations below
            // are still queued; each one then returns early if its TryGet finds nothing to read.
            if (obj != null)
            {
                // Phase bit 0 or NOT_PHASED selects the full refresh; a pass with only
                // DATA_CHANGED skips these one-way properties.
                if((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    this.Update_Name(obj.Name, phase);
                    this.Update_CloseCommand(obj.CloseCommand, phase);
                    this.Update_Severity(obj.Severity, phase);
                    this.Update_IsUserClosable(obj.IsUserClosable, phase);
                }
                // IsOpen is the only property that also passes on DATA_CHANGED, matching the
                // single property the tracking class listens for. Example: DATA_CHANGED (1 << 30)
                // ANDed with (1 | NOT_PHASED | DATA_CHANGED) is nonzero, while ANDed with (1 |
                // NOT_PHASED) it is 0.
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    this.Update_IsOpen(obj.IsOpen, phase);
                }
                if((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    this.Update_Cast_Root_To_NotificationViewModel(obj, phase);
                    this.Update_HasAction(obj.HasAction, phase);
                    this.Update_AllowDisable(obj.AllowDisable, phase);
                    this.Update_ExecuteActionCommand(obj.ExecuteActionCommand, phase);
                    this.Update_DisableForeverCommand(obj.DisableForeverCommand, phase);
                }
            }
            // These calls queue every converter whatever the inputs were. Because
            // PendingFunctionBindings is keyed by name, a converter already queued by
            // Update_Severity or Update_HasAction is overwritten, not added twice.
            this.Update_Obvoto_Studio_Ui_Converters_NotificationTitleConverter_M_Convert_62725275(phase);
            this.Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_CommonIconSourceConverter_M_Convert1_3007798347(phase);
            this.Update_Obvoto_Studio_Ui_Converters_NotificationDescriptionConverter_M_Convert_1125970575(phase);
            this.Update_Obvoto_Studio_Ui_Converters_NotificationSeverityConverter_M_Convert_412699159(phase);
            this.Update_Obvoto_Studio_Ui_Converters_NotificationLearnMoreActionVisibilityConverter_M_ConvertInverse_134574540(phase);
            this.Update_Obvoto_Studio_Ui_Converters_NotificationButtonNameConverter_M_Convert_1125970575(phase);
            this.Update_Obvoto_Studio_Ui_Converters_NotificationLearnMoreActionVisibilityConverter_M_Convert_134574540(phase);
            // Must come last, so the queued converters run after all direct properties of this
            // pass are set.
            this.CompleteUpdate(phase);
        }

        private void CompleteUpdate(int phase)
        {
            // The dictionary is swapped out before the loop. A delegate that queues another
            // binding while running writes into the fresh dictionary instead of modifying the one
            // being enumerated, which would throw InvalidOperationException. Such newly queued
            // bindings wait for the next CompleteUpdate.
            var ___pendingFunctionBinding___ = PendingFunctionBindings;
            PendingFunctionBindings = new System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();

            foreach (var listener in ___pendingFunctionBinding___.Values)
            {
                listener(phase);
            }
        }

        // Update methods for each path node used in binding steps.
        private void Update_Name(string obj, int phase)
        {
            // A null Name queues nothing here; the title converter is still queued by Update_
            // itself.
            if(obj != null)
            {
                this.Update_Obvoto_Studio_Ui_Converters_NotificationTitleConverter_M_Convert_62725275(phase);
            }
        }

        private void Update_Obvoto_Studio_Ui_Converters_NotificationTitleConverter_M_Convert_62725275(int phase)
        {
            if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
            {
                // Assigning by key rather than calling Add means repeated requests in one pass
                // leave a single entry, so the converter runs once.
                PendingFunctionBindings["Obvoto_Studio_Ui_Converters_NotificationTitleConverter_M_Convert_62725275"] = Invoke_Obvoto_Studio_Ui_Converters_NotificationTitleConverter_M_Convert_62725275;
            }
        }

        // Update methods for each path node used in binding steps.
        private void Update_CloseCommand(CommunityToolkit.Mvvm.Input.IRelayCommand<global::System.Nullable<global::Obvoto.BaseClasses.WinUI.Notifications.CloseSource>> obj, int phase)
        {
            if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
            {
                if (this.obj48.Target is global::Microsoft.UI.Xaml.Controls.InfoBar element)
                {
                    global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_CloseButtonCommand(element, obj, null);
                }
            }
        }

        // Update methods for each path node used in binding steps.
        private void Update_Severity(Obvoto.BaseClasses.WinUI.Ui.Resources.IconType obj, int phase)
        {
            // Severity feeds two converters, the icon source and the InfoBar severity, so a change
            // queues both.
            this.Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_CommonIconSourceConverter_M_Convert1_3007798347(phase);
            this.Update_Obvoto_Studio_Ui_Converters_NotificationSeverityConverter_M_Convert_412699159(phase);
        }

        private void Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_CommonIconSourceConverter_M_Convert1_3007798347(int phase)
        {
            if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
            {
                PendingFunctionBindings["Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_CommonIconSourceConverter_M_Convert1_3007798347"] = Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_CommonIconSourceConverter_M_Convert1_3007798347;
            }
        }

        // Update methods for each path node used in binding steps.
        private void Update_IsUserClosable(bool obj, int phase)
        {
            if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
            {
                if (this.obj48.Target is global::Microsoft.UI.Xaml.Controls.InfoBar element)
                {
                    global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_IsClosable(element, obj);
                }
            }
        }

        // Update methods for each path node used in binding steps.
        private void Update_IsOpen(bool obj, int phase)
        {
            // Also accepts DATA_CHANGED, which lets PropertyChanged_ refresh IsOpen alone without
            // a full pass.
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                if (this.obj48.Target is global::Microsoft.UI.Xaml.Controls.InfoBar element)
                {
                    global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_IsOpen(element, obj);
                }
            }
        }

        // Update methods for each path node used in binding steps.
        private void Update_Cast_Root_To_NotificationViewModel(Obvoto.BaseClasses.WinUI.Notifications.NotificationViewModel obj, int phase)
        {
            // The cast root is the view model itself; the description and button name converters
            // read it whole, so here they are queued only when it is non-null.
            if (obj != null)
            {
                this.Update_Obvoto_Studio_Ui_Converters_NotificationDescriptionConverter_M_Convert_1125970575(phase);
                this.Update_Obvoto_Studio_Ui_Converters_NotificationButtonNameConverter_M_Convert_1125970575(phase);
            }
        }

        private void Update_Obvoto_Studio_Ui_Converters_NotificationDescriptionConverter_M_Convert_1125970575(int phase)
        {
            if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
            {
                PendingFunctionBindings["Obvoto_Studio_Ui_Converters_NotificationDescriptionConverter_M_Convert_1125970575"] = Invoke_Obvoto_Studio_Ui_Converters_NotificationDescriptionConverter_M_Convert_1125970575;
            }
        }

        private void Update_Obvoto_Studio_Ui_Converters_NotificationSeverityConverter_M_Convert_412699159(int phase)
        {
            if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
            {
                PendingFunctionBindings["Obvoto_Studio_Ui_Converters_NotificationSeverityConverter_M_Convert_412699159"] = Invoke_Obvoto_Studio_Ui_Converters_NotificationSeverityConverter_M_Convert_412699159;
            }
        }

        // Update methods for each path node used in binding steps.
        private void Update_HasAction(bool obj, int phase)
        {
            if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
            {
                // Direct mapping without a converter: true gives Visible and false gives Collapsed
                // on obj50. Example: a notification with HasAction false collapses obj50, while
                // obj49 and obj52 still take their visibility from the converters.
                Update_HasAction_Cast_HasAction_To_Visibility(obj ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed, phase);
            }
            // Both learn-more converters take HasAction and AllowDisable, so a change in either
            // input queues both; when both change in one pass, the keyed dictionary still yields
            // one run of each.
            this.Update_Obvoto_Studio_Ui_Converters_NotificationLearnMoreActionVisibilityConverter_M_ConvertInverse_134574540(phase);
            this.Update_Obvoto_Studio_Ui_Converters_NotificationLearnMoreActionVisibilityConverter_M_Convert_134574540(phase);
        }

        // Update methods for each path node used in binding steps.
        private void Update_AllowDisable(bool obj, int phase)
        {
            this.Update_Obvoto_Studio_Ui_Converters_NotificationLearnMoreActionVisibilityConverter_M_ConvertInverse_134574540(phase);
            this.Update_Obvoto_Studio_Ui_Converters_NotificationLearnMoreActionVisibilityConverter_M_Convert_134574540(phase);
        }

        private void Update_Obvoto_Studio_Ui_Converters_NotificationLearnMoreActionVisibilityConverter_M_ConvertInverse_134574540(int phase)
        {
            if((phase & ((1 << 0) | NOT_PHASED)) != 0)
            {
                PendingFunctionBindings["Obvoto_Studio_Ui_Converters_NotificationLearnMoreActionVisibilityConverter_M_ConvertInverse_134574540"] = Invoke_Obvoto_Studio_Ui_Converters_NotificationLearnMoreActionVisibilityConverter_M_ConvertInverse_134574540;
            }
        }

        // Update methods for each path node used in binding steps.
        private void Update_ExecuteActionCommand(CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
        {
            if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
            {
                // obj50 and obj52 both run the same async command.
                global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(this.obj50, obj, null);
                global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(this.obj52, obj, null);
            }
        }

        private void Update_Obvoto_Studio_Ui_Converters_NotificationButtonNameConverter_M_Convert_1125970575(int phase)
        {
            if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
            {
                PendingFunctionBindings["Obvoto_Studio_Ui_Converters_NotificationButtonNameConverter_M_Convert_1125970575"] = Invoke_Obvoto_Studio_Ui_Converters_NotificationButtonNameConverter_M_Convert_1125970575;
            }
        }

        // Update methods for each path node used in binding steps.
        private void Update_HasAction_Cast_HasAction_To_Visibility(global::Microsoft.UI.Xaml.Visibility obj, int phase)
        {
            if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
            {
                global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj50, obj);
            }
        }

        // Update methods for each path node used in binding steps.
        private void Update_DisableForeverCommand(CommunityToolkit.Mvvm.Input.IRelayCommand obj, int phase)
        {
            if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
            {
                // Of the elements here, obj51 is the only one bound to DisableForeverCommand.
                global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(this.obj51, obj, null);
            }
        }

        private void Update_Obvoto_Studio_Ui_Converters_NotificationLearnMoreActionVisibilityConverter_M_Convert_134574540(int phase)
        {
            if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
            {
                PendingFunctionBindings["Obvoto_Studio_Ui_Converters_NotificationLearnMoreActionVisibilityConverter_M_Convert_134574540"] = Invoke_Obvoto_Studio_Ui_Converters_NotificationLearnMoreActionVisibilityConverter_M_Convert_134574540;
            }
        }

        // Managing listeners
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCode]
        private class CaptureDevicePage_obj48_BindingsTracking
        {
            // Stores a weak reference to the binding context.
            private System.WeakReference<CaptureDevicePage_obj48_Bindings> weakRefToBindingObj;
            /// <summary>
            /// Holds the binding set through a weak reference, so the view model's PropertyChanged
            /// subscription and the InfoBar callback do not keep it alive on their own.
            /// </summary>
            public CaptureDevicePage_obj48_BindingsTracking(CaptureDevicePage_obj48_Bindings obj)
            {
                weakRefToBindingObj = new System.WeakReference<CaptureDevicePage_obj48_Bindings>(obj);
            }
            public CaptureDevicePage_obj48_Bindings TryGetBindingObject()
            {
                CaptureDevicePage_obj48_Bindings bindingObject = null;
                if (weakRefToBindingObj != null)
                {
                    weakRefToBindingObj.TryGetTarget(out bindingObject);
                    // Once the binding set has been collected, the reference is cleared so later
                    // calls return null at once.
                    if (bindingObject == null)
                    {
                        weakRefToBindingObj = null;
                        ReleaseAllListeners();
                    }
                }
                return bindingObject;
            }
            public void ReleaseAllListeners()
            {
                UpdateChildListeners_(null);
            }
            public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
            {
                // If the binding set is gone, the event is ignored.
                CaptureDevicePage_obj48_Bindings bindingObj = TryGetBindingObject();
                if (bindingObj != null)
                {
                    string propName = e.PropertyName;
                    // A sender that is not a NotificationViewModel gives s null, so no value is
                    // pushed, though CompleteUpdate still runs.
                    global::Obvoto.BaseClasses.WinUI.Notifications.NotificationViewModel s = sender as global::Obvoto.BaseClasses.WinUI.Notifications.NotificationViewModel;

                    // For property names that apply to this node, invoke the update handler with the property
                    // value.
                    if (string.IsNullOrEmpty(propName))
                    {
                        // If the property name is empty or null, update everything.
                        if (s != null)
                        {
                            // Only IsOpen is refreshed, since it is the only property this node
                            // handles with DATA_CHANGED.
                            bindingObj.Update_IsOpen(s.IsOpen, DATA_CHANGED);
                        }
                    }
                    else if (propName == "IsOpen")
                    {
                        if (s != null)
                        {
                            bindingObj.Update_IsOpen(s.IsOpen, DATA_CHANGED);
                        }
                    }

                    // Runs for every property name, including ones this node ignores such as Name;
                    // with nothing queued the loop has nothing to run.
                    bindingObj.CompleteUpdate(DATA_CHANGED);
                }
            }
            // Update child event listeners based on current data context.
            public void UpdateChildListeners_(global::Obvoto.BaseClasses.WinUI.Notifications.NotificationViewModel obj)
            {
                CaptureDevicePage_obj48_Bindings bindingObj = TryGetBindingObject();
                if (bindingObj != null)
                {
                    // The handler is removed from the old root before any new one is attached, so
                    // passing the same or a new view model leaves one subscription.
                    if (bindingObj.dataRoot != null)
                    {
                        ((global::System.ComponentModel.INotifyPropertyChanged)bindingObj.dataRoot).PropertyChanged -= PropertyChanged_;
                    }
                    if (obj != null)
                    {
                        bindingObj.dataRoot = obj;
                        ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_;
                    }
                }
            }
            public void RegisterTwoWayListener_48(global::Microsoft.UI.Xaml.Controls.InfoBar sourceObject)
            {
                // Watches the InfoBar's IsOpen dependency property; for example, when the user
                // closes the InfoBar the callback fires and the new value is written back to the
                // view model.
                sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.InfoBar.IsOpenProperty, (s, p) =>
                {
                    CaptureDevicePage_obj48_Bindings bindingObj = TryGetBindingObject();
                    if (bindingObj != null)
                    {
                        bindingObj.UpdateTwoWay_48_IsOpen();
                    }
                });
            }
        }

        private void UpdateTwoWay_48_IsOpen()
        {
            // Write-back happens only once initialized is true, so IsOpen changes on the InfoBar
            // before that are not copied to the view model.
            if (this.initialized)
            {
                if(dataRoot != null)
                {
                    // The value read from the InfoBar goes to the view model's IsOpen, the reverse
                    // direction of Update_IsOpen.
                    dataRoot.IsOpen = ((global::Microsoft.UI.Xaml.Controls.InfoBar)obj48.Target).IsOpen;
                }
            }
        }
    }
}
