using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.Views.Resources.Icons;

namespace Obvoto.WaveLink.ViewModels.MixingTable;

/// <summary>
/// A mix of a connected WaveCast peer, offered as an input. It shows the mix name, the peer as its
/// source and the mix icon; a mix whose stream would close a feedback loop can't be added.
/// </summary>
public sealed class WaveCastInputDescription : ObservableObject, IWaveCastInputDescription
{
    private readonly ILocalizationManager _localizationManager;
    private readonly Guid _mixIconId;

    public WaveCastInputDescription(
        string sourceComputerName,
        string sourceMixId,
        string mixName,
        string peerDisplayName,
        Guid mixIconId,
        bool isRouted,
        ILocalizationManager localizationManager,
        bool isLoopHeld = false)
    {
        SourceComputerName = sourceComputerName;
        SourceMixId = sourceMixId;
        MixName = mixName;
        PeerDisplayName = peerDisplayName;
        _mixIconId = mixIconId;
        IsRouted = isRouted;
        _localizationManager = localizationManager;
        IsAddBlocked = isLoopHeld;
    }

    public string SourceComputerName { get; }

    public string SourceMixId { get; }

    public string MixName { get; }

    public string PeerDisplayName { get; }

    public bool IsRouted { get; }

    /// <summary>A mix without a name is listed under the WaveCast title.</summary>
    public string Name => string.IsNullOrEmpty(MixName) ? _localizationManager.Get("WaveCast_OutputRow_Title") : MixName;

    public IAsyncImageSource AsyncImage { get; } = new AsyncImageSource(URI.Blank);

    /// <summary>A peer mix is there for as long as the peer reports it.</summary>
    public bool IsPresent => true;

    public InputGroupType GroupType => InputGroupType.WaveCastPeers;

    public string GroupName => GroupType.ToString();

    public string GroupHeader => GroupName;

    /// <summary>The peer's display name, or its computer name while none is known.</summary>
    public string WaveCastSourceLabel => string.IsNullOrEmpty(PeerDisplayName) ? SourceComputerName : PeerDisplayName;

    /// <summary>The peer's mix icon; the WaveCast icon while the mix icon is unknown.</summary>
    public Guid GlyphIconId => _mixIconId != Guid.Empty ? _mixIconId : IconDefinitions.DefaultWaveCastIconId;

    public bool ShowWaveCastBadge => _mixIconId != Guid.Empty;

    public bool IsAddBlocked { get; }
}
