/*
 * Receives remote mixer control views from the sync service and applies each one to the local
 * mixing table view models on the dispatcher. Build attaches the handler and Dispose detaches it,
 * so nothing is applied until Build has run. For each channel in the view that exists locally,
 * level and mute are set when the view asserts channel state. Then every mix in the view decides
 * that channel's routing: a matching mix config routes it with that volume and mute, and no config
 * unroutes it. Config pushes are suppressed for the whole batch, then resumed, and the config is
 * marked dirty.
 */
using CommunityToolkit.Mvvm.Messaging;
using Obvoto.WaveLink.AppLogic.Services.WaveCast;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;
using Obvoto.WaveLink.ViewModels.MixingTable;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.Services.WaveCast;

public class RemoteMixerControlBridge : IRemoteMixerControlBridge, IDisposable
{
    private readonly IRemoteMixerSyncService               _syncService;
    private readonly MixingTableViewModel                  _mixingTableVm;
    private readonly IDispatcherQueueWrapper               _dispatcher;
    private readonly ILogger<RemoteMixerControlBridge>     _logger;

    public RemoteMixerControlBridge(
        IRemoteMixerSyncService syncService,
        MixingTableViewModel mixingTableVm,
        IDispatcherQueueWrapper dispatcher,
        ILogger<RemoteMixerControlBridge> logger)
    {
        _syncService   = syncService;
        _mixingTableVm = mixingTableVm;
        _dispatcher    = dispatcher;
        _logger        = logger;
    }

    public void Build()
    {
        _syncService.RemoteMixerControlReceived += OnRemoteMixerControlReceived;
    }

    public void Dispose()
    {
        _syncService.RemoteMixerControlReceived -= OnRemoteMixerControlReceived;
    }

    /// <summary>
    /// The view is applied through the dispatcher queue rather than on the thread that raised the
    /// event, so the view-model properties are changed from the dispatcher's thread.
    /// </summary>
    private void OnRemoteMixerControlReceived(object? sender, RemoteMixerControlView view)
    {
        _dispatcher.TryEnqueue(() => ApplyToViewModels(view));
    }

    private void ApplyToViewModels(RemoteMixerControlView view)
    {
        // Paired with ResumeConfigPush in the finally block, so the suppression is lifted even
        // when applying throws.
        _syncService.SuppressConfigPush();
        try
        {
            foreach (var channelDto in view.Channels)
            {
                // Channels the local table does not know are skipped; with duplicate ids the first
                // local match wins.
                var inputChannel = _mixingTableVm.InputChannelList.FirstOrDefault(c => c.Id == channelDto.Id);
                if (inputChannel is null)
                {
                    continue;
                }

                // Without this flag only the per-mix routing below is applied, and the local level
                // and mute are left as they are.
                if (view.AssertsChannelState)
                {
                    inputChannel.InputChannelVolume = channelDto.Level;
                    inputChannel.IsMuted            = channelDto.IsMuted;
                }

                // Built per channel so each mix lookup below is by id; when a channel lists the
                // same MixId twice, the later entry overwrites the earlier one, e.g. volumes 0.5
                // then 0.8 for mix A leave 0.8.
                var mixConfigsById = new Dictionary<string, RemoteChannelMixDto>();
                foreach (var mixCfg in channelDto.MixConfigs)
                {
                    mixConfigsById[mixCfg.MixId] = mixCfg;
                }

                foreach (var mixDto in view.Mixes)
                {
                    // A mix with no element for this channel instance is left untouched.
                    var element = GetMixingTableElement(inputChannel, mixDto.Id);
                    if (element is null)
                    {
                        continue;
                    }

                    // A mix that the view lists but this channel has no config for is applied as
                    // unrouted, with volume 0 and unmuted.
                    if (!mixConfigsById.TryGetValue(mixDto.Id, out var mixCfg))
                    {
                        element.ApplyRemoteState(false, 0f, false);
                        continue;
                    }

                    // A false result means the element refused the routing; the refusal is only
                    // logged and the loop moves on to the next mix.
                    if (!element.ApplyRemoteState(true, mixCfg.Volume, mixCfg.IsMuted))
                    {
                        _logger.LogInformation(
                            "Not routing channel {ChannelId} into mix {MixId} for the peer: it would close a feedback loop",
                            channelDto.Id, mixDto.Id);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // An exception stops the remaining channels and mixes, and changes already made stay
            // applied.
            _logger.LogError(ex, "Failed to apply remote mixer control to view models");
        }
        finally
        {
            _syncService.ResumeConfigPush();
            // Runs after every batch, including one cut short by an exception or one that changed
            // nothing.
            _syncService.ForceConfigDirty();
        }
    }

    /// <summary>
    /// Searches the elements of all the channel's mixes for the one whose input is this exact
    /// channel instance (reference equality) and whose output mix has the given id; returns null
    /// when none matches.
    /// </summary>
    private static MixingTableElementViewModel? GetMixingTableElement(MixingTableInputChannelViewModel channel, string mixId)
    {
        return channel.Mix
            .SelectMany(m => m.Elements)
            .FirstOrDefault(e => ReferenceEquals(e.InputChannelViewModel, channel) && e.OutputMixViewModel.Id == mixId);
    }
}
