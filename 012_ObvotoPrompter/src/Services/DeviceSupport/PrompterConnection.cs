/*
 * Wraps one opened prompter device behind a lock and turns each native call's result code into a
 * plain value. Every public call runs through RunGuarded, which holds the lock and returns a
 * fallback once the connection is disposed, so native calls never overlap and none run after
 * Dispose. Brightness, contrast and idle-timeout reads and writes remember the last valid value
 * and return it when a read fails or reports something out of range. Dispose closes the device
 * handle through the manager, then disposes the prompter, and does this only once.
 */
namespace Obvoto.Prompter.Services.DeviceSupport;

using System;
using EGAVDeviceSupport;
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.Datatypes.EGAVDS;
using Microsoft.Extensions.Logging;

///<inheritdoc/>
public sealed class PrompterConnection(
    Obvoto.EGAVDeviceSupport.Prompter prompter,
    PrompterManager manager,
    ILogger<PrompterConnection> logger) : IPrompterConnection
{
    private readonly Obvoto.EGAVDeviceSupport.Prompter _prompter = prompter;
    /// <summary>
    /// Used only in Dispose, to close this prompter's handle.
    /// </summary>
    private readonly PrompterManager _manager = manager;
    private readonly ILogger<PrompterConnection> _log = logger;

    /// <summary>
    /// Starting values for the last-known fields; DefaultPowerOn is also what IsPowerOn returns
    /// after disposal.
    /// </summary>
    private const double DefaultBrightness = 100.0;
    private const double DefaultContrast = 50.0;
    private const bool DefaultPowerOn = true;

    /// <summary>
    /// Guards every native call and the _isDisposed flag.
    /// </summary>
    private readonly System.Threading.Lock _syncLock = new();
    /// <summary>
    /// Set once, inside the lock, by Dispose; RunGuarded checks it before each call.
    /// </summary>
    private bool _isDisposed;

    /// <summary>
    /// Changed only by a successful in-range read or write. It is returned instead of a failed or
    /// invalid reading, and it is also the fallback passed to RunGuarded, read when the call
    /// starts.
    /// </summary>
    private double _lastKnownBrightness = DefaultBrightness;

    private double _lastKnownContrast = DefaultContrast;

    /// <summary>
    /// Starts at IdleTimeoutDurations.Fallback until a valid timeout is read or set.
    /// </summary>
    private TimeSpan _lastKnownIdleTimeout = IdleTimeoutDurations.Fallback;

    /// <summary>
    /// Accepts 0 through 100 inclusive; NaN and infinities fail double.IsFinite, so 100 passes but
    /// 100.5 or NaN does not.
    /// </summary>
    private static bool IsValidPercentage(double value)
        => double.IsFinite(value) && value >= 0 && value <= 100;

    /// <summary>
    /// Returns action() while holding the lock, or fallback with a debug log once disposed;
    /// exceptions from action pass to the caller.
    /// </summary>
    private TResult RunGuarded<TResult>(Func<TResult> action, TResult fallback, string operation)
    {
        // Disposing the scope at the end of the block releases the lock, even when action throws.
        using (_ = this._syncLock.EnterScope())
        {
            if (this._isDisposed)
            {
                this._log.LogDebug("Ignoring {Operation} on disposed prompter connection", operation);
                return fallback;
            }

            return action();
        }
    }

    /// <inheritdoc/>
    public bool IsPowerOn() => this.RunGuarded(
        () => { var on = false; return this._prompter.IsDisplayOn(ref on).IsSuccess & on; },
        DefaultPowerOn,
        nameof(IsPowerOn));

    /// <inheritdoc/>
    public bool SetPowerMode(bool inPowerOn) => this.RunGuarded(
        () => this._prompter.TurnDisplayOn(inPowerOn).IsSuccess,
        false, nameof(SetPowerMode));

    /// <inheritdoc/>
    public bool IsFlippedHorizontally() => this.RunGuarded(
        () => { var on = false; return this._prompter.IsFlippedHorizontal(ref on).IsSuccess & on; },
        false, nameof(IsFlippedHorizontally));

    /// <inheritdoc/>
    public bool SetFlipHorizontal(bool inFlipHorizontal) => this.RunGuarded(
        () => this._prompter.SetFlipHorizontal(inFlipHorizontal).IsSuccess,
        false, nameof(SetFlipHorizontal));

    /// <summary>
    ///     Gets the current brightness level of the prompter display.
    /// </summary>
    /// <returns>Brightness level as a percentage (0-100).</returns>
    public double GetBrightness() => this.RunGuarded(
        () =>
        {
            // The device writes the value through the ref argument, and the returned result
            // decides whether that value is used.
            var brightness = 0.0;
            var result = this._prompter.GetBrightness(ref brightness);
            // A failed read leaves the cache unchanged and returns the previous value, 100 if
            // nothing valid was ever read.
            if (!result.IsSuccess)
            {
                this._log.LogWarning(
                    "Failed to get brightness: {Result}; keeping last known value {Brightness}",
                    result, this._lastKnownBrightness);
                return this._lastKnownBrightness;
            }
            // A successful read can still be rejected: a reported 150 is logged and the last known
            // value is returned instead.
            if (!IsValidPercentage(brightness))
            {
                this._log.LogWarning(
                    "Brightness value out of range: {Brightness}; keeping last known value {LastKnownBrightness}",
                    brightness, this._lastKnownBrightness);
                return this._lastKnownBrightness;
            }
            // Only a successful, in-range read updates the cache.
            this._lastKnownBrightness = brightness;
            return brightness;
        },
        this._lastKnownBrightness, nameof(GetBrightness));

    /// <inheritdoc/>
    public bool SetBrightness(double brightness) => this.RunGuarded(
        () =>
        {
            // The value goes to the device unchecked. The cache takes it only if the device
            // accepted it and it lies in 0–100, so a successful SetBrightness(120) returns true
            // but leaves the cached value as it was.
            var result = this._prompter.SetBrightness(brightness);
            if (result.IsSuccess && IsValidPercentage(brightness))
            {
                this._lastKnownBrightness = brightness;
            }
            return result.IsSuccess;
        },
        false, nameof(SetBrightness));

    /// <inheritdoc/>
    public double GetContrast() => this.RunGuarded(
        () =>
        {
            var contrast = 0.0;
            // Same rules as GetBrightness: failure or a value outside 0–100 returns the last known
            // contrast, starting at 50.
            var result = this._prompter.GetContrast(ref contrast);
            if (!result.IsSuccess)
            {
                this._log.LogWarning(
                    "Failed to get contrast: {Result}; keeping last known value {Contrast}",
                    result, this._lastKnownContrast);
                return this._lastKnownContrast;
            }
            if (!IsValidPercentage(contrast))
            {
                this._log.LogWarning(
                    "Contrast value out of range: {Contrast}; keeping last known value {LastKnownContrast}",
                    contrast, this._lastKnownContrast);
                return this._lastKnownContrast;
            }
            this._lastKnownContrast = contrast;
            return contrast;
        },
        this._lastKnownContrast, nameof(GetContrast));

    /// <inheritdoc/>
    public bool SetContrast(double contrast) => this.RunGuarded(
        () =>
        {
            // As in SetBrightness, the return value reflects only the device result, while the
            // cache also requires a 0–100 value.
            var result = this._prompter.SetContrast(contrast);
            if (result.IsSuccess && IsValidPercentage(contrast))
            {
                this._lastKnownContrast = contrast;
            }
            return result.IsSuccess;
        },
        false, nameof(SetContrast));

    /// <summary>
    ///     Gets the current idle timeout duration.
    /// </summary>
    /// <returns>Idle timeout duration.</returns>
    public TimeSpan GetIdleTimeout() => this.RunGuarded(
        () =>
        {
            // The device reports the timeout in whole minutes.
            var timeoutMinutes = 0;
            var result = this._prompter.GetIdleTimeout(ref timeoutMinutes);
            if (!result.IsSuccess)
            {
                this._log.LogWarning(
                    "Failed to get idle timeout: {Result}; keeping last known value {IdleTimeout}",
                    result, this._lastKnownIdleTimeout);
                return this._lastKnownIdleTimeout;
            }
            // A reading of 5 becomes 00:05:00 and is then checked against
            // IdleTimeoutDurations.IsInRange before it is cached.
            var timeout = TimeSpan.FromMinutes(timeoutMinutes);
            if (!IdleTimeoutDurations.IsInRange(timeout))
            {
                this._log.LogWarning(
                    "Idle timeout value out of range: {IdleTimeout}; keeping last known value {LastKnownIdleTimeout}",
                    timeout, this._lastKnownIdleTimeout);
                return this._lastKnownIdleTimeout;
            }
            this._lastKnownIdleTimeout = timeout;
            return timeout;
        },
        this._lastKnownIdleTimeout, nameof(GetIdleTimeout));

    /// <inheritdoc/>
    public bool SetIdleTimeout(TimeSpan timeout) => this.RunGuarded(
        () =>
        {
            // The int cast truncates toward zero, so 90 seconds is sent as 1 minute, while the
            // cache stores the original 90-second TimeSpan if it is in range.
            var result = this._prompter.SetIdleTimeout((int)timeout.TotalMinutes);
            if (result.IsSuccess && IdleTimeoutDurations.IsInRange(timeout))
            {
                this._lastKnownIdleTimeout = timeout;
            }
            return result.IsSuccess;
        },
        false, nameof(SetIdleTimeout));

    /// <summary>
    ///     Sets the rotation state of the prompter display.
    /// </summary>
    /// <param name="rotation">Rotation state (normal, left, right, or flipped).</param>
    /// <returns>True if rotation was set successfully, false otherwise.</returns>
    public bool SetRotation(PROMPTER_ROTATION_STATE rotation) => this.RunGuarded(
        () => this._prompter.SetRotation(rotation).IsSuccess,
        false, nameof(SetRotation));

    /// <inheritdoc/>
    public PROMPTER_ROTATION_STATE GetRotation() => this.RunGuarded(
        () =>
        {
            // Rotation state 0 is returned on failure and after disposal as well.
            var rotation = PROMPTER_ROTATION_STATE.PROMPTER_ROTATION_STATE_0;
            var result = this._prompter.GetRotation(ref rotation);
            if (!result.IsSuccess)
            {
                this._log.LogWarning("Failed to get rotation: {Result}", result);
                return PROMPTER_ROTATION_STATE.PROMPTER_ROTATION_STATE_0;
            }
            return rotation;
        },
        PROMPTER_ROTATION_STATE.PROMPTER_ROTATION_STATE_0, nameof(GetRotation));

    /// <inheritdoc/>
    public bool IsPowerControlSupported() => this.RunGuarded(
        () =>
        {
            var isSupported = false;
            var result = this._prompter.IsPowerControlSupported(ref isSupported);
            // For each support query, failing to get an answer counts as unsupported and returns
            // false.
            if (!result.IsSuccess)
            {
                this._log.LogWarning("Failed to query power control support: {Result}", result);
                return false;
            }
            return isSupported;
        },
        false, nameof(IsPowerControlSupported));

    /// <inheritdoc/>
    public bool IsHorizontalFlipSupported() => this.RunGuarded(
        () =>
        {
            var isSupported = false;
            var result = this._prompter.IsHorizontalFlippingModeSupported(ref isSupported);
            if (!result.IsSuccess)
            {
                this._log.LogWarning("Failed to query horizontal flip support: {Result}", result);
                return false;
            }
            return isSupported;
        },
        false, nameof(IsHorizontalFlipSupported));

    /// <inheritdoc/>
    public bool IsContrastSupported() => this.RunGuarded(
        () =>
        {
            var isSupported = false;
            var result = this._prompter.IsContrastControlSupported(ref isSupported);
            if (!result.IsSuccess)
            {
                this._log.LogWarning("Failed to query contrast support: {Result}", result);
                return false;
            }
            return isSupported;
        },
        false, nameof(IsContrastSupported));

    /// <inheritdoc/>
    public bool IsIdleTimeoutSupported() => this.RunGuarded(
        () =>
        {
            var isSupported = false;
            var result = this._prompter.IsIdleTimeoutSupported(ref isSupported);
            if (!result.IsSuccess)
            {
                this._log.LogWarning("Failed to query idle timeout support: {Result}", result);
                return false;
            }
            return isSupported;
        },
        false, nameof(IsIdleTimeoutSupported));

    /// <inheritdoc/>
    public bool IsConnectedViaUsbCAltMode() => this.RunGuarded(
        () =>
        {
            var connected = false;
            var result = this._prompter.IsConnectedViaUsbCAltMode(ref connected);
            // This result is checked before IsSuccess: a device that reports the query as not
            // supported counts as connected and returns true, while any other failure returns
            // false.
            if (result == EGAVDSResult.EGAVDS_ErrNotSupported)
            {
                return true;
            }
            if (!result.IsSuccess)
            {
                this._log.LogWarning("Failed to query USB-C Alt Mode connection: {Result}", result);
                return false;
            }
            return connected;
        },
        false, nameof(IsConnectedViaUsbCAltMode));

    /// <inheritdoc/>
    public void Dispose()
    {
        // Taking the same lock makes Dispose wait until a native call in progress has finished.
        using (_ = this._syncLock.EnterScope())
        {
            // A second Dispose returns at once.
            if (this._isDisposed)
            {
                return;
            }
            // The flag is set before closing, so if closing throws, later calls still get
            // fallbacks and Dispose does not try again.
            this._isDisposed = true;

            try
            {
                this._log.LogDebug("Closing prompter device connection");
                // The handle is taken from the prompter and closed through the manager before the
                // prompter object itself is disposed.
                this._manager.CloseDevice(this._prompter.GetHandle());
                this._prompter.Dispose();
            }
            catch (Exception ex)
            {
                // Errors during closing are logged and not rethrown.
                this._log.LogError(ex, "Error during prompter disposal");
            }
        }
    }
}
