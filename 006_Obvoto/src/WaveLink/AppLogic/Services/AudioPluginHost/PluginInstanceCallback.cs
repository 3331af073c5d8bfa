/*
 * Relays native per-plugin notifications as .NET events. A bypass toggle becomes
 * PluginBypassStateChanged, and a settings change becomes PluginParameterStateChanged. Each
 * carries the pipeline device id and filter configuration id unchanged. Both events are raised
 * synchronously on the calling thread and are dropped when nobody subscribes.
 */
using System;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;

public class PluginInstanceCallback : IPluginInstanceCallback
{
    public readonly string PluginManagerId;
    private readonly ILogger<IAudioPluginHostService> _logger;
    public PluginInstanceCallback(string pluginManagerId, ILogger<IAudioPluginHostService> logger)
    {
        PluginManagerId = pluginManagerId;
        _logger = logger;
    }
    public event EventHandler<PluginBypassStateChangedUpdate>? PluginBypassStateChanged;
    public event EventHandler<PluginParameterStateChangedUpdate>? PluginParameterStateChanged;

    public override void OnPluginBypassStateChanged(string pipelineDeviceInternalId, string inFilterConfigID, bool inNewState)
    {
        PluginBypassStateChanged?.Invoke(this, new(pipelineDeviceInternalId, inFilterConfigID, inNewState));
    }

    public override void OnPluginSettingsChanged(string pipelineDeviceInternalId, string inFilterConfigID, Uint8Vector inSettings)
    {
        // The settings vector is forwarded as received; no decoding or validation happens here.
        PluginParameterStateChanged?.Invoke(this, new(pipelineDeviceInternalId, inFilterConfigID, inSettings));
    }
}
