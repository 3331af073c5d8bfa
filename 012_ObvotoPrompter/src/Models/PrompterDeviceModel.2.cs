/*
 * Holds one optional prompter connection and the device information used to open it, and exposes
 * async device operations. A single lock guards the connection, the device information and the
 * disposed flag. Each operation takes a snapshot of the connection under the lock, then runs the
 * blocking connection call on the thread pool. When no connection is attached, queries return
 * false, 0 or the enum default instead of throwing. AttachConnection, ReopenConnectionAsync and
 * ReconnectAsync swap the connection and dispose the old one outside the lock. Dispose clears the
 * connection and blocks later swaps.
 */
using Obvoto.EGAVDeviceSupport;
using Obvoto.Prompter.Models.Prompter.EGAVDS;
using Obvoto.Prompter.Services.DeviceSupport;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.Models;

/// <summary>
/// A <see cref="PrompterDeviceModel"/> for communicating with a Prompter device via the prompter library.
/// </summary>
/// <param name="log">The logger.</param>
/// <param name="prompterDeviceInformation"> The <see cref="PrompterDeviceInformation"/>.</param>
/// <param name="prompterConnection">Optional initial <see cref="IPrompterConnection"/>.</param>
internal class PrompterDeviceModel(ILogger<PrompterDeviceModel> log, PrompterDeviceInformation prompterDeviceInformation, IPrompterConnection? prompterConnection = null) : IDisposable
{
    private ILogger<PrompterDeviceModel> _log = log;
    /// <summary>
    /// Held only to read or swap the fields below. It is never held across an await or a call into
    /// a connection.
    /// </summary>
    private readonly Lock _stateLock = new();
    private PrompterDeviceInformation _deviceInformation = prompterDeviceInformation;
    /// <summary>
    /// Null means no connection is attached. IsConnected and every device operation check for this.
    /// </summary>
    private IPrompterConnection? _connection = prompterConnection;
    /// <summary>
    /// Set once by Dispose. After that, AttachConnection, ReopenConnectionAsync and ReconnectAsync
    /// throw ObjectDisposedException.
    /// </summary>
    private bool _isDisposed;

    public PrompterDeviceInformation DeviceInformation
    {
        get
        {
            using var scope = _stateLock.EnterScope();
            return _deviceInformation;
        }
    }

    public async Task ReopenConnectionAsync(Func<PrompterDeviceInformation, Task<IPrompterConnection>> connectionFactory)
    {
        ArgumentNullException.ThrowIfNull(connectionFactory);

        PrompterDeviceInformation currentDeviceInformation;
        IPrompterConnection? oldConnection;

        using (var scope = _stateLock.EnterScope())
        {
            ObjectDisposedException.ThrowIf(_isDisposed, this);
            currentDeviceInformation = _deviceInformation;
            oldConnection = _connection;
            // The old connection is detached before the factory runs. While the await is pending,
            // IsConnected is false and device operations return their fallback values.
            _connection = null;
        }

        // Disposed outside the lock so that a slow Dispose does not block other threads waiting on
        // _stateLock.
        oldConnection?.Dispose();

        // If the factory throws, the exception propagates and the model is left with no
        // connection.
        IPrompterConnection newConnection = await connectionFactory(currentDeviceInformation);
        try
        {
            // Dispose may run while the factory is being awaited. AttachConnection then throws
            // ObjectDisposedException, and the catch disposes the new connection so that it is not
            // left open with no owner.
            AttachConnection(newConnection);
        }
        catch
        {
            newConnection.Dispose();
            throw;
        }
    }

    public bool IsConnected
    {
        get
        {
            using var scope = _stateLock.EnterScope();
            return _connection is not null;
        }
    }

    public string Name => DeviceInformation.Name;

    public void AttachConnection(IPrompterConnection connection)
    {
        // The model takes ownership of the given connection. The one it replaces is disposed after
        // the lock is released.
        ArgumentNullException.ThrowIfNull(connection);

        IPrompterConnection? previousConnection;
        using (var scope = _stateLock.EnterScope())
        {
            ObjectDisposedException.ThrowIf(_isDisposed, this);
            previousConnection = _connection;
            _connection = connection;
        }

        previousConnection?.Dispose();
    }

    /// <summary>
    /// Disposes the current connection and opens a new one using the provided factory.
    /// </summary>
    public async Task ReconnectAsync(Func<PrompterDeviceInformation, Task<IPrompterConnection>> connectionFactory)
    {
        ArgumentNullException.ThrowIfNull(connectionFactory);

        PrompterDeviceInformation currentDeviceInformation;
        using (var scope = _stateLock.EnterScope())
        {
            ObjectDisposedException.ThrowIf(_isDisposed, this);
            currentDeviceInformation = _deviceInformation;
        }

        // Unlike ReopenConnectionAsync, the old connection stays attached and usable while the
        // factory runs. AttachConnection replaces and disposes it only once the new connection
        // exists.
        IPrompterConnection newConnection = await connectionFactory(currentDeviceInformation);

        try
        {
            AttachConnection(newConnection);
        }
        catch
        {
            newConnection.Dispose();
            throw;
        }
    }

    /// <summary>
    /// Updates the device information after a reconnect/reopen.
    /// </summary>
    public void UpdateDeviceInformation(PrompterDeviceInformation deviceInformation)
    {
        // There is no disposed check here, so the information can still be replaced after Dispose.
        using var scope = _stateLock.EnterScope();
        _deviceInformation = deviceInformation;
    }

    /// <summary>
    /// Callers use the returned reference without holding the lock. A concurrent attach, reopen or
    /// Dispose can replace the field in the meantime.
    /// </summary>
    private IPrompterConnection? GetConnectionSnapshot()
    {
        using var scope = _stateLock.EnterScope();
        return _connection;
    }

    public async Task<bool> SetPowerModeAsync(bool inPowerOn)
    {
        // When the result is false, either no connection is attached or the connection itself
        // reported false.
        var connection = GetConnectionSnapshot();
        if (connection is null)
        {
            return false;
        }

        _log.LogDebug("Setting power mode to {inPowerOn}", inPowerOn);
        // Task.Run keeps the synchronous connection call off the caller's thread. The awaited
        // result is the connection's own return value.
        return await Task.Run(() => connection.SetPowerMode(inPowerOn));
    }

    public async Task<bool> IsPowerOnAsync()
    {
        var connection = GetConnectionSnapshot();
        if (connection is null)
        {
            return false;
        }

        return await Task.Run(connection.IsPowerOn);
    }

    public async Task<bool> SetFlipHorizontalAsync(bool inFlipHorizontal)
    {
        var connection = GetConnectionSnapshot();
        if (connection is null)
        {
            return false;
        }

        _log.LogDebug("Setting horizontal flip to {inFlipHorizontal}", inFlipHorizontal);
        return await Task.Run(() => connection.SetFlipHorizontal(inFlipHorizontal));
    }

    public async Task<bool> GetFlipHorizontalAsync()
    {
        var connection = GetConnectionSnapshot();
        if (connection is null)
        {
            return false;
        }

        return await Task.Run(connection.IsFlippedHorizontally);
    }

    public async Task<double> GetBrightnessAsync()
    {
        var connection = GetConnectionSnapshot();
        if (connection is null)
        {
            // With no connection, 0 is returned rather than an error, so callers cannot tell it
            // apart from a real brightness of 0.
            return 0;
        }

        return await Task.Run(connection.GetBrightness);
    }

    public async Task<bool> SetBrightnessAsync(double brightness)
    {
        var connection = GetConnectionSnapshot();
        if (connection is null)
        {
            return false;
        }

        _log.LogDebug("Setting brightness to {brightness}", brightness);
        return await Task.Run(() => connection.SetBrightness(brightness));
    }

    public async Task<double> GetContrastAsync()
    {
        var connection = GetConnectionSnapshot();
        if (connection is null)
        {
            return 0;
        }

        return await Task.Run(connection.GetContrast);
    }

    public async Task<bool> SetContrastAsync(double contrast)
    {
        var connection = GetConnectionSnapshot();
        if (connection is null)
        {
            return false;
        }

        _log.LogDebug("Setting contrast to {contrast}", contrast);
        return await Task.Run(() => connection.SetContrast(contrast));
    }

    public async Task<bool> SetRotationAsync(PROMPTER_ROTATION_STATE rotation)
    {
        var connection = GetConnectionSnapshot();
        if (connection is null)
        {
            return false;
        }

        _log.LogDebug("Setting rotation to {rotation}", rotation);
        return await Task.Run(() => connection.SetRotation(rotation));
    }

    public async Task<PROMPTER_ROTATION_STATE> GetRotationAsync()
    {
        var connection = GetConnectionSnapshot();
        if (connection is null)
        {
            // default is the enum's zero value.
            return default;
        }

        return await Task.Run(connection.GetRotation);
    }

    public async Task<bool> IsPowerControlSupportedAsync()
    {
        var connection = GetConnectionSnapshot();
        if (connection is null)
        {
            return false;
        }

        return await Task.Run(connection.IsPowerControlSupported);
    }

    public async Task<bool> IsHorizontalFlipSupportedAsync()
    {
        var connection = GetConnectionSnapshot();
        if (connection is null)
        {
            return false;
        }

        return await Task.Run(connection.IsHorizontalFlipSupported);
    }

    public async Task<bool> IsContrastSupportedAsync()
    {
        var connection = GetConnectionSnapshot();
        if (connection is null)
        {
            return false;
        }

        return await Task.Run(connection.IsContrastSupported);
    }

    public async Task<bool> IsConnectedViaUsbCAltModeAsync()
    {
        var connection = GetConnectionSnapshot();
        if (connection is null)
        {
            return false;
        }

        return await Task.Run(connection.IsConnectedViaUsbCAltMode);
    }

    public void Dispose()
    {
        IPrompterConnection? connectionToDispose;
        using (var scope = _stateLock.EnterScope())
        {
            // A second call returns here, so Dispose can be called more than once.
            if (_isDisposed)
            {
                return;
            }

            // The flag is set before the connection is released. A concurrent AttachConnection
            // will then throw instead of installing a connection that nothing would dispose.
            _isDisposed = true;
            connectionToDispose = _connection;
            _connection = null;
        }

        // Dispose the connection
        connectionToDispose?.Dispose();
    }
}
