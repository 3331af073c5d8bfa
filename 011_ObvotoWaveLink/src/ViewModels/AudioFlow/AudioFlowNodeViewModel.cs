using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.WaveLink.ViewModels.MixingTable;

namespace Obvoto.WaveLink.ViewModels.AudioFlow;

/// <summary>
/// Bindable node of the Audio Flow graph. Its steady state comes from an <see cref="AudioFlowNodeState"/>
/// through <see cref="Apply"/>; selection, highlight and in-mix volume are set by the graph view
/// model, and icon visibility by the page width.
/// </summary>
public sealed partial class AudioFlowNodeViewModel : ObservableObject
{
    private readonly Action<AudioFlowNodeViewModel?> _select;

    internal AudioFlowNodeViewModel(string id, AudioFlowColumnType column, Action<AudioFlowNodeViewModel?> select, IAsyncInputDescription? inputAppDescription)
    {
        Id = id;
        Column = column;
        _select = select;
        InputAppDescription = inputAppDescription;
        ChannelInputDescriptions.CollectionChanged += (_, _) => OnPropertyChanged(nameof(ChannelPresence));
    }

    public string Id { get; }

    public AudioFlowColumnType Column { get; }

    /// <summary>The app that feeds a software input node; fixed at creation.</summary>
    public IAsyncInputDescription? InputAppDescription { get; }

    /// <summary>The inputs shown in a channel node's icon.</summary>
    public ObservableCollection<IAsyncInputDescription> ChannelInputDescriptions { get; } = [];

    /// <summary>Audio Flow lists only inputs that exist, so every listed input counts as present.</summary>
    public InputPresence ChannelPresence => new(ChannelInputDescriptions.Count, ChannelInputDescriptions.Count);

    [ObservableProperty]
    private string _name = string.Empty;

    [ObservableProperty]
    private bool _isMuted;

    [ObservableProperty]
    private float _volume;

    [ObservableProperty]
    private AudioFlowNodeStatus _status;

    [ObservableProperty]
    private AudioFlowInputType _inputType;

    [ObservableProperty]
    private int _activeChannelCount;

    [ObservableProperty]
    private Guid _mixIconId;

    [ObservableProperty]
    private Guid _channelSelectedIcon;

    [ObservableProperty]
    private bool _isSelected;

    [ObservableProperty]
    private bool _isHighlighted;

    [ObservableProperty]
    private bool _isDimmed;

    [ObservableProperty]
    private bool _isColorized = true;

    [ObservableProperty]
    private bool _showIcon = true;

    [ObservableProperty]
    private bool _showInMixVolume;

    [ObservableProperty]
    private float _inMixVolume;

    [ObservableProperty]
    private bool _inMixMuted;

    internal void Apply(AudioFlowNodeState state)
    {
        Name = state.Name;
        IsMuted = state.IsMuted;
        Volume = state.Volume;
        Status = state.Status;
        InputType = state.InputType;
        ActiveChannelCount = state.ActiveChannelCount;
        MixIconId = state.MixIconId;
        ChannelSelectedIcon = state.ChannelSelectedIcon;
    }

    /// <summary>Selects this node in the graph (or clears the selection when it is the selected one).</summary>
    public void InvokeSelect() => _select(this);
}
