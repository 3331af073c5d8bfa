/*
 * Pushes view-model values onto the capture page's elements and copies a few control values back
 * into the view model. Each Update_ method receives one node of a binding path plus a phase mask.
 * It re-points that node's listeners, writes converted values to page elements, and passes child
 * property values further down the path. Function bindings are not run here but stored in
 * PendingFunctionBindings under a name key. UpdateFallback_ methods write fixed literal values
 * instead, UpdateTwoWay_ methods write control state into the view model once bindings are
 * initialized, and the nested tracking class holds the bindings object weakly and releases every
 * listener once that object is gone.
 */
#pragma warning disable 1591

namespace Obvoto.Studio.Views.Navigation
{
    /// <summary>
    /// CaptureDevicePage.
    /// </summary>
    internal sealed partial class CaptureDevicePage : global::Microsoft.UI.Xaml.Controls.Page, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        /// <summary>
        /// CaptureDevicePage_obj1_Bindings
        /// </summary>
        private partial class CaptureDevicePage_obj1_Bindings : 
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            ICaptureDevicePage_Bindings
        {
            // Update methods for each path node used in binding steps.
            private void Update_Obvoto_Studio_Ui_Converters_Converter_M_ToPlaybackOverlayVisibility1_2973665026(int phase)
            {
                // The phase test passes when any of bits 0, 30 or 31 is set in phase. For example
                // phase 1 or 1 << 30 passes, while phase 2 does nothing. When it passes, the
                // Invoke_ delegate is stored under its own name key rather than called here.
                if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_Converter_M_ToPlaybackOverlayVisibility1_2973665026"] = Invoke_Obvoto_Studio_Ui_Converters_Converter_M_ToPlaybackOverlayVisibility1_2973665026;
                }
            }
            /// <summary>
            /// Listeners are re-pointed at the new notification before any phase test, so tracking
            /// follows the current object even when the phase writes nothing. The same object
            /// becomes the content of obj43 and, through the NullToCollapsedConverter lookup, also
            /// decides obj43's visibility.
            /// </summary>
            private void Update_ViewModel_CurrentNotification(global::Obvoto.BaseClasses.WinUI.Notifications.NotificationViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_CurrentNotification(obj);
                if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentPresenter_Content(this.obj43, obj, null);
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj43, (global::Microsoft.UI.Xaml.Visibility)LookupConverter("NullToCollapsedConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                }
            }
            /// <summary>
            /// Stores the ToInfoScreen function binding under its key, using the same three-bit
            /// phase test as the other function bindings.
            /// </summary>
            private void Update_Obvoto_Studio_Ui_Converters_Converter_M_ToInfoScreen1_520617838(int phase)
            {
                if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_Converter_M_ToInfoScreen1_520617838"] = Invoke_Obvoto_Studio_Ui_Converters_Converter_M_ToInfoScreen1_520617838;
                }
            }
            /// <summary>
            /// There is no phase test here because each called method applies its own. A null app
            /// stores nothing from this path. A non-null app touches both the tooltip and the
            /// app-name function bindings.
            /// </summary>
            private void Update_ViewModel_AudioVideoController_AppUsingVideoDevice(global::Obvoto.BaseClasses.Core.AppInfo.AppInfo obj, int phase)
            {
                if(obj!= (global::Obvoto.BaseClasses.Core.AppInfo.AppInfo)null)
                {
                    Update_Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseTooltip_3880372755(phase);
                    Update_Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseAppName_2363866518(phase);
                }
            }
            /// <summary>
            /// A non-null name also reaches the tooltip binding. The text of obj64 is written
            /// whenever the phase matches, so a null name is still written to it.
            /// </summary>
            private void Update_ViewModel_SelectedVideoDevice_Name(string obj, int phase)
            {
                if(obj!= null)
                {
                    Update_Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseTooltip_3880372755(phase);
                }
                if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj64, obj, null);
                }
            }
            /// <summary>
            /// Child listeners are updated for every value, null included. The three child paths
            /// are walked only when Info is non-null and the phase matches, so a null Info passes
            /// nothing on to VideoPreviewInfo, InputSignalInfo or RecordingInfo.
            /// </summary>
            private void Update_ViewModel_AudioVideoController_Info(global::Obvoto.Studio.ViewModels.AudioVideoInfo.AudioVideoInfoViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_AudioVideoController_Info(obj);
                if(obj!= (global::Obvoto.Studio.ViewModels.AudioVideoInfo.AudioVideoInfoViewModel)null && (phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    Update_ViewModel_AudioVideoController_Info_VideoPreviewInfo(obj.VideoPreviewInfo, phase);
                    Update_ViewModel_AudioVideoController_Info_InputSignalInfo(obj.InputSignalInfo, phase);
                    Update_ViewModel_AudioVideoController_Info_RecordingInfo(obj.RecordingInfo, phase);
                }
            }
            /// <summary>
            /// Same shape as its parent: listeners first, then Format only for a non-null
            /// VideoPreviewInfo and a matching phase.
            /// </summary>
            private void Update_ViewModel_AudioVideoController_Info_VideoPreviewInfo(global::Obvoto.Studio.ViewModels.AudioVideoInfo.VideoPreviewInfoViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_AudioVideoController_Info_VideoPreviewInfo(obj);
                if(obj!= (global::Obvoto.Studio.ViewModels.AudioVideoInfo.VideoPreviewInfoViewModel)null && (phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    Update_ViewModel_AudioVideoController_Info_VideoPreviewInfo_Format(obj.Format, phase);
                }
            }
            /// <summary>
            /// The Format value itself is not passed on, only the phase. Any change at this node
            /// therefore leads to the tooltip binding, whose method applies the phase test.
            /// </summary>
            private void Update_ViewModel_AudioVideoController_Info_VideoPreviewInfo_Format(global::Obvoto.Studio.DataTypes.VideoFormat obj, int phase)
            {
                Update_Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseTooltip_3880372755(phase);
            }
            /// <summary>
            /// The flag value is likewise dropped. The tooltip binding is reached from four inputs:
            /// this flag, SelectedVideoDevice.Name, AppUsingVideoDevice and
            /// VideoPreviewInfo.Format.
            /// </summary>
            private void Update_ViewModel_AudioVideoController_IsVideoFormatSetByOtherApp(bool obj, int phase)
            {
                Update_Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseTooltip_3880372755(phase);
            }
            /// <summary>
            /// Every path that feeds the tooltip ends here, and all of them write the same name key
            /// in PendingFunctionBindings.
            /// </summary>
            private void Update_Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseTooltip_3880372755(int phase)
            {
                if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseTooltip_3880372755"] = Invoke_Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseTooltip_3880372755;
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseTooltip_3880372755"] = Invoke_Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseTooltip_3880372755;
                }
            }
            /// <summary>
            /// BoolToVisibleConverter turns the flag into a Visibility for obj52. The matching
            /// fallback further down writes Collapsed to the same element.
            /// </summary>
            private void Update_ViewModel_AudioVideoController_IsInUseByOtherAppBadgeVisible(bool obj, int phase)
            {
                if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj52, (global::Microsoft.UI.Xaml.Visibility)LookupConverter("BoolToVisibleConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                }
            }
            /// <summary>
            /// Same pattern as the badge above, but it writes to obj53. Its fallback also writes
            /// Collapsed.
            /// </summary>
            private void Update_ViewModel_AudioVideoController_IsStreaming(bool obj, int phase)
            {
                if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj53, (global::Microsoft.UI.Xaml.Visibility)LookupConverter("BoolToVisibleConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                }
            }
            private void Update_Obvoto_Icons_ObvotoIcons_PanelRight_Outlined_M(string obj, int phase)
            {
                // This mask lacks bit 30, unlike the other tests in the class. Phase 1 << 30 alone
                // writes nothing here, while phase 1 or 1 << 31 sets the glyph of obj55.
                if((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(this.obj55, obj, null);
                }
            }
            /// <summary>
            /// Listeners follow the new InputSignalInfo in every case. HasSignal is read only when
            /// the object is non-null and the phase matches.
            /// </summary>
            private void Update_ViewModel_AudioVideoController_Info_InputSignalInfo(global::Obvoto.Studio.ViewModels.InputSignalInfoViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_AudioVideoController_Info_InputSignalInfo(obj);
                if(obj!= (global::Obvoto.Studio.ViewModels.InputSignalInfoViewModel)null && (phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    Update_ViewModel_AudioVideoController_Info_InputSignalInfo_HasSignal(obj.HasSignal, phase);
                }
            }
            /// <summary>
            /// HasSignal drives two function bindings, ToRecordingFlowButtonIcon and
            /// LocalizeResolution. LocalizeResolution is also reached from RecordingInfo.Format, so
            /// two separate paths write its key.
            /// </summary>
            private void Update_ViewModel_AudioVideoController_Info_InputSignalInfo_HasSignal(bool obj, int phase)
            {
                Update_Obvoto_Studio_Ui_Converters_Converter_M_ToRecordingFlowButtonIcon_2325564179(phase);
                Update_Obvoto_Studio_Ui_Converters_Converter_M_LocalizeResolution_4252739309(phase);
            }
            private void Update_Obvoto_Studio_Ui_Converters_Converter_M_ToRecordingFlowButtonIcon_2325564179(int phase)
            {
                if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_Converter_M_ToRecordingFlowButtonIcon_2325564179"] = Invoke_Obvoto_Studio_Ui_Converters_Converter_M_ToRecordingFlowButtonIcon_2325564179;
                }
            }
            /// <summary>
            /// Same shape as the other Info children: listeners first, then Format only for a
            /// non-null RecordingInfo and a matching phase.
            /// </summary>
            private void Update_ViewModel_AudioVideoController_Info_RecordingInfo(global::Obvoto.Studio.ViewModels.AudioVideoInfo.RecordingInfoViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_AudioVideoController_Info_RecordingInfo(obj);
                if(obj!= (global::Obvoto.Studio.ViewModels.AudioVideoInfo.RecordingInfoViewModel)null && (phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    Update_ViewModel_AudioVideoController_Info_RecordingInfo_Format(obj.Format, phase);
                }
            }
            private void Update_ViewModel_AudioVideoController_Info_RecordingInfo_Format(global::Obvoto.Studio.DataTypes.VideoFormat obj, int phase)
            {
                Update_Obvoto_Studio_Ui_Converters_Converter_M_LocalizeResolution_4252739309(phase);
            }
            private void Update_Obvoto_Studio_Ui_Converters_Converter_M_LocalizeResolution_4252739309(int phase)
            {
                if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_Converter_M_LocalizeResolution_4252739309"] = Invoke_Obvoto_Studio_Ui_Converters_Converter_M_LocalizeResolution_4252739309;
                }
            }
            /// <summary>
            /// The audio input value goes straight to SelectedAudioInput on obj60, with no
            /// converter and no null test.
            /// </summary>
            private void Update_ViewModel_SelectedAudioInput(global::Obvoto.EGAVDeviceSupport.EGAVDS_AUDIO_INPUT obj, int phase)
            {
                if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Obvoto_Studio_Ui_RecordingFlyoutControl_SelectedAudioInput(this.obj60, obj);
                }
            }
            private void Update_Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseAppName_2363866518(int phase)
            {
                if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseAppName_2363866518"] = Invoke_Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseAppName_2363866518;
                }
            }
            /// <summary>
            /// The icon's Source is read only for a non-null icon and a matching phase. A null icon
            /// only re-points listeners and leaves obj62 unwritten by this path.
            /// </summary>
            private void Update_ViewModel_AudioVideoController_AppUsingVideoDeviceIcon(global::Obvoto.BaseClasses.WinUI.DataTypes.IAsyncImageSource obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_AudioVideoController_AppUsingVideoDeviceIcon(obj);
                if(obj!= (global::Obvoto.BaseClasses.WinUI.DataTypes.IAsyncImageSource)null && (phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    Update_ViewModel_AudioVideoController_AppUsingVideoDeviceIcon_Source(obj.Source, phase);
                }
            }
            private void Update_ViewModel_AudioVideoController_AppUsingVideoDeviceIcon_Source(global::System.Uri obj, int phase)
            {
                if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    // The Uri goes straight to the UriSource setter on obj62.
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Media_Imaging_BitmapImage_UriSource(this.obj62, obj, null);
                }
            }
            /// <summary>
            /// obj65 is written from two paths. IsInitialized drives its IsEnabled here, and
            /// IsAnyDeviceUpdateAvailable drives its IsUpdateAvailable below, so each path changes
            /// only its own property.
            /// </summary>
            private void Update_ViewModel_SelectedVideoDevice_IsInitialized(bool obj, int phase)
            {
                if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(this.obj65, obj);
                }
            }
            private void Update_ViewModel_SelectedVideoDevice_IsAnyDeviceUpdateAvailable(bool obj, int phase)
            {
                if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceInfoButton_IsUpdateAvailable(this.obj65, obj);
                }
            }
            /// <summary>
            /// One view model feeds three writes. obj66 receives the object and a visibility from
            /// NullToCollapsedConverter, while obj67's visibility comes from NullToVisibleConverter
            /// applied to the same value.
            /// </summary>
            private void Update_ViewModel_CameraDeviceInfoSettingGroupVm(global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.CameraDeviceInfoSettingGroupViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_CameraDeviceInfoSettingGroupVm(obj);
                if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Obvoto_Studio_Ui_CameraDeviceInfoFlyoutControl_CameraDeviceInfoSettingGroupVm(this.obj66, obj, null);
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj66, (global::Microsoft.UI.Xaml.Visibility)LookupConverter("NullToCollapsedConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj67, (global::Microsoft.UI.Xaml.Visibility)LookupConverter("NullToVisibleConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                }
            }
            /// <summary>
            /// The device image Uri is set as the UriSource of obj68 whenever the phase matches,
            /// null included.
            /// </summary>
            private void Update_ViewModel_SelectedVideoDevice_Image(global::System.Uri obj, int phase)
            {
                if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Media_Imaging_BitmapImage_UriSource(this.obj68, obj, null);
                }
            }
            /// <summary>
            /// Fallbacks fan out over three subtrees of ViewModel. Each leaf writes a literal
            /// string parsed by XamlBindingHelper.ConvertValue into the target type; for example
            /// "False" becomes false for IsActive on obj19.
            /// </summary>
            private void UpdateFallback_ViewModel(int phase)
            {
                UpdateFallback_ViewModel_SelectedCaptureSettingCategory(phase);
                UpdateFallback_ViewModel_AudioVideoController(phase);
                UpdateFallback_ViewModel_PermissionScreenViewModel(phase);
            }
            private void UpdateFallback_ViewModel_SelectedCaptureSettingCategory(int phase)
            {
                UpdateFallback_ViewModel_SelectedCaptureSettingCategory_IsLoading(phase);
            }
            private void UpdateFallback_ViewModel_SelectedCaptureSettingCategory_IsLoading(int phase)
            {
                if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ProgressRing_IsActive(this.obj19, (bool)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(bool), "False"));
                }
            }
            /// <summary>
            /// Status leads to the ToInfoScreen fallback, which this method then also calls
            /// directly. PermissionScreenViewModel reaches it from UpdateFallback_ViewModel as
            /// well.
            /// </summary>
            private void UpdateFallback_ViewModel_AudioVideoController(int phase)
            {
                UpdateFallback_ViewModel_AudioVideoController_AudioPeakVolume(phase);
                UpdateFallback_ViewModel_AudioVideoController_IsRecordingAllowed(phase);
                UpdateFallback_ViewModel_AudioVideoController_Status(phase);
                UpdateFallback_ViewModel_AudioVideoController_IsInUseByOtherAppBadgeVisible(phase);
                UpdateFallback_ViewModel_AudioVideoController_IsStreaming(phase);
                UpdateFallback_Obvoto_Studio_Ui_Converters_Converter_M_ToInfoScreen1_520617838(phase);
            }
            /// <summary>
            /// Both channels of the level slider in obj25 are set to the parsed value "0" in their
            /// own leaf methods.
            /// </summary>
            private void UpdateFallback_ViewModel_AudioVideoController_AudioPeakVolume(int phase)
            {
                UpdateFallback_ViewModel_AudioVideoController_AudioPeakVolume_LevelLeft(phase);
                UpdateFallback_ViewModel_AudioVideoController_AudioPeakVolume_LevelRight(phase);
            }
            private void UpdateFallback_ViewModel_AudioVideoController_AudioPeakVolume_LevelLeft(int phase)
            {
                if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Controls_Levelmeters_HorizontalLevelSlider_ValueLeft(this.obj25, (double)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(double), "0"));
                }
            }
            private void UpdateFallback_ViewModel_AudioVideoController_AudioPeakVolume_LevelRight(int phase)
            {
                if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Controls_Levelmeters_HorizontalLevelSlider_ValueRight(this.obj25, (double)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(double), "0"));
                }
            }
            /// <summary>
            /// The fallback disables obj34 by writing the parsed "False" to its IsEnabled.
            /// </summary>
            private void UpdateFallback_ViewModel_AudioVideoController_IsRecordingAllowed(int phase)
            {
                if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(this.obj34, (bool)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(bool), "False"));
                }
            }
            private void UpdateFallback_ViewModel_AudioVideoController_Status(int phase)
            {
                UpdateFallback_Obvoto_Studio_Ui_Converters_Converter_M_ToInfoScreen1_520617838(phase);
            }
            private void UpdateFallback_ViewModel_PermissionScreenViewModel(int phase)
            {
                UpdateFallback_Obvoto_Studio_Ui_Converters_Converter_M_ToInfoScreen1_520617838(phase);
            }
            private void UpdateFallback_Obvoto_Studio_Ui_Converters_Converter_M_ToInfoScreen1_520617838(int phase)
            {
            }
            /// <summary>
            /// Visibility fallbacks parse the string "Collapsed" into a Visibility before writing
            /// it, here for obj52 and below for obj53.
            /// </summary>
            private void UpdateFallback_ViewModel_AudioVideoController_IsInUseByOtherAppBadgeVisible(int phase)
            {
                if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj52, (global::Microsoft.UI.Xaml.Visibility)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::Microsoft.UI.Xaml.Visibility), "Collapsed"));
                }
            }
            private void UpdateFallback_ViewModel_AudioVideoController_IsStreaming(int phase)
            {
                if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj53, (global::Microsoft.UI.Xaml.Visibility)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::Microsoft.UI.Xaml.Visibility), "Collapsed"));
                }
            }
            /// <summary>
            /// Copies the selector's SelectedIndex into SelectedCaptureSettingCategoryIndex.
            /// Nothing is written until initialized is set and dataRoot and its ViewModel exist, so
            /// changes raised before setup completes or with no view model are dropped.
            /// </summary>
            private void UpdateTwoWay_17_SelectedIndex()
            {
                if (this.initialized && this.dataRoot != null)
                {
                    if (this.dataRoot.ViewModel != null)
                    {
                        this.dataRoot.ViewModel.SelectedCaptureSettingCategoryIndex = ((global::Microsoft.UI.Xaml.Controls.Primitives.Selector)this.obj17).SelectedIndex;
                    }
                }
            }
            /// <summary>
            /// The &amp;&amp; short-circuits, so AudioVideoController is read only after ViewModel
            /// is known to be non-null. The checked state of obj24 then becomes IsAudioMuted.
            /// </summary>
            private void UpdateTwoWay_24_IsChecked()
            {
                if (this.initialized && this.dataRoot != null)
                {
                    if (this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.AudioVideoController != null)
                    {
                        this.dataRoot.ViewModel.AudioVideoController.IsAudioMuted = ((global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton)this.obj24).IsChecked.Value;
                    }
                }
            }
            /// <summary>
            /// The slider value of obj25 is written to AudioVolume without conversion. obj25 is
            /// also the level slider whose left and right values the fallbacks reset.
            /// </summary>
            private void UpdateTwoWay_25_SliderValue()
            {
                if (this.initialized && this.dataRoot != null)
                {
                    if (this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.AudioVideoController != null)
                    {
                        this.dataRoot.ViewModel.AudioVideoController.AudioVolume = this.obj25.SliderValue;
                    }
                }
            }
            /// <summary>
            /// The checked state of obj30 becomes IsCameraHudShown, guarded by the same chain of
            /// initialized, dataRoot, ViewModel and controller tests.
            /// </summary>
            private void UpdateTwoWay_30_IsChecked()
            {
                if (this.initialized && this.dataRoot != null)
                {
                    if (this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.AudioVideoController != null)
                    {
                        this.dataRoot.ViewModel.AudioVideoController.IsCameraHudShown = ((global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton)this.obj30).IsChecked.Value;
                    }
                }
            }
            /// <summary>
            /// Unlike the other checked-state paths, obj36 is read without a cast to ToggleButton.
            /// Its value becomes IsRecording.
            /// </summary>
            private void UpdateTwoWay_36_IsChecked()
            {
                if (this.initialized && this.dataRoot != null)
                {
                    if (this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.AudioVideoController != null)
                    {
                        this.dataRoot.ViewModel.AudioVideoController.IsRecording = this.obj36.IsChecked.Value;
                    }
                }
            }
            /// <summary>
            /// MediaPlayerStatus follows obj40's Status. It is the one two-way path here that
            /// carries neither a checked state nor a number.
            /// </summary>
            private void UpdateTwoWay_40_Status()
            {
                if (this.initialized && this.dataRoot != null)
                {
                    if (this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.AudioVideoController != null)
                    {
                        this.dataRoot.ViewModel.AudioVideoController.MediaPlayerStatus = this.obj40.Status;
                    }
                }
            }
            /// <summary>
            /// This path and the SelectedIndex path need only ViewModel. The other two-way paths
            /// also need AudioVideoController.
            /// </summary>
            private void UpdateTwoWay_54_IsChecked()
            {
                if (this.initialized && this.dataRoot != null)
                {
                    if (this.dataRoot.ViewModel != null)
                    {
                        this.dataRoot.ViewModel.IsDeviceSettingsPaneOpen = ((global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton)this.obj54).IsChecked.Value;
                    }
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private partial class CaptureDevicePage_obj1_BindingsTracking
            {
                /// <summary>
                /// Held weakly so the tracking object does not keep the bindings object alive.
                /// TryGetBindingObject clears it once the target has been collected.
                /// </summary>
                global::System.WeakReference<CaptureDevicePage_obj1_Bindings> weakRefToBindingObj; 
                /// <summary>
                /// There is one cache_ field per tracked path node, nineteen in all, and each
                /// matches one of the nineteen calls in ReleaseAllListeners.
                /// </summary>
                private global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel cache_ViewModel;
                private global::Obvoto.Studio.ViewModels.VideoDevice.VideoDeviceViewModel cache_ViewModel_SelectedVideoDevice;
                private global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.Studio.ViewModels.Settings.CaptureSettingCategoryViewModel> cache_ViewModel_CaptureSettings;
                private global::Obvoto.Studio.ViewModels.Settings.CaptureSettingCategoryViewModel cache_ViewModel_SelectedCaptureSettingCategory;
                private global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel cache_ViewModel_AudioVideoController;
                private global::Obvoto.Studio.ViewModels.AudioSourceSelectionViewModel cache_ViewModel_AudioSourceSelection;
                private global::Obvoto.Studio.Common.Services.Devices.PreviewToPrompter.IPreviewToPrompterService cache_ViewModel_PreviewToPrompter;
                private global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand cache_ViewModel_AudioVideoController_CaptureSnapshotCommand;
                private global::Obvoto.Studio.ViewModels.RecordingsViewModel cache_ViewModel_Recordings;
                private global::Obvoto.Studio.ViewModels.RecordingItemViewModel cache_ViewModel_Recordings_LastRecording;
                private global::Obvoto.Studio.ViewModels.Hud.CameraHudViewModel cache_ViewModel_CameraHud;
                private global::Obvoto.Studio.ViewModels.InfoScreens.NoAudioVideoPermissionsScreenViewModel cache_ViewModel_PermissionScreenViewModel;
                private global::Obvoto.BaseClasses.WinUI.Notifications.NotificationViewModel cache_ViewModel_CurrentNotification;
                private global::Obvoto.Studio.ViewModels.AudioVideoInfo.AudioVideoInfoViewModel cache_ViewModel_AudioVideoController_Info;
                private global::Obvoto.Studio.ViewModels.AudioVideoInfo.VideoPreviewInfoViewModel cache_ViewModel_AudioVideoController_Info_VideoPreviewInfo;
                private global::Obvoto.Studio.ViewModels.InputSignalInfoViewModel cache_ViewModel_AudioVideoController_Info_InputSignalInfo;
                private global::Obvoto.Studio.ViewModels.AudioVideoInfo.RecordingInfoViewModel cache_ViewModel_AudioVideoController_Info_RecordingInfo;
                private global::Obvoto.BaseClasses.WinUI.DataTypes.IAsyncImageSource cache_ViewModel_AudioVideoController_AppUsingVideoDeviceIcon;
                private global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.CameraDeviceInfoSettingGroupViewModel cache_ViewModel_CameraDeviceInfoSettingGroupVm;

                /// <summary>
                /// Stores only a weak reference to the bindings object passed in, so the caller
                /// keeps that object reachable.
                /// </summary>
                public CaptureDevicePage_obj1_BindingsTracking(CaptureDevicePage_obj1_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CaptureDevicePage_obj1_Bindings>(obj);
                }

                /// <summary>
                /// Returns null once the target is gone. On that first miss it also nulls the weak
                /// reference and releases all listeners, so later calls skip straight to returning
                /// null without repeating the release.
                /// </summary>
                public CaptureDevicePage_obj1_Bindings TryGetBindingObject()
                {
                    CaptureDevicePage_obj1_Bindings bindingObject = null;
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
                /// Passes null to the UpdateChildListeners_ method of every tracked node, from
                /// ViewModel down to the deepest Info children. The call order matches the order of
                /// the cache_ fields.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_ViewModel(null);
                    UpdateChildListeners_ViewModel_SelectedVideoDevice(null);
                    UpdateChildListeners_ViewModel_CaptureSettings(null);
                    UpdateChildListeners_ViewModel_SelectedCaptureSettingCategory(null);
                    UpdateChildListeners_ViewModel_AudioVideoController(null);
                    UpdateChildListeners_ViewModel_AudioSourceSelection(null);
                    UpdateChildListeners_ViewModel_PreviewToPrompter(null);
                    UpdateChildListeners_ViewModel_AudioVideoController_CaptureSnapshotCommand(null);
                    UpdateChildListeners_ViewModel_Recordings(null);
                    UpdateChildListeners_ViewModel_Recordings_LastRecording(null);
                    UpdateChildListeners_ViewModel_CameraHud(null);
                    UpdateChildListeners_ViewModel_PermissionScreenViewModel(null);
                    UpdateChildListeners_ViewModel_CurrentNotification(null);
                    UpdateChildListeners_ViewModel_AudioVideoController_Info(null);
                    UpdateChildListeners_ViewModel_AudioVideoController_Info_VideoPreviewInfo(null);
                    UpdateChildListeners_ViewModel_AudioVideoController_Info_InputSignalInfo(null);
                    UpdateChildListeners_ViewModel_AudioVideoController_Info_RecordingInfo(null);
                    UpdateChildListeners_ViewModel_AudioVideoController_AppUsingVideoDeviceIcon(null);
                    UpdateChildListeners_ViewModel_CameraDeviceInfoSettingGroupVm(null);
                }
            }
        };
    }
}

#pragma warning restore 1591
