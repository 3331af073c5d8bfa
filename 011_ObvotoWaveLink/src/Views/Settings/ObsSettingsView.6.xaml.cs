/*
 * Copies values from the settings page and its ObsPageViewModel into the page's controls. The
 * nested bindings class walks down a path: Update_ takes the page, Update_ViewModel reads the view
 * model's members, and Update_ViewModel_ActiveRestoreViewModel reads the nested restore view
 * model. At each end point it does one of two things: it sets a control property through
 * XamlBindingSetters, or it records an Invoke_ delegate in PendingFunctionBindings under that
 * binding's name. A phase bit mask decides which steps run, and command members use a narrower
 * mask than value members. bindingsTracking is handed each object or collection on the path before
 * that object's members are read, and CompleteUpdate ends each root pass.
 */
using Obvoto.BaseClasses.WinUI.Ui.Components.ExpandableCardHorizontal;
using Obvoto.WaveLink.Controls.Controls.Segmented;
using Obvoto.WaveLink.Controls.Controls.SidePanel;
using Obvoto.WaveLink.Localization.Resources;
using Obvoto.WaveLink.Models.Obs;
using Obvoto.WaveLink.UI.Base;
using Obvoto.WaveLink.ViewModels.Obs;
using Microsoft.UI.Xaml.Navigation;
#nullable enable
#pragma warning disable CS0105
#pragma warning restore CS0105
#pragma warning disable 0169
#pragma warning restore 0169
#pragma warning disable 0414
#pragma warning restore 0414
#pragma warning disable 0649
#pragma warning restore 0649
#pragma warning disable 8618
#pragma warning restore 8618
#pragma warning disable 0108
#pragma warning restore 0108
#nullable disable

namespace Obvoto.WaveLink.Views.Settings {
    [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IUIElementOverrides")]
    [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_WaveLinkVtableClasses.Obvoto_WaveLink_Views_Navigation_NavigationPageObvotoDeviceXLRProWinRTTypeDetails))]
    public sealed partial class ObsSettingsView : 
        global::Microsoft.UI.Xaml.Controls.Page, global::Microsoft.UI.Xaml.Markup.IComponentConnector {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.Markup.IComponentConnector")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_WaveLinkVtableClasses.Obvoto_WaveLink_Views_MixingTable_MixingTableInputChannelView_MixingTableInputChannelView_obj1_BindingsWinRTTypeDetails))]
        private partial class ObsSettingsView_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.IObsSettingsView_Bindings
        {
            /// <summary>
            /// Button whose Command is the view model's CompleteRestoreCommand; the code below
            /// writes it only through XamlBindingSetters.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.Button obj21;
            /// <summary>
            /// ItemsRepeater whose ItemsSource follows ActiveRestoreViewModel.Operations, so a new
            /// collection reference replaces the whole source.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.ItemsRepeater obj22;
            /// <summary>
            /// TextBlock that shows ActiveRestoreViewModel.SavedAtText.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj34;
            /// <summary>
            /// InfoBar whose IsOpen follows ActiveRestoreViewModel.HasDisabledSlots directly, with
            /// no converter in between.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.InfoBar obj36;
            /// <summary>
            /// Two steps write to this button: HasChanges sets its IsEnabled and ApplyCommand sets
            /// its Command. Both steps must keep targeting this same field, or the enabled state
            /// and the action will end up on different buttons.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.Button obj39;
            /// <summary>
            /// First of two buttons that get CancelRestoreCommand; obj75 receives the same command
            /// in the same step.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.Button obj40;
            /// <summary>
            /// Second target of CancelRestoreCommand, set right after obj40 under the same narrow
            /// mask.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.Button obj75;
            
            /// <summary>
            /// Helper that is passed the view model, ActiveRestoreViewModel, the Operations
            /// collection and ApplyCommand each time one of them is reached. These calls happen
            /// before that object's members are read, so it always holds the instance the following
            /// reads come from.
            /// </summary>
            private global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.ObsSettingsView_obj1_Bindings.ObsSettingsView_obj1_BindingsTracking bindingsTracking;
            
            /// <summary>
            /// Converter and function bindings waiting to run, keyed by binding name. A key holds
            /// only one delegate, so several triggers in one pass leave a single entry. For
            /// example, SlotChangeCount and MixerChangeCount both write the summary key.
            /// </summary>
            private System.Collections.Generic.Dictionary<string, global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.ObsSettingsView_obj1_Bindings.InvokeFunctionDelegate> PendingFunctionBindings;

            // Update methods for each path node used in binding steps.
            private void Update_(global::Obvoto.WaveLink.Views.Settings.ObsSettingsView obj, int phase){
                
                // A null page skips only the two property reads below; every converter and
                // function step after this block still runs and is queued.
                if ( obj != null ) {
                    if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                    {
                        // ViewModel is read under the wide mask, so it is walked again on bit-30
                        // passes as well as on bit-0 and bit-31 ones.
                        Update_ViewModel(obj.ViewModel, phase);
                    }
                    if( (phase & ((1 << 0) | (1 << 31))) != 0 )
                    {
                        // The page's own command uses the narrow mask, so a pass that carries only
                        // bit 30 leaves it alone.
                        Update_OpenObsDownloadPageCommand(obj.OpenObsDownloadPageCommand, phase);
                    }
                }
                // Each of these calls queues one converter or function binding under a fixed key,
                // whether or not the page or view model is null. If the property walk above
                // already queued a key, the indexer overwrites it with the same delegate instead
                // of adding a second one.
                Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_1340315194(phase);
                Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_4246963364(phase);
                Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_1835791303(phase);
                Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_1515184226(phase);
                Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_1718873245(phase);
                Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_876687411(phase);
                Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_2011857415(phase);
                Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3510502349(phase);
                // Formatting methods on the page are queued the same way as the converters:
                // summary, disabled-slot warning, apply text, restore title, pending update texts,
                // primary button text, step text and footer status.
                Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_FormatSummaryText_2860675473(phase);
                Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_FormatDisabledSlotsWarning_1638097209(phase);
                Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToCollapsedConverter_M_Convert_3073193030(phase);
                Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3073193030(phase);
                Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_FormatApplyButtonText_2287451497(phase);
                Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3501874138(phase);
                Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_947682920(phase);
                Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3606688044(phase);
                Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_2759137051(phase);
                Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_925691795(phase);
                Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetRestoreTitle_673622400(phase);
                Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_FormatPendingUpdateTitle_3438688847(phase);
                Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetPendingUpdateMessage_3536741853(phase);
                Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3536741853(phase);
                Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3505795504(phase);
                Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_2031000758(phase);
                Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_624362704(phase);
                Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_2197718961(phase);
                Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3763802902(phase);
                Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_12281315(phase);
                Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetPrimaryButtonText_1602728965(phase);
                Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetStep1Line1_577451465(phase);
                Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_FormatFooterStatus_995934269(phase);
                Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_2348287220(phase);
                Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3901390633(phase);
                Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_2725748095(phase);
                // Called last, so that every entry for this pass is already in
                // PendingFunctionBindings when it runs. A new Update_ call must go above it.
                CompleteUpdate(phase);
            }

            /// <summary>
            /// Walks ObsPageViewModel. Bools, strings, the nested view model, versions and the
            /// restore phase use the wide mask. The commands, FilteredBackupEntries and
            /// BackupFilterOptions use the narrow mask, so a bit-30-only pass does not reassign
            /// them.
            /// </summary>
            private void Update_ViewModel(global::Obvoto.WaveLink.ViewModels.Obs.ObsPageViewModel obj, int phase)
            {
                // Runs before the null check, so the tracker is also called with null when the
                // page's view model is cleared.
                this.bindingsTracking.UpdateChildListeners_ViewModel(obj);
                // With a null view model no member step runs, so controls keep whatever this class
                // last set on them.
                if (obj != null)
                {
                    if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                    {
                        Update_ViewModel_ShowFeatureDescription(obj.ShowFeatureDescription, phase);
                        Update_ViewModel_IsNormalPhase(obj.IsNormalPhase, phase);
                        Update_ViewModel_IsRestoreActive(obj.IsRestoreActive, phase);
                        Update_ViewModel_IsComputing(obj.IsComputing, phase);
                        Update_ViewModel_IsDiffPreview(obj.IsDiffPreview, phase);
                        Update_ViewModel_IsApplyingOrComplete(obj.IsApplyingOrComplete, phase);
                        // The nested restore view model is not a single value; it gets its own
                        // walk, with its own tracking and null check.
                        Update_ViewModel_ActiveRestoreViewModel(obj.ActiveRestoreViewModel, phase);
                    }
                    if( (phase & ((1 << 0) | (1 << 31))) != 0 )
                    {
                        // Command steps are placed between the value groups. Each still checks its
                        // own mask, so their position changes only the order of assignment, not
                        // which passes set them.
                        Update_ViewModel_CompleteRestoreCommand(obj.CompleteRestoreCommand, phase);
                    }
                    if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                    {
                        Update_ViewModel_IsRestoreComplete(obj.IsRestoreComplete, phase);
                    }
                    if( (phase & ((1 << 0) | (1 << 31))) != 0 )
                    {
                        Update_ViewModel_CancelRestoreCommand(obj.CancelRestoreCommand, phase);
                    }
                    if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                    {
                        Update_ViewModel_CurrentRestorePhase(obj.CurrentRestorePhase, phase);
                        Update_ViewModel_PendingUpdateVersion(obj.PendingUpdateVersion, phase);
                        Update_ViewModel_HasPendingUpdate(obj.HasPendingUpdate, phase);
                        Update_ViewModel_IsConnected(obj.IsConnected, phase);
                        Update_ViewModel_IsDisconnected(obj.IsDisconnected, phase);
                        Update_ViewModel_IsAutoConnectFailed(obj.IsAutoConnectFailed, phase);
                        Update_ViewModel_ShowLoadingCard(obj.ShowLoadingCard, phase);
                        Update_ViewModel_ShowStep1(obj.ShowStep1, phase);
                        Update_ViewModel_ShowStep2(obj.ShowStep2, phase);
                        Update_ViewModel_AutoConnect(obj.AutoConnect, phase);
                        Update_ViewModel_IsFormEnabled(obj.IsFormEnabled, phase);
                        Update_ViewModel_Host(obj.Host, phase);
                        Update_ViewModel_Password(obj.Password, phase);
                        Update_ViewModel_HasError(obj.HasError, phase);
                        Update_ViewModel_ErrorMessage(obj.ErrorMessage, phase);
                    }
                    if( (phase & ((1 << 0) | (1 << 31))) != 0 )
                    {
                        Update_ViewModel_ConnectCommand(obj.ConnectCommand, phase);
                    }
                    if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                    {
                        Update_ViewModel_IsConnecting(obj.IsConnecting, phase);
                        Update_ViewModel_ConnectionState(obj.ConnectionState, phase);
                        Update_ViewModel_DisconnectedScreen(obj.DisconnectedScreen, phase);
                        Update_ViewModel_IsObsInstalled(obj.IsObsInstalled, phase);
                        Update_ViewModel_IsObsVersionSupported(obj.IsObsVersionSupported, phase);
                        Update_ViewModel_DetectedObsVersion(obj.DetectedObsVersion, phase);
                    }
                    if( (phase & ((1 << 0) | (1 << 31))) != 0 )
                    {
                        Update_ViewModel_DisconnectCommand(obj.DisconnectCommand, phase);
                    }
                    if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                    {
                        Update_ViewModel_ObsVersion(obj.ObsVersion, phase);
                        Update_ViewModel_HasNoBackups(obj.HasNoBackups, phase);
                        Update_ViewModel_HasBackups(obj.HasBackups, phase);
                    }
                    if( (phase & ((1 << 0) | (1 << 31))) != 0 )
                    {
                        // The filtered backup list is a collection reference; like the commands,
                        // it is refreshed only when bit 0 or bit 31 is set.
                        Update_ViewModel_FilteredBackupEntries(obj.FilteredBackupEntries, phase);
                    }
                    if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                    {
                        Update_ViewModel_HasNoFilteredBackups(obj.HasNoFilteredBackups, phase);
                    }
                    if( (phase & ((1 << 0) | (1 << 31))) != 0 )
                    {
                        // Filter options follow the same narrow mask as FilteredBackupEntries,
                        // while SelectedBackupFilter below uses the wide one.
                        Update_ViewModel_BackupFilterOptions(obj.BackupFilterOptions, phase);
                    }
                    if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                    {
                        Update_ViewModel_SelectedBackupFilter(obj.SelectedBackupFilter, phase);
                        Update_ViewModel_AutoBackupStatusText(obj.AutoBackupStatusText, phase);
                    }
                    if( (phase & ((1 << 0) | (1 << 31))) != 0 )
                    {
                        // Both pending-update commands are assigned under the narrow mask, next to
                        // each other.
                        Update_ViewModel_InstallPendingUpdateCommand(obj.InstallPendingUpdateCommand, phase);
                        Update_ViewModel_CancelPendingUpdateCommand(obj.CancelPendingUpdateCommand, phase);
                    }
                }
            }
            /// <summary>
            /// The bool itself is not passed on. This step only marks converter 1340315194 as
            /// pending, so whatever runs the queued delegate must read the current value itself.
            /// </summary>
            private void Update_ViewModel_ShowFeatureDescription(bool obj, int phase)
            {
                Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_1340315194(phase);
            }
            /// <summary>
            /// The key equals the delegate's method name without its Invoke_ prefix; every queue
            /// step in this class follows that pattern.
            /// </summary>
            private void Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_1340315194(int phase)
            {
                if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                {
                    // Indexer assignment adds the entry or replaces it. When this runs once from
                    // ShowFeatureDescription and once from the root step in the same pass, one
                    // entry remains.
                    this.PendingFunctionBindings["Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_1340315194"] = Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_1340315194;
                }
            }
            /// <summary>
            /// IsNormalPhase changes only re-queue converter 4246963364; no control is set here.
            /// </summary>
            private void Update_ViewModel_IsNormalPhase(bool obj, int phase)
            {
                Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_4246963364(phase);
            }
            private void Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_4246963364(int phase)
            {
                if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                {
                    this.PendingFunctionBindings["Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_4246963364"] = Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_4246963364;
                }
            }
            /// <summary>
            /// IsRestoreActive follows the same pattern, re-queuing converter 4246963364's
            /// neighbour 1835791303.
            /// </summary>
            private void Update_ViewModel_IsRestoreActive(bool obj, int phase)
            {
                Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_1835791303(phase);
            }
            private void Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_1835791303(int phase)
            {
                if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                {
                    this.PendingFunctionBindings["Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_1835791303"] = Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_1835791303;
                }
            }
            /// <summary>
            /// IsComputing marks converter 1515184226 as pending.
            /// </summary>
            private void Update_ViewModel_IsComputing(bool obj, int phase)
            {
                Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_1515184226(phase);
            }
            private void Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_1515184226(int phase)
            {
                if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                {
                    this.PendingFunctionBindings["Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_1515184226"] = Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_1515184226;
                }
            }
            /// <summary>
            /// IsDiffPreview marks converter 1718873245 as pending.
            /// </summary>
            private void Update_ViewModel_IsDiffPreview(bool obj, int phase)
            {
                Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_1718873245(phase);
            }
            private void Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_1718873245(int phase)
            {
                if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                {
                    this.PendingFunctionBindings["Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_1718873245"] = Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_1718873245;
                    this.PendingFunctionBindings["Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_1718873245"] = Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_1718873245;
                }
            }
            /// <summary>
            /// IsApplyingOrComplete marks converter 876687411 as pending.
            /// </summary>
            private void Update_ViewModel_IsApplyingOrComplete(bool obj, int phase)
            {
                Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_876687411(phase);
            }
            private void Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_876687411(int phase)
            {
                if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                {
                    this.PendingFunctionBindings["Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_876687411"] = Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_876687411;
                }
            }
            /// <summary>
            /// Walks the restore view model: the tracker is updated first, then all 21 members are
            /// read under the wide mask. That includes ApplyCommand, which here is not limited to
            /// the narrow mask that the page view model's commands use.
            /// </summary>
            private void Update_ViewModel_ActiveRestoreViewModel(global::Obvoto.WaveLink.ViewModels.Obs.RestoreViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_ActiveRestoreViewModel(obj);
                // A null restore view model skips all 21 member steps. obj22, obj34, obj36 and
                // obj39 are not touched in that pass, though the root step still queues the
                // summary, warning and apply text entries.
                if (obj != null)
                {
                    if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                    {
                        Update_ViewModel_ActiveRestoreViewModel_HasFailures(obj.HasFailures, phase);
                        Update_ViewModel_ActiveRestoreViewModel_Operations(obj.Operations, phase);
                        Update_ViewModel_ActiveRestoreViewModel_SavedAtText(obj.SavedAtText, phase);
                        Update_ViewModel_ActiveRestoreViewModel_SlotChangeCount(obj.SlotChangeCount, phase);
                        Update_ViewModel_ActiveRestoreViewModel_MixerChangeCount(obj.MixerChangeCount, phase);
                        Update_ViewModel_ActiveRestoreViewModel_HasDisabledSlots(obj.HasDisabledSlots, phase);
                        Update_ViewModel_ActiveRestoreViewModel_DisabledSlotCount(obj.DisabledSlotCount, phase);
                        Update_ViewModel_ActiveRestoreViewModel_DisabledSlotNames(obj.DisabledSlotNames, phase);
                        Update_ViewModel_ActiveRestoreViewModel_HasChanges(obj.HasChanges, phase);
                        Update_ViewModel_ActiveRestoreViewModel_ApplyCommand(obj.ApplyCommand, phase);
                        Update_ViewModel_ActiveRestoreViewModel_TotalChanges(obj.TotalChanges, phase);
                        Update_ViewModel_ActiveRestoreViewModel_HasRecreateRows(obj.HasRecreateRows, phase);
                        Update_ViewModel_ActiveRestoreViewModel_HasMembershipRows(obj.HasMembershipRows, phase);
                        Update_ViewModel_ActiveRestoreViewModel_HasDesktopChanges(obj.HasDesktopChanges, phase);
                        Update_ViewModel_ActiveRestoreViewModel_HasMixerChanges(obj.HasMixerChanges, phase);
                        Update_ViewModel_ActiveRestoreViewModel_HasMicChanges(obj.HasMicChanges, phase);
                        Update_ViewModel_ActiveRestoreViewModel_MicAuxiliaryRows(obj.MicAuxiliaryRows, phase);
                        Update_ViewModel_ActiveRestoreViewModel_AudioCaptureRows(obj.AudioCaptureRows, phase);
                        Update_ViewModel_ActiveRestoreViewModel_DesktopAudioRows(obj.DesktopAudioRows, phase);
                        Update_ViewModel_ActiveRestoreViewModel_MembershipRows(obj.MembershipRows, phase);
                        Update_ViewModel_ActiveRestoreViewModel_RecreateRows(obj.RecreateRows, phase);
                    }
                }
            }
            /// <summary>
            /// HasFailures marks converter 2011857415 as pending.
            /// </summary>
            private void Update_ViewModel_ActiveRestoreViewModel_HasFailures(bool obj, int phase)
            {
                Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_2011857415(phase);
            }
            private void Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_2011857415(int phase)
            {
                if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                {
                    this.PendingFunctionBindings["Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_2011857415"] = Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_2011857415;
                }
            }
            /// <summary>
            /// Sets obj21's Command under the narrow mask, so a bit-30-only pass keeps the existing
            /// command.
            /// </summary>
            private void Update_ViewModel_CompleteRestoreCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand obj, int phase)
            {
                if( (phase & ((1 << 0) | (1 << 31))) != 0 )
                {
                    global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(this.obj21, obj, null);
                }
            }
            /// <summary>
            /// IsRestoreComplete marks converter 3510502349 as pending.
            /// </summary>
            private void Update_ViewModel_IsRestoreComplete(bool obj, int phase)
            {
                Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3510502349(phase);
            }
            private void Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3510502349(int phase)
            {
                if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                {
                    this.PendingFunctionBindings["Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3510502349"] = Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3510502349;
                }
            }
            /// <summary>
            /// The tracker is told about the new collection before ItemsSource is set. For example,
            /// replacing Operations with a new ObservableCollection reaches this step, and obj22 is
            /// pointed at the new instance.
            /// </summary>
            private void Update_ViewModel_ActiveRestoreViewModel_Operations(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.WaveLink.Models.Obs.RestoreOperation> obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_ActiveRestoreViewModel_Operations(obj);
                if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                {
                    global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsRepeater_ItemsSource(this.obj22, obj, null);
                }
            }
            /// <summary>
            /// The string goes straight to TextBlock.Text with no null check, unlike
            /// DisabledSlotNames below.
            /// </summary>
            private void Update_ViewModel_ActiveRestoreViewModel_SavedAtText(string obj, int phase)
            {
                if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                {
                    global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj34, obj, null);
                }
            }
            /// <summary>
            /// SlotChangeCount and MixerChangeCount share one summary entry. If both change in a
            /// pass, the key is written twice and one entry remains.
            /// </summary>
            private void Update_ViewModel_ActiveRestoreViewModel_SlotChangeCount(int obj, int phase)
            {
                Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_FormatSummaryText_2860675473(phase);
            }
            private void Update_ViewModel_ActiveRestoreViewModel_MixerChangeCount(int obj, int phase)
            {
                Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_FormatSummaryText_2860675473(phase);
            }
            /// <summary>
            /// Single queue point for the summary text; both change counts reach it, and so does
            /// the root step.
            /// </summary>
            private void Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_FormatSummaryText_2860675473(int phase)
            {
                if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                {
                    this.PendingFunctionBindings["Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_FormatSummaryText_2860675473"] = Invoke_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_FormatSummaryText_2860675473;
                }
            }
            /// <summary>
            /// HasDisabledSlots sets InfoBar.IsOpen directly. For example, true opens obj36 on the
            /// next pass that carries bit 0, 30 or 31.
            /// </summary>
            private void Update_ViewModel_ActiveRestoreViewModel_HasDisabledSlots(bool obj, int phase)
            {
                if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                {
                    global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_IsOpen(this.obj36, obj);
                }
            }
            /// <summary>
            /// The disabled slot count re-queues the warning whatever its value, including zero.
            /// </summary>
            private void Update_ViewModel_ActiveRestoreViewModel_DisabledSlotCount(int obj, int phase)
            {
                Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_FormatDisabledSlotsWarning_1638097209(phase);
            }
            /// <summary>
            /// A null name list skips the re-queue from this step. For example, with a count of 2
            /// and null names, the warning is still queued through DisabledSlotCount and the root
            /// step.
            /// </summary>
            private void Update_ViewModel_ActiveRestoreViewModel_DisabledSlotNames(string obj, int phase)
            {
                if (obj != null)
                {
                    Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_FormatDisabledSlotsWarning_1638097209(phase);
                }
            }
            /// <summary>
            /// Single queue point for the disabled-slot warning, shared by the count step, the
            /// names step and the root step.
            /// </summary>
            private void Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_FormatDisabledSlotsWarning_1638097209(int phase)
            {
                if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                {
                    this.PendingFunctionBindings["Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_FormatDisabledSlotsWarning_1638097209"] = Invoke_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_FormatDisabledSlotsWarning_1638097209;
                }
            }
            /// <summary>
            /// HasChanges feeds three targets: a collapsed converter and a visible converter that
            /// share suffix 3073193030, and obj39.IsEnabled directly. For example, when it is true,
            /// obj39 is enabled and both converter entries are queued.
            /// </summary>
            private void Update_ViewModel_ActiveRestoreViewModel_HasChanges(bool obj, int phase)
            {
                Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToCollapsedConverter_M_Convert_3073193030(phase);
                Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3073193030(phase);
                if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                {
                    // Enabled state is set without a converter, on the same button that
                    // ApplyCommand targets.
                    global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(this.obj39, obj);
                }
            }
            /// <summary>
            /// This key differs from the visible-converter key only by the converter name, so the
            /// two entries coexist in the dictionary.
            /// </summary>
            private void Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToCollapsedConverter_M_Convert_3073193030(int phase)
            {
                if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                {
                    this.PendingFunctionBindings["Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToCollapsedConverter_M_Convert_3073193030"] = Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToCollapsedConverter_M_Convert_3073193030;
                    this.PendingFunctionBindings["Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToCollapsedConverter_M_Convert_3073193030"] = Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToCollapsedConverter_M_Convert_3073193030;
                }
            }
            /// <summary>
            /// Counterpart of the collapsed converter above, queued from the same HasChanges step.
            /// </summary>
            private void Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3073193030(int phase)
            {
                if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                {
                    this.PendingFunctionBindings["Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3073193030"] = Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3073193030;
                    this.PendingFunctionBindings["Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3073193030"] = Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3073193030;
                }
            }
            /// <summary>
            /// Tracker first, then Command under the wide mask. Unlike the relay commands on the
            /// page view model, this one is reassigned on bit-30-only passes too.
            /// </summary>
            private void Update_ViewModel_ActiveRestoreViewModel_ApplyCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_ActiveRestoreViewModel_ApplyCommand(obj);
                if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                {
                    global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(this.obj39, obj, null);
                }
            }
            /// <summary>
            /// TotalChanges re-queues the apply button text; no control is set directly here.
            /// </summary>
            private void Update_ViewModel_ActiveRestoreViewModel_TotalChanges(int obj, int phase)
            {
                Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_FormatApplyButtonText_2287451497(phase);
            }
            /// <summary>
            /// Single queue point for the apply button text, reached from TotalChanges and from the
            /// root step.
            /// </summary>
            private void Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_FormatApplyButtonText_2287451497(int phase)
            {
                if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                {
                    this.PendingFunctionBindings["Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_FormatApplyButtonText_2287451497"] = Invoke_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_FormatApplyButtonText_2287451497;
                }
            }
            /// <summary>
            /// One command goes to two buttons under the narrow mask, so both are updated together
            /// or not at all in a pass.
            /// </summary>
            private void Update_ViewModel_CancelRestoreCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand obj, int phase)
            {
                if( (phase & ((1 << 0) | (1 << 31))) != 0 )
                {
                    global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(this.obj40, obj, null);
                    global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(this.obj75, obj, null);
                }
            }
            /// <summary>
            /// HasRecreateRows marks converter 3501874138 as pending.
            /// </summary>
            private void Update_ViewModel_ActiveRestoreViewModel_HasRecreateRows(bool obj, int phase)
            {
                Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3501874138(phase);
            }
            private void Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3501874138(int phase)
            {
                if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                {
                    this.PendingFunctionBindings["Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3501874138"] = Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3501874138;
                }
            }
            /// <summary>
            /// HasMembershipRows marks converter 947682920 as pending.
            /// </summary>
            private void Update_ViewModel_ActiveRestoreViewModel_HasMembershipRows(bool obj, int phase)
            {
                Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_947682920(phase);
            }
            private void Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_947682920(int phase)
            {
                if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                {
                    this.PendingFunctionBindings["Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_947682920"] = Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_947682920;
                }
            }
            /// <summary>
            /// HasDesktopChanges marks converter 3606688044 as pending; the root step queues the
            /// same key unconditionally.
            /// </summary>
            private void Update_ViewModel_ActiveRestoreViewModel_HasDesktopChanges(bool obj, int phase)
            {
                Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToVisibleConverter_M_Convert_3606688044(phase);
            }
        }
    }
}
