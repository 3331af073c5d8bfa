/*
 * Creates one ONNX Runtime environment at construction, routes native ORT log messages into the
 * managed logger, and registers execution-provider libraries found in versioned folders under the
 * configured provider directory. After that, callers query the devices the environment reports, or
 * append chosen devices to session options, either all hardware providers minus an exclusion list
 * or one named provider. Devices are ranked by hardware type and a discrete flag so the strongest
 * device of a provider wins. A name set and a semaphore keep later refreshes from registering a
 * provider twice. Dispose clears the environment, so later calls either throw or return empty.
 */
using System.IO.Abstractions;
using System.Runtime.InteropServices;
using System.Text.Json;
using Obvoto.Prompter.VoiceSync.Models.Records;
using Microsoft.Extensions.Logging;
using Microsoft.ML.OnnxRuntime;

namespace Obvoto.Prompter.VoiceSync.Models;

/// <summary>
///     Owns the process-wide ONNX Runtime environment: the global execution provider devices are
///     discovered (installed execution providers are registered on demand), and session options can be constructed
///     that append these devices through the always-available automatic device-selection policy.
/// </summary>
internal sealed class OrtEnvironmentService
    : IOrtEnvironmentService, IDisposable
{
    /// <summary>
    /// ORT's own CPU provider name; it is left out of the device list built when exclusions are
    /// given.
    /// </summary>
    private const string CpuEpName = "CPUExecutionProvider";

    /// <summary>
    /// Hardware metadata key that IsDiscrete reads; only the value "1" counts as discrete.
    /// </summary>
    private const string DiscreteMetadataKey = "Discrete";

    private readonly ILogger _logger;

    private readonly IVoiceSyncConfiguration _voiceSyncConfig;

    private readonly IFileSystem _fileSystem;

    /// <summary>
    /// Null only after Dispose. EnsureEnvironment turns that into ObjectDisposedException, while
    /// the refresh and availability checks return quietly instead.
    /// </summary>
    private OrtEnv? _ortEnv;

    /// <summary>
    /// Single-slot lock that serializes RefreshExecutionProvidersAsync so two refreshes cannot
    /// register libraries at the same time.
    /// </summary>
    private readonly SemaphoreSlim _initLock = new(1, 1);

    /// <summary>
    /// Registration names already handed to ORT, compared ordinally. A name is removed again when
    /// its registration throws, so the next refresh retries it.
    /// </summary>
    private readonly HashSet<string> _registeredEpNames = new(StringComparer.Ordinal);

    public OrtEnvironmentService(IVoiceSyncConfiguration voiceSyncConfig, IFileSystem fileSystem, ILogger<OrtEnvironmentService> logger)
    {
        _voiceSyncConfig = voiceSyncConfig;
        _fileSystem = fileSystem;
        _logger = logger;

        // _logger must already be assigned here, because GetOrtLogLevel reads it now and
        // LoggingFunction reads it on every native callback.
        var options = new EnvironmentCreationOptions
        {
            logLevel = GetOrtLogLevel(),
            loggingFunction = LoggingFunction,
            logId = _voiceSyncConfig.AppConfig.ProductAppName,
        };

        _ortEnv = OrtEnv.CreateInstanceWithOptions(ref options);

        // Registration must come before GetEpDevices so that devices exposed by the provider
        // libraries just loaded appear in the startup log.
        RegisterInstalledExecutionProviders();

        IReadOnlyList<OrtEpDevice> epDevices = _ortEnv.GetEpDevices();

        foreach (OrtEpDevice device in epDevices)
        {
            _logger.LogInformation("Available ORT device: {EpName} ({Vendor} {DeviceType}{Discrete})",
                device.EpName,
                device.HardwareDevice.Vendor,
                device.HardwareDevice.Type,
                IsDiscrete(device) ? " (discrete)" : string.Empty);
        }

        // An empty device list is only logged; construction still succeeds, and the session
        // methods later append nothing or return false.
        if (epDevices.Count == 0)
        {
            _logger.LogError("No ONNX Runtime execution provider devices available; voice sync inference cannot run on this machine");
        }
        else
        {
            _logger.LogInformation("ORT environment initialized with {DeviceCount} device(s)", epDevices.Count);
        }
    }

    private OrtEnv EnsureEnvironment()
    {
        return _ortEnv ?? throw new ObjectDisposedException(nameof(OrtEnvironmentService), "The ONNX Runtime environment has been disposed.");
    }

    public async Task RefreshExecutionProvidersAsync()
    {
        // A disposed service skips the refresh silently rather than throwing.
        if (_ortEnv is null)
        {
            return;
        }

        await _initLock.WaitAsync();
        try
        {
            RegisterInstalledExecutionProviders();
        }
        finally
        {
            _initLock.Release();
        }
    }

    private void RegisterInstalledExecutionProviders()
    {
        foreach ((ExecutionProviderLocalInfo info, string libraryPath) in DiscoverInstalledExecutionProviders())
        {
            // Add returns false for a name that is already registered, so a refresh registers only
            // providers that are new since the last pass.
            if (_registeredEpNames.Add(info.RegistrationName))
            {
                try
                {
                    // The null-forgiving operator relies on callers having checked for disposal:
                    // the constructor has just created the environment, and the refresh method
                    // checks for null first.
                    _ortEnv!.RegisterExecutionProviderLibrary(info.RegistrationName, libraryPath);

                    _logger.LogInformation("Registered execution provider {RegistrationName} v{Version}: {LibraryPath}",
                        info.RegistrationName,
                        info.Version,
                        libraryPath);
                }
                catch (Exception ex)
                {
                    _registeredEpNames.Remove(info.RegistrationName);
                    _logger.LogWarning(ex, "Failed to register execution provider {RegistrationName} v{Version}",
                        info.RegistrationName,
                        info.Version);
                }
            }
        }
    }

    /// <summary>
    /// Returns at most one entry per provider folder: the first version folder whose info file
    /// parses, names a registration and a library file, and whose library exists. If a newer
    /// version's info file throws while being read, the loop moves on to the next older version
    /// instead of giving up on the provider.
    /// </summary>
    private List<(ExecutionProviderLocalInfo Info, string LibraryPath)> DiscoverInstalledExecutionProviders()
    {
        List<(ExecutionProviderLocalInfo Info, string LibraryPath)> result = [];

        // A missing provider directory simply means no installable providers; this is not an
        // error.
        if (!_fileSystem.Directory.Exists(_voiceSyncConfig.ExecutionProviderDirectory))
        {
            return result;
        }

        foreach (string executionProviderName in _fileSystem.Directory.EnumerateDirectories(_voiceSyncConfig.ExecutionProviderDirectory))
        {
            // Newest installed version first
            foreach (string executionProviderVersionDirectory in _fileSystem.Directory
                                                                            .EnumerateDirectories(executionProviderName)
                                                                            .OrderByDescending(directory => _fileSystem.Path.GetFileName(directory), ExecutionProviderVersionComparer.Instance))
            {
                string versionInfoPath = _fileSystem.Path.Combine(executionProviderVersionDirectory, _voiceSyncConfig.ExecutionProviderInfoFileName);

                if (!_fileSystem.File.Exists(versionInfoPath))
                {
                    continue;
                }

                try
                {
                    string json = _fileSystem.File.ReadAllText(versionInfoPath);

                    var info = JsonSerializer.Deserialize(json, ExecutionProviderLocalInfoContext.Default.ExecutionProviderLocalInfo);

                    if (info is null || string.IsNullOrEmpty(info.RegistrationName) || string.IsNullOrEmpty(info.LibraryFileName))
                    {
                        continue;
                    }

                    string libraryPath = _fileSystem.Path.Combine(executionProviderVersionDirectory, info.LibraryFileName);

                    if (!_fileSystem.File.Exists(libraryPath))
                    {
                        continue;
                    }

                    result.Add((info, libraryPath));
                    // Stop at the first usable version so older installs of the same provider are
                    // never registered alongside it.
                    break;
                }
                catch (Exception ex)
                {
                    _logger.LogWarning(ex, "Failed to read execution provider info from {InfoPath}", versionInfoPath);
                }
            }
        }

        return result;
    }

    public void ConfigureSessionOptions(SessionOptions sessionOptions, params string[] excludedExecutionProviders)
    {
        OrtEnv env = EnsureEnvironment();

        // With nothing excluded, device choice is left entirely to ORT's max-performance selection
        // policy and no device is appended explicitly.
        if (excludedExecutionProviders.Length == 0)
        {
            sessionOptions.SetEpSelectionPolicy(ExecutionProviderDevicePolicy.MAX_PERFORMANCE);
            return;
        }

        // Worked example: provider A has a discrete GPU (score 3) and an NPU (1), provider B has
        // only an NPU (1), and C is excluded. A's group keeps its GPU and B keeps its NPU, then
        // the groups are ordered by that best score, so A is appended before B. Any device of the
        // CPU provider is always dropped here.
        var excludedEpNames = excludedExecutionProviders.ToHashSet(StringComparer.Ordinal);

        _logger.LogInformation("Session excludes execution providers: {ExecutionProviders}", string.Join(", ", excludedEpNames));

        // A specific EP is preferred to the CPU EP. Devices of the same EP (for example NPU, GPU and CPU based
        // DirectML devices) are mutually exclusive and used for session partitioning, so only the preferred one
        // is appended.
        List<OrtEpDevice> selectedDevices = env.GetEpDevices()
                                               .Where(device => !excludedEpNames.Contains(device.EpName) && device.EpName != CpuEpName)
                                               .GroupBy(device => device.EpName)
                                               .Select(group => group.OrderByDescending(DeviceScore).First())
                                               .OrderByDescending(DeviceScore)
                                               .ToList();

        // When every hardware provider is excluded or absent, nothing is appended and the options
        // are left as they were.
        if (selectedDevices.Count == 0)
        {
            _logger.LogInformation("No hardware execution provider devices remain after exclusions; session will run on the CPU fallback");
            return;
        }

        foreach (OrtEpDevice device in selectedDevices)
        {
            // Each device is appended by itself with empty provider options, in descending score
            // order.
            sessionOptions.AppendExecutionProvider(env, [device], new Dictionary<string, string>());
            LogSessionExecutionProviderAppended(device);
        }
    }

    public bool TryConfigureSessionOptionsForExecutionProvider(
        SessionOptions sessionOptions,
        ExecutionProvider executionProvider,
        Dictionary<string, string>? providerOptions = null)
    {
        OrtEnv env = EnsureEnvironment();

        string epName = executionProvider.ToEpName();

        // Picks the highest-scoring device of the requested provider. On equal scores the stable
        // sort keeps the order GetEpDevices reported.
        OrtEpDevice? device = env.GetEpDevices()
                                 .Where(device => device.EpName == epName)
                                 .OrderByDescending(DeviceScore)
                                 .FirstOrDefault();

        // Returns false without touching the session options, so the caller can fall back to
        // another configuration.
        if (device is null)
        {
            _logger.LogInformation("Execution provider {EpName} is not available on this machine", epName);

            return false;
        }

        sessionOptions.AppendExecutionProvider(env, [device], providerOptions ?? new Dictionary<string, string>());

        LogSessionExecutionProviderAppended(device);

        return true;
    }

    /// <summary>
    /// Empty vendor or device type acts as a wildcard. Vendor is a case-insensitive substring
    /// match, and type is matched case-insensitively against the enum name. For example, ("",
    /// "gpu") is true if any reported device has type GPU, whatever its vendor. After Dispose this
    /// throws rather than returning false.
    /// </summary>
    public bool HasHardwareDevice(string vendor, string deviceType)
    {
        return EnsureEnvironment()
               .GetEpDevices()
               .Any(device => (string.IsNullOrEmpty(vendor) || device.HardwareDevice.Vendor.Contains(vendor, StringComparison.OrdinalIgnoreCase))
                              && (string.IsNullOrEmpty(deviceType) || string.Equals(device.HardwareDevice.Type.ToString(), deviceType, StringComparison.OrdinalIgnoreCase)));
    }

    public bool IsExecutionProviderAvailable(string executionProviderRegistrationName)
    {
        // Unlike HasHardwareDevice, this check answers false after disposal instead of throwing.
        if (_ortEnv is null)
        {
            return false;
        }

        return _ortEnv.GetEpDevices()
                      .Any(device => device.EpName == executionProviderRegistrationName);
    }

    /// <summary>
    ///     The native ORT log level required so managed logging filters can decide how much detailed information
    ///     the ORT log callback emits.
    /// </summary>
    private OrtLoggingLevel GetOrtLogLevel()
    {
        // Checked from the most to the least verbose level, so the first enabled level decides how
        // much the native side produces.
        if (_logger.IsEnabled(LogLevel.Debug))
        {
            return OrtLoggingLevel.ORT_LOGGING_LEVEL_VERBOSE;
        }

        if (_logger.IsEnabled(LogLevel.Information))
        {
            return OrtLoggingLevel.ORT_LOGGING_LEVEL_INFO;
        }

        return OrtLoggingLevel.ORT_LOGGING_LEVEL_WARNING;
    }

    private void LoggingFunction(IntPtr param, OrtLoggingLevel severity, string category, string logId, string codeLocation, string message)
    {
        // Severities outside the five known values are logged at Debug.
        LogLevel logLevel = severity switch
        {
            OrtLoggingLevel.ORT_LOGGING_LEVEL_VERBOSE => LogLevel.Trace,
            OrtLoggingLevel.ORT_LOGGING_LEVEL_INFO => LogLevel.Information,
            OrtLoggingLevel.ORT_LOGGING_LEVEL_WARNING => LogLevel.Warning,
            OrtLoggingLevel.ORT_LOGGING_LEVEL_ERROR => LogLevel.Error,
            OrtLoggingLevel.ORT_LOGGING_LEVEL_FATAL => LogLevel.Critical,
            _ => LogLevel.Debug,
        };

        // Each native message is checked against the managed filter again, so categories with
        // stricter settings still drop it.
        if (!_logger.IsEnabled(logLevel))
        {
            return;
        }

        _logger.Log(logLevel, "[ORT:{Category}] {Message}", category, message);
    }

    private void LogSessionExecutionProviderAppended(OrtEpDevice device)
    {
        _logger.LogInformation("Session execution provider appended: {EpName} ({Vendor} {DeviceType}{Discrete})",
            device.EpName,
            device.HardwareDevice.Vendor,
            device.HardwareDevice.Type,
            IsDiscrete(device) ? " (discrete)" : string.Empty);
    }

    /// <summary>
    ///     Ranks a device by expected inference performance: discrete GPU (3) &gt; integrated GPU (2) &gt; NPU (1) &gt; CPU (0).
    /// </summary>
    private static int DeviceScore(OrtEpDevice device)
    {
        // A GPU without the discrete metadata flag counts as integrated (2). CPU and every other
        // device type score 0.
        return device.HardwareDevice.Type switch
        {
            OrtHardwareDeviceType.GPU => IsDiscrete(device)
                                             ? 3
                                             : 2,

            OrtHardwareDeviceType.NPU => 1,
            _ => 0,
        };
    }

    private static bool IsDiscrete(OrtEpDevice device)
    {
        // A missing key, or any value other than exactly "1" (for example "true"), counts as not
        // discrete.
        return device.HardwareDevice.Metadata.Entries.TryGetValue(DiscreteMetadataKey, out string? discrete)
               && discrete == "1";
    }

    public void Dispose()
    {
        _ortEnv?.Dispose();
        // Clearing the field makes later EnsureEnvironment calls throw, and makes the null checks
        // in refresh and availability take effect.
        _ortEnv = null;
        _initLock.Dispose();
    }
}
