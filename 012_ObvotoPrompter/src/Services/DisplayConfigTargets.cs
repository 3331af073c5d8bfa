/*
 * Reads the active display topology through the Win32 display configuration API and turns each
 * active path into a DisplayConfigTarget that pairs the source's GDI device name with the target
 * monitor's friendly name, device path and output technology. GetActive first asks for buffer
 * sizes, then fills the path and mode arrays with QueryDisplayConfig, then makes two device-info
 * queries per path, one for the source and one for the target. If the size query or the
 * configuration query fails, the result is an empty list. A path is skipped when either
 * device-info query fails or its GDI name is empty, so the list can hold fewer entries than there
 * are paths.
 */
using Microsoft.Extensions.Logging;
using Windows.Win32;
using Windows.Win32.Devices.Display;
using Windows.Win32.Foundation;

namespace Obvoto.Prompter.Services;

/// <summary>
/// Queries active display topology information from the Win32 display configuration API.
/// </summary>
internal static class DisplayConfigTargets
{
    /// <summary>
    /// Gets the active display-config targets for all currently active display paths.
    /// </summary>
    /// <param name="logger">The logger used to report configuration query failures.</param>
    /// <returns>The active display-config targets, or an empty list when the configuration query fails.</returns>
    public static unsafe List<DisplayConfigTarget> GetActive(ILogger logger)
    {
        List<DisplayConfigTarget> targets = [];

        const QUERY_DISPLAY_CONFIG_FLAGS flags = QUERY_DISPLAY_CONFIG_FLAGS.QDC_ONLY_ACTIVE_PATHS;
        // QueryDisplayConfig needs arrays sized by the caller, so the counts are fetched first; a
        // count of zero returns the empty list without logging.
        var status = Native.GetDisplayConfigBufferSizes(flags, out var pathCount, out var modeCount);
        if (status != WIN32_ERROR.NO_ERROR || pathCount == 0)
        {
            return targets;
        }

        var paths = new DISPLAYCONFIG_PATH_INFO[(int)pathCount];
        var modes = new DISPLAYCONFIG_MODE_INFO[(int)modeCount];

        // The arrays are pinned so the native pointers stay valid during the call, which may write
        // smaller actual counts back into pathCount and modeCount.
        fixed (DISPLAYCONFIG_PATH_INFO* pathsPtr = paths)
        fixed (DISPLAYCONFIG_MODE_INFO* modesPtr = modes)
        {
            status = Native.QueryDisplayConfig(
                flags,
                &pathCount,
                pathsPtr,
                &modeCount,
                modesPtr,
                null);
        }

        if (status != WIN32_ERROR.NO_ERROR)
        {
            logger.LogDebug("QueryDisplayConfig failed with status {Status}", status);
            return targets;
        }

        for (var index = 0; index < pathCount; index++)
        {
            var path = paths[index];
            var sourceName = new DISPLAYCONFIG_SOURCE_DEVICE_NAME
            {
                header = new DISPLAYCONFIG_DEVICE_INFO_HEADER
                {
                    type = DISPLAYCONFIG_DEVICE_INFO_TYPE.DISPLAYCONFIG_DEVICE_INFO_GET_SOURCE_NAME,
                    size = (uint)sizeof(DISPLAYCONFIG_SOURCE_DEVICE_NAME),
                    adapterId = path.sourceInfo.adapterId,
                    id = path.sourceInfo.id
                }
            };

            // The source query supplies the GDI device name; a nonzero status skips only this
            // path.
            if (Native.DisplayConfigGetDeviceInfo(ref sourceName.header) != 0)
            {
                continue;
            }

            string gdiDeviceName = sourceName.viewGdiDeviceName.ToString();
            if (string.IsNullOrEmpty(gdiDeviceName))
            {
                continue;
            }

            var targetName = new DISPLAYCONFIG_TARGET_DEVICE_NAME
            {
                header = new DISPLAYCONFIG_DEVICE_INFO_HEADER
                {
                    type = DISPLAYCONFIG_DEVICE_INFO_TYPE.DISPLAYCONFIG_DEVICE_INFO_GET_TARGET_NAME,
                    size = (uint)sizeof(DISPLAYCONFIG_TARGET_DEVICE_NAME),
                    adapterId = path.targetInfo.adapterId,
                    id = path.targetInfo.id
                }
            };

            if (Native.DisplayConfigGetDeviceInfo(ref targetName.header) != 0)
            {
                continue;
            }

            // Names are trimmed but may still be empty; BuildFriendlyNameLookup falls back to the
            // GDI name as key when the monitor path is blank.
            targets.Add(new DisplayConfigTarget(
                gdiDeviceName,
                targetName.monitorFriendlyDeviceName.ToString().Trim(),
                targetName.monitorDevicePath.ToString().Trim(),
                targetName.outputTechnology));
        }

        return targets;
    }
}
