using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Localization;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

/// <summary>
/// One frame preset slot of the camera: the name the user gave it on the device, or a numbered
/// default label while it has none.
/// </summary>
internal sealed partial class FramePresetOptionViewModel : ObservableObject
{
    private readonly ILocalizationManager _localization;

    public FramePresetOptionViewModel(int index, ILocalizationManager localization)
    {
        Index = index;
        _localization = localization;
    }

    public int Index { get; }

    /// <summary>
    /// The name stored on the device; null shows the default label.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(DisplayName))]
    public partial string? Name { get; set; }

    public string DisplayName => string.IsNullOrEmpty(Name)
        ? _localization.GetFormatted("Main_DeviceSettings_CameraFramePresetDefaultName", Index + 1)
        : Name;

    public override string ToString() => DisplayName;
}
