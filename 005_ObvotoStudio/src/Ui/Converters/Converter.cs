/*
 * Static helpers turn player, device and recording state into the values a view shows: glyph
 * strings, Visibility, opacity, border thickness, localized text and info-screen view models.
 * Nothing is stored between calls; each result is worked out from the arguments alone. Many
 * methods resolve ILocalizationManager or view models from App.Current.Services on every call, so
 * the app's service provider must be built before any of them run. The in-use texts all follow one
 * pattern: a null or blank AppInfo.DisplayName selects an unknown-app resource key, and any other
 * name is passed into the formatted string.
 */
using System;
using System.Globalization;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.DataTypes;
using Obvoto.Studio.Models;
using Obvoto.Studio.ViewModels;
using Obvoto.Studio.ViewModels.InfoScreens;
using Microsoft.UI.Xaml;
using Obvoto.BaseClasses.Core.AppInfo;
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Extensions;
using Microsoft.Extensions.DependencyInjection;

namespace Obvoto.Studio.Ui.Converters;

internal static class Converter
{
    /// <summary>
    /// A muted state skips every volume band and lands on the default arm. Otherwise the bands are
    /// tried top-down: 0.8 matches the first, 0.5 the second, 0.1 the third, and 0 or below the
    /// fourth. A NaN volume fails every comparison, so it also gets the muted glyph.
    /// </summary>
    public static string ToVolumeMuteIcon(float volume, bool isMuted)
    {
        return volume switch
        {
            >= 0.7f when !isMuted => "\uF08A",
            >= 0.2f when !isMuted => "\uF09C",
            > 0f when !isMuted => "\uF098",
            <= 0f when !isMuted => "\uF094",
            _ => "\uF090"
        };
    }

    public static string ToPlayPauseIcon(bool isPlaying) => isPlaying ? "\uEF1F" : "\uEEFD";
    public static string ToFullscreenIcon(bool isFullscreen) => isFullscreen ? "\uEBC8" : "\uEC1B";

    public static string ToCameraHudToggleGlyph(bool isShown) => isShown ? "\uEF0E" : "\uEF0F";

    public static string ToPreviewToggleGlyph(bool isPreviewRequested)
        => isPreviewRequested ? "\uF078" : "\uF07C";

    public static string ToPreviewToggleTooltip(bool isPreviewRequested)
        => LocalizedString.Get(isPreviewRequested ? "CapturePage_PreviewButton_TurnOff" : "CapturePage_PreviewButton_TurnOn");

    /// <summary>
    /// Returns Visible while the text is null or empty and Collapsed once it has content, so the
    /// bound element shows only when there is no text.
    /// </summary>
    public static Visibility ToCollapsedWhenNotEmpty(string text)
        => string.IsNullOrEmpty(text) ? Visibility.Visible : Visibility.Collapsed;

    public static string ToRecordingFlowButtonIcon(bool hasSignal) => hasSignal ? "\uEADA" : "\uF0A1";

    /// <summary>
    /// The overlay is hidden only while streaming, with or without recording. Every other status
    /// shows it, including any enum value added later.
    /// </summary>
    public static bool IsPlaybackOverlayShown(AudioVideoStatus status)
    {
        return status switch
        {
            AudioVideoStatus.Streaming => false,
            AudioVideoStatus.StreamingAndRecording => false,
            _ => true
        };
    }
    public static Visibility ToPlaybackOverlayVisibility(AudioVideoStatus status)
    {
        return IsPlaybackOverlayShown(status) ? Visibility.Visible : Visibility.Collapsed;
    }
    /// <summary>
    /// This is the inverse of the overlay: 0 while the overlay is shown, so the player disappears
    /// behind it, and 1 while streaming.
    /// </summary>
    public static double ToVideoPlayerOpacity(AudioVideoStatus status)
    {
        return IsPlaybackOverlayShown(status) ? 0 : 1;
    }


    public static bool IsDeviceSelectionEnabled(bool isAnyDeviceSelected, bool isRecording)
    {
        return isAnyDeviceSelected;
    }


    /// <summary>
    /// Without a signal, the no-signal text replaces the resolution whatever the format holds.
    /// </summary>
    public static string LocalizeResolution(VideoFormat videoFormat, bool hasSignal)
    {
        return hasSignal
            ? LocalizeResolution(videoFormat)
            : LocalizedString.Get("Main_Recording_NoSignal");
    }

    /// <summary>
    /// The explicit null cannot convert to bool, so this call resolves to the ILocalizationManager
    /// overload rather than the bool one.
    /// </summary>
    public static string LocalizeResolution(VideoFormat videoFormat)
        => LocalizeResolution(videoFormat, null);

    /// <summary>
    /// The resolution's localized name is used only when the format's Height equals
    /// Resolution.ToHeight(). A zero framerate numerator gives the plain name. Any other framerate
    /// fills the "Format" variant of that name with FramerateText. Formats whose height does not
    /// match fall back to ToShortText().
    /// </summary>
    public static string LocalizeResolution(VideoFormat videoFormat, ILocalizationManager? localization = null)
    {
        // A caller can pass a manager in; otherwise one is resolved from the app's services on
        // each call.
        localization ??= App.Current.Services.GetRequiredService<ILocalizationManager>();

        var framerateText = videoFormat.FramerateText;
        if (videoFormat.Height == videoFormat.Resolution.ToHeight())
        {
            return videoFormat.Framerate.Numerator == 0
                ? videoFormat.Resolution.GetLocalization(localization)
                : string.Format(videoFormat.Resolution.GetLocalization("Format", localization),
                    framerateText);
        }

        return videoFormat.ToShortText();
    }


    public static string GetVideoInUseTitle(AppInfo? appInfo)
    {
        var localization = App.Current.Services.GetRequiredService<ILocalizationManager>();
        return string.IsNullOrWhiteSpace(appInfo?.DisplayName)
            ? localization.Get("VideoInUse_TitleUnknownApp")
            : localization.GetFormatted("VideoInUse_Title", appInfo.DisplayName);
    }

    /// <summary>
    /// A format counts as missing when it is null or when Width and Height are not both positive.
    /// In that case only the device name appears in the message.
    /// </summary>
    public static string GetVideoInUseMessage(AppInfo? appInfo, string deviceName, VideoFormat? otherAppFormat)
    {
        var localization = App.Current.Services.GetRequiredService<ILocalizationManager>();
        if (!otherAppFormat.HasValue
            || otherAppFormat.Value is not { Width: > 0, Height: > 0 } otherAppVideoFormatValue)
        {
            return localization.GetFormatted("VideoInUse_MessageNoFormat", deviceName);
        }

        // The full format text is built only after the format has passed the size check.
        var videoFormatText = otherAppVideoFormatValue.ToFullText();

        return string.IsNullOrWhiteSpace(appInfo?.DisplayName)
            ? localization.GetFormatted("VideoInUse_MessageUnknownApp", deviceName, videoFormatText)
            : localization.GetFormatted("VideoInUse_Message", appInfo.DisplayName, deviceName, videoFormatText);
    }

    /// <summary>
    /// A null note returns an empty string, so the bound text shows nothing.
    /// </summary>
    public static string GetHdrFramerateNoteMessage(HdrFramerateNote note)
    {
        if (note is null)
        {
            return string.Empty;
        }

        var localization = App.Current.Services.GetRequiredService<ILocalizationManager>();
        return localization.GetFormatted(
            "Main_DeviceSettings_DynamicRange_FrameRateAdapted",
            ToFramerateText(note.Framerate));
    }

    /// <summary>
    /// Both framerates are needed for the message; if either is null the result is empty.
    /// </summary>
    public static string GetHdrPausedMessage(Fraction? currentFramerate, Fraction? hdrMaxFramerate)
    {
        if (currentFramerate is not { } framerate || hdrMaxFramerate is not { } maxFramerate)
        {
            return string.Empty;
        }

        var localization = App.Current.Services.GetRequiredService<ILocalizationManager>();
        return localization.GetFormatted(
            "Main_DeviceSettings_DynamicRange_HdrPaused",
            ToFramerateText(framerate),
            ToFramerateText(maxFramerate));
    }

    public static string GetUseHdrFramerateText(Fraction? hdrMaxFramerate)
    {
        if (hdrMaxFramerate is not { } framerate)
        {
            return string.Empty;
        }

        var localization = App.Current.Services.GetRequiredService<ILocalizationManager>();
        return localization.GetFormatted(
            "Main_DeviceSettings_DynamicRange_UseHdrFrameRate",
            ToFramerateText(framerate));
    }

    /// <summary>
    /// The value is truncated, not rounded, so 60000/1001 (about 59.94) prints as "59". Invariant
    /// culture keeps the digits the same under any UI culture.
    /// </summary>
    private static string ToFramerateText(Fraction framerate)
    {
        return Math.Truncate(framerate.ToDecimal()).ToString(CultureInfo.InvariantCulture);
    }


    /// <summary>
    /// A null input is shown as the analog input.
    /// </summary>
    public static string GetLocalizedAudioInput(EGAVDS_AUDIO_INPUT? audioInput)
    {
        var input = audioInput ?? EGAVDS_AUDIO_INPUT.EGAVDS_AUDIO_INPUT_ANALOG;
        return input.GetLocalization();
    }

    public static string LocalizeEstimatedBitrate(decimal bitrateValue)
    {
        var bitrateValueText = LocalizeEstimatedBitrateValue(bitrateValue);
        return LocalizedString.GetFormatted("Main_DeviceSettings_RecordingBitrateText", bitrateValueText);
    }

    /// <summary>
    /// An empty value stays empty, so the compact form never shows a bare "~ ".
    /// </summary>
    public static string LocalizeEstimatedBitrateCompact(decimal bitrateValue)
    {
        var bitrateValueText = LocalizeEstimatedBitrateValue(bitrateValue);
        return string.IsNullOrEmpty(bitrateValueText) ? string.Empty : "~ " + bitrateValueText;
    }

    /// <summary>
    /// A bitrate of zero or below gives an empty value to both callers. The full form still passes
    /// that empty value into its format string. Positive values are rounded by the lookup and
    /// printed with no decimal places.
    /// </summary>
    private static string LocalizeEstimatedBitrateValue(decimal bitrateValue)
    {
        if (bitrateValue <= 0)
        {
            return string.Empty;
        }

        var mediaBitrateValue = Models.AudioVideoInfo.RecordingQualityBitrateLookup.RoundEstimatedMegabytesPerMinute(bitrateValue);
        return LocalizedString.GetFormatted("Main_DeviceSettings_RecordingBitrateValue", mediaBitrateValue.ToString("0"));
    }

    /// <summary>
    /// Xbox and PlayStation share one glyph. Any other value, including a new InputDevice member,
    /// throws ArgumentOutOfRangeException until it is mapped here.
    /// </summary>
    public static string ToInputTypeIcon(InputDevice device)
    {
        return device switch
        {
            InputDevice.XBox or InputDevice.PlayStation => "\uEC23",
            InputDevice.Generic => "\uEC42",
            _ => throw new ArgumentOutOfRangeException(nameof(device), device, null)
        };
    }

    public static string LocalizeInputDevice(InputDevice inputDevice)
    {
        return inputDevice.GetLocalization();
    }
    
    /// <summary>
    /// The result is empty unless another app set the format. A null format, or one with a height
    /// of 0 or less, also fails the size check in GetVideoInUseMessage, so that fallback always
    /// yields the no-format message. A valid height gives the limited message with
    /// "&lt;height&gt;p", for example 720 becomes "720p".
    /// </summary>
    public static string GetVideoInUseFlyoutMessage(AppInfo? appInfo, string deviceName, VideoFormat? videoFormat, bool isFormatSetByOtherApp)
    {
        if (!isFormatSetByOtherApp)
        {
            return string.Empty;
        }

        if (videoFormat is not { Height: > 0 } videoFormatValue)
        {
            return GetVideoInUseMessage(appInfo, deviceName, videoFormat);
        }

        var localization = App.Current.Services.GetRequiredService<ILocalizationManager>();
        return localization.GetFormatted("VideoInUse_RecordingLimitedMessage", $"{videoFormatValue.Height}p");
    }
    
    
    /// <summary>
    /// A blank or missing app name selects the unknown-app description, which carries only the
    /// device name.
    /// </summary>
    public static string GetInUseByOtherAppDescription(AppInfo? appInfo, string deviceName)
    {
        var localization = App.Current.Services.GetRequiredService<ILocalizationManager>();
        return string.IsNullOrWhiteSpace(appInfo?.DisplayName)
            ? localization.GetFormatted("InUseByOtherAppScreen_UnknownAppDescr", deviceName)
            : localization.GetFormatted("InUseByOtherAppScreen_Descr", appInfo.DisplayName, deviceName);
    }

    /// <summary>
    /// The app's DisplayName is returned as-is; only a null or blank name is replaced with
    /// localized text.
    /// </summary>
    public static string GetVideoInUseAppName(AppInfo? appInfo)
    {
        var localization = App.Current.Services.GetRequiredService<ILocalizationManager>();
        return string.IsNullOrWhiteSpace(appInfo?.DisplayName)
            ? localization.Get("VideoInUseBadge_UnknownApp")
            : appInfo.DisplayName;
    }

    /// <summary>
    /// When the format was not set by another app, the tooltip is just the title. In the named-app
    /// tooltip the device name comes before the app name, the reverse of the VideoInUse_Message
    /// order.
    /// </summary>
    public static string GetVideoInUseTooltip(AppInfo? appInfo, string deviceName, VideoFormat videoFormat, bool isFormatSetByOtherApp)
    {
        if (!isFormatSetByOtherApp)
        {
            return GetVideoInUseTitle(appInfo);
        }

        var localization = App.Current.Services.GetRequiredService<ILocalizationManager>();
        var videoFormatText = videoFormat.ToFullText();
        return string.IsNullOrWhiteSpace(appInfo?.DisplayName)
            ? localization.GetFormatted("VideoInUseBadge_TooltipUnknownApp", deviceName, videoFormatText)
            : localization.GetFormatted("VideoInUseBadge_Tooltip", deviceName, appInfo.DisplayName, videoFormatText);
    }

    /// <summary>
    /// Converter based on status of video device (or Controller)
    /// </summary>
    public static object? ToInfoScreen(AudioVideoStatus status, AudioVideoControllerViewModel controller)
    {
        var infoScreen = status.GetInfoScreen();

        // The status is first mapped to an InfoScreen value by GetInfoScreen. Loading,
        // NoInputSignal, PreviewOnPrompter and UpdatingFirmware take their view models from the
        // container. InUseByOtherApp and StreamingDisabled are created new with the controller on
        // each call. GenericError is built with ActivatorUtilities, so the controller is supplied
        // directly and its other constructor arguments come from the container. Unmapped screens
        // return null, meaning no info screen is shown.
        return infoScreen switch
        {
            // for infoScreen States we will provide a Singleton View Model which can be reused between different instances
            InfoScreen.Loading => App.Current.Services.GetRequiredService<LoadingScreenViewModel>(),
            InfoScreen.NoInputSignal => App.Current.Services.GetRequiredService<NoInputSignalScreenViewModel>(),
            InfoScreen.InUseByOtherApp => new InUseByOtherAppScreenViewModel(controller),
            InfoScreen.StreamingDisabled => new StreamingDisabledScreenViewModel(controller),
            InfoScreen.GenericError => ActivatorUtilities.CreateInstance<GenericErrorScreenViewModel>(App.Current.Services, controller),

            InfoScreen.PreviewOnPrompter => App.Current.Services.GetRequiredService<PreviewOnPrompterScreenViewModel>(),
            InfoScreen.UpdatingFirmware => App.Current.Services.GetRequiredService<UpdatingFirmwareScreenViewModel>(),
            // For all Errors we do **not** use singleton ViewModels, as they might error into different Errors / Infos which would require an update of the viewModel
            _ => null
        };
    }

    public static object? ToInfoScreen(NoAudioVideoPermissionsScreenViewModel? permissionScreen, AudioVideoStatus status, AudioVideoControllerViewModel controller)
    {
        // GetInfoScreen is an extension call, so it runs even when permissionScreen is null. A
        // null result means there is no permission problem and the status decides. Loading maps to
        // the shared loading view model. Any other result shows the permission screen itself.
        var permissionInfoScreen = permissionScreen.GetInfoScreen();
        return permissionInfoScreen switch
        {
            InfoScreen.Loading => App.Current.Services.GetRequiredService<LoadingScreenViewModel>(),
            null => ToInfoScreen(status, controller),
            _ => permissionScreen
        };
    }

    public static Visibility ToPlaybackOverlayVisibility(NoAudioVideoPermissionsScreenViewModel? permissionScreen, AudioVideoStatus status)
    {
        // Any non-null permission screen forces the overlay visible, whatever the status is.
        return permissionScreen is null ? ToPlaybackOverlayVisibility(status) : Visibility.Visible;
    }

    public static Thickness IsRecordingToBorderThickness(bool isRecording)
    {
        // A uniform 1-unit border marks recording; a zero-thickness border is used otherwise.
        return isRecording ? new Thickness(1) : new Thickness(0);
    }
}
