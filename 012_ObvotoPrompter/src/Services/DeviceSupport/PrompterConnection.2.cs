/*
 * Wraps a device-support prompter handle so that every read and write goes through RunGuarded.
 * RunGuarded takes a single lock and returns a fallback for each operation once the connection has
 * been disposed. Brightness and contrast reads that fail, or that return a value outside 0 to 100,
 * fall back to the last good value, which starts at 100 and 50. A good value is one that was read
 * or successfully set in range, so these getters only return in-range numbers. State and
 * capability queries turn a failed device result into false or the normal rotation. The USB-C Alt
 * Mode query is the exception, and reports a not-implemented result as connected. Dispose sets the
 * disposed flag under the same lock before closing the handle through the manager, so every later
 * call short-circuits to its fallback.
 */
using Obvoto.EGAVDeviceSupport;
using Obvoto.Prompter.Datatypes.EGAVDS;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.Services.DeviceSupport;

/// <summary>
/// Wraps an <see cref="Obvoto.EGAVDeviceSupport.Prompter"/> to run reads and writes safely against the physical
/// device, guarding against post-disposal use, native exceptions and out-of-range values.
/// </summary>
public sealed class PrompterConnection : IPrompterConnection
{
    /// <summary>
    /// This is the first cached brightness, and it is also the upper bound that IsValidPercentage
    /// checks against.
    /// </summary>
    private const double DefaultBrightness = 100.0; // Service uses 0 – 100
    private const double DefaultContrast = 50.0; // Service uses 0 - 100
    /// <summary>
    /// IsPowerOn returns this after disposal, so a disposed connection reads as powered on.
    /// </summary>
    private const bool DefaultPowerOn = true;

    private readonly Obvoto.EGAVDeviceSupport.Prompter _prompter;
    private readonly PrompterManager _manager;
    private readonly ILogger<PrompterConnection> _logger;

    /// <summary>
    /// One lock covers every device call as well as Dispose, so guarded operations never overlap
    /// each other or the handle being closed.
    /// </summary>
    private readonly Lock _syncLock;
    /// <summary>
    /// Dispose sets this under the lock, and nothing ever clears it again.
    /// </summary>
    private bool _isDisposed;
    /// <summary>
    /// This only ever holds values that passed IsValidPercentage. It is returned when a read fails,
    /// when a read is out of range, or when the call comes after disposal.
    /// </summary>
    private double _lastKnownBrightness;
    private double _lastKnownContrast;

    /// <summary>
    /// Initializes a new instance of the <see cref="PrompterConnection"/>
    /// class, sealing a native prompter handle behind its disposal-safe wrapper.
    /// </summary>
    /// <param name="prompter">The native prompter handle to wrap.</param>
    /// <param name="manager">The library manager the handle was created against;
    /// needed to release the handle on disposal.</param>
    /// <param name="logger">The logger the connection reports reads and writes
    /// through.</param>
    public PrompterConnection(
        Obvoto.EGAVDeviceSupport.Prompter prompter,
        PrompterManager manager,
        ILogger<PrompterConnection> logger
    )
    {
        _prompter = prompter;
        _manager = manager;
        _logger = logger;
        _syncLock = new();

        // Seeding the caches means that a failing first read still yields brightness 100 and
        // contrast 50.
        _lastKnownBrightness = DefaultBrightness;
        _lastKnownContrast = DefaultContrast;
    }

    /// <summary>
    /// Accepts finite values from 0 to 100 inclusive, and double.IsFinite rejects NaN and the
    /// infinities. For example, 100.0 passes, while 100.5 and -0.1 fail.
    /// </summary>
    private static bool IsValidPercentage(double value) =>
        double.IsFinite(value) && value is >= 0 and <= DefaultBrightness;

    /// <summary>
    /// If the connection is disposed, this logs at debug level and returns the caller's fallback
    /// without touching the device. Otherwise it runs the action inside the lock. Exceptions from
    /// the action are not caught here, but the lock scope is released either way.
    /// </summary>
    private TResult RunGuarded<TResult>(Func<TResult> action, TResult fallback, string operation)
    {
        using (_syncLock.EnterScope())
        {
            if (_isDisposed)
            {
                _logger.LogDebug("Ignoring {Operation} on disposed prompter connection", operation);
                return fallback;
            }

            return action();
        }
    }

    // Methods
    /// <inheritdoc />
    public bool IsPowerOn() => RunGuarded(InternalIsPowerOn, DefaultPowerOn, "IsPowerOn");

    /// <inheritdoc />
    public bool SetPowerMode(bool inPowerOn) =>
        RunGuarded(() => _prompter.TurnDisplayOn(inPowerOn).IsSuccess, false, "SetPowerMode");

    /// <inheritdoc />
    public bool IsFlippedHorizontally() =>
        RunGuarded(InternalIsFlippedHorizontally, false, "IsFlippedHorizontally");

    /// <inheritdoc />
    public bool SetFlipHorizontal(bool inFlipHorizontal) =>
        RunGuarded(
            () => _prompter.SetFlipHorizontal(inFlipHorizontal).IsSuccess,
            false,
            "SetFlipHorizontal"
        );

    /// <inheritdoc />
    public double GetBrightness() =>
        RunGuarded(InternalGetBrightness, _lastKnownBrightness, "GetBrightness");

    /// <inheritdoc />
    public bool SetBrightness(double brightness) =>
        RunGuarded(
            () =>
            {
                var result = _prompter.SetBrightness(brightness);
                // The cache changes only when the device accepted the value and the value is in
                // range. A successful set of 150 still returns true but leaves the cached
                // brightness unchanged.
                if (result.IsSuccess && IsValidPercentage(brightness))
                {
                    _lastKnownBrightness = brightness;
                }

                return result.IsSuccess;
            },
            false,
            "SetBrightness"
        );

    /// <inheritdoc />
    public double GetContrast() =>
        RunGuarded(InternalGetContrast, _lastKnownContrast, "GetContrast");

    /// <inheritdoc />
    public bool SetContrast(double contrast) =>
        RunGuarded(
            () =>
            {
                var result = _prompter.SetContrast(contrast);
                // The same rule applies as for brightness: only an accepted, in-range contrast
                // updates the cached value.
                if (result.IsSuccess && IsValidPercentage(contrast))
                {
                    _lastKnownContrast = contrast;
                }

                return result.IsSuccess;
            },
            false,
            "SetContrast"
        );

    /// <inheritdoc />
    public bool SetRotation(PROMPTER_ROTATION_STATE rotation) =>
        RunGuarded(() => _prompter.SetRotation(rotation).IsSuccess, false, "SetRotation");

    /// <inheritdoc />
    public PROMPTER_ROTATION_STATE GetRotation() =>
        RunGuarded(
            InternalGetRotation,
            PROMPTER_ROTATION_STATE.PROMPTER_ROTATION_NORMAL,
            "GetRotation"
        );

    /// <inheritdoc />
    public bool IsPowerControlSupported() =>
        RunGuarded(InternalIsPowerControlSupported, false, "IsPowerControlSupported");

    /// <inheritdoc />
    public bool IsHorizontalFlipSupported() =>
        RunGuarded(InternalIsHorizontalFlipSupported, false, "IsHorizontalFlipSupported");

    /// <inheritdoc />
    public bool IsContrastSupported() =>
        RunGuarded(InternalIsContrastSupported, false, "IsContrastSupported");

    /// <inheritdoc />
    public bool IsConnectedViaUsbCAltMode() =>
        RunGuarded(
            InternalIsConnectedViaUsbCAltMode,
            false,
            "IsConnectedViaUsbCAltMode"
        );

    /// <summary>
    /// Disposes of this prompter connection.
    /// </summary>
    public void Dispose()
    {
        // Entering the lock waits for any guarded call that is in flight before the handle is
        // closed.
        using (_syncLock.EnterScope())
        {
            if (_isDisposed)
            {
                return;
            }

            // The flag is set before the close attempt, so a close that throws still leaves the
            // connection disposed, and a second Dispose returns at once.
            _isDisposed = true;

            try
            {
                _logger.LogDebug("Closing prompter device connection");
                // The handle goes back to the manager before the wrapper is disposed. An exception
                // from either step is logged and swallowed.
                _manager.CloseDevice(_prompter.GetHandle());
                _prompter.Dispose();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error during prompter disposal");
            }
        }
    }

    private bool InternalIsPowerOn()
    {
        var isOn = false;
        // A failed query reads as off, whatever the device wrote into isOn.
        return _prompter.IsDisplayOn(ref isOn).IsSuccess && isOn;
    }

    private bool InternalIsFlippedHorizontally()
    {
        var isFlipped = false;
        return _prompter.IsFlippedHorizontal(ref isFlipped).IsSuccess && isFlipped;
    }

    private double InternalGetBrightness()
    {
        var brightness = 0.0;
        var result = _prompter.GetBrightness(ref brightness);

        if (!result.IsSuccess)
        {
            _logger.LogWarning(
                "Failed to get brightness: {Result}; keeping last known value {Brightness}",
                result,
                _lastKnownBrightness
            );
            return _lastKnownBrightness;
        }

        // A successful read can still be rejected. For example, a device value of 255 returns the
        // cached brightness and leaves it unchanged.
        if (!IsValidPercentage(brightness))
        {
            _logger.LogWarning(
                "Brightness value out of range: {Brightness}; keeping last known value {LastKnownBrightness}",
                brightness,
                _lastKnownBrightness
            );
            return _lastKnownBrightness;
        }

        // Only a successful, in-range read refreshes the value that later failed reads and
        // GetBrightness after disposal fall back to.
        _lastKnownBrightness = brightness;
        return brightness;
    }

    private double InternalGetContrast()
    {
        var contrast = 0.0;
        var result = _prompter.GetContrast(ref contrast);

        if (!result.IsSuccess)
        {
            _logger.LogWarning(
                "Failed to get contrast: {Result}; keeping last known value {Contrast}",
                result,
                _lastKnownContrast
            );
            return _lastKnownContrast;
        }

        if (!IsValidPercentage(contrast))
        {
            _logger.LogWarning(
                "Contrast value out of range: {Contrast}; keeping last known value {LastKnownContrast}",
                contrast,
                _lastKnownContrast
            );
            return _lastKnownContrast;
        }

        _lastKnownContrast = contrast;
        return contrast;
    }

    // Layout
    private PROMPTER_ROTATION_STATE InternalGetRotation()
    {
        var rotation = PROMPTER_ROTATION_STATE.PROMPTER_ROTATION_NORMAL;
        var result = _prompter.GetRotation(ref rotation);

        if (!result.IsSuccess)
        {
            _logger.LogWarning("Failed to get rotation: {Result}", result);
            // Rotation is not cached, so a failed read always reports normal rotation rather than
            // the previous state.
            return PROMPTER_ROTATION_STATE.PROMPTER_ROTATION_NORMAL;
        }

        return rotation;
    }

    // Device Support Questions
    private bool InternalIsPowerControlSupported()
    {
        var supported = false;
        var result = _prompter.IsPowerControlSupported(ref supported);

        if (!result.IsSuccess)
        {
            _logger.LogWarning("Failed to query power control support: {Result}", result);
            // Not being able to ask the device is treated the same as the feature being
            // unsupported.
            return false;
        }

        return supported;
    }

    private bool InternalIsHorizontalFlipSupported()
    {
        var supported = false;
        var result = _prompter.IsHorizontalFlippingModeSupported(ref supported);

        if (!result.IsSuccess)
        {
            _logger.LogWarning(
                "Failed to query horizontal flip support: {Result}",
                result
            );
            return false;
        }

        return supported;
    }

    private bool InternalIsContrastSupported()
    {
        var supported = false;
        var result = _prompter.IsContrastControlSupported(ref supported);

        if (!result.IsSuccess)
        {
            _logger.LogWarning("Failed to query contrast support: {Result}", result);
            return false;
        }

        return supported;
    }

    private bool InternalIsConnectedViaUsbCAltMode()
    {
        var connected = false;
        var result = _prompter.IsConnectedViaUsbCAltMode(ref connected);

        // This result is checked before IsSuccess, so it maps to true while every other failure
        // maps to false.
        if (result == EGAVDSResult.EGAVDS_RESULT_NOT_IMPLIMENTED)
        {
            _logger.LogDebug("USB-C Alt Mode connection query not supported by device");

            // Assume connected (safe default)
            return true;
        }

        if (!result.IsSuccess)
        {
            _logger.LogWarning("Failed to query USB-C Alt Mode connection: {Result}", result);
            return false;
        }

        return connected;
    }
}
