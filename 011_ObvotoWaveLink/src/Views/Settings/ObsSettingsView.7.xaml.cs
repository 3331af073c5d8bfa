/*
 * Pushes view-model values into the settings page's controls and carries user edits back into the
 * view model. Each Update_ method takes one new source value and a phase bitmask. If bit 0, 30 or
 * 31 is set (only bit 0 or 31 for command and collection targets), it either writes the value onto
 * a control through the XamlBindingSetters helpers or stores an Invoke_ delegate in
 * PendingFunctionBindings under a fixed key, so a function fed by several properties is queued
 * only once. The UpdateTwoWay_ methods copy a control's value into ViewModel once initialized is
 * set. A nested tracker holds the binding object weakly, caches the sources it follows, and
 * releases all of its listeners once that object has been collected.
 */
namespace Obvoto.WaveLink.Views.Settings;

using Windows.System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Markup;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Ui.Resources;
using Obvoto.BaseClasses.WinUI.Ui.Resources.Converters;
using Obvoto.WaveLink.ViewModels.Obs;

public sealed partial class ObsSettingsView : global::Microsoft.UI.Xaml.Controls.Page, global::Microsoft.UI.Xaml.Markup.IComponentConnector
{
    private partial class ObsSettingsView_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, IObsSettingsView_Bindings
    {
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCode]
        private partial class ObsSettingsView_obj1_BindingsTracking
        {
            /// <summary>
            /// Held weakly so the tracker does not keep the bindings object alive;
            /// TryGetBindingObject sets it to null once the target has been collected.
            /// </summary>
            private System.WeakReference<ObsSettingsView.ObsSettingsView_obj1_Bindings> weakRefToBindingObj;
            /// <summary>
            /// Last seen source at each followed level: ViewModel, its ActiveRestoreViewModel, that
            /// object's Operations and ApplyCommand, and SelectedBackupFilter. Each one starts as
            /// null.
            /// </summary>
            private global::Obvoto.WaveLink.ViewModels.Obs.ObsPageViewModel cache_ViewModel = default;
            private global::Obvoto.WaveLink.ViewModels.Obs.RestoreViewModel cache_ViewModel_ActiveRestoreViewModel = default;
            private global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.WaveLink.Models.Obs.RestoreOperation> cache_ViewModel_ActiveRestoreViewModel_Operations = default;
            private global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand cache_ViewModel_ActiveRestoreViewModel_ApplyCommand = default;
            /// <summary>
            /// SelectedBackupFilter is the one cached source whose listener update is visible here,
            /// called from Update_ViewModel_SelectedBackupFilter on every change.
            /// </summary>
            private global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<Obvoto.WaveLink.ViewModels.Obs.ObsBackupFilter> cache_ViewModel_SelectedBackupFilter = default;

            /// <summary>
            /// Only a weak reference is taken, so the tracker never owns obj. If obj is null, the
            /// first TryGetBindingObject call already finds no target.
            /// </summary>
            public ObsSettingsView_obj1_BindingsTracking(ObsSettingsView_obj1_Bindings obj)
            {
                weakRefToBindingObj = new System.WeakReference<ObsSettingsView.ObsSettingsView_obj1_Bindings>(obj);
            }
            /// <summary>
            /// Returns the live bindings object or null. The first call that finds the target gone
            /// sets the reference to null and releases the listeners. Later calls skip the whole
            /// block and return null at once, so the cleanup runs a single time.
            /// </summary>
            public ObsSettingsView.ObsSettingsView_obj1_Bindings TryGetBindingObject()
            {
ObsSettingsView.ObsSettingsView_obj1_Bindings bindingObject = null;
if (weakRefToBindingObj != null)
{
    weakRefToBindingObj.TryGetTarget(out bindingObject);
// Null means the target has been collected, or that null was wrapped at construction.
if (bindingObject == null)
{
    weakRefToBindingObj = null;
// The reference is cleared before the release, so the cleanup is tied to this first failed lookup
// and is never repeated.
ReleaseAllListeners();
}

}
return bindingObject;
            }

            /// <summary>
            /// Passes null to all five child-listener updaters, one for each cached source field.
            /// TryGetBindingObject calls this itself when the target is gone; the method is also
            /// public.
            /// </summary>
            public void ReleaseAllListeners()
            {
UpdateChildListeners_ViewModel(null);
UpdateChildListeners_ViewModel_ActiveRestoreViewModel(null);
UpdateChildListeners_ViewModel_ActiveRestoreViewModel_Operations(null);
UpdateChildListeners_ViewModel_ActiveRestoreViewModel_ApplyCommand(null);
UpdateChildListeners_ViewModel_SelectedBackupFilter(null);
            }
        }

        /// <summary>
        /// Queues the converter function but does not run it. The mask passes when bit 0, 30 or 31
        /// of phase is set. For example, phase 1 or 1 &lt;&lt; 30 queues it, while phase 2 (bit 1
        /// only) queues nothing.
        /// </summary>
        private void Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3606688044(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                // Assigning by key replaces any earlier entry, so repeated triggers still leave
                // one delegate under this name.
                PendingFunctionBindings["Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3606688044"] = Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3606688044;
            }
        }
        /// <summary>
        /// The bool value is not read here; only the phase decides whether the HasMixerChanges
        /// converter binding gets queued.
        /// </summary>
        private void Update_ViewModel_ActiveRestoreViewModel_HasMixerChanges(bool obj, int phase)
        {
            Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_2759137051(phase);
        }

        /// <summary>
        /// Same mask test as the other converter queues. Only the key and the delegate differ.
        /// </summary>
        private void Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_2759137051(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_2759137051"] = Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_2759137051;
            }
        }
        /// <summary>
        /// The new value is ignored; a HasMicChanges change only queues its own converter binding.
        /// </summary>
        private void Update_ViewModel_ActiveRestoreViewModel_HasMicChanges(bool obj, int phase)
        {
            Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_925691795(phase);
        }

        private void Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_925691795(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_925691795"] = Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_925691795;
            }
        }
        /// <summary>
        /// The row list goes straight to the ItemsSource of repeater obj46, and a null list is
        /// passed through as is. Each of the five row lists below fills a different repeater:
        /// obj46, obj52, obj58, obj64 and obj69.
        /// </summary>
        private void Update_ViewModel_ActiveRestoreViewModel_MicAuxiliaryRows(global::System.Collections.Generic.IReadOnlyList<global::Obvoto.WaveLink.Models.Obs.DiffRow> obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsRepeater_ItemsSource(obj46, obj, null);
            }
        }
        /// <summary>
        /// Audio-capture rows fill repeater obj52 under the same mask test.
        /// </summary>
        private void Update_ViewModel_ActiveRestoreViewModel_AudioCaptureRows(global::System.Collections.Generic.IReadOnlyList<global::Obvoto.WaveLink.Models.Obs.DiffRow> obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsRepeater_ItemsSource(obj52, obj, null);
            }
        }
        /// <summary>
        /// Desktop-audio rows fill repeater obj58.
        /// </summary>
        private void Update_ViewModel_ActiveRestoreViewModel_DesktopAudioRows(global::System.Collections.Generic.IReadOnlyList<global::Obvoto.WaveLink.Models.Obs.DiffRow> obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsRepeater_ItemsSource(obj58, obj, null);
            }
        }
        /// <summary>
        /// Membership rows fill repeater obj64.
        /// </summary>
        private void Update_ViewModel_ActiveRestoreViewModel_MembershipRows(global::System.Collections.Generic.IReadOnlyList<global::Obvoto.WaveLink.Models.Obs.DiffRow> obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsRepeater_ItemsSource(obj64, obj, null);
            }
        }
        /// <summary>
        /// Recreate rows fill repeater obj69.
        /// </summary>
        private void Update_ViewModel_ActiveRestoreViewModel_RecreateRows(global::System.Collections.Generic.IReadOnlyList<global::Obvoto.WaveLink.Models.Obs.DiffRow> obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsRepeater_ItemsSource(obj69, obj, null);
            }
        }
        /// <summary>
        /// A restore-phase change only queues the GetRestoreTitle function; the enum value itself
        /// is not used here.
        /// </summary>
        private void Update_ViewModel_CurrentRestorePhase(global::Obvoto.WaveLink.ViewModels.Obs.ObsRestorePhase obj, int phase)
        {
            Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetRestoreTitle_673622400(phase);
        }

        /// <summary>
        /// GetRestoreTitle has a single trigger in this code: CurrentRestorePhase.
        /// </summary>
        private void Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetRestoreTitle_673622400(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetRestoreTitle_673622400"] = Invoke_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetRestoreTitle_673622400;
            }
        }
        /// <summary>
        /// A null version skips the queueing, so clearing PendingUpdateVersion does not refresh the
        /// pending-update title through this path.
        /// </summary>
        private void Update_ViewModel_PendingUpdateVersion(global::System.Version obj, int phase)
        {
            if (obj != null)
            {
                Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_FormatPendingUpdateTitle_3438688847(phase);
            }
        }

        /// <summary>
        /// Reached only with a non-null version, and then still subject to the phase mask.
        /// </summary>
        private void Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_FormatPendingUpdateTitle_3438688847(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_FormatPendingUpdateTitle_3438688847"] = Invoke_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_FormatPendingUpdateTitle_3438688847;
            }
        }
        /// <summary>
        /// HasPendingUpdate opens or closes InfoBar obj77 directly. The title and message it shows
        /// come from queued functions instead.
        /// </summary>
        private void Update_ViewModel_HasPendingUpdate(bool obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_IsOpen(obj77, obj);
            }
        }
        /// <summary>
        /// One IsConnected change reaches three kinds of target: two queued functions and the
        /// IsEnabled property of obj102 and obj104. The queued functions each repeat the same mask
        /// test inside their own method.
        /// </summary>
        private void Update_ViewModel_IsConnected(bool obj, int phase)
        {
            // GetPendingUpdateMessage depends on the connection state, so a reconnect or
            // disconnect queues it again even if the update itself has not changed.
            Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetPendingUpdateMessage_3536741853(phase);
            Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3536741853(phase);
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                // Both controls are enabled exactly when connected. For example, IsConnected false
                // disables obj102 and obj104 together.
                global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj102, obj);
                global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj104, obj);
            }
        }

        /// <summary>
        /// Triggered here only by IsConnected.
        /// </summary>
        private void Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetPendingUpdateMessage_3536741853(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetPendingUpdateMessage_3536741853"] = Invoke_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetPendingUpdateMessage_3536741853;
            }
        }
        private void Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3536741853(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3536741853"] = Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3536741853;
            }
        }
        /// <summary>
        /// IsDisconnected has its own converter binding rather than reusing IsConnected's. The two
        /// visibilities therefore follow two separate view-model properties.
        /// </summary>
        private void Update_ViewModel_IsDisconnected(bool obj, int phase)
        {
            Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3505795504(phase);
        }

        private void Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3505795504(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3505795504"] = Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3505795504;
            }
        }
        /// <summary>
        /// Only the phase matters; the failure flag is not read here.
        /// </summary>
        private void Update_ViewModel_IsAutoConnectFailed(bool obj, int phase)
        {
            Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_2031000758(phase);
        }

        private void Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_2031000758(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_2031000758"] = Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_2031000758;
                PendingFunctionBindings["Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_2031000758"] = Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_2031000758;
            }
        }
        /// <summary>
        /// The loading card, step 1 and step 2 visibilities each have their own converter key and
        /// trigger property.
        /// </summary>
        private void Update_ViewModel_ShowLoadingCard(bool obj, int phase)
        {
            Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_624362704(phase);
        }

        private void Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_624362704(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_624362704"] = Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_624362704;
            }
        }
        private void Update_ViewModel_ShowStep1(bool obj, int phase)
        {
            Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_2197718961(phase);
        }

        private void Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_2197718961(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_2197718961"] = Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_2197718961;
            }
        }
        private void Update_ViewModel_ShowStep2(bool obj, int phase)
        {
            Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3763802902(phase);
        }

        private void Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3763802902(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3763802902"] = Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3763802902;
            }
        }
        /// <summary>
        /// AutoConnect sets toggle obj84. UpdateTwoWay_84_IsOn is the reverse path for the same
        /// switch.
        /// </summary>
        private void Update_ViewModel_AutoConnect(bool obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToggleSwitch_IsOn(obj84, obj);
            }
        }
        /// <summary>
        /// One flag gates the Host box (obj85), the Password box (obj86) and obj88, the button that
        /// receives ConnectCommand.
        /// </summary>
        private void Update_ViewModel_IsFormEnabled(bool obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj85, obj);
                global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj86, obj);
                global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj88, obj);
            }
        }
        /// <summary>
        /// Host feeds two targets. The footer-status function is queued only for a non-null host,
        /// but the TextBox text is written even when Host is null.
        /// </summary>
        private void Update_ViewModel_Host(string obj, int phase)
        {
            if (obj != null)
            {
                Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_FormatFooterStatus_995934269(phase);
            }
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                // UpdateTwoWay_85_Text is the reverse path for this same TextBox, writing its Text
                // into ViewModel.Host.
                global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBox_Text(obj85, obj, null);
            }
        }
        /// <summary>
        /// Password fills PasswordBox obj86; UpdateTwoWay_86_Password copies it back.
        /// </summary>
        private void Update_ViewModel_Password(string obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_PasswordBox_Password(obj86, obj, null);
            }
        }
        /// <summary>
        /// A single HasError flag opens or closes two InfoBars, obj87 and obj99.
        /// </summary>
        private void Update_ViewModel_HasError(bool obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_IsOpen(obj87, obj);
                global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_IsOpen(obj99, obj);
            }
        }
        private void Update_ViewModel_ErrorMessage(string obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                // Both InfoBars get the same message from this path, matching the shared HasError
                // flag above.
                global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_Message(obj87, obj, null);
                global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_Message(obj99, obj, null);
            }
        }
        /// <summary>
        /// Command targets test only bits 0 and 31. A phase of exactly 1 &lt;&lt; 30 therefore
        /// leaves the command unchanged, although bool and string targets update for it.
        /// </summary>
        private void Update_ViewModel_ConnectCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(obj88, obj, null);
            }
        }
        /// <summary>
        /// The converter binding is queued before the ProgressRing check. Both use the same mask,
        /// so they fire together or not at all.
        /// </summary>
        private void Update_ViewModel_IsConnecting(bool obj, int phase)
        {
            Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_12281315(phase);
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                // The ring obj90 spins while IsConnecting is true.
                global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ProgressRing_IsActive(obj90, obj);
            }
        }

        private void Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_12281315(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_12281315"] = Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_12281315;
            }
        }
        /// <summary>
        /// ConnectionState and DisconnectedScreen both queue the same GetPrimaryButtonText key. A
        /// change to either one queues it, and changes to both still leave a single entry.
        /// </summary>
        private void Update_ViewModel_ConnectionState(global::Obvoto.WaveLink.ViewModels.Obs.ObsConnectionState obj, int phase)
        {
            Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetPrimaryButtonText_1602728965(phase);
        }

        private void Update_ViewModel_DisconnectedScreen(global::Obvoto.WaveLink.ViewModels.Obs.ObsDisconnectedScreen obj, int phase)
        {
            Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetPrimaryButtonText_1602728965(phase);
        }

        private void Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetPrimaryButtonText_1602728965(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetPrimaryButtonText_1602728965"] = Invoke_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetPrimaryButtonText_1602728965;
            }
        }
        /// <summary>
        /// Three sources queue GetStep1Line1: IsObsInstalled, IsObsVersionSupported and
        /// DetectedObsVersion. Only the version string is filtered, queuing nothing when it is
        /// null.
        /// </summary>
        private void Update_ViewModel_IsObsInstalled(bool obj, int phase)
        {
            Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetStep1Line1_577451465(phase);
        }

        private void Update_ViewModel_IsObsVersionSupported(bool obj, int phase)
        {
            Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetStep1Line1_577451465(phase);
        }

        private void Update_ViewModel_DetectedObsVersion(string obj, int phase)
        {
            // A null detected version leaves the step-1 line unqueued from this trigger, though
            // the two bool sources can still queue it.
            if (obj != null)
            {
                Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetStep1Line1_577451465(phase);
            }
        }

        private void Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetStep1Line1_577451465(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetStep1Line1_577451465"] = Invoke_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetStep1Line1_577451465;
            }
        }
        /// <summary>
        /// Unlike the other commands, this source is not read through ViewModel. It is set on obj93
        /// through the TextBlockExtensions HtmlLinkCommand setter, under bits 0 and 31 only.
        /// </summary>
        private void Update_OpenObsDownloadPageCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Resources_TextBlockExtensions_HtmlLinkCommand(obj93, obj, null);
            }
        }
        /// <summary>
        /// DisconnectCommand goes to button obj94 under the command mask.
        /// </summary>
        private void Update_ViewModel_DisconnectCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(obj94, obj, null);
            }
        }
        /// <summary>
        /// ObsVersion shares the FormatFooterStatus key with Host, so a non-null value from either
        /// one queues it.
        /// </summary>
        private void Update_ViewModel_ObsVersion(string obj, int phase)
        {
            if (obj != null)
            {
                Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_FormatFooterStatus_995934269(phase);
            }
        }

        /// <summary>
        /// At most one delegate sits under this key even when Host and ObsVersion both change.
        /// </summary>
        private void Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_FormatFooterStatus_995934269(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_FormatFooterStatus_995934269"] = Invoke_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_FormatFooterStatus_995934269;
            }
        }
        /// <summary>
        /// HasNoBackups and HasBackups each queue their own converter binding, so the two states
        /// are not derived from one another here.
        /// </summary>
        private void Update_ViewModel_HasNoBackups(bool obj, int phase)
        {
            Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_2348287220(phase);
        }

        private void Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_2348287220(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_2348287220"] = Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_2348287220;
            }
        }
        private void Update_ViewModel_HasBackups(bool obj, int phase)
        {
            Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3901390633(phase);
        }

        private void Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3901390633(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3901390633"] = Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3901390633;
                PendingFunctionBindings["Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3901390633"] = Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3901390633;
            }
        }
        /// <summary>
        /// The filtered collection goes to obj100 through the ItemsRepeaterSource WhileLoaded
        /// setter rather than plain ItemsSource. Only bits 0 and 31 trigger it.
        /// </summary>
        private void Update_ViewModel_FilteredBackupEntries(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.WaveLink.Models.Obs.BackupEntry> obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Obvoto_WaveLink_Views_Resources_ItemsRepeaterSource_WhileLoaded(obj100, obj, null);
            }
        }
        /// <summary>
        /// The empty-filter visibility has its own flag, separate from HasNoBackups.
        /// </summary>
        private void Update_ViewModel_HasNoFilteredBackups(bool obj, int phase)
        {
            Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_2725748095(phase);
        }

        private void Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_2725748095(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_2725748095"] = Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_2725748095;
            }
        }
        /// <summary>
        /// The filter options fill obj103's ItemsSource. SelectedBackupFilter selects within that
        /// same control, and UpdateTwoWay_103_SelectedItem reads the selection back.
        /// </summary>
        private void Update_ViewModel_BackupFilterOptions(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<Obvoto.WaveLink.ViewModels.Obs.ObsBackupFilter>> obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(obj103, obj, null);
            }
        }
        private void Update_ViewModel_SelectedBackupFilter(global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<Obvoto.WaveLink.ViewModels.Obs.ObsBackupFilter> obj, int phase)
        {
            // Runs for every phase, before the mask test, so the tracked filter object is updated
            // even when the selector itself is not.
            bindingsTracking.UpdateChildListeners_ViewModel_SelectedBackupFilter(obj);
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                // The selector gets the same object the tracker now follows; a null filter clears
                // the selection.
                global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedItem(obj103, obj, null);
            }
        }
        /// <summary>
        /// The status string goes straight to TextBlock obj105, with null passed through.
        /// </summary>
        private void Update_ViewModel_AutoBackupStatusText(string obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj105, obj, null);
            }
        }
        /// <summary>
        /// The install command is an IAsyncRelayCommand, while cancel below is a plain
        /// IRelayCommand. Both go onto buttons (obj107 and obj108) under bits 0 and 31.
        /// </summary>
        private void Update_ViewModel_InstallPendingUpdateCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(obj107, obj, null);
            }
        }
        private void Update_ViewModel_CancelPendingUpdateCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(obj108, obj, null);
            }
        }
        /// <summary>
        /// Copies the switch's IsOn into ViewModel.AutoConnect. It does nothing until initialized
        /// is true, or while dataRoot or its ViewModel is null, so a toggle made then is not
        /// written back.
        /// </summary>
        private void UpdateTwoWay_84_IsOn()
        {
            if (initialized)
            {
    if (dataRoot is not null)
    {
        if (dataRoot.ViewModel is not null)
        {
    dataRoot.ViewModel.AutoConnect = obj84.IsOn;
}

    }
}
        }
        /// <summary>
        /// Same guards as the toggle. ViewModel.Host receives whatever text the box holds,
        /// including an empty string.
        /// </summary>
        private void UpdateTwoWay_85_Text()
        {
            if (initialized)
            {
    if (dataRoot is not null)
    {
        if (dataRoot.ViewModel is not null)
        {
    dataRoot.ViewModel.Host = obj85.Text;
}

    }
}
        }
        /// <summary>
        /// Same guards. The PasswordBox value is copied unchanged into ViewModel.Password.
        /// </summary>
        private void UpdateTwoWay_86_Password()
        {
            if (initialized)
            {
    if (dataRoot is not null)
    {
        if (dataRoot.ViewModel is not null)
        {
    dataRoot.ViewModel.Password = obj86.Password;
}

    }
}
        }
        /// <summary>
        /// Reverse path for selector obj103, using the same initialized, dataRoot and ViewModel
        /// guards.
        /// </summary>
        private void UpdateTwoWay_103_SelectedItem()
        {
            if (initialized)
            {
    if (dataRoot is not null)
    {
        if (dataRoot.ViewModel is not null)
        {
    // This is a direct cast. A null SelectedItem assigns null, and an item of any other type
    // throws InvalidCastException.
    dataRoot.ViewModel.SelectedBackupFilter = (global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.WaveLink.ViewModels.Obs.ObsBackupFilter>)obj103.SelectedItem;
}

    }
}
        }
  }
}
