/*
 * Reduces a mixer's routing to one shape, whether the data comes from the local audio mixer or
 * from a peer's snapshot. That shape is the computer name, the active channel-to-mix cells, and
 * the bindings that tie a channel to a WaveCast stream from another machine. Both builders only
 * read their source, then hand the collections they built to the view.
 */
using System.Collections.Generic;
using System.Linq;

using Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInputMix;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.FeedbackLoop;

/// <summary>
/// Keeps the given collections by reference and does not copy them.
/// </summary>
internal sealed class WaveCastRoutingView
{
    public WaveCastRoutingView(
        string computerName,
        IReadOnlyCollection<WaveCastRoutingCell> activeCells,
        IReadOnlyCollection<WaveCastInboundBinding> inboundBindings)
    {
        ComputerName = computerName;
        ActiveCells = activeCells;
        InboundBindings = inboundBindings;
    }

    public string ComputerName { get; }
    public IReadOnlyCollection<WaveCastRoutingCell> ActiveCells { get; }
    public IReadOnlyCollection<WaveCastInboundBinding> InboundBindings { get; }
}

internal static class WaveCastRoutingViewBuilder
{
    public static WaveCastRoutingView FromLocalMixer(IAudioMixer audioMixer, string localComputerName)
    {
        // Locally, a cell counts only when its input mix is active; each cell is keyed by input id
        // and mix id.
        List<WaveCastRoutingCell> activeCells = audioMixer.InputMixes
            .Where(inputMix => inputMix.IsActive)
            .Select(inputMix => new WaveCastRoutingCell(inputMix.AudioInputId.Id, inputMix.AudioMixId.Id))
            .ToList();

        List<WaveCastInboundBinding> inboundBindings = new();
        // Only virtual inputs are searched; each session with a WaveCast binding adds one entry,
        // so two bound sessions on one input add two entries.
        foreach (IVirtualAudioInputModel input in audioMixer.Inputs.OfType<IVirtualAudioInputModel>())
        foreach (AudioAppModel audioSession in input.AudioSessions.ToList())
        {
            WaveCastAppBinding? binding = audioSession.WaveCastBinding;
            if (binding is null)
            {
                continue;
            }

            inboundBindings.Add(new WaveCastInboundBinding(
                input.InputId.Id,
                new WaveCastStreamKey(binding.SourceComputerName, binding.SourceRemoteMixId)));
        }

        return new WaveCastRoutingView(localComputerName, activeCells, inboundBindings);
    }

    public static WaveCastRoutingView FromPeerSnapshot(RemoteMixerSnapshot snapshot)
    {
        List<WaveCastRoutingCell> activeCells = new();
        // Uses a set, so a binding reported through both the channel's source fields and a routed
        // peer mix is kept once, as judged by WaveCastInboundBinding's equality.
        HashSet<WaveCastInboundBinding> inboundBindings = new();

        foreach (RemoteChannelDto channel in snapshot.Channels)
        {
            foreach (RemoteChannelMixDto mixConfig in channel.MixConfigs)
            {
                // Every mix config on a channel becomes a cell; unlike the local builder, there is
                // no activity check.
                activeCells.Add(new WaveCastRoutingCell(channel.Id, mixConfig.MixId));
            }

            // Both source fields must be non-empty; a channel with only one of them yields no
            // binding.
            if (!string.IsNullOrEmpty(channel.WaveCastSourceComputerName)
                && !string.IsNullOrEmpty(channel.WaveCastSourceMixId))
            {
                inboundBindings.Add(new WaveCastInboundBinding(
                    channel.Id,
                    new WaveCastStreamKey(channel.WaveCastSourceComputerName, channel.WaveCastSourceMixId)));
            }
        }

        // A missing peer-mix list is treated as empty.
        foreach (RemoteWaveCastPeerMixDto peerMix in snapshot.WaveCastPeerMixes ?? new List<RemoteWaveCastPeerMixDto>())
        {
            if (!peerMix.IsRouted)
            {
                continue;
            }

            // IsRouted has already checked that RoutedChannelId is non-empty, which is why the
            // null-forgiving operator holds.
            inboundBindings.Add(new WaveCastInboundBinding(
                peerMix.RoutedChannelId!,
                new WaveCastStreamKey(peerMix.SourceComputerName, peerMix.SourceMixId)));
        }

        return new WaveCastRoutingView(snapshot.ComputerName, activeCells, inboundBindings);
    }
}
