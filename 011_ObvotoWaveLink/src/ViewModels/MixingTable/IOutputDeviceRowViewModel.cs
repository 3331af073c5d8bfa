/*
 * An output row: a volume and mute pair plus name, presence and virtual-output flags.
 */
namespace Obvoto.WaveLink.ViewModels.MixingTable;

public interface IOutputDeviceRowViewModel : IOutputVolume
{
    string FriendlyName { get; }
    bool IsVirtualMixOutput { get; }
    bool IsPresent { get; }
}
