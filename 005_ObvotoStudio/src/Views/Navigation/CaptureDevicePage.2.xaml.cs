/*
 * Connects the capture device page to its view model, in both directions. On navigation, the page
 * asks the controller to switch to the selected video device. Tapping a resolution item sets the
 * capture format. The nested bindings class pushes view model values into named page elements. It
 * also queues converter functions to run later, applies fallback values when a binding path cannot
 * be read, and writes control values back to the view model. Each push is gated by a phase
 * bitmask. A tracking class keeps a weak link to the bindings object and caches the observed
 * sub-objects, so their change listeners can be swapped.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Navigation;

namespace Obvoto.Studio.Views.Navigation;

/// <summary>
/// Page that displays the capture device details and preview.
/// </summary>
internal sealed partial class CaptureDevicePage : Page
{
    /// <summary>
    /// Declared async void because it overrides the framework's navigation handler. Nothing awaits
    /// it, so errors from the device update are not returned to the navigation caller.
    /// </summary>
    protected override async void OnNavigatedTo(NavigationEventArgs e)
    {
        // The base handler runs first, before any device work starts.
        base.OnNavigatedTo(e);
        // The selected device is read once into a local. A change to it during the await does not
        // change which Id is sent.
        var selectedVideoDevice = ViewModel.SelectedVideoDevice;
        // With no selected device, navigation does nothing more. Otherwise the controller is told
        // to switch to the device's Id.
        if (selectedVideoDevice is not null) await ViewModel.AudioVideoController.UpdateVideoDeviceAsync(selectedVideoDevice.Id);
    }

    /// <summary>
    /// Handle the tapped event of the capture resolution item.
    /// </summary>
    /// <param name="sender">The object that triggers the event.</param>
    /// <param name="e">The data for the tapped event.</param>
    private void CaptureResolutionItem_Tapped(object sender, TappedRoutedEventArgs e)
    {
        // The item's identifier is taken from the DataContext of the element that was actually
        // tapped, not from the sender. A DataContext that is not a string gives null here.
        var itemId = (e.OriginalSource as FrameworkElement)!.DataContext as string;
        // On a missing or non-string identifier, the method leaves early, so no format is set and
        // the flyout stays open.
        if (itemId is null) return;
        // Hiding happens only after the format is set, so the flyout closes on the choice that was
        // just made.
        ViewModel.AudioVideoController.SetFormat(itemId);

        // Hide the button flyout that was clicked
        var button = sender as Button;
        // The sender is treated as the button that owns the flyout. If the sender is not a Button,
        // the cast gives null and nothing is hidden.
        button?.Flyout.Hide();
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    private partial class CaptureDevicePage_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICaptureDevicePage_Bindings
    {
        /// <summary>
        /// Each Update_ method here follows one pattern. It receives the new value and the current
        /// phase, and acts only when phase shares a bit with the mask (1 &lt;&lt; 0) | (1 &lt;&lt;
        /// 30) | (1 &lt;&lt; 31), which is bits 0, 30 and 31. For example, phase = 1 &lt;&lt; 30
        /// passes, while phase = 2 (only bit 1) gives 0 and skips the setter.
        /// </summary>
        private void Update_ViewModel_IsCameraHudVisible(bool obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                // The view model's HUD flag is pushed into the player element held in obj43.
                XamlBindingSetters.Set_Obvoto_Studio_Ui_AudioVideoPlayer_IsCameraHudShown((obj43), obj);
            }
        }
        private void Update_ViewModel_AudioVideoController_IsPreviewOnPrompter(bool obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                // The prompter-preview flag is pushed into the player's IsPreviewSuspended
                // property under a different name, so true here means the player's preview is set
                // as suspended.
                XamlBindingSetters.Set_Obvoto_Studio_Ui_AudioVideoPlayer_IsPreviewSuspended((obj43), obj);
            }
        }
        /// <summary>
        /// A status change does not set anything directly. It queues three converter functions, and
        /// each of those checks the phase itself, which is why there is no mask test here.
        /// </summary>
        private void Update_ViewModel_AudioVideoController_Status(global::Obvoto.Studio.ViewModels.AudioVideoStatus obj, int phase)
        {
            // Opacity, overlay visibility and info screen all depend on Status, so all three are
            // queued together.
            Update_Obvoto_Studio_Ui_Converters_Converter_M_ToVideoPlayerOpacity_1523675148(phase);
            Update_Obvoto_Studio_Ui_Converters_Converter_M_ToPlaybackOverlayVisibility1_2973665026(phase);
            Update_Obvoto_Studio_Ui_Converters_Converter_M_ToInfoScreen1_520617838(phase);
        }
        private void Update_Obvoto_Studio_Ui_Converters_Converter_M_ToVideoPlayerOpacity_1523675148(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                // The converter's Invoke delegate is stored under a fixed name key instead of
                // being called now. The queued functions run in a later step that reads this
                // collection.
                PendingFunctionBindings["Obvoto_Studio_Ui_Converters_Converter_M_ToVideoPlayerOpacity_1523675148"] = Invoke_Obvoto_Studio_Ui_Converters_Converter_M_ToVideoPlayerOpacity_1523675148;
            }
        }
        private void Update_ViewModel_AudioVideoController_PreviewController(global::Obvoto.Studio.Services.IPreviewController obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                // The preview controller object itself is handed to the player. The trailing null
                // is passed to the setter alongside it.
                XamlBindingSetters.Set_Obvoto_Studio_Ui_AudioVideoPlayer_PreviewController((obj43), obj, null);
            }
        }
        private void Update_ViewModel_AudioVideoController_MediaPlayerStatus(global::Obvoto.Studio.ViewModels.MediaPlayerStatus obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                // MediaPlayerStatus flows into the player here. UpdateTwoWay_43_Status writes the
                // player's Status back to the same view model property, so the two form a round
                // trip.
                XamlBindingSetters.Set_Obvoto_Studio_Ui_AudioVideoPlayer_Status((obj43), obj);
            }
        }
        private void Update_ViewModel_AudioVideoController_UseSwapChainPreview(bool obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Obvoto_Studio_Ui_AudioVideoPlayer_UseSwapChainRendering((obj43), obj);
            }
        }
        private void Update_ViewModel_AudioVideoController_VideoMediaSource(global::Windows.Media.Playback.IMediaPlaybackSource obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                // The media playback source is handed to the player, with a trailing null passed
                // to the setter.
                XamlBindingSetters.Set_Obvoto_Studio_Ui_AudioVideoPlayer_VideoSource((obj43), obj, null);
            }
        }
        private void Update_Obvoto_Studio_Ui_Converters_Converter_M_IsRecordingToBorderThickness_2139393419(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                // The border-thickness converter is queued under its own key, the same way the
                // other converter functions are.
                PendingFunctionBindings["Obvoto_Studio_Ui_Converters_Converter_M_IsRecordingToBorderThickness_2139393419"] = Invoke_Obvoto_Studio_Ui_Converters_Converter_M_IsRecordingToBorderThickness_2139393419;
            }
        }
        /// <summary>
        /// Handles a new permission-screen view model, null included.
        /// </summary>
        private void Update_ViewModel_PermissionScreenViewModel(global::Obvoto.Studio.ViewModels.InfoScreens.NoAudioVideoPermissionsScreenViewModel obj, int phase)
        {
            // The tracker is told about the new value before the null check, so listeners move to
            // the new object even when it is null.
            bindingsTracking.UpdateChildListeners_ViewModel_PermissionScreenViewModel(obj);
            if (obj != null)
            {
                // A non-null permission view model re-queues the two converters that read it, the
                // overlay visibility and the info screen.
                Update_Obvoto_Studio_Ui_Converters_Converter_M_ToPlaybackOverlayVisibility1_2973665026(phase);
                Update_Obvoto_Studio_Ui_Converters_Converter_M_ToInfoScreen1_520617838(phase);
            }
            else
            {
                // For null, only the info-screen fallback runs. The overlay-visibility converter
                // is not re-queued or reset in this branch.
                UpdateFallback_Obvoto_Studio_Ui_Converters_Converter_M_ToInfoScreen1_520617838(phase);
            }
        }
        private void Update_Obvoto_Studio_Ui_Converters_Converter_M_ToPlaybackOverlayVisibility1_2973665026(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                // The same key is written from the Status path and the permission path. Both
                // changes therefore target one pending entry for this converter.
                PendingFunctionBindings["Obvoto_Studio_Ui_Converters_Converter_M_ToPlaybackOverlayVisibility1_2973665026"] = Invoke_Obvoto_Studio_Ui_Converters_Converter_M_ToPlaybackOverlayVisibility1_2973665026;
            }
        }
        private void Update_ViewModel_CurrentNotification(global::Obvoto.BaseClasses.WinUI.Notifications.NotificationViewModel obj, int phase)
        {
            // Listeners are moved to the new notification before the phase test, so tracking
            // follows the value even when the setters are skipped.
            bindingsTracking.UpdateChildListeners_ViewModel_CurrentNotification(obj);
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                // The notification object becomes the content presenter's content directly.
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentPresenter_Content((obj46), (obj), null);
                // The same object passes through the converter registered as
                // NullToCollapsedConverter. Its result, cast to Visibility, decides whether obj46
                // shows.
                XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility((obj46), ((global::Microsoft.UI.Xaml.Visibility)LookupConverter("NullToCollapsedConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null)));
            }
        }
        private void Update_Obvoto_Studio_Ui_Converters_Converter_M_ToInfoScreen1_520617838(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_Studio_Ui_Converters_Converter_M_ToInfoScreen1_520617838"] = Invoke_Obvoto_Studio_Ui_Converters_Converter_M_ToInfoScreen1_520617838;
            }
        }
        /// <summary>
        /// Only a non-null app re-queues the tooltip and app-name converters. A null value leaves
        /// whatever was queued or shown before.
        /// </summary>
        private void Update_ViewModel_AudioVideoController_AppUsingVideoDevice(global::Obvoto.BaseClasses.Core.AppInfo.AppInfo obj, int phase)
        {
            if (obj != null)
            {
                Update_Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseTooltip_3880372755(phase);
                Update_Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseAppName_2363866518(phase);
            }
        }
        /// <summary>
        /// The device name feeds two targets with different null rules.
        /// </summary>
        private void Update_ViewModel_SelectedVideoDevice_Name(string obj, int phase)
        {
            if (obj != null)
            {
                // The tooltip converter is re-queued only for a non-null name.
                Update_Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseTooltip_3880372755(phase);
            }
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                // The text block in obj67 is set even when the name is null.
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text((obj67), (obj), null);
            }
        }
        /// <summary>
        /// Handles the info view model and walks down to its three children.
        /// </summary>
        private void Update_ViewModel_AudioVideoController_Info(global::Obvoto.Studio.ViewModels.AudioVideoInfo.AudioVideoInfoViewModel obj, int phase)
        {
            // Listener tracking for the info object runs before the null check. For a null value,
            // that tracking is the only work done.
            bindingsTracking.UpdateChildListeners_ViewModel_AudioVideoController_Info(obj);
            if (obj != null)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    // The three children are read from the new info object and pushed down their
                    // own update methods, in this order. Each child method repeats the
                    // tracker-then-null-check pattern.
                    Update_ViewModel_AudioVideoController_Info_VideoPreviewInfo(obj.VideoPreviewInfo, phase);
                    Update_ViewModel_AudioVideoController_Info_InputSignalInfo(obj.InputSignalInfo, phase);
                    Update_ViewModel_AudioVideoController_Info_RecordingInfo(obj.RecordingInfo, phase);
                }
            }
        }
        private void Update_ViewModel_AudioVideoController_Info_VideoPreviewInfo(global::Obvoto.Studio.ViewModels.AudioVideoInfo.VideoPreviewInfoViewModel obj, int phase)
        {
            bindingsTracking.UpdateChildListeners_ViewModel_AudioVideoController_Info_VideoPreviewInfo(obj);
            if (obj != null)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    // Only the Format of the preview info is observed here, and it feeds the
                    // in-use tooltip.
                    Update_ViewModel_AudioVideoController_Info_VideoPreviewInfo_Format(obj.Format, phase);
                }
            }
        }
        private void Update_ViewModel_AudioVideoController_Info_VideoPreviewInfo_Format(global::Obvoto.Studio.DataTypes.VideoFormat obj, int phase)
        {
            // A preview format change has no setter of its own. It only re-queues the tooltip
            // converter, which checks the phase itself.
            Update_Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseTooltip_3880372755(phase);
        }
        private void Update_ViewModel_AudioVideoController_IsVideoFormatSetByOtherApp(bool obj, int phase)
        {
            // This flag only re-queues the tooltip. In the code shown, the tooltip is fed by the
            // app using the device, the device name, the preview format and this flag.
            Update_Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseTooltip_3880372755(phase);
        }
        private void Update_Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseTooltip_3880372755(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                // The key is fixed, so whichever input triggers the tooltip, the write lands on
                // the same pending entry.
                PendingFunctionBindings["Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseTooltip_3880372755"] = Invoke_Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseTooltip_3880372755;
                PendingFunctionBindings["Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseTooltip_3880372755"] = Invoke_Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseTooltip_3880372755;
            }
        }
        private void Update_ViewModel_AudioVideoController_IsInUseByOtherAppBadgeVisible(bool obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                // A bool passes through the converter registered as BoolToVisibleConverter. The
                // result is cast to Visibility for the badge element in obj55.
                XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility((obj55), ((global::Microsoft.UI.Xaml.Visibility)LookupConverter("BoolToVisibleConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null)));
            }
        }
        private void Update_ViewModel_AudioVideoController_IsStreaming(bool obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                // The streaming flag drives obj56's visibility through the same converter.
                XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility((obj56), ((global::Microsoft.UI.Xaml.Visibility)LookupConverter("BoolToVisibleConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null)));
            }
        }
        /// <summary>
        /// The new value is a glyph string, which is set as the font icon's Glyph on obj58.
        /// </summary>
        private void Update_Obvoto_Icons_ObvotoIcons_PanelRight_Outlined_M(string obj, int phase)
        {
            // This mask has only bits 0 and 31. A phase of exactly 1 << 30, which updates the
            // other targets, skips the glyph, while 1 << 31 still applies it.
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph((obj58), (obj), null);
            }
        }
        private void Update_ViewModel_AudioVideoController_Info_InputSignalInfo(global::Obvoto.Studio.ViewModels.InputSignalInfoViewModel obj, int phase)
        {
            bindingsTracking.UpdateChildListeners_ViewModel_AudioVideoController_Info_InputSignalInfo(obj);
            if (obj != null)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    // Only HasSignal is read from the input signal info.
                    Update_ViewModel_AudioVideoController_Info_InputSignalInfo_HasSignal(obj.HasSignal, phase);
                }
            }
        }
        private void Update_ViewModel_AudioVideoController_Info_InputSignalInfo_HasSignal(bool obj, int phase)
        {
            // A signal change re-queues two converters, the recording button icon and the
            // resolution text.
            Update_Obvoto_Studio_Ui_Converters_Converter_M_ToRecordingFlowButtonIcon_2325564179(phase);
            Update_Obvoto_Studio_Ui_Converters_Converter_M_LocalizeResolution_4252739309(phase);
        }
        private void Update_Obvoto_Studio_Ui_Converters_Converter_M_ToRecordingFlowButtonIcon_2325564179(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_Studio_Ui_Converters_Converter_M_ToRecordingFlowButtonIcon_2325564179"] = Invoke_Obvoto_Studio_Ui_Converters_Converter_M_ToRecordingFlowButtonIcon_2325564179;
            }
        }
        private void Update_ViewModel_AudioVideoController_Info_RecordingInfo(global::Obvoto.Studio.ViewModels.AudioVideoInfo.RecordingInfoViewModel obj, int phase)
        {
            bindingsTracking.UpdateChildListeners_ViewModel_AudioVideoController_Info_RecordingInfo(obj);
            if (obj != null)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    // Only the recording info's Format is observed, and it feeds the same
                    // resolution converter as HasSignal.
                    Update_ViewModel_AudioVideoController_Info_RecordingInfo_Format(obj.Format, phase);
                }
            }
        }
        private void Update_ViewModel_AudioVideoController_Info_RecordingInfo_Format(global::Obvoto.Studio.DataTypes.VideoFormat obj, int phase)
        {
            // Two inputs share this converter: the recording format and the signal flag. Either
            // one re-queues it.
            Update_Obvoto_Studio_Ui_Converters_Converter_M_LocalizeResolution_4252739309(phase);
        }
        private void Update_Obvoto_Studio_Ui_Converters_Converter_M_LocalizeResolution_4252739309(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_Studio_Ui_Converters_Converter_M_LocalizeResolution_4252739309"] = Invoke_Obvoto_Studio_Ui_Converters_Converter_M_LocalizeResolution_4252739309;
            }
        }
        private void Update_ViewModel_SelectedAudioInput(global::Obvoto.EGAVDeviceSupport.EGAVDS_AUDIO_INPUT obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                // The selected audio input value is pushed into the recording flyout control held
                // in obj63.
                XamlBindingSetters.Set_Obvoto_Studio_Ui_RecordingFlyoutControl_SelectedAudioInput((obj63), obj);
            }
        }
        private void Update_Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseAppName_2363866518(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                // App-name text is queued only from the AppUsingVideoDevice update, and only when
                // that app is non-null.
                PendingFunctionBindings["Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseAppName_2363866518"] = Invoke_Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseAppName_2363866518;
            }
        }
        private void Update_ViewModel_AudioVideoController_AppUsingVideoDeviceIcon(global::Obvoto.BaseClasses.WinUI.DataTypes.IAsyncImageSource obj, int phase)
        {
            // The icon source object is tracked before the null check, so listeners follow it when
            // it is replaced or cleared.
            bindingsTracking.UpdateChildListeners_ViewModel_AudioVideoController_AppUsingVideoDeviceIcon(obj);
            if (obj != null)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    // Only the icon's Source Uri is passed on. A null icon object leaves the
                    // bitmap's previous Uri in place.
                    Update_ViewModel_AudioVideoController_AppUsingVideoDeviceIcon_Source(obj.Source, phase);
                }
            }
        }
        private void Update_ViewModel_AudioVideoController_AppUsingVideoDeviceIcon_Source(global::System.Uri obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                // The Uri is assigned to the BitmapImage in obj65, with a trailing null passed to
                // the setter.
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Media_Imaging_BitmapImage_UriSource((obj65), (obj), null);
            }
        }
        private void Update_ViewModel_SelectedVideoDevice_IsInitialized(bool obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                // Whether the device is initialized sets IsEnabled on obj68.
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled((obj68), (obj));
            }
        }
        private void Update_ViewModel_SelectedVideoDevice_IsAnyDeviceUpdateAvailable(bool obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                // obj68 also receives the update-available flag, so one element carries two
                // properties from the selected device.
                XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceInfoButton_IsUpdateAvailable((obj68), (obj));
            }
        }
        /// <summary>
        /// One view model drives two elements with opposite null handling.
        /// </summary>
        private void Update_ViewModel_CameraDeviceInfoSettingGroupVm(global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.CameraDeviceInfoSettingGroupViewModel obj, int phase)
        {
            bindingsTracking.UpdateChildListeners_ViewModel_CameraDeviceInfoSettingGroupVm(obj);
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                // The group view model is handed to the flyout control in obj69.
                XamlBindingSetters.Set_Obvoto_Studio_Ui_CameraDeviceInfoFlyoutControl_CameraDeviceInfoSettingGroupVm((obj69), (obj), null);
                // obj69's visibility comes from the converter registered as
                // NullToCollapsedConverter.
                XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility((obj69), ((global::Microsoft.UI.Xaml.Visibility)LookupConverter("NullToCollapsedConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null)));
                // obj70 uses the converter registered as NullToVisibleConverter, so both elements
                // react to the same null test in opposite ways.
                XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility((obj70), ((global::Microsoft.UI.Xaml.Visibility)LookupConverter("NullToVisibleConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null)));
            }
        }
        private void Update_ViewModel_SelectedVideoDevice_Image(global::System.Uri obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                // The device image Uri is set on the BitmapImage in obj71.
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Media_Imaging_BitmapImage_UriSource((obj71), (obj), null);
            }
        }
        /// <summary>
        /// Runs when the ViewModel itself cannot be read. It fans out to the fallback of each
        /// dependent subtree.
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
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                // The fallback text "False" is parsed to a bool, so the progress ring in obj19 is
                // stopped.
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ProgressRing_IsActive((this.obj19), ((bool)(global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(bool), "False"))));
            }
        }
        private void UpdateFallback_ViewModel_AudioVideoController(int phase)
        {
            // Every AudioVideoController-based target shown here gets a fallback. The info-screen
            // one is reached again through the Status path.
            UpdateFallback_ViewModel_AudioVideoController_AudioPeakVolume(phase);
            UpdateFallback_ViewModel_AudioVideoController_IsRecordingAllowed(phase);
            UpdateFallback_ViewModel_AudioVideoController_Status(phase);
            UpdateFallback_ViewModel_AudioVideoController_IsInUseByOtherAppBadgeVisible(phase);
            UpdateFallback_ViewModel_AudioVideoController_IsStreaming(phase);
            UpdateFallback_Obvoto_Studio_Ui_Converters_Converter_M_ToInfoScreen1_520617838(phase);
        }
        private void UpdateFallback_ViewModel_AudioVideoController_AudioPeakVolume(int phase)
        {
            UpdateFallback_ViewModel_AudioVideoController_AudioPeakVolume_LevelLeft(phase);
            UpdateFallback_ViewModel_AudioVideoController_AudioPeakVolume_LevelRight(phase);
        }
        private void UpdateFallback_ViewModel_AudioVideoController_AudioPeakVolume_LevelLeft(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                // Both level-meter channels on obj25 fall back to 0.0, which is parsed from "0".
                XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Controls_Levelmeters_HorizontalLevelSlider_ValueLeft((this.obj25), ((double)(global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(double), "0"))));
            }
        }
        private void UpdateFallback_ViewModel_AudioVideoController_AudioPeakVolume_LevelRight(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Controls_Levelmeters_HorizontalLevelSlider_ValueRight((this.obj25), ((double)(global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(double), "0"))));
            }
        }
        private void UpdateFallback_ViewModel_AudioVideoController_IsRecordingAllowed(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                // Recording control obj37 is disabled while its source is unreadable.
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled((this.obj37), ((bool)(global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(bool), "False"))));
            }
        }
        private void UpdateFallback_ViewModel_AudioVideoController_Status(int phase)
        {
            // The Status fallback simply forwards to the info-screen fallback. So do the
            // PermissionScreenViewModel fallback and the direct call in the controller fallback.
            UpdateFallback_Obvoto_Studio_Ui_Converters_Converter_M_ToInfoScreen1_520617838(phase);
        }
        private void UpdateFallback_ViewModel_PermissionScreenViewModel(int phase)
        {
            UpdateFallback_Obvoto_Studio_Ui_Converters_Converter_M_ToInfoScreen1_520617838(phase);
        }
        private void UpdateFallback_Obvoto_Studio_Ui_Converters_Converter_M_ToInfoScreen1_520617838(int phase)
        {
        }
        private void UpdateFallback_ViewModel_AudioVideoController_IsInUseByOtherAppBadgeVisible(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                // The badge falls back to Visibility.Collapsed, parsed from the text "Collapsed".
                XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility((obj55), ((global::Microsoft.UI.Xaml.Visibility)(global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::Microsoft.UI.Xaml.Visibility), "Collapsed"))));
            }
        }
        private void UpdateFallback_ViewModel_AudioVideoController_IsStreaming(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                // The streaming indicator in obj56 also falls back to Collapsed.
                XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility((obj56), ((global::Microsoft.UI.Xaml.Visibility)(global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::Microsoft.UI.Xaml.Visibility), "Collapsed"))));
            }
        }
        /// <summary>
        /// Each UpdateTwoWay_ method copies a control value back into the view model. It does so
        /// only after initialization and only when every object on the path is non-null, so early
        /// or detached events are dropped.
        /// </summary>
        private void UpdateTwoWay_17_SelectedIndex()
        {
            if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null )
            {
                // The selected index of obj17 becomes the selected capture-setting category index.
                this.dataRoot.ViewModel.SelectedCaptureSettingCategoryIndex = obj17.SelectedIndex;
            }
        }
        private void UpdateTwoWay_24_IsChecked()
        {
            if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null  && this.dataRoot.ViewModel.AudioVideoController != null )
            {
                // The mute toggle's IsChecked is cast to bool and assigned to IsAudioMuted.
                this.dataRoot.ViewModel.AudioVideoController.IsAudioMuted = (bool) obj24.IsChecked;
            }
        }
        private void UpdateTwoWay_25_SliderValue()
        {
            if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null  && this.dataRoot.ViewModel.AudioVideoController != null )
            {
                // The slider's value is written to AudioVolume. This path does not touch the level
                // values that the fallbacks reset.
                this.dataRoot.ViewModel.AudioVideoController.AudioVolume = obj25.SliderValue;
            }
        }
        private void UpdateTwoWay_27_IsChecked()
        {
            if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null  && this.dataRoot.ViewModel.AudioVideoController != null )
            {
                // The checked state goes through ConvertBack of the converter registered as
                // InvertBoolConverter before it reaches IsPreviewRequested.
                this.dataRoot.ViewModel.AudioVideoController.IsPreviewRequested = (bool)LookupConverter("InvertBoolConverter").ConvertBack(obj27.IsChecked, typeof(bool), null, null);
            }
        }
        private void UpdateTwoWay_31_IsChecked()
        {
            if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null  && this.dataRoot.ViewModel.AudioVideoController != null )
            {
                this.dataRoot.ViewModel.AudioVideoController.IsCameraHudShown = obj31.IsChecked.Value;
            }
        }
        private void UpdateTwoWay_39_IsChecked()
        {
            if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null  && this.dataRoot.ViewModel.AudioVideoController != null )
            {
                // The recording toggle sets IsRecording directly from its checked value.
                this.dataRoot.ViewModel.AudioVideoController.IsRecording = obj39.IsChecked.Value;
            }
        }
        private void UpdateTwoWay_43_Status()
        {
            if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null  && this.dataRoot.ViewModel.AudioVideoController != null )
            {
                this.dataRoot.ViewModel.AudioVideoController.MediaPlayerStatus = obj43.Status;
            }
        }
        private void UpdateTwoWay_57_IsChecked()
        {
            if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null )
            {
                // Unlike the controller-based write-backs, this one needs only ViewModel to be
                // non-null.
                this.dataRoot.ViewModel.IsDeviceSettingsPaneOpen = obj57.IsChecked.Value;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        private partial class CaptureDevicePage_obj1_BindingsTracking
        {
            /// <summary>
            /// A weak reference, so the tracker alone does not keep the bindings object alive.
            /// </summary>
            global::System.WeakReference<CaptureDevicePage_obj1_Bindings> weakRefToBindingObj;
            /// <summary>
            /// Each cache_ field holds the last instance seen for one binding path. When a path's
            /// value changes, the tracker uses it to move change listeners from the old object to
            /// the new one.
            /// </summary>
            global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel cache_ViewModel = null;
            global::Obvoto.Studio.ViewModels.VideoDevice.VideoDeviceViewModel cache_ViewModel_SelectedVideoDevice = null;
            global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.Studio.ViewModels.Settings.CaptureSettingCategoryViewModel> cache_ViewModel_CaptureSettings = null;
            global::Obvoto.Studio.ViewModels.Settings.CaptureSettingCategoryViewModel cache_ViewModel_SelectedCaptureSettingCategory = null;
            global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel cache_ViewModel_AudioVideoController = null;
            global::Obvoto.Studio.ViewModels.AudioSourceSelectionViewModel cache_ViewModel_AudioSourceSelection = null;
            global::Obvoto.Studio.Common.Services.Devices.PreviewToPrompter.IPreviewToPrompterService cache_ViewModel_PreviewToPrompter = null;
            global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand cache_ViewModel_AudioVideoController_CaptureSnapshotCommand = null;
            global::Obvoto.Studio.ViewModels.RecordingsViewModel cache_ViewModel_Recordings = null;
            global::Obvoto.Studio.ViewModels.RecordingItemViewModel cache_ViewModel_Recordings_LastRecording = null;
            global::Obvoto.Studio.ViewModels.Hud.CameraHudViewModel cache_ViewModel_CameraHud = null;
            global::Obvoto.Studio.ViewModels.InfoScreens.NoAudioVideoPermissionsScreenViewModel cache_ViewModel_PermissionScreenViewModel = null;
            global::Obvoto.BaseClasses.WinUI.Notifications.NotificationViewModel cache_ViewModel_CurrentNotification = null;
            global::Obvoto.Studio.ViewModels.AudioVideoInfo.AudioVideoInfoViewModel cache_ViewModel_AudioVideoController_Info = null;
            global::Obvoto.Studio.ViewModels.AudioVideoInfo.VideoPreviewInfoViewModel cache_ViewModel_AudioVideoController_Info_VideoPreviewInfo = null;
            global::Obvoto.Studio.ViewModels.InputSignalInfoViewModel cache_ViewModel_AudioVideoController_Info_InputSignalInfo = null;
            global::Obvoto.Studio.ViewModels.AudioVideoInfo.RecordingInfoViewModel cache_ViewModel_AudioVideoController_Info_RecordingInfo = null;
            global::Obvoto.BaseClasses.WinUI.DataTypes.IAsyncImageSource cache_ViewModel_AudioVideoController_AppUsingVideoDeviceIcon = null;
            global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.CameraDeviceInfoSettingGroupViewModel cache_ViewModel_CameraDeviceInfoSettingGroupVm = null;

            /// <summary>
            /// The only link back to the bindings object is stored weakly. The tracker is built
            /// from that object.
            /// </summary>
            public CaptureDevicePage_obj1_BindingsTracking(CaptureDevicePage_obj1_Bindings obj)
            {
                weakRefToBindingObj = new global::System.WeakReference<CaptureDevicePage_obj1_Bindings>(obj);
            }

            /// <summary>
            /// Returns the live bindings object, or null once it has been collected.
            /// </summary>
            public CaptureDevicePage_obj1_Bindings TryGetBindingObject()
            {
                CaptureDevicePage_obj1_Bindings bindingObject = null;
                if (weakRefToBindingObj != null)
                {
                    // TryGetTarget leaves bindingObject null when the target is gone.
                    weakRefToBindingObj.TryGetTarget(out bindingObject);
                    if (bindingObject == null)
                    {
                        // Clearing the reference first means the release below runs only once.
                        // Later calls skip the block and return null straight away.
                        weakRefToBindingObj = null;
                        // With nothing left to notify, every listener held through the cached
                        // objects is released.
                        ReleaseAllListeners();
                    }
                }
                return bindingObject;
            }
        }
    }
}
