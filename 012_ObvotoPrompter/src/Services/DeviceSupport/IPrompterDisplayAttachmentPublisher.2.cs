using Obvoto.Prompter.Models.Prompter.EGAVDS;

namespace Obvoto.Prompter.Services.DeviceSupport;

/// <summary>
/// Publishes physical display attachments discovered during device
/// enumeration.
/// </summary>
internal interface IPrompterDisplayAttachmentPublisher
{
    /// <summary>
    /// Publisher side only; listeners subscribe through IPrompterDisplayAttachmentSubscriber, which
    /// keeps publishing and subscribing apart.
    /// </summary>
    void PublishDisplayAttached(PrompterDeviceInformation deviceInformation, DisplayAreaInfo displayArea);
}

/// <summary>
/// Subscribable surface for display-attachment notifications.
/// </summary>
internal interface IPrompterDisplayAttachmentSubscriber
{
    event EventHandler<PrompterDisplayAttachedEvent> DisplayAttached;
}
