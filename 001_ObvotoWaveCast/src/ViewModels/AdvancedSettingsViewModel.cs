/*
 * Reflects the engine settings held by Configuration for binding and keeps the adapter list in
 * step with Configuration's NetworkListChanged event. Init has to run before the values are shown:
 * it initialises Configuration, builds the list and announces AutoConnect and BufferLatency. Every
 * property change notice is queued on the dispatcher, so it reaches bindings on the UI thread
 * whoever raises it.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveCast.Services;
using Obvoto.WaveCast.UI;

namespace Obvoto.WaveCast.ViewModels;

/// <summary>
/// The engine settings: network adapter, automatic connect and buffer latency. Recommended
/// adapters come first, then a divider and the other visible ones; not recommended adapters are
/// left out.
/// </summary>
public class AdvancedSettingsViewModel : INotifyPropertyChanged
{
    private readonly IDispatcherQueueWrapper dispatcherQueue;
    private readonly Configuration configuration;
    private NetworkAdapterComboItem? selectedNetworkAdapterNode;

    public event PropertyChangedEventHandler? PropertyChanged;

    public ObservableCollection<IComboNode> NetworkAdapterNodes { get; } = new();

    public AdvancedSettingsViewModel(IDispatcherQueueWrapper dispatcherQueue, Configuration configuration)
    {
        this.dispatcherQueue = dispatcherQueue;
        this.configuration = configuration;
        // Each change rebuilds the list through the dispatcher queue, because NetworkAdapterNodes
        // is bound to the UI.
        configuration.NetworkListChanged += () => dispatcherQueue.TryEnqueue(BuildNetworkAdapterNodes);
    }

    public void Init()
    {
        configuration.Init();
        BuildNetworkAdapterNodes();
        OnPropertyChanged(nameof(AutoConnect));
        OnPropertyChanged(nameof(BufferLatency));
    }

    public bool AutoConnect
    {
        get => configuration.AutoConnect;
        set => configuration.AutoConnect = value;
    }

    public double BufferLatency
    {
        get => configuration.BufferLatency;
        // The (int) cast truncates toward zero, so a slider value of 12.7 is stored as 12.
        set => configuration.BufferLatency = (int)value;
    }

    /// <summary>
    /// Choosing an adapter hands it to the engine; a header, divider or null changes nothing.
    /// </summary>
    public IComboNode? SelectedNetworkAdapterNode
    {
        get => selectedNetworkAdapterNode;
        set
        {
            // Reselecting the current item doesn't call the engine again. The notification below
            // runs in every case, so after a header or divider the binding re-reads the old
            // selection.
            if (value is NetworkAdapterComboItem item && item != selectedNetworkAdapterNode)
            {
                selectedNetworkAdapterNode = item;
                configuration.ChangeCurrentNetworkAdapter(item.NetworkAdapter.ID);
            }
            OnPropertyChanged();
        }
    }

    public void BuildNetworkAdapterNodes()
    {
        NetworkAdapterNodes.Clear();
        var adapters = configuration.GetNetworkAdapters().Where(adapter => adapter.IsVisible()).ToList();

        foreach (var adapter in adapters.Where(adapter => adapter.IsRecommended()))
        {
            NetworkAdapterNodes.Add(new NetworkAdapterComboItem(adapter));
        }

        var others = adapters.Where(adapter => !adapter.IsRecommended()).ToList();
        // With two recommended adapters and one other, the list is recommended, recommended,
        // divider, other. If either group is empty, no divider is added.
        if (others.Count != 0 && NetworkAdapterNodes.Count != 0)
        {
            NetworkAdapterNodes.Add(new ComboDivider());
        }

        foreach (var adapter in others)
        {
            NetworkAdapterNodes.Add(new NetworkAdapterComboItem(adapter));
        }
    }

    protected void OnPropertyChanged([CallerMemberName] string? name = null)
    {
        dispatcherQueue.TryEnqueue(() => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name)));
    }
}
