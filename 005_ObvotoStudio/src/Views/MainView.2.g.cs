#pragma warning disable 1591

namespace Obvoto.Studio.Views
{
    public sealed partial class MainView : global::Microsoft.UI.Xaml.Controls.Page, global::Obvoto.BaseClasses.WinUI.Ui.TitleBar.IHasCustomTitleBar, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class MainView_obj1_Bindings: global::Microsoft.UI.Xaml.Markup.IComponentConnector, IMainView_Bindings
        {
            private void Update_ViewModel_NavigationViewModel_SelectedNavigationEntry(global::Obvoto.BaseClasses.WinUI.DataTypes.INavigationEntry obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_NavigationViewModel_SelectedNavigationEntry(obj);
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NavigationView_SelectedItem(this.obj89, obj, null);
                }
            }

            private void Update_ViewModel_UpdateViewModel(global::Obvoto.BaseClasses.WinUI.Update.UpdateViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_UpdateViewModel(obj);
                if (obj != null && (phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    this.Update_ViewModel_UpdateViewModel_IsBlueDotVisible(obj.IsBlueDotVisible, phase);
                }
            }
            private void Update_ViewModel_UpdateViewModel_IsBlueDotVisible(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Behaviors_NavigationViewSettingsItemBehavior_IsBlueDotVisible(this.obj90, obj);
                }
            }
            private void Update__promoViewModel(global::Obvoto.BaseClasses.WinUI.Promo.PromoViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners__promoViewModel(obj);
                if (obj != null && (phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    this.Update__promoViewModel_CurrentSidebarDestinationURL(obj.CurrentSidebarDestinationURL, phase);
                    this.Update__promoViewModel_DismissSidebarPromoCommand(obj.DismissSidebarPromoCommand, phase);
                    this.Update__promoViewModel_CurrentSidebarPromo(obj.CurrentSidebarPromo, phase);
                }
            }
            private void Update__promoViewModel_CurrentSidebarDestinationURL(global::System.Uri obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Controls_Promo_SidebarBannerControl_DestinationURL(this.obj91, obj, null);
                }
            }
            private void Update__promoViewModel_DismissSidebarPromoCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners__promoViewModel_DismissSidebarPromoCommand(obj);
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Controls_Promo_SidebarBannerControl_DismissCommand(this.obj91, obj, null);
                }
            }
            private void Update__promoViewModel_CurrentSidebarPromo(global::Obvoto.BaseClasses.WinUI.Promo.Json.PromoThemedAsset obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Controls_Promo_SidebarBannerControl_PromoThemedAsset(this.obj91, obj, null);
                }
            }
            private void Update_NotificationFeedViewModel(global::Obvoto.BaseClasses.WinUI.Notifications.NotificationFeedViewModel obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Notifications_NotificationBellButton_ViewModel(this.obj93, obj, null);
                }
            }

            private void UpdateTwoWay_4_IsOn()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.DeviceSessionRegistry != null)
                {
                    if (this.dataRoot.DeviceSessionRegistry.ActiveController != null)
                    {
                        this.dataRoot.DeviceSessionRegistry.ActiveController.UseSwapChainPreview = obj4.IsOn;
                    }
                }
            }            private void UpdateTwoWay_5_IsOn()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.DeviceSessionRegistry != null)
                {
                    if (this.dataRoot.DeviceSessionRegistry.ActiveController != null)
                    {
                        if (this.dataRoot.DeviceSessionRegistry.ActiveController.Info != null)
                        {
                            if (this.dataRoot.DeviceSessionRegistry.ActiveController.Info.VideoPreviewInfo != null)
                            {
                                this.dataRoot.DeviceSessionRegistry.ActiveController.Info.VideoPreviewInfo.ForceCurrentFormatForRecording = obj5.IsOn;
                            }
                        }
                    }
                }
            }            private void UpdateTwoWay_6_IsOn()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.DeviceSessionRegistry != null)
                {
                    if (this.dataRoot.DeviceSessionRegistry.ActiveController != null)
                    {
                        this.dataRoot.DeviceSessionRegistry.ActiveController.UseSharedMode = obj6.IsOn;
                    }
                }
            }            private void UpdateTwoWay_10_SelectedItem()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.DeviceSessionRegistry != null)
                {
                    if (this.dataRoot.DeviceSessionRegistry.ActiveController != null)
                    {
                        if (this.dataRoot.DeviceSessionRegistry.ActiveController.Tonemapping != null)
                        {
                            this.dataRoot.DeviceSessionRegistry.ActiveController.Tonemapping.SelectedTonemappingMode = (global::Obvoto.Studio.Models.VideoDevice.TonemappingMode?)obj10.SelectedItem;
                        }
                    }
                }
            }            private void UpdateTwoWay_11_SelectedItem()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.DeviceSessionRegistry != null)
                {
                    if (this.dataRoot.DeviceSessionRegistry.ActiveController != null)
                    {
                        if (this.dataRoot.DeviceSessionRegistry.ActiveController.Info != null)
                        {
                            if (this.dataRoot.DeviceSessionRegistry.ActiveController.Info.RecordingInfo != null)
                            {
                                this.dataRoot.DeviceSessionRegistry.ActiveController.Info.RecordingInfo.SelectedQualityMode = (global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.RecordingQualityMode>)obj11.SelectedItem;
                            }
                        }
                    }
                }
            }            private void UpdateTwoWay_12_SelectedItem()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.DeviceSessionRegistry != null)
                {
                    if (this.dataRoot.DeviceSessionRegistry.ActiveController != null)
                    {
                        if (this.dataRoot.DeviceSessionRegistry.ActiveController.Info != null)
                        {
                            if (this.dataRoot.DeviceSessionRegistry.ActiveController.Info.VideoPreviewInfo != null)
                            {
                                this.dataRoot.DeviceSessionRegistry.ActiveController.Info.VideoPreviewInfo.CurrentFormat = (global::Obvoto.Studio.Models.AudioVideoInfo.VideoPreviewInfoModel)obj12.SelectedItem;
                            }
                        }
                    }
                }
            }            private void UpdateTwoWay_89_IsPaneOpen()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null)
                {
                    if (this.dataRoot.ViewModel.NavigationViewModel != null)
                    {
                        this.dataRoot.ViewModel.NavigationViewModel.IsNavigationPaneOpen = obj89.IsPaneOpen;
                    }
                }
            }            private void UpdateTwoWay_89_SelectedItem()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null)
                {
                    if (this.dataRoot.ViewModel.NavigationViewModel != null)
                    {
                        this.dataRoot.ViewModel.NavigationViewModel.SelectedNavigationEntry = (global::Obvoto.BaseClasses.WinUI.DataTypes.INavigationEntry)obj89.SelectedItem;
                    }
                }
            }

            // Building a Tracking class to help release event listeners
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private partial class MainView_obj1_BindingsTracking
            {
                global::System.WeakReference<global::Obvoto.Studio.Views.MainView.MainView_obj1_Bindings> weakRefToBindingObj; 

                public MainView_obj1_BindingsTracking(global::Obvoto.Studio.Views.MainView.MainView_obj1_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<global::Obvoto.Studio.Views.MainView.MainView_obj1_Bindings>(obj);
                }

                public global::Obvoto.Studio.Views.MainView.MainView_obj1_Bindings TryGetBindingObject()
                {
                    global::Obvoto.Studio.Views.MainView.MainView_obj1_Bindings bindingObject = null;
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

                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_DeviceSessionRegistry(null);
                    UpdateChildListeners_DeviceSessionRegistry_ActiveController(null);
                    UpdateChildListeners_DeviceSessionRegistry_ActiveController_Info(null);
                    UpdateChildListeners_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo(null);
                    UpdateChildListeners_DeviceSessionRegistry_ActiveController_Tonemapping(null);
                    UpdateChildListeners_DeviceSessionRegistry_ActiveController_Info_RecordingInfo(null);
                    UpdateChildListeners_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_QualityModes(null);
                    UpdateChildListeners_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_SelectedQualityMode(null);
                    UpdateChildListeners_ViewModel(null);
                    UpdateChildListeners_ViewModel_NavigationViewModel(null);
                    UpdateChildListeners_ViewModel_NavigationViewModel_FooterNavigationViewItems(null);
                    UpdateChildListeners_ViewModel_NavigationViewModel_MenuNavigationViewItems(null);
                    UpdateChildListeners_ViewModel_NavigationViewModel_SelectedNavigationEntry(null);
                    UpdateChildListeners_ViewModel_UpdateViewModel(null);
                    UpdateChildListeners__promoViewModel(null);
                    UpdateChildListeners__promoViewModel_DismissSidebarPromoCommand(null);
                }


                // DeviceSessionRegistry
                global::Obvoto.Studio.ViewModels.IDeviceSessionRegistry cache_DeviceSessionRegistry = null;
                public void PropertyChanged_DeviceSessionRegistry(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Views.MainView.MainView_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.IDeviceSessionRegistry sender_as = sender as global::Obvoto.Studio.ViewModels.IDeviceSessionRegistry;
                        if (global::System.String.IsNullOrEmpty(propName))
                        {
                            if (sender_as != null)
                            {
                                bindings.Update_DeviceSessionRegistry_ActiveController(sender_as.ActiveController, DATA_CHANGED);
                            }
                        }
                        else if (propName == "ActiveController")
                        {
                            if (sender_as != null)
                            {
                                bindings.Update_DeviceSessionRegistry_ActiveController(sender_as.ActiveController, DATA_CHANGED);
                            }
                        }
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                public void UpdateChildListeners_DeviceSessionRegistry(global::Obvoto.Studio.ViewModels.IDeviceSessionRegistry obj)
                {
                    if (obj != cache_DeviceSessionRegistry)
                    {
                        if (cache_DeviceSessionRegistry != null)
                        {
                            cache_DeviceSessionRegistry.PropertyChanged -= PropertyChanged_DeviceSessionRegistry;
                            cache_DeviceSessionRegistry = null;
                        }
                        if (obj != null)
                        {
                            cache_DeviceSessionRegistry = obj;
                            obj.PropertyChanged += PropertyChanged_DeviceSessionRegistry;
                        }
                    }
                }

                // DeviceSessionRegistry.ActiveController
                global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel cache_DeviceSessionRegistry_ActiveController = null;
                public void PropertyChanged_DeviceSessionRegistry_ActiveController(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Views.MainView.MainView_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel sender_as = sender as global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel;
                        if (global::System.String.IsNullOrEmpty(propName))
                        {
                            if (sender_as != null)
                            {
                                bindings.Update_DeviceSessionRegistry_ActiveController_UseSwapChainPreview(sender_as.UseSwapChainPreview, DATA_CHANGED);
                                bindings.Update_DeviceSessionRegistry_ActiveController_Info(sender_as.Info, DATA_CHANGED);
                                bindings.Update_DeviceSessionRegistry_ActiveController_IsSharedModeToggleEnabled(sender_as.IsSharedModeToggleEnabled, DATA_CHANGED);
                                bindings.Update_DeviceSessionRegistry_ActiveController_UseSharedMode(sender_as.UseSharedMode, DATA_CHANGED);
                                bindings.Update_DeviceSessionRegistry_ActiveController_Tonemapping(sender_as.Tonemapping, DATA_CHANGED);
                                bindings.Update_DeviceSessionRegistry_ActiveController_IsBusy(sender_as.IsBusy, DATA_CHANGED);
                            }
                        }
                        else if (propName == "UseSwapChainPreview")
                        {
                            if (sender_as != null)
                            {
                                bindings.Update_DeviceSessionRegistry_ActiveController_UseSwapChainPreview(sender_as.UseSwapChainPreview, DATA_CHANGED);
                            }
                        }
                        else if (propName == "Info")
                        {
                            if (sender_as != null)
                            {
                                bindings.Update_DeviceSessionRegistry_ActiveController_Info(sender_as.Info, DATA_CHANGED);
                            }
                        }
                        else if (propName == "IsSharedModeToggleEnabled")
                        {
                            if (sender_as != null)
                            {
                                bindings.Update_DeviceSessionRegistry_ActiveController_IsSharedModeToggleEnabled(sender_as.IsSharedModeToggleEnabled, DATA_CHANGED);
                            }
                        }
                        else if (propName == "UseSharedMode")
                        {
                            if (sender_as != null)
                            {
                                bindings.Update_DeviceSessionRegistry_ActiveController_UseSharedMode(sender_as.UseSharedMode, DATA_CHANGED);
                            }
                        }
                        else if (propName == "Tonemapping")
                        {
                            if (sender_as != null)
                            {
                                bindings.Update_DeviceSessionRegistry_ActiveController_Tonemapping(sender_as.Tonemapping, DATA_CHANGED);
                            }
                        }
                        else if (propName == "IsBusy")
                        {
                            if (sender_as != null)
                            {
                                bindings.Update_DeviceSessionRegistry_ActiveController_IsBusy(sender_as.IsBusy, DATA_CHANGED);
                            }
                        }
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                public void UpdateChildListeners_DeviceSessionRegistry_ActiveController(global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel obj)
                {
                    if (obj != cache_DeviceSessionRegistry_ActiveController)
                    {
                        if (cache_DeviceSessionRegistry_ActiveController != null)
                        {
                            (cache_DeviceSessionRegistry_ActiveController as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged_DeviceSessionRegistry_ActiveController;
                            cache_DeviceSessionRegistry_ActiveController = null;
                        }
                        if (obj != null)
                        {
                            cache_DeviceSessionRegistry_ActiveController = obj;
                            (obj as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged_DeviceSessionRegistry_ActiveController;
                        }
                    }
                }

                // DeviceSessionRegistry.ActiveController.Info
                global::Obvoto.Studio.ViewModels.AudioVideoInfo.AudioVideoInfoViewModel cache_DeviceSessionRegistry_ActiveController_Info = null;
                public void PropertyChanged_DeviceSessionRegistry_ActiveController_Info(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Views.MainView.MainView_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.AudioVideoInfo.AudioVideoInfoViewModel sender_as = sender as global::Obvoto.Studio.ViewModels.AudioVideoInfo.AudioVideoInfoViewModel;
                        if (global::System.String.IsNullOrEmpty(propName))
                        {
                            if (sender_as != null)
                            {
                                bindings.Update_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo(sender_as.VideoPreviewInfo, DATA_CHANGED);
                                bindings.Update_DeviceSessionRegistry_ActiveController_Info_RecordingInfo(sender_as.RecordingInfo, DATA_CHANGED);
                            }
                        }
                        else if (propName == "VideoPreviewInfo")
                        {
                            if (sender_as != null)
                            {
                                bindings.Update_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo(sender_as.VideoPreviewInfo, DATA_CHANGED);
                            }
                        }
                        else if (propName == "RecordingInfo")
                        {
                            if (sender_as != null)
                            {
                                bindings.Update_DeviceSessionRegistry_ActiveController_Info_RecordingInfo(sender_as.RecordingInfo, DATA_CHANGED);
                            }
                        }
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                public void UpdateChildListeners_DeviceSessionRegistry_ActiveController_Info(global::Obvoto.Studio.ViewModels.AudioVideoInfo.AudioVideoInfoViewModel obj)
                {
                    if (obj != cache_DeviceSessionRegistry_ActiveController_Info)
                    {
                        if (cache_DeviceSessionRegistry_ActiveController_Info != null)
                        {
                            (cache_DeviceSessionRegistry_ActiveController_Info as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged_DeviceSessionRegistry_ActiveController_Info;
                            cache_DeviceSessionRegistry_ActiveController_Info = null;
                        }
                        if (obj != null)
                        {
                            cache_DeviceSessionRegistry_ActiveController_Info = obj;
                            (obj as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged_DeviceSessionRegistry_ActiveController_Info;
                        }
                    }
                }

                // DeviceSessionRegistry.ActiveController.Info.VideoPreviewInfo
                global::Obvoto.Studio.ViewModels.AudioVideoInfo.VideoPreviewInfoViewModel cache_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo = null;
                public void PropertyChanged_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Views.MainView.MainView_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.AudioVideoInfo.VideoPreviewInfoViewModel sender_as = sender as global::Obvoto.Studio.ViewModels.AudioVideoInfo.VideoPreviewInfoViewModel;
                        if (global::System.String.IsNullOrEmpty(propName))
                        {
                            if (sender_as != null)
                            {
                                bindings.Update_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo_ForceCurrentFormatForRecording(sender_as.ForceCurrentFormatForRecording, DATA_CHANGED);
                                bindings.Update_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo_AvailableFormats(sender_as.AvailableFormats, DATA_CHANGED);
                                bindings.Update_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo_CurrentFormat(sender_as.CurrentFormat, DATA_CHANGED);
                            }
                        }
                        else if (propName == "ForceCurrentFormatForRecording")
                        {
                            if (sender_as != null)
                            {
                                bindings.Update_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo_ForceCurrentFormatForRecording(sender_as.ForceCurrentFormatForRecording, DATA_CHANGED);
                            }
                        }
                        else if (propName == "AvailableFormats")
                        {
                            if (sender_as != null)
                            {
                                bindings.Update_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo_AvailableFormats(sender_as.AvailableFormats, DATA_CHANGED);
                            }
                        }
                        else if (propName == "CurrentFormat")
                        {
                            if (sender_as != null)
                            {
                                bindings.Update_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo_CurrentFormat(sender_as.CurrentFormat, DATA_CHANGED);
                            }
                        }
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                public void UpdateChildListeners_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo(global::Obvoto.Studio.ViewModels.AudioVideoInfo.VideoPreviewInfoViewModel obj)
                {
                    if (obj != cache_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo)
                    {
                        if (cache_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo != null)
                        {
                            (cache_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo;
                            cache_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo = null;
                        }
                        if (obj != null)
                        {
                            cache_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo = obj;
                            (obj as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo;
                        }
                    }
                }

                // DeviceSessionRegistry.ActiveController.Tonemapping
                global::Obvoto.Studio.ViewModels.TonemappingViewModel cache_DeviceSessionRegistry_ActiveController_Tonemapping = null;
                public void PropertyChanged_DeviceSessionRegistry_ActiveController_Tonemapping(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Views.MainView.MainView_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.TonemappingViewModel sender_as = sender as global::Obvoto.Studio.ViewModels.TonemappingViewModel;
                        if (global::System.String.IsNullOrEmpty(propName))
                        {
                            if (sender_as != null)
                            {
                                bindings.Update_DeviceSessionRegistry_ActiveController_Tonemapping_EffectiveTonemappingStateText(sender_as.EffectiveTonemappingStateText, DATA_CHANGED);
                                bindings.Update_DeviceSessionRegistry_ActiveController_Tonemapping_TonemappingModes(sender_as.TonemappingModes, DATA_CHANGED);
                                bindings.Update_DeviceSessionRegistry_ActiveController_Tonemapping_SelectedTonemappingMode(sender_as.SelectedTonemappingMode, DATA_CHANGED);
                            }
                        }
                        else if (propName == "EffectiveTonemappingStateText")
                        {
                            if (sender_as != null)
                            {
                                bindings.Update_DeviceSessionRegistry_ActiveController_Tonemapping_EffectiveTonemappingStateText(sender_as.EffectiveTonemappingStateText, DATA_CHANGED);
                            }
                        }
                        else if (propName == "TonemappingModes")
                        {
                            if (sender_as != null)
                            {
                                bindings.Update_DeviceSessionRegistry_ActiveController_Tonemapping_TonemappingModes(sender_as.TonemappingModes, DATA_CHANGED);
                            }
                        }
                        else if (propName == "SelectedTonemappingMode")
                        {
                            if (sender_as != null)
                            {
                                bindings.Update_DeviceSessionRegistry_ActiveController_Tonemapping_SelectedTonemappingMode(sender_as.SelectedTonemappingMode, DATA_CHANGED);
                            }
                        }
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                public void UpdateChildListeners_DeviceSessionRegistry_ActiveController_Tonemapping(global::Obvoto.Studio.ViewModels.TonemappingViewModel obj)
                {
                    if (obj != cache_DeviceSessionRegistry_ActiveController_Tonemapping)
                    {
                        if (cache_DeviceSessionRegistry_ActiveController_Tonemapping != null)
                        {
                            (cache_DeviceSessionRegistry_ActiveController_Tonemapping as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged_DeviceSessionRegistry_ActiveController_Tonemapping;
                            cache_DeviceSessionRegistry_ActiveController_Tonemapping = null;
                        }
                        if (obj != null)
                        {
                            cache_DeviceSessionRegistry_ActiveController_Tonemapping = obj;
                            (obj as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged_DeviceSessionRegistry_ActiveController_Tonemapping;
                        }
                    }
                }

                // DeviceSessionRegistry.ActiveController.Info.RecordingInfo
                global::Obvoto.Studio.ViewModels.AudioVideoInfo.RecordingInfoViewModel cache_DeviceSessionRegistry_ActiveController_Info_RecordingInfo = null;
                public void PropertyChanged_DeviceSessionRegistry_ActiveController_Info_RecordingInfo(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Views.MainView.MainView_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.AudioVideoInfo.RecordingInfoViewModel sender_as = sender as global::Obvoto.Studio.ViewModels.AudioVideoInfo.RecordingInfoViewModel;
                        if (global::System.String.IsNullOrEmpty(propName))
                        {
                            if (sender_as != null)
                            {
                                bindings.Update_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_QualityModes(sender_as.QualityModes, DATA_CHANGED);
                                bindings.Update_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_SelectedQualityMode(sender_as.SelectedQualityMode, DATA_CHANGED);
                            }
                        }
                        else if (propName == "QualityModes")
                        {
                            if (sender_as != null)
                            {
                                bindings.Update_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_QualityModes(sender_as.QualityModes, DATA_CHANGED);
                            }
                        }
                        else if (propName == "SelectedQualityMode")
                        {
                            if (sender_as != null)
                            {
                                bindings.Update_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_SelectedQualityMode(sender_as.SelectedQualityMode, DATA_CHANGED);
                            }
                        }
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }

                // DeviceSessionRegistry.ActiveController.Info.RecordingInfo.QualityModes
                global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.RecordingQualityMode>> cache_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_QualityModes = null;

                // DeviceSessionRegistry.ActiveController.Info.RecordingInfo.SelectedQualityMode
                global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.RecordingQualityMode> cache_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_SelectedQualityMode = null;

                // ViewModel
                global::Obvoto.Studio.ViewModels.MainViewModel cache_ViewModel = null;

                // ViewModel.NavigationViewModel
                global::Obvoto.Studio.ViewModels.Navigation.StudioNavigationViewModel cache_ViewModel_NavigationViewModel = null;

                // ViewModel.NavigationViewModel.FooterNavigationViewItems
                global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.DataTypes.INavigationEntry> cache_ViewModel_NavigationViewModel_FooterNavigationViewItems = null;

                // ViewModel.NavigationViewModel.MenuNavigationViewItems
                global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.DataTypes.INavigationEntry> cache_ViewModel_NavigationViewModel_MenuNavigationViewItems = null;

                // ViewModel.NavigationViewModel.SelectedNavigationEntry
                global::Obvoto.BaseClasses.WinUI.DataTypes.INavigationEntry cache_ViewModel_NavigationViewModel_SelectedNavigationEntry = null;

                // ViewModel.UpdateViewModel
                global::Obvoto.BaseClasses.WinUI.Update.UpdateViewModel cache_ViewModel_UpdateViewModel = null;

                // _promoViewModel
                global::Obvoto.BaseClasses.WinUI.Promo.PromoViewModel cache__promoViewModel = null;

                // _promoViewModel.DismissSidebarPromoCommand
                global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand cache__promoViewModel_DismissSidebarPromoCommand = null;
            }
        }
    }
}

#pragma warning restore 1591
