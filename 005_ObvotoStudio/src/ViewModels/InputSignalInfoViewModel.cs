using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.Studio.DataTypes;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.ViewModels;

/// <summary>
/// The input signal of a capture device as shown in the info drawer and sent with usage events.
/// </summary>
internal sealed partial class InputSignalInfoViewModel : ObservableObject
{
    [ObservableProperty]
    public partial bool HasSignal { get; private set; }

    [ObservableProperty]
    public partial VideoFormat Format { get; private set; }

    [ObservableProperty]
    public partial bool IsHDR { get; private set; }

    [ObservableProperty]
    public partial bool IsInterlaced { get; private set; }

    [ObservableProperty]
    public partial bool IsHDCPProtected { get; private set; }

    /// <summary>
    /// The kind of source, told from its SPD description.
    /// </summary>
    [ObservableProperty]
    public partial InputDevice DeviceType { get; private set; } = InputDevice.Generic;

    /// <summary>
    /// Takes over the status; no status means no signal.
    /// </summary>
    public void Update(InputSignalStatusModel? status)
    {
        HasSignal = status?.HasSignal ?? false;
        Format = status?.Format ?? default;
        IsHDR = status?.IsHDR ?? false;
        IsInterlaced = status?.IsInterlaced ?? false;
        IsHDCPProtected = status?.IsHDCPProtected ?? false;
        DeviceType = status?.SpdInfo.InputDevice ?? InputDevice.Generic;
    }
}
