using Obvoto.WaveLink.AppLogic.Models;

namespace Obvoto.WaveLink.AppLogic.Datatypes.Records;

/// <summary>
/// Pairs the generic device type with the Wave-specific type (none for devices that are not Wave hardware).
/// </summary>
internal record AudioDeviceTypeDescriptor(AudioDeviceType DeviceType, WaveDeviceType WaveDeviceType = WaveDeviceType.NoWaveDevice);
