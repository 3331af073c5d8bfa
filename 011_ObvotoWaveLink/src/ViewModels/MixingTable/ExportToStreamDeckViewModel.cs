/*
 * Backs the export dialog. SelectableMixItem wraps each output mix with a checkbox that starts
 * ticked, the view model holds the mix and device-type lists, and ExportToStreamDeckRequestedArgs
 * carries the chosen mix ids and device type to the handler of ExportToStreamDeckRequested.
 * CanExport combines connected device types, a chosen device type and at least one ticked mix.
 * Every change feeding it re-raises CanExport, which then refreshes the export command's enabled
 * state. The view model only raises the request, and the remaining commands open help links.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI.Services;
using Obvoto.WaveLink.Services.WebSocket.Dto;

namespace Obvoto.WaveLink.ViewModels.MixingTable;

/// <summary>
/// A mix entry in the export list with a selection checkbox.
/// </summary>
public partial class SelectableMixItem(MixingTableOutputMixViewModel mix) : ObservableObject
{
    [ObservableProperty]
    public partial bool IsSelected { get; set; } = true;

    public MixingTableOutputMixViewModel Mix { get; } = mix;

    public string Name => Mix.Name;
}

/// <summary>
/// Event args carrying the user's selection from the Stream Deck export dialog.
/// </summary>
public sealed class ExportToStreamDeckRequestedArgs : EventArgs
{
    public required string[] SelectedMixIds { get; init; }
    public required SdDeviceType SelectedDeviceType { get; init; }
}

/// <summary>
/// ViewModel for the Export to Stream Deck dialog. Manages device type and mix selection,
/// and raises an event requesting the actual export.
/// </summary>
public partial class ExportToStreamDeckViewModel : ObservableObject
{
    private readonly MixingTableViewModel _mixingTableViewModel;
    private readonly IObvotoLinkService _obvotoLinkService;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanExport))]
    public partial SdDeviceType? SelectedDeviceType { get; set; }

    [ObservableProperty]
    public partial bool IsPluginConnected { get; set; }

    public ObservableCollection<SelectableMixItem> SelectableMixes { get; } = [];
    public ObservableCollection<SdDeviceType> DeviceTypes { get; } = [];

    public bool HasMixes => SelectableMixes.Count > 0;
    public bool HasConnectedDevices => DeviceTypes.Count > 0;

    /// <summary>
    /// Example: with two mixes listed, one device type present and none chosen, the result is false
    /// until SelectedDeviceType is set; unticking both mixes makes it false again.
    /// </summary>
    public bool CanExport => HasConnectedDevices
                             && SelectedDeviceType.HasValue
                             && SelectableMixes.Any(m => m.IsSelected);

    public event EventHandler<ExportToStreamDeckRequestedArgs>? ExportToStreamDeckRequested;

    public ExportToStreamDeckViewModel(
        MixingTableViewModel mixingTableViewModel,
        IObvotoLinkService obvotoLinkService)
    {
        _mixingTableViewModel = mixingTableViewModel;
        _obvotoLinkService = obvotoLinkService;

        RefreshMixes();

        // DeviceTypes is filled from outside, so its changes are relayed as property changes for
        // the two properties that depend on it.
        DeviceTypes.CollectionChanged += (_, _) =>
        {
            OnPropertyChanged(nameof(HasConnectedDevices));
            OnPropertyChanged(nameof(CanExport));
        };
    }

    /// <summary>
    /// Rebuilds the list from OutputMixList, which ticks every mix again. Each item's IsSelected
    /// change re-raises CanExport.
    /// </summary>
    public void RefreshMixes()
    {
        SelectableMixes.Clear();

        foreach (MixingTableOutputMixViewModel mix in _mixingTableViewModel.OutputMixList)
        {
            SelectableMixItem item = new(mix);
            item.PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(SelectableMixItem.IsSelected))
                {
                    OnPropertyChanged(nameof(CanExport));
                }
            };
            SelectableMixes.Add(item);
        }

        OnPropertyChanged(nameof(HasMixes));
        OnPropertyChanged(nameof(CanExport));
    }

    /// <summary>
    /// The export command's CanExecute follows CanExport, whichever source raises it.
    /// </summary>
    protected override void OnPropertyChanged(PropertyChangedEventArgs e)
    {
        base.OnPropertyChanged(e);
        if (e.PropertyName == nameof(CanExport))
        {
            ExportCommand.NotifyCanExecuteChanged();
        }
    }

    /// <summary>
    /// On disconnect the device list and the choice are cleared, which makes CanExport false; on
    /// connect only IsPluginConnected changes.
    /// </summary>
    public void SetPluginConnectionState(bool isConnected)
    {
        IsPluginConnected = isConnected;

        if (!isConnected)
        {
            DeviceTypes.Clear();
            SelectedDeviceType = null;
        }
    }

    [RelayCommand(CanExecute = nameof(CanExport))]
    private async Task ExportAsync()
    {
        // The command can be executed without consulting CanExecute, so the selection is checked
        // again here.
        string[] selectedIds = SelectableMixes.Where(m => m.IsSelected).Select(m => m.Mix.Id).ToArray();

        if (!SelectedDeviceType.HasValue || selectedIds.Length == 0)
        {
            return;
        }

        ExportToStreamDeckRequested?.Invoke(this, new ExportToStreamDeckRequestedArgs
        {
            SelectedDeviceType = SelectedDeviceType.Value,
            SelectedMixIds = selectedIds
        });
        // The toolkit's async command counts as running until this delay ends and by default
        // starts no second execution meanwhile, so repeated clicks within five seconds raise no
        // second request.
        await Task.Delay(TimeSpan.FromSeconds(5));
    }

    [RelayCommand]
    private async Task OpenGetPluginLinkAsync()
    {
        // Each link command passes a fixed key to the link service's LaunchAsync.
        await _obvotoLinkService.LaunchAsync("ewlhelp_streamdeck_plugin");
    }

    [RelayCommand]
    private async Task OpenExploreStreamDeckLinkAsync()
    {
        await _obvotoLinkService.LaunchAsync("ewlhelp_streamdeck_explore");
    }

    [RelayCommand]
    private async Task OpenDownloadStreamDeckLinkAsync()
    {
        await _obvotoLinkService.LaunchAsync("ewlhelp_streamdeck_app");
    }
}
