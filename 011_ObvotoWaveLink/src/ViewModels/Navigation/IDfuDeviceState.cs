/*
 * Reports whether a DFU device is connected, with a bool event on change, plus that device's id
 * and type.
 */
using Obvoto.WaveLink.AppLogic.Models;

namespace Obvoto.WaveLink.ViewModels.Navigation;

internal interface IDfuDeviceState
{
    event EventHandler<bool>? DfuDeviceConnectionChanged;
    bool IsDfuDeviceConnected();
    string GetDfuDeviceId();
    WaveDeviceType GetWaveDeviceTypeForDfuDevice();
}
