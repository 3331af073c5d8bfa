namespace Obvoto.WaveLink.Views.Settings
{
    /// <summary>
    /// ObsSettingsView.
    /// </summary>
    public sealed partial class ObsSettingsView : global::Microsoft.UI.Xaml.Controls.Page, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        /// <summary>
        /// ObsSettingsView_obj1_Bindings.
        /// </summary>
        private partial class ObsSettingsView_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, IObsSettingsView_Bindings
        {
            private bool TryGet_ViewModel_IsDisconnected(out bool val)
            {
                global::Obvoto.WaveLink.ViewModels.Obs.ObsPageViewModel val0;
                if(TryGet_ViewModel(out val0) && val0 is not null)
                {
                    val = val0.IsDisconnected;
                    return true;
                }
                val = default;
                return false;
            }
            private bool TryGet_ViewModel_IsAutoConnectFailed(out bool val)
            {
                global::Obvoto.WaveLink.ViewModels.Obs.ObsPageViewModel val0;
                if(TryGet_ViewModel(out val0) && val0 is not null)
                {
                    val = val0.IsAutoConnectFailed;
                    return true;
                }
                val = default;
                return false;
            }
            private bool TryGet_ViewModel_ShowLoadingCard(out bool val)
            {
                global::Obvoto.WaveLink.ViewModels.Obs.ObsPageViewModel val0;
                if(TryGet_ViewModel(out val0) && val0 is not null)
                {
                    val = val0.ShowLoadingCard;
                    return true;
                }
                val = default;
                return false;
            }
            private bool TryGet_ViewModel_ShowStep1(out bool val)
            {
                global::Obvoto.WaveLink.ViewModels.Obs.ObsPageViewModel val0;
                if(TryGet_ViewModel(out val0) && val0 is not null)
                {
                    val = val0.ShowStep1;
                    return true;
                }
                val = default;
                return false;
            }
            private bool TryGet_ViewModel_ShowStep2(out bool val)
            {
                global::Obvoto.WaveLink.ViewModels.Obs.ObsPageViewModel val0;
                if(TryGet_ViewModel(out val0) && val0 is not null)
                {
                    val = val0.ShowStep2;
                    return true;
                }
                val = default;
                return false;
            }
            private bool TryGet_ViewModel_IsConnecting(out bool val)
            {
                global::Obvoto.WaveLink.ViewModels.Obs.ObsPageViewModel val0;
                if(TryGet_ViewModel(out val0) && val0 is not null)
                {
                    val = val0.IsConnecting;
                    return true;
                }
                val = default;
                return false;
            }
            private bool TryGet_ViewModel_ConnectionState(out global::Obvoto.WaveLink.ViewModels.Obs.ObsConnectionState val)
            {
                global::Obvoto.WaveLink.ViewModels.Obs.ObsPageViewModel val0;
                if(TryGet_ViewModel(out val0) && val0 is not null)
                {
                    val = val0.ConnectionState;
                    return true;
                }
                val = global::Obvoto.WaveLink.ViewModels.Obs.ObsConnectionState.Disconnected;
                return false;
            }
            private bool TryGet_ViewModel_DisconnectedScreen(out global::Obvoto.WaveLink.ViewModels.Obs.ObsDisconnectedScreen val)
            {
                global::Obvoto.WaveLink.ViewModels.Obs.ObsPageViewModel val0;
                if(TryGet_ViewModel(out val0) && val0 is not null)
                {
                    val = val0.DisconnectedScreen;
                    return true;
                }
                val = global::Obvoto.WaveLink.ViewModels.Obs.ObsDisconnectedScreen.FirstTime;
                return false;
            }
            private bool TryGet_ViewModel_IsObsInstalled(out bool val)
            {
                global::Obvoto.WaveLink.ViewModels.Obs.ObsPageViewModel val0;
                if(TryGet_ViewModel(out val0) && val0 is not null)
                {
                    val = val0.IsObsInstalled;
                    return true;
                }
                val = default;
                return false;
            }
            private bool TryGet_ViewModel_IsObsVersionSupported(out bool val)
            {
                global::Obvoto.WaveLink.ViewModels.Obs.ObsPageViewModel val0;
                if(TryGet_ViewModel(out val0) && val0 is not null)
                {
                    val = val0.IsObsVersionSupported;
                    return true;
                }
                val = default;
                return false;
            }
            private bool TryGet_ViewModel_DetectedObsVersion(out string? val)
            {
                global::Obvoto.WaveLink.ViewModels.Obs.ObsPageViewModel val0;
                if(TryGet_ViewModel(out val0) && val0 is not null)
                {
                    val = val0.DetectedObsVersion;
                    return true;
                }
                val = default;
                return false;
            }
            private bool TryGet_ViewModel_Host(out string? val)
            {
                global::Obvoto.WaveLink.ViewModels.Obs.ObsPageViewModel val0;
                if(TryGet_ViewModel(out val0) && val0 is not null)
                {
                    val = val0.Host;
                    return true;
                }
                val = default;
                return false;
            }
            private bool TryGet_ViewModel_ObsVersion(out string? val)
            {
                global::Obvoto.WaveLink.ViewModels.Obs.ObsPageViewModel val0;
                if(TryGet_ViewModel(out val0) && val0 is not null)
                {
                    val = val0.ObsVersion;
                    return true;
                }
                val = default;
                return false;
            }
            private bool TryGet_ViewModel_HasNoBackups(out bool val)
            {
                global::Obvoto.WaveLink.ViewModels.Obs.ObsPageViewModel val0;
                if(TryGet_ViewModel(out val0) && val0 is not null)
                {
                    val = val0.HasNoBackups;
                    return true;
                }
                val = default;
                return false;
            }
            private bool TryGet_ViewModel_HasBackups(out bool val)
            {
                global::Obvoto.WaveLink.ViewModels.Obs.ObsPageViewModel val0;
                if(TryGet_ViewModel(out val0) && val0 is not null)
                {
                    val = val0.HasBackups;
                    return true;
                }
                val = default;
                return false;
            }
            private bool TryGet_ViewModel_HasNoFilteredBackups(out bool val)
            {
                global::Obvoto.WaveLink.ViewModels.Obs.ObsPageViewModel val0;
                if(TryGet_ViewModel(out val0) && val0 is not null)
                {
                    val = val0.HasNoFilteredBackups;
                    return true;
                }
                val = default;
                return false;
            }
            private void Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_1340315194(int phase)
            {
                if(TryGet_ViewModel_ShowFeatureDescription(out bool val))
                {
                    global::Microsoft.UI.Xaml.Visibility val0 = global::Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.BoolToVisibleConverter.Convert(val);
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                       ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj14, val0); 
                    }
                }
            }

            private void Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_4246963364(int phase)
            {
                if(TryGet_ViewModel_IsNormalPhase(out bool val))
                {
                    global::Microsoft.UI.Xaml.Visibility val0 = global::Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.BoolToVisibleConverter.Convert(val);
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                       ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj15, val0); 
                    }
                }
            }

            private void Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_1835791303(int phase)
            {
                if(TryGet_ViewModel_IsRestoreActive(out bool val))
                {
                    global::Microsoft.UI.Xaml.Visibility val0 = global::Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.BoolToVisibleConverter.Convert(val);
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                       ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj16, val0); 
                    }
                }
            }

            private void Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_1515184226(int phase)
            {
                if(TryGet_ViewModel_IsComputing(out bool val))
                {
                    global::Microsoft.UI.Xaml.Visibility val0 = global::Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.BoolToVisibleConverter.Convert(val);
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                       ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj17, val0); 
                    }
                }
            }

            private void Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_1718873245(int phase)
            {
                if(TryGet_ViewModel_IsDiffPreview(out bool val))
                {
                    global::Microsoft.UI.Xaml.Visibility val0 = global::Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.BoolToVisibleConverter.Convert(val);
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                       ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj18, val0); 
                       ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj75, val0); 
                    }
                }
            }

            private void Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_876687411(int phase)
            {
                if(TryGet_ViewModel_IsApplyingOrComplete(out bool val))
                {
                    global::Microsoft.UI.Xaml.Visibility val0 = global::Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.BoolToVisibleConverter.Convert(val);
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                       ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj19, val0); 
                    }
                }
            }

            private void Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_2011857415(int phase)
            {
                if(TryGet_ViewModel_ActiveRestoreViewModel_HasFailures(out bool val))
                {
                    global::Microsoft.UI.Xaml.Visibility val0 = global::Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.BoolToVisibleConverter.Convert(val);
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                       ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj20, val0); 
                    }
                }
            }

            private void Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3510502349(int phase)
            {
                if(TryGet_ViewModel_IsRestoreComplete(out bool val))
                {
                    global::Microsoft.UI.Xaml.Visibility val0 = global::Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.BoolToVisibleConverter.Convert(val);
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                       ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj21, val0); 
                    }
                }
            }

            private void Invoke_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_FormatSummaryText_2860675473(int phase)
            {
                if((TryGet_ViewModel_ActiveRestoreViewModel_SlotChangeCount(out int val) && TryGet_ViewModel_ActiveRestoreViewModel_MixerChangeCount(out int val1)))
                {
                    string val2 = global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.FormatSummaryText(val, val1);
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                       ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj35, val2, null); 
                    }
                }
            }

            private void Invoke_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_FormatDisabledSlotsWarning_1638097209(int phase)
            {
                if((TryGet_ViewModel_ActiveRestoreViewModel_DisabledSlotCount(out int val) && TryGet_ViewModel_ActiveRestoreViewModel_DisabledSlotNames(out string? val1)))
                {
                    string val2 = global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.FormatDisabledSlotsWarning(val, val1);
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                       ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_Message(obj36, val2, null); 
                    }
                }
            }

            private void Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToCollapsedConverter_M_Convert_3073193030(int phase)
            {
                if(TryGet_ViewModel_ActiveRestoreViewModel_HasChanges(out bool val))
                {
                    global::Microsoft.UI.Xaml.Visibility val0 = global::Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.BoolToCollapsedConverter.Convert(val);
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                       ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj37, val0); 
                       ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj40, val0); 
                    }
                }
            }

            private void Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3073193030(int phase)
            {
                if(TryGet_ViewModel_ActiveRestoreViewModel_HasChanges(out bool val))
                {
                    global::Microsoft.UI.Xaml.Visibility val0 = global::Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.BoolToVisibleConverter.Convert(val);
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                       ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj38, val0); 
                       ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj39, val0); 
                    }
                }
            }

            private void Invoke_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_FormatApplyButtonText_2287451497(int phase)
            {
                if(TryGet_ViewModel_ActiveRestoreViewModel_TotalChanges(out int val))
                {
                    string val0 = global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.FormatApplyButtonText(val);
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                       ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj39, val0, null); 
                    }
                }
            }

            private void Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3501874138(int phase)
            {
                if(TryGet_ViewModel_ActiveRestoreViewModel_HasRecreateRows(out bool val))
                {
                    global::Microsoft.UI.Xaml.Visibility val0 = global::Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.BoolToVisibleConverter.Convert(val);
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                       ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj41, val0); 
                    }
                }
            }

            private void Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_947682920(int phase)
            {
                if(TryGet_ViewModel_ActiveRestoreViewModel_HasMembershipRows(out bool val))
                {
                    global::Microsoft.UI.Xaml.Visibility val0 = global::Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.BoolToVisibleConverter.Convert(val);
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                       ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj42, val0); 
                    }
                }
            }

            private void Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3606688044(int phase)
            {
                if(TryGet_ViewModel_ActiveRestoreViewModel_HasDesktopChanges(out bool val))
                {
                    global::Microsoft.UI.Xaml.Visibility val0 = global::Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.BoolToVisibleConverter.Convert(val);
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                       ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj43, val0); 
                    }
                }
            }

            private void Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_2759137051(int phase)
            {
                if(TryGet_ViewModel_ActiveRestoreViewModel_HasMixerChanges(out bool val))
                {
                    global::Microsoft.UI.Xaml.Visibility val0 = global::Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.BoolToVisibleConverter.Convert(val);
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                       ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj44, val0); 
                    }
                }
            }

            private void Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_925691795(int phase)
            {
                if(TryGet_ViewModel_ActiveRestoreViewModel_HasMicChanges(out bool val))
                {
                    global::Microsoft.UI.Xaml.Visibility val0 = global::Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.BoolToVisibleConverter.Convert(val);
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                       ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj45, val0); 
                    }
                }
            }

            private void Invoke_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetRestoreTitle_673622400(int phase)
            {
                if(TryGet_ViewModel_CurrentRestorePhase(out global::Obvoto.WaveLink.ViewModels.Obs.ObsRestorePhase val))
                {
                    string val0 = global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.GetRestoreTitle(val);
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                       ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj76, val0, null); 
                    }
                }
            }

            private void Invoke_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_FormatPendingUpdateTitle_3438688847(int phase)
            {
                if(TryGet_ViewModel_PendingUpdateVersion(out global::System.Version val))
                {
                    string val0 = global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.FormatPendingUpdateTitle(val);
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                       ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_Title(obj77, val0, null); 
                    }
                }
            }

            private void Invoke_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetPendingUpdateMessage_3536741853(int phase)
            {
                if(TryGet_ViewModel_IsConnected(out bool val))
                {
                    string val0 = global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.GetPendingUpdateMessage(val);
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                       ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_Message(obj77, val0, null); 
                    }
                }
            }

            private void Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3536741853(int phase)
            {
                if(TryGet_ViewModel_IsConnected(out bool val))
                {
                    global::Microsoft.UI.Xaml.Visibility val0 = global::Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.BoolToVisibleConverter.Convert(val);
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                       ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj78, val0); 
                    }
                }
            }

            private void Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3505795504(int phase)
            {
                if(TryGet_ViewModel_IsDisconnected(out bool val))
                {
                    global::Microsoft.UI.Xaml.Visibility val0 = global::Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.BoolToVisibleConverter.Convert(val);
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                       ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj79, val0); 
                    }
                }
            }

            private void Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_2031000758(int phase)
            {
                if(TryGet_ViewModel_IsAutoConnectFailed(out bool val))
                {
                    global::Microsoft.UI.Xaml.Visibility val0 = global::Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.BoolToVisibleConverter.Convert(val);
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                       ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj80, val0); 
                       ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj89, val0); 
                    }
                }
            }

            private void Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_624362704(int phase)
            {
                if(TryGet_ViewModel_ShowLoadingCard(out bool val))
                {
                    global::Microsoft.UI.Xaml.Visibility val0 = global::Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.BoolToVisibleConverter.Convert(val);
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                       ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj81, val0); 
                    }
                }
            }

            private void Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_2197718961(int phase)
            {
                if(TryGet_ViewModel_ShowStep1(out bool val))
                {
                    global::Microsoft.UI.Xaml.Visibility val0 = global::Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.BoolToVisibleConverter.Convert(val);
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                       ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj82, val0); 
                    }
                }
            }

            private void Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3763802902(int phase)
            {
                if(TryGet_ViewModel_ShowStep2(out bool val))
                {
                    global::Microsoft.UI.Xaml.Visibility val0 = global::Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.BoolToVisibleConverter.Convert(val);
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                       ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj83, val0); 
                    }
                }
            }

            private void Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_12281315(int phase)
            {
                if(TryGet_ViewModel_IsConnecting(out bool val))
                {
                    global::Microsoft.UI.Xaml.Visibility val0 = global::Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.BoolToVisibleConverter.Convert(val);
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                       ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj90, val0); 
                    }
                }
            }

            private void Invoke_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetPrimaryButtonText_1602728965(int phase)
            {
                if((TryGet_ViewModel_ConnectionState(out global::Obvoto.WaveLink.ViewModels.Obs.ObsConnectionState val) && TryGet_ViewModel_DisconnectedScreen(out global::Obvoto.WaveLink.ViewModels.Obs.ObsDisconnectedScreen val1)))
                {
                    string val2 = global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.GetPrimaryButtonText(val, val1);
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                       ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj91, val2, null); 
                    }
                }
            }

            private void Invoke_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetStep1Line1_577451465(int phase)
            {
                if((TryGet_ViewModel_IsObsInstalled(out bool val) && TryGet_ViewModel_IsObsVersionSupported(out bool val1) && TryGet_ViewModel_DetectedObsVersion(out string? val2)))
                {
                    string val3 = global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.GetStep1Line1(val, val1, val2);
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                       ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj92, val3, null); 
                    }
                }
            }

            private void Invoke_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_FormatFooterStatus_995934269(int phase)
            {
                if((TryGet_ViewModel_Host(out string? val) && TryGet_ViewModel_ObsVersion(out string? val1)))
                {
                    string val2 = global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.FormatFooterStatus(val, val1);
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                       ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj95, val2, null); 
                    }
                }
            }

            private void Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_2348287220(int phase)
            {
                if(TryGet_ViewModel_HasNoBackups(out bool val))
                {
                    global::Microsoft.UI.Xaml.Visibility val0 = global::Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.BoolToVisibleConverter.Convert(val);
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                       ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj96, val0); 
                    }
                }
            }

            private void Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3901390633(int phase)
            {
                if(TryGet_ViewModel_HasBackups(out bool val))
                {
                    global::Microsoft.UI.Xaml.Visibility val0 = global::Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.BoolToVisibleConverter.Convert(val);
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                       ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj97, val0); 
                       ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj98, val0); 
                    }
                }
            }

            private void Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_2725748095(int phase)
            {
                if(TryGet_ViewModel_HasNoFilteredBackups(out bool val))
                {
                    global::Microsoft.UI.Xaml.Visibility val0 = global::Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.BoolToVisibleConverter.Convert(val);
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                       ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj101, val0); 
                    }
                }
            }

            private void CompleteUpdate(int phase)
            {
                global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> pending = PendingFunctionBindings;
                PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
                foreach (InvokeFunctionDelegate function in pending.Values)
                {
                    function.Invoke(phase);
                }
            }
        }
    }
}
