/*
 * Event data pairing a device container id with a setting parameter and a value.
 */
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;

namespace Obvoto.WaveLink.AppLogic.Services.Hid;

internal sealed record HidParameterChangedEventArgs(
    string ContainerId,
    DeviceSettingParameter Parameter,
    object Value);
