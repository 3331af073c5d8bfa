#pragma warning disable 1591

namespace Obvoto.Studio.Views.Navigation
{
    partial class CaptureDevicePage : global::Microsoft.UI.Xaml.Controls.Page, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {

        private partial class CaptureDevicePage_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICaptureDevicePage_Bindings
        {
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 14:
                    this.obj14 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.SplitView>(target);
                    break;
                    case 15:
                    break;
                    case 16:
                    this.obj16 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                    break;
                    case 17:
                    this.obj17 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx>(target);
                                        this.bindingsTracking.RegisterTwoWayListener_17(this.obj17);
                    break;
                    case 18:
                    this.obj18 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ScrollViewer>(target);
                    break;
                    case 19:
                    this.obj19 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ProgressRing>(target);
                    break;
                    case 20:
                    this.obj20 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ContentControl>(target);
                    break;
                    case 21:
                    this.obj21 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ContentControl>(target);
                    break;
                    case 22:
                    break;
                    case 23:
                    break;
                    case 24:
                    this.obj24 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.AppBarToggleButton>(target);
                                        this.bindingsTracking.RegisterTwoWayListener_24(this.obj24);
                    break;
                    case 25:
                    this.obj25 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider>(target);
                                        this.bindingsTracking.RegisterTwoWayListener_25(this.obj25);
                    break;
                    case 26:
                    this.obj26 = global::WinRT.CastExtensions.As<global::Obvoto.Studio.Common.Ui.Controls.PreviewToPrompterButton>(target);
                    break;
                    case 27:
                    this.obj27 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                    break;
                    case 28:
                    break;
                    case 29:
                    this.obj29 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                    break;
                    case 30:
                    this.obj30 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.AppBarToggleButton>(target);
                                        this.bindingsTracking.RegisterTwoWayListener_30(this.obj30);
                    break;
                    case 31:
                    this.obj31 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                    break;
                    case 32:
                    break;
                    case 33:
                    this.obj33 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                    break;
                    case 34:
                    this.obj34 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.AppBarButton>(target);
                    break;
                    case 35:
                    this.obj35 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                    break;
                    case 36:
                    this.obj36 = global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.RecordButton>(target);
                                        this.bindingsTracking.RegisterTwoWayListener_36(this.obj36);
                    break;
                    case 37:
                    this.obj37 = global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.LibraryButton>(target);
                    break;
                    case 38:
                    this.obj38 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                    break;
                    case 39:
                    break;
                    case 40:
                    this.obj40 = global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.AudioVideoPlayer>(target);
                                        this.bindingsTracking.RegisterTwoWayListener_40(this.obj40);
                    break;
                    case 41:
                    this.obj41 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    break;
                    case 42:
                    this.obj42 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                    break;
                    case 43:
                    this.obj43 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ContentPresenter>(target);
                    break;
                    case 44:
                    break;
                    case 45:
                    break;
                    case 46:
                    break;
                    case 47:
                    break;
                    case 48:
                    break;
                    case 49:
                    break;
                    case 50:
                    this.obj50 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ContentControl>(target);
                    break;
                    case 51:
                    break;
                    case 52:
                    this.obj52 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    break;
                    case 53:
                    this.obj53 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.DropDownButton>(target);
                    break;
                    case 54:
                    this.obj54 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton>(target);
                                        this.bindingsTracking.RegisterTwoWayListener_54(this.obj54);
                    break;
                    case 55:
                    this.obj55 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                    break;
                    case 56:
                    this.obj56 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                    break;
                    case 57:
                    this.obj57 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 58:
                    break;
                    case 59:
                    this.obj59 = global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.CameraRecordingFlyoutControl>(target);
                    break;
                    case 60:
                    this.obj60 = global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.RecordingFlyoutControl>(target);
                    break;
                    case 61:
                    this.obj61 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 62:
                    this.obj62 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Media.Imaging.BitmapImage>(target);
                    break;
                    case 63:
                    break;
                    case 64:
                    this.obj64 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 65:
                    this.obj65 = global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceInfoButton>(target);
                    break;
                    case 66:
                    this.obj66 = global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.CameraDeviceInfoFlyoutControl>(target);
                    break;
                    case 67:
                    this.obj67 = global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.CaptureDeviceInfoFlyoutControl>(target);
                    break;
                    case 68:
                    this.obj68 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Media.Imaging.BitmapImage>(target);
                    break;
                    default:
                    break;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                return null; 
            }
            
            public void Initialize()
            {
                if (!this.initialized)
                {
                    Update();
                }
            }
            
            public void Update()
            {
                this.Update_(this.dataRoot, NOT_PHASED);
                this.initialized = true;
            }

            public void StopTracking()
            {
                this.bindingsTracking.ReleaseAllListeners();
                this.initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            public bool SetDataRoot(object newDataRoot)
            {
                this.bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.Views.Navigation.CaptureDevicePage>(newDataRoot);
                    return true;
                }
                return false;
            }

            public void Activated(object obj, global::Microsoft.UI.Xaml.WindowActivatedEventArgs data)
            {
                this.Initialize();
            }

            public void Loading(global::Microsoft.UI.Xaml.FrameworkElement src, object data)
            {
                this.Initialize();
            }

            public void SetConverterLookupRoot(global::Microsoft.UI.Xaml.FrameworkElement rootElement)
            {
                this.converterLookupRoot = new System.WeakReference<global::Microsoft.UI.Xaml.FrameworkElement>(rootElement);
            }
            
            public global::Microsoft.UI.Xaml.Data.IValueConverter LookupConverter(string key)
            {
                if (this.localResources == (global::Microsoft.UI.Xaml.ResourceDictionary) null)
                {
                    global::Microsoft.UI.Xaml.FrameworkElement elem;
                    this.converterLookupRoot.TryGetTarget(out elem);
                    this.localResources = elem.Resources;
                    this.converterLookupRoot = null;
                }
                return (global::Microsoft.UI.Xaml.Data.IValueConverter) (this.localResources.ContainsKey(key) ? this.localResources[key] :
                    global::Microsoft.UI.Xaml.Application.Current.Resources[key]);
            }



            // ViewModel.AudioSourceSelection.SelectedGroupedOption.DisplayName
            private bool TryGet_ViewModel_AudioSourceSelection_SelectedGroupedOption_DisplayName(out string val)
            {
                val = default(string);
                global::Obvoto.Studio.ViewModels.AudioSourcePickerItem o;
                if (!TryGet_ViewModel_AudioSourceSelection_SelectedGroupedOption(out o) || o == null) { return false; }
                val = o.DisplayName;
                return true;
            }

            // ViewModel.AudioSourceSelection.SelectedGroupedOption
            private bool TryGet_ViewModel_AudioSourceSelection_SelectedGroupedOption(out global::Obvoto.Studio.ViewModels.AudioSourcePickerItem val)
            {
                val = default(global::Obvoto.Studio.ViewModels.AudioSourcePickerItem);
                global::Obvoto.Studio.ViewModels.AudioSourceSelectionViewModel o;
                if (!TryGet_ViewModel_AudioSourceSelection(out o) || o == null) { return false; }
                val = o.SelectedGroupedOption;
                return true;
            }

            // ViewModel.AudioSourceSelection
            private bool TryGet_ViewModel_AudioSourceSelection(out global::Obvoto.Studio.ViewModels.AudioSourceSelectionViewModel val)
            {
                val = default(global::Obvoto.Studio.ViewModels.AudioSourceSelectionViewModel);
                global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel o;
                if (!TryGet_ViewModel(out o) || o == null) { return false; }
                val = o.AudioSourceSelection;
                return true;
            }

            // ViewModel
            private bool TryGet_ViewModel(out global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel val)
            {
                val = default(global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel);
                global::Obvoto.Studio.Views.Navigation.CaptureDevicePage o;
                if (!TryGet_(out o) || o == null) { return false; }
                val = o.ViewModel;
                return true;
            }

            private bool TryGet_(out global::Obvoto.Studio.Views.Navigation.CaptureDevicePage val)
            {
                val = default(global::Obvoto.Studio.Views.Navigation.CaptureDevicePage);
                val = this.dataRoot;
                return true;
            }

            // ViewModel.AudioVideoController.IsFullscreen
            private bool TryGet_ViewModel_AudioVideoController_IsFullscreen(out bool val)
            {
                val = default(bool);
                global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel o;
                if (!TryGet_ViewModel_AudioVideoController(out o) || o == null) { return false; }
                val = o.IsFullscreen;
                return true;
            }

            // ViewModel.AudioVideoController
            private bool TryGet_ViewModel_AudioVideoController(out global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel val)
            {
                val = default(global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel);
                global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel o;
                if (!TryGet_ViewModel(out o) || o == null) { return false; }
                val = o.AudioVideoController;
                return true;
            }

            // ViewModel.AudioVideoController.IsCameraHudShown
            private bool TryGet_ViewModel_AudioVideoController_IsCameraHudShown(out bool val)
            {
                val = default(bool);
                global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel o;
                if (!TryGet_ViewModel_AudioVideoController(out o) || o == null) { return false; }
                val = o.IsCameraHudShown;
                return true;
            }

            // ViewModel.AudioVideoController.AudioVolume
            private bool TryGet_ViewModel_AudioVideoController_AudioVolume(out float val)
            {
                val = default(float);
                global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel o;
                if (!TryGet_ViewModel_AudioVideoController(out o) || o == null) { return false; }
                val = o.AudioVolume;
                return true;
            }

            // ViewModel.AudioVideoController.IsAudioMuted
            private bool TryGet_ViewModel_AudioVideoController_IsAudioMuted(out bool val)
            {
                val = default(bool);
                global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel o;
                if (!TryGet_ViewModel_AudioVideoController(out o) || o == null) { return false; }
                val = o.IsAudioMuted;
                return true;
            }

            // ViewModel.AudioVideoController.Status
            private bool TryGet_ViewModel_AudioVideoController_Status(out global::Obvoto.Studio.ViewModels.AudioVideoStatus val)
            {
                val = global::Obvoto.Studio.ViewModels.AudioVideoStatus.Loading;
                global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel o;
                if (!TryGet_ViewModel_AudioVideoController(out o) || o == null) { return false; }
                val = o.Status;
                return true;
            }

            // ViewModel.AudioVideoController.IsRecording
            private bool TryGet_ViewModel_AudioVideoController_IsRecording(out bool val)
            {
                val = default(bool);
                global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel o;
                if (!TryGet_ViewModel_AudioVideoController(out o) || o == null) { return false; }
                val = o.IsRecording;
                return true;
            }

            // ViewModel.PermissionScreenViewModel
            private bool TryGet_ViewModel_PermissionScreenViewModel(out global::Obvoto.Studio.ViewModels.InfoScreens.NoAudioVideoPermissionsScreenViewModel val)
            {
                val = default(global::Obvoto.Studio.ViewModels.InfoScreens.NoAudioVideoPermissionsScreenViewModel);
                global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel o;
                if (!TryGet_ViewModel(out o) || o == null) { return false; }
                val = o.PermissionScreenViewModel;
                return true;
            }

            // ViewModel.AudioVideoController.AppUsingVideoDevice
            private bool TryGet_ViewModel_AudioVideoController_AppUsingVideoDevice(out global::Obvoto.BaseClasses.Core.AppInfo.AppInfo val)
            {
                val = default(global::Obvoto.BaseClasses.Core.AppInfo.AppInfo);
                global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel o;
                if (!TryGet_ViewModel_AudioVideoController(out o) || o == null) { return false; }
                val = o.AppUsingVideoDevice;
                return true;
            }

            // ViewModel.SelectedVideoDevice.Name
            private bool TryGet_ViewModel_SelectedVideoDevice_Name(out string val)
            {
                val = default(string);
                global::Obvoto.Studio.ViewModels.VideoDevice.VideoDeviceViewModel o;
                if (!TryGet_ViewModel_SelectedVideoDevice(out o) || o == null) { return false; }
                val = o.Name;
                return true;
            }

            // ViewModel.SelectedVideoDevice
            private bool TryGet_ViewModel_SelectedVideoDevice(out global::Obvoto.Studio.ViewModels.VideoDevice.VideoDeviceViewModel val)
            {
                val = default(global::Obvoto.Studio.ViewModels.VideoDevice.VideoDeviceViewModel);
                global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel o;
                if (!TryGet_ViewModel(out o) || o == null) { return false; }
                val = o.SelectedVideoDevice;
                return true;
            }

            // ViewModel.AudioVideoController.Info.VideoPreviewInfo.Format
            private bool TryGet_ViewModel_AudioVideoController_Info_VideoPreviewInfo_Format(out global::Obvoto.Studio.DataTypes.VideoFormat val)
            {
                val = default(global::Obvoto.Studio.DataTypes.VideoFormat);
                global::Obvoto.Studio.ViewModels.AudioVideoInfo.VideoPreviewInfoViewModel o;
                if (!TryGet_ViewModel_AudioVideoController_Info_VideoPreviewInfo(out o) || o == null) { return false; }
                val = o.Format;
                return true;
            }

            // ViewModel.AudioVideoController.Info.VideoPreviewInfo
            private bool TryGet_ViewModel_AudioVideoController_Info_VideoPreviewInfo(out global::Obvoto.Studio.ViewModels.AudioVideoInfo.VideoPreviewInfoViewModel val)
            {
                val = default(global::Obvoto.Studio.ViewModels.AudioVideoInfo.VideoPreviewInfoViewModel);
                global::Obvoto.Studio.ViewModels.AudioVideoInfo.AudioVideoInfoViewModel o;
                if (!TryGet_ViewModel_AudioVideoController_Info(out o) || o == null) { return false; }
                val = o.VideoPreviewInfo;
                return true;
            }

            // ViewModel.AudioVideoController.Info
            private bool TryGet_ViewModel_AudioVideoController_Info(out global::Obvoto.Studio.ViewModels.AudioVideoInfo.AudioVideoInfoViewModel val)
            {
                val = default(global::Obvoto.Studio.ViewModels.AudioVideoInfo.AudioVideoInfoViewModel);
                global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel o;
                if (!TryGet_ViewModel_AudioVideoController(out o) || o == null) { return false; }
                val = o.Info;
                return true;
            }

            // ViewModel.AudioVideoController.IsVideoFormatSetByOtherApp
            private bool TryGet_ViewModel_AudioVideoController_IsVideoFormatSetByOtherApp(out bool val)
            {
                val = default(bool);
                global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel o;
                if (!TryGet_ViewModel_AudioVideoController(out o) || o == null) { return false; }
                val = o.IsVideoFormatSetByOtherApp;
                return true;
            }

            // ViewModel.AudioVideoController.Info.InputSignalInfo.HasSignal
            private bool TryGet_ViewModel_AudioVideoController_Info_InputSignalInfo_HasSignal(out bool val)
            {
                val = default(bool);
                global::Obvoto.Studio.ViewModels.InputSignalInfoViewModel o;
                if (!TryGet_ViewModel_AudioVideoController_Info_InputSignalInfo(out o) || o == null) { return false; }
                val = o.HasSignal;
                return true;
            }

            // ViewModel.AudioVideoController.Info.InputSignalInfo
            private bool TryGet_ViewModel_AudioVideoController_Info_InputSignalInfo(out global::Obvoto.Studio.ViewModels.InputSignalInfoViewModel val)
            {
                val = default(global::Obvoto.Studio.ViewModels.InputSignalInfoViewModel);
                global::Obvoto.Studio.ViewModels.AudioVideoInfo.AudioVideoInfoViewModel o;
                if (!TryGet_ViewModel_AudioVideoController_Info(out o) || o == null) { return false; }
                val = o.InputSignalInfo;
                return true;
            }

            // ViewModel.AudioVideoController.Info.RecordingInfo.Format
            private bool TryGet_ViewModel_AudioVideoController_Info_RecordingInfo_Format(out global::Obvoto.Studio.DataTypes.VideoFormat val)
            {
                val = default(global::Obvoto.Studio.DataTypes.VideoFormat);
                global::Obvoto.Studio.ViewModels.AudioVideoInfo.RecordingInfoViewModel o;
                if (!TryGet_ViewModel_AudioVideoController_Info_RecordingInfo(out o) || o == null) { return false; }
                val = o.Format;
                return true;
            }

            // ViewModel.AudioVideoController.Info.RecordingInfo
            private bool TryGet_ViewModel_AudioVideoController_Info_RecordingInfo(out global::Obvoto.Studio.ViewModels.AudioVideoInfo.RecordingInfoViewModel val)
            {
                val = default(global::Obvoto.Studio.ViewModels.AudioVideoInfo.RecordingInfoViewModel);
                global::Obvoto.Studio.ViewModels.AudioVideoInfo.AudioVideoInfoViewModel o;
                if (!TryGet_ViewModel_AudioVideoController_Info(out o) || o == null) { return false; }
                val = o.RecordingInfo;
                return true;
            }


            // Update the (Obvoto.BaseClasses.WinUI.Localization.LocalizedString.GetFormatted("Main_PreviewVolumeWithDevice", ViewModel.AudioSourceSelection.SelectedGroupedOption.DisplayName)) expression
            private void Invoke_Obvoto_BaseClasses_WinUI_Localization_LocalizedString_M_GetFormatted_1612201017(int phase)
            {
                const string localArg_1 = "Main_PreviewVolumeWithDevice";
            
            
                string localArg_2; 
                if (!TryGet_ViewModel_AudioSourceSelection_SelectedGroupedOption_DisplayName(out localArg_2))
                {
                    return;
                }
            
                string result = global::Obvoto.BaseClasses.WinUI.Localization.LocalizedString.GetFormatted(localArg_1, localArg_2);
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_Name(obj25, result, null);
                    global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(obj25, result, null);
                }
            }

            // Update the (Obvoto.Studio.Ui.Converters.Converter.ToFullscreenIcon(ViewModel.AudioVideoController.IsFullscreen)) expression
            private void Invoke_Obvoto_Studio_Ui_Converters_Converter_M_ToFullscreenIcon_630275621(int phase)
            {
            
            
                bool localArg_1; 
                if (!TryGet_ViewModel_AudioVideoController_IsFullscreen(out localArg_1))
                {
                    return;
                }
            
                string result = global::Obvoto.Studio.Ui.Converters.Converter.ToFullscreenIcon(localArg_1);
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(obj29, result, null);
                }
            }

            // Update the (Obvoto.Studio.Ui.Converters.Converter.ToCameraHudToggleGlyph(ViewModel.AudioVideoController.IsCameraHudShown)) expression
            private void Invoke_Obvoto_Studio_Ui_Converters_Converter_M_ToCameraHudToggleGlyph_2230179468(int phase)
            {
            
            
                bool localArg_1; 
                if (!TryGet_ViewModel_AudioVideoController_IsCameraHudShown(out localArg_1))
                {
                    return;
                }
            
                string result = global::Obvoto.Studio.Ui.Converters.Converter.ToCameraHudToggleGlyph(localArg_1);
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(obj31, result, null);
                }
            }

            // Update the (Obvoto.Studio.Ui.Converters.Converter.ToVolumeMuteIcon(ViewModel.AudioVideoController.AudioVolume, ViewModel.AudioVideoController.IsAudioMuted)) expression
            private void Invoke_Obvoto_Studio_Ui_Converters_Converter_M_ToVolumeMuteIcon_989942193(int phase)
            {
            
            
                float localArg_1; 
                if (!TryGet_ViewModel_AudioVideoController_AudioVolume(out localArg_1))
                {
                    return;
                }
            
                bool localArg_2; 
                if (!TryGet_ViewModel_AudioVideoController_IsAudioMuted(out localArg_2))
                {
                    return;
                }
            
                string result = global::Obvoto.Studio.Ui.Converters.Converter.ToVolumeMuteIcon(localArg_1, localArg_2);
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(obj33, result, null);
                }
            }

            // Update the (Obvoto.Studio.Ui.Converters.Converter.ToVideoPlayerOpacity(ViewModel.AudioVideoController.Status)) expression
            private void Invoke_Obvoto_Studio_Ui_Converters_Converter_M_ToVideoPlayerOpacity_1523675148(int phase)
            {
            
            
                global::Obvoto.Studio.ViewModels.AudioVideoStatus localArg_1; 
                if (!TryGet_ViewModel_AudioVideoController_Status(out localArg_1))
                {
                    return;
                }
            
                double result = global::Obvoto.Studio.Ui.Converters.Converter.ToVideoPlayerOpacity(localArg_1);
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Opacity(obj40, result);
                }
            }

            // Update the (Obvoto.Studio.Ui.Converters.Converter.IsRecordingToBorderThickness(ViewModel.AudioVideoController.IsRecording)) expression
            private void Invoke_Obvoto_Studio_Ui_Converters_Converter_M_IsRecordingToBorderThickness_2139393419(int phase)
            {
            
            
                bool localArg_1; 
                if (!TryGet_ViewModel_AudioVideoController_IsRecording(out localArg_1))
                {
                    return;
                }
            
                global::Microsoft.UI.Xaml.Thickness result = global::Obvoto.Studio.Ui.Converters.Converter.IsRecordingToBorderThickness(localArg_1);
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_BorderThickness(obj41, result);
                }
            }

            // Update the (Obvoto.Studio.Ui.Converters.Converter.ToPlaybackOverlayVisibility(ViewModel.PermissionScreenViewModel, ViewModel.AudioVideoController.Status)) expression
            private void Invoke_Obvoto_Studio_Ui_Converters_Converter_M_ToPlaybackOverlayVisibility1_2973665026(int phase)
            {
            
            
                global::Obvoto.Studio.ViewModels.InfoScreens.NoAudioVideoPermissionsScreenViewModel localArg_1; 
                if (!TryGet_ViewModel_PermissionScreenViewModel(out localArg_1))
                {
                    return;
                }
            
                global::Obvoto.Studio.ViewModels.AudioVideoStatus localArg_2; 
                if (!TryGet_ViewModel_AudioVideoController_Status(out localArg_2))
                {
                    return;
                }
            
                global::Microsoft.UI.Xaml.Visibility result = global::Obvoto.Studio.Ui.Converters.Converter.ToPlaybackOverlayVisibility(localArg_1, localArg_2);
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj42, result);
                }
            }

            // Update the (Obvoto.Studio.Ui.Converters.Converter.ToInfoScreen(ViewModel.PermissionScreenViewModel, ViewModel.AudioVideoController.Status, ViewModel.AudioVideoController)) expression
            private void Invoke_Obvoto_Studio_Ui_Converters_Converter_M_ToInfoScreen1_520617838(int phase)
            {
            
            
                global::Obvoto.Studio.ViewModels.InfoScreens.NoAudioVideoPermissionsScreenViewModel localArg_1; 
                if (!TryGet_ViewModel_PermissionScreenViewModel(out localArg_1))
                {
                    return;
                }
            
                global::Obvoto.Studio.ViewModels.AudioVideoStatus localArg_2; 
                if (!TryGet_ViewModel_AudioVideoController_Status(out localArg_2))
                {
                    return;
                }
            
                global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel localArg_3; 
                if (!TryGet_ViewModel_AudioVideoController(out localArg_3))
                {
                    return;
                }
            
                object result = global::Obvoto.Studio.Ui.Converters.Converter.ToInfoScreen(localArg_1, localArg_2, localArg_3);
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj50, result, null);
                }
            }

            // Update the (Obvoto.Studio.Ui.Converters.Converter.GetVideoInUseTooltip(ViewModel.AudioVideoController.AppUsingVideoDevice, ViewModel.SelectedVideoDevice.Name, ViewModel.AudioVideoController.Info.VideoPreviewInfo.Format, ViewModel.AudioVideoController.IsVideoFormatSetByOtherApp)) expression
            private void Invoke_Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseTooltip_3880372755(int phase)
            {
            
            
                global::Obvoto.BaseClasses.Core.AppInfo.AppInfo localArg_1; 
                if (!TryGet_ViewModel_AudioVideoController_AppUsingVideoDevice(out localArg_1))
                {
                    return;
                }
            
                string localArg_2; 
                if (!TryGet_ViewModel_SelectedVideoDevice_Name(out localArg_2))
                {
                    return;
                }
            
                global::Obvoto.Studio.DataTypes.VideoFormat localArg_3; 
                if (!TryGet_ViewModel_AudioVideoController_Info_VideoPreviewInfo_Format(out localArg_3))
                {
                    return;
                }
            
                bool localArg_4; 
                if (!TryGet_ViewModel_AudioVideoController_IsVideoFormatSetByOtherApp(out localArg_4))
                {
                    return;
                }
            
                string result = global::Obvoto.Studio.Ui.Converters.Converter.GetVideoInUseTooltip(localArg_1, localArg_2, localArg_3, localArg_4);
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_Name(obj52, result, null);
                    global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(obj52, result, null);
                }
            }

            // Update the (Obvoto.Studio.Ui.Converters.Converter.ToRecordingFlowButtonIcon(ViewModel.AudioVideoController.Info.InputSignalInfo.HasSignal)) expression
            private void Invoke_Obvoto_Studio_Ui_Converters_Converter_M_ToRecordingFlowButtonIcon_2325564179(int phase)
            {
            
            
                bool localArg_1; 
                if (!TryGet_ViewModel_AudioVideoController_Info_InputSignalInfo_HasSignal(out localArg_1))
                {
                    return;
                }
            
                string result = global::Obvoto.Studio.Ui.Converters.Converter.ToRecordingFlowButtonIcon(localArg_1);
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(obj56, result, null);
                }
            }

            // Update the (Obvoto.Studio.Ui.Converters.Converter.LocalizeResolution(ViewModel.AudioVideoController.Info.RecordingInfo.Format, ViewModel.AudioVideoController.Info.InputSignalInfo.HasSignal)) expression
            private void Invoke_Obvoto_Studio_Ui_Converters_Converter_M_LocalizeResolution_4252739309(int phase)
            {
            
            
                global::Obvoto.Studio.DataTypes.VideoFormat localArg_1; 
                if (!TryGet_ViewModel_AudioVideoController_Info_RecordingInfo_Format(out localArg_1))
                {
                    return;
                }
            
                bool localArg_2; 
                if (!TryGet_ViewModel_AudioVideoController_Info_InputSignalInfo_HasSignal(out localArg_2))
                {
                    return;
                }
            
                string result = global::Obvoto.Studio.Ui.Converters.Converter.LocalizeResolution(localArg_1, localArg_2);
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj57, result, null);
                }
            }

            // Update the (Obvoto.Studio.Ui.Converters.Converter.GetVideoInUseAppName(ViewModel.AudioVideoController.AppUsingVideoDevice)) expression
            private void Invoke_Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseAppName_2363866518(int phase)
            {
            
            
                global::Obvoto.BaseClasses.Core.AppInfo.AppInfo localArg_1; 
                if (!TryGet_ViewModel_AudioVideoController_AppUsingVideoDevice(out localArg_1))
                {
                    return;
                }
            
                string result = global::Obvoto.Studio.Ui.Converters.Converter.GetVideoInUseAppName(localArg_1);
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj61, result, null);
                }
            }
            
            private void CompleteUpdate(int phase)
            {
                System.Collections.Generic.Dictionary<System.String, InvokeFunctionDelegate> tmpPendingFunctionBindings = this.PendingFunctionBindings;
                this.PendingFunctionBindings = new System.Collections.Generic.Dictionary<System.String, InvokeFunctionDelegate>();
                foreach (InvokeFunctionDelegate fnBinding in tmpPendingFunctionBindings.Values)
                {
                    fnBinding(phase);
                }
            }

            private void Update_(global::Obvoto.Studio.Views.Navigation.CaptureDevicePage obj, int phase)
            {
                if ((global::Microsoft.UI.Xaml.Controls.Page)obj != (global::Microsoft.UI.Xaml.Controls.Page)null)
                {
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_ViewModel(obj.ViewModel, phase);
                    }
                }
                else
                {
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        UpdateFallback_ViewModel(phase);
                    }
                }
                // Invoke All the [x:Bind] expressions for the inside of the functions
                Update_Obvoto_BaseClasses_WinUI_Localization_LocalizedString_M_GetFormatted_1612201017(phase);
                Update_Obvoto_Studio_Ui_Converters_Converter_M_ToFullscreenIcon_630275621(phase);
                Update_Obvoto_Studio_Ui_Converters_Converter_M_ToCameraHudToggleGlyph_2230179468(phase);
                Update_Obvoto_Studio_Ui_Converters_Converter_M_ToVolumeMuteIcon_989942193(phase);
                Update_Obvoto_Icons_ObvotoIcons_Screenshot_Outlined_L("\uEF67", phase);
                Update_Obvoto_Studio_Ui_Converters_Converter_M_ToVideoPlayerOpacity_1523675148(phase);
                Update_Obvoto_Studio_Ui_Converters_Converter_M_IsRecordingToBorderThickness_2139393419(phase);
                Update_Obvoto_Studio_Ui_Converters_Converter_M_ToPlaybackOverlayVisibility1_2973665026(phase);
                Update_Obvoto_Studio_Ui_Converters_Converter_M_ToInfoScreen1_520617838(phase);
                Update_Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseTooltip_3880372755(phase);
                Update_Obvoto_Icons_ObvotoIcons_PanelRight_Outlined_M("\uEEF5", phase);
                Update_Obvoto_Studio_Ui_Converters_Converter_M_ToRecordingFlowButtonIcon_2325564179(phase);
                Update_Obvoto_Studio_Ui_Converters_Converter_M_LocalizeResolution_4252739309(phase);
                Update_Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseAppName_2363866518(phase);
                CompleteUpdate(phase);
            }
        }
    }
}

#pragma warning restore 1591
