using Windows.Foundation;

namespace Obvoto.Prompter.Models.Prompter.EGAVDS;

using EGAVDS = Obvoto.EGAVDeviceSupport;

/// <summary>
///     Provides extension methods for converting and extracting information from
///     PROMPTER_DEVICE_INFO structures.
/// </summary>
internal static class PrompterDeviceInformationExtensions
{
    /// <summary>
    ///     Converts a PROMPTER_DEVICE_INFO to the strongly-typed PrompterDeviceInformation record.
    /// </summary>
    public static PrompterDeviceInformation ToRecord(this EGAVDS.PROMPTER_DEVICE_INFO prompterDeviceInfo)
    {
        // Arguments are positional, so the order must match the record's constructor. Swapping two
        // values of the same type would still compile.
        return new PrompterDeviceInformation(
            prompterDeviceInfo.name,
            prompterDeviceInfo.requiresDisplayLink,
            prompterDeviceInfo.deviceType,
            prompterDeviceInfo.ToIdentity(),
            prompterDeviceInfo.deviceId.ToDeviceId(),
            prompterDeviceInfo.ToPrompterState(),
            prompterDeviceInfo.productName,
            prompterDeviceInfo.modelName,
            prompterDeviceInfo.displayState
        );
    }

    /// <summary>
    ///     Gets the user-friendly product name from a prompter device info.
    /// </summary>
    /// <param name="info">The prompter device info.</param>
    /// <returns>
    ///     The product name, or the device name if the product name is not available.
    /// </returns>
    public static string GetProductName(this PrompterDeviceInformation info)
    {
        // An empty or null product name falls back to the device name.
        return string.IsNullOrEmpty( info.ProductName ) ? info.Name : info.ProductName;
    }

    /// <summary>
    ///     Gets the model name from a prompter device info.
    /// </summary>
    /// <param name="info">The prompter device info.</param>
    /// <returns>The model name, or the product name if model name is not available.</returns>
    public static string GetModelName(this PrompterDeviceInformation info)
    {
        // Falls back model, then product, then device name. For example, ModelName "" and
        // ProductName null yield Name.
        return string.IsNullOrEmpty( info.ModelName ) ? info.GetProductName() : info.ModelName;
    }

    private static Rect ToRect(this EGAVDS.PROMPTER_RECT prompterRect)
    {
        // Width and height are passed as a size, not as right and bottom edges.
        return new Rect( prompterRect.x, prompterRect.y, prompterRect.width, prompterRect.height );
    }

    /// <summary>
    ///     Extracts the current state from device info to create a PrompterState.
    /// </summary>
    private static PrompterState ToPrompterState(this EGAVDS.PROMPTER_DEVICE_INFO prompterDeviceInfo)
    {
        return new PrompterState(
            prompterDeviceInfo.displayRect.ToRect(),
            prompterDeviceInfo.isPrimaryMonitor,
            prompterDeviceInfo.contrast,
            prompterDeviceInfo.brightness,
            prompterDeviceInfo.isFlippedHorizontally,
            prompterDeviceInfo.isFlippedVertically,
            prompterDeviceInfo.isTurnedOn,
            prompterDeviceInfo.rotation
        );
    }

    /// <summary>
    ///     Extracts the uniform identity fields from device info.
    /// </summary>
    private static PrompterIdentity ToIdentity(
        this EGAVDS.PROMPTER_DEVICE_INFO prompterDeviceInfo)
    {
        return new PrompterIdentity( prompterDeviceInfo.uniqueId, prompterDeviceInfo.persistentDisplayID );
    }

    private static PrompterDeviceId ToDeviceId(this EGAVDS.PROMPTER_DEVICE_ID prompterDeviceId)
    {
        // Order is product id, vendor id, serial number.
        return new PrompterDeviceId( prompterDeviceId.productId, prompterDeviceId.vendorId, prompterDeviceId.serialNumber );
    }
}
