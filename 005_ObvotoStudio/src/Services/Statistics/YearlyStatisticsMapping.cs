using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.Services.Statistics;

/// <summary>
/// Maps the app's device models to the Yearly Statistics sample models.
/// </summary>
internal static class YearlyStatisticsMapping
{
    /// <summary>
    /// Creates the Yearly Statistics device of a video device.
    /// </summary>
    /// <param name="info">The video device info.</param>
    /// <returns>The Yearly Statistics device.</returns>
    public static StatisticsDevice ToStatisticsDevice(this VideoDeviceInfo info) => new(
        new DeviceModelKey(info.VendorId, info.ProductId),
        info.IsCameraDevice ? StatisticsDeviceKind.Camera : StatisticsDeviceKind.CaptureCard,
        info.Name);

    /// <summary>
    /// Creates the Yearly Statistics capture source of an SPD info.
    /// </summary>
    /// <param name="spdInfo">The SPD info.</param>
    /// <returns>The Yearly Statistics capture source.</returns>
    public static CaptureSource ToCaptureSource(this SpdInfoModel spdInfo)
        => new(spdInfo.Manufacturer ?? string.Empty, spdInfo.Description ?? string.Empty);
}
