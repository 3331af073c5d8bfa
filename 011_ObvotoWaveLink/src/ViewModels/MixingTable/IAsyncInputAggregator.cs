/*
 * Contract for a source of input descriptions, split into three collections. It also has a change
 * event, a command, and an awaitable refresh whose force flag defaults to false.
 */
using CommunityToolkit.Mvvm.Input;

namespace Obvoto.WaveLink.ViewModels.MixingTable;

public interface IAsyncInputAggregator
{
    ICollection<IAsyncInputDescription> Inputs { get; }
    ICollection<IAsyncInputDescription> EmptyInputs { get; }
    ICollection<IAsyncInputDescription> RoutedInputs { get; }
    IAsyncRelayCommand OpenNoAppsFoundCommand { get; }
    event EventHandler? AvailableInputsChanged;
    Task RefreshInstalledApplicationsAsync(bool force = false);
}
