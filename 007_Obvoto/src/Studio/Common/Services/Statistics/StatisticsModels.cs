namespace Obvoto.Studio.Common.Services.Statistics;

/// <summary>
/// Identifies a single device by its USB vendor and product IDs.
/// </summary>
/// <param name="VendorId">The vendor id. A value of zero is treated as unknown.</param>
/// <param name="ProductId">The product id. A value of zero is treated as unknown.</param>
public readonly record struct DeviceModelKey(int VendorId, int ProductId)
{
    /// <summary>
    /// Gets a value indicating whether the key identifies a known device. Both the vendor and product ids must be
    /// positive and fit the 16-bit USB range.
    /// </summary>
    public bool IsValid
    {
        get
        {
            // Zero and negatives mean unknown, and anything above 0xFFFF cannot be a 16-bit USB
            // id. For example, (0x046d, 0) is invalid.
            if (VendorId <= 0 || VendorId > 0xFFFF || ProductId <= 0 || ProductId > 0xFFFF)
            {
                return false;
            }

            return true;
        }
    }

    /// <summary>
    /// Returns the key as <c>VendorId:ProductId</c> in hexadecimal, each with at least four digits.
    /// </summary>
    /// <returns>The composite key.</returns>
    public override string ToString() => FormattableString.Invariant($"{VendorId:x4}:{ProductId:x4}");
}

/// <summary>
/// Identifies a capture source by its manufacturer and description.
/// </summary>
/// <param name="Manufacturer">The manufacturer reported by the capture API.</param>
/// <param name="Description">The device description reported by the capture API.</param>
public readonly record struct CaptureSource(string Manufacturer, string Description)
{
    /// <summary>
    /// The key reported when a capture source cannot be identified.
    /// </summary>
    public const string UnknownKey = "unknown";

    /// <summary>
    /// Gets the source reported when a capture source cannot be identified.
    /// </summary>
    public static CaptureSource Unknown { get; } = new(string.Empty, string.Empty);

    /// <summary>
    /// Gets a value indicating whether the source could not be identified. A blank or whitespace name is treated the
    /// same as a missing one.
    /// </summary>
    public bool IsUnknown =>
        string.IsNullOrWhiteSpace(Manufacturer)
        && string.IsNullOrWhiteSpace(Description);

    /// <summary>
    /// Gets the key the source is reported under.
    /// </summary>
    public string Key =>
        IsUnknown
            ? UnknownKey
            : $"{Manufacturer.Trim()}|{Description.Trim()}";
}
