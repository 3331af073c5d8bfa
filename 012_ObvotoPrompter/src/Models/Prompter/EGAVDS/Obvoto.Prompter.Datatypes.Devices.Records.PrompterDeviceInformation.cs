namespace Obvoto.Prompter.Models.Prompter.EGAVDS;

using System.Text;
using Obvoto.EGAVDeviceSupport;
using Windows.Foundation;

using EGAVRotiation = Obvoto.EGAVDeviceSupport.PROMPTER_ROTATION_STATE;

/// <summary>
/// Represents a unique device identifier.
/// </summary>
/// <param name="ProductId">The USB product ID of the prompter device.</param>
/// <param name="VendorId">The USB vendor ID of the prompter device.</param>
/// <param name="SerialNumber">The serial number of the prompter device.</param>
internal record PrompterDeviceId(ushort ProductId, ushort VendorId, string SerialNumber)
{
    /// <summary>
    /// Creates a new <see cref="PrompterDeviceId"/> from the specified <see cref="PROMPTER_DEVICE_ID"/>.
    /// </summary>
    /// <param name="prompterDeviceId">The device ID from which to create the new <see cref="PrompterDeviceId"/>.</param>
    internal static PrompterDeviceId Create(PROMPTER_DEVICE_ID prompterDeviceId)
        => new(prompterDeviceId.productId, prompterDeviceId.vendorId, prompterDeviceId.serialNumber);

    /// <summary>
    /// Determines whether the current <see cref="PrompterDeviceId"/> instance is equal to another <see cref="PrompterDeviceId"/> instance.
    /// </summary>
    /// <param name="other">The other device ID to compare to.</param>
    public virtual bool Equals(PrompterDeviceId? other)
    {
        // Serial numbers are compared without regard to case, so "ab12" and "AB12" count as the
        // same device.
        if (other is null) return false;
        // Overrides the generated record equality; GetHashCode below must use the same ordinal
        // ignore-case rule, or hash lookups break.
        return this.ProductId == other.ProductId && this.VendorId == other.VendorId &&
               string.Equals(this.SerialNumber, other.SerialNumber, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Returns the hash code for the current <see cref="PrompterDeviceId"/> instance.
    /// </summary>
    public override int GetHashCode()
        => HashCode.Combine(this.ProductId, this.VendorId, this.SerialNumber.GetHashCode(StringComparison.OrdinalIgnoreCase));

    /// <summary>
    /// Returns a string representation of the current <see cref="PrompterDeviceId"/> instance.
    /// </summary>
    public override string ToString()
    {
        // Rebuilds the usual record format, for example "PrompterDeviceId { ProductId = 1,
        // VendorId = 2, SerialNumber = X }".
        var sb = new StringBuilder();
        sb.Append(nameof(PrompterDeviceId));
        sb.Append(" { ");
        // PrintMembers returns true when it wrote members, so the space before the closing brace
        // goes in only then.
        if (this.PrintMembers(sb))
        {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }
}

/// <summary>
/// Represents unique device identifiers.
/// </summary>
/// <param name="UniqueId">The unique identifier of the prompter device.</param>
/// <param name="PersistentDisplayId">The persistent display identifier of the prompter device.</param>
internal record PrompterIdentity(string UniqueId, string PersistentDisplayId);

/// <summary>
/// Represents the state of the prompter.
/// </summary>
/// <param name="DisplayRect">The display rectangle of the monitor.</param>
/// <param name="Brightness">The brightness setting of the prompter on a scale from 0.0 (lowest darkness) to 1.0 (highest lightness).</param>
/// <param name="Contrast">The contrast setting of the prompter on a scale from 0.0 (lowest contrast) to 1.0 (highest contrast).</param>
/// <param name="IsFlippedHorizontally">Whether the output is flipped horizontally.</param>
/// <param name="IsFlippedVertically">Whether the output is flipped vertically.</param>
/// <param name="IsPrimary">Whether the monitor is the primary one on the system.</param>
/// <param name="IsTurnedOn">Whether the monitor is currently enabled and turned on.</param>
/// <param name="Rotation">The rotation state of the prompter.</param>
internal record PrompterState(Rect DisplayRect,
                              bool IsPrimary,
                              double Contrast,
                              double Brightness,
                              bool IsFlippedHorizontally,
                              bool IsFlippedVertically,
                              bool IsTurnedOn,
                              EGAVRotiation Rotation);
