/*
 * Extends the per-channel mixing-table contract with the input aggregator contract, so one object
 * both describes a channel and lists inputs for it. It adds display flags, a sample recorder, add
 * and remove commands, and setters-by-method for name and icon.
 */
using System.Windows.Input;
using Obvoto.WaveLink.ViewModels.Ducking;
using Obvoto.WaveLink.ViewModels.SampleRecorder;

namespace Obvoto.WaveLink.ViewModels.MixingTable;

public interface IInputChannelSettingsViewModel : IMixingTableInputChannelViewModel, IAsyncInputAggregator
{
    bool UsesDeviceIconSet { get; }

    bool IsAppChannel { get; }

    string EffectsUnavailableReason { get; }

    bool ShowDeviceName { get; }

    string DeviceName { get; }

    bool ShowSampleRecorder { get; }

    bool IsPresentObvotoDevice { get; }

    SampleRecorderViewModel SampleRecorderViewModel { get; }

    /// <summary>
    /// Declared as a method rather than a property, so implementations are free to build a new
    /// table on each call.
    /// </summary>
    DuckingTableViewModel BuildDuckingTable();
    ICommand AddInputChannelCommand { get; }
    ICommand RemoveInputChannelCommand { get; }
    void Rename(string name);
    /// <summary>
    /// Takes the icon's Guid, the same type as the inherited SelectedIcon.
    /// </summary>
    void ChangeIcon(Guid iconId);
}
