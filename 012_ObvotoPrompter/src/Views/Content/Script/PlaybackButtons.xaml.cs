/*
 * Code-behind for a playback control that takes a script-mode view model and turns its voice sync
 * failure into a teaching tip's title, body and optional action label. The action button handler
 * maps the same failure reasons to Windows Settings URIs, dismisses the failure, then opens the
 * page. A close by the user also dismisses the failure, while programmatic closes are left alone.
 */
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Prompter.ViewModels.Content.Script;
using Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.System;
using UserControl = Microsoft.UI.Xaml.Controls.UserControl;

namespace Obvoto.Prompter.Views.Content.Script;

public sealed partial class PlaybackButtons : UserControl
{
    /// <summary>
    /// Registered as a dependency property so the view model can be assigned from XAML; its default
    /// is null.
    /// </summary>
    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(nameof(ViewModel), typeof(ScriptModeViewModel), typeof(PlaybackButtons), new PropertyMetadata(null));

    public ScriptModeViewModel ViewModel
    {
        get => (ScriptModeViewModel)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    public PlaybackButtons()
    {
        InitializeComponent();
    }

    private bool IsStopEnabled(bool atStart, bool isScrolling)
    {
        // Stop is disabled only when playback sits at the start and is not scrolling: atStart true
        // with isScrolling false gives false, and any other pair gives true.
        return !atStart || isScrolling;
    }

    private string ToFailureTitle(VoiceSyncFailure failure)
    {
        // A null failure matches no property pattern, so it gets the start-failure title.
        return failure is { IsRuntime: true } ? LocalizedString.Get("VoiceSync_RuntimeFailure_Title") : LocalizedString.Get("VoiceSync_StartFailure_Title");
    }

    private string ToFailureText(VoiceSyncFailure failure)
    {
        // Four of the named reasons format the microphone name into their text, while AccessDenied
        // does not, and any other reason chooses runtime or start wording by IsRuntime.
        if (failure == null)
        {
            return string.Empty;
        }

        switch (failure.Reason)
        {
            case VoiceSyncFailureReason.DeviceInUse:
                return LocalizedString.GetFormatted("VoiceSync_StartFailure_DeviceInUse", failure.MicrophoneName);
            case VoiceSyncFailureReason.DeviceNotFound:
                return LocalizedString.GetFormatted("VoiceSync_StartFailure_DeviceNotFound", failure.MicrophoneName);
            case VoiceSyncFailureReason.AccessDenied:
                return LocalizedString.Get("VoiceSync_StartFailure_AccessDenied");
            case VoiceSyncFailureReason.TakenOver:
                return LocalizedString.GetFormatted("VoiceSync_RuntimeFailure_TakenOver", failure.MicrophoneName);
            case VoiceSyncFailureReason.Disconnected:
                return LocalizedString.GetFormatted("VoiceSync_RuntimeFailure_Disconnected", failure.MicrophoneName);
            default:
                return failure.IsRuntime
                    ? LocalizedString.GetFormatted("VoiceSync_RuntimeFailure_Failed", failure.MicrophoneName)
                    : LocalizedString.GetFormatted("VoiceSync_StartFailure_Failed", failure.MicrophoneName);
        }
    }

    private string? ToFailureAction(VoiceSyncFailure failure)
    {
        // Only DeviceInUse, TakenOver and AccessDenied get a label; anything else, including a
        // null failure, yields null, and these cases match the URI mapping in the click handler.
        return failure?.Reason switch
        {
            VoiceSyncFailureReason.DeviceInUse => LocalizedString.Get("VoiceSync_StartFailure_OpenSoundSettings"),
            VoiceSyncFailureReason.TakenOver => LocalizedString.Get("VoiceSync_StartFailure_OpenSoundSettings"),
            VoiceSyncFailureReason.AccessDenied => LocalizedString.Get("VoiceSync_StartFailure_OpenPrivacySettings"),
            _ => null
        };
    }

    private async void VoiceSyncFailureTeachingTip_ActionButtonClick(TeachingTip sender, object args)
    {
        // The reason is read before DismissFailure is called, so the URI follows the failure that
        // was shown.
        var action = ViewModel.VoiceSyncViewModel.Failure?.Reason switch
        {
            VoiceSyncFailureReason.DeviceInUse or VoiceSyncFailureReason.TakenOver => "ms-settings:sound",
            VoiceSyncFailureReason.AccessDenied => "ms-settings:privacy-microphone",
            _ => null
        };

        ViewModel.VoiceSyncViewModel.DismissFailure();
        if (action is not null)
        {
            await Launcher.LaunchUriAsync(new Uri(action));
        }
    }

    private void VoiceSyncFailureTeachingTip_Closed(TeachingTip sender, TeachingTipClosedEventArgs args)
    {
        // Close-button and light-dismiss closes clear the failure, while programmatic closes are
        // skipped.
        if (args.Reason != TeachingTipCloseReason.Programmatic)
        {
            ViewModel.VoiceSyncViewModel.DismissFailure();
        }
    }
}
