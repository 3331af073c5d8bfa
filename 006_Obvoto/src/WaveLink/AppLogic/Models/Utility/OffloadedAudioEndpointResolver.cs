using System.Buffers.Binary;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Extensions.Logging;
using Windows.Win32;
using Windows.Win32.Devices.DeviceAndDriverInstallation;
using Windows.Win32.Foundation;

namespace Obvoto.WaveLink.AppLogic.Models.Utility;

/// <summary>
/// Binds audio endpoints whose hardware ID carries no USB VID/PID to the physical USB device, via the parent's container ID.
/// </summary>
internal static partial class OffloadedAudioEndpointResolver
{
    [GeneratedRegex(@"vid_([0-9a-f]{4})&pid_([0-9a-f]{4})", RegexOptions.IgnoreCase)]
    private static partial Regex VidPidRegex();

    [GeneratedRegex(@"intcusbwave(?:capture|render)_([0-9a-f]{16})_", RegexOptions.IgnoreCase)]
    private static partial Regex OffloadPinRegex();

    /// <summary>
    /// Intel Smart Sound's USB->I2S offload topology.
    /// </summary>
    private const string IntelAudioEnumerator = "intelaudio#";

    /// <summary><c>KSCATEGORY_AUDIO_DEVICE</c>, the KS audio range the USB driver registers its PortCls devices under.</summary>
    private const string KsAudioInterfaceClass = "{6994ad04-93ef-11d0-a3cc-00a0c9223196}";

    private const uint RegBinary = 3;

    /// <summary>
    /// Only endpoints without their own VID/PID qualify. An empty ID is never treated as offloaded.
    /// </summary>
    public static bool IsOffloadedEndpoint(string hardwareId)
        => !string.IsNullOrEmpty(hardwareId)
            && !VidPidRegex().IsMatch(hardwareId)
            && (hardwareId.Contains(IntelAudioEnumerator, StringComparison.OrdinalIgnoreCase)
                || OffloadPinRegex().IsMatch(hardwareId));

    public static string ResolveHardwareId(string hardwareId, string? containerId, ILogger? log = null)
    {
        if (!IsOffloadedEndpoint(hardwareId))
            return hardwareId;

        string? usbInstanceId = FindUsbNodeByContainerId(containerId);
        // The container match is tried first. The pin token is only a fallback.
        usbInstanceId ??= FindUsbNodeByOffloadPinToken(hardwareId, log);

        if (usbInstanceId is null)
        {
            log?.LogWarning(
                "Offloaded audio endpoint could not be matched to a USB device. "
                + "HardwareId='{HardwareId}', ContainerId='{ContainerId}'",
                hardwareId,
                containerId);
            return hardwareId;
        }

        Match usbVidPid = VidPidRegex().Match(usbInstanceId);
        if (!usbVidPid.Success)
        {
            log?.LogWarning(
                "Offloaded audio endpoint matched USB node '{InstanceId}' without a VID/PID. HardwareId='{HardwareId}'",
                usbInstanceId,
                hardwareId);
            return hardwareId;
        }

        string resolved = BuildEndpointHardwareId(usbInstanceId, hardwareId);
        log?.LogInformation(
            "Resolved offloaded audio endpoint to USB device {Vid}/{Pid}. "
            + "HardwareId='{HardwareId}', ContainerId='{ContainerId}', UsbInstanceId='{InstanceId}', Resolved='{Resolved}'",
            usbVidPid.Groups[1].Value,
            usbVidPid.Groups[2].Value,
            hardwareId,
            containerId,
            usbInstanceId,
            resolved);

        return resolved;
    }

    /// <summary>
    /// Assembles a base-hardware-ID-format device path so the downstream PortCls VID/PID and serial-number regexes pick the USB parent up. The
    /// interface ref is kept verbatim because it carries the render/capture GUID the endpoint looks up by.
    /// </summary>
    private static string BuildEndpointHardwareId(string usbInstanceId, string originalHardwareId)
    {
        string parent = usbInstanceId.Replace('\\', '#').ToLowerInvariant();
        // Everything after the last backslash. When there is no backslash, LastIndexOf gives -1
        // and the whole ID is kept.
        string intcusbWaveRef = originalHardwareId[(originalHardwareId.LastIndexOf('\\') + 1)..];
        // For example, USB\VID_1234&PID_5678\SN becomes usb#vid_1234&pid_5678#sn. The braces are
        // doubled to escape them in the interpolated string.
        return $@"{{2}}.\\?\{parent}#{KsAudioInterfaceClass}\{intcusbWaveRef}";
    }

    /// <summary>
    /// Container IDs recurse through the whole USB hierarchy, so hub ancestors share one with the device itself; hubs never enumerate as audio
    /// endpoints, leaving exactly one present USB node per container.
    /// </summary>
    private static string? FindUsbNodeByContainerId(string? containerId)
    {
        if (!PnpContainerId.TryParseUsable(containerId, out Guid container))
            return null;

        foreach ((string instanceId, Guid? nodeContainer) in EnumeratePresentUsbNodes())
        {
            // Returns the first non-interface node in enumeration order that shares the container.
            if (nodeContainer == container
                && !instanceId.Contains("&MI_", StringComparison.OrdinalIgnoreCase))
                return instanceId;
        }

        return null;
    }

    /// <summary>
    /// Intel SST pins encode the serving USB device's VID/PID hex digits into the endpoint symbolic link. The token is only trusted when
    /// exactly one present non-interface USB device matches it, so a non-unique match refuses to bind.
    /// </summary>
    private static string? FindUsbNodeByOffloadPinToken(string hardwareId, ILogger? log)
    {
        Match pinToken = OffloadPinRegex().Match(hardwareId);
        if (!pinToken.Success)
            return null;

        string token = pinToken.Groups[1].Value;
        // The VID comes from hex digits 4–7 of the 16-digit token and the PID from digits 8–11.
        string vidPidToken = "vid_" + token[4..8] + "&pid_" + token[8..12];

        var matches = new List<string>();
        foreach ((string instanceId, _) in EnumeratePresentUsbNodes())
        {
            if (instanceId.Contains(vidPidToken, StringComparison.OrdinalIgnoreCase)
                && !instanceId.Contains("&MI_", StringComparison.OrdinalIgnoreCase))
            {
                matches.Add(instanceId);
            }
        }

        // Zero matches and multiple matches are both rejected, so an ambiguous token never picks a
        // device arbitrarily.
        if (matches.Count != 1)
        {
            log?.LogWarning(
                "Offload pin token '{Token}' resolved to {Count} present USB devices matching '{VidPid}' - refusing to bind.",
                token,
                matches.Count,
                vidPidToken);
            return null;
        }

        return matches[0];
    }

    [SuppressMessage(
        "BuildAnalyzer",
        "WFL018:Raw SetupDi* P/Invoke calls are prohibited",
        Justification = "Offloaded Intel SST audio exposes no USB VID/PID, so enumerating present USB device nodes and their container IDs is the only way to bind them to the physical UVC device.")]
    private static List<(string InstanceId, Guid? Container)> EnumeratePresentUsbNodes()
    {
        // Returns an empty list when the device set cannot be opened. Nodes whose ID cannot be
        // read are skipped, and nodes without a readable container are kept with a null container.
        var nodes = new List<(string InstanceId, Guid? Container)>();

        using SetupDiDestroyDeviceInfoListSafeHandle deviceInfoSet = PInvoke.SetupDiGetClassDevs(
            Guid.Empty,
            "USB",
            HWND.Null,
            SETUP_DI_GET_CLASS_DEVS_FLAGS.DIGCF_PRESENT | SETUP_DI_GET_CLASS_DEVS_FLAGS.DIGCF_ALLCLASSES);
        if (deviceInfoSet.IsInvalid)
            return nodes;

        SP_DEVINFO_DATA deviceInfoData = new()
        {
            cbSize = (uint)Marshal.SizeOf<SP_DEVINFO_DATA>()
        };

        for (uint i = 0;
             PInvoke.SetupDiEnumDeviceInfo(deviceInfoSet, i, ref deviceInfoData);
             i++)
        {
            if (PInvoke.CM_Get_Device_ID_Size(
                    out uint bufferSize,
                    deviceInfoData.DevInst,
                    0) != CONFIGRET.CR_SUCCESS)
            {
                continue;
            }

            Span<char> idBuffer = new char[bufferSize + 1];
            if (PInvoke.CM_Get_Device_IDW(
                    deviceInfoData.DevInst,
                    idBuffer,
                    0) != CONFIGRET.CR_SUCCESS)
            {
                continue;
            }

            string instanceId = new(idBuffer[..^1]);

            byte[] containerBuffer = new byte[128];
            Guid? container = null;
            if (PInvoke.SetupDiGetDeviceRegistryProperty(
                    deviceInfoSet,
                    deviceInfoData,
                    SETUP_DI_REGISTRY_PROPERTY.SPDRP_BASE_CONTAINERID,
                    out uint regType,
                    containerBuffer,
                    out uint requiredSize)
                && requiredSize > 0)
            {
                // A REG_BINARY value holds the raw 16-byte GUID. Any other type is read as a
                // UTF-16 string with trailing nulls trimmed.
                if (regType == RegBinary && requiredSize >= 16)
                {
                    container = new Guid(containerBuffer.AsSpan(0, 16));
                }
                else if (Guid.TryParse(
                             Encoding.Unicode
                                 .GetString(containerBuffer, 0, (int)requiredSize)
                                 .TrimEnd('\0'),
                             out Guid parsed))
                {
                    container = parsed;
                }
            }

            nodes.Add((instanceId, container));
        }

        return nodes;
    }
}
