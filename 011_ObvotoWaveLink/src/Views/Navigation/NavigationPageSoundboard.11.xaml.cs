/*
 * Copies soundboard view-model values onto the page's controls. Each Update_ method receives one
 * property value and a phase bitmask. If the phase shares a bit with the method's filter, the
 * value is written through XamlBindingSetters to one or more element fields such as obj55 or
 * obj57. Values that feed page functions are not computed here: a delegate is stored in
 * PendingFunctionBindings under a fixed key, so each function is queued at most once however many
 * of its inputs change. Object-valued properties (CurrentOutputChannel, SelectedIntroOption,
 * ActiveToast) first refresh child listeners in bindingsTracking where shown, then fan out into
 * per-member updates that re-check the same phase.
 */
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;

namespace Obvoto.WaveLink.Views.Navigation;

internal sealed partial class NavigationPageSoundboard : Page, IComponentConnector
{
    private partial class NavigationPageSoundboard_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, INavigationPageSoundboard_Bindings
    {
        /// <summary>
        /// Turns the selected pad's hotkey warning kind into an InfoBar severity for obj46 through
        /// the converter looked up as "HotkeyWarningSeverityConverter". The nullable kind is handed
        /// to Convert unchanged, so how a null kind maps is left entirely to that converter.
        /// </summary>
        private void Update_ViewModel_SelectedPad_HotkeyWarningKind(
            global::Obvoto.WaveLink.AppLogic.Models.Soundboard.HotkeyWarningKind? obj,
            int phase)
        {
            // The value filter accepts bits 0, 30 and 31 of phase. For example, phase = 1 or phase
            // = 1 << 30 passes, while phase = 2 or phase = 4 matches none of those bits and leaves
            // obj46 untouched.
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                // Convert returns object and the cast unboxes it, so the converter must hand back
                // an InfoBarSeverity. Any other type, or null, makes this line throw instead of
                // setting the severity.
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_Severity(obj46, (global::Microsoft.UI.Xaml.Controls.InfoBarSeverity)LookupConverter("HotkeyWarningSeverityConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Controls.InfoBarSeverity), null, null));
            }
        }
        /// <summary>
        /// Points obj47's AutomationProperties.LabeledBy at the PadShortcutLabel text block, so
        /// accessibility tools announce that label's text for obj47.
        /// </summary>
        private void Update_PadShortcutLabel(
            global::Microsoft.UI.Xaml.Controls.TextBlock obj,
            int phase)
        {
            // Label links use a narrower filter without bit 30. With phase = 1 << 30 alone this
            // set is skipped, whereas the value-carrying updates in this class accept that phase.
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_LabeledBy(obj47, obj, default);
            }
        }
        /// <summary>
        /// The hotkey string is never written to a control here; it only causes the button-text and
        /// visibility page functions to be queued, and those read it when they run.
        /// </summary>
        private void Update_ViewModel_SelectedPad_HotkeyDisplayString(
            global::System.String obj,
            int phase)
        {
            // A null string queues neither function, so the hotkey button text and visibility keep
            // whatever they last showed until a non-null string arrives.
            if (obj != null)
            {
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_GetHotkeyButtonText_1032212560(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenHotkeySet_1032212560(phase);
            }
        }
        /// <summary>
        /// Queues GetHotkeyButtonText for later invocation rather than calling it now, so several
        /// input changes in one pass cost a single call.
        /// </summary>
        private void Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_GetHotkeyButtonText_1032212560(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                // Assigning by a fixed key overwrites any earlier entry under the same key, so a
                // second trigger in the same pass replaces the delegate instead of adding a
                // duplicate.
                PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_GetHotkeyButtonText_1032212560"] = new InvokeFunctionDelegate(Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_GetHotkeyButtonText_1032212560);
            }
        }
        /// <summary>
        /// Same queuing pattern as the button-text helper, fed by the same hotkey string, so text
        /// and visibility are always queued together.
        /// </summary>
        private void Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenHotkeySet_1032212560(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenHotkeySet_1032212560"] = new InvokeFunctionDelegate(Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenHotkeySet_1032212560);
            }
        }
        /// <summary>
        /// One glyph string feeds two FontIcon controls, obj49 and obj86, so both icons show the
        /// same glyph whenever the phase passes the narrow filter.
        /// </summary>
        private void Update_Obvoto_Icons_ObvotoIcons_Close_Outlined_M(
            global::System.String obj,
            int phase)
        {
            // Only bits 0 and 31 pass here, so a phase of 1 << 30 alone does not rewrite either
            // glyph.
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(obj49, obj, default);
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(obj86, obj, default);
            }
        }
        /// <summary>
        /// The playback mode itself is written nowhere in this method. Each of the four mode-check
        /// functions (PlayStop, Restart, Multi, Loop) is queued so each can recompute its own state
        /// from the current mode.
        /// </summary>
        private void Update_ViewModel_SelectedPad_Mode(
            global::Obvoto.WaveLink.AppLogic.Models.Soundboard.SoundPadPlaybackMode obj,
            int phase)
        {
            // All four helpers are called unconditionally; each applies the three-bit phase filter
            // itself, so an unmatched phase queues nothing.
            Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IsModePlayStop_620909278(phase);
            Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IsModeRestart_620909278(phase);
            Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IsModeMulti_620909278(phase);
            Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IsModeLoop_620909278(phase);
        }
        /// <summary>
        /// Queues the IsModePlayStop page function under its own key; the Restart, Multi and Loop
        /// helpers that follow use the same filter and the same overwrite-by-key rule.
        /// </summary>
        private void Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IsModePlayStop_620909278(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IsModePlayStop_620909278"] = new InvokeFunctionDelegate(Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IsModePlayStop_620909278);
            }
        }
        private void Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IsModeRestart_620909278(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IsModeRestart_620909278"] = new InvokeFunctionDelegate(Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IsModeRestart_620909278);
            }
        }
        private void Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IsModeMulti_620909278(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IsModeMulti_620909278"] = new InvokeFunctionDelegate(Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IsModeMulti_620909278);
            }
        }
        private void Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IsModeLoop_620909278(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IsModeLoop_620909278"] = new InvokeFunctionDelegate(Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IsModeLoop_620909278);
            }
        }
        /// <summary>
        /// The volume label names both volume controls, obj55 and obj56, so either control
        /// announces the same label text.
        /// </summary>
        private void Update_PadVolumeLabel(
            global::Microsoft.UI.Xaml.Controls.TextBlock obj,
            int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                // obj55 and obj56 are labeled in one step, so they always share a label after a
                // passing phase.
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_LabeledBy(obj55, obj, default);
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_LabeledBy(obj56, obj, default);
            }
        }
        /// <summary>
        /// The integer Volume goes to obj55 as a RangeBase value, while the double VolumeValue in
        /// the next method goes to the NumberBox obj56. The two controls are fed from separate pad
        /// properties, not from each other.
        /// </summary>
        private void Update_ViewModel_SelectedPad_Volume(
            global::System.Int32 obj,
            int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Value(obj55, obj);
            }
        }
        /// <summary>
        /// The NumberBox obj56 takes the double VolumeValue, filtered with the same three bits as
        /// the integer volume for obj55.
        /// </summary>
        private void Update_ViewModel_SelectedPad_VolumeValue(
            global::System.Double obj,
            int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_Value(obj56, obj);
            }
        }
        /// <summary>
        /// The waveform buckets, fade fractions and trim fractions all target obj57, a
        /// WaveformTrimEditor. Each arrives through its own method, so only the property that
        /// changed is rewritten.
        /// </summary>
        private void Update_ViewModel_SelectedPad_WaveformBuckets(
            global::System.Collections.Generic.IReadOnlyList<float> obj,
            int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Obvoto_WaveLink_Views_Soundboard_WaveformTrimEditor_Buckets(obj57, obj, default);
            }
        }
        /// <summary>
        /// The editor obj57 receives the fade-in as a fraction, while the seconds value in
        /// Update_ViewModel_SelectedPad_FadeInSeconds goes to obj61. The two come from separate pad
        /// properties and are written separately.
        /// </summary>
        private void Update_ViewModel_SelectedPad_FadeInFraction(
            global::System.Double obj,
            int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Obvoto_WaveLink_Views_Soundboard_WaveformTrimEditor_FadeIn(obj57, obj);
            }
        }
        /// <summary>
        /// The editor's FadeOut is fed from AudibleFadeOutFraction, not from the FadeOutSeconds
        /// value used for obj59.
        /// </summary>
        private void Update_ViewModel_SelectedPad_AudibleFadeOutFraction(
            global::System.Double obj,
            int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Obvoto_WaveLink_Views_Soundboard_WaveformTrimEditor_FadeOut(obj57, obj);
            }
        }
        /// <summary>
        /// Preview playing state affects both the editor's playing flag and its progress, so both
        /// functions are queued. SelectedPad.IsPlaying in the next method queues only the first.
        /// </summary>
        private void Update_ViewModel_IsPreviewPlaying(
            global::System.Boolean obj,
            int phase)
        {
            Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_EditorIsPlaying_3535159561(phase);
            Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_EditorProgress_1471528482(phase);
        }
        /// <summary>
        /// Pad playback queues only EditorIsPlaying; pad progress reaches EditorProgress through
        /// Update_ViewModel_SelectedPad_PlaybackProgress instead.
        /// </summary>
        private void Update_ViewModel_SelectedPad_IsPlaying(
            global::System.Boolean obj,
            int phase)
        {
            Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_EditorIsPlaying_3535159561(phase);
        }
        /// <summary>
        /// This helper is reached from two inputs, IsPreviewPlaying and SelectedPad.IsPlaying. If
        /// both change in one pass, the shared key keeps a single delegate.
        /// </summary>
        private void Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_EditorIsPlaying_3535159561(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_EditorIsPlaying_3535159561"] = new InvokeFunctionDelegate(Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_EditorIsPlaying_3535159561);
            }
        }
        /// <summary>
        /// EditorProgress has three triggers: PreviewProgress, SelectedPad.PlaybackProgress and
        /// IsPreviewPlaying. None of them writes a progress value directly; each only queues the
        /// function.
        /// </summary>
        private void Update_ViewModel_PreviewProgress(
            global::System.Double obj,
            int phase)
        {
            Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_EditorProgress_1471528482(phase);
        }
        private void Update_ViewModel_SelectedPad_PlaybackProgress(
            global::System.Double obj,
            int phase)
        {
            Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_EditorProgress_1471528482(phase);
        }
        /// <summary>
        /// The three progress triggers converge on one key, so for example a preview-progress tick
        /// and a pad-progress tick in the same pass still yield one queued call.
        /// </summary>
        private void Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_EditorProgress_1471528482(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_EditorProgress_1471528482"] = new InvokeFunctionDelegate(Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_EditorProgress_1471528482);
            }
        }
        /// <summary>
        /// Trim end and trim start are pushed to obj57 by separate methods, so a change to one
        /// fraction does not rewrite the other.
        /// </summary>
        private void Update_ViewModel_SelectedPad_TrimEndFraction(
            global::System.Double obj,
            int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Obvoto_WaveLink_Views_Soundboard_WaveformTrimEditor_TrimEnd(obj57, obj);
            }
        }
        private void Update_ViewModel_SelectedPad_TrimStartFraction(
            global::System.Double obj,
            int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Obvoto_WaveLink_Views_Soundboard_WaveformTrimEditor_TrimStart(obj57, obj);
            }
        }
        /// <summary>
        /// FadeOutLabel names obj59, the control that also receives FadeOutSeconds; FadeInLabel
        /// does the same for obj61 further down.
        /// </summary>
        private void Update_FadeOutLabel(
            global::Microsoft.UI.Xaml.Controls.TextBlock obj,
            int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_LabeledBy(obj59, obj, default);
            }
        }
        /// <summary>
        /// Maximum and SmallChange are shared by both fade controls obj59 and obj61. For example, a
        /// FadeMaxSeconds of 5 and a FadeStepSeconds of 0.5 give both controls the same upper bound
        /// and step.
        /// </summary>
        private void Update_ViewModel_SelectedPad_FadeMaxSeconds(
            global::System.Double obj,
            int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Maximum(obj59, obj);
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Maximum(obj61, obj);
            }
        }
        /// <summary>
        /// The step is applied to both controls in one call, matching the shared maximum set just
        /// above.
        /// </summary>
        private void Update_ViewModel_SelectedPad_FadeStepSeconds(
            global::System.Double obj,
            int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_SmallChange(obj59, obj);
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_SmallChange(obj61, obj);
            }
        }
        /// <summary>
        /// Only obj59 receives the fade-out seconds; the fade-in seconds go to obj61 in
        /// Update_ViewModel_SelectedPad_FadeInSeconds.
        /// </summary>
        private void Update_ViewModel_SelectedPad_FadeOutSeconds(
            global::System.Double obj,
            int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Value(obj59, obj);
            }
        }
        private void Update_FadeInLabel(
            global::Microsoft.UI.Xaml.Controls.TextBlock obj,
            int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_LabeledBy(obj61, obj, default);
            }
        }
        /// <summary>
        /// The fade-in seconds set obj61's value, while its maximum and step come from the shared
        /// fade methods above.
        /// </summary>
        private void Update_ViewModel_SelectedPad_FadeInSeconds(
            global::System.Double obj,
            int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Value(obj61, obj);
            }
        }
        /// <summary>
        /// IsPreviewActive drives the preview control's name and glyph through two queued
        /// functions; the flag value itself is not written to any control here.
        /// </summary>
        private void Update_ViewModel_IsPreviewActive(
            global::System.Boolean obj,
            int phase)
        {
            Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PreviewName_1718480937(phase);
            Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PreviewGlyph_1718480937(phase);
        }
        /// <summary>
        /// Queues PreviewName under its fixed key; because entries are stored by key, the
        /// dictionary holds one PreviewName entry after this block.
        /// </summary>
        private void Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PreviewName_1718480937(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PreviewName_1718480937"] = new InvokeFunctionDelegate(Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PreviewName_1718480937);
                PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PreviewName_1718480937"] = new InvokeFunctionDelegate(Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PreviewName_1718480937);
            }
        }
        /// <summary>
        /// The preview toggle command is wired to obj62 with the narrow filter, so a phase of 1
        /// &lt;&lt; 30 alone does not replace the command.
        /// </summary>
        private void Update_ViewModel_TogglePreviewCommand(
            global::CommunityToolkit.Mvvm.Input.IRelayCommand obj,
            int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(obj62, obj, default);
            }
        }
        /// <summary>
        /// Queues the Not page function with the same three-bit filter and fixed-key rule as the
        /// other queue helpers.
        /// </summary>
        private void Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_Not_3607867424(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_Not_3607867424"] = new InvokeFunctionDelegate(Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_Not_3607867424);
            }
        }
        /// <summary>
        /// Queues PreviewGlyph alongside PreviewName, both triggered from
        /// Update_ViewModel_IsPreviewActive.
        /// </summary>
        private void Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PreviewGlyph_1718480937(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PreviewGlyph_1718480937"] = new InvokeFunctionDelegate(Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PreviewGlyph_1718480937);
            }
        }
        /// <summary>
        /// The category selector obj65 gets its label, items and selected item from three separate
        /// methods.
        /// </summary>
        private void Update_PadCategoryLabel(
            global::Microsoft.UI.Xaml.Controls.TextBlock obj,
            int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_LabeledBy(obj65, obj, default);
            }
        }
        /// <summary>
        /// ItemsSource uses the narrow filter while SelectedItem uses the wide one. With phase = 1
        /// &lt;&lt; 30 alone, only the selection on obj65 is re-set and the item list is left as it
        /// was.
        /// </summary>
        private void Update_ViewModel_CategoryOptions(
            global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardCategoryOptionViewModel> obj,
            int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(obj65, obj, default);
            }
        }
        /// <summary>
        /// The selected category option is pushed to obj65 as its SelectedItem; it is set
        /// independently of the items source above.
        /// </summary>
        private void Update_ViewModel_SelectedPadCategoryOption(
            global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardCategoryOptionViewModel obj,
            int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedItem(obj65, obj, default);
            }
        }
        /// <summary>
        /// PadNameLabel names obj69, the TextBox that receives the pad's Label text in the next
        /// method.
        /// </summary>
        private void Update_PadNameLabel(
            global::Microsoft.UI.Xaml.Controls.TextBlock obj,
            int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_LabeledBy(obj69, obj, default);
            }
        }
        /// <summary>
        /// The pad label goes to obj69's Text with the wide filter, so it is rewritten on bit 30 as
        /// well as bits 0 and 31.
        /// </summary>
        private void Update_ViewModel_SelectedPad_Label(
            global::System.String obj,
            int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBox_Text(obj69, obj, default);
            }
        }
        /// <summary>
        /// Links the background-shortcuts title to obj73 as its accessibility label.
        /// </summary>
        private void Update_BackgroundShortcutsTitle(
            global::Microsoft.UI.Xaml.Controls.TextBlock obj,
            int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_LabeledBy(obj73, obj, default);
            }
        }
        /// <summary>
        /// The multi-playback title labels obj75, the ToggleSwitch that also takes
        /// AllowMultiplePlayback below.
        /// </summary>
        private void Update_MultiPlaybackTitle(
            global::Microsoft.UI.Xaml.Controls.TextBlock obj,
            int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_LabeledBy(obj75, obj, default);
            }
        }
        /// <summary>
        /// AllowMultiplePlayback sets obj75's IsOn with the wide filter.
        /// </summary>
        private void Update_ViewModel_AllowMultiplePlayback(
            global::System.Boolean obj,
            int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToggleSwitch_IsOn(obj75, obj);
            }
        }
        /// <summary>
        /// Links the output-channel label to obj77 as its accessibility label.
        /// </summary>
        private void Update_OutputChannelLabel(
            global::Microsoft.UI.Xaml.Controls.TextBlock obj,
            int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_LabeledBy(obj77, obj, default);
            }
        }
        /// <summary>
        /// Fans the current output channel out into four member updates (icon visibility, name,
        /// input channels, selected icon), which target obj78, obj79 and obj80.
        /// </summary>
        private void Update_ViewModel_CurrentOutputChannel(
            global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardChannelOptionViewModel obj,
            int phase)
        {
            // Child listeners are refreshed before the null check, so the tracking helper receives
            // null too when the channel is cleared.
            bindingsTracking.UpdateChildListeners_ViewModel_CurrentOutputChannel(obj);
            // With a null channel none of the four members is pushed, so obj78, obj79 and obj80
            // keep the previous channel's icon visibility, name and icon.
            if (obj != null)
            {
                // Member values are read here and passed down with the same phase, and each member
                // method re-checks it before writing.
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    Update_ViewModel_CurrentOutputChannel_HasChannelIcon(obj.HasChannelIcon, phase);
                    Update_ViewModel_CurrentOutputChannel_Name(obj.Name, phase);
                    Update_ViewModel_CurrentOutputChannel_InputChannels(obj.InputChannels, phase);
                    Update_ViewModel_CurrentOutputChannel_SelectedIcon(obj.SelectedIcon, phase);
                }
            }
        }
        /// <summary>
        /// Maps the flag straight to Visibility: true gives Visible and false gives Collapsed, so
        /// obj78 takes no layout space when the channel has no icon.
        /// </summary>
        private void Update_ViewModel_CurrentOutputChannel_HasChannelIcon(
            global::System.Boolean obj,
            int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                Update_ViewModel_CurrentOutputChannel_HasChannelIcon_Cast_HasChannelIcon_To_Visibility(obj ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed, phase);
            }
        }
        private void Update_ViewModel_CurrentOutputChannel_HasChannelIcon_Cast_HasChannelIcon_To_Visibility(
            global::Microsoft.UI.Xaml.Visibility obj,
            int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj78, obj);
            }
        }
        /// <summary>
        /// The channel name goes to obj79's Text; a null name is still passed to the setter, since
        /// only the channel object is null-checked.
        /// </summary>
        private void Update_ViewModel_CurrentOutputChannel_Name(
            global::System.String obj,
            int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj79, obj, default);
            }
        }
        /// <summary>
        /// The input-channel collection feeds obj80's InputChannels.
        /// </summary>
        private void Update_ViewModel_CurrentOutputChannel_InputChannels(
            global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription> obj,
            int phase)
        {
            // Listeners are updated before the phase check, so tracking follows the new collection
            // even when the phase filter skips the set below.
            bindingsTracking.UpdateChildListeners_ViewModel_CurrentOutputChannel_InputChannels(obj);
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Obvoto_WaveLink_Views_Resources_InputChannelIcon_InputChannels(obj80, obj, default);
            }
        }
        /// <summary>
        /// The selected icon Guid goes to obj80, the same control that holds the input-channel
        /// list.
        /// </summary>
        private void Update_ViewModel_CurrentOutputChannel_SelectedIcon(
            global::System.Guid obj,
            int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Obvoto_WaveLink_Views_Resources_InputChannelIcon_SelectedIcon(obj80, obj);
            }
        }
        /// <summary>
        /// Output channels reach obj82 through the ItemsRepeaterSource.WhileLoaded attached
        /// property, under the narrow filter.
        /// </summary>
        private void Update_ViewModel_OutputChannels(
            global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardChannelOptionViewModel> obj,
            int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Obvoto_WaveLink_Views_Resources_ItemsRepeaterSource_WhileLoaded(obj82, obj, default);
            }
        }
        /// <summary>
        /// Two separate null checks split the work: the first pushes HasUndo only when the phase
        /// passes, and the second queues ToastText and leaves the phase check to the queue helper.
        /// </summary>
        private void Update_ViewModel_ActiveToast(
            global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardToastViewModel obj,
            int phase)
        {
            // With a null toast neither step runs, so obj84's visibility and the toast text keep
            // their last values.
            if (obj != null)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    Update_ViewModel_ActiveToast_HasUndo(obj.HasUndo, phase);
                }
            }
            if (obj != null)
            {
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ToastText_3307220391(phase);
            }
        }
        private void Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ToastText_3307220391(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ToastText_3307220391"] = new InvokeFunctionDelegate(Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ToastText_3307220391);
            }
        }
        /// <summary>
        /// obj84 takes both the undo command here and its visibility from HasUndo, so the undo
        /// control is wired and shown or hidden from the same toast.
        /// </summary>
        private void Update_ViewModel_UndoToastCommand(
            global::CommunityToolkit.Mvvm.Input.IRelayCommand obj,
            int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(obj84, obj, default);
            }
        }
        /// <summary>
        /// HasUndo true gives Visible and false gives Collapsed for obj84.
        /// </summary>
        private void Update_ViewModel_ActiveToast_HasUndo(
            global::System.Boolean obj,
            int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                Update_ViewModel_ActiveToast_HasUndo_Cast_HasUndo_To_Visibility(obj ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed, phase);
            }
        }
        private void Update_ViewModel_ActiveToast_HasUndo_Cast_HasUndo_To_Visibility(
            global::Microsoft.UI.Xaml.Visibility obj,
            int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj84, obj);
            }
        }
        /// <summary>
        /// The dismiss command goes to obj85 with the narrow filter, like the other command
        /// bindings.
        /// </summary>
        private void Update_ViewModel_DismissToastCommand(
            global::CommunityToolkit.Mvvm.Input.IRelayCommand obj,
            int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(obj85, obj, default);
            }
        }
        /// <summary>
        /// CanCreateChannel is not written to a control; it only queues VisibleWhenFalse, which
        /// computes the resulting state.
        /// </summary>
        private void Update_ViewModel_CanCreateChannel(
            global::System.Boolean obj,
            int phase)
        {
            Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_997177004(phase);
        }
        private void Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_997177004(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_997177004"] = new InvokeFunctionDelegate(Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_997177004);
            }
        }
        /// <summary>
        /// IsChannelNameVisible maps true to Visible and false to Collapsed on obj89.
        /// </summary>
        private void Update_ViewModel_IsChannelNameVisible(
            global::System.Boolean obj,
            int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                Update_ViewModel_IsChannelNameVisible_Cast_IsChannelNameVisible_To_Visibility(obj ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed, phase);
            }
        }
        private void Update_ViewModel_IsChannelNameVisible_Cast_IsChannelNameVisible_To_Visibility(
            global::Microsoft.UI.Xaml.Visibility obj,
            int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj89, obj);
            }
        }
        /// <summary>
        /// The intro confirm command is wired to obj90, whose text comes from IntroConfirmText,
        /// queued when IntroConfirmCreates changes.
        /// </summary>
        private void Update_ViewModel_ConfirmIntroCommand(
            global::CommunityToolkit.Mvvm.Input.IRelayCommand obj,
            int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(obj90, obj, default);
            }
        }
        /// <summary>
        /// IntroConfirmCreates only queues IntroConfirmText; the flag itself reaches no control
        /// here.
        /// </summary>
        private void Update_ViewModel_IntroConfirmCreates(
            global::System.Boolean obj,
            int phase)
        {
            Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IntroConfirmText_3614320036(phase);
        }
        private void Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IntroConfirmText_3614320036(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IntroConfirmText_3614320036"] = new InvokeFunctionDelegate(Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_IntroConfirmText_3614320036);
            }
        }
        /// <summary>
        /// ChannelNameLabel names obj92, the TextBox that receives NewChannelName below.
        /// </summary>
        private void Update_ChannelNameLabel(
            global::Microsoft.UI.Xaml.Controls.TextBlock obj,
            int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_LabeledBy(obj92, obj, default);
            }
        }
        private void Update_ViewModel_NewChannelName(
            global::System.String obj,
            int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBox_Text(obj92, obj, default);
            }
        }
        /// <summary>
        /// Links the intro channel label to obj94 as its accessibility label.
        /// </summary>
        private void Update_IntroChannelLabel(
            global::Microsoft.UI.Xaml.Controls.TextBlock obj,
            int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_LabeledBy(obj94, obj, default);
            }
        }
        /// <summary>
        /// Fans the selected intro option out into five member updates. Kind and Name both queue
        /// ChannelOptionName, so the displayed option name depends on both.
        /// </summary>
        private void Update_ViewModel_SelectedIntroOption(
            global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardChannelOptionViewModel obj,
            int phase)
        {
            // As with the output channel, listeners are refreshed with the new value, null
            // included, before the null check.
            bindingsTracking.UpdateChildListeners_ViewModel_SelectedIntroOption(obj);
            if (obj != null)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    Update_ViewModel_SelectedIntroOption_Kind(obj.Kind, phase);
                    Update_ViewModel_SelectedIntroOption_Name(obj.Name, phase);
                    Update_ViewModel_SelectedIntroOption_HasChannelIcon(obj.HasChannelIcon, phase);
                    Update_ViewModel_SelectedIntroOption_InputChannels(obj.InputChannels, phase);
                    Update_ViewModel_SelectedIntroOption_SelectedIcon(obj.SelectedIcon, phase);
                }
            }
        }
        /// <summary>
        /// Kind is an enum and cannot be null, so it queues ChannelOptionName on every call, unlike
        /// Name below.
        /// </summary>
        private void Update_ViewModel_SelectedIntroOption_Kind(
            global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardChannelOptionKind obj,
            int phase)
        {
            Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ChannelOptionName_108888091(phase);
        }
        private void Update_ViewModel_SelectedIntroOption_Name(
            global::System.String obj,
            int phase)
        {
            // A null name skips queuing, so clearing the name alone does not refresh
            // ChannelOptionName; a change to Kind still does.
            if (obj != null)
            {
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ChannelOptionName_108888091(phase);
            }
        }
    }
}
