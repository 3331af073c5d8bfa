using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.Studio.ViewModels.Navigation.Contexts;

namespace Obvoto.Studio.ViewModels.Navigation;

/// <summary>
/// The sidebar entry of a capture device or camera: besides the device entry's rename and menu
/// actions it shows whether the device records and whether camera/microphone permissions are
/// missing.
/// </summary>
internal sealed partial class CaptureDeviceNavigationEntry : DeviceNavigationEntry
{
    /// <summary>
    /// The entry's context; a capture entry is always created with a capture device context.
    /// </summary>
    public CaptureDeviceNavigationContext CaptureContext => (CaptureDeviceNavigationContext)Context;

    /// <summary>True while any session of the entry's device records.</summary>
    [ObservableProperty]
    public partial bool IsRecording { get; set; }

    /// <summary>True while the app may not use the camera or microphone.</summary>
    [ObservableProperty]
    public partial bool HasMissingPermissions { get; set; }
}
