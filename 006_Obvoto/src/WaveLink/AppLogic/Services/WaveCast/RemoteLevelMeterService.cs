/*
 * Streams level meters both ways through the engine. A timer that runs only while the engine is
 * connected samples every local mix and input, serializes them as one JSON snapshot and hands the
 * string to the engine. In the other direction, each JSON string the engine receives is parsed
 * back into a snapshot, stamped with the sender's name and raised to subscribers. Both paths log
 * and swallow their exceptions, so one bad snapshot does not stop the stream.
 */
using System.Text.Json;
using Obvoto.WaveLink.AppLogic.Datatypes.Enums;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast;

/// <summary>
/// While the engine is connected, sends the levels of the local mixes and channels to the peer
/// every <see cref="SendInterval"/>; parses the levels the peer sends and raises them, stamped with
/// the sender's computer name.
/// </summary>
internal sealed class RemoteLevelMeterService : IRemoteLevelMeterService, IDisposable
{
    internal static readonly TimeSpan SendInterval = TimeSpan.FromMilliseconds(100);

    private readonly IWaveCastEngine _engine;
    private readonly IAudioMixer _audioMixer;
    private readonly ILogger<RemoteLevelMeterService> _logger;
    private readonly ITimer _sendTimer;

    public RemoteLevelMeterService(IWaveCastEngine engine, IAudioMixer audioMixer, TimeProvider timeProvider, ILogger<RemoteLevelMeterService> logger)
    {
        _engine = engine;
        _audioMixer = audioMixer;
        _logger = logger;
        // Infinite due time and period create the timer stopped; it only starts ticking once a
        // Connected state arrives.
        _sendTimer = timeProvider.CreateTimer(_ => SendLocalLevels(), null, Timeout.InfiniteTimeSpan, Timeout.InfiniteTimeSpan);

        _engine.StateChanged += OnEngineStateChanged;
        _engine.LevelMeterReceived += OnLevelMeterReceived;
    }

    public event EventHandler<RemoteLevelMeterSnapshot>? RemoteLevelMeterSnapshotReceived;

    private void OnEngineStateChanged(object? sender, WaveCastApplicationState state)
    {
        // Connected sets both due time and period to 100 ms, so the first send comes 100 ms after
        // connecting and then every 100 ms. Any other state sets both to infinite, which stops the
        // timer.
        var period = state == WaveCastApplicationState.Connected ? SendInterval : Timeout.InfiniteTimeSpan;
        _sendTimer.Change(period, period);
    }

    private void SendLocalLevels()
    {
        try
        {
            var snapshot = new RemoteLevelMeterSnapshot
            {
                Mixes = [.. _audioMixer.Mixes.Select(mix => new RemoteLevelMeterDto { Id = mix.AudioMixId.Id, Left = mix.AudioLevel.Left, Right = mix.AudioLevel.Right })],
                Channels = [.. _audioMixer.Inputs.Select(input => new RemoteLevelMeterDto { Id = input.InputId.Id, Left = input.AudioLevel.Left, Right = input.AudioLevel.Right })],
            };
            _engine.SetLocalLevelMeters(JsonSerializer.Serialize(snapshot, RemoteMixerSerializerContext.Default.RemoteLevelMeterSnapshot));
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to send the local level meters");
        }
    }

    private void OnLevelMeterReceived(object? sender, IWaveCastEngine.LevelMeterReceivedArgs args)
    {
        try
        {
            var snapshot = JsonSerializer.Deserialize(args.LevelMeterJson, RemoteMixerSerializerContext.Default.RemoteLevelMeterSnapshot);
            // A payload that is the JSON literal null yields no snapshot and raises nothing.
            if (snapshot is null)
            {
                return;
            }

            // The name comes from the engine's event and overwrites any ComputerName the JSON
            // carried; a subscriber that throws is caught below and logged as a read failure.
            snapshot.ComputerName = args.SenderName;
            RemoteLevelMeterSnapshotReceived?.Invoke(this, snapshot);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to read the level meters from {SenderName}", args.SenderName);
        }
    }

    public void Dispose()
    {
        _engine.StateChanged -= OnEngineStateChanged;
        _engine.LevelMeterReceived -= OnLevelMeterReceived;
        _sendTimer.Dispose();
    }
}
