/*
 * Backs the camera Save Settings button. It mirrors the device model's unsaved-settings flag into
 * the observable HasUnsavedChanges and, on command, asks the device to store its current camera
 * settings as defaults. The constructor reads the flag once and then subscribes to
 * UnsavedCameraSettingsChanged, whose handler re-reads the flag on the dispatcher.
 * SaveSettingsAsync runs as a generated relay command, logs the result and counts a successful
 * save in the yearly statistics. Dispose removes the subscription.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Models.VideoDevice;

using LoggerExtensions = Microsoft.Extensions.Logging.LoggerExtensions;
using Obvoto.Studio.Common.Services.Statistics;

using Obvoto.Studio.Common;
using Obvoto.BaseClasses.Core.Logger;
using Obvoto.BaseClasses.WinUI.Wrappers;

using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

/// <summary>
/// ViewModel for the Save Settings accessory button.
/// </summary>
internal partial class SaveSettingsViewModel : SettingItemViewModel
{
    #region Fields

    private static readonly ILogger Log = Obvoto.BaseClasses.Core.Logger.Log.LoggerFactory.CreateLogger<SaveSettingsViewModel>();
    private readonly Obvoto.Studio.Common.Services.Statistics.IYearlyStatisticsRecorder _yearlyStatistics;
    #endregion

    #region Constructor

    private SaveSettingsViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, Obvoto.Studio.Common.Services.Statistics.IYearlyStatisticsRecorder yearlyStatistics, IAudioVideoState audioVideoState)
        : base(model, dispatcher, audioVideoState)
    {
        _yearlyStatistics = yearlyStatistics;
        // The flag is seeded before subscribing, so the button starts in the device's current
        // state even if no change event ever fires.
        HasUnsavedChanges = model.HasUnsavedCameraSettings;

        model.UnsavedCameraSettingsChanged += OnUnsavedCameraSettingsChanged;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets a value indicating whether the camera has unsaved settings.
    /// </summary>
    [ObservableProperty]
    public partial bool HasUnsavedChanges { get; private set; }

    #endregion

    #region Static Methods

    /// <summary>
    /// Creates a new <see cref="SaveSettingsViewModel"/> for the specified device.
    /// </summary>
    public static Task<SaveSettingsViewModel> TryCreateAsync(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, Obvoto.Studio.Common.Services.Statistics.IYearlyStatisticsRecorder yearlyStatistics, IAudioVideoState audioVideoState)
        => Task.FromResult(new SaveSettingsViewModel(model, dispatcher, yearlyStatistics, audioVideoState));
    #endregion

    #region Commands

    /// <summary>
    /// Command to save current settings to default.
    /// </summary>
    [RelayCommand]
    private async Task SaveSettingsAsync()
    {
		// A false result is only logged; the statistics counter below runs only when the model
		// reports success.
		var succeeded = await Model.Camera_SaveSettingsToDefaultAsync();
        Microsoft.Extensions.Logging.LoggerExtensions.LogInformation(Log,
            "Camera setting write: SaveSettingsToDefault on {Device}; success: {Succeeded}",
            Model.Info?.Name, succeeded);
        if (succeeded)
        {
            _yearlyStatistics.CameraSettingsSavedToCamera();
        }
    }

    #endregion

    #region Event Handlers

    private void OnUnsavedCameraSettingsChanged(object? sender, EventArgs e)
    {
        // The update is queued on the dispatcher so the observable property changes on its thread.
        // The model is read when the queued callback runs, so the latest flag wins.
        _dispatcher.TryEnqueue(() => HasUnsavedChanges = Model.HasUnsavedCameraSettings);
    }

    #endregion

    public override void Dispose()
    {
        // Unhooking stops the model's event from referencing this instance, so no new update is
        // queued after disposal.
        Model.UnsavedCameraSettingsChanged -= OnUnsavedCameraSettingsChanged;
        base.Dispose();
    }
}
