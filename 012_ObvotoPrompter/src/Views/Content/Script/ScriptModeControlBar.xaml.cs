/*
 * Code-behind for the script-mode control bar. Its ViewModel dependency property passes the
 * voice-sync microphone level, on every change, to a registration object built in the constructor.
 * The other methods are pure helpers called from markup bindings. They turn lock, access-check,
 * voice-sync mode, permission, microphone and speech-model state into an enabled flag, a tooltip,
 * visibilities, a glyph and an opacity. GetDisabledReason ranks the blocking conditions once, and
 * both the enabled flag and the tooltip are derived from it, so they cannot disagree.
 */
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Prompter.ViewModels.Content.Script;
using Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;
using Obvoto.Studio.Common.ViewModels.AudioDevice;
using Microsoft.UI.Xaml;

// ReSharper disable ArrangeAccessorOwnerBody - Generated WinUI compiled bindings wrongly triggers "ArrangeAccessorOwnerBody - Simplify"
#pragma warning disable IDE0027

namespace Obvoto.Prompter.Views.Content.Script;

public sealed partial class ScriptModeControlBar
{
    /// <summary>
    /// Default is null, and OnViewModelChanged runs on every assignment, including a reset to null,
    /// so the microphone level registration always follows the current view model.
    /// </summary>
    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
        nameof(ViewModel), typeof(ScriptModeViewModel), typeof(ScriptModeControlBar), new PropertyMetadata(null, OnViewModelChanged));

    public ScriptModeViewModel ViewModel
    {
        get => (ScriptModeViewModel)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    /// <summary>
    /// Created once and never replaced; only its MicrophoneLevel is reassigned when the view model
    /// changes.
    /// </summary>
    private readonly VoiceSync.MicrophoneLevelRegistration _microphoneLevelRegistration;

    public ScriptModeControlBar()
    {
        InitializeComponent();
        _microphoneLevelRegistration = new VoiceSync.MicrophoneLevelRegistration(this);
    }

    /// <summary>
    /// A null or non-ScriptModeViewModel new value sets the registration's MicrophoneLevel to null.
    /// </summary>
    private static void OnViewModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((ScriptModeControlBar)d)._microphoneLevelRegistration.MicrophoneLevel =
            (e.NewValue as ScriptModeViewModel)?.VoiceSyncViewModel.MicrophoneLevel;
    }

    #region Bindings Handler Methods

    /// <summary>
    /// Private helper method that returns the reason why the playback button is disabled
    /// </summary>
    /// <returns>
    /// - <see cref="PlaybackDisabledReason.None"/> if playback is not disabled,
    /// - <see cref="PlaybackDisabledReason.Locked"/> if playback is locked,
    /// - <see cref="PlaybackDisabledReason.CheckingAccess"/> if access is currently checked,
    /// - <see cref="PlaybackDisabledReason.NoPermission"/> if microphone permission is missing,
    /// - <see cref="PlaybackDisabledReason.NoMicrophone"/> if no microphone is available or selected,
    /// - <see cref="PlaybackDisabledReason.NoModel"/> if no model is available or selected,
    /// - <see cref="PlaybackDisabledReason.Downloading"/> if speech model is downloading
    /// </returns>
    private static PlaybackDisabledReason GetDisabledReason(bool IsPlaybackLocked, bool IsCheckingAccess,
        bool IsVoiceSyncMode, ModelEntryViewModel? SelectedModel, bool HasMicPermission, AudioDeviceViewModel? SelectedMicrophone)
    {
        // The lock outranks every voice-sync check. IsCheckingAccess only chooses between two
        // locked reasons. For example, locked with checking true gives CheckingAccess even when no
        // microphone is selected.
        if (IsPlaybackLocked)
        {
            // If IsCheckingAccess returns true, the play button will be disabled because we have currently no access to the mic or camera
            return IsCheckingAccess ? PlaybackDisabledReason.CheckingAccess : PlaybackDisabledReason.Locked;
        }

        // Outside voice-sync mode, only the lock can disable playback.
        if (IsVoiceSyncMode)
        {
            if (!HasMicPermission)
            {
                return PlaybackDisabledReason.NoPermission;
            }

            if (SelectedMicrophone == null)
            {
                return PlaybackDisabledReason.NoMicrophone;
            }

            // Downloading is checked before installation, so a selected model that is still
            // downloading and not yet installed reports Downloading rather than NoModel.
            if (SelectedModel != null && SelectedModel.IsDownloading)
            {
                return PlaybackDisabledReason.Downloading;
            }

            if (SelectedModel == null || !SelectedModel.IsInstalled)
            {
                return PlaybackDisabledReason.NoModel;
            }
        }

        return PlaybackDisabledReason.None;
    }

    /// <summary>
    /// Private helper method that determines if playback buttons are enabled
    /// </summary>
    private bool ArePlaybackButtonsEnabled(bool IsPlaybackLocked, bool IsVoiceSyncMode, ModelEntryViewModel? SelectedModel, bool HasMicPermission, AudioDeviceViewModel? SelectedMicrophone)
    {
        // IsCheckingAccess is passed as false because it only swaps CheckingAccess for Locked.
        // Both are non-None, so the enabled result is the same either way.
        return GetDisabledReason(IsPlaybackLocked, false, IsVoiceSyncMode, SelectedModel, HasMicPermission, SelectedMicrophone) == PlaybackDisabledReason.None;
    }

    /// <summary>
    /// Private helper method that gets the tooltip for the play button
    /// </summary>
    private string? GetTooltip(bool IsPlaybackLocked, bool IsCheckingAccess, bool IsVoiceSyncMode, ModelEntryViewModel? SelectedModel, bool HasMicPermission, AudioDeviceViewModel? SelectedMicrophone)
    {
        // None falls to the default arm and yields null, so an enabled button shows no tooltip.
        return GetDisabledReason(IsPlaybackLocked, IsCheckingAccess, IsVoiceSyncMode, SelectedModel, HasMicPermission, SelectedMicrophone) switch
        {
            PlaybackDisabledReason.CheckingAccess => LocalizedString.Get("Prompter_ScriptMode_ControlBar_Disabled_CheckingAccess"),
            PlaybackDisabledReason.Locked => LocalizedString.Get("Prompter_ScriptMode_ControlBar_Disabled_Locked"),
            PlaybackDisabledReason.NoPermission => LocalizedString.Get("Prompter_ScriptMode_ControlBar_Disabled_VoiceSync_NoPermission"),
            PlaybackDisabledReason.NoMicrophone => LocalizedString.Get("Prompter_ScriptMode_ControlBar_Disabled_VoiceSync_NoMicrophone"),
            PlaybackDisabledReason.NoModel => LocalizedString.Get("Prompter_ScriptMode_ControlBar_Disabled_VoiceSync_NoModel"),
            PlaybackDisabledReason.Downloading => LocalizedString.Get("Prompter_ScriptMode_ControlBar_Disabled_VoiceSync_Downloading"),
            _ => null,
        };
    }

    /// <summary>
    /// This is the exact complement of ShowRegularControls, so exactly one of the two areas is
    /// visible. For example, voice sync on with the model not loaded shows the loading status and
    /// collapses the regular controls.
    /// </summary>
    private Visibility ShowVoiceSyncLoadingStatus(bool isVoiceSyncMode, bool isVoiceSyncModelLoaded)
    {
        return isVoiceSyncMode && !isVoiceSyncModelLoaded ? Visibility.Visible : Visibility.Collapsed;
    }

    private Visibility ShowRegularControls(bool isVoiceSyncMode, bool isVoiceSyncModelLoaded)
    {
        return !isVoiceSyncMode || isVoiceSyncModelLoaded ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>
    /// The microphone area needs both voice-sync mode and a selected device.
    /// </summary>
    private Visibility ShowMicrophone(bool isVoiceSyncMode, AudioDeviceViewModel? selectedMicrophone)
    {
        return isVoiceSyncMode && selectedMicrophone is not null ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>
    /// The text names the action the button offers, so a muted microphone shows the unmute string.
    /// </summary>
    private string GetMuteButtonText(bool isMuted)
    {
        return LocalizedString.Get(isMuted
            ? "VoiceSync_Setting_Microphone_Unmute"
            : "VoiceSync_Microphone_Mute");
    }

    /// <summary>
    /// Returns one of two distinct glyph characters, chosen by the mute state.
    /// </summary>
    private string GetMicrophoneGlyph(bool isMuted)
    {
        return isMuted
            ? "\uEE70"
            : "\uEE6C";
    }

    /// <summary>
    /// The name is dimmed to half opacity only when the microphone is neither listening nor muted.
    /// </summary>
    private double GetMicrophoneNameOpacity(bool isListening, bool isMuted)
    {
        return (isListening || isMuted) ? 1.0 : 0.5;
    }

    /// <summary>
    /// No input is reported only while listening and unmuted. ShowNoInput and ShowMicrophoneName
    /// share this test, so the notice and the name are never visible together.
    /// </summary>
    private static bool IsNoInputShown(bool isMuted, bool isListening, bool hasNoInput)
    {
        return !isMuted && isListening && hasNoInput;
    }

    private Visibility ShowNoInput(bool isMuted, bool isListening, bool hasNoInput)
    {
        return IsNoInputShown(isMuted, isListening, hasNoInput) ? Visibility.Visible : Visibility.Collapsed;
    }

    private Visibility ShowMicrophoneName(bool isMuted, bool isListening, bool hasNoInput)
    {
        // For example, unmuted, listening and no input gives Collapsed here and Visible in
        // ShowNoInput.
        return isMuted || IsNoInputShown(isMuted, isListening, hasNoInput) ? Visibility.Collapsed : Visibility.Visible;
    }

    #endregion

    /// <summary>
    /// Priority comes from the order of checks in GetDisabledReason, not from these numeric values.
    /// </summary>
    private enum PlaybackDisabledReason
    {
        None = 0,
        CheckingAccess = 1,
        Locked = 2,
        NoPermission = 3,
        NoMicrophone = 4,
        NoModel = 5,
        Downloading = 6,
    }
}
