namespace Obvoto.WaveLink.Views.Navigation
{
    internal sealed partial class NavigationPageSoundboard :
        global::Microsoft.UI.Xaml.Controls.Page
    {
        private partial class NavigationPageSoundboard_obj1_Bindings :
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            INavigationPageSoundboard_Bindings
        {
            private global::Microsoft.UI.Xaml.Controls.FontIcon obj24;
            private global::Microsoft.UI.Xaml.Controls.ScrollViewer obj25;
            private global::Microsoft.UI.Xaml.Controls.InfoBar obj29;
            private global::Microsoft.UI.Xaml.Controls.FontIcon obj30;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj32;
            private global::Microsoft.UI.Xaml.Controls.Button obj33;
            private global::Microsoft.UI.Xaml.Controls.FontIcon obj34;
            private global::Microsoft.UI.Xaml.Controls.Button obj37;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj40;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj42;
            private global::Microsoft.UI.Xaml.Controls.Image obj43;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj45;
            private global::Microsoft.UI.Xaml.Controls.Button obj47;
            private global::Microsoft.UI.Xaml.Controls.Button obj48;
            private global::Microsoft.UI.Xaml.Controls.RadioButton obj50;
            private global::Microsoft.UI.Xaml.Controls.RadioButton obj51;
            private global::Microsoft.UI.Xaml.Controls.RadioButton obj52;
            private global::Microsoft.UI.Xaml.Controls.RadioButton obj53;
            private global::Obvoto.WaveLink.Views.Soundboard.WaveformTrimEditor obj57;
            private global::Microsoft.UI.Xaml.Controls.Button obj62;
            private global::Microsoft.UI.Xaml.Controls.FontIcon obj63;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj83;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj88;
            private global::Microsoft.UI.Xaml.Controls.Button obj90;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj95;
            private global::Microsoft.UI.Xaml.Controls.FontIcon obj97;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj101;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj102;
            private global::Microsoft.UI.Xaml.Controls.Button obj166;
            private global::Microsoft.UI.Xaml.Controls.Button obj167;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj173;

            private global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> PendingFunctionBindings;

            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_MuteGlyph_1222288398(int phase)
            {
                bool __valueType;
                if (!TryGet_ViewModel_IsMuted(out __valueType)) {
                    return;
                }

                string __boundValue = NavigationPageSoundboard.MuteGlyph(__valueType);

                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(obj24, __boundValue, null);
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_3819314763(int phase)
            {
                bool __valueType;
                if (!TryGet_ViewModel_IsConfigOpen(out __valueType)) {
                    return;
                }

                global::Microsoft.UI.Xaml.Visibility __boundValue = NavigationPageSoundboard.VisibleWhenFalse(__valueType);

                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj25, __boundValue);
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_FileMissingBody_3021312772(int phase)
            {
                string __valueType;
                if (!TryGet_ViewModel_SelectedPad_FileName(out __valueType)) {
                    return;
                }

                string __boundValue = NavigationPageSoundboard.FileMissingBody(__valueType);

                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_Message(obj29, __boundValue, null);
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_FileIconGlyph_3607867424(int phase)
            {
                bool __valueType;
                if (!TryGet_ViewModel_SelectedPad_IsFileMissing(out __valueType)) {
                    return;
                }

                string __boundValue = NavigationPageSoundboard.FileIconGlyph(__valueType);

                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(obj30, __boundValue, null);
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_FileDurationText_4070595552(int phase)
            {
                bool __valueType1;
                if (!TryGet_ViewModel_SelectedPad_HasDuration(out __valueType1)) {
                    return;
                }
                double __valueType2;
                if (!TryGet_ViewModel_SelectedPad_DurationSeconds(out __valueType2)) {
                    return;
                }

                string __boundValue = NavigationPageSoundboard.FileDurationText(__valueType1, __valueType2);

                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj32, __boundValue, null);
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_FileActionName_3607867424(int phase)
            {
                bool __valueType;
                if (!TryGet_ViewModel_SelectedPad_IsFileMissing(out __valueType)) {
                    return;
                }

                string __boundValue = NavigationPageSoundboard.FileActionName(__valueType);

                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_Name(obj33, __boundValue, null);
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(obj33, __boundValue, null);
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_FileActionGlyph_3607867424(int phase)
            {
                bool __valueType;
                if (!TryGet_ViewModel_SelectedPad_IsFileMissing(out __valueType)) {
                    return;
                }

                string __boundValue = NavigationPageSoundboard.FileActionGlyph(__valueType);

                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(obj34, __boundValue, null);
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ImageButtonText_2904653374(int phase)
            {
                bool __valueType;
                if (!TryGet_ViewModel_SelectedPad_HasImage(out __valueType)) {
                    return;
                }

                string __boundValue = NavigationPageSoundboard.ImageButtonText(__valueType);

                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj37, __boundValue, null);
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ArtworkFieldText_1230538967(int phase)
            {
                bool __valueType;
                if (!TryGet_ViewModel_SelectedPad_HasImage(out __valueType)) {
                    return;
                }
                string __valueType1;
                if (!TryGet_ViewModel_SelectedPad_ImageSourceName(out __valueType1)) {
                    return;
                }
                string __valueType2;
                if (!TryGet_ViewModel_SelectedPad_ImagePath(out __valueType2)) {
                    return;
                }

                string __boundValue = NavigationPageSoundboard.ArtworkFieldText(__valueType, __valueType1, __valueType2);

                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj40, __boundValue, null);
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_2904653374(int phase)
            {
                bool __valueType;
                if (!TryGet_ViewModel_SelectedPad_HasImage(out __valueType)) {
                    return;
                }

                global::Microsoft.UI.Xaml.Visibility __boundValue = NavigationPageSoundboard.VisibleWhenFalse(__valueType);

                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj42, __boundValue);
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ArtworkImage_1728038289(int phase)
            {
                string __valueType;
                if (!TryGet_ViewModel_SelectedPad_ImagePath(out __valueType)) {
                    return;
                }

                global::Microsoft.UI.Xaml.Media.ImageSource __boundValue = NavigationPageSoundboard.ArtworkImage(__valueType);

                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Image_Source(obj43, __boundValue, null);
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ShortcutReachText_1207525192(int phase)
            {
                bool __valueType;
                if (!TryGet_ViewModel_GlobalHotkeysEnabled(out __valueType)) {
                    return;
                }

                string __boundValue = NavigationPageSoundboard.ShortcutReachText(__valueType);

                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj45, __boundValue, null);
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_GetHotkeyButtonText_1032212560(int phase)
            {
                string __valueType;
                if (!TryGet_ViewModel_SelectedPad_HotkeyDisplayString(out __valueType)) {
                    return;
                }

                string __boundValue = NavigationPageSoundboard.GetHotkeyButtonText(__valueType);

                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj47, __boundValue, null);
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenHotkeySet_1032212560(int phase)
            {
                string __valueType;
                if (!TryGet_ViewModel_SelectedPad_HotkeyDisplayString(out __valueType)) {
                    return;
                }

                global::Microsoft.UI.Xaml.Visibility __boundValue = NavigationPageSoundboard.VisibleWhenHotkeySet(__valueType);

                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj48, __boundValue);
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IsModePlayStop_620909278(int phase)
            {
                global::Obvoto.WaveLink.AppLogic.Models.Soundboard.SoundPadPlaybackMode __valueType;
                if (!TryGet_ViewModel_SelectedPad_Mode(out __valueType)) {
                    return;
                }

                bool __boundValue = NavigationPageSoundboard.IsModePlayStop(__valueType);

                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(obj50, __boundValue, null);
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IsModeRestart_620909278(int phase)
            {
                global::Obvoto.WaveLink.AppLogic.Models.Soundboard.SoundPadPlaybackMode __valueType;
                if (!TryGet_ViewModel_SelectedPad_Mode(out __valueType)) {
                    return;
                }

                bool __boundValue = NavigationPageSoundboard.IsModeRestart(__valueType);

                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(obj51, __boundValue, null);
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IsModeMulti_620909278(int phase)
            {
                global::Obvoto.WaveLink.AppLogic.Models.Soundboard.SoundPadPlaybackMode __valueType;
                if (!TryGet_ViewModel_SelectedPad_Mode(out __valueType)) {
                    return;
                }

                bool __boundValue = NavigationPageSoundboard.IsModeMulti(__valueType);

                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(obj52, __boundValue, null);
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IsModeLoop_620909278(int phase)
            {
                global::Obvoto.WaveLink.AppLogic.Models.Soundboard.SoundPadPlaybackMode __valueType;
                if (!TryGet_ViewModel_SelectedPad_Mode(out __valueType)) {
                    return;
                }

                bool __boundValue = NavigationPageSoundboard.IsModeLoop(__valueType);

                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(obj53, __boundValue, null);
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_EditorIsPlaying_3535159561(int phase)
            {
                bool __valueType1;
                if (!TryGet_ViewModel_IsPreviewPlaying(out __valueType1)) {
                    return;
                }
                bool __valueType2;
                if (!TryGet_ViewModel_SelectedPad_IsPlaying(out __valueType2)) {
                    return;
                }

                bool __boundValue = NavigationPageSoundboard.EditorIsPlaying(__valueType1, __valueType2);

                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Obvoto_WaveLink_Views_Soundboard_WaveformTrimEditor_IsPlaying(obj57, __boundValue);
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_EditorProgress_1471528482(int phase)
            {
                bool __valueType1;
                if (!TryGet_ViewModel_IsPreviewPlaying(out __valueType1)) {
                    return;
                }
                double __valueType2;
                if (!TryGet_ViewModel_PreviewProgress(out __valueType2)) {
                    return;
                }
                double __valueType3;
                if (!TryGet_ViewModel_SelectedPad_PlaybackProgress(out __valueType3)) {
                    return;
                }

                double __boundValue = NavigationPageSoundboard.EditorProgress(__valueType1, __valueType2, __valueType3);

                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Obvoto_WaveLink_Views_Soundboard_WaveformTrimEditor_PlaybackProgress(obj57, __boundValue);
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PreviewName_1718480937(int phase)
            {
                bool __valueType;
                if (!TryGet_ViewModel_IsPreviewActive(out __valueType)) {
                    return;
                }

                string __boundValue = NavigationPageSoundboard.PreviewName(__valueType);

                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_Name(obj62, __boundValue, null);
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(obj62, __boundValue, null);
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_Not_3607867424(int phase)
            {
                bool __valueType;
                if (!TryGet_ViewModel_SelectedPad_IsFileMissing(out __valueType)) {
                    return;
                }

                bool __boundValue = NavigationPageSoundboard.Not(__valueType);

                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj62, __boundValue);
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PreviewGlyph_1718480937(int phase)
            {
                bool __valueType;
                if (!TryGet_ViewModel_IsPreviewActive(out __valueType)) {
                    return;
                }

                string __boundValue = NavigationPageSoundboard.PreviewGlyph(__valueType);

                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(obj63, __boundValue, null);
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ToastText_3307220391(int phase)
            {
                global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardToastViewModel __valueType;
                if (!TryGet_ViewModel_ActiveToast(out __valueType)) {
                    return;
                }

                string __boundValue = NavigationPageSoundboard.ToastText(__valueType);

                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj83, __boundValue, null);
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_997177004(int phase)
            {
                bool __valueType;
                if (!TryGet_ViewModel_CanCreateChannel(out __valueType)) {
                    return;
                }

                global::Microsoft.UI.Xaml.Visibility __boundValue = NavigationPageSoundboard.VisibleWhenFalse(__valueType);

                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj88, __boundValue);
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IntroConfirmText_3614320036(int phase)
            {
                bool __valueType;
                if (!TryGet_ViewModel_IntroConfirmCreates(out __valueType)) {
                    return;
                }

                string __boundValue = NavigationPageSoundboard.IntroConfirmText(__valueType);

                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj90, __boundValue, null);
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ChannelOptionName_108888091(int phase)
            {
                global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardChannelOptionKind __valueType1;
                if (!TryGet_ViewModel_SelectedIntroOption_Kind(out __valueType1)) {
                    return;
                }
                string __valueType2;
                if (!TryGet_ViewModel_SelectedIntroOption_Name(out __valueType2)) {
                    return;
                }

                string __boundValue = NavigationPageSoundboard.ChannelOptionName(__valueType1, __valueType2);

                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj95, __boundValue, null);
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_210671198(int phase)
            {
                bool __valueType;
                if (!TryGet_ViewModel_SelectedIntroOption_HasChannelIcon(out __valueType)) {
                    return;
                }

                global::Microsoft.UI.Xaml.Visibility __boundValue = NavigationPageSoundboard.VisibleWhenFalse(__valueType);

                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj97, __boundValue);
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IntroHeading_1889809936(int phase)
            {
                bool __valueType;
                if (!TryGet_ViewModel_IsIntroAfterRemoval(out __valueType)) {
                    return;
                }

                string __boundValue = NavigationPageSoundboard.IntroHeading(__valueType);

                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj101, __boundValue, null);
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IntroDescription_1346070443(int phase)
            {
                bool __valueType1;
                if (!TryGet_ViewModel_IsIntroAfterRemoval(out __valueType1)) {
                    return;
                }
                string __valueType2;
                if (!TryGet_ViewModel_LastKnownOutputInputName(out __valueType2)) {
                    return;
                }

                string __boundValue = NavigationPageSoundboard.IntroDescription(__valueType1, __valueType2);

                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj102, __boundValue, null);
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_4149389859(int phase)
            {
                bool __valueType;
                if (!TryGet_ViewModel_HasMultiSelection(out __valueType)) {
                    return;
                }

                global::Microsoft.UI.Xaml.Visibility __boundValue = NavigationPageSoundboard.VisibleWhenFalse(__valueType);

                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj166, __boundValue);
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj167, __boundValue);
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_DeleteSelectedText_2926142786(int phase)
            {
                int __valueType;
                if (!TryGet_ViewModel_SelectedCount(out __valueType)) {
                    return;
                }

                string __boundValue = NavigationPageSoundboard.DeleteSelectedText(__valueType);

                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj173, __boundValue, null);
                }
            }

            private void CompleteUpdate(int phase) {
                var pendingFunctionBindings = PendingFunctionBindings;
                PendingFunctionBindings = new System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();

                foreach (var operation in pendingFunctionBindings.Values) {
                    operation.Invoke(phase);
                }
            }

            private void Update_(global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard obj, int phase)
            {
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                    {
                        Update_ViewModel(obj.ViewModel, phase);
                    }

                    if ((phase & ((1 << 0) | (1 << 31))) != 0)
                    {
                        Update_PadImageLabel(obj.PadImageLabel, phase);
                        Update_PadShortcutLabel(obj.PadShortcutLabel, phase);
                        Update_PadVolumeLabel(obj.PadVolumeLabel, phase);
                        Update_FadeOutLabel(obj.FadeOutLabel, phase);
                        Update_FadeInLabel(obj.FadeInLabel, phase);
                        Update_PadCategoryLabel(obj.PadCategoryLabel, phase);
                        Update_PadNameLabel(obj.PadNameLabel, phase);
                        Update_BackgroundShortcutsTitle(obj.BackgroundShortcutsTitle, phase);
                        Update_MultiPlaybackTitle(obj.MultiPlaybackTitle, phase);
                        Update_OutputChannelLabel(obj.OutputChannelLabel, phase);
                        Update_ChannelNameLabel(obj.ChannelNameLabel, phase);
                        Update_IntroChannelLabel(obj.IntroChannelLabel, phase);
                    }
                }


                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_SoundCountText_1849730328(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_FormatPercent_2256588435(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_MuteGlyph_1222288398(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_3819314763(phase);
                Update_Obvoto_Icons_ObvotoIcons_Trash_Outlined_M("\uF056", phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_FileMissingBody_3021312772(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_FileIconGlyph_3607867424(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_FileDurationText_4070595552(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_FileActionName_3607867424(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_FileActionGlyph_3607867424(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ImageButtonText_2904653374(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ArtworkFieldText_1230538967(phase);
                Update_Obvoto_Icons_ObvotoIcons_ChevronDown_Outlined_M("\uEB1E", phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_2904653374(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ArtworkImage_1728038289(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ShortcutReachText_1207525192(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_GetHotkeyButtonText_1032212560(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenHotkeySet_1032212560(phase);
                Update_Obvoto_Icons_ObvotoIcons_Close_Outlined_M("\uEB42", phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IsModePlayStop_620909278(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IsModeRestart_620909278(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IsModeMulti_620909278(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IsModeLoop_620909278(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_EditorIsPlaying_3535159561(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_EditorProgress_1471528482(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PreviewName_1718480937(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_Not_3607867424(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PreviewGlyph_1718480937(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ToastText_3307220391(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_997177004(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IntroConfirmText_3614320036(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ChannelOptionName_108888091(phase);
                Update_Obvoto_Icons_ObvotoIcons_Add_Outlined_M("\uEA15", phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_210671198(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IntroHeading_1889809936(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IntroDescription_1346070443(phase);
                Update_Obvoto_Icons_ObvotoIcons_SoundEffectAdd_Outlined_L("\uEFAA", phase);
                Update_Obvoto_Icons_ObvotoIcons_Upload_Outlined_L("\uF060", phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_4149389859(phase);
                Update_Obvoto_Icons_ObvotoIcons_Folder_Outlined_M("\uEC11", phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_DeleteSelectedText_2926142786(phase);
                Update_Obvoto_Icons_ObvotoIcons_Stop_Outlined_M("\uEFCD", phase);


                CompleteUpdate(phase);

            }
        }
    }
}
