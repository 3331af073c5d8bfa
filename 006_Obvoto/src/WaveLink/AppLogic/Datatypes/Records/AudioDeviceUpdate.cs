/*
 * Pairs an audio device with the device state it changed to.
 */
using Obvoto.WaveLink.AppLogic.Models;
using Windows.Win32.Media.Audio;

namespace Obvoto.WaveLink.AppLogic.Datatypes.Records;

internal record AudioDeviceUpdate(IMMAudioDeviceModel AudioDevice, DEVICE_STATE NewDeviceState);
