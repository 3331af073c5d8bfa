namespace Obvoto.Prompter.Models.Prompter.EGAVDS;

using Obvoto.EGAVDeviceSupport;
using Obvoto.Prompter.Datatypes.Devices;

/// <summary>
/// Provides extension methods for converting between low-level prompter device structures and the shared
/// <see cref="PrompterDeviceInformation"/> domain type.
/// </summary>
/// <remarks>
/// These methods are used at the interop boundary where native device data is received from the underlying
/// EGAVDeviceSupport library and then transformed into the normalized domain model used by services and viewmodels.
/// </remarks>
internal static class PrompterDeviceInformationExtensions
{
    /// <summary>
    /// Converts a native <see cref="PROMPTER_DEVICE_INFO"/> object into <see cref="PrompterDeviceInformation"/>.
    /// </summary>
    /// <param name="prompterDeviceInfo">The native prompter device information received from the underlying device driver or enumeration API.</param>
    /// <returns>
    /// A <see cref="PrompterDeviceInformation"/> instance representing the same device in the application's domain model.
    /// </returns>
    public static PrompterDeviceInformation ToRecord(this PROMPTER_DEVICE_INFO prompterDeviceInfo)
    {
        // The constructor arguments are positional, so their order must follow the record's
        // parameter order.
        return new(prompterDeviceInfo.name,
                   prompterDeviceInfo.requiresDisplayLink,
                   prompterDeviceInfo.deviceType,
                   prompterDeviceInfo.ToIdentity(),
                   prompterDeviceInfo.deviceId.ToDeviceId(),
                   prompterDeviceInfo.ToPrompterState(),
                   prompterDeviceInfo.productName,
                   prompterDeviceInfo.modelName);
    }

    /// <param name="info">The prompter device information to inspect.</param>
    /// <extension_for cref="PrompterDeviceInformation"/>
    extension(PrompterDeviceInformation info)
    {
        /// <summary>
        /// Gets a display-friendly product name for the hardware model.
        /// </summary>
        /// <remarks>
        /// If the device provides a dedicated <see cref="PrompterDeviceInformation.ProductName"/>, that value is returned.
        /// Otherwise, the application's normalized device name mapping is used as a fallback.
        /// </remarks>
        public string GetProductName()
        {
            // If the device info has a product name, use that.
            if (!string.IsNullOrEmpty(info.ProductName))
            {
                // An empty product name counts as missing, the same as null.
                return info.ProductName;
            }

            // Otherwise, use the device name mapping to get the canonical name.
            return info.PrompterDeviceType.ToDeviceName();
        }

        /// <summary>
        /// Gets a display-friendly model name for the device.
        /// </summary>
        /// <remarks>
        /// If the device provides a dedicated <see cref="PrompterDeviceInformation.ModelName"/>, that value is returned.
        /// Otherwise, this falls back to <see cref="GetProductName"/>.
        /// </remarks>
        public string GetModelName()
        {
            // If the device info has a model name, use that.
            if (!string.IsNullOrEmpty(info.ModelName))
            {
                // The fallback chain runs model name, then product name, then the name mapped from
                // the device type.
                return info.ModelName;
            }

            // Otherwise, fall back to the product name.
            return info.GetProductName();
        }
    }

    /// <summary>
    /// Converts a native <see cref="PROMPTER_RECT"/> to a <see cref="Windows.Foundation.Rect"/> instance.
    /// </summary>
    private static Windows.Foundation.Rect ToRect(this PROMPTER_RECT prompterRect)
        => new(prompterRect.x, prompterRect.y, prompterRect.width, prompterRect.height);

    /// <summary>
    /// Contrast comes before Brightness in the record, so changing the argument order would swap
    /// the two silently.
    /// </summary>
    private static PrompterState ToPrompterState(this PROMPTER_DEVICE_INFO prompterDeviceInfo)
    {
        // The monitor rectangle is copied field by field into a Windows Rect; width and height are
        // not checked here.
        return new(prompterDeviceInfo.displayRect.ToRect(),
                   IsPrimary: prompterDeviceInfo.isPrimaryMonitor,
                   prompterDeviceInfo.contrast,
                   Brightness: prompterDeviceInfo.brightness,
                   prompterDeviceInfo.isFlippedHorizontally,
                   prompterDeviceInfo.isFlippedVertically,
                   prompterDeviceInfo.isTurnedOn,
                   prompterDeviceInfo.rotation);
    }

    private static PrompterIdentity ToIdentity(this PROMPTER_DEVICE_INFO prompterDeviceInfo)
    {
        // Pairs the device's unique id with the persistent display id, so the device can be
        // matched to its monitor across sessions.
        return new(prompterDeviceInfo.uniqueId, prompterDeviceInfo.persistentDisplayID);
    }

    /// <summary>
    /// Converts a native <see cref="PROMPTER_DEVICE_ID"/> to a <see cref="PrompterDeviceId"/> instance.
    /// </summary>
    /// <param name="prompterDeviceId">The native prompter device identifier provided by the driver.</param>
    /// <returns>
    /// A <see cref="PrompterDeviceId"/> containing the same device identification information.
    /// </returns>
    private static PrompterDeviceId ToDeviceId(this PROMPTER_DEVICE_ID prompterDeviceId)
        => new(prompterDeviceId.productId, prompterDeviceId.vendorId, prompterDeviceId.serialNumber);
}
