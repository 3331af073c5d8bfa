using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Obvoto.BaseClasses.Core.Logger;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

/// <summary>
/// The "Save Settings" camera setting: commits the camera's current settings to the device as
/// its defaults, and tracks whether the device reports unsaved changes.
/// </summary>
internal partial class SaveSettingsViewModel : SettingItemViewModel
{
    /// <summary>
    /// Created once per type and shared by all instances, so it never depends on per-instance
    /// state.
    /// </summary>
    private static readonly ILogger Log = Obvoto.BaseClasses.Core.Logger.Log.LoggerFactory.CreateLogger<SaveSettingsViewModel>();

    private SaveSettingsViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState audioVideoState)
        : base(model, dispatcher, audioVideoState)
    {
        // Take the current state before listening for changes.
        HasUnsavedChanges = model.HasUnsavedCameraSettings;
        // The handler is removed in Dispose; without that the device model would keep this view
        // model alive after the settings page goes away.
        model.UnsavedCameraSettingsChanged += OnUnsavedCameraSettingsChanged;
    }

    [ObservableProperty]
    public partial bool HasUnsavedChanges { get; private set; }

    /// <summary>
    /// Always creates the view model.
    /// </summary>
    public static async Task<SaveSettingsViewModel?> TryCreateAsync(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        IAudioVideoState audioVideoState)
    {
        // Never returns null; the nullable result only matches the other settings' TryCreateAsync
        // shape.
        return await Task.FromResult(new SaveSettingsViewModel(model, dispatcher, audioVideoState));
    }

    [RelayCommand]
    private async Task SaveSettingsAsync()
    {
        // The result is only logged; a failed save leaves HasUnsavedChanges as the device reports
        // it rather than clearing it here.
        bool succeeded = await Model.Camera_SaveSettingsToDefaultAsync();
        Log.LogInformation("Camera setting write: SaveSettingsToDefault on {Device}; success: {Succeeded}",
            Model.Info?.Name, succeeded);
    }

    private void OnUnsavedCameraSettingsChanged(object? sender, EventArgs e)
    {
        // The device event may arrive off the UI thread, and the bound property must change on the
        // dispatcher; the value is re-read at run time so a late callback still shows the latest
        // device state.
        _dispatcher.TryEnqueue(() =>
        {
            HasUnsavedChanges = Model.HasUnsavedCameraSettings;
        });
    }

    public override void Dispose()
    {
        Model.UnsavedCameraSettingsChanged -= OnUnsavedCameraSettingsChanged;
        base.Dispose();
    }
}
