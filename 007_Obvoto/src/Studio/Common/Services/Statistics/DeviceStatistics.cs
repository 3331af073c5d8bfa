using System;

namespace Obvoto.Studio.Common.Services.Statistics;

/// <summary>
/// One connectable device the app can use, kept per year.
/// </summary>
public sealed class DeviceStatistics
{
    /// <summary>The device kind, as <see cref="FormatKind"/> writes it.</summary>
    public string Kind { get; set; } = string.Empty;

    /// <summary>The device's name.</summary>
    public string Name { get; set; } = string.Empty;

    /// <summary>The date of the first connection.</summary>
    public string FirstSeen { get; set; }

    /// <summary>The date of the last connection.</summary>
    public string LastSeen { get; set; }

    /// <summary>Distinct dates on which the device was connected.</summary>
    public int DaysConnected { get; set; }

    /// <summary>Seconds the device was in use.</summary>
    public long InUseSec { get; set; }

    /// <summary>Firmware updates installed through the app.</summary>
    public int FirmwareUpdates { get; set; }

    /// <summary>The labels <see cref="Kind"/> holds.</summary>
    public static string FormatKind(StatisticsDeviceKind kind) => kind switch
    {
        StatisticsDeviceKind.CaptureCard => "captureCard",
        StatisticsDeviceKind.Camera => "camera",
        StatisticsDeviceKind.ObvotoPrompter => "obvotoPrompter",
        _ => throw new ArgumentOutOfRangeException(nameof(kind), kind, null),
    };
}
