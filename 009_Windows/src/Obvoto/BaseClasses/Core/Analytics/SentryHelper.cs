using System.Collections.Generic;
using System.Globalization;
using Sentry;

namespace Obvoto.BaseClasses.Core.Analytics;

/// <summary>
/// Adds what is known about connected devices to the Sentry scope, so crash reports name the
/// hardware and firmware in use. Does nothing while Sentry is not initialized.
/// </summary>
public static class SentryHelper
{
    /// <summary>Sets the context of the device at <paramref name="deviceIndex"/> ("Device 0", "Device 1", ...).</summary>
    public static void UpdateDeviceContext(int deviceIndex, string deviceName, string firmwareVersion)
        => SetContext("Device " + deviceIndex.ToString(CultureInfo.InvariantCulture), deviceName, firmwareVersion);

    /// <summary>Sets the context of the (single) device.</summary>
    public static void UpdateDeviceContext(string deviceName, string firmwareVersion)
        => SetContext("Device", deviceName, firmwareVersion);

    private static void SetContext(string key, string deviceName, string firmwareVersion)
    {
        if (!SentrySdk.IsEnabled)
        {
            return;
        }

        SentrySdk.ConfigureScope(scope =>
        {
            scope.Contexts[key] = new Dictionary<string, string>
            {
                ["Name"] = deviceName ?? string.Empty,
                ["Firmware"] = firmwareVersion ?? string.Empty,
            };
        });
    }
}
