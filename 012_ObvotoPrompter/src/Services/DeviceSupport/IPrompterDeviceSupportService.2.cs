/*
 * Lists prompter devices synchronously and opens an awaitable connection to one of the listed
 * devices.
 */
using Obvoto.Prompter.Models.Prompter.EGAVDS;

namespace Obvoto.Prompter.Services.DeviceSupport;

internal interface IPrompterDeviceSupportService
{
    IList<PrompterDeviceInformation> EnumerateDevices();
    Task<IPrompterConnection> ConnectAsync(PrompterDeviceInformation device);
}
