/*
 * Opens connections to prompter hardware and lists connected devices through the native
 * PrompterManager. ConnectAsync runs Connect through the task wrapper. Connect opens the device,
 * polls until it reports open or the timeout passes, then hands the prompter and manager to a new
 * PrompterConnection. If the wait fails, the device is closed and disposed before the exception
 * continues, and ConnectAsync reports timeouts and cancellations as DeviceNotInitializedException.
 */
using Obvoto.BaseClasses.Core.Wrapper;

using Obvoto.EGAVDeviceSupport;

using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.Datatypes.Exceptions;

using Obvoto.Prompter.Models.Prompter.Display;
using Obvoto.Prompter.Models.Prompter.EGAVDS;
using Microsoft.Extensions.Logging;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Obvoto.Prompter.Services.DeviceSupport;
internal class PrompterDeviceSupportService : IPrompterDeviceSupportService
{
    private ILoggerFactory _loggerFactory;
    private ITaskWrapper _task;
    private readonly TimeSpan _pollIntervall;
    private readonly TimeSpan _timeout;
    private readonly ILogger<PrompterDeviceSupportService> _log;

    private readonly PrompterManager _manager;

    public PrompterDeviceSupportService(ILoggerFactory loggerFactory, ITaskWrapper task)
    {
        _loggerFactory = loggerFactory;
        _task = task;
        // With a 50 ms poll and a 5000 ms timeout, Connect checks IsOpen at most about 100 times
        // before giving up.
        _pollIntervall = TimeSpan.FromMilliseconds(50);
        _timeout = TimeSpan.FromMilliseconds(5000);
        _log = _loggerFactory.CreateLogger<PrompterDeviceSupportService>();

        // The manager comes from PrompterManager.GetInstance and is shared with each
        // PrompterConnection this class creates, which uses it to close the device later.
        _manager = PrompterManager.GetInstance();
    }

    public async Task<IPrompterConnection> ConnectAsync(PrompterDeviceInformation deviceInformation)
    {
        try
        {
            return await _task.Run(() => Connect(deviceInformation));
        }
        catch (Exception e) when (e is TimeoutException || e is OperationCanceledException)
        {
            // Task.Delay throws once the timeout token fires, so the usual timeout arrives here as
            // an OperationCanceledException rather than the TimeoutException. Both map to the same
            // error, and other exceptions pass through unchanged.
            _log.LogWarning("Device driver connection timed out");
            throw new DeviceNotInitializedException("Device driver connection timed out");
        }
    }

    public IList<PrompterDeviceInformation> EnumerateDevices()
    {
        var discoveredDevices = new List<PrompterDeviceInformation>();
        using (var devices = _manager.GetConnectedDevices())
        {
            foreach (var deviceInformation in devices)
            {
                // Each native entry is disposed once ToRecord has converted it, and only the
                // converted PrompterDeviceInformation is kept in the result.
                using (deviceInformation)
                {
                    var info = deviceInformation.ToRecord();
                    if (!info.PrompterDeviceType.IsSupportedPrompterType())
                    {
                        _log.LogDebug(
                            "Skipping unsupported prompter device type {DeviceType} for serial {SerialNumber}",
                            info.PrompterDeviceType,
                            info.PrompterDeviceId.SerialNumber);
                        continue;
                    }

                    // Duplicates are only looked for when the entry has some physical identity, so
                    // entries without one are all kept. When IsSamePhysicalPrompter matches an
                    // earlier kept entry, the later one is dropped and the first wins.
                    if (info.HasAnyPhysicalIdentity()
                        && discoveredDevices.Any(existing => existing.IsSamePhysicalPrompter(info)))
                    {
                        _log.LogDebug(
                            "Skipping duplicate prompter enumeration entry for serial {SerialNumber} and unique id {UniqueId}",
                            info.PrompterDeviceId.SerialNumber,
                            info.PrompterIdentity.UniqueId);
                        continue;
                    }

                    discoveredDevices.Add(info);
                }
            }

            return discoveredDevices;
        }
    }

    private async Task<bool> WaitForDeviceConnectionEstablished(Obvoto.EGAVDeviceSupport.Prompter prompter, CancellationToken token)
    {
        // The loop ends when the device reports open or the token is cancelled. A cancellation
        // during the delay throws instead of ending the loop.
        while (!prompter.IsOpen() && !token.IsCancellationRequested)
        {
            await Task.Delay(_pollIntervall, token);
        }
        return !token.IsCancellationRequested;
    }

    private async Task<IPrompterConnection> Connect(PrompterDeviceInformation deviceInformation)
    {
        var prompter = _manager.OpenDevice(
            deviceInformation.PrompterDeviceId.VendorId,
            deviceInformation.PrompterDeviceId.ProductId,
            deviceInformation.PrompterDeviceId.SerialNumber
        );

        // The token source cancels itself after _timeout, which bounds the wait.
        using var cts = new CancellationTokenSource(_timeout);
        try
        {
            if (!await WaitForDeviceConnectionEstablished(prompter, cts.Token)) //Wait until the driver is initialized or timeout after 5s
            {
                throw new TimeoutException();
            }
        }
        catch
        {
            // No connection takes the prompter, so it is closed through the manager and disposed
            // here, as PrompterConnection.Dispose would, and the device can be opened again.
            _manager.CloseDevice(prompter.GetHandle());
            prompter.Dispose();
            throw;
        }

        return new PrompterConnection(prompter, _manager, _loggerFactory.CreateLogger<PrompterConnection>());
    }
}
