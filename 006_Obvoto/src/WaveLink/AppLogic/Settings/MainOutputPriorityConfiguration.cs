/*
 * Pairs an output device id with its usage, and both must be set at creation.
 */
using Obvoto.WaveLink.AppLogic.Models;

namespace Obvoto.WaveLink.AppLogic.Settings;

public class MainOutputPriorityConfiguration
{
    public required string OutputDeviceId { get; set; }

    public required AudioDeviceUsage OutputDeviceUsage { get; set; }
}
