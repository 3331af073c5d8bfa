/*
 * Extension methods on the device-support library's PROMPTER_DEVICE_TYPE that decide support,
 * display name, DisplayLink need and device image. Only the standard and XL values are recognised,
 * and the name and image helpers treat every other value like the standard type instead of
 * failing.
 */
using Obvoto.EGAVDeviceSupport;

namespace Obvoto.Prompter.Datatypes.Devices;

internal static class PrompterTypeExtensions
{
    public static bool IsSupportedPrompterType(this PROMPTER_DEVICE_TYPE deviceType)
    {
        // Exactly two values return true; every other enum member counts as unsupported.
        return deviceType switch
        {
            PROMPTER_DEVICE_TYPE.PROMPTER_DEVICE_TYPE_PROMPTER => true,
            PROMPTER_DEVICE_TYPE.PROMPTER_DEVICE_TYPE_PROMPTER_XL => true,
            _ => false
        };
    }

    /// <summary>
    /// Any value other than XL, even one IsSupportedPrompterType rejects, gets the plain name.
    /// </summary>
    public static string ToDeviceName(this PROMPTER_DEVICE_TYPE deviceType) =>
        deviceType switch
        {
            PROMPTER_DEVICE_TYPE.PROMPTER_DEVICE_TYPE_PROMPTER_XL => "Prompter XL",
            _ => "Prompter"
        };

    /// <summary>
    /// Whether this prompter type requires DisplayLink hardware and software.
    /// </summary>
    public static bool RequiresDisplayLink(this PROMPTER_DEVICE_TYPE deviceType)
    {
        return deviceType switch
        {
            PROMPTER_DEVICE_TYPE.PROMPTER_DEVICE_TYPE_PROMPTER => true,
            PROMPTER_DEVICE_TYPE.PROMPTER_DEVICE_TYPE_PROMPTER_XL => true,
            _ => false
        };
    }

    /// <summary>
    /// Resolves the device image for this prompter type (key is <c>prompter</c> or <c>prompter-xl</c>).
    /// </summary>
    public static Uri ToImageUri(this PROMPTER_DEVICE_TYPE deviceType)
    {
        // As with ToDeviceName, any non-XL value falls back to the standard image key.
        var imageKey = deviceType == PROMPTER_DEVICE_TYPE.PROMPTER_DEVICE_TYPE_PROMPTER_XL ? "prompter-xl" : "prompter";

        return Obvoto.Studio.Common.Ui.DeviceImages.ToUri(imageKey);
    }
}
