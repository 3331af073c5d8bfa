using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Obvoto.Studio.Services;
using Obvoto.Studio.ViewModels;
using Obvoto.Studio.ViewModels.Hud;
using Windows.Media.Playback;

namespace Obvoto.Studio.Ui;

/// <summary>
/// The capture page's preview: the capture's video (and audio) sources played by a media player
/// element, or, when the preview controller supports it and swap-chain rendering is asked for,
/// drawn by the controller into a swap-chain panel; the camera HUD over it, and a white flash for
/// snapshots. A suspended preview is hidden and its sources are released.
/// </summary>
public sealed partial class AudioVideoPlayer : UserControl
{
    public static readonly DependencyProperty VideoSourceProperty = DependencyProperty.Register(
        nameof(VideoSource), typeof(IMediaPlaybackSource), typeof(AudioVideoPlayer), new PropertyMetadata(null, OnSourceChanged));

    public static readonly DependencyProperty AudioSourceProperty = DependencyProperty.Register(
        nameof(AudioSource), typeof(IMediaPlaybackSource), typeof(AudioVideoPlayer), new PropertyMetadata(null, OnSourceChanged));

    public static readonly DependencyProperty PreviewControllerProperty = DependencyProperty.Register(
        nameof(PreviewController), typeof(IPreviewController), typeof(AudioVideoPlayer), new PropertyMetadata(null, OnRenderingChanged));

    public static readonly DependencyProperty UseSwapChainRenderingProperty = DependencyProperty.Register(
        nameof(UseSwapChainRendering), typeof(bool), typeof(AudioVideoPlayer), new PropertyMetadata(false, OnRenderingChanged));

    public static readonly DependencyProperty IsPreviewSuspendedProperty = DependencyProperty.Register(
        nameof(IsPreviewSuspended), typeof(bool), typeof(AudioVideoPlayer), new PropertyMetadata(false, OnRenderingChanged));

    public static readonly DependencyProperty StatusProperty = DependencyProperty.Register(
        nameof(Status), typeof(MediaPlayerStatus), typeof(AudioVideoPlayer), new PropertyMetadata(MediaPlayerStatus.Stopped));

    public static readonly DependencyProperty IsRecordingProperty = DependencyProperty.Register(
        nameof(IsRecording), typeof(bool), typeof(AudioVideoPlayer), new PropertyMetadata(false, OnIsRecordingChanged));

    public static readonly DependencyProperty CameraHudProperty = DependencyProperty.Register(
        nameof(CameraHud), typeof(CameraHudViewModel), typeof(AudioVideoPlayer), new PropertyMetadata(null, OnCameraHudChanged));

    public static readonly DependencyProperty IsCameraHudShownProperty = DependencyProperty.Register(
        nameof(IsCameraHudShown), typeof(bool), typeof(AudioVideoPlayer), new PropertyMetadata(false, OnCameraHudChanged));

    private const double RecordingBorderThickness = 2;

    private readonly MediaPlayerElement _videoElement = new() { AreTransportControlsEnabled = false, Stretch = Stretch.Uniform };
    private readonly MediaPlayer _audioPlayer = new();
    private readonly SwapChainPanel _swapChainPanel = new();
    private readonly CameraHudView _cameraHudView = new() { VerticalAlignment = VerticalAlignment.Bottom };
    private readonly Border _recordingBorder = new() { BorderBrush = new SolidColorBrush(Microsoft.UI.Colors.Red), IsHitTestVisible = false };
    private readonly Border _flash = new() { Background = new SolidColorBrush(Microsoft.UI.Colors.White), Opacity = 0, IsHitTestVisible = false };
    private IPreviewController? _swapChainController;

    public AudioVideoPlayer()
    {
        var root = new Grid();
        root.Children.Add(_videoElement);
        root.Children.Add(_swapChainPanel);
        root.Children.Add(_cameraHudView);
        root.Children.Add(_recordingBorder);
        root.Children.Add(_flash);
        Content = root;

        _swapChainPanel.SizeChanged += (_, _) => UpdateSwapChainSize();
        Unloaded += (_, _) => DetachPreview();
        UpdateRendering();
        UpdateCameraHud();
    }

    public IMediaPlaybackSource? VideoSource { get => (IMediaPlaybackSource?)GetValue(VideoSourceProperty); set => SetValue(VideoSourceProperty, value); }

    public IMediaPlaybackSource? AudioSource { get => (IMediaPlaybackSource?)GetValue(AudioSourceProperty); set => SetValue(AudioSourceProperty, value); }

    internal IPreviewController? PreviewController { get => (IPreviewController?)GetValue(PreviewControllerProperty); set => SetValue(PreviewControllerProperty, value); }

    public bool UseSwapChainRendering { get => (bool)GetValue(UseSwapChainRenderingProperty); set => SetValue(UseSwapChainRenderingProperty, value); }

    public bool IsPreviewSuspended { get => (bool)GetValue(IsPreviewSuspendedProperty); set => SetValue(IsPreviewSuspendedProperty, value); }

    public MediaPlayerStatus Status { get => (MediaPlayerStatus)GetValue(StatusProperty); set => SetValue(StatusProperty, value); }

    public bool IsRecording { get => (bool)GetValue(IsRecordingProperty); set => SetValue(IsRecordingProperty, value); }

    internal CameraHudViewModel? CameraHud { get => (CameraHudViewModel?)GetValue(CameraHudProperty); set => SetValue(CameraHudProperty, value); }

    public bool IsCameraHudShown { get => (bool)GetValue(IsCameraHudShownProperty); set => SetValue(IsCameraHudShownProperty, value); }

    /// <summary>Room kept free under the HUD, e.g. for a command bar drawn over the video.</summary>
    public double CameraHudBottomInset
    {
        get => _cameraHudView.BottomInset;
        set => _cameraHudView.BottomInset = value;
    }

    /// <summary>The player status that a preview renderer's status stands for.</summary>
    internal static MediaPlayerStatus GetMediaPlayerStatus(PreviewRendererStatus status) => status switch
    {
        PreviewRendererStatus.Playing => MediaPlayerStatus.Playing,
        PreviewRendererStatus.Error => MediaPlayerStatus.Failed,
        _ => MediaPlayerStatus.Stopped,
    };

    /// <summary>Stops the preview and lets go of the sources, e.g. before the page goes away.</summary>
    public void DetachPreview()
    {
        _swapChainController?.StopPreview();
        _swapChainController = null;
        _videoElement.Source = null;
        _audioPlayer.Source = null;
    }

    /// <summary>A short white flash over the preview, as a snapshot is taken.</summary>
    public void Flash()
    {
        var fade = new DoubleAnimation { From = 1, To = 0, Duration = TimeSpan.FromMilliseconds(300) };
        Storyboard.SetTarget(fade, _flash);
        Storyboard.SetTargetProperty(fade, nameof(Opacity));
        var storyboard = new Storyboard();
        storyboard.Children.Add(fade);
        storyboard.Begin();
    }

    private static void OnSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((AudioVideoPlayer)d).UpdateRendering();

    private static void OnRenderingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((AudioVideoPlayer)d).UpdateRendering();

    private static void OnIsRecordingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var player = (AudioVideoPlayer)d;
        player._recordingBorder.BorderThickness = new Thickness(player.IsRecording ? RecordingBorderThickness : 0);
    }

    private static void OnCameraHudChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((AudioVideoPlayer)d).UpdateCameraHud();

    private void UpdateCameraHud()
    {
        _cameraHudView.ViewModel = CameraHud;
        _cameraHudView.Visibility = IsCameraHudShown && CameraHud is not null ? Visibility.Visible : Visibility.Collapsed;
    }

    private void UpdateRendering()
    {
        var controller = PreviewController;
        bool useSwapChain = UseSwapChainRendering && controller is { IsSwapChainSupported: true };

        if (IsPreviewSuspended)
        {
            DetachPreview();
            Visibility = Visibility.Collapsed;
            return;
        }

        Visibility = Visibility.Visible;
        _swapChainPanel.Visibility = useSwapChain ? Visibility.Visible : Visibility.Collapsed;
        _videoElement.Visibility = useSwapChain ? Visibility.Collapsed : Visibility.Visible;

        if (useSwapChain)
        {
            _videoElement.Source = null;
            if (!ReferenceEquals(_swapChainController, controller))
            {
                _swapChainController?.StopPreview();
                _swapChainController = controller;
                if (XamlRoot is { } xamlRoot)
                {
                    controller!.SetXamlRoot(xamlRoot);
                }

                controller!.InitializeSwapChain(_swapChainPanel);
                UpdateSwapChainSize();
            }
        }
        else
        {
            _swapChainController?.StopPreview();
            _swapChainController = null;
            _videoElement.Source = VideoSource;
        }

        // The audio of the capture plays beside the video; the video element's own audio is the
        // video source's.
        _audioPlayer.Source = AudioSource;
        if (AudioSource is not null)
        {
            _audioPlayer.Play();
        }
    }

    private void UpdateSwapChainSize()
    {
        if (_swapChainController is null || _swapChainPanel.ActualWidth <= 0 || _swapChainPanel.ActualHeight <= 0)
        {
            return;
        }

        float scale = (float)(XamlRoot?.RasterizationScale ?? 1.0);
        _swapChainController.SetSwapChainSize(
            (uint)Math.Round(_swapChainPanel.ActualWidth * scale),
            (uint)Math.Round(_swapChainPanel.ActualHeight * scale),
            scale);
    }
}
