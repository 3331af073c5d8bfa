/*
 * Works out whether the script-mode playback buttons can be used, why they cannot, and which of
 * two control groups to show, using only the plain values passed in. One static check,
 * GetDisabledReason, ranks the blocking conditions. The enabled test and the tooltip text both
 * come from its result, so they always agree on which condition applies. The helpers never read
 * the ViewModel property.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Prompter.ViewModels.Content.Script;
using Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;
using Obvoto.Prompter.Views.Content.Chat;
using Obvoto.Prompter.Views.Content.Script.VoiceSync;
using Obvoto.Studio.Common.ViewModels.AudioDevice;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using WinRT;

namespace Obvoto.Prompter.Views.Content.Script;

public sealed partial class ScriptModeControlBar : UserControl
{
    /// <summary>
    /// Registered with a null default, so anything reading ViewModel must handle null until it is
    /// assigned.
    /// </summary>
    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
        nameof(ViewModel), typeof(ScriptModeViewModel), typeof(ScriptModeControlBar), new PropertyMetadata(null));
    
    public ScriptModeViewModel ViewModel
    {
        get => (ScriptModeViewModel)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    public ScriptModeControlBar()
    {
        InitializeComponent();
    }

    #region Playback Disabled Reason

    private enum PlaybackDisabledReason
    {
        None,           // Ready to play
        CheckingAccess, // Playback locked while access is being checked
        Locked,         // Playback locked
        NoPermission,   // Voice Sync mode but no microphone permission
        NoMicrophone,   // Voice Sync mode but no microphone selected
        NoModel,        // Voice Sync mode but no model installed or selected
        Downloading     // Voice Sync mode but model is downloading
    }

    /// <summary>
    /// Checks run in a fixed priority. A lock comes first, and outside Voice Sync nothing else
    /// matters. After that come permission, microphone, download state and installation.
    /// Downloading is tested before installation, so a model that is downloading reports
    /// Downloading rather than NoModel. For example, with Voice Sync on, permission granted, a
    /// microphone set and no model selected, the result is NoModel.
    /// </summary>
    private static PlaybackDisabledReason GetDisabledReason(
        bool isPlaybackLocked, 
        bool isCheckingAccess,
        bool isVoiceSyncMode, 
        ModelEntryViewModel? selectedModel,
        bool hasMicPermission,
        AudioDeviceViewModel? selectedMicrophone)
    {
        if (isPlaybackLocked)
            return isCheckingAccess ? PlaybackDisabledReason.CheckingAccess : PlaybackDisabledReason.Locked;
        if (!isVoiceSyncMode)
            return PlaybackDisabledReason.None;
        if (!hasMicPermission)
            return PlaybackDisabledReason.NoPermission;
        if (selectedMicrophone is null)
            return PlaybackDisabledReason.NoMicrophone;
        if (selectedModel is { IsDownloading: true })
            return PlaybackDisabledReason.Downloading;
        if (selectedModel is not { IsInstalled: true })
            return PlaybackDisabledReason.NoModel;
        return PlaybackDisabledReason.None;
    }

    #endregion

    #region Binding Support

    /// <summary>
    /// Passes isCheckingAccess as false because a lock gives a non-None reason either way, so the
    /// access-check flag cannot change whether the buttons are enabled.
    /// </summary>
    private bool ArePlaybackButtonsEnabled(
        bool isPlaybackLocked, 
        bool isVoiceSyncMode, 
        ModelEntryViewModel? selectedModel,
        bool hasMicPermission,
        AudioDeviceViewModel? selectedMicrophone) =>
        GetDisabledReason(isPlaybackLocked, isCheckingAccess: false, isVoiceSyncMode, selectedModel, hasMicPermission, selectedMicrophone) == PlaybackDisabledReason.None;

    /// <summary>
    /// Maps each blocking reason to a localized string. None falls to the default arm and returns
    /// null, so no tooltip appears when playback is ready.
    /// </summary>
    private string? GetTooltip(
        bool isPlaybackLocked, 
        bool isCheckingAccess,
        bool isVoiceSyncMode, 
        ModelEntryViewModel? selectedModel,
        bool hasMicPermission,
        AudioDeviceViewModel? selectedMicrophone) => GetDisabledReason(isPlaybackLocked, isCheckingAccess, isVoiceSyncMode, selectedModel, hasMicPermission, selectedMicrophone) switch
    {
        PlaybackDisabledReason.CheckingAccess => LocalizedString.Get("Prompter_ScriptMode_ControlBar_Disabled_CheckingAccess"),
        PlaybackDisabledReason.Locked => LocalizedString.Get("Prompter_ScriptMode_ControlBar_Disabled_Locked"),
        PlaybackDisabledReason.NoPermission => LocalizedString.Get("Prompter_ScriptMode_ControlBar_Disabled_VoiceSync_NoPermission"),
        PlaybackDisabledReason.NoMicrophone => LocalizedString.Get("Prompter_ScriptMode_ControlBar_Disabled_VoiceSync_NoMicrophone"),
        PlaybackDisabledReason.NoModel => LocalizedString.Get("Prompter_ScriptMode_ControlBar_Disabled_VoiceSync_NoModel"),
        PlaybackDisabledReason.Downloading => LocalizedString.Get("Prompter_ScriptMode_ControlBar_Disabled_VoiceSync_Downloading"),
        _ => null
    };

    private Microsoft.UI.Xaml.Visibility ShowVoiceSyncLoadingStatus(bool isVoiceSyncMode, bool isVoiceSyncModelLoaded) =>
        isVoiceSyncMode && !isVoiceSyncModelLoaded ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed;

    /// <summary>
    /// This is the exact negation of the loading condition, so exactly one of the two groups is
    /// visible. With Voice Sync on and the model not loaded, loading is Visible and regular is
    /// Collapsed; every other case is the reverse.
    /// </summary>
    private Microsoft.UI.Xaml.Visibility ShowRegularControls(bool isVoiceSyncMode, bool isVoiceSyncModelLoaded) =>
        !isVoiceSyncMode || isVoiceSyncModelLoaded ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed;

    #endregion
}
