using Obvoto.Prompter.Datatypes.Exceptions;
using Obvoto.Prompter.Models.Prompter.EGAVDS;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvoto.Prompter.Services.DeviceSupport;

/// <summary>
/// Service which wraps all communication with the renvirel device support service
/// </summary>
internal interface IPrompterDeviceSupportService
{
    /// <summary>
    /// Connects asynchronously to the prompter.
    /// </summary>
    /// <returns>Task with result of type <see cref="IPrompterConnection"/></returns>
    /// <exception cref="DeviceNotInitializedException">This gets thrown when the device is currently not initialized</exception>
    Task<IPrompterConnection> ConnectAsync(PrompterDeviceInformation deviceInformation);

    /// <summary>
    /// Enumerates all currently connected devices independently of any remembered prompter.
    /// </summary>
    /// <returns>List of currently connected prompter devices.</returns>
    IList<PrompterDeviceInformation> EnumerateDevices();

    /// <summary>
    /// Describes a device that is known only by its USB identity (for example one that appeared
    /// before the native enumeration lists it).
    /// </summary>
    PrompterDeviceInformation DescribeUsbDevice(PrompterDeviceId prompterDeviceId);

    /// <summary>
    /// Marks a long-running operation on the device (a driver installation); the native support
    /// service keeps the device while the returned handle is not disposed. Always returns a
    /// disposable, also when the operation could not begin.
    /// </summary>
    IDisposable BeginDeviceOperation(PrompterDeviceId prompterDeviceId);

    /// <summary>
    /// Asks Windows to extend the desktop onto the prompter's display; true when it did.
    /// </summary>
    Task<bool> ExtendDisplayAsync(PrompterDeviceId prompterDeviceId);
}
