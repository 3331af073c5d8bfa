#pragma warning disable 1591

namespace Obvoto.WaveLink.Views.Navigation
{
    /// <summary>
    /// NavigationPageSoundboard.
    /// </summary>
    internal sealed partial class NavigationPageSoundboard : global::Microsoft.UI.Xaml.Controls.Page, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        /// <summary>
        /// NavigationPageSoundboard_obj1_Bindings.
        /// </summary>
        private partial class NavigationPageSoundboard_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, INavigationPageSoundboard_Bindings
        {
            private void Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ChannelOptionName_108888091(int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ChannelOptionName_108888091"] = Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ChannelOptionName_108888091;
                }
            }
            private void Update_ViewModel_SelectedIntroOption_HasChannelIcon(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    Update_ViewModel_SelectedIntroOption_HasChannelIcon_Cast_HasChannelIcon_To_Visibility(obj ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed, phase);
                }
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_210671198(phase);
            }
            private void Update_ViewModel_SelectedIntroOption_HasChannelIcon_Cast_HasChannelIcon_To_Visibility(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj96, obj);
                }
            }
            private void Update_Obvoto_Icons_ObvotoIcons_Add_Outlined_M(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(this.obj97, obj, null);
                    global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(this.obj105, obj, null);
                    global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(this.obj170, obj, null);
                }
            }
            private void Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_210671198(int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_210671198"] = Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_210671198;
                }
            }
            private void Update_ViewModel_SelectedIntroOption_InputChannels(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription> obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_ViewModel_SelectedIntroOption_InputChannels(obj);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Obvoto_WaveLink_Views_Resources_InputChannelIcon_InputChannels(this.obj98, obj, null);
                }
            }
            private void Update_ViewModel_SelectedIntroOption_SelectedIcon(global::System.Guid obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Obvoto_WaveLink_Views_Resources_InputChannelIcon_SelectedIcon(this.obj98, obj);
                }
            }
            private void Update_ViewModel_IntroOptions(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardChannelOptionViewModel> obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Obvoto_WaveLink_Views_Resources_ItemsRepeaterSource_WhileLoaded(this.obj100, obj, null);
                }
            }
            private void Update_ViewModel_IsIntroAfterRemoval(bool obj, int phase)
            {
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IntroHeading_1889809936(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IntroDescription_1346070443(phase);
            }
            private void Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IntroHeading_1889809936(int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IntroHeading_1889809936"] = Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IntroHeading_1889809936;
                }
            }
            private void Update_ViewModel_LastKnownOutputInputName(string obj, int phase)
            {
                if (obj != null)
                {
                    Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IntroDescription_1346070443(phase);
                }
            }
            private void Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IntroDescription_1346070443(int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IntroDescription_1346070443"] = Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IntroDescription_1346070443;
                }
            }
            private void Update_Obvoto_Icons_ObvotoIcons_SoundEffectAdd_Outlined_L(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(this.obj103, obj, null);
                }
            }
            private void Update_Obvoto_Icons_ObvotoIcons_Upload_Outlined_L(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(this.obj106, obj, null);
                }
            }
            private void Update_ViewModel_Sections(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardSectionViewModel> obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_ViewModel_Sections(obj);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Obvoto_WaveLink_Views_Resources_ItemsRepeaterSource_WhileLoaded(this.obj107, obj, null);
                }
            }
            private void Update_ViewModel_StopAllCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(this.obj163, obj, null);
                }
            }
            private void Update_ViewModel_AnyPlaying(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    Update_ViewModel_AnyPlaying_Cast_AnyPlaying_To_Visibility(obj ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed, phase);
                }
            }
            private void Update_ViewModel_AnyPlaying_Cast_AnyPlaying_To_Visibility(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj163, obj);
                }
            }
            private void Update_ViewModel_ClearSelectionCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(this.obj164, obj, null);
                }
            }
            private void Update_ViewModel_HasMultiSelection(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    Update_ViewModel_HasMultiSelection_Cast_HasMultiSelection_To_Visibility(obj ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed, phase);
                }
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_4149389859(phase);
            }
            private void Update_ViewModel_HasMultiSelection_Cast_HasMultiSelection_To_Visibility(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj164, obj);
                    global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj165, obj);
                }
            }
            private void Update_ViewModel_RequestDeleteSelectionCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(this.obj165, obj, null);
                }
            }
            private void Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_4149389859(int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_4149389859"] = Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_4149389859;
                    PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_4149389859"] = Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_4149389859;
                }
            }
            private void Update_Obvoto_Icons_ObvotoIcons_Folder_Outlined_M(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(this.obj171, obj, null);
                }
            }
            private void Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_DeleteSelectedText_2926142786(int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_DeleteSelectedText_2926142786"] = Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_DeleteSelectedText_2926142786;
                }
            }
            private void Update_Obvoto_Icons_ObvotoIcons_Stop_Outlined_M(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(this.obj174, obj, null);
                }
            }
            private void UpdateTwoWay_21_IsChecked()
            {
                if (initialized && this.dataRoot != null)
                {
                    if ((dataRoot.ViewModel) != null)
                    {
                        dataRoot.ViewModel.IsMuted = ((global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton)this.obj21).IsChecked.Value;
                    }
                }
            }
            private void UpdateTwoWay_22_Value()
            {
                if (initialized && this.dataRoot != null)
                {
                    if ((dataRoot.ViewModel) != null)
                    {
                        dataRoot.ViewModel.MasterVolume = (int)((global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase)this.obj22).Value;
                    }
                }
            }
            private void UpdateTwoWay_65_SelectedItem()
            {
                if (initialized && this.dataRoot != null)
                {
                    if ((dataRoot.ViewModel) != null)
                    {
                        dataRoot.ViewModel.SelectedPadCategoryOption = (global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardCategoryOptionViewModel)((global::Microsoft.UI.Xaml.Controls.Primitives.Selector)this.obj65).SelectedItem;
                    }
                }
            }
            private void UpdateTwoWay_73_IsOn()
            {
                if (initialized && this.dataRoot != null)
                {
                    if ((dataRoot.ViewModel) != null)
                    {
                        dataRoot.ViewModel.GlobalHotkeysEnabled = this.obj73.IsOn;
                    }
                }
            }
            private void UpdateTwoWay_75_IsOn()
            {
                if (initialized && this.dataRoot != null)
                {
                    if ((dataRoot.ViewModel) != null)
                    {
                        dataRoot.ViewModel.AllowMultiplePlayback = this.obj75.IsOn;
                    }
                }
            }
            private void UpdateTwoWay_92_Text()
            {
                if (initialized && this.dataRoot != null)
                {
                    if ((dataRoot.ViewModel) != null)
                    {
                        dataRoot.ViewModel.NewChannelName = this.obj92.Text;
                    }
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private partial class NavigationPageSoundboard_obj1_BindingsTracking
            {
                private global::System.WeakReference<NavigationPageSoundboard.NavigationPageSoundboard_obj1_Bindings> weakRefToBindingObj;
                
                private global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardViewModel cache_ViewModel = null;
                private global::Obvoto.WaveLink.ViewModels.Soundboard.SoundPadViewModel cache_ViewModel_SelectedPad = null;
                private global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardChannelOptionViewModel cache_ViewModel_CurrentOutputChannel = null;
                private global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription> cache_ViewModel_CurrentOutputChannel_InputChannels = null;
                private global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardChannelOptionViewModel cache_ViewModel_SelectedIntroOption = null;
                private global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription> cache_ViewModel_SelectedIntroOption_InputChannels = null;
                private global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardSectionViewModel> cache_ViewModel_Sections = null;
                
                public NavigationPageSoundboard_obj1_BindingsTracking(NavigationPageSoundboard.NavigationPageSoundboard_obj1_Bindings obj)
                {
                    this.weakRefToBindingObj = new global::System.WeakReference<NavigationPageSoundboard.NavigationPageSoundboard_obj1_Bindings>(obj);
                }
                
                public NavigationPageSoundboard.NavigationPageSoundboard_obj1_Bindings TryGetBindingObject()
                {
                    NavigationPageSoundboard.NavigationPageSoundboard_obj1_Bindings bindingObj = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObj);
                        if (bindingObj == null)
                        {
                            this.weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObj;
                }
                
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_ViewModel(null);
                    UpdateChildListeners_ViewModel_SelectedPad(null);
                    UpdateChildListeners_ViewModel_CurrentOutputChannel(null);
                    UpdateChildListeners_ViewModel_CurrentOutputChannel_InputChannels(null);
                    UpdateChildListeners_ViewModel_SelectedIntroOption(null);
                    UpdateChildListeners_ViewModel_SelectedIntroOption_InputChannels(null);
                    UpdateChildListeners_ViewModel_Sections(null);
                }

                public void PropertyChanged_ViewModel(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    NavigationPageSoundboard.NavigationPageSoundboard_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        Obvoto.WaveLink.ViewModels.Soundboard.SoundboardViewModel sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel = sender as Obvoto.WaveLink.ViewModels.Soundboard.SoundboardViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel != null)
                            {
                                bindings.Update_ViewModel_IsBoardVisible(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.IsBoardVisible, DATA_CHANGED);
                                bindings.Update_ViewModel_IsFileDragOver(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.IsFileDragOver, DATA_CHANGED);
                                bindings.Update_ViewModel_IsEmptyStateVisible(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.IsEmptyStateVisible, DATA_CHANGED);
                                bindings.Update_ViewModel_IsIntroVisible(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.IsIntroVisible, DATA_CHANGED);
                                bindings.Update_ViewModel_IsToastVisible(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.IsToastVisible, DATA_CHANGED);
                                bindings.Update_ViewModel_SoundCount(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.SoundCount, DATA_CHANGED);
                                bindings.Update_ViewModel_SelectedCount(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.SelectedCount, DATA_CHANGED);
                                bindings.Update_ViewModel_IsMuted(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.IsMuted, DATA_CHANGED);
                                bindings.Update_ViewModel_MasterVolume(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.MasterVolume, DATA_CHANGED);
                                bindings.Update_ViewModel_IsConfigOpen(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.IsConfigOpen, DATA_CHANGED);
                                bindings.Update_ViewModel_SelectedPad(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.SelectedPad, DATA_CHANGED);
                                bindings.Update_ViewModel_GlobalHotkeysEnabled(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.GlobalHotkeysEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_IsPreviewPlaying(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.IsPreviewPlaying, DATA_CHANGED);
                                bindings.Update_ViewModel_PreviewProgress(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.PreviewProgress, DATA_CHANGED);
                                bindings.Update_ViewModel_IsPreviewActive(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.IsPreviewActive, DATA_CHANGED);
                                bindings.Update_ViewModel_SelectedPadCategoryOption(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.SelectedPadCategoryOption, DATA_CHANGED);
                                bindings.Update_ViewModel_AllowMultiplePlayback(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.AllowMultiplePlayback, DATA_CHANGED);
                                bindings.Update_ViewModel_CurrentOutputChannel(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.CurrentOutputChannel, DATA_CHANGED);
                                bindings.Update_ViewModel_ActiveToast(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.ActiveToast, DATA_CHANGED);
                                bindings.Update_ViewModel_CanCreateChannel(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.CanCreateChannel, DATA_CHANGED);
                                bindings.Update_ViewModel_IsChannelNameVisible(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.IsChannelNameVisible, DATA_CHANGED);
                                bindings.Update_ViewModel_IntroConfirmCreates(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.IntroConfirmCreates, DATA_CHANGED);
                                bindings.Update_ViewModel_NewChannelName(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.NewChannelName, DATA_CHANGED);
                                bindings.Update_ViewModel_SelectedIntroOption(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.SelectedIntroOption, DATA_CHANGED);
                                bindings.Update_ViewModel_IsIntroAfterRemoval(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.IsIntroAfterRemoval, DATA_CHANGED);
                                bindings.Update_ViewModel_LastKnownOutputInputName(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.LastKnownOutputInputName, DATA_CHANGED);
                                bindings.Update_ViewModel_Sections(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.Sections, DATA_CHANGED);
                                bindings.Update_ViewModel_AnyPlaying(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.AnyPlaying, DATA_CHANGED);
                                bindings.Update_ViewModel_HasMultiSelection(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.HasMultiSelection, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                case "IsBoardVisible":
                                    if (sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel != null)
                                    {
                                        bindings.Update_ViewModel_IsBoardVisible(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.IsBoardVisible, DATA_CHANGED);
                                    }
                                    break;
                                case "IsFileDragOver":
                                    if (sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel != null)
                                    {
                                        bindings.Update_ViewModel_IsFileDragOver(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.IsFileDragOver, DATA_CHANGED);
                                    }
                                    break;
                                case "IsEmptyStateVisible":
                                    if (sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel != null)
                                    {
                                        bindings.Update_ViewModel_IsEmptyStateVisible(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.IsEmptyStateVisible, DATA_CHANGED);
                                    }
                                    break;
                                case "IsIntroVisible":
                                    if (sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel != null)
                                    {
                                        bindings.Update_ViewModel_IsIntroVisible(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.IsIntroVisible, DATA_CHANGED);
                                    }
                                    break;
                                case "IsToastVisible":
                                    if (sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel != null)
                                    {
                                        bindings.Update_ViewModel_IsToastVisible(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.IsToastVisible, DATA_CHANGED);
                                    }
                                    break;
                                case "SoundCount":
                                    if (sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel != null)
                                    {
                                        bindings.Update_ViewModel_SoundCount(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.SoundCount, DATA_CHANGED);
                                    }
                                    break;
                                case "SelectedCount":
                                    if (sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel != null)
                                    {
                                        bindings.Update_ViewModel_SelectedCount(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.SelectedCount, DATA_CHANGED);
                                    }
                                    break;
                                case "IsMuted":
                                    if (sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel != null)
                                    {
                                        bindings.Update_ViewModel_IsMuted(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.IsMuted, DATA_CHANGED);
                                    }
                                    break;
                                case "MasterVolume":
                                    if (sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel != null)
                                    {
                                        bindings.Update_ViewModel_MasterVolume(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.MasterVolume, DATA_CHANGED);
                                    }
                                    break;
                                case "IsConfigOpen":
                                    if (sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel != null)
                                    {
                                        bindings.Update_ViewModel_IsConfigOpen(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.IsConfigOpen, DATA_CHANGED);
                                    }
                                    break;
                                case "SelectedPad":
                                    if (sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel != null)
                                    {
                                        bindings.Update_ViewModel_SelectedPad(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.SelectedPad, DATA_CHANGED);
                                    }
                                    break;
                                case "GlobalHotkeysEnabled":
                                    if (sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel != null)
                                    {
                                        bindings.Update_ViewModel_GlobalHotkeysEnabled(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.GlobalHotkeysEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsPreviewPlaying":
                                    if (sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel != null)
                                    {
                                        bindings.Update_ViewModel_IsPreviewPlaying(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.IsPreviewPlaying, DATA_CHANGED);
                                    }
                                    break;
                                case "PreviewProgress":
                                    if (sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel != null)
                                    {
                                        bindings.Update_ViewModel_PreviewProgress(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.PreviewProgress, DATA_CHANGED);
                                    }
                                    break;
                                case "IsPreviewActive":
                                    if (sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel != null)
                                    {
                                        bindings.Update_ViewModel_IsPreviewActive(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.IsPreviewActive, DATA_CHANGED);
                                    }
                                    break;
                                case "SelectedPadCategoryOption":
                                    if (sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel != null)
                                    {
                                        bindings.Update_ViewModel_SelectedPadCategoryOption(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.SelectedPadCategoryOption, DATA_CHANGED);
                                    }
                                    break;
                                case "AllowMultiplePlayback":
                                    if (sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel != null)
                                    {
                                        bindings.Update_ViewModel_AllowMultiplePlayback(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.AllowMultiplePlayback, DATA_CHANGED);
                                    }
                                    break;
                                case "CurrentOutputChannel":
                                    if (sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel != null)
                                    {
                                        bindings.Update_ViewModel_CurrentOutputChannel(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.CurrentOutputChannel, DATA_CHANGED);
                                    }
                                    break;
                                case "ActiveToast":
                                    if (sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel != null)
                                    {
                                        bindings.Update_ViewModel_ActiveToast(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.ActiveToast, DATA_CHANGED);
                                    }
                                    break;
                                case "CanCreateChannel":
                                    if (sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel != null)
                                    {
                                        bindings.Update_ViewModel_CanCreateChannel(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.CanCreateChannel, DATA_CHANGED);
                                    }
                                    break;
                                case "IsChannelNameVisible":
                                    if (sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel != null)
                                    {
                                        bindings.Update_ViewModel_IsChannelNameVisible(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.IsChannelNameVisible, DATA_CHANGED);
                                    }
                                    break;
                                case "IntroConfirmCreates":
                                    if (sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel != null)
                                    {
                                        bindings.Update_ViewModel_IntroConfirmCreates(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.IntroConfirmCreates, DATA_CHANGED);
                                    }
                                    break;
                                case "NewChannelName":
                                    if (sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel != null)
                                    {
                                        bindings.Update_ViewModel_NewChannelName(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.NewChannelName, DATA_CHANGED);
                                    }
                                    break;
                                case "SelectedIntroOption":
                                    if (sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel != null)
                                    {
                                        bindings.Update_ViewModel_SelectedIntroOption(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.SelectedIntroOption, DATA_CHANGED);
                                    }
                                    break;
                                case "IsIntroAfterRemoval":
                                    if (sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel != null)
                                    {
                                        bindings.Update_ViewModel_IsIntroAfterRemoval(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.IsIntroAfterRemoval, DATA_CHANGED);
                                    }
                                    break;
                                case "LastKnownOutputInputName":
                                    if (sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel != null)
                                    {
                                        bindings.Update_ViewModel_LastKnownOutputInputName(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.LastKnownOutputInputName, DATA_CHANGED);
                                    }
                                    break;
                                case "Sections":
                                    if (sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel != null)
                                    {
                                        bindings.Update_ViewModel_Sections(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.Sections, DATA_CHANGED);
                                    }
                                    break;
                                case "AnyPlaying":
                                    if (sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel != null)
                                    {
                                        bindings.Update_ViewModel_AnyPlaying(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.AnyPlaying, DATA_CHANGED);
                                    }
                                    break;
                                case "HasMultiSelection":
                                    if (sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel != null)
                                    {
                                        bindings.Update_ViewModel_HasMultiSelection(sender_as_Obvoto_WaveLink_ViewModels_Soundboard_SoundboardViewModel.HasMultiSelection, DATA_CHANGED);
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                
                public void UpdateChildListeners_ViewModel(global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardViewModel obj)
                {
                    if (obj != cache_ViewModel)
                    {
                        if (cache_ViewModel != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel).PropertyChanged -= PropertyChanged_ViewModel;
                            cache_ViewModel = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel;
                        }
                    }
                }
            };
        }
    }
}

#pragma warning restore 1591
