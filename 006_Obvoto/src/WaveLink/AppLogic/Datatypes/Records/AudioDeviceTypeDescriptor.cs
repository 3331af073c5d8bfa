using Obvoto.WaveLink.AppLogic.Models;

namespace Obvoto.WaveLink.AppLogic.Datatypes.Records;

/// <summary>
/// Pairs the generic device type with the Wave-specific type.
/// </summary>
internal record AudioDeviceTypeDescriptor(AudioDeviceType DeviceType, WaveDeviceType WaveDeviceType);
