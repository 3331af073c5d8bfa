/*
 * Declares the service that reads and writes Wave device settings, loads and exports their stored
 * configuration, runs firmware updates and supplies gain and headphone lookup tables. Settings are
 * mostly addressed by AudioInputId, with one setter by device serial. The generic overloads limit
 * values to structs, while the object overloads use object. Changes come out through events:
 * WaveDeviceSettingsUpdated carries each update, and the reload events ask for inputs, or one
 * input's settings, to be rebuilt.
 */
namespace Obvoto.WaveLink.AppLogic.Services.DeviceSupport;

using Datatypes;
using Models.DeviceSettings;
using Models;
using Obvoto.WaveLink.AppLogic.Settings;
using System.Collections.Generic;
using System;
using static Obvoto.WaveLink.AppLogic.Definitions.WaveDeviceDefinitions;

/// <summary>
/// Wave Link's access to the settings, firmware and lookup tables of the Wave devices, by input id.
/// </summary>
public interface IDeviceSupportService : IDisposable
{
    /// <summary>
    /// Because inputId defaults to null, a caller can ask for a device type's table without naming
    /// an input. Each entry pairs a decibel value with a gain.
    /// </summary>
    IReadOnlyList<(double DB, double Gain)> GetMicGainDBLookupTable(WaveDeviceType device, AudioInputId? inputId = null);
    void ResetMk2SoundCheckRouting();
    bool TryStartXlrProAutoGainWizard(AudioInputId inputId, DeviceSettingParameterTriggerEvent triggerEvent);
    void SetDeviceSettingsParameterByDeviceSerial(string deviceSerial, WaveDeviceType waveDeviceType, DeviceSettingParameter parameter, object value);
    bool IsDFUDeviceConnected();
    string? GetDFUDeviceId();
    WaveDeviceType GetWaveDeviceTypeForDFUDevice();
    /// <summary>
    /// PrepareFirmwareUpdate takes the input and firmware file and reports success as a bool.
    /// StartFirmwareUpdate takes no arguments, and progress arrives as an int through
    /// FirmwareUpdateProgressUpdated.
    /// </summary>
    bool PrepareFirmwareUpdate(string inputId, string firmwareFilePath);
    void StartFirmwareUpdate();
    Version GetFirmwareVersionOfDevice(string inputId);
    HardwareColorVariant GetHardwareColorVariant(string inputId);
    void LoadConfiguration(Dictionary<string, DeviceParameterSettings> deviceSettingsList);
    void LoadDeviceConfiguration(AudioInputId inputId, Dictionary<string, DeviceParameterSettings> deviceSettingsList);
    IEnumerable<(string, DeviceParameterSettings)> GetDeviceParameterConfiguration(Dictionary<string, DeviceParameterSettings> oldDeviceSettings);
    IReadOnlyList<(double Volume, double DBValue)> GetHeadphoneDBLookupTable(WaveDeviceType device);
    void ScheduleXLRProStandaloneSync();
    event EventHandler<int>? FirmwareUpdateProgressUpdated;
    event EventHandler<WaveDeviceSettingUpdate>? WaveDeviceSettingsUpdated;
    event EventHandler? PersistedStateChanged;
    event EventHandler? ReloadInputDevicesRequested;
    event EventHandler<AudioInputId>? ReloadDeviceSettingsConfig;
    event EventHandler<bool>? DfuDeviceConnectionChanged;
    void AddAllOpenDevices(bool refresh = false);
    T GetDeviceSettingsParameterByInputId<T>(AudioInputId inputId, DeviceSettingParameter<T> parameter)where T : struct;
    object? GetDeviceSettingsParameterByInputId(AudioInputId inputId, DeviceSettingParameter parameter);
    object? GetConfirmedDeviceSettingsParameterByInputId(AudioInputId inputId, DeviceSettingParameter parameter);
    /// <summary>
    /// Uses the Try pattern: the bool tells whether readings holds meter values.
    /// </summary>
    bool TryReadDspMeters(AudioInputId inputId, WaveDeviceType waveDeviceType, out DspMeterReadings readings);
    void SetDeviceSettingsParameterByInputId<T>(AudioInputId inputId, DeviceSettingParameter<T> parameter, T value)where T : struct;
    void NotifyWaveDSPWrite(string inputId, string parameterName);
    void SetDeviceSettingsParameterByInputId(AudioInputId inputId, DeviceSettingParameter parameter, object value);
}
