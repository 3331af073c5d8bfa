namespace Obvoto.Studio.Common.Services.Statistics;

/// <summary>
/// A device seen during usage (for example the Obvoto Prompter).
/// </summary>
/// <param name="Key">The device model key.</param>
/// <param name="Kind">The device kind.</param>
/// <param name="Name">The device's friendly name.</param>
public readonly record struct StatisticsDevice(DeviceModelKey Key, StatisticsDeviceKind Kind, string Name);
