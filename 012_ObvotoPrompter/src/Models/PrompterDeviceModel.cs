using Obvoto.Prompter.Models.Prompter.EGAVDS;
using Obvoto.Prompter.Services.DeviceSupport;
using EGAVDS = Obvoto.EGAVDeviceSupport;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.Models;

/// <summary>
///     Provides a model for interacting with and managing a prompter device, including device information retrieval and
///     display control operations
/// </summary>
/// <param name="log">The logger instance used to record diagnostic information for this instance.</param>
/// <param name="prompterDeviceInformation">The initial information describing the prompter device associated with this instance.</param>
/// <param name="prompterConnection">The prompter device connection, or null if the device is not yet connected.</param>
/// <param name="deviceCallTimeout">The maximum time to wait for a device call to answer. Defaults to 10 seconds if not specified.</param>
internal class PrompterDeviceModel(
    ILogger<PrompterDeviceModel> log,
    PrompterDeviceInformation prompterDeviceInformation,
    IPrompterConnection? prompterConnection = null,
    TimeSpan? deviceCallTimeout = null) : IDisposable
{
    /// <summary>
    /// Device calls wait 10 seconds unless the caller passes a timeout.
    /// </summary>
    private readonly TimeSpan _deviceCallTimeout = deviceCallTimeout ?? TimeSpan.FromSeconds(10);
    private readonly Lock _stateLock = new();
    private bool isDisposed;

    /// <summary>
    ///     Gets the current information about the prompter device.
    /// </summary>
    public PrompterDeviceInformation DeviceInformation
    {
        get
        {
            // The lock pairs with UpdateDeviceInformation, which may replace the record from
            // another thread.
            using ( _stateLock.EnterScope() )
            {
                return prompterDeviceInformation;
            }
        }
    }

    /// <summary>
    ///     Replaces the connection with one created for the current device information.
    /// </summary>
    /// <param name="connectionFactory">Factory used to create the replacement connection.</param>
    public async Task ReopenConnectionAsync(Func<PrompterDeviceInformation, Task<IPrompterConnection>> connectionFactory)
    {
        ArgumentNullException.ThrowIfNull( connectionFactory );

        PrompterDeviceInformation deviceInformation;
        IPrompterConnection? oldConnection;
        using ( _stateLock.EnterScope() )
        {
            // Throws if disposed; the later AttachConnection also throws if disposal happens
            // during the await.
            ObjectDisposedException.ThrowIf( isDisposed, this );

            deviceInformation = prompterDeviceInformation;
            oldConnection = prompterConnection;
            // The old connection is detached before the factory runs, so IsConnected is false
            // meanwhile. If the factory throws, the device stays disconnected.
            prompterConnection = null;
        }

        // Disposed outside the lock so a slow dispose does not block other users of the state
        // lock.
        oldConnection?.Dispose();

        var newConnection = await connectionFactory( deviceInformation );
        try
        {
            AttachConnection( newConnection );
        }
        catch
        {
            // AttachConnection fails when the model was disposed during the await. Disposing here
            // keeps the new connection from leaking.
            newConnection.Dispose();
            throw;
        }
    }

    /// <summary>
    ///     Gets a value indicating whether the prompter is currently connected.
    /// </summary>
    public bool IsConnected
    {
        get
        {
            using ( _stateLock.EnterScope() )
            {
                // Only reports that a connection object is attached, not that the device answers.
                return prompterConnection != null;
            }
        }
    }

    /// <summary>
    ///     The name of the device.
    /// </summary>
    public string Name => DeviceInformation.Name;

    /// <summary>
    ///     Attaches a new connection to this device, replacing any existing connection.
    /// </summary>
    /// <param name="connection">The new connection to attach.</param>
    public void AttachConnection(IPrompterConnection connection)
    {
        ArgumentNullException.ThrowIfNull( connection );

        IPrompterConnection? oldConnection;
        using ( _stateLock.EnterScope() )
        {
            ObjectDisposedException.ThrowIf( isDisposed, this );

            oldConnection = prompterConnection;
            prompterConnection = connection;
        }

        oldConnection?.Dispose();
    }

    /// <summary>
    ///     Reconnects the device by re-establishing its connection without changing the device identity.
    ///     Uses the factory to create a new connection and attaches it to the device.
    /// </summary>
    /// <param name="connectionFactory">The factory to create a new connection.</param>
    public async Task ReconnectAsync(Func<PrompterDeviceInformation, Task<IPrompterConnection>> connectionFactory)
    {
        ArgumentNullException.ThrowIfNull( connectionFactory );

        PrompterDeviceInformation deviceInformation;
        using ( _stateLock.EnterScope() )
        {
            ObjectDisposedException.ThrowIf( isDisposed, this );
            deviceInformation = prompterDeviceInformation;
        }

        // Unlike ReopenConnectionAsync, the old connection stays attached and usable until the new
        // one is ready. AttachConnection then disposes the old one.
        var newConnection = await connectionFactory( deviceInformation );
        try
        {
            AttachConnection( newConnection );
        }
        catch
        {
            newConnection.Dispose();
            throw;
        }
    }

    /// <summary>
    ///     Updates the device information without re-enumerating devices.
    ///     Use this when you already have the desired device information.
    /// </summary>
    /// <param name="deviceInformation">The new device information to use for reconnection.</param>
    public void UpdateDeviceInformation(PrompterDeviceInformation deviceInformation)
    {
        using ( _stateLock.EnterScope() )
        {
            // Does not touch the connection and does not check disposal. The new information takes
            // effect at the next reconnect or reopen.
            prompterDeviceInformation = deviceInformation;
        }
    }

    /// <summary>
    ///     Safely captures the connection under the state lock. Available to all device-operation methods.
    /// </summary>
    private IPrompterConnection? GetConnectionSnapshot()
    {
        using ( _stateLock.EnterScope() )
        {
            return prompterConnection;
        }
    }

    /// <summary>
    ///     Runs a device operation off the calling thread and bounds how long the caller waits for it.
    ///     A call that does not answer within <see cref="_deviceCallTimeout" /> is abandoned so the caller can
    ///     carry on; further calls are skipped until the abandoned call returns.
    /// </summary>
    private async Task<(bool Completed, T? Result)> TryRunOnDeviceAsync<T>(Func<IPrompterConnection, T> call,
        [System.Runtime.CompilerServices.CallerMemberName]
        string caller =
        "")
    {
        // Take one snapshot so the whole call uses the same connection even if another thread
        // swaps it meanwhile. With no connection, the call reports "not completed" without
        // touching the device.
        var connection = GetConnectionSnapshot();
        if ( connection == null )
        {
            return (false, default);
        }

        // While an abandoned call is still running, every device call is skipped and reports "not
        // completed". Device calls are therefore never run side by side with a call that has not
        // returned.
        var hungCall = this.hungCall;
        if ( hungCall is { IsCompleted: false } )
        {
            log.LogDebug( "Skipping prompter device call {Caller}; an earlier call has not returned", caller );
            return (false, default);
        }

        // Task.Run keeps a blocking device call off the calling thread, which may be the UI
        // thread.
        var deviceCall = Task.Run( () => call( connection ) );
        try
        {
            // WaitAsync only stops the wait, not the call. Exceptions thrown by the call itself,
            // other than a timeout, reach the caller unchanged.
            return (true, await deviceCall.WaitAsync( _deviceCallTimeout ));
        }
        catch ( TimeoutException )
        {
            // Keep the running task so later calls can see that it has not returned yet. It is
            // replaced only by the next call that times out.
            this.hungCall = deviceCall;
            log.LogWarning( "Prompter device call {Caller} did not return within {Timeout}", caller, _deviceCallTimeout );
            return (false, default);
        }
    }

    /// <summary>
    /// Written by timed-out calls and read by later calls on other threads without the state lock,
    /// hence volatile.
    /// </summary>
    private volatile Task? hungCall;

    /// <summary>
    ///     Executes a device operation expected to return <see langword="bool" />.
    ///     Returns <see langword="false" /> when the device operation did not complete.
    /// </summary>
    private async Task<bool> SetOnDeviceAsync(Func<IPrompterConnection, bool> call,
        [System.Runtime.CompilerServices.CallerMemberName] string caller = "")
    {
        // False covers both a device that answered false and a call that never completed, so
        // callers cannot tell these apart.
        var (completed, success) = await TryRunOnDeviceAsync( call, caller );
        return completed && success;
    }

    /// <summary>
    ///     Executes a device operation expected to return a value type.
    ///     Returns <see langword="null" /> when the device operation did not complete.
    /// </summary>
    private async Task<T?> GetFromDeviceAsync<T>(Func<IPrompterConnection, T> call,
        [System.Runtime.CompilerServices.CallerMemberName]
        string caller = "") where T : struct
    {
        // The struct constraint makes T? a Nullable<T>. A device answering false yields false,
        // while a skipped or timed-out call yields null.
        var (completed, result) = await TryRunOnDeviceAsync( call, caller );
        return completed ? result : null;
    }

    /// <summary>
    ///     Asynchronously sets the power mode of the prompter device.
    /// </summary>
    /// <param name="inPowerOn">True to turn prompter on, false for off.</param>
    public Task<bool> SetPowerModeAsync(bool inPowerOn)
    {
        log.LogDebug( "Setting power mode to {inPowerOn}", inPowerOn );
        return SetOnDeviceAsync( connection => connection.SetPowerMode( inPowerOn ) );
    }

    /// <summary>
    ///     Asynchronously reads whether the prompter display is currently on.
    /// </summary>
    /// <returns>True if the display is on, false if off, or null if the device operation did not complete.</returns>
    public Task<bool?> IsPowerOnAsync()
    {
        return GetFromDeviceAsync( connection => connection.IsPowerOn() );
    }

    /// <summary>
    ///     Asynchronously sets the horizontal flip of the prompter device.
    /// </summary>
    /// <param name="inFlipHorizontal">True for horizontal flip, false for no flip.</param>
    public Task<bool> SetFlipHorizontalAsync(bool inFlipHorizontal)
    {
        log.LogDebug( "Setting horizontal flip to {inFlipHorizontal}", inFlipHorizontal );
        return SetOnDeviceAsync( connection => connection.SetFlipHorizontal( inFlipHorizontal ) );
    }

    /// <summary>
    ///     Asynchronously reads the current horizontal flip setting of the prompter display.
    /// </summary>
    /// <returns>
    ///     True if the picture is mirrored horizontally, false if not, or null if the device operation did not
    ///     complete.
    /// </returns>
    public Task<bool?> GetFlipHorizontalAsync()
    {
        return GetFromDeviceAsync( connection => connection.IsFlippedHorizontally() );
    }

    /// <summary>
    ///     Asynchronously reads the current brightness of the prompter display.
    /// </summary>
    /// <returns>The brightness as a value between 0 and 1, or null if the device operation did not complete.</returns>
    public Task<double?> GetBrightnessAsync()
    {
        return GetFromDeviceAsync( connection => connection.GetBrightness() );
    }

    /// <summary>
    ///     Asynchronously sets the brightness of the prompter device.
    /// </summary>
    /// <param name="brightness">Brightness value between 0 and 1.</param>
    public Task<bool> SetBrightnessAsync(double brightness)
    {
        log.LogDebug( "Setting brightness to {brightness}", brightness );
        return SetOnDeviceAsync( connection => connection.SetBrightness( brightness ) );
    }

    /// <summary>
    ///     Asynchronously reads the current contrast of the prompter display.
    /// </summary>
    /// <returns>The contrast as a value between 0 and 1, or null if the device operation did not complete.</returns>
    public Task<double?> GetContrastAsync()
    {
        return GetFromDeviceAsync( connection => connection.GetContrast() );
    }

    /// <summary>
    ///     Asynchronously sets the contrast of the prompter device.
    /// </summary>
    /// <param name="contrast">Contrast value between 0 and 1.</param>
    public Task<bool> SetContrastAsync(double contrast)
    {
        log.LogDebug( "Setting contrast to {contrast}", contrast );
        return SetOnDeviceAsync( connection => connection.SetContrast( contrast ) );
    }

    /// <summary>
    ///     Asynchronously gets the idle timeout of the prompter device.
    /// </summary>
    /// <returns>The idle timeout as a TimeSpan, or null if the device operation did not complete.</returns>
    public Task<TimeSpan?> GetIdleTimeoutAsync()
    {
        return GetFromDeviceAsync( connection => connection.GetIdleTimeout() );
    }

    /// <summary>
    ///     Asynchronously sets the idle timeout of the prompter device.
    /// </summary>
    /// <param name="timeout">The idle timeout as a TimeSpan.</param>
    public Task<bool> SetIdleTimeoutAsync(TimeSpan timeout)
    {
        log.LogDebug( "Setting idle timeout to {timeout}", timeout );
        return SetOnDeviceAsync( connection => connection.SetIdleTimeout( timeout ) );
    }

    /// <summary>
    ///     Asynchronously sets the rotation of the prompter display.
    /// </summary>
    /// <param name="rotation">The rotation state to apply.</param>
    public Task<bool> SetRotationAsync(EGAVDS.PROMPTER_ROTATION_STATE rotation)
    {
        log.LogDebug( "Setting rotation to {rotation}", rotation );
        return SetOnDeviceAsync( connection => connection.SetRotation( rotation ) );
    }

    /// <summary>
    ///     Asynchronously reads the current rotation of the prompter display.
    /// </summary>
    /// <returns>The current rotation state, or null if the device operation did not complete.</returns>
    public Task<EGAVDS.PROMPTER_ROTATION_STATE?> GetRotationAsync()
    {
        return GetFromDeviceAsync( connection => connection.GetRotation() );
    }

    /// <summary>
    ///     Asynchronously checks if power control is supported by the connected device.
    /// </summary>
    /// <returns>True if supported, false if not, or null if the device operation did not complete.</returns>
    public Task<bool?> IsPowerControlSupportedAsync()
    {
        return GetFromDeviceAsync( connection => connection.IsPowerControlSupported() );
    }

    /// <summary>
    ///     Asynchronously checks if horizontal flip is supported by the connected device.
    /// </summary>
    /// <returns>True if supported, false if not, or null if the device operation did not complete.</returns>
    public Task<bool?> IsHorizontalFlipSupportedAsync()
    {
        return GetFromDeviceAsync( connection => connection.IsHorizontalFlipSupported() );
    }

    /// <summary>
    ///     Asynchronously checks if contrast control is supported by the connected device.
    /// </summary>
    /// <returns>True if supported, false if not, or null if the device operation did not complete.</returns>
    public Task<bool?> IsContrastSupportedAsync()
    {
        return GetFromDeviceAsync( connection => connection.IsContrastSupported() );
    }

    /// <summary>
    ///     Asynchronously checks if idle timeout control is supported by the connected device.
    /// </summary>
    /// <returns>True if supported, false if not, or null if the device operation did not complete.</returns>
    public Task<bool?> IsIdleTimeoutSupportedAsync()
    {
        return GetFromDeviceAsync( connection => connection.IsIdleTimeoutSupported() );
    }

    /// <summary>
    ///     Disposes the underlying connection when the instance is no longer required.
    /// </summary>
    public void Dispose()
    {
        IPrompterConnection? currentConnection;
        using ( _stateLock.EnterScope() )
        {
            // Dispose is idempotent. Once disposed, attach and reconnect throw
            // ObjectDisposedException, and device calls report "not completed" because no
            // connection remains.
            if ( isDisposed )
            {
                return;
            }

            isDisposed = true;
            currentConnection = prompterConnection;
            prompterConnection = null;
        }

        // Disposed outside the lock, like replaced connections.
        currentConnection?.Dispose();
    }
}
