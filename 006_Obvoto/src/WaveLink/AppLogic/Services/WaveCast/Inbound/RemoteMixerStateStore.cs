/*
 * Caches the latest mixer snapshot and the app and input device catalogs that arrive from the
 * remote side, and re-raises each inbound message as its own event. The constructor subscribes
 * five handlers to the transport and Dispose removes them, so the store only sees messages that
 * arrive between those two calls. Each caching handler updates its property before raising its
 * event, so a subscriber that reads the property from inside the event sees the new value.
 */
namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.Inbound;

using System;
using System.Collections.Generic;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Transport;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;

/// <summary>
/// Holds the receive side's view of the remote engine: the latest mixer snapshot it sent and
/// the app and input catalogs it offers. Bound to the session's transport.
/// </summary>
internal sealed class RemoteMixerStateStore : IRemoteMixerStateStore, IDisposable
{
    /// <summary>
    /// The transport is not owned here: Dispose only unsubscribes from it and never disposes it.
    /// </summary>
    private readonly IRemoteMixerTransport _transport;
    /// <summary>
    /// Set on the first Dispose so that a second call returns early instead of repeating the
    /// unsubscriptions.
    /// </summary>
    private bool _disposed;

    /// <summary>Creates the store and subscribes to the transport's inbound messages.</summary>
    /// <param name="transport">The session's transport.</param>
    public RemoteMixerStateStore(IRemoteMixerTransport transport)
    {
        _transport = transport;
        _transport.MixerConfigReceived += OnMixerConfig;
        _transport.RemoteControlReceived += OnRemoteControl;
        _transport.RemoteCommandReceived += OnRemoteCommand;
        _transport.AvailableProcessesReceived += OnProcesses;
        _transport.AvailableInputDevicesReceived += OnInputDevices;
    }

    /// <inheritdoc />
    public event EventHandler<RemoteMixerSnapshot>? RemoteMixerSnapshotReceived;

    /// <inheritdoc />
    public event EventHandler<RemoteMixerControlView>? RemoteMixerControlReceived;

    /// <inheritdoc />
    public event EventHandler<RemoteMixerCommandDto>? RemoteMixerCommandReceived;

    /// <inheritdoc />
    public event EventHandler<IReadOnlyList<RemoteProcessDto>>? RemoteAvailableProcessesReceived;

    /// <inheritdoc />
    public event EventHandler<IReadOnlyList<RemoteAudioDeviceDto>>? RemoteAvailableInputDevicesReceived;

    /// <inheritdoc />
    public RemoteMixerSnapshot? LatestRemoteSnapshot { get; private set; }

    /// <inheritdoc />
    public IReadOnlyList<RemoteProcessDto> RemoteAvailableProcesses { get; private set; } = Array.Empty<RemoteProcessDto>();

    /// <inheritdoc />
    public IReadOnlyList<RemoteAudioDeviceDto> RemoteAvailableInputDevices { get; private set; } = Array.Empty<RemoteAudioDeviceDto>();

    /// <inheritdoc />
    public void Reset()
    {
        // Reset clears only the cached values and leaves the transport subscriptions in place, so
        // the next inbound message fills them again.
        LatestRemoteSnapshot = null;
        RemoteAvailableProcesses = Array.Empty<RemoteProcessDto>();
        RemoteAvailableInputDevices = Array.Empty<RemoteAudioDeviceDto>();
    }

    private void OnMixerConfig(object? sender, (string ComputerName, RemoteMixerSnapshot Snapshot) e)
    {
        // The sender's computer name arrives beside the payload, and it is written onto the
        // received snapshot object itself before that object is cached and forwarded.
        e.Snapshot.ComputerName = e.ComputerName;
        LatestRemoteSnapshot = e.Snapshot;
        RemoteMixerSnapshotReceived?.Invoke(this, e.Snapshot);
    }

    private void OnRemoteControl(object? sender, (string ComputerName, RemoteMixerControlView Control) e)
    {
        // Control views are stamped with the computer name in the same way but are not cached, so
        // no latest-control property exists to read later.
        e.Control.ComputerName = e.ComputerName;
        RemoteMixerControlReceived?.Invoke(this, e.Control);
    }

    /// <summary>
    /// Commands pass straight through, with no caching and no computer-name stamping.
    /// </summary>
    private void OnRemoteCommand(object? sender, RemoteMixerCommandDto command) =>
        RemoteMixerCommandReceived?.Invoke(this, command);

    private void OnProcesses(object? sender, IReadOnlyList<RemoteProcessDto> processes)
    {
        // The incoming list replaces the previous catalog whole; it is not merged with it.
        RemoteAvailableProcesses = processes;
        RemoteAvailableProcessesReceived?.Invoke(this, processes);
    }

    private void OnInputDevices(object? sender, IReadOnlyList<RemoteAudioDeviceDto> devices)
    {
        RemoteAvailableInputDevices = devices;
        RemoteAvailableInputDevicesReceived?.Invoke(this, devices);
    }

    /// <inheritdoc />
    public void Dispose()
    {
        if (_disposed)
            return;

        _disposed = true;
        _transport.MixerConfigReceived -= OnMixerConfig;
        _transport.RemoteControlReceived -= OnRemoteControl;
        _transport.RemoteCommandReceived -= OnRemoteCommand;
        _transport.AvailableProcessesReceived -= OnProcesses;
        _transport.AvailableInputDevicesReceived -= OnInputDevices;
    }
}
