/*
 * Defines the audio engine. It opens hardware and HID devices, reads and writes named parameters
 * on a device handle or on the software mixer, and builds and runs audio pipelines between a
 * source device and a sink device. It also drives firmware updates and reports their state and
 * progress through events. It is set up through the inherited InitializeAsync or an overload with
 * a cancellation token. TeardownForRestart frees its state before the instance is discarded.
 */
using Obvoto.BaseClasses.Hid;
using Obvoto.WaveLink.AppLogic.Datatypes.Interfaces;
using Microsoft.Windows.AppLifecycle;
using System.Collections.Concurrent;

namespace Obvoto.WaveLink.AppLogic.Models;

public interface IAudioEngine : IInitializable
{
    /// <summary>
    /// Firmware update stages, declared from None through Prepared, DFU mode entered and in
    /// progress to Finished. DeviceSupportFirmwareUpdateState raises these values.
    /// </summary>
    public enum FirmwareUpdateState
    {
        None,
        Prepared,
        DfuModeEntered,
        InProgress,
        Finished
    }

    /// <summary>
    /// An overload of the inherited InitializeAsync that also accepts a cancellation token.
    /// </summary>
    Task InitializeAsync(AppActivationArguments args, CancellationToken ct);

    bool IsHardwareMixingEnabled { get; }

    bool IsFirmwareUpdateActive { get; }

    /// <summary>
    /// Device refresh deferral comes with a flush call, and timer ticks come with a suspend call
    /// and a resume call.
    /// </summary>
    bool DeferDeviceRefresh { get; set; }
    void FlushDeferredDeviceRefresh();
    void SuspendTimerTicks();
    void ResumeTimerTicks();

    event EventHandler<FirmwareUpdateState> DeviceSupportFirmwareUpdateState;
    event EventHandler<int> DeviceSupportFirmwareUpdateProgress;
    event EventHandler<EWLW_DEVICE_HANDLE> WaveDeviceSettingsUpdated;
    event EventHandler ReloadInputDevicesRequested;
    event EventHandler AudioMixerLevelMeterUpdate;
    event EventHandler IsHardwareMixingStateChanged;
    event EventHandler<bool> DfuDeviceConnectionChanged;
    event EventHandler<IHidDeviceModel> HidDeviceConnected;
    event EventHandler<IHidDeviceModel> HidDeviceDisconnected;

    /// <summary>
    /// Returns a result code. The refresh flag is off unless a caller sets it.
    /// </summary>
    ObvotoResultCode AddAllOpenDevices(bool refresh = false);

    void InitSoftwareMixer();

    void RemoveDeviceFromInputId(string inputId);

    #region Device Device Parameter

    bool GetBoolValueForKey(EWLW_DEVICE_HANDLE deviceHandle, string parameterName);
    /// <summary>
    /// Only the float accessors take doNormalization; the bool and int accessors have no such flag.
    /// </summary>
    float GetFloatValueForKey(EWLW_DEVICE_HANDLE deviceHandle, string parameterName, bool doNormalization);

    int GetIntValueForKey(EWLW_DEVICE_HANDLE deviceHandle, string parameterName);

    void SetBoolValueForKey(EWLW_DEVICE_HANDLE deviceHandle, string parameterName, bool value);

    void SetFloatValueForKey(
        EWLW_DEVICE_HANDLE deviceHandle,
        string parameterName,
        float value,
        bool doNormalization);

    void SetIntValueForKey(EWLW_DEVICE_HANDLE deviceHandle, string parameterName, int value);

    #endregion

    #region Software Device Parameter

    /// <summary>
    /// These mirror the device parameter accessors without a device handle. Here normalization
    /// defaults to off.
    /// </summary>
    bool GetSoftwareMixerBoolValueForKey(string parameter);

    float GetSoftwareMixerFloatValueForKey(string parameter, bool doNormalization = false);

    int GetSoftwareMixerIntValueForKey(string parameter);

    void SetSoftwareMixerBoolValueForKey(string parameter, bool value);

    void SetSoftwareMixerFloatValueForKey(string parameter, float value, bool doNormalization = false);

    void SetSoftwareMixerIntValueForKey(string parameter, int value);

    #endregion

    #region Audio Pipelines

    /// <summary>
    /// Returns a string pipeline id, which the start and stop calls then take. Start reports
    /// success; stop returns nothing.
    /// </summary>
    string CreateAudioPipeline(string audioSourceDeviceId, string audioSinkDeviceId);

    bool StartAudioPipeline(string pipelineId);

    void StopAudioPipeline(string pipelineId);

    #endregion

    IReadOnlyList<OpenDeviceInfo> GetOpenDeviceInfos();

    /// <summary>
    /// Open HID devices come back as a concurrent dictionary keyed by string. The calls that follow
    /// look devices up by container id.
    /// </summary>
    ConcurrentDictionary<string, IHidDeviceModel> GetOpenHidDevices();
    bool IsHidDevice(string containerId);
    IHidDeviceModel GetHidDeviceByContainerId(string containerId);
    string GetVoxaraSerialByContainerId(string containerId);

    EWLW_DEVICE_HANDLE GetDeviceHandleForSoftwareMixer();

    /// <summary>
    /// Returns the handle of the audio device with the given input ID [inputId].
    /// </summary> <param name="inputId"> The input ID of the audio device. </param> <returns> The
    /// handle of the audio device with the given input ID. </returns>
    EWLW_DEVICE_HANDLE GetDeviceHandleByInputId(string inputId);

    bool IsDeviceHandleCurrent(EWLW_DEVICE_HANDLE deviceHandle);
    bool IsLegacyDevice(EWLW_DEVICE_HANDLE deviceHandle);

    /// <summary>
    /// Writes into a float array supplied by the caller instead of returning a new one, and returns
    /// whether it succeeded.
    /// </summary>
    bool TryGetFloatValuesForKeys(
        string inputId,
        IReadOnlyList<string> parameterNames,
        float[] values,
        bool doNormalization);

    string GetInputIdFromSerialNumber(string serialNumber);

    PelnenixDeviceInfo GetDeviceInfo(EWLW_DEVICE_HANDLE deviceHandle);

    void CloseDevice(EWLW_DEVICE_HANDLE deviceHandle);

    void Tick(EWLW_DEVICE_HANDLE deviceHandle, bool refresh);

    /// <summary>
    /// Returns whether auto gain started. The trigger event, trigger id and duration are passed as
    /// plain ints.
    /// </summary>
    bool TryStartAutoGain(
        EWLW_DEVICE_HANDLE deviceHandle,
        string inputStatusKey,
        int triggerEvent,
        int triggerId,
        int duration);

    /// <summary>
    /// Firmware update is split into separate calls: preparing from a file path, starting, allowing
    /// the start and clearing the state. Only preparation reports success.
    /// </summary>
    bool PrepareFirmwareUpdate(EWLW_DEVICE_HANDLE deviceHandle, string filePath);
    void StartFirmwareUpdate();
    void SetFirmwareUpdateCanStart();
    void ClearFirmwareUpdateState();
    (bool Success, EWLWFirmwareInfo FirmwareInfo) GetFirmwareFileInfo(
        string obvotoDeviceID,
        string manualFilePath);

    /// <summary>
    /// Fetches a lookup table chosen by a WaveLookupTable value.
    /// </summary>
    EWLWLookupTable GetLookupTable(WaveLookupTable lookupTableIdx);
    string GetSerialKeyFromContainerId(string containerId);
    bool IsDFUDeviceConnected();

    /// <summary>
    /// Dumps the audio mixer configuration of the hardware devices into one JSON file.
    /// </summary>
    /// <param name="outputFilePath">Absolute path of the JSON file to write.</param>
    void DumpTUSBAudioMixerConfig(string outputFilePath);

    /// <summary>
    /// Frees the audio engine state before this instance is discarded for a restart.
    /// </summary>
    void TeardownForRestart();
}
