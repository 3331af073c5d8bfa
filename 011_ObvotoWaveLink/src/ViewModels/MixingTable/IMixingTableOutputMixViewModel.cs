/*
 * Contract for an output mix: identity, width, level, icon, and Elements, the read-only list of
 * its per-input elements. Two void methods change listening-mix and main-output selection. The
 * remaining members report device count, effective mute, maximizer attenuation and cast-output
 * state, with one command to remove that output.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.WaveLink.AppLogic.Datatypes;

namespace Obvoto.WaveLink.ViewModels.MixingTable;

public interface IMixingTableOutputMixViewModel : INotifyPropertyChanged
{
    string Id { get; }
    string Name { get; }
    /// <summary>
    /// Width is the only settable property in this contract.
    /// </summary>
    double Width { get; set; }
    AudioLevel AudioLevel { get; }
    Guid SelectedIcon { get; }
    bool AlwaysShowSliders { get; }
    bool IsMainOutputDeviceSelected { get; }
    void SelectAsListeningMix();
    void ToggleIsSelectedForMainOutputDevice();
    IReadOnlyList<IMixingTableElementViewModel> Elements { get; }
    int OutputDeviceCount { get; }
    bool IsEffectivelyMuted { get; }
    string OutputDevicesMutedOrPresentText { get; }
    float MaximizerAttenuation { get; }

    bool HasWaveCastOutput { get; }

    bool CanAddWaveCastOutputNow { get; }

    bool IsWaveCastLicensed { get; }

    IRelayCommand RemoveWaveCastOutputCommand { get; }
}
