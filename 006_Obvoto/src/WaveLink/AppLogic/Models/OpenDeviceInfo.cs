/*
 * Immutable record of an opened device's id, product name, serial and PID.
 */
namespace Obvoto.WaveLink.AppLogic.Models;

public sealed record OpenDeviceInfo(string DeviceId, string ProductName, string Serial, ushort Pid);
