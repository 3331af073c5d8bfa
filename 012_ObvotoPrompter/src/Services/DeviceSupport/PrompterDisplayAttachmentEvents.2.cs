/*
 * One object serves both sides of the display-attached notification. Each publish call raises
 * DisplayAttached synchronously on the caller's thread with a new event value, and does nothing
 * when nobody has subscribed.
 */
using Obvoto.Prompter.Models.Prompter.EGAVDS;
using System;

namespace Obvoto.Prompter.Services.DeviceSupport;

internal sealed class PrompterDisplayAttachmentEvents
    : IPrompterDisplayAttachmentPublisher,
      IPrompterDisplayAttachmentSubscriber
{
    public event EventHandler<PrompterDisplayAttachedEvent> DisplayAttached;

    public void PublishDisplayAttached(PrompterDeviceInformation deviceInformation, DisplayAreaInfo displayArea)
        => DisplayAttached?.Invoke(this, new PrompterDisplayAttachedEvent(deviceInformation, displayArea));
}
