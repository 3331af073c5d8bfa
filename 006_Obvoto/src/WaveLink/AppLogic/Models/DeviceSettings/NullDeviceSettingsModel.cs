/*
 * Settings model holding no settings, built on an empty collection passed to the base.
 */
namespace Obvoto.WaveLink.AppLogic.Models.DeviceSettings;

public class NullDeviceSettingsModel() : DeviceSettingsBaseModel([]);
