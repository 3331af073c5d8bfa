#pragma warning disable 1591

namespace Obvoto.Studio.Views.Navigation
{
    internal sealed partial class CaptureDevicePage : global::Microsoft.UI.Xaml.Controls.Page, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class CaptureDevicePage_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICaptureDevicePage_Bindings
        {
            private partial class CaptureDevicePage_obj1_BindingsTracking
            {
                private global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel cache_ViewModel_AudioVideoController = null;
                private global::Obvoto.Studio.ViewModels.AudioSourceSelectionViewModel cache_ViewModel_AudioSourceSelection = null;
                private global::Obvoto.Studio.Common.Services.Devices.PreviewToPrompter.IPreviewToPrompterService cache_ViewModel_PreviewToPrompter = null;
                private global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand cache_ViewModel_AudioVideoController_CaptureSnapshotCommand = null;
                private global::Obvoto.Studio.ViewModels.RecordingsViewModel cache_ViewModel_Recordings = null;
                private global::Obvoto.Studio.ViewModels.RecordingItemViewModel cache_ViewModel_Recordings_LastRecording = null;
                private global::Obvoto.Studio.ViewModels.Hud.CameraHudViewModel cache_ViewModel_CameraHud = null;
                private global::Obvoto.Studio.ViewModels.InfoScreens.NoAudioVideoPermissionsScreenViewModel cache_ViewModel_PermissionScreenViewModel = null;
                private global::Obvoto.BaseClasses.WinUI.Notifications.NotificationViewModel cache_ViewModel_CurrentNotification = null;
                private global::Obvoto.Studio.ViewModels.AudioVideoInfo.AudioVideoInfoViewModel cache_ViewModel_AudioVideoController_Info = null;
                private global::Obvoto.Studio.ViewModels.AudioVideoInfo.VideoPreviewInfoViewModel cache_ViewModel_AudioVideoController_Info_VideoPreviewInfo = null;
                private global::Obvoto.Studio.ViewModels.InputSignalInfoViewModel cache_ViewModel_AudioVideoController_Info_InputSignalInfo = null;
                private global::Obvoto.Studio.ViewModels.AudioVideoInfo.RecordingInfoViewModel cache_ViewModel_AudioVideoController_Info_RecordingInfo = null;
                private global::Obvoto.BaseClasses.WinUI.DataTypes.IAsyncImageSource cache_ViewModel_AudioVideoController_AppUsingVideoDeviceIcon = null;
                private global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.CameraDeviceInfoSettingGroupViewModel cache_ViewModel_CameraDeviceInfoSettingGroupVm = null;
                public void UpdateChildListeners_ViewModel_AudioVideoController(global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel obj)
                {
                    if (obj != cache_ViewModel_AudioVideoController)
                    {
                        if (cache_ViewModel_AudioVideoController != null)
                        {
                            (cache_ViewModel_AudioVideoController as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged_ViewModel_AudioVideoController;
                            cache_ViewModel_AudioVideoController = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_AudioVideoController = obj;
                            (obj as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged_ViewModel_AudioVideoController;
                        }
                    }
                }

                public void PropertyChanged_ViewModel_AudioSourceSelection(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    if (TryGetBindingObject() is CaptureDevicePage_obj1_Bindings bindingObj)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.AudioSourceSelectionViewModel senderObject = sender as global::Obvoto.Studio.ViewModels.AudioSourceSelectionViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (senderObject != null)
                            {
                                bindingObj.Update_ViewModel_AudioSourceSelection_SelectedGroupedOption(senderObject.SelectedGroupedOption, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            if (propName == "SelectedGroupedOption")
                            {
                                if (senderObject != null)
                                {
                                    bindingObj.Update_ViewModel_AudioSourceSelection_SelectedGroupedOption(senderObject.SelectedGroupedOption, DATA_CHANGED);
                                }
                            }
                        }
                        bindingObj.CompleteUpdate(DATA_CHANGED);
                    }
                }

                public void UpdateChildListeners_ViewModel_AudioSourceSelection(global::Obvoto.Studio.ViewModels.AudioSourceSelectionViewModel obj)
                {
                    if (obj != cache_ViewModel_AudioSourceSelection)
                    {
                        if (cache_ViewModel_AudioSourceSelection != null)
                        {
                            (cache_ViewModel_AudioSourceSelection as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged_ViewModel_AudioSourceSelection;
                            cache_ViewModel_AudioSourceSelection = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_AudioSourceSelection = obj;
                            (obj as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged_ViewModel_AudioSourceSelection;
                        }
                    }
                }

                public void PropertyChanged_ViewModel_PreviewToPrompter(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    if (TryGetBindingObject() is CaptureDevicePage_obj1_Bindings bindingObj)
                    {
                        string propName = e.PropertyName;
                        if (string.IsNullOrEmpty(propName))
                        {
                        }
                        bindingObj.CompleteUpdate(DATA_CHANGED);
                    }
                }

                public void UpdateChildListeners_ViewModel_PreviewToPrompter(global::Obvoto.Studio.Common.Services.Devices.PreviewToPrompter.IPreviewToPrompterService obj)
                {
                    if (obj != cache_ViewModel_PreviewToPrompter)
                    {
                        if (cache_ViewModel_PreviewToPrompter != null)
                        {
                            (cache_ViewModel_PreviewToPrompter as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged_ViewModel_PreviewToPrompter;
                            cache_ViewModel_PreviewToPrompter = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_PreviewToPrompter = obj;
                            (obj as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged_ViewModel_PreviewToPrompter;
                        }
                    }
                }

                public void PropertyChanged_ViewModel_AudioVideoController_CaptureSnapshotCommand(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    if (TryGetBindingObject() is CaptureDevicePage_obj1_Bindings bindingObj)
                    {
                        string propName = e.PropertyName;
                        if (string.IsNullOrEmpty(propName))
                        {
                        }
                        bindingObj.CompleteUpdate(DATA_CHANGED);
                    }
                }

                public void UpdateChildListeners_ViewModel_AudioVideoController_CaptureSnapshotCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj)
                {
                    if (obj != cache_ViewModel_AudioVideoController_CaptureSnapshotCommand)
                    {
                        if (cache_ViewModel_AudioVideoController_CaptureSnapshotCommand != null)
                        {
                            (cache_ViewModel_AudioVideoController_CaptureSnapshotCommand as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged_ViewModel_AudioVideoController_CaptureSnapshotCommand;
                            cache_ViewModel_AudioVideoController_CaptureSnapshotCommand = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_AudioVideoController_CaptureSnapshotCommand = obj;
                            (obj as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged_ViewModel_AudioVideoController_CaptureSnapshotCommand;
                        }
                    }
                }

                public void PropertyChanged_ViewModel_Recordings(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    if (TryGetBindingObject() is CaptureDevicePage_obj1_Bindings bindingObj)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.RecordingsViewModel senderObject = sender as global::Obvoto.Studio.ViewModels.RecordingsViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (senderObject != null)
                            {
                                bindingObj.Update_ViewModel_Recordings_LastRecording(senderObject.LastRecording, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            if (propName == "LastRecording")
                            {
                                if (senderObject != null)
                                {
                                    bindingObj.Update_ViewModel_Recordings_LastRecording(senderObject.LastRecording, DATA_CHANGED);
                                }
                            }
                        }
                        bindingObj.CompleteUpdate(DATA_CHANGED);
                    }
                }

                public void UpdateChildListeners_ViewModel_Recordings(global::Obvoto.Studio.ViewModels.RecordingsViewModel obj)
                {
                    if (obj != cache_ViewModel_Recordings)
                    {
                        if (cache_ViewModel_Recordings != null)
                        {
                            (cache_ViewModel_Recordings as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged_ViewModel_Recordings;
                            cache_ViewModel_Recordings = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_Recordings = obj;
                            (obj as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged_ViewModel_Recordings;
                        }
                    }
                }

                public void PropertyChanged_ViewModel_Recordings_LastRecording(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    if (TryGetBindingObject() is CaptureDevicePage_obj1_Bindings bindingObj)
                    {
                        string propName = e.PropertyName;
                        if (string.IsNullOrEmpty(propName))
                        {
                        }
                        bindingObj.CompleteUpdate(DATA_CHANGED);
                    }
                }

                public void UpdateChildListeners_ViewModel_Recordings_LastRecording(global::Obvoto.Studio.ViewModels.RecordingItemViewModel obj)
                {
                    if (obj != cache_ViewModel_Recordings_LastRecording)
                    {
                        if (cache_ViewModel_Recordings_LastRecording != null)
                        {
                            (cache_ViewModel_Recordings_LastRecording as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged_ViewModel_Recordings_LastRecording;
                            cache_ViewModel_Recordings_LastRecording = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_Recordings_LastRecording = obj;
                            (obj as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged_ViewModel_Recordings_LastRecording;
                        }
                    }
                }

                public void PropertyChanged_ViewModel_CameraHud(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    if (TryGetBindingObject() is CaptureDevicePage_obj1_Bindings bindingObj)
                    {
                        string propName = e.PropertyName;
                        if (string.IsNullOrEmpty(propName))
                        {
                        }
                        bindingObj.CompleteUpdate(DATA_CHANGED);
                    }
                }

                public void UpdateChildListeners_ViewModel_CameraHud(global::Obvoto.Studio.ViewModels.Hud.CameraHudViewModel obj)
                {
                    if (obj != cache_ViewModel_CameraHud)
                    {
                        if (cache_ViewModel_CameraHud != null)
                        {
                            (cache_ViewModel_CameraHud as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged_ViewModel_CameraHud;
                            cache_ViewModel_CameraHud = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_CameraHud = obj;
                            (obj as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged_ViewModel_CameraHud;
                        }
                    }
                }

                public void PropertyChanged_ViewModel_PermissionScreenViewModel(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    if (TryGetBindingObject() is CaptureDevicePage_obj1_Bindings bindingObj)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.InfoScreens.NoAudioVideoPermissionsScreenViewModel senderObject = sender as global::Obvoto.Studio.ViewModels.InfoScreens.NoAudioVideoPermissionsScreenViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (senderObject != null)
                            {
                                bindingObj.Update_Obvoto_Studio_Ui_Converters_Converter_M_ToPlaybackOverlayVisibility1_2973665026(DATA_CHANGED);
                                bindingObj.Update_Obvoto_Studio_Ui_Converters_Converter_M_ToInfoScreen1_520617838(DATA_CHANGED);
                            }
                            else
                            {
                                bindingObj.UpdateFallback_Obvoto_Studio_Ui_Converters_Converter_M_ToInfoScreen1_520617838(DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                case "ToPlaybackOverlayVisibility":
                                {
                                    if (senderObject != null)
                                    {
                                        bindingObj.Update_Obvoto_Studio_Ui_Converters_Converter_M_ToPlaybackOverlayVisibility1_2973665026(DATA_CHANGED);
                                    }
                                }
                                break;
                                case "ToInfoScreen":
                                {
                                    if (senderObject != null)
                                    {
                                        bindingObj.Update_Obvoto_Studio_Ui_Converters_Converter_M_ToInfoScreen1_520617838(DATA_CHANGED);
                                    }
                                    else
                                    {
                                        bindingObj.UpdateFallback_Obvoto_Studio_Ui_Converters_Converter_M_ToInfoScreen1_520617838(DATA_CHANGED);
                                    }
                                }
                                break;
                            }
                        }
                        bindingObj.CompleteUpdate(DATA_CHANGED);
                    }
                }

                public void UpdateChildListeners_ViewModel_PermissionScreenViewModel(global::Obvoto.Studio.ViewModels.InfoScreens.NoAudioVideoPermissionsScreenViewModel obj)
                {
                    if (obj != cache_ViewModel_PermissionScreenViewModel)
                    {
                        if (cache_ViewModel_PermissionScreenViewModel != null)
                        {
                            (cache_ViewModel_PermissionScreenViewModel as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged_ViewModel_PermissionScreenViewModel;
                            cache_ViewModel_PermissionScreenViewModel = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_PermissionScreenViewModel = obj;
                            (obj as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged_ViewModel_PermissionScreenViewModel;
                        }
                    }
                }

                public void PropertyChanged_ViewModel_CurrentNotification(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    if (TryGetBindingObject() is CaptureDevicePage_obj1_Bindings bindingObj)
                    {
                        string propName = e.PropertyName;
                        if (string.IsNullOrEmpty(propName))
                        {
                        }
                        bindingObj.CompleteUpdate(DATA_CHANGED);
                    }
                }

                public void UpdateChildListeners_ViewModel_CurrentNotification(global::Obvoto.BaseClasses.WinUI.Notifications.NotificationViewModel obj)
                {
                    if (obj != cache_ViewModel_CurrentNotification)
                    {
                        if (cache_ViewModel_CurrentNotification != null)
                        {
                            (cache_ViewModel_CurrentNotification as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged_ViewModel_CurrentNotification;
                            cache_ViewModel_CurrentNotification = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_CurrentNotification = obj;
                            (obj as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged_ViewModel_CurrentNotification;
                        }
                    }
                }

                public void PropertyChanged_ViewModel_AudioVideoController_Info(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    if (TryGetBindingObject() is CaptureDevicePage_obj1_Bindings bindingObj)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.AudioVideoInfo.AudioVideoInfoViewModel senderObject = sender as global::Obvoto.Studio.ViewModels.AudioVideoInfo.AudioVideoInfoViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (senderObject != null)
                            {
                                bindingObj.Update_ViewModel_AudioVideoController_Info_VideoPreviewInfo(senderObject.VideoPreviewInfo, DATA_CHANGED);
                                bindingObj.Update_ViewModel_AudioVideoController_Info_InputSignalInfo(senderObject.InputSignalInfo, DATA_CHANGED);
                                bindingObj.Update_ViewModel_AudioVideoController_Info_RecordingInfo(senderObject.RecordingInfo, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                case "VideoPreviewInfo":
                                {
                                    if (senderObject != null)
                                    {
                                        bindingObj.Update_ViewModel_AudioVideoController_Info_VideoPreviewInfo(senderObject.VideoPreviewInfo, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "InputSignalInfo":
                                {
                                    if (senderObject != null)
                                    {
                                        bindingObj.Update_ViewModel_AudioVideoController_Info_InputSignalInfo(senderObject.InputSignalInfo, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "RecordingInfo":
                                {
                                    if (senderObject != null)
                                    {
                                        bindingObj.Update_ViewModel_AudioVideoController_Info_RecordingInfo(senderObject.RecordingInfo, DATA_CHANGED);
                                    }
                                }
                                break;
                            }
                        }
                        bindingObj.CompleteUpdate(DATA_CHANGED);
                    }
                }

                public void UpdateChildListeners_ViewModel_AudioVideoController_Info(global::Obvoto.Studio.ViewModels.AudioVideoInfo.AudioVideoInfoViewModel obj)
                {
                    if (obj != cache_ViewModel_AudioVideoController_Info)
                    {
                        if (cache_ViewModel_AudioVideoController_Info != null)
                        {
                            (cache_ViewModel_AudioVideoController_Info as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged_ViewModel_AudioVideoController_Info;
                            cache_ViewModel_AudioVideoController_Info = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_AudioVideoController_Info = obj;
                            (obj as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged_ViewModel_AudioVideoController_Info;
                        }
                    }
                }

                public void PropertyChanged_ViewModel_AudioVideoController_Info_VideoPreviewInfo(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    if (TryGetBindingObject() is CaptureDevicePage_obj1_Bindings bindingObj)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.AudioVideoInfo.VideoPreviewInfoViewModel senderObject = sender as global::Obvoto.Studio.ViewModels.AudioVideoInfo.VideoPreviewInfoViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (senderObject != null)
                            {
                                bindingObj.Update_ViewModel_AudioVideoController_Info_VideoPreviewInfo_Format(senderObject.Format, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            if (propName == "Format")
                            {
                                if (senderObject != null)
                                {
                                    bindingObj.Update_ViewModel_AudioVideoController_Info_VideoPreviewInfo_Format(senderObject.Format, DATA_CHANGED);
                                }
                            }
                        }
                        bindingObj.CompleteUpdate(DATA_CHANGED);
                    }
                }

                public void UpdateChildListeners_ViewModel_AudioVideoController_Info_VideoPreviewInfo(global::Obvoto.Studio.ViewModels.AudioVideoInfo.VideoPreviewInfoViewModel obj)
                {
                    if (obj != cache_ViewModel_AudioVideoController_Info_VideoPreviewInfo)
                    {
                        if (cache_ViewModel_AudioVideoController_Info_VideoPreviewInfo != null)
                        {
                            (cache_ViewModel_AudioVideoController_Info_VideoPreviewInfo as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged_ViewModel_AudioVideoController_Info_VideoPreviewInfo;
                            cache_ViewModel_AudioVideoController_Info_VideoPreviewInfo = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_AudioVideoController_Info_VideoPreviewInfo = obj;
                            (obj as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged_ViewModel_AudioVideoController_Info_VideoPreviewInfo;
                        }
                    }
                }

                public void PropertyChanged_ViewModel_AudioVideoController_Info_InputSignalInfo(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    if (TryGetBindingObject() is CaptureDevicePage_obj1_Bindings bindingObj)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.InputSignalInfoViewModel senderObject = sender as global::Obvoto.Studio.ViewModels.InputSignalInfoViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (senderObject != null)
                            {
                                bindingObj.Update_ViewModel_AudioVideoController_Info_InputSignalInfo_HasSignal(senderObject.HasSignal, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            if (propName == "HasSignal")
                            {
                                if (senderObject != null)
                                {
                                    bindingObj.Update_ViewModel_AudioVideoController_Info_InputSignalInfo_HasSignal(senderObject.HasSignal, DATA_CHANGED);
                                }
                            }
                        }
                        bindingObj.CompleteUpdate(DATA_CHANGED);
                    }
                }

                public void UpdateChildListeners_ViewModel_AudioVideoController_Info_InputSignalInfo(global::Obvoto.Studio.ViewModels.InputSignalInfoViewModel obj)
                {
                    if (obj != cache_ViewModel_AudioVideoController_Info_InputSignalInfo)
                    {
                        if (cache_ViewModel_AudioVideoController_Info_InputSignalInfo != null)
                        {
                            (cache_ViewModel_AudioVideoController_Info_InputSignalInfo as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged_ViewModel_AudioVideoController_Info_InputSignalInfo;
                            cache_ViewModel_AudioVideoController_Info_InputSignalInfo = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_AudioVideoController_Info_InputSignalInfo = obj;
                            (obj as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged_ViewModel_AudioVideoController_Info_InputSignalInfo;
                        }
                    }
                }

                public void PropertyChanged_ViewModel_AudioVideoController_Info_RecordingInfo(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    if (TryGetBindingObject() is CaptureDevicePage_obj1_Bindings bindingObj)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.AudioVideoInfo.RecordingInfoViewModel senderObject = sender as global::Obvoto.Studio.ViewModels.AudioVideoInfo.RecordingInfoViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (senderObject != null)
                            {
                                bindingObj.Update_ViewModel_AudioVideoController_Info_RecordingInfo_Format(senderObject.Format, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            if (propName == "Format")
                            {
                                if (senderObject != null)
                                {
                                    bindingObj.Update_ViewModel_AudioVideoController_Info_RecordingInfo_Format(senderObject.Format, DATA_CHANGED);
                                }
                            }
                        }
                        bindingObj.CompleteUpdate(DATA_CHANGED);
                    }
                }

                public void UpdateChildListeners_ViewModel_AudioVideoController_Info_RecordingInfo(global::Obvoto.Studio.ViewModels.AudioVideoInfo.RecordingInfoViewModel obj)
                {
                    if (obj != cache_ViewModel_AudioVideoController_Info_RecordingInfo)
                    {
                        if (cache_ViewModel_AudioVideoController_Info_RecordingInfo != null)
                        {
                            (cache_ViewModel_AudioVideoController_Info_RecordingInfo as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged_ViewModel_AudioVideoController_Info_RecordingInfo;
                            cache_ViewModel_AudioVideoController_Info_RecordingInfo = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_AudioVideoController_Info_RecordingInfo = obj;
                            (obj as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged_ViewModel_AudioVideoController_Info_RecordingInfo;
                        }
                    }
                }

                public void PropertyChanged_ViewModel_AudioVideoController_AppUsingVideoDeviceIcon(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    if (TryGetBindingObject() is CaptureDevicePage_obj1_Bindings bindingObj)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.BaseClasses.WinUI.DataTypes.IAsyncImageSource senderObject = sender as global::Obvoto.BaseClasses.WinUI.DataTypes.IAsyncImageSource;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (senderObject != null)
                            {
                                bindingObj.Update_ViewModel_AudioVideoController_AppUsingVideoDeviceIcon_Source(senderObject.Source, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            if (propName == "Source")
                            {
                                if (senderObject != null)
                                {
                                    bindingObj.Update_ViewModel_AudioVideoController_AppUsingVideoDeviceIcon_Source(senderObject.Source, DATA_CHANGED);
                                }
                            }
                        }
                        bindingObj.CompleteUpdate(DATA_CHANGED);
                    }
                }

                public void UpdateChildListeners_ViewModel_AudioVideoController_AppUsingVideoDeviceIcon(global::Obvoto.BaseClasses.WinUI.DataTypes.IAsyncImageSource obj)
                {
                    if (obj != cache_ViewModel_AudioVideoController_AppUsingVideoDeviceIcon)
                    {
                        if (cache_ViewModel_AudioVideoController_AppUsingVideoDeviceIcon != null)
                        {
                            (cache_ViewModel_AudioVideoController_AppUsingVideoDeviceIcon as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged_ViewModel_AudioVideoController_AppUsingVideoDeviceIcon;
                            cache_ViewModel_AudioVideoController_AppUsingVideoDeviceIcon = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_AudioVideoController_AppUsingVideoDeviceIcon = obj;
                            (obj as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged_ViewModel_AudioVideoController_AppUsingVideoDeviceIcon;
                        }
                    }
                }

                public void PropertyChanged_ViewModel_CameraDeviceInfoSettingGroupVm(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    if (TryGetBindingObject() is CaptureDevicePage_obj1_Bindings bindingObj)
                    {
                        string propName = e.PropertyName;
                        if (string.IsNullOrEmpty(propName))
                        {
                        }
                        bindingObj.CompleteUpdate(DATA_CHANGED);
                    }
                }

                public void UpdateChildListeners_ViewModel_CameraDeviceInfoSettingGroupVm(global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.CameraDeviceInfoSettingGroupViewModel obj)
                {
                    if (obj != cache_ViewModel_CameraDeviceInfoSettingGroupVm)
                    {
                        if (cache_ViewModel_CameraDeviceInfoSettingGroupVm != null)
                        {
                            (cache_ViewModel_CameraDeviceInfoSettingGroupVm as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged_ViewModel_CameraDeviceInfoSettingGroupVm;
                            cache_ViewModel_CameraDeviceInfoSettingGroupVm = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_CameraDeviceInfoSettingGroupVm = obj;
                            (obj as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged_ViewModel_CameraDeviceInfoSettingGroupVm;
                        }
                    }
                }

                public void RegisterTwoWayListener_17(global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedIndexProperty, (s, prop) =>
                    {
                        if (TryGetBindingObject() is CaptureDevicePage_obj1_Bindings bindingObj)
                        {
                            bindingObj.UpdateTwoWay_17_SelectedIndex();
                        }
                    });
                }

                public void RegisterTwoWayListener_24(global::Microsoft.UI.Xaml.Controls.AppBarToggleButton sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, (s, prop) =>
                    {
                        if (TryGetBindingObject() is CaptureDevicePage_obj1_Bindings bindingObj)
                        {
                            bindingObj.UpdateTwoWay_24_IsChecked();
                        }
                    });
                }

                public void RegisterTwoWayListener_25(global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider.SliderValueProperty, (s, prop) =>
                    {
                        if (TryGetBindingObject() is CaptureDevicePage_obj1_Bindings bindingObj)
                        {
                            bindingObj.UpdateTwoWay_25_SliderValue();
                        }
                    });
                }
            }
        }
    }
}

#pragma warning restore 1591
