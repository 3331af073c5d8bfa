/*
 * Two factory contracts for firmware updates: one builds an update definition from a device id and
 * update info, the other builds an update operation from a device id, name and app version.
 */
namespace Obvoto.WaveLink.AppLogic.Models.Firmware {
    public interface IObvotoDeviceFirmwareUpdateDefinitionFactory {
        Obvoto.WaveLink.AppLogic.Models.Firmware.ObvotoDeviceFirmwareUpdateDefinition New(string obvotoDeviceID, Obvoto.BaseClasses.Core.FirmwareUpdate.FirmwareUpdateInfo firmwareUpdateInfo);
    }
}

namespace Obvoto.WaveLink.AppLogic.Models.Firmware {
    public interface IObvotoDeviceFirmwareUpdateOperationFactory {
        Obvoto.WaveLink.AppLogic.Models.Firmware.ObvotoDeviceFirmwareUpdateOperation New(string obvotoDeviceID, string obvotoDeviceName, System.Version currentAppVersion);
    }
}
