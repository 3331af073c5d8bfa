/*
 * Connects the MainView page's compiled XAML bindings. One nested class uses the page itself as
 * its data root, walks a chain of view-model properties down from it, and writes each leaf value
 * into a connected control; a second nested class does the same for a templated navigation item.
 * Connect stores the controls by numeric id and attaches two-way listeners; Initialize or Update
 * then runs Update_ with NOT_PHASED, and each level re-subscribes its change listeners through the
 * tracking object before going deeper. Converter-based values are queued in
 * PendingFunctionBindings and run once in CompleteUpdate at the end of each pass. Paths whose
 * phase check omits DATA_CHANGED are refreshed only on a full update or in phase 1.
 */
#pragma warning disable 1591

namespace Obvoto.Studio.Views
{
    /// <summary>
    /// MainView.
    /// </summary>
    public sealed partial class MainView : global::Microsoft.UI.Xaml.Controls.Page, global::Obvoto.BaseClasses.WinUI.Ui.TitleBar.IHasCustomTitleBar, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        /// <summary>
        /// MainView_obj1_Bindings
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTExposedType(typeof(WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CameraRecordingFlyoutControl_CameraRecordingFlyoutControl_obj1_BindingsWinRTTypeDetails))]
        private partial class MainView_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Obvoto.Studio.Views.MainView.IMainView_Bindings
        {
            
            /// <summary>
            /// The page whose properties every Update_ path starts from. SetDataRoot sets it and
            /// TryGet_ reads it; it stays null until SetDataRoot receives a non-null object.
            /// </summary>
            private MainView dataRoot;
            /// <summary>
            /// Set by Update and cleared by StopTracking. Initialize uses it to skip a second full
            /// update, so Activated and Loading can both fire without pushing every value twice.
            /// </summary>
            private bool initialized;
            /// <summary>
            /// Bit 31, the sign bit of an int. A phase that carries it passes every phase check
            /// below, so a full update reaches every binding path.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            /// <summary>
            /// Bit 30 marks a refresh caused by a data change. Checks written as NOT_PHASED | (1
            /// &lt;&lt; 0) leave it out: for example phase 0x40000000 AND 0x80000001 gives 0, so
            /// those paths are skipped on such a refresh.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);
            #pragma warning disable CS0169
            
            /// <summary>
            /// The connected controls are filled in by Connect and then written to by the leaf
            /// Update methods, so Connect must run for an id before an update can reach that
            /// control.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.ToggleSwitch obj4;
            private global::Microsoft.UI.Xaml.Controls.ToggleSwitch obj5;
            private global::Microsoft.UI.Xaml.Controls.ToggleSwitch obj6;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj7;
            private global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx obj10;
            private global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx obj11;
            private global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx obj12;
            private global::Microsoft.UI.Xaml.Controls.NavigationView obj84;
            private global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.NavigationViewSettingsItemBehavior obj85;
            private global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.NavigationViewSidebarMenuBehavior obj86;
            private global::Obvoto.BaseClasses.WinUI.Ui.Controls.Promo.SidebarBannerControl obj87;
            private global::Obvoto.BaseClasses.WinUI.Notifications.NotificationBellButton obj89;
            #pragma warning restore CS0169
            
            /// <summary>
            /// Holds the change subscriptions on the view models along the bound paths. It is built
            /// in the constructor with a reference back to this object.
            /// </summary>
            private MainView_obj1_BindingsTracking bindingsTracking;
            
            /// <summary>
            /// Converter bindings waiting for the end of the current pass, keyed by a fixed name.
            /// Queuing the same key again overwrites the entry, so each converter runs at most once
            /// per pass.
            /// </summary>
            private global::System.Collections.Generic.Dictionary<string,InvokeFunctionDelegate> PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
            
            /// <summary>
            /// MainView_obj1_Bindings
            /// </summary>
            public MainView_obj1_Bindings()
            {
                // The tracking object receives this instance so its listeners can route change
                // notifications back into these Update methods.
                bindingsTracking = new MainView_obj1_BindingsTracking(this);
            }

            /// <summary>
            /// Connect
            /// </summary>
            public void Connect(int connectionId, global::System.Object target)
            {
                // Ids 8, 9 and 88 are accepted but store nothing. Unknown ids fall through the
                // switch without effect.
                switch(connectionId)
                {
                    case 4:
                        {
                            this.obj4 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ToggleSwitch>(target);
                            // The two-way listener lets user changes on the toggle flow back to
                            // the source. It is registered at the moment the element is connected.
                            bindingsTracking.RegisterTwoWayListener_4(this.obj4);
                        }
                        break;
                    case 5:
                        {
                            this.obj5 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ToggleSwitch>(target);
                            bindingsTracking.RegisterTwoWayListener_5(this.obj5);
                        }
                        break;
                    case 6:
                        {
                            this.obj6 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ToggleSwitch>(target);
                            bindingsTracking.RegisterTwoWayListener_6(this.obj6);
                        }
                        break;
                    case 7:
                        {
                            // The text element is only written to, so it gets no two-way listener.
                            this.obj7 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        }
                        break;
                    case 8:
                        {
                        }
                        break;
                    case 9:
                        {
                        }
                        break;
                    case 10:
                        {
                            this.obj10 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx>(target);
                            bindingsTracking.RegisterTwoWayListener_10(this.obj10);
                        }
                        break;
                    case 11:
                        {
                            this.obj11 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx>(target);
                            bindingsTracking.RegisterTwoWayListener_11(this.obj11);
                        }
                        break;
                    case 12:
                        {
                            this.obj12 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx>(target);
                            bindingsTracking.RegisterTwoWayListener_12(this.obj12);
                        }
                        break;
                    // The navigation view receives a two-way listener, while the two behaviors and
                    // the banner below are only stored.
                    case 84:
                        {
                            this.obj84 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.NavigationView>(target);
                            bindingsTracking.RegisterTwoWayListener_84(this.obj84);
                        }
                        break;
                    case 85:
                        {
                            this.obj85 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.NavigationViewSettingsItemBehavior>(target);
                        }
                        break;
                    case 86:
                        {
                            this.obj86 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.NavigationViewSidebarMenuBehavior>(target);
                        }
                        break;
                    case 87:
                        {
                            this.obj87 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Controls.Promo.SidebarBannerControl>(target);
                        }
                        break;
                    case 88:
                        {
                        }
                        break;
                    case 89:
                        {
                            this.obj89 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Notifications.NotificationBellButton>(target);
                        }
                        break;
                }
            }

            /// <summary>
            /// Returns the binding connector for an element; this view has none.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // Always returns null, whatever the id or target.
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }
            /// <summary>
            /// Initializes tracking for this instance of the generated Bindings.
            /// </summary>
            public void Initialize()
            {
                // Once initialized is true, this does nothing until StopTracking clears the flag
                // again.
                if (!initialized)
                {
                    Update();
                }
            }
            /// <summary>
            /// Updates all compiled bindings connected.
            /// </summary>
            public void Update()
            {
                // A full pass from the current data root. initialized is set only after the pass
                // returns, so it stays false if the pass throws.
                Update_(dataRoot, NOT_PHASED);
                initialized = true;
            }
            /// <summary>
            /// StopTracking
            /// </summary>
            public void StopTracking()
            {
                // Drops every change subscription. After this, the next Initialize performs a full
                // Update again.
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }
            /// <summary>
            /// Disconnects compiled bindings on an object that has been unloaded; this view has no unloadable elements.
            /// </summary>
            public void DisconnectUnloadedObject(int connectionId) => throw new global::System.ArgumentException("No unloadable elements to disconnect.");

            /// <summary>
            /// Sets the data root and returns true if it changed successfully, false otherwise.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                // Listeners are released before the null check, so a null argument still
                // unsubscribes everything while the old dataRoot stays in place and false is
                // returned.
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    // Only the root is replaced here; no values are pushed until Update or
                    // Initialize runs.
                    this.dataRoot = ((global::Obvoto.Studio.Views.MainView)global::WinRT.CastExtensions.As<global::Obvoto.Studio.Views.MainView>(newDataRoot));
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Completes binding initialization when XAML root is Window.
            /// </summary>
            public void Activated(object obj, global::Microsoft.UI.Xaml.WindowActivatedEventArgs data)
            {
                // Both activation paths lead to Initialize, so whichever fires first does the full
                // update.
                this.Initialize();
            }
            /// <summary>
            /// Completes binding initialization when XAML root is a UserControl.
            /// </summary>
            public void Loading(global::Microsoft.UI.Xaml.FrameworkElement src, object data)
            {
                this.Initialize();
            }

              /// <summary>
              /// Reads IsBusy through the whole chain page, registry, controller. It returns false
              /// if any link is null, so the caller can tell a missing value from a real false.
              /// </summary>
              private bool TryGet_DeviceSessionRegistry_ActiveController_IsBusy(out bool val)
        {
            // The pattern check covers a controller that is null, which
            // TryGet_DeviceSessionRegistry_ActiveController would still report as success.
            if (TryGet_DeviceSessionRegistry_ActiveController(out global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel controller) && (controller is not null))
            {
                val = controller.IsBusy;
                return true;
            }
            else
            {
                val = default(bool);
                return false;
            }
        }
/// <summary>
/// Reports success whenever the registry is non-null, even if ActiveController itself is null; the
/// caller above checks for that.
/// </summary>
private bool TryGet_DeviceSessionRegistry_ActiveController(out global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel val)
        {
            if (TryGet_DeviceSessionRegistry(out global::Obvoto.Studio.ViewModels.IDeviceSessionRegistry registry) && (registry is not null))
            {
                val = registry.ActiveController;
                return true;
            }
            else
            {
                val = default(global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel);
                return false;
            }
        }
/// <summary>
/// Fails when dataRoot is null, which ends every lookup chain that starts at the page.
/// </summary>
private bool TryGet_DeviceSessionRegistry(out global::Obvoto.Studio.ViewModels.IDeviceSessionRegistry val)
        {
            if (TryGet_(out global::Obvoto.Studio.Views.MainView view) && (view != default))
            {
                val = view.DeviceSessionRegistry;
                return true;
            }
            else
            {
                val = default(global::Obvoto.Studio.ViewModels.IDeviceSessionRegistry);
                return false;
            }
        }
/// <summary>
/// Always succeeds and may return null; the null check is left to the caller.
/// </summary>
private bool TryGet_(out global::Obvoto.Studio.Views.MainView val)
        {
            val = dataRoot;
            return true;
        }
/// <summary>
/// Runs from CompleteUpdate. It reads IsBusy again through the TryGet chain rather than using the
/// value passed to the update path, converts it, and writes the result to IsEnabled on both combo
/// boxes.
/// </summary>
private void Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_InvertBoolConverter_M_Convert_3376114200(int phase)
        {
            // If any link in the chain is missing, the combo boxes keep whatever IsEnabled value
            // they had.
            if (!TryGet_DeviceSessionRegistry_ActiveController_IsBusy(out bool isBusy))
            {
                return;
            }
            bool pathValue = global::Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.InvertBoolConverter.Convert(isBusy);
            // The same phase rule as the other data-driven leaves, checked again because this runs
            // after the walk, with the phase handed on by CompleteUpdate.
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(this.obj11, pathValue);
                global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(this.obj12, pathValue);
            }
        }

/// <summary>
/// Ends a pass by running every queued converter binding with the pass's phase.
/// </summary>
private void CompleteUpdate(int phase)
        {
            // The dictionary is swapped out before the loop. Anything queued while the functions
            // run goes into the fresh dictionary and waits for the next pass, and the collection
            // being enumerated is never changed during the loop.
            global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> temp = PendingFunctionBindings;
            PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
            foreach (var function in temp.Values)
            {
                function(phase);
            }
        }
/// <summary>
/// Walks from the page to every bound path, then queues the IsBusy converter and runs the queue.
/// Those last two steps run even when obj is null; in that case the converter finds no registry and
/// leaves the controls as they are.
/// </summary>
private void Update_(global::Obvoto.Studio.Views.MainView obj, int phase)
        {
            if ((obj != default))
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    Update_DeviceSessionRegistry(obj.DeviceSessionRegistry, phase);
                    Update_ViewModel((global::Obvoto.Studio.ViewModels.MainViewModel) obj.ViewModel, phase);
                }
                // Sidebar actions, the settings command and the notification feed are skipped on
                // DATA_CHANGED passes and refresh only on a full update or in phase 1.
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    Update_SidebarActions(obj.SidebarActions, phase);
                    Update_OpenSidebarSettingsCommand(obj.OpenSidebarSettingsCommand, phase);
                }
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    Update__promoViewModel(obj._promoViewModel, phase);
                }
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    Update_NotificationFeedViewModel(obj.NotificationFeedViewModel, phase);
                }
            }
            // Queued unconditionally so the converter runs once at the end of the pass, even if
            // the controller path was not reached.
            Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_InvertBoolConverter_M_Convert_3376114200(phase);
            CompleteUpdate(phase);
        }
/// <summary>
/// Listeners are moved to the new registry before the null check, so a null registry still drops
/// the old subscription.
/// </summary>
private void Update_DeviceSessionRegistry(global::Obvoto.Studio.ViewModels.IDeviceSessionRegistry obj, int phase)
        {
            bindingsTracking.UpdateChildListeners_DeviceSessionRegistry(obj);
            if ((obj != default))
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    Update_DeviceSessionRegistry_ActiveController(obj.ActiveController, phase);
                }
            }
        }
/// <summary>
/// The six properties below are read from one controller instance in this order, and each one
/// updates its own control.
/// </summary>
private void Update_DeviceSessionRegistry_ActiveController(global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel obj, int phase)
        {
            bindingsTracking.UpdateChildListeners_DeviceSessionRegistry_ActiveController(obj);
            if ((obj != default))
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // A boxed read cast back to bool; the leaf writes it to the IsOn value of the
                    // first toggle.
                    Update_DeviceSessionRegistry_ActiveController_UseSwapChainPreview((System.Boolean) obj.UseSwapChainPreview, phase);
                    Update_DeviceSessionRegistry_ActiveController_Info((global::Obvoto.Studio.ViewModels.AudioVideoInfo.AudioVideoInfoViewModel) obj.Info, phase);
                    // This toggle is set twice per pass: IsEnabled comes from
                    // IsSharedModeToggleEnabled and, next, IsOn comes from UseSharedMode.
                    Update_DeviceSessionRegistry_ActiveController_IsSharedModeToggleEnabled((System.Boolean) obj.IsSharedModeToggleEnabled, phase);
                    Update_DeviceSessionRegistry_ActiveController_UseSharedMode((System.Boolean) obj.UseSharedMode, phase);
                    Update_DeviceSessionRegistry_ActiveController_Tonemapping((global::Obvoto.Studio.ViewModels.TonemappingViewModel) obj.Tonemapping, phase);
                    Update_DeviceSessionRegistry_ActiveController_IsBusy((System.Boolean) obj.IsBusy, phase);
                }
            }
        }
private void Update_DeviceSessionRegistry_ActiveController_UseSwapChainPreview(global::System.Boolean obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToggleSwitch_IsOn(this.obj4, obj);
            }
        }
/// <summary>
/// Re-targets the Info listener, then updates the preview part before the recording part, when Info
/// is non-null.
/// </summary>
private void Update_DeviceSessionRegistry_ActiveController_Info(global::Obvoto.Studio.ViewModels.AudioVideoInfo.AudioVideoInfoViewModel obj, int phase)
        {
            bindingsTracking.UpdateChildListeners_DeviceSessionRegistry_ActiveController_Info(obj);
            if ((obj != default))
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    Update_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo((global::Obvoto.Studio.ViewModels.AudioVideoInfo.VideoPreviewInfoViewModel) obj.VideoPreviewInfo, phase);
                    Update_DeviceSessionRegistry_ActiveController_Info_RecordingInfo((global::Obvoto.Studio.ViewModels.AudioVideoInfo.RecordingInfoViewModel) obj.RecordingInfo, phase);
                }
            }
        }
/// <summary>
/// The calls below write AvailableFormats before CurrentFormat, so the combo box gets its item list
/// before its selected item.
/// </summary>
private void Update_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo(global::Obvoto.Studio.ViewModels.AudioVideoInfo.VideoPreviewInfoViewModel obj, int phase)
        {
            bindingsTracking.UpdateChildListeners_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo(obj);
            if ((obj != default))
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // Updates the second toggle's IsOn value.
                    Update_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo_ForceCurrentFormatForRecording((System.Boolean) obj.ForceCurrentFormatForRecording, phase);
                    Update_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo_AvailableFormats((System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Models.AudioVideoInfo.VideoPreviewInfoModel>) obj.AvailableFormats, phase);
                    Update_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo_CurrentFormat((global::Obvoto.Studio.Models.AudioVideoInfo.VideoPreviewInfoModel) obj.CurrentFormat, phase);
                }
            }
        }
private void Update_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo_ForceCurrentFormatForRecording(global::System.Boolean obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToggleSwitch_IsOn(this.obj5, obj);
            }
        }
private void Update_DeviceSessionRegistry_ActiveController_IsSharedModeToggleEnabled(global::System.Boolean obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(this.obj6, obj);
            }
        }
private void Update_DeviceSessionRegistry_ActiveController_UseSharedMode(global::System.Boolean obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToggleSwitch_IsOn(this.obj6, obj);
            }
        }
/// <summary>
/// Tonemapping feeds the status text and the first combo box; the mode list is written before the
/// selected mode.
/// </summary>
private void Update_DeviceSessionRegistry_ActiveController_Tonemapping(global::Obvoto.Studio.ViewModels.TonemappingViewModel obj, int phase)
        {
            bindingsTracking.UpdateChildListeners_DeviceSessionRegistry_ActiveController_Tonemapping(obj);
            if ((obj != default))
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    Update_DeviceSessionRegistry_ActiveController_Tonemapping_EffectiveTonemappingStateText((System.String) obj.EffectiveTonemappingStateText, phase);
                    Update_DeviceSessionRegistry_ActiveController_Tonemapping_TonemappingModes((global::Obvoto.Studio.Models.VideoDevice.TonemappingMode[]) obj.TonemappingModes, phase);
                    // A nullable mode, so no selection is passed straight through to SelectedItem
                    // as null.
                    Update_DeviceSessionRegistry_ActiveController_Tonemapping_SelectedTonemappingMode((global::Obvoto.Studio.Models.VideoDevice.TonemappingMode?) obj.SelectedTonemappingMode, phase);
                }
            }
        }
private void Update_DeviceSessionRegistry_ActiveController_Tonemapping_EffectiveTonemappingStateText(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                // The third argument passed to the setter is null here and in the other setters
                // that take one.
                global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj7, obj, null);
            }
        }
private void Update_DeviceSessionRegistry_ActiveController_Tonemapping_TonemappingModes(global::Obvoto.Studio.Models.VideoDevice.TonemappingMode[] obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(this.obj10, obj, null);
            }
        }
private void Update_DeviceSessionRegistry_ActiveController_Tonemapping_SelectedTonemappingMode(global::Obvoto.Studio.Models.VideoDevice.TonemappingMode? obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedItem(this.obj10, obj, null);
            }
        }
/// <summary>
/// The bool argument is not used; the converter reads IsBusy again when it runs in CompleteUpdate.
/// </summary>
private void Update_DeviceSessionRegistry_ActiveController_IsBusy(global::System.Boolean obj, int phase)
        {
            Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_InvertBoolConverter_M_Convert_3376114200(phase);
        }
/// <summary>
/// Queues the converter only when the phase passes the check. Both assignments use the same key, so
/// the queue keeps a single entry.
/// </summary>
private void Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_InvertBoolConverter_M_Convert_3376114200(int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                this.PendingFunctionBindings["Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_InvertBoolConverter_M_Convert_3376114200"] = this.Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_InvertBoolConverter_M_Convert_3376114200;
                this.PendingFunctionBindings["Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_InvertBoolConverter_M_Convert_3376114200"] = this.Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_InvertBoolConverter_M_Convert_3376114200;
            }
        }
/// <summary>
/// QualityModes is written before SelectedQualityMode, so the selection is set after the list.
/// </summary>
private void Update_DeviceSessionRegistry_ActiveController_Info_RecordingInfo(global::Obvoto.Studio.ViewModels.AudioVideoInfo.RecordingInfoViewModel obj, int phase)
        {
            bindingsTracking.UpdateChildListeners_DeviceSessionRegistry_ActiveController_Info_RecordingInfo(obj);
            if ((obj != default))
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    Update_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_QualityModes((System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.RecordingQualityMode>>) obj.QualityModes, phase);
                    Update_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_SelectedQualityMode((global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.RecordingQualityMode>) obj.SelectedQualityMode, phase);
                }
            }
        }
/// <summary>
/// Listeners are attached to the collection itself before it is written to ItemsSource.
/// </summary>
private void Update_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_QualityModes(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.RecordingQualityMode>> obj, int phase)
        {
            bindingsTracking.UpdateChildListeners_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_QualityModes(obj);
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(this.obj11, obj, null);
            }
        }
/// <summary>
/// The selected enum wrapper gets its own listener and is then written to SelectedItem.
/// </summary>
private void Update_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_SelectedQualityMode(global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.RecordingQualityMode> obj, int phase)
        {
            bindingsTracking.UpdateChildListeners_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_SelectedQualityMode(obj);
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedItem(this.obj11, obj, null);
            }
        }
/// <summary>
/// The preview formats feed the third combo box, whose IsEnabled is also set by the IsBusy
/// converter.
/// </summary>
private void Update_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo_AvailableFormats(global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Models.AudioVideoInfo.VideoPreviewInfoModel> obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(this.obj12, obj, null);
            }
        }
private void Update_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo_CurrentFormat(global::Obvoto.Studio.Models.AudioVideoInfo.VideoPreviewInfoModel obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedItem(this.obj12, obj, null);
            }
        }
/// <summary>
/// MainView.ViewModel is cast to MainViewModel at the call site. Navigation is updated before
/// UpdateViewModel.
/// </summary>
private void Update_ViewModel(global::Obvoto.Studio.ViewModels.MainViewModel obj, int phase)
        {
            bindingsTracking.UpdateChildListeners_ViewModel(obj);
            if ((obj != default))
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    Update_ViewModel_NavigationViewModel((global::Obvoto.Studio.ViewModels.Navigation.StudioNavigationViewModel) obj.NavigationViewModel, phase);
                    Update_ViewModel_UpdateViewModel((global::Obvoto.Studio.ViewModels.ApplicationUpdateViewModel) obj.UpdateViewModel, phase);
                }
            }
        }
/// <summary>
/// Updates the navigation view's host, footer items, pane, items and selection, in that order, when
/// the object is non-null.
/// </summary>
private void Update_ViewModel_NavigationViewModel(global::Obvoto.Studio.ViewModels.Navigation.StudioNavigationViewModel obj, int phase)
        {
            bindingsTracking.UpdateChildListeners_ViewModel_NavigationViewModel(obj);
            if ((obj != default))
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    Update_ViewModel_NavigationViewModel_EmbeddedSelectionHost((global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarItem) obj.EmbeddedSelectionHost, phase);
                    Update_ViewModel_NavigationViewModel_FooterNavigationItems((global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarItem>) obj.FooterNavigationItems, phase);
                    Update_ViewModel_NavigationViewModel_Pane((global::Obvoto.BaseClasses.WinUI.Ui.Navigation.NavigationPaneViewModel) obj.Pane, phase);
                    Update_ViewModel_NavigationViewModel_NavigationItems((global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarItem>) obj.NavigationItems, phase);
                    Update_ViewModel_NavigationViewModel_SelectedNavigationItem((global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarItem) obj.SelectedNavigationItem, phase);
                }
            }
            // Outside the null check, so a null NavigationViewModel is still handed to the sidebar
            // menu behavior. It is skipped on DATA_CHANGED passes.
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Behaviors_NavigationViewSidebarMenuBehavior_ViewModel(this.obj86, obj, null);
            }
        }
/// <summary>
/// The value is written as an attached SidebarSelectionIndicators property on the navigation view.
/// </summary>
private void Update_ViewModel_NavigationViewModel_EmbeddedSelectionHost(global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarItem obj, int phase)
        {
            bindingsTracking.UpdateChildListeners_ViewModel_NavigationViewModel_EmbeddedSelectionHost(obj);
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Navigation_Sidebar_SidebarSelectionIndicators_EmbeddedSelectionHost(this.obj84, obj, null);
            }
        }
/// <summary>
/// Each collection gets a listener before it becomes FooterMenuItemsSource.
/// </summary>
private void Update_ViewModel_NavigationViewModel_FooterNavigationItems(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarItem> obj, int phase)
        {
            bindingsTracking.UpdateChildListeners_ViewModel_NavigationViewModel_FooterNavigationItems(obj);
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NavigationView_FooterMenuItemsSource(this.obj84, obj, null);
            }
        }
/// <summary>
/// Pane is followed one level deeper, to IsOpen.
/// </summary>
private void Update_ViewModel_NavigationViewModel_Pane(global::Obvoto.BaseClasses.WinUI.Ui.Navigation.NavigationPaneViewModel obj, int phase)
        {
            bindingsTracking.UpdateChildListeners_ViewModel_NavigationViewModel_Pane(obj);
            if ((obj != default))
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    Update_ViewModel_NavigationViewModel_Pane_IsOpen((System.Boolean) obj.IsOpen, phase);
                }
            }
        }
/// <summary>
/// Writes IsPaneOpen on the navigation view, which also has a two-way listener from Connect.
/// </summary>
private void Update_ViewModel_NavigationViewModel_Pane_IsOpen(global::System.Boolean obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NavigationView_IsPaneOpen(this.obj84, obj);
            }
        }
/// <summary>
/// The main menu items follow the same pattern as the footer items: listen first, then set
/// MenuItemsSource.
/// </summary>
private void Update_ViewModel_NavigationViewModel_NavigationItems(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarItem> obj, int phase)
        {
            bindingsTracking.UpdateChildListeners_ViewModel_NavigationViewModel_NavigationItems(obj);
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NavigationView_MenuItemsSource(this.obj84, obj, null);
            }
        }
        }

        private partial class MainView_obj76_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Obvoto.Studio.Views.MainView.IMainView_Bindings
        {
            /// <summary>
            /// obj76.Target is checked with a type pattern, so nothing is written unless it
            /// currently resolves to a NavigationViewItem. It is skipped on DATA_CHANGED passes.
            /// </summary>
            private void Update_ListedChildren(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarNavigationEntry> obj, int phase)
        {
            // Both conditions must hold; a target that has become unavailable or has another type
            // simply skips the write.
            if (((phase & (NOT_PHASED | (1 << 0))) != 0 ) && obj76.Target is global::Microsoft.UI.Xaml.Controls.NavigationViewItem element)
            {
                global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NavigationViewItem_MenuItemsSource(element, obj, null);
            }
        }
/// <summary>
/// The capture context path runs only on a full update or in phase 1, and only when the context is
/// non-null.
/// </summary>
private void Update_CaptureContext(global::Obvoto.Studio.ViewModels.Navigation.Contexts.CaptureDeviceNavigationContext obj, int phase)
        {
            if (((obj != default) && (phase & (NOT_PHASED | (1 << 0))) != 0 ))
            {
                Update_CaptureContext_VideoDevice((global::Obvoto.Studio.ViewModels.VideoDevice.VideoDeviceViewModel) obj.VideoDevice, phase);
            }
        }
/// <summary>
/// The cast to object makes the null test a plain reference comparison, bypassing any == or !=
/// operator the view-model type might define.
/// </summary>
private void Update_CaptureContext_VideoDevice(global::Obvoto.Studio.ViewModels.VideoDevice.VideoDeviceViewModel obj, int phase)
        {
            if ((((object) obj != default) && (phase & (NOT_PHASED | (1 << 0))) != 0 ))
            {
                Update_CaptureContext_VideoDevice_IconGlyph((System.String) obj.IconGlyph, phase);
            }
        }
/// <summary>
/// The glyph string is written to the FontIcon stored as obj77.
/// </summary>
private void Update_CaptureContext_VideoDevice_IconGlyph(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(obj77, obj, null);
            }
        }

            /// <summary>
            /// Copies IsSelected from the item control back to the data root. Nothing is written
            /// before initialization or without a data root, so changes during the first setup do
            /// not reach the view model.
            /// </summary>
            private void UpdateTwoWay_76_IsSelected()
            {
                if(this.initialized && dataRoot != null)
                {
                    ((global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarSelectableItem)dataRoot).IsSelected = ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)(this.obj76.Target)).IsSelected;
                }
            }

        /// <summary>
        /// MainView_obj76_BindingsTracking
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        private class MainView_obj76_BindingsTracking
        {
            /// <summary>
            /// A weak reference, so the listeners and the callback registered on the control do not
            /// keep the bindings object alive.
            /// </summary>
            private global::System.WeakReference<MainView_obj76_Bindings> weakRefToBindingObj; 
        
            public MainView_obj76_BindingsTracking(MainView_obj76_Bindings obj)
            {
                weakRefToBindingObj = new global::System.WeakReference<MainView_obj76_Bindings>(obj);
            }

            /// <summary>
            /// Returns null once the bindings object has been collected.
            /// </summary>
            public MainView_obj76_Bindings TryGetBindingObject()
            {
                MainView_obj76_Bindings bindingObj = null;
                if (weakRefToBindingObj != null)
                {
                    weakRefToBindingObj.TryGetTarget(out bindingObj);
                    if (bindingObj == null)
                    {
                        // The reference is cleared before ReleaseAllListeners, so the nested
                        // TryGetBindingObject call sees null and returns at once instead of
                        // recursing.
                        weakRefToBindingObj = null;
                        ReleaseAllListeners();
                    } 
                }

                return bindingObj;
            }

            /// <summary>
            /// Passing null unsubscribes from the current data root without subscribing to anything
            /// new.
            /// </summary>
            public void ReleaseAllListeners()
            {
                UpdateChildListeners_(null);
            }

            /// <summary>
            /// Maps a property-change notification from the entry to the matching Update call with
            /// DATA_CHANGED.
            /// </summary>
            public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
            {
                MainView_obj76_Bindings bindings = TryGetBindingObject();
                if (bindings != null)
                {
                    string propName = e.PropertyName;
                    var castedSender = sender as global::Obvoto.Studio.ViewModels.Navigation.CaptureDeviceNavigationEntry;
                    // A null or empty property name refreshes all three bound properties at once.
                    if (string.IsNullOrEmpty(propName) && castedSender != null)
                    {
                        bindings.Update_Title((System.String)castedSender.Title, DATA_CHANGED);
                        bindings.Update_IsEnabled((System.Boolean)castedSender.IsEnabled, DATA_CHANGED);
                        bindings.Update_IsSelected((System.Boolean)((global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarSelectableItem)castedSender).IsSelected, DATA_CHANGED);
                    }
                    else
                    {
                        // Unknown property names fall to the default case and change nothing, and
                        // a sender that is not a CaptureDeviceNavigationEntry updates nothing.
                        switch (propName)
                        {
                            case "Title":
                                if (castedSender != null) bindings.Update_Title((System.String)castedSender.Title, DATA_CHANGED);
                                break;
                            case "IsEnabled":
                                if (castedSender != null) bindings.Update_IsEnabled((System.Boolean)castedSender.IsEnabled, DATA_CHANGED);
                                break;
                            case "IsSelected":
                                if (castedSender != null) bindings.Update_IsSelected((System.Boolean)((global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarSelectableItem)castedSender).IsSelected, DATA_CHANGED);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

            /// <summary>
            /// Moves the subscription from the old data root to obj. Passing the same object twice
            /// unsubscribes and then resubscribes, so it is never attached twice.
            /// </summary>
            public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Navigation.CaptureDeviceNavigationEntry obj)
            {
                MainView_obj76_Bindings bindings = TryGetBindingObject();
                if(bindings != null)
                {
                    if (bindings.dataRoot != null)
                    {
                        ((global::System.ComponentModel.INotifyPropertyChanged)bindings.dataRoot).PropertyChanged -= PropertyChanged_;
                    }

                    // With a null obj, dataRoot is left as it was but is no longer subscribed.
                    if (obj != null)
                    {
                        bindings.dataRoot = obj;
                        ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_;
                    }
                }
            }

            /// <summary>
            /// The callback captures this tracking object, not the bindings, and resolves the
            /// bindings through the weak reference each time it fires; once they are gone, it does
            /// nothing.
            /// </summary>
            public void RegisterTwoWayListener_76(global::Microsoft.UI.Xaml.Controls.NavigationViewItem sourceObject)
            {
                sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.NavigationViewItemBase.IsSelectedProperty, (s, p) => {
                    MainView_obj76_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        bindings.UpdateTwoWay_76_IsSelected();
                    }
                });
            }
        }
        }
    }
}

#pragma warning restore 1591
