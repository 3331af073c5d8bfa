/*
 * Pairs a video device view model with the capture page and derives the key its navigation state
 * persists under, plus an older key used when the device id differs from its settings key.
 */
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.Studio.Common.Navigation;
using Obvoto.Studio.ViewModels.VideoDevice;
using Obvoto.Studio.Views.Navigation;

namespace Obvoto.Studio.ViewModels.Navigation.Contexts;

internal sealed record CaptureDeviceNavigationContext(VideoDeviceViewModel VideoDevice) : INavigationContext, IPersistableNavigationContext
{
    public Type PageType => typeof(CaptureDevicePage);
    public object? ViewModel => VideoDevice;
    public string PersistenceKey => PersistenceKeyFor(VideoDevice.Model.Info.SettingsKey);
    /// <summary>
    /// Null when the settings key equals the device id, because both keys would then be the same
    /// string.
    /// </summary>
    public string? LegacyPersistenceKey =>
        VideoDevice.Model.Info.SettingsKey == VideoDevice.Id ? null : PersistenceKeyFor(VideoDevice.Id);

    internal static string PersistenceKeyFor(string videoDeviceKey) => "capture:" + videoDeviceKey;
}
