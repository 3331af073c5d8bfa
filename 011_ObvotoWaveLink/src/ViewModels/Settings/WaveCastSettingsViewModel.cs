/*
 * Connects the WaveCast settings panels to the engine: it mirrors the engine's network adapters,
 * buffer latency, discovery port, local display name and peer trust lists into bindable properties
 * and collections, and sends user edits back. Engine and permission events can arrive on any
 * thread, so each handler queues its work on the dispatcher before touching bound state. Two
 * flags, _isSelectingAdapterInUse and _suppressBufferLatencyUpdate, are set while a value that
 * came from the engine is being applied, so the generated change hooks do not send it back to the
 * engine. Dispose detaches the engine and permission handlers that the constructor attached.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Datatypes.Enums;
using Obvoto.WaveLink.AppLogic.Services.Permissions.Impl;
using Obvoto.WaveLink.AppLogic.Services.WaveCast;
using Obvoto.WaveLink.Helpers;
using Obvoto.WaveLink.UI;
using Microsoft.UI.Dispatching;

using Obvoto.WaveLink.ViewModels.WaveCast;

namespace Obvoto.WaveLink.ViewModels.Settings;

/// <summary>
/// ViewModel for the WaveCast settings panels.
/// </summary>
internal partial class WaveCastSettingsViewModel : ObservableObject, IDisposable
{
    private readonly IWaveCastEngine _engine;
    private readonly IPermissionMonitor _permissionMonitor;
    private readonly IDispatcherQueueWrapper _dispatcher;

    [ObservableProperty]
    private NetworkAdapterComboItem? _selectedNetworkNode;

    /// <summary>
    /// True only inside SelectAdapterInUse, so that OnSelectedNetworkNodeChanged can tell a
    /// programmatic selection from one made by the user.
    /// </summary>
    private bool _isSelectingAdapterInUse;

    // Non-network node keys identify the placeholder and divider rows in the combo box.
    private const string DividerNodeKey = "divider";
    private const string HeaderNodeKey = "header";

    [ObservableProperty]
    private bool _wifiInfobarDisplayed;

    public WaveCastSettingsViewModel(
        IWaveCastEngine engine,
        IPermissionMonitor permissionMonitor,
        IDispatcherQueueWrapper dispatcher)
    {
        _engine = engine;
        _permissionMonitor = permissionMonitor;
        _dispatcher = dispatcher;
        // Assigning the backing fields directly skips the generated change hooks, so building the
        // view model does not call SetBufferLatency with the engine's own value.
        _bufferLatency = engine.CurrentBufferLatency;
        _discoveryPortText = engine.CurrentDiscoveryPort.ToString();
        _displayNameText = engine.CurrentDisplayName;

        _wifiInfobarDisplayed = !permissionMonitor.Snapshot.WifiGranted;

        _engine.NetworkAdaptersChanged += OnNetworkAdaptersChanged;
        _engine.CurrentNetworkAdapterChanged += OnCurrentNetworkAdapterChanged;
        _engine.BufferLatencyReceived += OnBufferLatencyReceived;
        _engine.PeerDisplayNameChanged += OnPeerDisplayNameChanged;
        _permissionMonitor.StatusChanged += OnPermissionStatusChanged;
        ManagedPeers.CollectionChanged += (_, _) => OnPropertyChanged(nameof(HasNoManagedPeers));

        // Fills the lists once after the handlers are attached; later changes arrive through the
        // events.
        RefreshNetworkAdapters();
        RefreshManagedPeers();
    }

    private void OnNetworkAdaptersChanged(object? sender, EventArgs e)
        => _dispatcher.TryEnqueue(RefreshNetworkAdapters);

    /// <summary>
    /// The new id is not used; a full refresh ends in SelectAdapterInUse, which reads the current
    /// adapter from the engine.
    /// </summary>
    private void OnCurrentNetworkAdapterChanged(object? sender, ulong adapterId)
        => _dispatcher.TryEnqueue(RefreshNetworkAdapters);

    private void OnBufferLatencyReceived(object? sender, int latencyMs)
        => _dispatcher.TryEnqueue(() =>
        {
            // The flag stops OnBufferLatencyChanged from sending the engine's own value back to
            // it.
            _suppressBufferLatencyUpdate = true;
            BufferLatency = latencyMs;
            _suppressBufferLatencyUpdate = false;
        });

    private void OnPermissionStatusChanged(object? sender, PermissionSnapshot snapshot)
        => _dispatcher.TryEnqueue(() => WifiInfobarDisplayed = !snapshot.WifiGranted);

    /// <summary>
    /// Keys link existing nodes to specs, so adapter items that remain in the list keep their
    /// identity. Divider and header nodes always map to the fixed keys.
    /// </summary>
    private void RefreshNetworkAdapters()
    {
        // Build node specs (with full adapter info) from the engine's current adapter inventory.
        ObservableCollectionSync.Sync(
            NetworkAdapterNodes,
            BuildNetworkAdapterNodeSpecs(_engine.GetNetworkAdapters()),
            KeyOf,
            spec => spec.Key,
            CreateNode,
            (node, spec) =>
            {
                // Only adapter items carry data that can change. For a matched key, the adapter
                // info is replaced with the engine's latest copy.
                if (node is NetworkAdapterComboItem adapterItem)
                    adapterItem.NetworkAdapter = spec.Adapter!;
            });

        // The reconciliation may have replaced or removed the selected node, so the selection is
        // resolved again from the engine.
        SelectAdapterInUse();
    }

    /// <summary>
    /// Produces visible adapters with IsRecommended() true, sorted by name, followed by a divider,
    /// a header and the visible adapters with IsRecommended() false, also sorted. Hidden adapters
    /// are dropped.
    /// </summary>
    private static List<NetworkAdapterNodeSpec> BuildNetworkAdapterNodeSpecs(
        IReadOnlyList<IWaveCastEngine.NetworkAdapterInfo> adapters)
    {
        var specs = adapters
            .Where(a => a.IsRecommended() && a.IsVisible())
            .OrderBy(a => a.AdapterName, StringComparer.CurrentCultureIgnoreCase)
            .Select(a => new NetworkAdapterNodeSpec(AdapterNodeKey(a.Id), a))
            .ToList();

        var recommendedAdapters = adapters
            .Where(a => !a.IsRecommended() && a.IsVisible())
            .OrderBy(a => a.AdapterName, StringComparer.CurrentCultureIgnoreCase)
            .ToList();

        // If no adapters fall into the second group, the divider and header are left out entirely.
        if (recommendedAdapters.Count <= 0)
            return specs;

        specs.Add(new NetworkAdapterNodeSpec(DividerNodeKey, null));
        specs.Add(new NetworkAdapterNodeSpec(HeaderNodeKey, null));
        specs.AddRange(recommendedAdapters.Select(a => new NetworkAdapterNodeSpec(AdapterNodeKey(a.Id), a)));

        return specs;
    }

    private static string AdapterNodeKey(ulong adapterId) => $"adapter:{adapterId}";

    /// <summary>
    /// Any node that is neither an adapter item nor a divider is treated as the header, so exactly
    /// one header key exists.
    /// </summary>
    private static string KeyOf(IComboNode node) => node switch
    {
        NetworkAdapterComboItem adapter => AdapterNodeKey(adapter.NetworkAdapter.Id),
        ComboDivider => DividerNodeKey,
        _ => HeaderNodeKey,
    };

    /// <summary>
    /// Specs without an adapter are chosen by key: the divider key creates a divider, and the only
    /// other keyless spec creates the localized heading.
    /// </summary>
    private static IComboNode CreateNode(NetworkAdapterNodeSpec spec) => spec switch
    {
        { Adapter: not null } => new NetworkAdapterComboItem(spec.Adapter!),
        { Key: DividerNodeKey } => new ComboDivider(),
        _ => new ComboHeader(LocalizedString.Get("Settings_WaveCast_NetworkAdapter_NotRecommended_Heading")),
    };

    private void SelectAdapterInUse()
    {
        var currentId = _engine.GetCurrentNetworkAdapterId();
        // An id of 0 clears the selection, as does an id that matches no adapter row.
        var selected = currentId == 0
            ? null
            : NetworkAdapterNodes.OfType<NetworkAdapterComboItem>()
                .FirstOrDefault(n => n.NetworkAdapter.Id == currentId);

        // The try/finally resets the flag even if a property-changed handler throws, so later user
        // selections are not ignored.
        _isSelectingAdapterInUse = true;
        try
        {
            SelectedNetworkNode = selected;
        }
        finally
        {
            _isSelectingAdapterInUse = false;
        }
    }

    [ObservableProperty]
    private int _bufferLatency;

    /// <summary>
    /// The range is exposed for the UI to bind to; BufferLatency itself is not clamped here.
    /// </summary>
    public int MinBufferLatency { get; } = 10;
    public int MaxBufferLatency { get; } = 150;

    private bool _suppressBufferLatencyUpdate;

    // Discovery port — default 5456
    public const int DefaultDiscoveryPort = 5456;
    public const int MinDiscoveryPort = 1024;
    public const int MaxDiscoveryPort = 65535;

    private string _discoveryPortText = DefaultDiscoveryPort.ToString();

    public string DiscoveryPortText
    {
        get => _discoveryPortText;
        set
        {
            // The validity and apply-state properties are derived from the text, so all three
            // notifications are raised together.
            if (_discoveryPortText == value)
                return;

            _discoveryPortText = value;
            OnPropertyChanged(nameof(DiscoveryPortText));
            OnPropertyChanged(nameof(IsDiscoveryPortValid));
            OnPropertyChanged(nameof(CanApplyDiscoveryPort));
        }
    }

    public bool IsDiscoveryPortValid
    {
        get
        {
            // Examples: "5456" is valid, "80" is below 1024, "70000" is above 65535, and "abc"
            // fails to parse.
            if (!int.TryParse(_discoveryPortText, out var port))
                return false;
            return port >= MinDiscoveryPort && port <= MaxDiscoveryPort;
        }
    }

    public bool CanApplyDiscoveryPort
    {
        get
        {
            if (!IsDiscoveryPortValid)
                return false;
            // int.Parse cannot fail here because the validity check above has already parsed the
            // text.
            return int.Parse(_discoveryPortText) != _engine.CurrentDiscoveryPort;
        }
    }

    public int DefaultDiscoveryPortValue => DefaultDiscoveryPort;

    public void ApplyDiscoveryPort()
    {
        if (!IsDiscoveryPortValid)
            return;
        _engine.SetDiscoveryPort(int.Parse(_discoveryPortText));
        // The setter is not involved here, so CanApplyDiscoveryPort is raised directly to make the
        // UI read it again against the engine's current port.
        OnPropertyChanged(nameof(CanApplyDiscoveryPort));
    }

    public void ResetDiscoveryPort()
    {
        // Setting the text first updates validity. Applying then pushes 5456 to the engine even if
        // the port already matches.
        DiscoveryPortText = DefaultDiscoveryPort.ToString();
        ApplyDiscoveryPort();
    }

    // Display name — max 40 characters, Apply-button pattern
    public const int MaxDisplayNameLength = 40;

    private string _displayNameText = string.Empty;

    public int MaxDisplayNameLengthValue => MaxDisplayNameLength;

    public string LocalComputerName => _engine.GetLocalComputerName();

    public string DisplayNameText
    {
        get => _displayNameText;
        set
        {
            // A null from the binding becomes empty, so the Trim calls below never see null.
            value ??= string.Empty;
            if (_displayNameText == value)
                return;

            _displayNameText = value;
            OnPropertyChanged(nameof(DisplayNameText));
            OnPropertyChanged(nameof(CanApplyDisplayName));
        }
    }

    /// <summary>
    /// Surrounding whitespace does not count as a change: " Studio " against a current name of
    /// "Studio" gives false.
    /// </summary>
    public bool CanApplyDisplayName => _displayNameText.Trim() != _engine.CurrentDisplayName;

    public void ApplyDisplayName()
    {
        _engine.SetLocalDisplayName(_displayNameText.Trim());
        // Reads the name back from the engine so the box shows what was stored. The extra
        // notification on the next line is needed because the setter returns early when the text
        // is unchanged.
        DisplayNameText = _engine.CurrentDisplayName;
        OnPropertyChanged(nameof(CanApplyDisplayName));
    }

    public void ResetDisplayName()
    {
        // Passes an empty string and then displays whatever name the engine reports afterwards.
        _engine.SetLocalDisplayName(string.Empty);
        DisplayNameText = _engine.CurrentDisplayName;
        OnPropertyChanged(nameof(CanApplyDisplayName));
    }

    public ObservableCollection<ManagedPeerItem> ManagedPeers { get; } = [];

    public ObservableCollection<IComboNode> NetworkAdapterNodes { get; } = [];

    public bool HasNoManagedPeers => ManagedPeers.Count == 0;

    /// <summary>
    /// Runs the network diagnostics and selects the resulting log file in Explorer.
    /// Does nothing if no diagnostics log was produced.
    /// </summary>
    public async Task RunNetworkDiagnosticsAsync()
    {
        // Task.Run keeps the diagnostics work off the calling thread while the caller awaits it.
        var logPath = await Task.Run(() => _engine.RunNetworkDiagnostics());

        if (logPath != null)
        {
            // The path is quoted inside the /select argument so Explorer receives it as one token
            // even if it contains spaces.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("explorer.exe", $"/select,\"{logPath}\"") { UseShellExecute = false });
        }
    }

    public void RefreshManagedPeers()
    {
        // Rebuilds the list from scratch. Clear and Add raise CollectionChanged, which updates
        // HasNoManagedPeers.
        ManagedPeers.Clear();

        // Items from the auto-connect, trusted and denied lists are tagged with matching states,
        // merged and sorted case-insensitively by ResolvedDisplayName. Each item gets callbacks
        // for state changes and removal.
        foreach (var peer in _engine.GetAutoConnectPeers()
            .Select(name => new ManagedPeerItem
            {
                PeerName = name,
                DisplayName = _engine.GetPeerDisplayName(name),
                State = PeerTrustState.AutoConnect,
                StateChangedCallback = OnManagedPeerStateChanged,
                RemoveCallback = RemovePeer,
            })
            .Concat(_engine.GetTrustedPeers()
                .Select(name => new ManagedPeerItem
                {
                    PeerName = name,
                    DisplayName = _engine.GetPeerDisplayName(name),
                    State = PeerTrustState.Trusted,
                    StateChangedCallback = OnManagedPeerStateChanged,
                    RemoveCallback = RemovePeer,
                }))
            .Concat(_engine.GetDeniedPeers()
                .Select(name => new ManagedPeerItem
                {
                    PeerName = name,
                    DisplayName = _engine.GetPeerDisplayName(name),
                    State = PeerTrustState.Blocked,
                    StateChangedCallback = OnManagedPeerStateChanged,
                    RemoveCallback = RemovePeer,
                }))
            .OrderBy(p => p.ResolvedDisplayName, StringComparer.CurrentCultureIgnoreCase))
        {
            ManagedPeers.Add(peer);
        }
    }

    private void OnPeerDisplayNameChanged(object? sender, (string MachineName, string DisplayName) update)
        => _dispatcher.TryEnqueue(() =>
        {
            // Peers are matched by machine name; updates for names not in the list are ignored.
            var item = ManagedPeers.FirstOrDefault(p => p.PeerName == update.MachineName);
            if (item != null)
                item.DisplayName = update.DisplayName;
        });

    private void OnManagedPeerStateChanged(ManagedPeerItem peer)
    {
        // Any state outside the three known values is sent to the engine as Removed.
        var action = peer.State switch
        {
            PeerTrustState.AutoConnect => WaveCastPeerTrustAction.AutoConnect,
            PeerTrustState.Trusted => WaveCastPeerTrustAction.Trusted,
            PeerTrustState.Blocked => WaveCastPeerTrustAction.Blocked,
            _ => WaveCastPeerTrustAction.Removed,
        };
        _engine.SetPeerTrustLevel(peer.PeerName, action);
    }

    public void RemovePeer(ManagedPeerItem peer)
    {
        // The engine is told first, then the row is removed locally, which also updates
        // HasNoManagedPeers.
        _engine.RemovePeer(peer.PeerName);
        ManagedPeers.Remove(peer);
    }

    public void Dispose()
    {
        _engine.NetworkAdaptersChanged -= OnNetworkAdaptersChanged;
        _engine.CurrentNetworkAdapterChanged -= OnCurrentNetworkAdapterChanged;
        _engine.BufferLatencyReceived -= OnBufferLatencyReceived;
        _permissionMonitor.StatusChanged -= OnPermissionStatusChanged;
        _engine.PeerDisplayNameChanged -= OnPeerDisplayNameChanged;
    }

    partial void OnSelectedNetworkNodeChanged(NetworkAdapterComboItem? value)
    {
        // Selections made by SelectAdapterInUse, a cleared selection, and placeholder rows never
        // reach the engine.
        if (_isSelectingAdapterInUse || value is null || value.IsPlaceholderItem)
            return;

        _engine.ChangeNetworkAdapter(value.NetworkAdapter.Id);
    }

    partial void OnBufferLatencyChanged(int value)
    {
        // Set only while the engine's own reported latency is being applied.
        if (_suppressBufferLatencyUpdate)
            return;
        _engine.SetBufferLatency(value);
    }

    /// <summary>
    /// Adapter is null for the divider and header rows. CreateNode uses that to pick the node type.
    /// </summary>
    private readonly record struct NetworkAdapterNodeSpec(string Key, IWaveCastEngine.NetworkAdapterInfo? Adapter);
}
