/*
 * Builds one snapshot of OBS Studio from three separate sources: a registry uninstall value for
 * the installed version, a process lookup for whether obs64 is running, and the obs-websocket
 * plugin's config.json in the user's application data folder. Detect runs the three checks in that
 * order and bundles them into one ObsDetectionResult. Missing or unreadable data gives negative or
 * null values instead of exceptions.
 */
using System.Text.Json;
using Obvoto.BaseClasses.Core.Wrapper;
using Microsoft.Extensions.Logging;
using Obvoto.WaveLink.Services.Obs.Dto;

namespace Obvoto.WaveLink.Services.Obs;

/// <summary>
/// Detects the OBS Studio installation, its running state and its WebSocket configuration.
/// </summary>
internal sealed class ObsDetectionService : IObsDetectionService
{
    private readonly IRegistryWrapper Registry;
    private readonly System.IO.Abstractions.IFileSystem FileSystem;
    private readonly IProcessQuery ProcessQuery;
    private readonly ILogger<ObsDetectionService> Logger;

    private const string ObsRegistryKey = @"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall\OBS Studio";
    internal const string ObsProcessName = "obs64";
    private const int DefaultWebSocketPort = 4455;

    public ObsDetectionService(IRegistryWrapper registry, System.IO.Abstractions.IFileSystem fileSystem, IProcessQuery processQuery, ILogger<ObsDetectionService> log)
    {
        Registry = registry;
        FileSystem = fileSystem;
        ProcessQuery = processQuery;
        Logger = log;
    }

    public ObsDetectionResult Detect()
    {
        ObsInstallInfo installation = DetectInstallation();
        bool running = ProcessQuery.IsProcessRunning(ObsProcessName);
        ObsWebSocketConfig? websocket = ReadWebSocketConfig();

        Logger.LogDebug("OBS detection: Installed={Installed} Version={Version} Running={Running} WebSocket={WsEnabled}",
            installation.IsInstalled, installation.Version, running, websocket?.IsEnabled);

        return new(installation, running, websocket);
    }

    private ObsInstallInfo DetectInstallation()
    {
        string? versionString = Registry.GetString(Microsoft.Win32.RegistryHive.LocalMachine,
            ObsRegistryKey, "DisplayVersion", null);

        // A missing DisplayVersion value means OBS is treated as not installed.
        if(versionString is null)
        {
            return new(false, null, false);
        }

        // For example, "30.1.2" parses and is at least 28.0, so it is supported, while "27.2.4" is
        // installed but unsupported.
        if(Version.TryParse(versionString, out Version? version))
        {
            return new(true, version, version >= MinimumVersion);
        }

        // A value that does not parse still counts as installed, but with no version and no
        // support.
        return new(true, null, false);
    }

    private static readonly Version MinimumVersion = new(28, 0);

    private ObsWebSocketConfig? ReadWebSocketConfig()
    {
        string configPath = FileSystem.Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            "obs-studio", "plugin_config", "obs-websocket", "config.json");

        // A missing file gives null, which is different from a config that reports the server as
        // disabled.
        if(!FileSystem.File.Exists(configPath))
        {
            return null;
        }

        try
        {
            string json = FileSystem.File.ReadAllText(configPath);
            // The source-generated context maps the JSON without reflection.
            ObsWebSocketConfigJson? dto = JsonSerializer.Deserialize(json, ObsSerializerContext.Default.ObsWebSocketConfigJson);

            if(dto is null)
            {
                return null;
            }

            return new(dto.ServerEnabled, dto.ServerPort, dto.AuthRequired);
        }
        catch(Exception ex)
        {
            // Any read or parse failure is logged only at debug level and treated as having no
            // config.
            Logger.LogDebug(ex, "Failed to read OBS WebSocket config from {Path}", configPath);
            return null;
        }
    }
}
