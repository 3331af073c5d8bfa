using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.ViewModels.AudioVideoInfo;

/// <summary>
/// The passthrough output of a capture device: whether a monitor is connected and whether it gets
/// the input signal.
/// </summary>
internal sealed partial class OutputSignalInfoViewModel : ObservableObject
{
    [ObservableProperty]
    public partial PassthroughMonitorStatus PassthroughMonitorConnection { get; private set; }

    [ObservableProperty]
    public partial bool HasSignal { get; private set; }

    public void Update(InputSignalStatusModel? inputSignalStatus, OutputSignalStatusModel? outputSignalStatus)
    {
        PassthroughMonitorConnection = outputSignalStatus?.PassthroughMonitorConnection ?? PassthroughMonitorStatus.Unknown;
        // The monitor shows what comes in, so it has a signal only when connected and fed.
        HasSignal = PassthroughMonitorConnection == PassthroughMonitorStatus.Connected && (inputSignalStatus?.HasSignal ?? false);
    }
}
