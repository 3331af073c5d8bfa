/*
 * Answers JSON-RPC requests that list a soundboard's sounds and categories and play a chosen or
 * random sound, and pushes notifications to the client when the board changes. StartAsync records
 * a snapshot of the board and subscribes to the service's events. Each event handler appends its
 * work to one chained task, so notifications go out one after another in the order the events
 * arrived. A board change is compared with the snapshot: only changed fields are sent for known
 * sounds, and then the snapshot is replaced. Progress events are throttled per sound, and a send
 * reports the newest stored value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Obvoto.BaseClasses.Core.Networking.WebSocket.JsonRpc;
using Obvoto.WaveLink.AppLogic.Services.Soundboard;
using Obvoto.WaveLink.Services.WebSocket.Dto;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.Services.WebSocket.Handlers;

/// <summary>
/// Handles soundboard-related JSON-RPC requests: lists the sounds on the soundboard and triggers them.
/// </summary>
internal sealed class SoundboardRequestHandler : IRequestHandler
{
    /// <summary>
    /// Minimum gap between queued progress sends for one sound. Events at 0, 100 and 300 ms queue
    /// sends at 0 and 300 ms. The 100 ms value is only stored as the latest.
    /// </summary>
    private static readonly TimeSpan ProgressInterval = TimeSpan.FromMilliseconds(250);

    // The board, last as sent. Kept per sound so a change is described rather than the whole list repeated.
    private sealed record SentSound(string FriendlyName, Guid? CategoryId, string? ArtworkKey, bool IsPlaying);

    private readonly ISoundboardService _soundboardService;
    private readonly ISoundArtworkImageProvider _artworkImages;
    private readonly ILogger<SoundboardRequestHandler> _log;
    private readonly TimeProvider _timeProvider;

    // Every notification is appended after the last, so they reach the client in the order they happened.
    private readonly Lock _queueLock = new();
    /// <summary>
    /// Tail of the chain. Enqueue replaces it under _queueLock with a task that first awaits the
    /// old tail.
    /// </summary>
    private Task _notificationQueue = Task.CompletedTask;

    private readonly Lock _progressLock = new();
    /// <summary>
    /// Latest reported progress per sound, read when a queued send runs rather than when it is
    /// queued. This field and _lastProgressQueued are only touched under _progressLock.
    /// </summary>
    private readonly Dictionary<Guid, double> _latestProgress = [];
    private readonly Dictionary<Guid, DateTimeOffset> _lastProgressQueued = [];

    /// <summary>
    /// Progress is rounded before sending, so 0.12345 becomes 0.123.
    /// </summary>
    private const int ProgressDecimals = 3;

    /// <summary>
    /// Null until SetNotificationCallback runs. Send drops notifications while it is null.
    /// </summary>
    private Action<string, object>? _sendNotification;

    /// <summary>
    /// Keyed by sound id string and replaced wholesale by RememberSent. It is only read or changed
    /// by work running on the notification queue.
    /// </summary>
    private Dictionary<string, SentSound> _sentSounds = [];
    /// <summary>
    /// Compared with SequenceEqual, so both order and element equality decide whether a category
    /// change is reported.
    /// </summary>
    private IReadOnlyList<SoundboardCategoryInfo> _sentCategories = [];

    /// <summary>
    /// Initialises a new instance of the <see cref="SoundboardRequestHandler"/> class.
    /// </summary>
    /// <param name="soundboardService">The service reporting the soundboard.</param>
    /// <param name="artworkImages">Turns fetched sound artwork into the images sent to the client.</param>
    /// <param name="timeProvider">Used to throttle the progress events.</param>
    /// <param name="log">The logger.</param>
    public SoundboardRequestHandler(ISoundboardService soundboardService, ISoundArtworkImageProvider artworkImages, TimeProvider timeProvider, ILogger<SoundboardRequestHandler> log)
    {
        _soundboardService = soundboardService;
        _artworkImages = artworkImages;
        _timeProvider = timeProvider;
        _log = log;
    }

    /// <inheritdoc />
    public void RegisterHandlers(IJsonRpcServer server)
    {
        server.AddRequestHandler("getSounds", GetSoundsHandlerAsync);
        server.AddRequestHandler("getSoundCategories", GetSoundCategoriesHandler);
        server.AddRequestHandler<TriggerSoundRequest>("triggerSound", TriggerSoundHandler);
        server.AddRequestHandler<TriggerRandomSoundRequest>("triggerRandomSound", TriggerRandomSoundHandler);
    }

    /// <inheritdoc />
    public void SetNotificationCallback(Action<string, object> sendNotification) => _sendNotification = sendNotification;

    /// <inheritdoc />
    public Task StartAsync()
    {
        // The snapshot is queued before the events are subscribed, so any event work runs after
        // it. No notification is sent for the snapshot; later changes are measured against it.
        Enqueue(() =>
        {
            RememberSent(_soundboardService.GetSounds());
            _sentCategories = _soundboardService.GetCategories();

            return Task.CompletedTask;
        });
        // Sound changes and category changes both trigger the same full comparison in
        // SendBoardChangesAsync.
        _soundboardService.SoundsChanged += OnBoardChanged;
        _soundboardService.CategoriesChanged += OnBoardChanged;
        _soundboardService.PadStateChanged += OnPadStateChanged;
        _soundboardService.PadProgressChanged += OnPadProgressChanged;

        return Task.CompletedTask;
    }

    /// <inheritdoc />
    public Task StopAsync()
    {
        // Unsubscribing does not cancel work already queued, which still runs and may send.
        _soundboardService.SoundsChanged -= OnBoardChanged;
        _soundboardService.CategoriesChanged -= OnBoardChanged;
        _soundboardService.PadStateChanged -= OnPadStateChanged;
        _soundboardService.PadProgressChanged -= OnPadProgressChanged;

        return Task.CompletedTask;
    }

    /// <summary>Completes once every notification sent so far has been transmitted. For tests, not for product use.</summary>
    internal Task WhenNotificationsSentAsync()
    {
        // Returns the tail at the moment of the call; work queued afterwards is not covered.
        using (_queueLock.EnterScope())
        {
            return _notificationQueue;
        }
    }

    private void OnBoardChanged(object? sender, EventArgs e) => Enqueue(SendBoardChangesAsync);

    private void OnPadStateChanged(object? sender, SoundboardPadStateChanged e) => Enqueue(() =>
    {
        SendPlayState(e.SoundId.ToString());

        return Task.CompletedTask;
    });

    private void OnPadProgressChanged(object? sender, SoundboardPadProgressChanged e)
    {
        // The newest value is stored even when throttled, so whichever send runs next reports it.
        var now = _timeProvider.GetUtcNow();
        using (_progressLock.EnterScope())
        {
            _latestProgress[e.SoundId] = e.Progress;
            // A send is queued only if none was queued for this sound before, or at least
            // ProgressInterval has passed since the last one.
            if (_lastProgressQueued.TryGetValue(e.SoundId, out var lastQueued) && now - lastQueued < ProgressInterval)
            {
                return;
            }

            _lastProgressQueued[e.SoundId] = now;
        }

        Enqueue(() =>
        {
            // Reads the stored progress at run time instead of e.Progress, so a delayed send
            // carries the newest value.
            SendProgress(e.SoundId);

            return Task.CompletedTask;
        });
    }

    private void Enqueue(Func<Task> work)
    {
        using (_queueLock.EnterScope())
        {
            // Taking and replacing the tail under one lock makes each item await exactly the item
            // queued before it.
            _notificationQueue = RunAfterAsync(_notificationQueue, work);
        }
    }

    private async Task RunAfterAsync(Task previous, Func<Task> work)
    {
        // ForceYielding makes the work run asynchronously even when the previous task has already
        // completed, instead of inline inside Enqueue while _queueLock is held. The previous task
        // never faults, because each link catches its own exception.
        await previous.ConfigureAwait(ConfigureAwaitOptions.ForceYielding);
        try
        {
            await work().ConfigureAwait(false);
        }
        catch (Exception exception)
        {
            // Swallowing the failure keeps the chain alive, so one failed item does not block
            // later notifications.
            _log.LogWarning(exception, "Failed to send a soundboard notification");
        }
    }

    private void SendPlayState(string soundId)
    {
        // Nothing is sent for sounds missing from the snapshot or for ids that are not GUIDs.
        if (!_sentSounds.TryGetValue(soundId, out var sent) || !Guid.TryParse(soundId, out var guid))
        {
            return;
        }

        // Play state is queried now rather than taken from the event. If it matches what was last
        // sent, repeated events collapse into nothing.
        var isPlaying = _soundboardService.IsPadPlaying(guid);
        if (isPlaying == sent.IsPlaying)
        {
            return;
        }

        // Updating the snapshot here stops SendBoardChangesAsync from reporting the same
        // play-state change again.
        _sentSounds[soundId] = sent with { IsPlaying = isPlaying };
        // A play-state change resets progress tracking, so stale progress is dropped and the
        // throttle starts afresh.
        ForgetProgress(guid);
        Send("soundChanged", new SoundChangedNotification { Id = soundId, IsPlaying = isPlaying });
    }

    private void SendProgress(Guid soundId)
    {
        var id = soundId.ToString();
        // Progress goes only to sounds in the snapshot that were last sent as playing, and only
        // while a value is stored; ForgetProgress may have cleared it.
        if (!_sentSounds.TryGetValue(id, out var sent) || !sent.IsPlaying || LatestProgress(soundId) is not { } progress)
        {
            return;
        }

        Send("soundChanged", new SoundChangedNotification { Id = id, Progress = progress });
    }

    private double? LatestProgress(Guid soundId)
    {
        using (_progressLock.EnterScope())
        {
            // Null when no progress has been stored for the sound.
            return _latestProgress.TryGetValue(soundId, out var progress)
                ? Math.Round(progress, ProgressDecimals)
                : null;
        }
    }

    private void ForgetProgress(Guid soundId)
    {
        using (_progressLock.EnterScope())
        {
            _latestProgress.Remove(soundId);
            _lastProgressQueued.Remove(soundId);
        }
    }

    private void ForgetProgressOfRemovedSounds()
    {
        using (_progressLock.EnterScope())
        {
            // ToList copies the matching keys first, so entries can be removed while iterating.
            foreach (var soundId in _latestProgress.Keys.Where(id => !_sentSounds.ContainsKey(id.ToString())).ToList())
            {
                _latestProgress.Remove(soundId);
                _lastProgressQueued.Remove(soundId);
            }
        }
    }

    private async Task SendBoardChangesAsync()
    {
        var sounds = _soundboardService.GetSounds();
        var categories = _soundboardService.GetCategories();

        // Categories are sent ahead of any sound notification from this pass.
        if (!categories.SequenceEqual(_sentCategories))
        {
            _sentCategories = categories;
            Send("soundCategoriesChanged", BuildCategoriesResponse(categories));
        }

        // The full list is resent when the count differs or any current id is unknown. Removing
        // one sound and adding another keeps the count but fails the id test. The list carries no
        // images.
        if (sounds.Count != _sentSounds.Count || sounds.Any(s => !_sentSounds.ContainsKey(s.Id)))
        {
            var configs = sounds.Select(s => ToSoundConfig(s, null)).ToArray();
            Send("soundsChanged", new GetSoundsResponse { Sounds = configs });
        }

        foreach (var sound in sounds)
        {
            // New sounds were sent above without images, so only their artwork follows here; only
            // sounds the client had before are described field by field.
            if (!_sentSounds.TryGetValue(sound.Id, out var sent))
            {
                // A sound missing from the snapshot was just sent in the full list. Its image
                // follows separately, and only if the provider returns one.
                if (await _artworkImages.GetImageAsync(sound.Artwork).ConfigureAwait(false) is { } image)
                {
                    Send("soundChanged", new SoundChangedNotification { Id = sound.Id, Image = image });
                }

                continue;
            }

            var change = new SoundChangedNotification { Id = sound.Id };
            if (sound.FriendlyName != sent.FriendlyName)
            {
                change.FriendlyName = sound.FriendlyName;
            }

            if (sound.CategoryId != sent.CategoryId)
            {
                change.SetCategoryId(sound.CategoryId?.ToString());
            }

            // Artwork is compared by key, so an image is fetched only when the key differs.
            if (SoundArtworkImageProvider.KeyOf(sound.Artwork) != sent.ArtworkKey)
            {
                change.Image = await _artworkImages.GetImageAsync(sound.Artwork).ConfigureAwait(false);
            }

            if (sound.IsPlaying != sent.IsPlaying)
            {
                change.IsPlaying = sound.IsPlaying;
                // A change of play state discards the progress reported so far.
                if (Guid.TryParse(sound.Id, out var soundId))
                {
                    ForgetProgress(soundId);
                }
            }

            if (change.HasChanges)
            {
                Send("soundChanged", change);
            }
        }

        // The snapshot is replaced only after every send, using the sounds read at the start of
        // this pass.
        RememberSent(sounds);
    }

    private void RememberSent(IReadOnlyList<SoundboardSoundInfo> sounds)
    {
        // Duplicate ids make ToDictionary throw. Inside queued work, RunAfterAsync logs the
        // exception and the old snapshot stays.
        _sentSounds = sounds.ToDictionary(s => s.Id, s => new SentSound(s.FriendlyName, s.CategoryId, SoundArtworkImageProvider.KeyOf(s.Artwork), s.IsPlaying));
        // Hands the provider the artwork keys of the new snapshot, null keys included.
        _artworkImages.Retain(_sentSounds.Values.Select(s => s.ArtworkKey).ToList());
        // Runs after _sentSounds is replaced, because it keeps progress only for ids in the new
        // snapshot.
        ForgetProgressOfRemovedSounds();
    }

    private void Send(string method, object notification) => _sendNotification?.Invoke(method, notification);

    internal async Task<JsonRpcResponseDto> GetSoundsHandlerAsync(JsonRpcRequest request)
    {
        var sounds = _soundboardService.GetSounds();
        // Images are fetched concurrently. WhenAll keeps input order, so images[i] belongs to
        // sounds[i].
        var images = await Task.WhenAll(sounds.Select(s => _artworkImages.GetImageAsync(s.Artwork)));

        var response = new GetSoundsResponse
        {
            Sounds = sounds.Select((s, i) => ToSoundConfig(s, images[i], PlayingProgress(s))).ToArray()
        };

        return request.CreateReply(response);
    }

    internal Task<JsonRpcResponseDto> GetSoundCategoriesHandler(JsonRpcRequest request) =>
        request.CreateReply(BuildCategoriesResponse(_soundboardService.GetCategories())).AsTask();

    private Task<JsonRpcResponseDto> TriggerSoundHandler(JsonRpcRequest<TriggerSoundRequest> request)
    {
        var soundId = request.RequestParams.Id;

        // An id that matches no playable sound is a client error, not an unanswerable request: the client can
        // provoke it from a sound list that is already out of date.
        if (string.IsNullOrWhiteSpace(soundId) || !_soundboardService.TriggerSound(soundId))
        {
            return request.CreateErrorReply(JsonRpcErrorCodeDto.InvalidParams).AsTask();
        }

        return request.CreateReply(new TriggerSoundResponse()).AsTask();
    }

    internal Task<JsonRpcResponseDto> TriggerRandomSoundHandler(JsonRpcRequest<TriggerRandomSoundRequest> request)
    {
        // Accepted scopes are "all", "uncategorized", or "category" with a CategoryId that parses
        // as a GUID and names an existing category. Anything else, null included, is
        // InvalidParams.
        if (ParseScope(request.RequestParams) is not { } scope)
        {
            return request.CreateErrorReply(JsonRpcErrorCodeDto.InvalidParams).AsTask();
        }

        if (_soundboardService.PlayRandomSound(scope) is not { } playedId)
        {
            // Nothing in the scope could be played.
            return request.CreateErrorReply(JsonRpcErrorCodeDto.InvalidState).AsTask();
        }

        return request.CreateReply(new TriggerRandomSoundResponse { Id = playedId.ToString() }).AsTask();
    }

    /// <summary>
    /// The category's existence is checked against the service's current list at request time.
    /// </summary>
    private SoundboardShuffleScope? ParseScope(TriggerRandomSoundRequest request) => request.Scope switch
    {
        "all" => SoundboardShuffleScope.All,
        "uncategorized" => SoundboardShuffleScope.Uncategorised,
        "category" when Guid.TryParse(request.CategoryId, out var categoryId) && _soundboardService.GetCategories().Any(c => c.Id == categoryId) => SoundboardShuffleScope.Category(categoryId),
        _ => null,
    };

    /// <summary>
    /// Progress defaults to null, so lists built from board changes carry no progress.
    /// </summary>
    private static SoundConfig ToSoundConfig(SoundboardSoundInfo sound, SoundImage? image, double? progress = null) =>
        new()
        {
            Id = sound.Id,
            FriendlyName = sound.FriendlyName,
            CategoryId = sound.CategoryId?.ToString(),
            Image = image,
            IsPlaying = sound.IsPlaying,
            Progress = progress,
        };

    private double? PlayingProgress(SoundboardSoundInfo sound) =>
        sound.IsPlaying && Guid.TryParse(sound.Id, out var id) ? LatestProgress(id) : null;

    private static GetSoundCategoriesResponse BuildCategoriesResponse(IReadOnlyList<SoundboardCategoryInfo> categories) =>
        new()
        {
            Categories = categories.Select(c => new SoundCategory { Id = c.Id.ToString(), Name = c.Name }).ToArray()
        };
}
