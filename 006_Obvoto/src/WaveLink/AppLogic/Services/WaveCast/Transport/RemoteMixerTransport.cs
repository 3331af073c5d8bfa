/*
 * Translates between typed mixer DTOs and the JSON strings the engine exchanges. Outgoing Push*
 * methods serialize with the source-generated RemoteMixerSerializerContext and hand the string to
 * the matching engine method. Incoming engine events are deserialized and re-raised as typed
 * events. Every conversion is wrapped so that serialization, deserialization or engine errors are
 * logged as warnings and never thrown to the caller. Engine subscriptions are made in the
 * constructor and removed in Dispose, after which engine events no longer reach this instance.
 */
using System.Text.Json;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.Transport;

internal sealed class RemoteMixerTransport : IRemoteMixerTransport, IDisposable
{
    private readonly ILogger<RemoteMixerTransport> _logger;
    private readonly IWaveCastEngine _engine;
    /// <summary>
    /// Only guards Dispose against running twice. The Push methods do not read it.
    /// </summary>
    private bool _disposed;

    public RemoteMixerTransport(ILogger<RemoteMixerTransport> logger, IWaveCastEngine engine)
    {
        _logger = logger;
        _engine = engine;

        // These subscriptions keep this instance on the engine's event lists until Dispose removes
        // the same method groups.
        _engine.MixerConfigReceived += OnMixerConfigReceived;
        _engine.AvailableProcessesReceived += OnAvailableProcessesReceived;
        _engine.AvailableInputDevicesReceived += OnAvailableInputDevicesReceived;
        _engine.MixerRemoteControlReceived += OnMixerRemoteControlReceived;
        _engine.MixerRemoteCommandReceived += OnMixerRemoteCommandReceived;
    }

    public event EventHandler<(string SenderName, RemoteMixerSnapshot Snapshot)>? MixerConfigReceived;
    public event EventHandler<(string SenderName, RemoteMixerControlView Control)>? RemoteControlReceived;
    public event EventHandler<RemoteMixerCommandDto>? RemoteCommandReceived;
    public event EventHandler<IReadOnlyList<RemoteProcessDto>>? AvailableProcessesReceived;
    public event EventHandler<IReadOnlyList<RemoteAudioDeviceDto>>? AvailableInputDevicesReceived;

    public void PushLocalMixerConfig(RemoteMixerSnapshot snapshot)
    {
        try
        {
            // A failure here, such as a serialization error, is caught below and only logged, so
            // the caller gets no signal that the push failed.
            var json = JsonSerializer.Serialize(snapshot, RemoteMixerSerializerContext.Default.RemoteMixerSnapshot);
            _engine.SetLocalMixerConfig(json);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to push local mixer config");
        }
    }

    public void PushLocalAvailableProcesses(IReadOnlyList<RemoteProcessDto> processes)
    {
        try
        {
            // The generated type info is for List<RemoteProcessDto>, so a List passes through as
            // is and any other IReadOnlyList is copied into a new list first.
            var json = JsonSerializer.Serialize(processes as List<RemoteProcessDto> ?? processes.ToList(),
                RemoteMixerSerializerContext.Default.ListRemoteProcessDto);
            _engine.SetLocalAvailableProcesses(json);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to push local available processes");
        }
    }

    public void PushLocalAvailableInputDevices(IReadOnlyList<RemoteAudioDeviceDto> devices)
    {
        try
        {
            // Uses the same List conversion as for processes. For example, an array of two devices
            // is copied into a new two-item list before serializing.
            var json = JsonSerializer.Serialize(devices as List<RemoteAudioDeviceDto> ?? devices.ToList(),
                RemoteMixerSerializerContext.Default.ListRemoteAudioDeviceDto);
            _engine.SetLocalAvailableInputDevices(json);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to push local available input devices");
        }
    }

    public void PushRemoteMixerControl(RemoteMixerSnapshot snapshot)
    {
        try
        {
            var json = JsonSerializer.Serialize(snapshot, RemoteMixerSerializerContext.Default.RemoteMixerSnapshot);
            // Sends the same snapshot shape as PushLocalMixerConfig, but through the engine's
            // remote-control call.
            _engine.PushRemoteMixerControl(json);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to push remote mixer control");
        }
    }

    public void PushRemoteMixerCommand(RemoteMixerCommandDto command)
    {
        try
        {
            var json = JsonSerializer.Serialize(command, RemoteMixerSerializerContext.Default.RemoteMixerCommandDto);
            _engine.PushRemoteCommand(json);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to push remote mixer command");
        }
    }
    /// <summary>
    /// Raises MixerConfigReceived with both the sender name and the parsed snapshot. The process,
    /// device and command events carry no sender.
    /// </summary>
    private void OnMixerConfigReceived(object? sender, IWaveCastEngine.MixerConfigReceivedArgs args)
    {
        try
        {
            var snapshot = JsonSerializer.Deserialize(args.ConfigJson, RemoteMixerSerializerContext.Default.RemoteMixerSnapshot);
            // A JSON literal null deserializes to null without an exception, so it is handled here
            // as a warning instead of raising the event.
            if (snapshot is null)
            {
                _logger.LogWarning("Received null mixer config from {SenderName}", args.SenderName);
                return;
            }

            // An exception thrown by a handler lands in the catch below and is logged as a
            // deserialization failure.
            MixerConfigReceived?.Invoke(this, (args.SenderName, snapshot));
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to deserialize remote mixer config from {SenderName}", args.SenderName);
        }
    }

    private void OnMixerRemoteControlReceived(object? sender, IWaveCastEngine.MixerRemoteControlReceivedArgs args)
    {
        try
        {
            // Parsed as RemoteMixerControlView, a different type from the RemoteMixerSnapshot that
            // PushRemoteMixerControl serializes.
            var control = JsonSerializer.Deserialize(args.ConfigJson, RemoteMixerSerializerContext.Default.RemoteMixerControlView);
            if (control is null)
            {
                _logger.LogWarning("Received null remote control config from {SenderName}", args.SenderName);
                return;
            }

            RemoteControlReceived?.Invoke(this, (args.SenderName, control));
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to deserialize remote mixer control from {SenderName}", args.SenderName);
        }
    }

    private void OnMixerRemoteCommandReceived(object? sender, IWaveCastEngine.MixerRemoteCommandReceivedArgs args)
    {
        try
        {
            var command = JsonSerializer.Deserialize(args.CommandJson, RemoteMixerSerializerContext.Default.RemoteMixerCommandDto);
            if (command is null)
            {
                _logger.LogWarning("Received null remote mixer command from {SenderName}", args.SenderName);
                return;
            }

            // Only the command is forwarded. The sender name is used just for logging.
            RemoteCommandReceived?.Invoke(this, command);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to deserialize remote mixer command from {SenderName}", args.SenderName);
        }
    }

    private void OnAvailableProcessesReceived(object? sender, IWaveCastEngine.AvailableProcessesReceivedArgs args)
    {
        try
        {
            // A malformed payload throws JsonException, which is caught below, so one bad message
            // from a peer is dropped without affecting later ones.
            var list = JsonSerializer.Deserialize(args.ProcessesJson, RemoteMixerSerializerContext.Default.ListRemoteProcessDto);
            if (list is null)
            {
                _logger.LogWarning("Received null available processes from {SenderName}", args.SenderName);
                return;
            }

            AvailableProcessesReceived?.Invoke(this, list);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to deserialize remote available processes from {SenderName}", args.SenderName);
        }
    }

    private void OnAvailableInputDevicesReceived(object? sender, IWaveCastEngine.AvailableInputDevicesReceivedArgs args)
    {
        try
        {
            // An empty JSON array yields an empty list, which is still raised. Only a null result
            // is rejected.
            var list = JsonSerializer.Deserialize(args.InputDevicesJson, RemoteMixerSerializerContext.Default.ListRemoteAudioDeviceDto);
            if (list is null)
            {
                _logger.LogWarning("Received null available input devices from {SenderName}", args.SenderName);
                return;
            }

            AvailableInputDevicesReceived?.Invoke(this, list);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to deserialize remote available input devices from {SenderName}", args.SenderName);
        }
    }
    /// <summary>
    /// Removes each handler added in the constructor. A second call returns early.
    /// </summary>
    public void Dispose()
    {
        if (_disposed)
        {
            return;
        }

        _disposed = true;

        _engine.MixerConfigReceived -= OnMixerConfigReceived;
        _engine.AvailableProcessesReceived -= OnAvailableProcessesReceived;
        _engine.AvailableInputDevicesReceived -= OnAvailableInputDevicesReceived;
        _engine.MixerRemoteControlReceived -= OnMixerRemoteControlReceived;
        _engine.MixerRemoteCommandReceived -= OnMixerRemoteCommandReceived;
    }
}
