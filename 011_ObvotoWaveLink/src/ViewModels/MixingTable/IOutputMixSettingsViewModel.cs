/*
 * Adds editable settings to an output mix: slider visibility, a master output volume, and a
 * mixed-type OutputListItems collection. It also has two candidate device lists, split by whether
 * a device sits in no mix or in another mix. A candidate picked from either list is passed to
 * AssignOutputDevice.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace Obvoto.WaveLink.ViewModels.MixingTable;

public interface IOutputMixSettingsViewModel : IMixingTableOutputMixViewModel
{
    /// <summary>
    /// Redeclares the inherited get-only AlwaysShowSliders with a setter, which hides the base
    /// interface member.
    /// </summary>
    bool AlwaysShowSliders { get; set; }
    IOutputVolume MasterOutput { get; }
    /// <summary>
    /// Typed as object, so entries of different types can share one collection.
    /// </summary>
    ObservableCollection<object> OutputListItems { get; }
    IReadOnlyList<IOutputDeviceCandidate> OutputDevicesToAddFromNoMix { get; }
    IReadOnlyList<IOutputDeviceCandidate> OutputDevicesToAddFromOtherMix { get; }
    bool ExistOutputDevicesToAddFromNoMix { get; }
    bool ExistOutputDevicesToAddFromOtherMix { get; }
    bool ExistOutputDevicesToAdd { get; }
    ICommand RemoveOutputDeviceFromMixCommand { get; }
    bool ShowMaximizer { get; }
    bool IsMaximizerOn { get; set; }
    float MaximizerValue { get; set; }
    void Rename(string name);
    void ChangeIcon(Guid iconId);
    void AssignOutputDevice(IOutputDeviceCandidate device);
}
