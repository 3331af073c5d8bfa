using System;

namespace Obvoto.WaveLink.ViewModels.MixingTable;

/// <summary>
/// Event arguments for double monitoring warnings.
/// </summary>
public sealed class DoubleMonitoringEventArgs : EventArgs
{
    /// <summary>
    /// DeviceName may refer to either an input channel or an output mix, while OutputMixName is
    /// always the mix with self-monitoring on.
    /// </summary>
    public DoubleMonitoringEventArgs(string deviceName, string outputMixName, bool hasSelfMonitoringOptions)
    {
        DeviceName = deviceName;
        OutputMixName = outputMixName;
        HasSelfMonitoringOptions = hasSelfMonitoringOptions;
    }

    /// <summary>
    /// The name of the affected device (input channel or output mix).
    /// </summary>
    public string DeviceName { get; }

    /// <summary>
    /// The name of the output mix that has self-monitoring enabled.
    /// </summary>
    public string OutputMixName { get; }

    /// <summary>
    /// Whether the device has self-monitoring options.
    /// </summary>
    public bool HasSelfMonitoringOptions { get; }
}
