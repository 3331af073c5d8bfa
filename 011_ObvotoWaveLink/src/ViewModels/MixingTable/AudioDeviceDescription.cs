/*
 * Describes a hardware audio device as a fixed mixing-table input entry. Its name and image are
 * set once in the constructor, it reports present in every case, it is grouped under
 * HardwareDevices, and it raises no change notifications.
 */
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.WaveLink.AppLogic.Datatypes.Records;
using Obvoto.WaveLink.DataTypes;

namespace Obvoto.WaveLink.ViewModels.MixingTable;

public class AudioDeviceDescription : ObservableObject, IAudioDeviceDescription
{
    public IAsyncImageSource AsyncImage { get; }
    
    public string Name { get; }
    public bool IsPresent => true;

    public InputGroupType GroupType => InputGroupType.HardwareDevices;

    public string GroupName => GroupType.ToString();
   
    public string GroupHeader => GroupName;

    public AudioDeviceInfo AudioDevice { get; }
    
    public AudioDeviceDescription(AudioDeviceInfo audioDeviceInfo, string friendlyName)
    {
        AudioDevice = audioDeviceInfo;
        Name = friendlyName;
        AsyncImage = new AsyncImageSource(AudioDevice.ToDeviceImage());
    }
}
