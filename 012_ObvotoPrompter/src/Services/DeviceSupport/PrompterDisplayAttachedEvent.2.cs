/*
 * Event data pairing a prompter device with the display area attached for it.
 */
using Obvoto.Prompter.Models.Prompter.EGAVDS;

namespace Obvoto.Prompter.Services.DeviceSupport;

internal readonly record struct PrompterDisplayAttachedEvent(
    PrompterDeviceInformation DeviceInformation,
    DisplayAreaInfo DisplayArea
);
