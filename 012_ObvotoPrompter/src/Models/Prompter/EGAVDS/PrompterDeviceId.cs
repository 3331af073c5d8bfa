using Obvoto.EGAVDeviceSupport;

namespace Obvoto.Prompter.Models.Prompter.EGAVDS;

/// <summary>
/// Immutable identity information of a Prompter device as derived by EGAVDeviceSupport.
/// Using this class ensures we consistently use the same data structure in all places,
/// including when persisting it.
/// <para />
/// <b>Warning: never change this class because it's a persisted object!</b>
/// </summary>
internal record PrompterDeviceId(
    ushort ProductId,
    ushort VendorId,
    string SerialNumber)
{
    internal static PrompterDeviceId Create(PROMPTER_DEVICE_ID prompterDeviceId)
    {
        return new PrompterDeviceId(prompterDeviceId.productId, prompterDeviceId.vendorId, prompterDeviceId.serialNumber);
    }

    /// <summary>
    /// Serial numbers are compared ignoring case, so two IDs that differ only in serial casing are
    /// equal. GetHashCode must use the same comparison.
    /// </summary>
    public virtual bool Equals(PrompterDeviceId? other)
    {
        if (other is null)
        {
            return false;
        }

        return ProductId == other.ProductId &&
               VendorId == other.VendorId &&
               string.Equals(SerialNumber, other.SerialNumber, StringComparison.OrdinalIgnoreCase);
    }

    public override int GetHashCode()
    {
        return HashCode.Combine(ProductId, VendorId, SerialNumber.GetHashCode(StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// Checks if the given device identity refers to the same physical device
    /// as this instance, based on their serial numbers.
    /// </summary>
    /// <param name="other">The identity to compare.</param>
    public bool IsSamePhysicalDevice(PrompterDeviceId other)
    {
        // An empty serial never matches, so devices without a serial are never treated as the same
        // device. Product and vendor IDs are not compared.
        return !string.IsNullOrEmpty(SerialNumber) &&
               string.Equals(SerialNumber, other.SerialNumber, StringComparison.OrdinalIgnoreCase);
    }
}
