using Obvoto.Prompter.Datatypes.Exceptions;
using Obvoto.Prompter.Models.Prompter.EGAVDS;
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
}
