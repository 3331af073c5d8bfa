using System.Collections.Generic;
using System.Collections.Immutable;
using System.IO.Abstractions;
using System.Linq;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.AppLogic.Services.WaveCast;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;
using Obvoto.WaveLink.ViewModels.MixingTable;

namespace Obvoto.WaveLink.ViewModels.WaveCast;

/// <summary>
/// Assembles the mixing-table input catalog from a remote mixer's input devices, processes and
/// peer mixes.
/// </summary>
internal static class RemoteInputCatalog
{
    /// <summary>
    /// Assembles the browse catalog from the remote mixer's own allowlists: <see cref="InputGroupType.HardwareDevices"/>
    /// from the devices in <paramref name="inputDevices"/> that the remote server allows adding
    /// (all of them when no capabilities are known), the unrouted peer mixes, and the scanned
    /// processes, where processes routed elsewhere are grouped as unrouted. Peer mixes and
    /// processes show only when the remote server accepts a software channel.
    /// </summary>
    public static List<IAsyncInputDescription> Inputs(IEnumerable<RemoteAudioDeviceDto> inputDevices, IEnumerable<RemoteProcessRowViewModel> processes, IReadOnlySet<string> processIdsRoutedElsewhere, IEnumerable<RemoteWaveCastPeerMixDto> peerMixes, ILocalizationManager localization, IFileSystem fileSystem, string? owningChannelId = null, IReadOnlySet<string>? blockedPeerMixIds = null, RemoteMixerCapabilitiesDto? capabilities = null)
    {
        // Null capabilities mean nothing is known about the remote server, so every device is
        // offered rather than none; once capabilities arrive, only devices whose id is in the
        // addable set survive.
        IEnumerable<RemoteAudioDeviceDto> permittedDevices = capabilities is null
            ? inputDevices
            : inputDevices.Where(device => capabilities.AddableInputDeviceIds.Contains(device.Id));

        // Peer mixes and processes both land on a software channel, so they are dropped together
        // when the server refuses one; hardware devices are unaffected.
        IAsyncInputDescription[] channelRows = OffersSoftwareChannel(capabilities) is false
            ? []
            :
            [
                .. PeerMixes(peerMixes, WaveCastPeerMixBucket.Available, localization, owningChannelId, blockedPeerMixIds),
                .. processes.Select(process => new RemoteAvailableAppDescription(
                    process,
                    processIdsRoutedElsewhere.Contains(process.Id) ? InputGroupType.TransferFromOtherChannel : process.GroupType.ToInputGroupType(),
                    fileSystem)),
            ];

        // Order here does not matter for display because the list is re-sorted by name; devices,
        // peer mixes and processes end up interleaved alphabetically, not grouped.
        List<IAsyncInputDescription> rows =
        [
            .. permittedDevices.Select(device => new RemoteInputDeviceDescription(device)),
            .. channelRows,
        ];
        // Sorting uses the current culture and ignores case, so "alpha" and "Beta" sort as a, b
        // rather than by ordinal code point.
        return SortedByName(rows);
    }

    /// <summary>
    /// Assembles the catalog of routed peer mixes, sorted by name. Empty when the remote server
    /// doesn't accept a software channel.
    /// </summary>
    public static List<IAsyncInputDescription> RoutedInputs(IEnumerable<RemoteWaveCastPeerMixDto> peerMixes, ILocalizationManager localization, string? owningChannelId = null, IReadOnlySet<string>? blockedPeerMixIds = null, RemoteMixerCapabilitiesDto? capabilities = null)
    {
        // Routed peer mixes need a software channel just like unrouted ones, so the same
        // capability gate applies.
        if (OffersSoftwareChannel(capabilities) is false)
        {
            return [];
        }

        return SortedByName([.. PeerMixes(peerMixes, WaveCastPeerMixBucket.RoutedElsewhere, localization, owningChannelId, blockedPeerMixIds)]);
    }

    /// <summary>
    /// Unknown capabilities default to allowing a software channel, matching the permissive device
    /// filter above.
    /// </summary>
    private static bool OffersSoftwareChannel(RemoteMixerCapabilitiesDto? capabilities)
        => capabilities?.CanAddSoftwareChannel ?? true;

    /// <summary>
    /// Each mix goes to exactly one bucket relative to the owning channel, so the same mix never
    /// appears in both the routed and unrouted lists. A null blocked set marks nothing as blocked.
    /// </summary>
    private static IEnumerable<IAsyncInputDescription> PeerMixes(IEnumerable<RemoteWaveCastPeerMixDto> peerMixes, WaveCastPeerMixBucket bucket, ILocalizationManager localization, string? owningChannelId, IReadOnlySet<string>? blockedPeerMixIds)
        => peerMixes
            .Where(mix => WaveCastPeerMixPartition.Classify(mix, owningChannelId) == bucket)
            .Select(mix => new WaveCastInputDescription(
                mix.SourceComputerName,
                mix.SourceMixId,
                mix.MixName,
                mix.PeerDisplayName,
                mix.MixIconId,
                mix.IsRouted,
                localization,
                blockedPeerMixIds?.Contains(mix.SourceMixId) ?? false));

    private static List<IAsyncInputDescription> SortedByName(List<IAsyncInputDescription> rows)
        => [.. rows.OrderBy(row => row.Name, System.StringComparer.CurrentCultureIgnoreCase)];
}
