/*
 * A WinUI control for an onboarding wizard page that plays a looping audio sample through a
 * selected output device and shows a Lottie waveform whose tint follows the mute state and the
 * theme. Initialize stores the device view model, forces mute and starts async routing. Routing
 * uses the XLR Pro helper when IsXLRPro is true and otherwise the view model's hardware output
 * device. Playback starts only after routing succeeds and only while the control is still
 * initialized. Uninitialize undoes this by muting, stopping and disposing the player, tearing down
 * the helper and clearing the flags, so a later Initialize starts fresh.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.WaveLink.Views.Onboarding.Pages;

public sealed partial class WizardAudioSampleControl : UserControl
{
    /// <summary>
    /// IsXLRPro is read once, when routing starts, to choose the device path. Changing it
    /// afterwards only refreshes the texts and does not reroute, so it must be set before
    /// Initialize.
    /// </summary>
    public bool IsXLRPro
    {
        get => (bool)GetValue(IsXLRProProperty);
        set => SetValue(IsXLRProProperty, value);
    }

    /// <summary>
    /// This is the single mute flag. ApplyMuteState pushes it to the toggle button, the player and
    /// the waveform tint. It starts true, so the sample begins silent.
    /// </summary>
    private bool _isAudioPlayerMuted = true;

    /// <summary>
    /// The animation is kept as a field so UpdateWaveFormColor can retint the same instance,
    /// including before it is assigned to Waveform.Source in Initialize.
    /// </summary>
    private readonly global::Obvoto.WaveLink.Views.Onboarding.Pages.GeneratedLottieAnimations.WizardWaveformPlayingLight
        _wizardWaveformPlayingLight
            = new global::Obvoto.WaveLink.Views.Onboarding.Pages.GeneratedLottieAnimations.WizardWaveformPlayingLight();

    /// <summary>
    /// The packaged sample is set as the player source only after an output device has been
    /// assigned.
    /// </summary>
    private const string AudioSampleUri = "ms-appx:///Assets/WizardAudioSample.mp3";

    private readonly Microsoft.Extensions.Logging.ILogger<WizardAudioSampleControl> _logger =
        Microsoft.Extensions.Logging.LoggerFactoryExtensions.CreateLogger<WizardAudioSampleControl>(
            BaseClasses.Core.Logger.Log.LoggerFactory
        );

    /// <summary>
    /// This pairs Initialize with Uninitialize. The async routing continuation also checks it to
    /// detect an Uninitialize that happened while routing was awaited.
    /// </summary>
    private bool _isInitialized;
    /// <summary>
    /// Set only after both device and source are assigned. It makes routing run once per
    /// initialization and gates playback.
    /// </summary>
    private bool _isAudioPlayerRouted;
    private ViewModels.ObvotoDevice.ObvotoDevicePropertiesViewModel? _obvotoDevicePropertiesViewModel;
    /// <summary>
    /// Created only on the XLR Pro path. It stays non-null even when setup yields no device, so
    /// Uninitialize still tears it down.
    /// </summary>
    private Helpers.WizardXlrProAudioRoutingHelper? _xlrProRoutingHelper;

    /// <summary>
    /// The player is created here so mute and routing have a player to act on. Texts reflect the
    /// default IsXLRPro value of false until the property is set.
    /// </summary>
    public WizardAudioSampleControl()
    {
        InitializeComponent();
        UpdateTexts();
        EnsureMediaPlayer();
    }

    public void Initialize(
        ViewModels.ObvotoDevice.ObvotoDevicePropertiesViewModel obvotoDevicePropertiesViewModel
    )
    {
        // A repeated Initialize is ignored until Uninitialize clears the flag.
        if (_isInitialized)
        {
            _logger.LogInformation(
                "Onboarding Wizard Audio Sample: Initialize called but already initialized. Skipping."
            );
            return;
        }

        _logger.LogInformation(
            "Onboarding Wizard Audio Sample: Initializing (IsXLRPro={IsXLRPro}).",
            IsXLRPro
        );

        _obvotoDevicePropertiesViewModel = obvotoDevicePropertiesViewModel;

        // Uninitialize disposes the player and detaches it, so a second Initialize needs a new one
        // created here.
        EnsureMediaPlayer();
        // Each initialization restarts muted, whatever the user chose last time.
        _isAudioPlayerMuted = true;
        ApplyMuteState();

        // The flag is set before routing starts, so the check after the await sees true even
        // when a routing step completes synchronously.
        _isInitialized = true;
        // This is a fire-and-forget async void call. Initialize returns and sets the waveform
        // source while routing is still pending.
        RouteAndPlayAudioSample();

        try
        {
            Waveform.Source = _wizardWaveformPlayingLight;
        }
        catch (Exception e)
        {
            _logger.LogError(
                e,
                "Onboarding Wizard Audio Sample: Failed to set source of wave form lottie animations."
            );
            // ignore
        }
    }

    public void Uninitialize()
    {
        if (!_isInitialized)
        {
            return;
        }

        _logger.LogInformation("Onboarding Wizard Audio Sample: Uninitializing.");

        // Muting first silences output before the player is paused and disposed.
        _isAudioPlayerMuted = true;
        ApplyMuteState();

        try
        {
            AudioPlayer.MediaPlayer.Pause();
            AudioPlayer.MediaPlayer.Position = System.TimeSpan.Zero;
            // Detaching the player after disposing it leaves AudioPlayer.MediaPlayer null, which
            // is the condition EnsureMediaPlayer checks to build a fresh player.
            AudioPlayer.MediaPlayer.Dispose();
            AudioPlayer.SetMediaPlayer(null);
        }
        catch (Exception e)
        {
            _logger.LogError(
                e,
                "Onboarding Wizard Audio Sample: Failed to stop audio sample."
            );
            // ignore
        }

        if (_xlrProRoutingHelper is not null)
        {
            try
            {
                _xlrProRoutingHelper.Teardown();
            }
            catch (Exception e)
            {
                _logger.LogError(
                    e,
                    "Onboarding Wizard Audio Sample: Failed to tear down XLR Pro routing."
                );
                // ignore
            }

            // Clearing the field lets the next XLR Pro initialization create a new helper.
            _xlrProRoutingHelper = null;
        }

        // Resetting both flags lets the next Initialize route again and lets the pending routing
        // continuation skip playback.
        _isAudioPlayerRouted = false;
        _isInitialized = false;
    }

    /// <summary>
    ///     Routes audio through the channel Obvoto device.
    ///     Then plays an audio sample.
    /// </summary>
    private async void RouteAndPlayAudioSample()
    {
        _logger.LogInformation(
            "Onboarding Wizard Audio Sample: RouteAndPlayAudioSample starting."
        );

        // Routing reports success only through _isAudioPlayerRouted and not through a return
        // value.
        await RouteAudioPlayerToObvotoDeviceOutput();

        // This covers a missing view model, a null device information result or a failed
        // assignment. If the player was already routed, the early return in routing leaves the
        // flag true and playback proceeds.
        if (!_isAudioPlayerRouted)
        {
            _logger.LogWarning(
                "Onboarding Wizard Audio Sample: Audio player was not routed. Playback will not start."
            );
            return;
        }

        // Either check can stop playback after an Uninitialize, depending on which routing step
        // was running when it happened.
        if (!_isInitialized)
        {
            // If the user backed out during routing, do not play.
            _logger.LogWarning(
                "Onboarding Wizard Audio Sample: Control was uninitialized during routing. Skipping playback."
            );
            return;
        }

        try
        {
            // Looping is enabled on the player, so the sample repeats until Uninitialize. It stays
            // inaudible unless the user has unmuted.
            AudioPlayer.MediaPlayer.Play();
            _logger.LogInformation(
                "Onboarding Wizard Audio Sample: MediaPlayer.Play() called successfully."
            );
        }
        catch (Exception e)
        {
            _logger.LogError(
                e,
                "Onboarding Wizard Audio Sample: Failed to play audio sample."
            );
            // ignore
        }
    }

    /// <summary>
    /// Handlers and looping are configured only on a newly created player, so repeated calls
    /// neither attach duplicate handlers nor replace a working player.
    /// </summary>
    private void EnsureMediaPlayer()
    {
        try
        {
            if (AudioPlayer.MediaPlayer is null)
            {
                AudioPlayer.SetMediaPlayer(new Windows.Media.Playback.MediaPlayer());
                AudioPlayer.MediaPlayer.MediaFailed += MediaPlayer_MediaFailed;
                AudioPlayer.MediaPlayer.MediaOpened += MediaPlayer_MediaOpened;
                AudioPlayer.MediaPlayer.IsLoopingEnabled = true;
            }
        }
        catch (Exception e)
        {
            _logger.LogError(
                e,
                "Onboarding Wizard Audio Sample: Failed to configure media player."
            );
            // ignore
        }
    }

    private void MuteButton_Click(object sender, RoutedEventArgs e)
    {
        // Each click flips the shared flag, for example muted to unmuted, then reapplies it
        // everywhere.
        _isAudioPlayerMuted = !_isAudioPlayerMuted;
        ApplyMuteState();
    }

    /// <summary>
    /// The button and waveform are updated before the player, so the visuals still change if the
    /// player call throws, for example when no player exists.
    /// </summary>
    private void ApplyMuteState()
    {
        MuteButton.IsChecked = _isAudioPlayerMuted;
        UpdateWaveFormColor();

        try
        {
            AudioPlayer.MediaPlayer.IsMuted = _isAudioPlayerMuted;
        }
        catch (Exception e)
        {
            _logger.LogError(
                e,
                "Onboarding Wizard Audio Sample: Failed to apply mute state to audio sample."
            );
            // ignore
        }
    }

    private async Task RouteAudioPlayerToObvotoDeviceOutput()
    {
        // Without a view model there is no device to route to. Once routed, later calls do nothing
        // until Uninitialize resets the flag.
        if (_isAudioPlayerRouted || _obvotoDevicePropertiesViewModel is null)
        {
            return;
        }

        if (IsXLRPro)
        {
            // The helper is stored before awaiting so Uninitialize can tear it down even if it
            // runs during setup.
            _xlrProRoutingHelper = new Helpers.WizardXlrProAudioRoutingHelper();
            var deviceInformation = await _xlrProRoutingHelper.SetupAsync();
            if (deviceInformation is not null)
            {
                try
                {
                    // The device is assigned before the source, so the sample opens on the chosen
                    // device.
                    AudioPlayer.MediaPlayer
                        .AudioDevice = deviceInformation;
                    AudioPlayer.Source =
                        Windows.Media.Core.MediaSource.CreateFromUri(new System.Uri(AudioSampleUri));
                    _isAudioPlayerRouted = true;

                    _logger.LogInformation(
                        "Onboarding Wizard Audio Sample: Routed MediaPlayer to XLR Pro software input device."
                    );
                }
                catch (Exception e)
                {
                    _logger.LogError(
                        e,
                        "Onboarding Wizard Audio Sample: Failed to assign software input device to MediaPlayer."
                    );
                    // ignore
                }
            }
            else
            {
                _logger.LogWarning(
                    "Onboarding Wizard Audio Sample: XLR Pro routing helper returned null DeviceInformation. Audio sample will not play through headphones."
                );
            }

            // The XLR Pro path ends here and never falls back to the hardware output path.
            return;
        }

        // On the non-XLR path the sample plays through the Obvoto hardware output device taken
        // from the view model.
        if (_obvotoDevicePropertiesViewModel.ObvotoHardwareOutputDeviceModel is null)
        {
            _logger.LogWarning(
                "Onboarding Wizard Audio Sample: ObvotoHardwareOutputDeviceModel is null. Cannot route audio."
            );
            return;
        }

        var outputDeviceInformation =
            await _obvotoDevicePropertiesViewModel.ObvotoHardwareOutputDeviceModel
                .GetDeviceInformationAsync();
        if (outputDeviceInformation is not null)
        {
            try
            {
                AudioPlayer.MediaPlayer.AudioDevice = outputDeviceInformation;
                AudioPlayer.Source =
                    Windows.Media.Core.MediaSource.CreateFromUri(new System.Uri(AudioSampleUri));
                _isAudioPlayerRouted = true;

                _logger.LogInformation(
                    "Onboarding Wizard Audio Sample: Routed MediaPlayer to Obvoto hardware output device."
                );
            }
            catch (Exception e)
            {
                _logger.LogError(
                    e,
                    "Onboarding Wizard Audio Sample: Failed to route audio sample to Obvoto device output."
                );
                // ignore
            }
        }
        else
        {
            _logger.LogWarning(
                "Onboarding Wizard Audio Sample: GetDeviceInformationAsync returned null for Obvoto hardware output."
            );
        }
    }

    /// <summary>
    /// A theme switch changes only the tint. The mute state stays as it is.
    /// </summary>
    private void WizardAudioSampleControl_ActualThemeChanged(FrameworkElement sender, object args)
    {
        UpdateWaveFormColor();
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // The handler is attached only while the control is loaded and is removed in OnUnloaded.
        ActualThemeChanged += WizardAudioSampleControl_ActualThemeChanged;
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        ActualThemeChanged -= WizardAudioSampleControl_ActualThemeChanged;
    }

    private void UpdateWaveFormColor()
    {
        try
        {
            // The tint is chosen from the theme and the mute flag. For example, light and muted
            // gives black at alpha 0x23, and dark and unmuted gives opaque white.
            var newValue = ActualTheme == ElementTheme.Light
                ?
                // light
                _isAudioPlayerMuted
                    // 14% black
                    ? Windows.UI.Color.FromArgb(0x23, 0x00, 0x00, 0x00)
                    // 100% black
                    : Windows.UI.Color.FromArgb(0xFF, 0x15, 0x15, 0x15)
                :
                // dark
                _isAudioPlayerMuted
                    // 24% white
                    ? Windows.UI.Color.FromArgb(0x3D, 0xFF, 0xFF, 0xFF)
                    // 100% white
                    : Windows.UI.Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF);

            // Writing the animation's Color_151515 property retints the running waveform in place.
            _wizardWaveformPlayingLight.Color_151515 = newValue;
        }
        catch (Exception e)
        {
            _logger.LogError(
                e,
                "Onboarding Wizard Audio Sample: Failed to update wave form color."
            );
            // ignore
        }
    }

    private void MediaPlayer_MediaFailed(Windows.Media.Playback.MediaPlayer sender,
        Windows.Media.Playback.MediaPlayerFailedEventArgs args)
    {
        // The failure details come from the event args and are only logged. Playback state is left
        // unchanged.
        _logger.LogError(
            "Onboarding Wizard Audio Sample: Audio sample playback failed. Error: {Error}, Message: {Message}, Extended Error Code Message: {ExtMessage}",
            args.Error,
            args.ErrorMessage,
            args.ExtendedErrorCode.Message
        );
    }

    private void MediaPlayer_MediaOpened(Windows.Media.Playback.MediaPlayer sender, object args)
    {
        _logger.LogInformation("Onboarding Wizard Audio Sample: Audio sample playback opened successfully.");
    }

    /// <summary>
    /// The default of false selects the non-XLR texts and routing path. OnIsXLRProChanged runs on
    /// every change.
    /// </summary>
    public static readonly DependencyProperty IsXLRProProperty = DependencyProperty.Register(
        nameof(IsXLRPro),
        typeof(bool),
        typeof(WizardAudioSampleControl),
        new PropertyMetadata(false, OnIsXLRProChanged)
    );

    private static void OnIsXLRProChanged(
        DependencyObject d,
        DependencyPropertyChangedEventArgs e
    )
    {
        // The static callback forwards the change to the owning instance so its texts match the
        // new value.
        if (d is WizardAudioSampleControl control)
        {
            control.UpdateTexts();
        }
    }

    private void UpdateTexts()
    {
        // XLR Pro hides the header, uses the XLR Pro sub text key and centers it. Otherwise the
        // header is shown and the sub text is left aligned.
        HeaderTextBlock.Visibility = IsXLRPro ? Visibility.Collapsed : Visibility.Visible;
        SubTextBlock.Text = BaseClasses.WinUI.Localization.LocalizedString.Get(IsXLRPro ? "OnboardingWizard_AudioSample_SubText_XLRPro" : "OnboardingWizard_AudioSample_Subtext");
        SubTextBlock.HorizontalAlignment = IsXLRPro ? HorizontalAlignment.Center : HorizontalAlignment.Left;
    }
}
