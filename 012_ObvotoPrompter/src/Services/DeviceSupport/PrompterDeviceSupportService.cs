/*
 * Connects app-level prompter ids and records to the native prompter manager. It lists connected
 * devices of supported types, describes a USB device, opens a device into a PrompterConnection,
 * extends its display, and brackets device operations. A native id structure is built for each
 * call and disposed right after use. Connecting and extending run through the injected task
 * wrapper and return tasks. BeginDeviceOperation always returns something disposable: a
 * DeviceOperation that ends the operation on its first Dispose, or a shared no-op when beginning
 * failed.
 */
namespace Obvoto.Prompter.Services.DeviceSupport;

using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.Datatypes.EGAVDS;
using Obvoto.Prompter.Datatypes.Exceptions;
using Obvoto.Prompter.Models.Prompter.EGAVDS;
using Microsoft.Extensions.Logging;

internal class PrompterDeviceSupportService : IPrompterDeviceSupportService
{
    private readonly ILogger<PrompterDeviceSupportService> _log;

    private readonly PrompterManager _manager;
    private readonly ILoggerFactory _loggerFactory;
    private readonly ITaskWrapper _task;

    public PrompterDeviceSupportService(ILoggerFactory loggerFactory, ITaskWrapper task)
    {
        this._loggerFactory = loggerFactory;
        this._task = task;
        this._log = this._loggerFactory.CreateLogger<PrompterDeviceSupportService>();
        // The manager comes from PrompterManager.GetInstance instead of injection, and the same
        // instance is handed to each PrompterConnection so it can close its handle.
        this._manager = PrompterManager.GetInstance();
    }

    public Task<IPrompterConnection> ConnectAsync(PrompterDeviceInformation deviceInformation)
        => this._task.Run(() => this.Connect(deviceInformation));

    public PrompterDeviceInformation DescribeUsbDevice(PrompterDeviceId prompterDeviceId)
    {
        // The native description is disposed when the method returns, after it has been converted
        // to a record.
        using var nativeInfo = PrompterManager.DescribeUsbDevice(prompterDeviceId.VendorId, prompterDeviceId.ProductId, prompterDeviceId.SerialNumber);
        return nativeInfo.ToRecord();
    }

    /// <inheritdoc/>
    public IDisposable BeginDeviceOperation(PrompterDeviceId prompterDeviceId)
    {
        // The native id lives only for this call; DeviceOperation keeps the managed id and builds
        // a new native one when the operation ends.
        using var nativeId = ToNative(prompterDeviceId);
        var result = this._manager.BeginDeviceOperation(nativeId);
        if (!result.IsSuccess)
        {
            this._log.LogWarning(
                "Could not begin a device operation for prompter {SerialNumber}: {Result}",
                prompterDeviceId.SerialNumber, result);
            // Returning a no-op instead of null lets callers always wrap the result in using.
            return NoDeviceOperation.Instance;
        }

        this._log.LogInformation("Device operation begun for prompter {SerialNumber}", prompterDeviceId.SerialNumber);
        return new DeviceOperation(this, prompterDeviceId);
    }

    public Task<bool> ExtendDisplayAsync(PrompterDeviceId prompterDeviceId)
    {
        return this._task.Run(() =>
        {
            using var nativeId = ToNative(prompterDeviceId);
            var result = this._manager.ExtendDisplay(nativeId);
            // Only these two exact codes return true. FAILED_TO_STORE_DISPLAY_TOPOLOGY still
            // counts as extended, only with the layout not saved, and every other result returns
            // false.
            switch (result)
            {
                case EGAVDSResult.EGAVDS_OK:
                    this._log.LogInformation("Extended the display of prompter {SerialNumber}", prompterDeviceId.SerialNumber);
                    return true;
                case EGAVDSResult.EGAVDS_RESULT_FAILED_TO_STORE_DISPLAY_TOPOLOGY:
                    this._log.LogWarning(
                        "Extended the display of prompter {SerialNumber}, but Windows did not save the layout",
                        prompterDeviceId.SerialNumber);
                    return true;
                default:
                    this._log.LogWarning(
                        "Could not extend the display of prompter {SerialNumber}: {Result}",
                        prompterDeviceId.SerialNumber, result);
                    return false;
            }
        });
    }

    /// <summary>
    /// Reached only from DeviceOperation.Dispose; a failure is logged and not thrown.
    /// </summary>
    private void EndDeviceOperation(PrompterDeviceId prompterDeviceId)
    {
        using var nativeId = ToNative(prompterDeviceId);
        var result = this._manager.EndDeviceOperation(nativeId);
        if (result.IsSuccess)
        {
            this._log.LogInformation("Device operation ended for prompter {SerialNumber}", prompterDeviceId.SerialNumber);
        }
        else
        {
            this._log.LogWarning(
                "Could not end the device operation for prompter {SerialNumber}: {Result}",
                prompterDeviceId.SerialNumber, result);
        }
    }

    /// <summary>
    /// Copies the three id fields into the native structure; callers dispose it with using.
    /// </summary>
    private static PROMPTER_DEVICE_ID ToNative(PrompterDeviceId prompterDeviceId)
        => new()
        {
            vendorId = prompterDeviceId.VendorId,
            productId = prompterDeviceId.ProductId,
            serialNumber = prompterDeviceId.SerialNumber,
        };

    public IList<PrompterDeviceInformation> EnumerateDevices()
    {
        var devices = new List<PrompterDeviceInformation>();
        // The collection is disposed after the loop, and each element is disposed in its own using
        // once it has been converted.
        using var connected = this._manager.GetConnectedDevices();
        foreach (var nativeInfo in connected)
        {
            using (nativeInfo)
            {
                var info = nativeInfo.ToRecord();
                // Unsupported types are skipped with a debug log, so the returned list can be
                // empty even when devices are connected.
                if (!info.PrompterDeviceType.IsSupportedPrompterType())
                {
                    this._log.LogDebug(
                        "Skipping unsupported prompter device type {DeviceType} for serial {SerialNumber}",
                        info.PrompterDeviceType, info.PrompterDeviceId.SerialNumber);
                    continue;
                }
                devices.Add(info);
            }
        }
        return devices;
    }

    private IPrompterConnection Connect(PrompterDeviceInformation deviceInformation)
    {
        var id = deviceInformation.PrompterDeviceId;
        var prompter = this._manager.OpenDevice(id.VendorId, id.ProductId, id.SerialNumber);
        // A device that fails to open ends the call with DeviceNotInitializedException instead of
        // returning a connection.
        if (!prompter.IsOpen())
        {
            this._log.LogWarning("Could not open prompter {SerialNumber}", id.SerialNumber);
            throw new DeviceNotInitializedException("Could not open prompter " + id.SerialNumber);
        }
        // The connection takes over the opened prompter and closes it through this manager when
        // disposed.
        return new PrompterConnection(prompter, this._manager, this._loggerFactory.CreateLogger<PrompterConnection>());
    }

    private sealed class DeviceOperation : IDisposable
    {
        private readonly PrompterDeviceSupportService _owner;
        private readonly PrompterDeviceId _prompterDeviceId;
        /// <summary>
        /// 0 while the operation is active and 1 after it has ended.
        /// </summary>
        private int _isEnded;

        public DeviceOperation(PrompterDeviceSupportService owner, PrompterDeviceId prompterDeviceId)
        {
            this._owner = owner;
            this._prompterDeviceId = prompterDeviceId;
        }

        public void Dispose()
        {
            // Interlocked.Exchange lets only the first Dispose, even among concurrent callers, end
            // the operation.
            if (Interlocked.Exchange(ref this._isEnded, 1) == 0)
            {
                this._owner.EndDeviceOperation(this._prompterDeviceId);
            }
        }
    }

    private sealed class NoDeviceOperation : IDisposable
    {
        /// <summary>
        /// Stateless, so one shared instance serves every failed BeginDeviceOperation.
        /// </summary>
        public static NoDeviceOperation Instance { get; } = new();
        public void Dispose()
        {
        }
    }
}
