using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.WaveLink.AppLogic.Services;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml.Media.Imaging;
using Windows.Storage.Pickers;

namespace Obvoto.WaveLink.ViewModels;

/// <summary>
///     The VM that backs the loading/getting started screen.
///     Exposes a <see cref="Status" /> that updates as the startup pipeline progresses,
///     and a <see cref="HasLoadingImage" /> flag so the VM can instruct the view to fall back to the built-in logo when
///     no image is configured.
/// </summary>
internal sealed class LoadingViewModel :
    ObservableObject,
    IDisposable
{
    private static readonly string[] _imageExtensions = [".jpg", ".jpeg", ".png", ".bmp", ".gif"];
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly ILoadingStatusService _loadingStatus;
    private readonly ILogger<LoadingViewModel> _logger;

    private Microsoft.UI.Xaml.Media.Imaging.BitmapImage? _loadingImageSource;
    private bool _hasLoadingImage;
    private Obvoto.WaveLink.AppLogic.Services.LoadingStatus _status;
    /// <summary>
    /// Starts as an empty array, never null, so a view formatting the status always has arguments
    /// to pass.
    /// </summary>
    private object[] _statusFormatArgs = Array.Empty<object>();

    /// <summary>
    ///     The current <see cref="LoadingStatus" /> as reported by <see cref="ILoadingStatusService" />.
    /// </summary>
    public LoadingStatus Status
    {
        get => _status;
        private set => SetProperty(ref _status, value);
    }

    /// <summary>
    ///     The format arguments for the current status. Empty array when no parameters are needed.
    /// </summary>
    public object[] StatusFormatArgs
    {
        get => _statusFormatArgs;
        private set => SetProperty(ref _statusFormatArgs, value);
    }

    /// <summary>
    ///     The user-selected loading-screen image, or <c>null</c> when none is set or the file is missing/invalid.
    /// </summary>
    public BitmapImage? LoadingImageSource
    {
        get => _loadingImageSource;
        private set => SetProperty(ref _loadingImageSource, value);
    }

    /// <summary>
    ///     <c>true</c> when the VM has managed to load a user-selected image into <see cref="LoadingImageSource" />;
    ///     <c>false</c> when the view should fall back to the built-in logo.
    /// </summary>
    public bool HasLoadingImage
    {
        get => _hasLoadingImage;
        private set => SetProperty(ref _hasLoadingImage, value);
    }

    /// <summary>
    ///     Initializes a new instance of the <see cref="LoadingViewModel" /> class.
    /// </summary>
    public LoadingViewModel(
        ILoadingStatusService loadingStatus,
        IDispatcherQueueWrapper dispatcher,
        ILogger<LoadingViewModel> logger)
    {
        _loadingStatus = loadingStatus;
        _dispatcher = dispatcher;
        _logger = logger;

        // Fields are set directly rather than through the setters, so no change notification is
        // raised during construction and the view opens on whatever status the service already
        // holds.
        _status = _loadingStatus.Status;
        _statusFormatArgs = _loadingStatus.StatusFormatArgs;
        _loadingStatus.StatusChanged += OnStatusChanged;
    }

    public async Task InitializeAsync()
    {

    }

    /// <summary>
    /// Status and arguments are read inside the queued callback, not when the event fires, so they
    /// always form a matching pair, and several quick events may show only the latest values. The
    /// setters raise property changes, so they run on the dispatcher. If TryEnqueue fails, that
    /// update is dropped.
    /// </summary>
    private void OnStatusChanged(object? sender, EventArgs e)
    {
        _dispatcher.TryEnqueue(() =>
        {
            Status = _loadingStatus.Status;
            StatusFormatArgs = _loadingStatus.StatusFormatArgs;
        });
    }

    /// <inheritdoc />
    public void Dispose() => _loadingStatus.StatusChanged -= OnStatusChanged;
}
