/*
 * Plays a looping audio sample through the connected device's output during onboarding, with a
 * mute toggle and a Lottie waveform whose color follows the theme and the mute state. Initialize
 * stores the device view model, forces the muted state, sets the animation source, marks the
 * control initialized and then starts routing without awaiting it. Routing picks an output device
 * either from the XLR Pro routing helper or from the view model's hardware output model. Playback
 * starts only if routing succeeded and the control is still initialized afterwards. Uninitialize
 * detaches and disposes the player, tears down the helper and resets the flags, so a later
 * Initialize builds a fresh player and routes again.
 */
using Obvoto.BaseClasses.Core.Logger;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.Helpers;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Threading.Tasks;
using Windows.Devices.Enumeration;
using Windows.Media.Core;
using Windows.Media.Playback;

namespace Obvoto.WaveLink.Views.Onboarding.Device;

public sealed partial class WizardAudioSampleControl : UserControl
{
    /// <summary>
    /// Its change callback only refreshes the texts, but routing reads it when Initialize runs, so
    /// it must be set before Initialize to take the XLR Pro path.
    /// </summary>
    public static readonly DependencyProperty IsXLRProProperty = DependencyProperty.Register(nameof(IsXLRPro), typeof(bool), typeof(WizardAudioSampleControl), new PropertyMetadata(default(bool), OnIsXLRProChanged));
    public bool IsXLRPro { get => (bool)GetValue(IsXLRProProperty); set => SetValue(IsXLRProProperty, value); }

    /// <summary>
    /// Starts true so the sample is silent until the user unmutes it, and Initialize and
    /// Uninitialize reset it to true.
    /// </summary>
    private bool _isAudioPlayerMuted = true;
    /// <summary>
    /// Pairs Initialize with Uninitialize and is checked again after routing's await to detect an
    /// Uninitialize that happened meanwhile.
    /// </summary>
    private bool _isInitialized;
    /// <summary>
    /// Set only once both the audio device and the source are assigned, and checked so routing runs
    /// at most once per initialization.
    /// </summary>
    private bool _isAudioPlayerRouted;
    private ObvotoDevicePropertiesViewModel? _obvotoDevicePropertiesViewModel;
    /// <summary>
    /// Exists only while XLR Pro routing is active and is cleared after teardown in Uninitialize.
    /// </summary>
    private WizardXlrProAudioRoutingHelper? _xlrProRoutingHelper;
    /// <summary>
    /// A single animation instance whose color property is rewritten in place by
    /// UpdateWaveFormColor.
    /// </summary>
    private readonly GeneratedLottieAnimations.WizardWaveformPlayingLight _wizardWaveformPlayingLight = new();

    private const string AudioSampleUri = "ms-appx:///Assets/WizardAudioSample.mp3";
    private readonly ILogger<WizardAudioSampleControl> _logger = Log.LoggerFactory.CreateLogger<WizardAudioSampleControl>();

    public WizardAudioSampleControl()
    {
        InitializeComponent();
        UpdateTexts();
        // Gives the player element a media player before any mute state or routing touches it.
        EnsureMediaPlayer();
    }

    public void Initialize(ObvotoDevicePropertiesViewModel obvotoDevicePropertiesViewModel)
    {
        // Repeated calls are ignored until Uninitialize clears the flag.
        if (_isInitialized)
        {
            _logger.LogInformation("Onboarding Wizard Audio Sample: Initialize called but already initialized. Skipping.");
            return;
        }

        _logger.LogInformation("Onboarding Wizard Audio Sample: Initializing (IsXLRPro={IsXLRPro}).", IsXLRPro);
        _obvotoDevicePropertiesViewModel = obvotoDevicePropertiesViewModel;

        // After an Uninitialize the old player was detached and disposed, so this attaches a new
        // one with its handlers and looping.
        EnsureMediaPlayer();
        // Each initialization starts muted, and ApplyMuteState syncs the toggle button, waveform
        // color and player to that state.
        _isAudioPlayerMuted = true;
        ApplyMuteState();

        try
        {
            Waveform.Source = _wizardWaveformPlayingLight;
        }
        catch (Exception exception)
        {
            _logger.LogError(exception, "Onboarding Wizard Audio Sample: Failed to set source of wave form lottie animations.");
        }

        // Set before routing starts so the post-await check in RouteAndPlayAudioSample passes
        // unless Uninitialize runs in between.
        _isInitialized = true;
        // Async void: Initialize returns before the device lookup finishes, and any failure is
        // only logged.
        RouteAndPlayAudioSample();
    }

    public void Uninitialize()
    {
        if (!_isInitialized)
        {
            return;
        }

        _logger.LogInformation("Onboarding Wizard Audio Sample: Uninitializing.");
        _isAudioPlayerMuted = true;
        ApplyMuteState();

        try
        {
            // The player is captured before it is detached so it can still be paused, rewound and
            // disposed afterwards.
            MediaPlayer mediaPlayer = AudioPlayer.MediaPlayer;
            AudioPlayer.SetMediaPlayer(null);
            mediaPlayer.Pause();
            mediaPlayer.Position = TimeSpan.Zero;
            mediaPlayer.Dispose();
        }
        catch (Exception exception)
        {
            _logger.LogError(exception, "Onboarding Wizard Audio Sample: Failed to stop audio sample.");
        }

        // The helper is non-null only if the XLR Pro branch of routing ran.
        if (_xlrProRoutingHelper is not null)
        {
            try
            {
                _xlrProRoutingHelper.Teardown();
            }
            catch (Exception exception)
            {
                _logger.LogError(exception, "Onboarding Wizard Audio Sample: Failed to tear down XLR Pro routing.");
            }
            _xlrProRoutingHelper = null;
        }

        // Clearing the routed flag lets the next Initialize route again, because routing returns
        // early while it is true.
        _isAudioPlayerRouted = false;
        _isInitialized = false;
    }

    /// <summary>
    /// Routes the <see cref="AudioPlayer"/> to headphone output and plays the audio sample.
    /// </summary>
    private async void RouteAndPlayAudioSample()
    {
        _logger.LogInformation("Onboarding Wizard Audio Sample: RouteAndPlayAudioSample starting.");
        // Routing failures are caught and logged inside, so the only signal here is whether the
        // routed flag was set.
        await RouteAudioPlayerToObvotoDeviceOutput();

        if (!_isAudioPlayerRouted)
        {
            _logger.LogWarning("Onboarding Wizard Audio Sample: Audio player was not routed. Playback will not start.");
            return;
        }

        // If Uninitialize ran during the await, the player was detached and disposed, so playback
        // must not start.
        if (!_isInitialized)
        {
            _logger.LogWarning("Onboarding Wizard Audio Sample: Control was uninitialized during routing. Skipping playback.");
            return;
        }

        try
        {
            AudioPlayer.MediaPlayer.Play();
            _logger.LogInformation("Onboarding Wizard Audio Sample: MediaPlayer.Play() called successfully.");
        }
        catch (Exception exception)
        {
            _logger.LogError(exception, "Onboarding Wizard Audio Sample: Failed to play audio sample.");
        }
    }

    private void EnsureMediaPlayer()
    {
        try
        {
            // A player is created only when none is attached, so the calls from the constructor
            // and Initialize don't add duplicate handlers.
            if (AudioPlayer.MediaPlayer is null)
            {
                AudioPlayer.SetMediaPlayer(new MediaPlayer());
                AudioPlayer.MediaPlayer.MediaFailed += MediaPlayer_MediaFailed;
                AudioPlayer.MediaPlayer.MediaOpened += MediaPlayer_MediaOpened;
                // The sample repeats until Uninitialize pauses the player.
                AudioPlayer.MediaPlayer.IsLoopingEnabled = true;
            }
        }
        catch (Exception exception)
        {
            _logger.LogError(exception, "Onboarding Wizard Audio Sample: Failed to configure media player.");
        }
    }

    private void MuteButton_Click(object sender, RoutedEventArgs e)
    {
        // Flips only the local flag, and ApplyMuteState pushes it to the button, waveform and
        // player.
        _isAudioPlayerMuted = !_isAudioPlayerMuted;
        ApplyMuteState();
    }

    private void ApplyMuteState()
    {
        MuteButton.IsChecked = _isAudioPlayerMuted;
        UpdateWaveFormColor();

        try
        {
            // If no player is attached the exception is caught and logged, and the button and
            // waveform have already been updated.
            AudioPlayer.MediaPlayer.IsMuted = _isAudioPlayerMuted;
        }
        catch (Exception exception)
        {
            _logger.LogError(exception, "Onboarding Wizard Audio Sample: Failed to apply mute state to audio sample.");
        }
    }

    /// <summary>
    /// Routes the <see cref="AudioPlayer"/> output to the connected Obvoto device.
    /// For XLR Pro devices, uses <see cref="WizardXlrProAudioRoutingHelper"/> to obtain the software device.
    /// </summary>
    private async Task RouteAudioPlayerToObvotoDeviceOutput()
    {
        // Returns at once when already routed or when Initialize has not supplied a view model.
        if (_isAudioPlayerRouted || _obvotoDevicePropertiesViewModel is null)
        {
            return;
        }

        if (IsXLRPro)
        {
            // A new helper is created for each routing attempt, and SetupAsync yields the device
            // to play through or null.
            _xlrProRoutingHelper = new WizardXlrProAudioRoutingHelper();
            DeviceInformation? deviceInformation = await _xlrProRoutingHelper.SetupAsync();

            if (deviceInformation is not null)
            {
                try
                {
                    // The source is assigned only after the device assignment succeeds, and the
                    // routed flag only after both succeed.
                    AudioPlayer.MediaPlayer.AudioDevice = deviceInformation;
                    AudioPlayer.Source = MediaSource.CreateFromUri(new Uri(AudioSampleUri));
                    _isAudioPlayerRouted = true;
                    _logger.LogInformation("Onboarding Wizard Audio Sample: Routed MediaPlayer to XLR Pro software input device.");
                }
                catch (Exception exception)
                {
                    _logger.LogError(exception, "Onboarding Wizard Audio Sample: Failed to assign software input device to MediaPlayer.");
                }
            }
            else
            {
                _logger.LogWarning("Onboarding Wizard Audio Sample: XLR Pro routing helper returned null DeviceInformation. Audio sample will not play through headphones.");
            }
        }
        else if (_obvotoDevicePropertiesViewModel.ObvotoHardwareOutputDeviceModel is not null)
        {
            // Non-XLR Pro path: asks the hardware output model for its device and leaves the
            // sample unrouted if it returns null.
            DeviceInformation? deviceInformation = await _obvotoDevicePropertiesViewModel.ObvotoHardwareOutputDeviceModel.GetDeviceInformationAsync();

            if (deviceInformation is not null)
            {
                try
                {
                    AudioPlayer.MediaPlayer.AudioDevice = deviceInformation;
                    AudioPlayer.Source = MediaSource.CreateFromUri(new Uri(AudioSampleUri));
                    _isAudioPlayerRouted = true;
                    _logger.LogInformation("Onboarding Wizard Audio Sample: Routed MediaPlayer to Obvoto hardware output device.");
                }
                catch (Exception exception)
                {
                    _logger.LogError(exception, "Onboarding Wizard Audio Sample: Failed to route audio sample to Obvoto device output.");
                }
            }
            else
            {
                _logger.LogWarning("Onboarding Wizard Audio Sample: GetDeviceInformationAsync returned null for Obvoto hardware output.");
            }
        }
        else
        {
            _logger.LogWarning("Onboarding Wizard Audio Sample: ObvotoHardwareOutputDeviceModel is null. Cannot route audio.");
        }
    }

    private void WizardAudioSampleControl_ActualThemeChanged(FrameworkElement sender, object args)
    {
        UpdateWaveFormColor();
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Theme handling is attached only while the control is loaded and is detached again on
        // unload.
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
            // Light theme muted gives black at alpha 35 and unmuted gives opaque (21,21,21), while
            // dark theme muted gives white at alpha 61 and unmuted gives opaque white, so the
            // muted state shows as a faded waveform.
            Windows.UI.Color color = ActualTheme == ElementTheme.Light
                ? _isAudioPlayerMuted ? Windows.UI.Color.FromArgb(35, 0, 0, 0) : Windows.UI.Color.FromArgb(255, 21, 21, 21)
                : _isAudioPlayerMuted ? Windows.UI.Color.FromArgb(61, 255, 255, 255) : Windows.UI.Color.FromArgb(255, 255, 255, 255);

            // Assigning the generated animation's color property recolors the waveform in place
            // without reloading the source.
            _wizardWaveformPlayingLight.Color_151515 = color;
        }
        catch (Exception exception)
        {
            _logger.LogError(exception, "Onboarding Wizard Audio Sample: Failed to update wave form color.");
        }
    }

    private void MediaPlayer_MediaFailed(MediaPlayer sender, MediaPlayerFailedEventArgs args)
    {
        // Logs the error kind, its message and the extended error code's message.
        _logger.LogError("Onboarding Wizard Audio Sample: Audio sample playback failed. Error: {Error}, Message: {Message}, Extended Error Code Message: {ExtMessage}", args.Error, args.ErrorMessage, args.ExtendedErrorCode.Message);
    }

    private void MediaPlayer_MediaOpened(MediaPlayer sender, object args)
    {
        _logger.LogInformation("Onboarding Wizard Audio Sample: Audio sample playback opened successfully.");
    }

    private static void OnIsXLRProChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // Static callback, so the changed object is cast back to this control before its texts are
        // updated.
        if (d is WizardAudioSampleControl wizardAudioSampleControl)
        {
            wizardAudioSampleControl.UpdateTexts();
        }
    }

    private void UpdateTexts()
    {
        // For XLR Pro the header is hidden and the subtext uses a different localized key and is
        // centered.
        HeaderTextBlock.Visibility = IsXLRPro ? Visibility.Collapsed : Visibility.Visible;
        SubTextBlock.Text = LocalizedString.Get(IsXLRPro ? "OnboardingWizard_AudioSample_SubText_XLRPro" : "OnboardingWizard_AudioSample_Subtext");
        SubTextBlock.HorizontalAlignment = IsXLRPro ? HorizontalAlignment.Center : HorizontalAlignment.Left;
    }
}
