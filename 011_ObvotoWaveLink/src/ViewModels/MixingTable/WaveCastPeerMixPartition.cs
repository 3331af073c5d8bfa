using Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;

namespace Obvoto.WaveLink.ViewModels.MixingTable;

/// <summary>
/// Where a Wave Cast peer mix stands for a channel picker: free to add, or already routed into
/// another channel.
/// </summary>
internal enum WaveCastPeerMixBucket
{
    Available,
    RoutedElsewhere,
}

/// <summary>
/// Sorts peer mixes into the picker's lists; every mix lands in exactly one bucket.
/// </summary>
internal static class WaveCastPeerMixPartition
{
    /// <summary>
    /// A mix routed into the owning channel counts as available there; without an owning channel
    /// every routed mix is routed elsewhere.
    /// </summary>
    public static WaveCastPeerMixBucket Classify(RemoteWaveCastPeerMixDto mix, string? owningChannelId = null) =>
        mix.IsRouted && mix.RoutedChannelId != owningChannelId
            ? WaveCastPeerMixBucket.RoutedElsewhere
            : WaveCastPeerMixBucket.Available;
}
