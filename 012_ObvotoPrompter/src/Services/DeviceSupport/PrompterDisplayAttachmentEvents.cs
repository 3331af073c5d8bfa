namespace Obvoto.Prompter.Services.DeviceSupport;

using System;
using Obvoto.Prompter.Models.Prompter.EGAVDS;

/// <summary>
/// Event-based transport for <see cref="PrompterDisplayAttachedEvent"/>.
/// </summary>
internal sealed class PrompterDisplayAttachmentEvents : IPrompterDisplayAttachmentPublisher, IPrompterDisplayAttachmentSubscriber
{
    /// <summary>
    /// Raised when a prompter display attachment has been resolved.
    /// </summary>
    public event EventHandler<PrompterDisplayAttachedEvent>? DisplayAttached;

    /// <inheritdoc />
    public void PublishDisplayAttached(PrompterDeviceInformation deviceInformation, DisplayAreaInfo displayArea)
        => this.DisplayAttached?.Invoke(this, new PrompterDisplayAttachedEvent(deviceInformation, displayArea));
}
