using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveCast.Models;
using Obvoto.WaveCast.Services;
using static Obvoto.WaveCast.Services.WaveCastAPI;

namespace Obvoto.WaveCast.ViewModels;

/// <summary>
/// Lists the other computers running Wave Cast that the engine finds, and holds this computer and
/// the chosen remote one with their roles. The chosen remote is the one a connect goes to.
/// </summary>
public class ComputerViewModel : INotifyPropertyChanged
{
    public record Computer(string Name, PCType Type);

    private readonly IDispatcherQueueWrapper dispatcherQueue;
    private readonly ApplicationModeModel modeModel;
    private readonly MainModel mainModel;
    private string localComputerName = string.Empty;
    private WaveCastInstance? selectedRemoteInstance;

    public event PropertyChangedEventHandler? PropertyChanged;
    public event Action<bool>? RemoteInstanceSelectedEvent;
    /// <summary>
    /// Raised when the chosen remote computer is gone, so it can no longer license this one.
    /// </summary>
    public event Action? RemoteLicensingDisabledEvent;

    public ObservableCollection<WaveCastInstance> RemoteInstances { get; } = new();

    public Computer LocalPC { get; private set; } = new(string.Empty, PCType.Gaming);
    public Computer RemotePC { get; private set; } = new(string.Empty, PCType.Streaming);

    public ComputerViewModel(IDispatcherQueueWrapper dispatcherQueue, BackendConnection backendConnection, ApplicationModeModel modeModel, MainModel mainModel)
    {
        this.dispatcherQueue = dispatcherQueue;
        this.modeModel = modeModel;
        this.mainModel = mainModel;

        // Found and lost arrive on the engine's thread; the list is bound to the UI.
        backendConnection.RemoteInstanceFound += instance => dispatcherQueue.TryEnqueue(() =>
        {
            if (!RemoteInstances.Contains(instance))
            {
                RemoteInstances.Add(instance);
            }
        });
        backendConnection.RemoteInstanceLost += instance => dispatcherQueue.TryEnqueue(() =>
        {
            RemoteInstances.Remove(instance);
            if (instance == SelectedRemoteInstance)
            {
                SelectedRemoteInstance = null;
            }
        });
    }

    public WaveCastInstance? SelectedRemoteInstance
    {
        get => selectedRemoteInstance;
        set
        {
            if (selectedRemoteInstance == value)
            {
                return;
            }

            selectedRemoteInstance = value;
            mainModel.RemoteInstance = value;
            OnPropertyChanged();
            UpdateComputers();
            RemoteInstanceSelectedEvent?.Invoke(value is not null);
            if (value is null)
            {
                RemoteLicensingDisabledEvent?.Invoke();
            }
        }
    }

    public void Init()
    {
        localComputerName = WaveCastAPI.GetLocalComputerName();
        UpdateComputers();
    }

    /// <summary>
    /// The remote computer always has the other role than this one.
    /// </summary>
    public void UpdateComputers()
    {
        var localType = modeModel.IsStreamingMode ? PCType.Streaming : PCType.Gaming;
        LocalPC = new Computer(localComputerName, localType);
        RemotePC = new Computer(SelectedRemoteInstance?.ComputerName ?? string.Empty, localType == PCType.Gaming ? PCType.Streaming : PCType.Gaming);
        OnPropertyChanged(nameof(LocalPC));
        OnPropertyChanged(nameof(RemotePC));
    }

    public void ClearRemoteInstances()
    {
        dispatcherQueue.TryEnqueue(() =>
        {
            RemoteInstances.Clear();
            SelectedRemoteInstance = null;
        });
    }

    protected void OnPropertyChanged([CallerMemberName] string? name = null)
    {
        dispatcherQueue.TryEnqueue(() => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name)));
    }
}
