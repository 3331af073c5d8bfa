/*
 * Sending side of a notification that a prompter's display area is attached.
 */
using Obvoto.Prompter.Models.Prompter.EGAVDS;

namespace Obvoto.Prompter.Services.DeviceSupport;

internal interface IPrompterDisplayAttachmentPublisher
{
    void PublishDisplayAttached(PrompterDeviceInformation deviceInformation, DisplayAreaInfo displayArea);
}
