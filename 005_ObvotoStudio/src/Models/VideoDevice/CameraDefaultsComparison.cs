using System.Collections.Frozen;
using Obvoto.EGAVDeviceSupport;

namespace Obvoto.Studio.Models.VideoDevice;

/// <summary>
/// Decides which UVC properties differ from their hardware default. While an auto-driving
/// property is on, the properties it drives are set by the camera itself. They do not count
/// as a customization.
/// </summary>
internal static class CameraDefaultsComparison
{
    /// <summary>
    /// A nonzero value of a key property exempts every property in its list, the key itself
    /// included. Only these listed properties are ever compared.
    /// </summary>
    private static readonly Dictionary<CAMERA_UVC_PROPERTY_ID, CAMERA_UVC_PROPERTY_ID[]> AutoDrivenProperties = new()
    {
        [CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_XU_EXPOSURE_TIME_ABSOLUTE] = [
            CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_XU_EXPOSURE_TIME_ABSOLUTE,
            CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_CT_AUTO_EXPOSURE_MODE
        ],
        [CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_PU_BACKLIGHT_COMPENSATION] = [
            CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_PU_BACKLIGHT_COMPENSATION
        ]
    };

    /// <summary>Deduplicated in first-seen order.</summary>
    public static IReadOnlyList<CAMERA_UVC_PROPERTY_ID> ComparedProperties { get; } =
        AutoDrivenProperties.SelectMany(e => e.Value)
            .Distinct()
            .ToList();

    /// <summary>
    /// Keeps input order. An empty list gives an empty result. Auto properties are collected in a
    /// first pass, so their position in the list does not matter.
    /// </summary>
    public static IReadOnlyList<CameraPropertyDefaultState> FindDifferences(IReadOnlyList<CameraPropertyDefaultState> properties)
    {
        HashSet<CAMERA_UVC_PROPERTY_ID> autoDriven = [];
        foreach (var control in properties)
        {
            // Zero counts as off; any other value marks the listed properties as camera-driven.
            if (control.Value != 0 && AutoDrivenProperties.TryGetValue(control.Id, out var twins))
            {
                autoDriven.UnionWith(twins);
            }
        }

        return properties
            .Where(p => p.Value != p.DefaultValue && !autoDriven.Contains(p.Id))
            .ToList();
    }
}
