/*
 * Presents one tutorial step: a title and descriptions localized once at construction, plus an
 * image or video whose path follows the app theme. The media path is a format string whose {0}
 * gets theme-light or theme-dark, and a theme change rebuilds the URI and raises notifications for
 * the media properties. Dispose detaches the theme handler, without which the watcher keeps this
 * instance referenced.
 */
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Theme;
using Windows.Media.Core;
using Windows.Media.Playback;

namespace Obvoto.WaveLink.ViewModels.Onboarding;

public partial class TutorialContentViewModel : ObservableObject, IDisposable
{
    private readonly IAppThemeWatcher _appThemeWatcher;
    private string _tutorialMediaSource;

    [ObservableProperty]
    private bool _hasBeenVisited;
    private Uri _tutorialMediaUri;

    public TutorialContentViewModel(string title, IList<string> descriptions, string mediaSource, IAppThemeWatcher appThemeWatcher, ILocalizationManager localizationManager)
    {
        _appThemeWatcher = appThemeWatcher;
        _tutorialMediaSource = mediaSource;
        _appThemeWatcher.AppThemeChanged += OnThemeChanged;

        TutorialTitle = localizationManager.Get(title);
        List<string> localizedDescriptions = [];
        localizedDescriptions.AddRange(descriptions.Select(localizationManager.Get));
        TutorialDescriptions = localizedDescriptions;

        TutorialMediaUri = GetTutorialMediaUri(_appThemeWatcher.AppTheme);
    }

    public string TutorialTitle { get; }

    public IList<string> TutorialDescriptions { get; }

    private Uri TutorialMediaUri
    {
        get => _tutorialMediaUri;
        set
        {
            _tutorialMediaUri = value;
            OnPropertyChanged(nameof(IsMediaImage));
            OnPropertyChanged(nameof(IsMediaVideo));

            if (IsMediaImage)
            {
                OnPropertyChanged(nameof(ImageSource));
            }

            if (IsMediaVideo)
            {
                OnPropertyChanged(nameof(VideoSource));
            }
        }
    }

    /// <summary>
    /// Image versus video is decided from the extension of the unformatted template, not the built
    /// URI; a template ending in neither leaves both sources null.
    /// </summary>
    public bool IsMediaImage => _tutorialMediaSource.EndsWith(".png", StringComparison.OrdinalIgnoreCase);

    public bool IsMediaVideo => _tutorialMediaSource.EndsWith(".mp4", StringComparison.OrdinalIgnoreCase);

    public Uri? ImageSource => IsMediaImage ? TutorialMediaUri : null;

    /// <summary>
    /// Each read creates a new MediaSource from the current URI.
    /// </summary>
    public IMediaPlaybackSource? VideoSource => IsMediaVideo ? MediaSource.CreateFromUri(TutorialMediaUri) : null;

    private void OnThemeChanged(object? sender, WindowsTheme e)
    {
        TutorialMediaUri = GetTutorialMediaUri(e);
    }

    /// <summary>
    /// Example: a template ending in {0}/step.png yields theme-light/step.png for the Light theme;
    /// every theme other than Light maps to theme-dark.
    /// </summary>
    private Uri GetTutorialMediaUri(WindowsTheme windowsTheme) =>
        new(string.Format(_tutorialMediaSource, windowsTheme == WindowsTheme.Light ? "theme-light" : "theme-dark"));

    public void Dispose()
    {
        _appThemeWatcher.AppThemeChanged -= OnThemeChanged;
    }
}
