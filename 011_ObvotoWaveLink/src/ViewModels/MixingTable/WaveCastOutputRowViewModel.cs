using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI.Localization;

namespace Obvoto.WaveLink.ViewModels.MixingTable;

/// <summary>
/// The Wave Cast output of a mix, listed among the mix's output devices: it names the peer the mix
/// is sent to and the remote channel that receives it, and removes the output on delete.
/// </summary>
public sealed partial class WaveCastOutputRowViewModel : ObservableObject
{
    private readonly ILocalizationManager _localizationManager;

    public WaveCastOutputRowViewModel(IRelayCommand deleteCommand, ILocalizationManager localizationManager)
    {
        DeleteCommand = deleteCommand;
        _localizationManager = localizationManager;
    }

    public IRelayCommand DeleteCommand { get; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(TitleText))]
    private string? _peerName;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(SubtitleText))]
    private string? _remoteChannelName;

    public string TitleText => string.IsNullOrEmpty(PeerName)
        ? _localizationManager.Get("WaveCast_OutputRow_Title")
        : _localizationManager.GetFormatted("WaveCast_OutputRow_TitleWithPeer", PeerName);

    /// <summary>The receiving channel, or nothing while the peer has not routed the mix.</summary>
    public string SubtitleText => RemoteChannelName ?? string.Empty;
}
