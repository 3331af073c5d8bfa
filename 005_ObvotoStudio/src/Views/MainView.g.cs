#pragma warning disable CS0105

#if DEBUG && !DISABLE_XAML_GENERATED_BINDING_DEBUG_OUTPUT
#pragma warning disable CS0162 // Unreachable code when binding debug output enabled
#endif

namespace Obvoto.Studio.Views
{
    /// <summary>
    /// MainView
    /// </summary>
    public sealed partial class MainView : global::Microsoft.UI.Xaml.Controls.Page, global::Obvoto.BaseClasses.WinUI.Ui.TitleBar.IHasCustomTitleBar, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class MainView_obj1_Bindings :
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            IMainView_Bindings
        {
            [System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCode]
            private partial class MainView_obj1_BindingsTracking
            {
                global::System.WeakReference<MainView_obj1_Bindings> weakRefToBindingObj;

                public MainView_obj1_BindingsTracking(MainView_obj1_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<MainView_obj1_Bindings>(obj);
                }

                public MainView_obj1_Bindings TryGetBindingObject()
                {
                    MainView_obj1_Bindings bindingObject = null;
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
                    UpdateChildListeners_ViewModel_NavigationViewModel_EmbeddedSelectionHost(null);
                    UpdateChildListeners_ViewModel_NavigationViewModel_FooterNavigationItems(null);
                    UpdateChildListeners_ViewModel_NavigationViewModel_Pane(null);
                    UpdateChildListeners_ViewModel_NavigationViewModel_NavigationItems(null);
                    UpdateChildListeners_ViewModel_NavigationViewModel_SelectedNavigationItem(null);
                    UpdateChildListeners_ViewModel_UpdateViewModel(null);
                    UpdateChildListeners__promoViewModel(null);
                    UpdateChildListeners__promoViewModel_DismissSidebarPromoCommand(null);
                }

                public void PropertyChanged_DeviceSessionRegistry(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    MainView_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propertyName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.IDeviceSessionRegistry typedSender = sender as global::Obvoto.Studio.ViewModels.IDeviceSessionRegistry;
                        if (string.IsNullOrEmpty(propertyName))
                        {
                            if (typedSender != null)
                            {
                                bindings.Update_DeviceSessionRegistry_ActiveController(typedSender.ActiveController, DATA_CHANGED);
                            }
                        }
                        else if (propertyName == "ActiveController")
                        {
                            if (typedSender != null)
                            {
                                bindings.Update_DeviceSessionRegistry_ActiveController(typedSender.ActiveController, DATA_CHANGED);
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

                public void PropertyChanged_DeviceSessionRegistry_ActiveController(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    MainView_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propertyName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel typedSender = sender as global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel;
                        if (string.IsNullOrEmpty(propertyName))
                        {
                            if (typedSender != null)
                            {
                                bindings.Update_DeviceSessionRegistry_ActiveController_UseSwapChainPreview(typedSender.UseSwapChainPreview, DATA_CHANGED);
                                bindings.Update_DeviceSessionRegistry_ActiveController_Info(typedSender.Info, DATA_CHANGED);
                                bindings.Update_DeviceSessionRegistry_ActiveController_IsSharedModeToggleEnabled(typedSender.IsSharedModeToggleEnabled, DATA_CHANGED);
                                bindings.Update_DeviceSessionRegistry_ActiveController_UseSharedMode(typedSender.UseSharedMode, DATA_CHANGED);
                                bindings.Update_DeviceSessionRegistry_ActiveController_Tonemapping(typedSender.Tonemapping, DATA_CHANGED);
                                bindings.Update_DeviceSessionRegistry_ActiveController_IsBusy(typedSender.IsBusy, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propertyName)
                            {
                                case "UseSwapChainPreview":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_DeviceSessionRegistry_ActiveController_UseSwapChainPreview(typedSender.UseSwapChainPreview, DATA_CHANGED);
                                    }
                                    break;
                                case "Info":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_DeviceSessionRegistry_ActiveController_Info(typedSender.Info, DATA_CHANGED);
                                    }
                                    break;
                                case "IsSharedModeToggleEnabled":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_DeviceSessionRegistry_ActiveController_IsSharedModeToggleEnabled(typedSender.IsSharedModeToggleEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "UseSharedMode":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_DeviceSessionRegistry_ActiveController_UseSharedMode(typedSender.UseSharedMode, DATA_CHANGED);
                                    }
                                    break;
                                case "Tonemapping":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_DeviceSessionRegistry_ActiveController_Tonemapping(typedSender.Tonemapping, DATA_CHANGED);
                                    }
                                    break;
                                case "IsBusy":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_DeviceSessionRegistry_ActiveController_IsBusy(typedSender.IsBusy, DATA_CHANGED);
                                    }
                                    break;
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
                            cache_DeviceSessionRegistry_ActiveController.PropertyChanged -= PropertyChanged_DeviceSessionRegistry_ActiveController;
                            cache_DeviceSessionRegistry_ActiveController = null;
                        }
                        if (obj != null)
                        {
                            cache_DeviceSessionRegistry_ActiveController = obj;
                            obj.PropertyChanged += PropertyChanged_DeviceSessionRegistry_ActiveController;
                        }
                    }
                }

                public void PropertyChanged_DeviceSessionRegistry_ActiveController_Info(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    MainView_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propertyName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.AudioVideoInfo.AudioVideoInfoViewModel typedSender = sender as global::Obvoto.Studio.ViewModels.AudioVideoInfo.AudioVideoInfoViewModel;
                        if (string.IsNullOrEmpty(propertyName))
                        {
                            if (typedSender != null)
                            {
                                bindings.Update_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo(typedSender.VideoPreviewInfo, DATA_CHANGED);
                                bindings.Update_DeviceSessionRegistry_ActiveController_Info_RecordingInfo(typedSender.RecordingInfo, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propertyName)
                            {
                                case "VideoPreviewInfo":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo(typedSender.VideoPreviewInfo, DATA_CHANGED);
                                    }
                                    break;
                                case "RecordingInfo":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_DeviceSessionRegistry_ActiveController_Info_RecordingInfo(typedSender.RecordingInfo, DATA_CHANGED);
                                    }
                                    break;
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
                            cache_DeviceSessionRegistry_ActiveController_Info.PropertyChanged -= PropertyChanged_DeviceSessionRegistry_ActiveController_Info;
                            cache_DeviceSessionRegistry_ActiveController_Info = null;
                        }
                        if (obj != null)
                        {
                            cache_DeviceSessionRegistry_ActiveController_Info = obj;
                            obj.PropertyChanged += PropertyChanged_DeviceSessionRegistry_ActiveController_Info;
                        }
                    }
                }

                public void PropertyChanged_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    MainView_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propertyName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.AudioVideoInfo.VideoPreviewInfoViewModel typedSender = sender as global::Obvoto.Studio.ViewModels.AudioVideoInfo.VideoPreviewInfoViewModel;
                        if (string.IsNullOrEmpty(propertyName))
                        {
                            if (typedSender != null)
                            {
                                bindings.Update_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo_ForceCurrentFormatForRecording(typedSender.ForceCurrentFormatForRecording, DATA_CHANGED);
                                bindings.Update_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo_AvailableFormats(typedSender.AvailableFormats, DATA_CHANGED);
                                bindings.Update_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo_CurrentFormat(typedSender.CurrentFormat, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propertyName)
                            {
                                case "ForceCurrentFormatForRecording":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo_ForceCurrentFormatForRecording(typedSender.ForceCurrentFormatForRecording, DATA_CHANGED);
                                    }
                                    break;
                                case "AvailableFormats":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo_AvailableFormats(typedSender.AvailableFormats, DATA_CHANGED);
                                    }
                                    break;
                                case "CurrentFormat":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo_CurrentFormat(typedSender.CurrentFormat, DATA_CHANGED);
                                    }
                                    break;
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
                            cache_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo.PropertyChanged -= PropertyChanged_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo;
                            cache_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo = null;
                        }
                        if (obj != null)
                        {
                            cache_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo = obj;
                            obj.PropertyChanged += PropertyChanged_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo;
                        }
                    }
                }

                public void PropertyChanged_DeviceSessionRegistry_ActiveController_Tonemapping(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    MainView_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propertyName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.TonemappingViewModel typedSender = sender as global::Obvoto.Studio.ViewModels.TonemappingViewModel;
                        if (string.IsNullOrEmpty(propertyName))
                        {
                            if (typedSender != null)
                            {
                                bindings.Update_DeviceSessionRegistry_ActiveController_Tonemapping_EffectiveTonemappingStateText(typedSender.EffectiveTonemappingStateText, DATA_CHANGED);
                                bindings.Update_DeviceSessionRegistry_ActiveController_Tonemapping_TonemappingModes(typedSender.TonemappingModes, DATA_CHANGED);
                                bindings.Update_DeviceSessionRegistry_ActiveController_Tonemapping_SelectedTonemappingMode(typedSender.SelectedTonemappingMode, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propertyName)
                            {
                                case "EffectiveTonemappingStateText":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_DeviceSessionRegistry_ActiveController_Tonemapping_EffectiveTonemappingStateText(typedSender.EffectiveTonemappingStateText, DATA_CHANGED);
                                    }
                                    break;
                                case "TonemappingModes":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_DeviceSessionRegistry_ActiveController_Tonemapping_TonemappingModes(typedSender.TonemappingModes, DATA_CHANGED);
                                    }
                                    break;
                                case "SelectedTonemappingMode":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_DeviceSessionRegistry_ActiveController_Tonemapping_SelectedTonemappingMode(typedSender.SelectedTonemappingMode, DATA_CHANGED);
                                    }
                                    break;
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
                            cache_DeviceSessionRegistry_ActiveController_Tonemapping.PropertyChanged -= PropertyChanged_DeviceSessionRegistry_ActiveController_Tonemapping;
                            cache_DeviceSessionRegistry_ActiveController_Tonemapping = null;
                        }
                        if (obj != null)
                        {
                            cache_DeviceSessionRegistry_ActiveController_Tonemapping = obj;
                            obj.PropertyChanged += PropertyChanged_DeviceSessionRegistry_ActiveController_Tonemapping;
                        }
                    }
                }

                private global::Obvoto.Studio.ViewModels.IDeviceSessionRegistry cache_DeviceSessionRegistry;
                private global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel cache_DeviceSessionRegistry_ActiveController;
                private global::Obvoto.Studio.ViewModels.AudioVideoInfo.AudioVideoInfoViewModel cache_DeviceSessionRegistry_ActiveController_Info;
                private global::Obvoto.Studio.ViewModels.AudioVideoInfo.VideoPreviewInfoViewModel cache_DeviceSessionRegistry_ActiveController_Info_VideoPreviewInfo;
                private global::Obvoto.Studio.ViewModels.TonemappingViewModel cache_DeviceSessionRegistry_ActiveController_Tonemapping;
                private global::Obvoto.Studio.ViewModels.AudioVideoInfo.RecordingInfoViewModel cache_DeviceSessionRegistry_ActiveController_Info_RecordingInfo;
                private global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.RecordingQualityMode>> cache_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_QualityModes;
                private global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.RecordingQualityMode> cache_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_SelectedQualityMode;
                private global::Obvoto.Studio.ViewModels.MainViewModel cache_ViewModel;
                private global::Obvoto.Studio.ViewModels.Navigation.StudioNavigationViewModel cache_ViewModel_NavigationViewModel;
                private global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarItem cache_ViewModel_NavigationViewModel_EmbeddedSelectionHost;
                private global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarItem> cache_ViewModel_NavigationViewModel_FooterNavigationItems;
                private global::Obvoto.BaseClasses.WinUI.Ui.Navigation.NavigationPaneViewModel cache_ViewModel_NavigationViewModel_Pane;
                private global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarItem> cache_ViewModel_NavigationViewModel_NavigationItems;
                private global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarItem cache_ViewModel_NavigationViewModel_SelectedNavigationItem;
                private global::Obvoto.BaseClasses.WinUI.Update.UpdateViewModel cache_ViewModel_UpdateViewModel;
                private global::Obvoto.BaseClasses.WinUI.Promo.PromoViewModel cache__promoViewModel;
                private global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand cache__promoViewModel_DismissSidebarPromoCommand;
            };

            /// <summary>
            /// Update_ViewModel_NavigationViewModel_SelectedNavigationItem
            /// </summary>
            /// <param name="obj"></param>
            /// <param name="phase"></param>
            private void Update_ViewModel_NavigationViewModel_SelectedNavigationItem(global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarItem obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_NavigationViewModel_SelectedNavigationItem(obj);
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // {x:Bind ViewModel.NavigationViewModel.SelectedNavigationItem, Mode=TwoWay}
                    MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NavigationView_SelectedItem(this.obj84, obj, null);
                }
            }

            /// <summary>
            /// Update_ViewModel_UpdateViewModel
            /// </summary>
            /// <param name="obj"></param>
            /// <param name="phase"></param>
            private void Update_ViewModel_UpdateViewModel(global::Obvoto.BaseClasses.WinUI.Update.UpdateViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_UpdateViewModel(obj);
                if(obj != null)
                {
                    if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        // {x:Bind ViewModel.UpdateViewModel.IsBlueDotVisible, Mode=OneWay}
                        this.Update_ViewModel_UpdateViewModel_IsBlueDotVisible(obj.IsBlueDotVisible, phase);
                    }
                }
            }
            /// <summary>
            /// Update_ViewModel_UpdateViewModel_IsBlueDotVisible
            /// </summary>
            /// <param name="obj"></param>
            /// <param name="phase"></param>
            private void Update_ViewModel_UpdateViewModel_IsBlueDotVisible(bool obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // {x:Bind ViewModel.UpdateViewModel.IsBlueDotVisible, Mode=OneWay}
                    MainView.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Behaviors_NavigationViewSettingsItemBehavior_IsBlueDotVisible(this.obj85, obj);
                }
            }

            /// <summary>
            /// Update_SidebarActions
            /// </summary>
            /// <param name="obj"></param>
            /// <param name="phase"></param>
            private void Update_SidebarActions(global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarItemActions obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    // {x:Bind SidebarActions}
                    MainView.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Behaviors_NavigationViewSidebarMenuBehavior_Actions(this.obj86, obj, null);
                }
            }
            /// <summary>
            /// Update_OpenSidebarSettingsCommand
            /// </summary>
            /// <param name="obj"></param>
            /// <param name="phase"></param>
            private void Update_OpenSidebarSettingsCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    // {x:Bind OpenSidebarSettingsCommand}
                    MainView.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Behaviors_NavigationViewSidebarMenuBehavior_CustomizeCommand(this.obj86, obj, null);
                }
            }
            /// <summary>
            /// Update__promoViewModel
            /// </summary>
            /// <param name="obj"></param>
            /// <param name="phase"></param>
            private void Update__promoViewModel(global::Obvoto.BaseClasses.WinUI.Promo.PromoViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners__promoViewModel(obj);
                if(obj != null)
                {
                    if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        // {x:Bind _promoViewModel.CurrentSidebarDestinationURL, Mode=OneWay}
                        this.Update__promoViewModel_CurrentSidebarDestinationURL(obj.CurrentSidebarDestinationURL, phase);
                    }
                    if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        // {x:Bind _promoViewModel.DismissSidebarPromoCommand, Mode=OneWay}
                        this.Update__promoViewModel_DismissSidebarPromoCommand(obj.DismissSidebarPromoCommand, phase);
                    }
                    if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        // {x:Bind _promoViewModel.CurrentSidebarPromo, Mode=OneWay}
                        this.Update__promoViewModel_CurrentSidebarPromo(obj.CurrentSidebarPromo, phase);
                    }
                }
            }
            /// <summary>
            /// Update__promoViewModel_CurrentSidebarDestinationURL
            /// </summary>
            /// <param name="obj"></param>
            /// <param name="phase"></param>
            private void Update__promoViewModel_CurrentSidebarDestinationURL(global::System.Uri obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // {x:Bind _promoViewModel.CurrentSidebarDestinationURL, Mode=OneWay}
                    MainView.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Controls_Promo_SidebarBannerControl_DestinationURL(this.obj87, obj, null);
                }
            }
            /// <summary>
            /// Update__promoViewModel_DismissSidebarPromoCommand
            /// </summary>
            /// <param name="obj"></param>
            /// <param name="phase"></param>
            private void Update__promoViewModel_DismissSidebarPromoCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners__promoViewModel_DismissSidebarPromoCommand(obj);
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // {x:Bind _promoViewModel.DismissSidebarPromoCommand, Mode=OneWay}
                    MainView.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Controls_Promo_SidebarBannerControl_DismissCommand(this.obj87, obj, null);
                }
            }
            /// <summary>
            /// Update__promoViewModel_CurrentSidebarPromo
            /// </summary>
            /// <param name="obj"></param>
            /// <param name="phase"></param>
            private void Update__promoViewModel_CurrentSidebarPromo(global::Obvoto.BaseClasses.WinUI.Promo.Json.PromoThemedAsset obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // {x:Bind _promoViewModel.CurrentSidebarPromo, Mode=OneWay}
                    MainView.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Controls_Promo_SidebarBannerControl_PromoThemedAsset(this.obj87, obj, null);
                }
            }
            /// <summary>
            /// Update_NotificationFeedViewModel
            /// </summary>
            /// <param name="obj"></param>
            /// <param name="phase"></param>
            private void Update_NotificationFeedViewModel(global::Obvoto.BaseClasses.WinUI.Notifications.NotificationFeedViewModel obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    // {x:Bind NotificationFeedViewModel}
                    MainView.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Notifications_NotificationBellButton_ViewModel(this.obj89, obj, null);
                }
            }
            /// <summary>
            /// UpdateTwoWay_4_IsOn
            /// </summary>
            private void UpdateTwoWay_4_IsOn()
            {
                if(this.initialized && this.dataRoot != null && this.dataRoot.DeviceSessionRegistry != null && this.dataRoot.DeviceSessionRegistry.ActiveController != null)
                {
                    this.dataRoot.DeviceSessionRegistry.ActiveController.UseSwapChainPreview = this.obj4.IsOn;
                }
            }
            /// <summary>
            /// UpdateTwoWay_5_IsOn
            /// </summary>
            private void UpdateTwoWay_5_IsOn()
            {
                if(this.initialized && this.dataRoot != null && this.dataRoot.DeviceSessionRegistry != null && this.dataRoot.DeviceSessionRegistry.ActiveController != null && this.dataRoot.DeviceSessionRegistry.ActiveController.Info != null && this.dataRoot.DeviceSessionRegistry.ActiveController.Info.VideoPreviewInfo != null)
                {
                    this.dataRoot.DeviceSessionRegistry.ActiveController.Info.VideoPreviewInfo.ForceCurrentFormatForRecording = this.obj5.IsOn;
                }
            }
            /// <summary>
            /// UpdateTwoWay_6_IsOn
            /// </summary>
            private void UpdateTwoWay_6_IsOn()
            {
                if(this.initialized && this.dataRoot != null && this.dataRoot.DeviceSessionRegistry != null && this.dataRoot.DeviceSessionRegistry.ActiveController != null)
                {
                    this.dataRoot.DeviceSessionRegistry.ActiveController.UseSharedMode = this.obj6.IsOn;
                }
            }
            /// <summary>
            /// UpdateTwoWay_10_SelectedItem
            /// </summary>
            private void UpdateTwoWay_10_SelectedItem()
            {
                if(this.initialized && this.dataRoot != null && this.dataRoot.DeviceSessionRegistry != null && this.dataRoot.DeviceSessionRegistry.ActiveController != null && this.dataRoot.DeviceSessionRegistry.ActiveController.Tonemapping != null)
                {
                    this.dataRoot.DeviceSessionRegistry.ActiveController.Tonemapping.SelectedTonemappingMode = (global::Obvoto.Studio.Models.VideoDevice.TonemappingMode?)(this.obj10.SelectedItem);
                }
            }
            /// <summary>
            /// UpdateTwoWay_11_SelectedItem
            /// </summary>
            private void UpdateTwoWay_11_SelectedItem()
            {
                if(this.initialized && this.dataRoot != null && this.dataRoot.DeviceSessionRegistry != null && this.dataRoot.DeviceSessionRegistry.ActiveController != null && this.dataRoot.DeviceSessionRegistry.ActiveController.Info != null && this.dataRoot.DeviceSessionRegistry.ActiveController.Info.RecordingInfo != null)
                {
                    this.dataRoot.DeviceSessionRegistry.ActiveController.Info.RecordingInfo.SelectedQualityMode = (global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.RecordingQualityMode>)(this.obj11.SelectedItem);
                }
            }
            /// <summary>
            /// UpdateTwoWay_12_SelectedItem
            /// </summary>
            private void UpdateTwoWay_12_SelectedItem()
            {
                if(this.initialized && this.dataRoot != null && this.dataRoot.DeviceSessionRegistry != null && this.dataRoot.DeviceSessionRegistry.ActiveController != null && this.dataRoot.DeviceSessionRegistry.ActiveController.Info != null && this.dataRoot.DeviceSessionRegistry.ActiveController.Info.VideoPreviewInfo != null)
                {
                    this.dataRoot.DeviceSessionRegistry.ActiveController.Info.VideoPreviewInfo.CurrentFormat = (global::Obvoto.Studio.Models.AudioVideoInfo.VideoPreviewInfoModel)(this.obj12.SelectedItem);
                }
            }
            /// <summary>
            /// UpdateTwoWay_84_IsPaneOpen
            /// </summary>
            private void UpdateTwoWay_84_IsPaneOpen()
            {
                if(this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.NavigationViewModel != null && this.dataRoot.ViewModel.NavigationViewModel.Pane != null)
                {
                    this.dataRoot.ViewModel.NavigationViewModel.Pane.IsOpen = this.obj84.IsPaneOpen;
                }
            }
            /// <summary>
            /// UpdateTwoWay_84_SelectedItem
            /// </summary>
            private void UpdateTwoWay_84_SelectedItem()
            {
                if(this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.NavigationViewModel != null)
                {
                    this.dataRoot.ViewModel.NavigationViewModel.SelectedNavigationItem = (global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarItem)(this.obj84.SelectedItem);
                }
            }
        };
    }
}
