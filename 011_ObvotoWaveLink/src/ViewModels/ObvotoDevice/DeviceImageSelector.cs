using Obvoto.WaveLink.AppLogic.Models;

namespace Obvoto.WaveLink.ViewModels.ObvotoDevice;

/// <summary>
/// Picks among the images of one device type: the color variant (Wave:3 Mk2, Voxara) and the
/// hardware form (Wave Go).
/// </summary>
public sealed record DeviceImageSelector(HardwareColorVariant ColorVariant, HardwareType HardwareType)
{
    /// <summary>Unknown color and the default form: the standard image of each type.</summary>
    public static DeviceImageSelector DefaultInstance { get; } = new(HardwareColorVariant.Unknown, HardwareType.Default);
}
