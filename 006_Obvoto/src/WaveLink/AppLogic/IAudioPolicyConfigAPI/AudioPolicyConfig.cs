using Microsoft.Extensions.Logging;
using Windows.Win32;
using System.Diagnostics;
using Windows.Win32.Media.Audio;
using Windows.Win32.System.Com;
using Windows.Win32.System.WinRT;
using WinRT;

namespace Obvoto.WaveLink.AppLogic.IAudioPolicyConfigAPI;

/// <summary>
/// Pins a process' render endpoint through the WinRT AudioPolicyConfig service, for both the
/// multimedia and console roles. Reads only look at the multimedia role, and endpoint IDs cross
/// this class in short form without the MMDEVAPI prefix and interface suffix.
/// </summary>
public class AudioPolicyConfig : IAudioPolicyConfig
{
    /// <summary>
    /// Outcome of reading the process' persisted endpoint ahead of setting a new one. Telling the
    /// benign "never had a pin" case apart from a genuine read failure keeps the empty branch out of the
    /// Warning log.
    /// </summary>
    private enum EndpointReadOutcome
    {
        /// <summary>The process has a policy entry and we read its persisted endpoint.</summary>
        Read,
        /// <summary>The process has no persisted endpoint.</summary>
        NoAudioPolicyEntry,
        /// <summary>The read genuinely failed.</summary>
        Failed,
    }

    /// <summary>
    /// The phase a failed per-process endpoint set was in. Distinguishes a set that was rejected
    /// outright from one that cleared the process' pin but then failed to set the new device, so the log
    /// names which phase failed.
    /// </summary>
    private enum SetPhase
    {
        /// <summary>Clearing the process' existing pinned endpoint, the first half of the two-step set.</summary>
        Clear,
        /// <summary>Setting the process' new pinned endpoint, the second half of the two-step set.</summary>
        Set,
        /// <summary>Re-reading the process' endpoint after the set returned, to confirm it stuck.</summary>
        Verify,
    }

    private readonly ILogger<AudioPolicyConfig> _log;
    /// <summary>
    /// Created on first use and cached for the life of the instance. At most one of the two
    /// factories is non-null, and a failed activation rethrows from every later access.
    /// </summary>
    private readonly Lazy<(IAudioPolicyConfigFactory? other, IAudioPolicyConfigFactory2? vista)> _policyConfigLazy;

    /// <summary>
    /// Prefix of the MMDevice GUID portion of a Windows audio endpoint ID.
    /// </summary>
    private const string MMDEVAPI_TOKEN = @"\\?\SWD#MMDEVAPI#";

    /// <summary>
    /// Suffix of an audio render endpoint device ID.
    /// </summary>
    private const string DEVINTERFACE_AUDIO_RENDER = "#{e6327cad-dcec-4949-ae8a-991e976a79d2}";

    /// <summary>
    /// Suffix of an audio capture endpoint device ID.
    /// </summary>
    private const string DEVINTERFACE_AUDIO_CAPTURE = "#{2eef81be-33fa-4800-9670-1cd474972c3f}";

    public AudioPolicyConfig(ILogger<AudioPolicyConfig> log)
    {
        _log = log;
        _policyConfigLazy = new Lazy<(IAudioPolicyConfigFactory? other, IAudioPolicyConfigFactory2? vista)>(
            valueFactory: CreateAudioPolicyConfigService);
    }

    public AudioEndpointPinResult SetPersistedDefaultAudioEndpoint(uint processId, string deviceId, bool force = false)
    {
        // A null or empty device ID means unpin, so it turns into a clear rather than a set.
        if (string.IsNullOrEmpty(deviceId))
        {
            return ClearPersistedDefaultAudioEndpoint(processId)
                ? AudioEndpointPinResult.Applied
                : AudioEndpointPinResult.Rejected;
        }

        // When the process already carries a persisted endpoint ID, clear it before setting the new
        // one, then read it back to confirm the set stuck.
        // A process without an audio policy entry is a normal case: it has no pin yet and gets its
        // first one here. An unchanged pin is not re-set unless the caller forces it.
        EndpointReadOutcome readOutcome = ReadPersistedEndpoint(processId, out string existing);

        if (readOutcome == EndpointReadOutcome.Failed)
        {
            return AudioEndpointPinResult.Rejected;
        }

        // Comparison is on the short ID form, so an unchanged pin costs no calls to Windows unless
        // force is set.
        if (!force && existing == deviceId)
        {
            return AudioEndpointPinResult.Applied;
        }

        // Track which phase is running so a failure is reported as what actually happened, and so
        // the existing pin can be put back when a switch leaves the process cleared.
        SetPhase phase = SetPhase.Clear;
        try
        {
            // The clear runs first so that a pin already on the process does not block the new
            // one. Once the clear succeeds the process is briefly unpinned, which is why the phase
            // is tracked.
            SetAppInstanceDefaultDeviceBase(processId, string.Empty);
            phase = SetPhase.Set;
            SetAppInstanceDefaultDeviceBase(processId, deviceId);
            phase = SetPhase.Verify;
            string verified;
            // The read outcome is ignored on purpose: a failed or missing read leaves verified
            // empty, which fails the comparison and is treated as a failed set.
            ReadPersistedEndpoint(processId, out verified);
            if (verified != deviceId)
            {
                throw new InvalidOperationException($"Failed to set default audio endpoint for process {processId}. Expected: {deviceId}, Actual: {verified}");
            }
            return AudioEndpointPinResult.Applied;
        }
        catch (Exception ex)
        {
            // A set aimed at a process that has already gone away is not worth a Warning.
            if (!IsProcessAlive(processId))
            {
                _log.LogDebug(ex, "Skipping persisted default audio endpoint set for exited process {ProcessId} and device {DeviceId}", processId, deviceId);
                return AudioEndpointPinResult.NotApplicable;
            }

            // A process with no policy entry that Windows will not give a first pin is reported as
            // NotApplicable, not as a failure, and is left to later session events.
            if (readOutcome == EndpointReadOutcome.NoAudioPolicyEntry)
            {
                _log.LogDebug(ex, "No audio policy entry for process {ProcessId}; device {DeviceId} could not be pinned yet.", processId, deviceId);
                return AudioEndpointPinResult.NotApplicable;
            }

            _log.LogWarning(ex, "Windows rejected the persisted default audio endpoint for process {ProcessId} to device {DeviceId} while trying to {Phase} it (WL-749).", processId, deviceId, phase);
            // Runs only for a live process. Existing holds the pin read before the clear, or empty
            // when there was none.
            RestorePreviousEndpoint(processId, phase, existing);
            return AudioEndpointPinResult.Rejected;
        }
    }

    /// <summary>
    /// Returns false on any failure, whether or not the process is still alive. Only the log level
    /// differs.
    /// </summary>
    public bool ClearPersistedDefaultAudioEndpoint(uint processId)
    {
        try
        {
            SetAppInstanceDefaultDeviceBase(processId, string.Empty);
            return true;
        }
        catch (Exception ex)
        {
            // A clear aimed at a process that has already exited fails just like a set does, so it is
            // logged at Debug, the same as the set path.
            if (!IsProcessAlive(processId))
            {
                _log.LogDebug(ex, "Skipping persisted default audio endpoint clear for exited process {ProcessId}", processId);
                return false;
            }

            _log.LogWarning(ex, "Windows rejected clearing the persisted default audio endpoint for process {ProcessId}", processId);
            return false;
        }
    }

    /// <summary>
    /// Puts the process' previous persisted endpoint back after a switch that left it cleared, so a
    /// rejected change does not silently unpin the app. Best effort only: if the restore itself fails the
    /// process simply stays unpinned, which is logged at Debug and never allowed to throw out of the pin path.
    /// </summary>
    private void RestorePreviousEndpoint(uint processId, SetPhase phase, string previousDeviceId)
    {
        // Only the clear-succeeded case loses a pin; if clear itself failed the previous value is still in
        // place and there is nothing to put back.
        if (phase == SetPhase.Clear || string.IsNullOrEmpty(previousDeviceId))
        {
            return;
        }

        try
        {
            SetAppInstanceDefaultDeviceBase(processId, previousDeviceId);
            _log.LogDebug("Restored previous audio endpoint {DeviceId} for process {ProcessId} after the set failed", previousDeviceId, processId);
        }
        catch (Exception ex)
        {
            _log.LogDebug(ex, "Could not restore previous audio endpoint {DeviceId} for process {ProcessId}", previousDeviceId, processId);
        }
    }

    /// <summary>
    /// Classifies a persisted-endpoint read so the caller can tell a process that simply has no
    /// policy entry from a read that genuinely failed. A missing entry surfaces as ArgumentException.
    /// </summary>
    private EndpointReadOutcome ReadPersistedEndpoint(uint processId, out string deviceId)
    {
        try
        {
            deviceId = ReadPersistedDefaultAudioEndpoint(processId);
            return EndpointReadOutcome.Read;
        }
        catch (Exception ex) when (HasNoAudioPolicyEntry(ex))
        {
            deviceId = string.Empty;
            return EndpointReadOutcome.NoAudioPolicyEntry;
        }
        catch (Exception exception)
        {
            _log.LogDebug(exception, "Could not read persisted default audio endpoint for process {ProcessId}", processId);
            deviceId = string.Empty;
            return EndpointReadOutcome.Failed;
        }
    }

    /// <summary>
    /// True when the exception shows Windows reporting no persisted endpoint for the process, which
    /// surfaces as ArgumentException.
    /// </summary>
    private static bool HasNoAudioPolicyEntry(Exception ex) => ex is ArgumentException;

    /// <summary>
    /// Gets the current persisted default audio endpoint for the specified process. Returns an empty string if no explicit endpoint is set.
    /// </summary>
    /// <param name="processId">The ID of the process whose audio endpoint to query.</param>
    public string GetPersistedDefaultAudioEndpoint(uint processId)
    {
        try
        {
            return ReadPersistedDefaultAudioEndpoint(processId);
        }
        catch (Exception ex)
        {
            // A process that simply has no persisted endpoint is normal and stays at Debug. Only a
            // genuine read failure on a process that is still alive is worth a Warning.
            if (HasNoAudioPolicyEntry(ex))
            {
                _log.LogDebug("No audio policy entry for process {ProcessId}; it has no persisted endpoint.", processId);
            }
            else if (IsProcessAlive(processId))
            {
                _log.LogWarning(ex, "Could not read the persisted default audio endpoint for process {ProcessId}", processId);
            }
            else
            {
                _log.LogDebug(ex, "Skipping persisted default audio endpoint get for exited process {ProcessId}", processId);
            }
            return string.Empty;
        }
    }

    /// <summary>
    /// Reads the process' persisted default audio endpoint via the undocumented <c>AudioPolicyConfig</c>
    /// WinRT service. Throws when neither service generation is available.
    /// </summary>
    private string ReadPersistedDefaultAudioEndpoint(uint processId)
    {
        var (other, vista) = _policyConfigLazy.Value;
        nint result;

        // The first factory is preferred when both could exist, though the cached tuple never
        // holds both.
        if (other is not null)
        {
            other.GetPersistedDefaultAudioEndpoint(processId, EDataFlow.eRender, ERole.eMultimedia, out result);
        }
        else if (vista is not null)
        {
            vista.GetPersistedDefaultAudioEndpoint(processId, EDataFlow.eRender, ERole.eMultimedia, out result);
        }
        else
        {
            throw new InvalidOperationException("AudioPolicyConfig service is not available.");
        }

        // The service returns the full endpoint path, and GetDeviceId strips it back to the short
        // form the callers compare against.
        return GetDeviceId(MarshalString.FromAbi(result));
    }

    /// <summary>
    /// Failures, including a missing service, are logged and swallowed, so callers cannot tell
    /// whether the clear happened.
    /// </summary>
    public void ClearAllPersistedApplicationAppInstanceDefaultDevices()
    {
        try
        {
            var (other, vista) = _policyConfigLazy.Value;

            if (other is not null)
            {
                other.ClearAllPersistedApplicationDefaultEndpoints();
            }
            else if (vista is not null)
            {
                vista.ClearAllPersistedApplicationDefaultEndpoints();
            }
            else
            {
                throw new InvalidOperationException("AudioPolicyConfig service is not available.");
            }
        }
        catch (Exception ex)
        {
            _log.LogWarning(ex, "Failed to clear all persisted application default audio endpoints");
        }
    }

    private static unsafe (IAudioPolicyConfigFactory? other, IAudioPolicyConfigFactory2? vista) CreateAudioPolicyConfigService()
    {
        unsafe
        {
            var marshaler = MarshalString.CreateMarshaler("Windows.Media.Internal.AudioPolicyConfig");
            try
            {
                var hstring = (HSTRING)MarshalString.GetAbi(marshaler);

                var guid = typeof(IAudioPolicyConfigFactory2).GUID;
                // The second factory interface is tried first. Only if its activation fails does
                // the code fall back to the first interface, and a failure there throws out of the
                // Lazy.
                var activationResult = PInvoke.RoGetActivationFactory(hstring, &guid, out var result);

                if (activationResult.Succeeded)
                {
                    return (other: null, vista: global::WinRT.CastExtensions.As<IAudioPolicyConfigFactory2>(result));
                }

                guid = typeof(IAudioPolicyConfigFactory).GUID;
                PInvoke.RoGetActivationFactory(hstring, &guid, out result).ThrowOnFailure();
                return (other: global::WinRT.CastExtensions.As<IAudioPolicyConfigFactory>(result), vista: null);
            }
            finally
            {
                // The HSTRING is only borrowed for activation, so it is released whether
                // activation succeeds or throws.
                MarshalString.DisposeMarshaler(marshaler);
            }
        }
    }

    private void SetAppInstanceDefaultDeviceBase(uint processId, string deviceId)
    {
        // An empty string is passed through unchanged and acts as the clear value. Anything else
        // is expanded to the full render endpoint path.
        var marshaler = MarshalString.CreateMarshaler(string.IsNullOrEmpty(deviceId) ? string.Empty : GetFullDeviceId(deviceId));
        try
        {
            var (other, vista) = _policyConfigLazy.Value;
            if (other is not null)
            {
                other.SetPersistedDefaultAudioEndpoint(processId, EDataFlow.eRender, ERole.eMultimedia, MarshalString.GetAbi(marshaler));
                // Both roles get the same value so the pin covers multimedia and console playback
                // alike. If the second call throws, the first role stays changed.
                other.SetPersistedDefaultAudioEndpoint(processId, EDataFlow.eRender, ERole.eConsole, MarshalString.GetAbi(marshaler));
            }
            else if (vista is not null)
            {
                vista.SetPersistedDefaultAudioEndpoint(processId, EDataFlow.eRender, ERole.eMultimedia, MarshalString.GetAbi(marshaler));
                vista.SetPersistedDefaultAudioEndpoint(processId, EDataFlow.eRender, ERole.eConsole, MarshalString.GetAbi(marshaler));
            }
            else
            {
                throw new InvalidOperationException("AudioPolicyConfig service is not available.");
            }
        }
        finally
        {
            MarshalString.DisposeMarshaler(marshaler);
        }
    }

    /// <summary>
    /// Converts a device ID to its full form, incorporating the MMDevice GUID and render device interface.
    /// </summary>
    private static string GetFullDeviceId(string deviceId)
    {
        if (string.IsNullOrEmpty(deviceId))
        {
            return deviceId;
        }
        // render devices use the render device interface class GUID as suffix: DEVINTERFACE_AUDIO_RENDER
        return MMDEVAPI_TOKEN + deviceId + DEVINTERFACE_AUDIO_RENDER;
    }

    /// <summary>
    /// Returns whether the process behind a failing endpoint call still exists, used to downgrade a
    /// Warning to Debug when the process has simply moved on.
    /// </summary>
    private static bool IsProcessAlive(uint processId)
    {
        // Zero is never a real process ID here, and the uint cannot be negative.
        if (processId <= 0u)
        {
            return false;
        }

        try
        {
            // A process ID above int.MaxValue wraps to a negative value, GetProcessById throws,
            // and the catch reports the process as exited.
            using var process = Process.GetProcessById((int)processId);
            return !process.HasExited;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Converts a full device ID to its short device ID by stripping the prefix and suffix.
    /// </summary>
    private static string GetDeviceId(string fullDeviceId)
    {
        var deviceId = fullDeviceId;
        if (!string.IsNullOrEmpty(deviceId) && deviceId.StartsWith(MMDEVAPI_TOKEN))
        {
            deviceId = deviceId.Substring(MMDEVAPI_TOKEN.Length);
        }
        // Both suffixes are stripped so capture IDs also come back short, but a string not in the
        // expected form is returned unchanged.
        foreach (var suffix in new[] { DEVINTERFACE_AUDIO_RENDER, DEVINTERFACE_AUDIO_CAPTURE })
        {
            if (!string.IsNullOrEmpty(deviceId) && deviceId.EndsWith(suffix))
            {
                deviceId = deviceId.Substring(0, deviceId.Length - suffix.Length);
            }
        }
        return deviceId;
    }
}
