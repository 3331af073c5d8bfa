/*
 * Maps the two supported prompter device types to image names. A type counts as supported only if
 * it has an entry, and any other type gets the "prompter" image URI.
 */
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Ui;
using System.Collections.Frozen;

namespace Obvoto.Prompter.Datatypes.Devices;

internal static class PrompterTypeExtensions
{
    /// <summary>
    /// Built once into a read-only frozen dictionary that serves both the support check and the
    /// image lookup.
    /// </summary>
    private static readonly FrozenDictionary<PROMPTER_DEVICE_TYPE, string> _deviceImageNames =
        new Dictionary<PROMPTER_DEVICE_TYPE, string>
        {
            [PROMPTER_DEVICE_TYPE.PT_OBVOTO_PROMPTER] = "prompter",
            [PROMPTER_DEVICE_TYPE.PT_OBVOTO_PROMPTER_XL] = "prompter-xl",
        }.ToFrozenDictionary();

    public static bool IsSupportedPrompterType(this PROMPTER_DEVICE_TYPE deviceType) => _deviceImageNames.ContainsKey(deviceType);

    public static Uri ToImageUri(this PROMPTER_DEVICE_TYPE deviceType) =>
        DeviceImages.ToUri(_deviceImageNames.TryGetValue(deviceType, out string? imageName) ? imageName : "prompter");
}
