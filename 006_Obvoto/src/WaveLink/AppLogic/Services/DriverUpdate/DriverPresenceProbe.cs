/*
 * Answers three yes/no questions about the local machine for driver update logic: is a matching
 * virtual audio driver entry present under a registry class key, is a USB device with a given ID
 * attached right now, and can a driver installer version be found. Each check stands alone and
 * keeps no state beyond the logger.
 */
using System.Runtime.InteropServices;
using System.Security;
using Obvoto.BaseClasses.Core.AppInfo;
using Obvoto.BaseClasses.Core.DriverUpdate;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using Windows.Win32;
using Windows.Win32.Devices.DeviceAndDriverInstallation;
using Windows.Win32.Foundation;

namespace Obvoto.WaveLink.AppLogic.Services.DriverUpdate;

internal sealed class DriverPresenceProbe : IDriverPresenceProbe
{
    private const string MediaClassKeyPath =
        "SYSTEM\\CurrentControlSet\\Control\\Class\\{4D36E96C-E325-11CE-BFC1-08002BE10318}";

    private const string VirtualAudioDriverDescription = "Obvoto Virtual Audio";
    private static readonly string XlrProUsbId = "VID_0FD9&PID_00B4";
    private readonly ILogger<DriverPresenceProbe> _log;

    public DriverPresenceProbe(ILogger<DriverPresenceProbe> log)
    {
        _log = log;
    }

    /// <summary>
    /// Returns true at the first device subkey whose DriverDesc equals the description, ignoring
    /// case, and whose MatchingDeviceId contains "0FD9". A missing class key or no match gives
    /// false.
    /// </summary>
    public bool IsVirtualAudioDeviceRegistered()
    {
        using RegistryKey? mediaClassKey = Registry.LocalMachine.OpenSubKey(MediaClassKeyPath);
        if (mediaClassKey is null)
        {
            return false;
        }

        foreach (string subKeyName in mediaClassKey.GetSubKeyNames())
        {
            // Properties is not a per-device entry, so it is skipped before any open.
            if (subKeyName.Equals("Properties", StringComparison.OrdinalIgnoreCase))
            {
                continue;
            }

            // An access error skips only this subkey. Other exceptions propagate, as does any
            // failure while opening the class key itself.
            try
            {
                using RegistryKey? deviceKey = mediaClassKey.OpenSubKey(subKeyName);
                if (deviceKey?.GetValue("DriverDesc") is string driverDesc &&
                    driverDesc.Equals(VirtualAudioDriverDescription, StringComparison.OrdinalIgnoreCase) &&
                    deviceKey.GetValue("MatchingDeviceId") is string matchingDeviceId &&
                    matchingDeviceId.Contains("0FD9", StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            catch (Exception ex) when (ex is SecurityException or UnauthorizedAccessException)
            {
                _log.LogDebug(ex, "Skipping unreadable media class driver key {SubKey}", subKeyName);
            }
        }

        return false;
    }

    /// <summary>
    /// Walks present devices under the USB enumerator across all setup classes, and matches each
    /// device instance ID case-insensitively.
    /// </summary>
    public bool IsXlrProPresent()
    {
        using var deviceInfoSet = PInvoke.SetupDiGetClassDevs(Guid.Empty, "USB", HWND.Null,
            SETUP_DI_GET_CLASS_DEVS_FLAGS.DIGCF_PRESENT | SETUP_DI_GET_CLASS_DEVS_FLAGS.DIGCF_ALLCLASSES);
        if (deviceInfoSet.IsInvalid)
        {
            _log.LogWarning("Could not enumerate present USB devices (Win32 error {Error})",
                Marshal.GetLastWin32Error());
            return false;
        }

        // cbSize must hold the struct size before the enumeration call; the one instance is reused
        // for every index.
        var devInfoData = new SP_DEVINFO_DATA { cbSize = (uint)Marshal.SizeOf<SP_DEVINFO_DATA>() };
        // SetupDiEnumDeviceInfo returns false once index passes the last device, which ends the
        // loop.
        for (uint index = 0;
             PInvoke.SetupDiEnumDeviceInfo(deviceInfoSet, index, ref devInfoData);
             index++)
        {
            if (PInvoke.CM_Get_Device_ID_Size(out uint idLength, devInfoData.DevInst, 0) != CONFIGRET.CR_SUCCESS)
            {
                continue;
            }

            // The reported size excludes the terminating null, so one extra char is allocated; the
            // ..^1 slice drops that slot before comparing.
            Span<char> buffer = new char[(int)idLength + 1];
            if (PInvoke.CM_Get_Device_IDW(devInfoData.DevInst, buffer, 0) != CONFIGRET.CR_SUCCESS)
            {
                continue;
            }

            if (buffer[..^1].ToString().Contains(XlrProUsbId, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
        }

        return false;
    }

    public bool IsDriverInstallerRegistered()
    {
        // True when the lookup yields any non-null version for this name; the version itself is
        // discarded.
        return DefaultDriverUpdateOperation.GetDriverInstallerVersionFromSystemInfo(
            "Obvoto Wave Link Driver",
            _log) is not null;
    }
}
