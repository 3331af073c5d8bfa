using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.Core.Globalization;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.DriverUpdate;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Notifications;
using Obvoto.BaseClasses.WinUI.ViewModels;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Models;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.DataTypes;
using Obvoto.Studio.Models.EDID;
using Obvoto.Studio.Models.VideoDevice;
using Obvoto.Studio.ViewModels.Settings;
using Obvoto.Studio.ViewModels.Settings.Audio;
using Obvoto.Studio.ViewModels.Settings.Picture;
using Obvoto.Studio.ViewModels.Settings.Video;

namespace Obvoto.Studio.ViewModels.VideoDevice;

/// <summary>
/// One capture card or camera in the UI: its name, image and state as the sidebar and the capture
/// page show them, and the settings groups it offers. Model events may arrive off the UI thread,
/// so every property update is marshalled through the dispatcher.
/// </summary>
internal sealed partial class VideoDeviceViewModel : DeviceViewModel, IDisposable
{
    private readonly ISettingsService _settings;
    private readonly IEDIDModelFactory _edidModelFactory;
    private readonly IYearlyStatisticsRecorder _yearlyStatistics;
    private readonly IRegionalSettingsProvider _regionalSettings;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsInitialized))]
    public partial VideoDeviceStatus Status { get; private set; }

    [ObservableProperty]
    public partial InputSignalStatusModel SignalStatus { get; private set; }

    [ObservableProperty]
    public partial bool IsBusy { get; private set; }

    /// <summary>
    /// Service settings hidden behind the Ctrl key in the device info flyout.
    /// </summary>
    [ObservableProperty]
    public partial bool AreHiddenSettingsShown { get; set; }

    public VideoDeviceViewModel(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        ITaskWrapper task,
        ILocalizationManager localization,
        NotificationCenterViewModel notifications,
        DriverUpdateViewModel driverUpdates,
        ISettingsService settings,
        IEDIDModelFactory edidModelFactory,
        IYearlyStatisticsRecorder yearlyStatistics,
        IRegionalSettingsProvider regionalSettings)
        : base(dispatcher, task, localization, notifications, driverUpdates)
    {
        Model = model;
        _settings = settings;
        _edidModelFactory = edidModelFactory;
        _yearlyStatistics = yearlyStatistics;
        _regionalSettings = regionalSettings;

        // A name the user gave the device wins over the one it reports.
        var customName = _settings.Get(Configuration.Settings.DeviceName.WithScope(Model.Info.SettingsKey));
        Name = string.IsNullOrWhiteSpace(customName) ? Model.Info.Name : customName;
        SerialNumber = Model.Info.SerialNumber;
        Image = Model.Info.DeviceType.ToDeviceImageUri();
        Status = Model.Status;
        SignalStatus = Model.SignalStatus;
        IsBusy = Model.IsBusy;

        Model.StatusChanged += OnStatusChanged;
        Model.SignalStatusChanged += OnSignalStatusChanged;
        Model.BusyStateChanged += OnBusyStateChanged;
    }

    public IVideoDeviceModel Model { get; }

    public IDispatcherQueueWrapper Dispatcher => _dispatcher;

    public string Id => Model.Info.Id;

    public string ModelName => Model.Info.ModelName;

    public bool IsInitialized => Model.IsInitialized;

    /// <summary>
    /// False while the device is away; read again with every status change.
    /// </summary>
    public bool IsConnected => Model.Connection.IsConnected;

    public bool SupportsDriverUpdates => Model.DriverUpdates is not null;

    /// <summary>
    /// The sidebar glyph: a camera or a capture card.
    /// </summary>
    public string IconGlyph => Model.Info.DeviceType.ToNavigationGlyph(Model.IsCameraDevice);

    public Task InitializeAsync() => Model.InitializeAsync();

    public Task UninitializeAsync() => Model.UninitializeAsync();

    /// <summary>
    /// Renames the device from the info flyout. Blank names and the current name change nothing;
    /// a new name is stored for the device and shown at once.
    /// </summary>
    public void ApplyName(string newName)
    {
        if (!RenamableDeviceName.TryNormalize(newName, Name, out var normalized))
        {
            return;
        }

        _settings.Set(Configuration.Settings.DeviceName.WithScope(Model.Info.SettingsKey), normalized);
        Name = normalized;
        NameChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>Raised when the user renamed the device.</summary>
    public event EventHandler? NameChanged;

    public Task DismissColdBootPendingAsync() => Model.DismissColdBootPendingAsync();

    /// <summary>
    /// Runs after the user confirmed the reset dialog: the camera goes back to its factory
    /// settings.
    /// </summary>
    public Task<bool> ConfirmResetToFactoryDefaultsAsync() => Model.Camera_ResetToFactoryDefaultsAsync();

    public Task<IReadOnlyList<SettingItemViewModel>> CreateVideoSettingsAsync(IAudioVideoState audioVideoState) =>
        VideoSettingCategoryViewModel.CreateSettingsAsync(Model, _dispatcher, _edidModelFactory, _yearlyStatistics, audioVideoState, _settings, _localization, _regionalSettings);

    public Task<IReadOnlyList<SettingItemViewModel>> CreatePictureSettingsAsync(IAudioVideoState audioVideoState) =>
        PictureSettingCategoryViewModel.CreateSettingsAsync(Model, _dispatcher, audioVideoState, _localization);

    public Task<(IReadOnlyList<SettingItemViewModel> Settings, AudioInputSettingViewModel? AudioInputSetting)> CreateAudioSettingsAsync(IAudioVideoState audioVideoState) =>
        AudioSettingCategoryViewModel.CreateSettingsAsync(Model, _dispatcher, audioVideoState);

    public override string ToString() => Name;

    public void Dispose()
    {
        Model.StatusChanged -= OnStatusChanged;
        Model.SignalStatusChanged -= OnSignalStatusChanged;
        Model.BusyStateChanged -= OnBusyStateChanged;
    }

    private void OnStatusChanged(object? sender, VideoDeviceStatus status) =>
        _dispatcher.TryEnqueue(() =>
        {
            Status = status;
            OnPropertyChanged(nameof(IsConnected));
        });

    private void OnSignalStatusChanged(object? sender, EventArgs e) =>
        _dispatcher.TryEnqueue(() => SignalStatus = Model.SignalStatus);

    private void OnBusyStateChanged(object? sender, EventArgs e) =>
        _dispatcher.TryEnqueue(() => IsBusy = Model.IsBusy);
}
