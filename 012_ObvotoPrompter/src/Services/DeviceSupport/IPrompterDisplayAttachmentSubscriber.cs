/*
 * Receiving side: exposes the event raised when a prompter display attaches.
 */
using System;

namespace Obvoto.Prompter.Services.DeviceSupport;

internal interface IPrompterDisplayAttachmentSubscriber
{
    event EventHandler<PrompterDisplayAttachedEvent> DisplayAttached;
}
