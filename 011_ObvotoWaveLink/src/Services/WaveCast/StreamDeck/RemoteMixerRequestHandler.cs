/*
 * Serves one remote mixer, tracked by RemoteMixerChangeTracker, to WebSocket clients. It answers
 * getRemoteMixers, applies channel and mix edits, hands out level-meter sources and queues change
 * notifications. Every read or write of the mixer view models runs on the dispatcher queue, while
 * channel images are filled in after that work completes. StartAsync must run before the tracker
 * reports anything; StopAsync unsubscribes and clears the meters, images and queued notifications.
 * Client ids are resolved against the exposed computer name, so when no mixer or name is exposed,
 * edits fail and getRemoteMixers returns an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Obvoto.BaseClasses.Core.Networking.WebSocket.JsonRpc;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Datatypes.Extensions;
using Obvoto.WaveLink.AppLogic.Services.WaveCast;
using Obvoto.WaveLink.Services.WebSocket;
using Obvoto.WaveLink.Services.WebSocket.Dto;
using Obvoto.WaveLink.Services.WebSocket.Handlers;
using Obvoto.WaveLink.ViewModels.WaveCast;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.Services.WaveCast.StreamDeck;

/// <summary>
/// Serves the remote mixer to the WebSocket clients. Orchestrates the remote mixer tracking, the remote mixer DTOs,
/// the channel images and the `remoteMixersChanged` / `mixChanged` / `channelChanged` notifications.
/// </summary>
internal sealed class RemoteMixerRequestHandler
    : IRemoteMixerRequestHandler
{
    private readonly Lazy<RemoteMixerViewModel> _remoteMixerFactory;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly RemoteMixerDtoBuilder _dtoBuilder;
    private readonly RemoteChannelImageCache _images;
    /// <summary>
    /// Checked only after the meters are rebuilt, so notification DTOs are built only when someone
    /// listens, but meter sources stay current either way.
    /// </summary>
    private readonly Func<bool> _hasClients;

    private readonly RemoteMixerChangeTracker _tracker;
    /// <summary>
    /// Rebuilt on structural mixer changes only and cleared on stop; GetLevelMeterSource reads from
    /// it.
    /// </summary>
    private readonly RemoteMixerMeterLookup _meters = new RemoteMixerMeterLookup();
    private readonly RemoteMixerNotificationQueue _notifications;

    /// <summary>
    /// Initializes a new instance of the <see cref="RemoteMixerRequestHandler" /> class.
    /// </summary>
    /// <param name="remoteMixerFactory">The lazy factory of the remote mixer view model.</param>
    /// <param name="engine">The wave cast engine.</param>
    /// <param name="dispatcher">The dispatcher queue to marshal the work onto.</param>
    /// <param name="dtoBuilder">The remote mixer DTO builder.</param>
    /// <param name="images">The remote channel image cache.</param>
    /// <param name="hasClients">Checks whether someone is listening for notifications.</param>
    /// <param name="notificationLog">The logger of the notification queue.</param>
    public RemoteMixerRequestHandler(
        Lazy<RemoteMixerViewModel> remoteMixerFactory,
        IWaveCastEngine engine,
        IDispatcherQueueWrapper dispatcher,
        RemoteMixerDtoBuilder dtoBuilder,
        RemoteChannelImageCache images,
        Func<bool> hasClients,
        ILogger<RemoteMixerNotificationQueue> notificationLog)
    {
        _remoteMixerFactory = remoteMixerFactory;
        _dispatcher = dispatcher;
        _dtoBuilder = dtoBuilder;
        _images = images;
        _hasClients = hasClients;

        // The tracker gets the same dispatcher, so its Changed events and this handler's work
        // share one queue.
        _tracker = new RemoteMixerChangeTracker(engine, dispatcher);
        _notifications = new RemoteMixerNotificationQueue(notificationLog);
    }

    /// <inheritdoc />
    public void RegisterHandlers(IJsonRpcServer server)
    {
        server.AddRequestHandler("getRemoteMixers", GetRemoteMixersHandlerAsync);
    }

    /// <inheritdoc />
    public void SetNotificationCallback(System.Action<string, object> sendNotification)
    {
        _notifications.SetSender(sendNotification);
    }

    /// <inheritdoc />
    public Task StartAsync()
    {
        return _dispatcher.EnqueueAsync(() =>
        {
            // Subscribing before Start means changes raised once the tracker runs reach
            // OnMixerChanged; the lazy view model is created here on first start, on the
            // dispatcher.
            _tracker.Changed += OnMixerChanged;
            _tracker.Start(_remoteMixerFactory.Value);
        });
    }

    /// <inheritdoc />
    public Task StopAsync()
    {
        return _dispatcher.EnqueueAsync(() =>
        {
            _tracker.Changed -= OnMixerChanged;
            _tracker.Stop();

            // Cleared after unsubscribing, so a later StartAsync begins without meter sources,
            // cached images or pending notifications from the previous run.
            _meters.Clear();
            _images.Clear();
            _notifications.Reset();
        });
    }

    /// <inheritdoc />
    public bool IsRemoteId(string id)
    {
        // A static id check that does not depend on whether a mixer is currently tracked.
        return RemoteMixerEntityId.IsRemote(id);
    }

    /// <inheritdoc />
    public Task<bool> TrySetChannelAsync(SetChannelRequest request)
    {
        return _dispatcher.EnqueueAsync(() =>
        {
            // Null when no mixer or computer name is exposed, or the id does not resolve for that
            // computer name.
            var channel = FindChannel(request.Id);
            if (channel == null)
            {
                return false;
            }

            // Resolve the mix and element state first so a partial request does not change anything when one of them is gone.
            var mixes = new List<(RemoteMixerElementViewModel Element, MixRef Mix)>();
            // A null Mixes list counts as empty; every listed mix must exist and hold this channel
            // as an element with IsInMix set, or the request returns false.
            foreach (var mix in request.Mixes ?? [])
            {
                if (FindMix(mix.Id) is not { } remoteMix)
                {
                    return false;
                }

                var element = remoteMix.Elements.FirstOrDefault(e => e.ChannelId == channel.Id);
                if (element is not { IsInMix: true })
                {
                    return false;
                }

                mixes.Add((element, mix));
            }

            // Effects are validated up front as well, so an unknown or unsettable effect rejects
            // the request before any value is written.
            if ((request.Effects ?? []).Any(effect => !RemoteMixerDtoBuilder.CanSetEffect(channel.Effects, effect.Id)))
            {
                return false;
            }

            // Null fields leave their value untouched, so a request with only IsMuted changes just
            // the mute state.
            if (request.Level is { } level)
            {
                channel.InputChannelVolume = level.ClampPercentage();
            }

            if (request.IsMuted is { } isMuted)
            {
                channel.IsMuted = isMuted;
            }

            foreach (var (element, mix) in mixes)
            {
                if (mix.Level is { } mixLevel)
                {
                    element.VolumeLevel = mixLevel.ClampPercentage();
                }

                if (mix.IsMuted is { } mixIsMuted)
                {
                    element.IsMuted = mixIsMuted;
                }
            }

            foreach (var effect in request.Effects ?? [])
            {
                RemoteMixerDtoBuilder.SetEffect(channel.Effects, effect.Id, effect.IsEnabled);
            }

            // True only once every requested value has been applied.
            return true;
        });
    }

    /// <inheritdoc />
    public Task<bool> TrySetMixAsync(SetMixRequest request)
    {
        return _dispatcher.EnqueueAsync(() =>
        {
            // A single mix is the only target, so one lookup is enough to reject the request
            // before anything changes.
            if (FindMix(request.Id) is not { } mix)
            {
                return false;
            }

            if (request.Level is { } level)
            {
                mix.Volume = level.ClampPercentage();
            }

            if (request.IsMuted is { } isMuted)
            {
                mix.IsMuted = isMuted;
            }

            return true;
        });
    }

    /// <inheritdoc />
    public Func<AppLogic.Datatypes.AudioLevel?>? GetLevelMeterSource(LevelMeterSubscriptionConfig config)
    {
        return _meters.GetSource(config);
    }

    private async Task<JsonRpcResponseDto> GetRemoteMixersHandlerAsync(JsonRpcRequest request)
    {
        // The snapshot is built on the dispatcher; images are loaded afterwards and written into
        // the channel DTOs before the reply is created.
        var (response, images) = await _dispatcher.EnqueueAsync(CaptureRemoteMixers);
        await FillImagesAsync(images);

        return request.CreateReply(response);
    }

    /// <summary>
    /// Rebuilds the meter sources on a structural change and, if someone is listening, queues a full notification on a
    /// structural change, or channel and mix notifications when only values changed.
    /// </summary>
    private void OnMixerChanged(RemoteMixerChanges changes)
    {
        // Without a tracked mixer, neither meters nor notifications are updated.
        if (_tracker.RemoteMixer is not { } remoteMixer)
        {
            return;
        }

        var computerName = _tracker.ExposedComputerName;

        if (changes.IsMixerChanged)
        {
            // Meters are rebuilt before the client check, so level-meter subscriptions work even
            // while no notifications are sent.
            _meters.Rebuild(remoteMixer, computerName);
        }

        if (!_hasClients())
        {
            return;
        }

        if (changes.IsMixerChanged)
        {
            // The full snapshot is taken now, on the dispatcher; the image filling is deferred
            // into the queued item and runs when the queue sends it.
            var (response, images) = CaptureRemoteMixers();
            _notifications.Enqueue(async () =>
            {
                await FillImagesAsync(images).ConfigureAwait(false);
                return ("remoteMixersChanged", response);
            });
            return;
        }

        // Channel and mix DTOs need the computer name, so value-only changes are dropped while
        // none is exposed.
        if (computerName == null)
        {
            return;
        }

        foreach (var (channelId, parts) in changes.Channels)
        {
            // Channels or mixes named in the change set but no longer present in the view model
            // are skipped.
            if (remoteMixer.Channels.FirstOrDefault(c => c.Id == channelId) is { } channel)
            {
                _notifications.Enqueue("channelChanged", _dtoBuilder.BuildChannel(computerName, channel, remoteMixer.Mixes, parts));
            }
        }

        foreach (var (mixId, parts) in changes.Mixes)
        {
            if (remoteMixer.Mixes.FirstOrDefault(m => m.Id == mixId) is { } mix)
            {
                _notifications.Enqueue("mixChanged", _dtoBuilder.BuildMix(computerName, mix, parts));
            }
        }
    }

    private (GetRemoteMixersResponse Response, List<(ChannelConfig Config, ChannelImageSource Source)> Images)
        CaptureRemoteMixers()
    {
        // Either a missing mixer or a missing computer name yields an empty RemoteMixers array and
        // no images to load.
        if (_tracker.RemoteMixer is not { } remoteMixer || _tracker.ExposedComputerName is not { } computerName)
        {
            var empty = new GetRemoteMixersResponse { RemoteMixers = System.Array.Empty<RemoteMixerConfig>() };
            return (empty, []);
        }

        var channels = remoteMixer.Channels.ToArray();
        var mixer = _dtoBuilder.BuildMixer(computerName, remoteMixer.ResolvedRemoteName, channels, remoteMixer.Mixes.ToArray());
        // Zip pairs each channel DTO with the view model at the same index and stops at the
        // shorter list, so BuildMixer must keep the order of the channels it is given.
        var images = mixer.Channels
            .Zip(channels, (config, channel) => (config, Source: ChannelImageSource.Of(channel)))
            .ToList();

        var response = new GetRemoteMixersResponse { RemoteMixers = new[] { mixer } };
        return (response, images);
    }

    private async Task FillImagesAsync(List<(ChannelConfig Config, ChannelImageSource Source)> images)
    {
        foreach (var (config, source) in images)
        {
            // Images are fetched one at a time and assigned into the DTOs in place, which is how
            // the reply and notification payloads get their images.
            config.Image = await _images.GetAsync(config.Id, source).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// The id must resolve through TryGetEntityId for the exposed computer name; the resulting
    /// entity id is then matched against Id.
    /// </summary>
    private RemoteMixerChannelViewModel? FindChannel(string id)
    {
        if (_tracker.RemoteMixer is not { } remoteMixer
            || _tracker.ExposedComputerName is not { } computerName
            || !RemoteMixerEntityId.TryGetEntityId(id, computerName, out var channelId))
        {
            return null;
        }

        return remoteMixer.Channels.FirstOrDefault(c => c.Id == channelId);
    }

    /// <summary>
    /// Resolves mix ids exactly as FindChannel resolves channel ids, returning null for the same
    /// failure cases.
    /// </summary>
    private RemoteMixerMixViewModel? FindMix(string id)
    {
        if (_tracker.RemoteMixer is not { } remoteMixer
            || _tracker.ExposedComputerName is not { } computerName
            || !RemoteMixerEntityId.TryGetEntityId(id, computerName, out var mixId))
        {
            return null;
        }

        return remoteMixer.Mixes.FirstOrDefault(m => m.Id == mixId);
    }
}
