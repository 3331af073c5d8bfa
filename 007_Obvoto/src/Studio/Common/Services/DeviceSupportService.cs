#if WINDOWS
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.Extensions.Logging;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Services;
using Obvoto.Studio.Common.Services.Enumeration;

// ReSharper disable VariableHidesOuterVariable

namespace Obvoto.Studio.Common.Services;

public partial class DeviceSupportService : IDeviceSupportService, IDisposable
{
    // Route native EGAVDS event callbacks to this process's event dispatcher.
    private static INativeEventDispatcher? _eventDispatcher;
    private static bool _isNativeEventSubscribed;
    
    #region - Constructor -
    public DeviceSupportService(ILogger<DeviceSupportService> log, INativeEventDispatcher eventDispatcher)
    {
        _log = log;
        _eventDispatcher = eventDispatcher;
    }
    #endregion
    
    #region - Public Functions -
    
    public EGAVDSResult EGAVDS_Initialize(EGAVDS_INITIALIZE_PARAMS inInitializeParams, bool enableLogRedirect)
    {
        if (enableLogRedirect)
        {
            var logCallbackPtr = SWIGTYPE_p_f_p_void_int_p_q_const__char_int__void.CreateCallback(NativeLogCallback);
            inInitializeParams.logCallback = logCallbackPtr;
        }
        
        SubscribeToNativeEvents();
        
        var eventCallbackPtr = SWIGTYPE_p_f_p_void_p_q_const__EGAVDS_EVENT__void.FromFunctionPointer(EGAVDSEventCallback.GetFunctionPointer());
        inInitializeParams.eventCallback = eventCallbackPtr;

        var result = RunWithResult(() => EGAVDS.EGAVDS_Initialize(inInitializeParams));
        if (!result.IsSuccess())
        {
            UnsubscribeFromNativeEvents();
        }

        return result;
    }
    
    public EGAVDSResult EGAVDS_InitializeWithJSONFile(string path) => RunWithResult(() => EGAVDS.EGAVDS_InitializeWithJSONFile(path, (uint)path.Length));

    public EGAVDSResult EGAVDS_SetAssetManifest(string assetManifestJson) => RunWithResult(() => EGAVDS.EGAVDS_SetAssetManifest(assetManifestJson));

    public void EGAVDS_Deinitialize()
    {
        try
        {
            Run(() => EGAVDS.EGAVDS_Deinitialize());
        }
        finally
        {
            UnsubscribeFromNativeEvents();
        }
    }

    public void Dispose()
    {
        UnsubscribeFromNativeEvents();
    }
    
    private static void SubscribeToNativeEvents()
    {
        if (_isNativeEventSubscribed)
        {
            return;
        }

        EGAVDSEventCallback.EventReceived += OnNativeEventReceived;
        _isNativeEventSubscribed = true;
    }

    private static void UnsubscribeFromNativeEvents()
    {
        if (!_isNativeEventSubscribed)
        {
            return;
        }

        EGAVDSEventCallback.EventReceived -= OnNativeEventReceived;
        _isNativeEventSubscribed = false;
    }
    
    private static void NativeLogCallback(nint inRefCon, int inLoglevel, string inLogText, int inLogTextLen)
    {
        var matched = LogRegex.Match(inLogText);
        if (!matched.Success)
        {
            return;
        }

        var logLevel = inLoglevel switch
        {
            0 => LogLevel.Error,
            1 => LogLevel.Warning,
            2 => LogLevel.Information,
            3 => LogLevel.Debug,
            _ => LogLevel.Trace,
        };

        var message = matched.Groups["message"].ValueSpan.TrimEnd('\n').ToString();
        LogNative(_log, logLevel, message);
    }
    
    private static ILogger<DeviceSupportService> _log = Microsoft.Extensions.Logging.Abstractions.NullLogger<DeviceSupportService>.Instance;

    [LoggerMessage(Message = "{NativeMessage}")]
    private static partial void LogNative(ILogger logger, LogLevel logLevel, string nativeMessage);

    private static void OnNativeEventReceived(object? sender, EGAVDSEventReceivedEventArgs e)
    {
        var dispatcher = _eventDispatcher;
        if (dispatcher is null)
        {
            return;
        }

        var deviceEvent = e.Event;
        if (deviceEvent.module != EGAVDS_EVENT_MODULE.EGAVDS_EVENT_MODULE_CAMERA ||
            deviceEvent.dataType is not (EGAVDS_EVENT_DATA_TYPE.EGAVDS_EVENT_DATA_TYPE_CAMERA_PROPERTY or
                EGAVDS_EVENT_DATA_TYPE.EGAVDS_EVENT_DATA_TYPE_CAMERA_UI_PROPERTY))
        {
            LogReceivedNativeEvent(_log, deviceEvent.ToString(), deviceEvent.type, deviceEvent.module);
        }
        else if (_log.IsEnabled(LogLevel.Trace)) LogReceivedCameraPropertyEvent(_log, deviceEvent.ToString(), deviceEvent.type, deviceEvent.dataType);

        if (deviceEvent.module == EGAVDS_EVENT_MODULE.EGAVDS_EVENT_MODULE_PROMPTER)
        {
            var prompterDeviceHandle = EGAVDS.ToPrompterDeviceHandle(deviceEvent.deviceHandle);
            dispatcher.DispatchPrompterEvent(prompterDeviceHandle, deviceEvent.type, deviceEvent.data);
        }
        else if (deviceEvent.module == EGAVDS_EVENT_MODULE.EGAVDS_EVENT_MODULE_CAMERA)
        {
            if (deviceEvent.dataType == EGAVDS_EVENT_DATA_TYPE.EGAVDS_EVENT_DATA_TYPE_CAMERA_UI_PROPERTY)
            {
                return;
            }

            var cameraDeviceHandle = EGAVDS.ToCameraDeviceHandle(deviceEvent.deviceHandle);
            if (deviceEvent.dataType == EGAVDS_EVENT_DATA_TYPE.EGAVDS_EVENT_DATA_TYPE_CAMERA_PROPERTY)
            {
                dispatcher.DispatchCameraPropertyChanged(cameraDeviceHandle, deviceEvent.type, deviceEvent.data.cameraProperty.propertyId);
            }
            else
            {
                dispatcher.DispatchCameraEvent(cameraDeviceHandle, deviceEvent.type, deviceEvent.data);
            }
        }
        else if (deviceEvent.module == EGAVDS_EVENT_MODULE.EGAVDS_EVENT_MODULE_CAPTURE)
        {
            var captureDeviceHandle = EGAVDS.ToDeviceHandle(deviceEvent.deviceHandle);
            dispatcher.DispatchCaptureEvent(captureDeviceHandle, deviceEvent.type, deviceEvent.data);
        }
        else
        {
            LogUnknownNativeEventModule(_log, deviceEvent.module);
        }
    }
    #endregion
    
    #region - Firmware Functions -
    
    public EGAVDSResult GetFirmwareInterface(EGAVDS_DEVICE_HANDLE inHandle, out FIRMWARE_UPDATE_HANDLE outHandle)
    {
        return RunWithGetClassResult<FIRMWARE_UPDATE_HANDLE>(value => EGAVDS.GetFirmwareUpdateHandle(inHandle, value), out outHandle);
    }

    public EGAVDSResult Camera_GetFirmwareInterface(CAMERA_DEVICE_HANDLE inHandle,
        out FIRMWARE_UPDATE_HANDLE outHandle)
    {
        return RunWithGetClassResult<FIRMWARE_UPDATE_HANDLE>(value => EGAVDS.Camera_GetFirmwareUpdateHandle(inHandle, value), out outHandle);
    }
    
    public bool CanPerformFirmwareUpdate(FIRMWARE_UPDATE_HANDLE inHandle) => RunWithStruct(() => EGAVDS.CanPerformFirmwareUpdate(inHandle));

    public EGAVDSResult ExecuteFirmwareUpdate(FIRMWARE_UPDATE_HANDLE inHandle, EGAVDSFirmwareType inFirmwareType, string inFirmwarePath) => RunWithResult(() => EGAVDS.ExecuteFirmwareUpdate(inHandle, inFirmwareType, inFirmwarePath));

    public EGAVDSResult ResetFirmwareUpdateState(FIRMWARE_UPDATE_HANDLE inHandle) => RunWithResult(() => EGAVDS.ResetFirmwareUpdateState(inHandle));

    public EGAVDSFirmwareUpdateState GetFirmwareUpdateState(FIRMWARE_UPDATE_HANDLE inHandle) => RunWithClass(() => EGAVDS.GetFirmwareUpdateState(inHandle));

    public EGAVDSResult GetFirmwareVersionString(FIRMWARE_UPDATE_HANDLE inHandle, out EGAVDSFirmwareVersionString outVersionString)
    {
        return RunWithGetClassResult<EGAVDSFirmwareVersionString>(value => EGAVDS.GetFirmwareVersionString(inHandle, value), out outVersionString);
    }

    public EGAVDSFirmwareInfo GetFirmwareInfo(FIRMWARE_UPDATE_HANDLE inHandle, EGAVDSFirmwareType inFirmwareType, string inFilePath) => RunWithClass(() => EGAVDS.GetFirmwareInfo(inHandle, inFirmwareType, inFilePath));

    public List<EGAVDSFirmwareInfo> GetInstalledFirmwareInfos(FIRMWARE_UPDATE_HANDLE inHandle)
    {
        return RunWithList<EGAVDSFirmwareInfo>(installedFirmwareInfos =>
        {
            var numInstalledFirmwareInfo = 0;
            DeviceSupportExtensions.EnsureSuccess(EGAVDS.GetNumInstalledFirmwareInfo(inHandle, ref numInstalledFirmwareInfo));
            for (var i = 0; i < numInstalledFirmwareInfo; i++)
            {
                var installedFirmwareInfo = new EGAVDSFirmwareInfo();
                installedFirmwareInfos.Add(installedFirmwareInfo);
                DeviceSupportExtensions.EnsureSuccess(EGAVDS.GetInstalledFirmwareInfo(inHandle, i, installedFirmwareInfo));
            }
        });
    }

    public List<EGAVDSFirmwareInfo> GetVisibleUpdates(FIRMWARE_UPDATE_HANDLE inHandle)
    {
        return RunWithList<EGAVDSFirmwareInfo>(visibleUpdates =>
        {
            var numVisibleUpdatesAvailable = 0;
            EGAVDS.IsVisibleUpdateAvailable(inHandle, ref numVisibleUpdatesAvailable);
            for (var i = 0; i < numVisibleUpdatesAvailable; i++)
            {
                var visibleUpdate = new EGAVDSFirmwareInfo();
                visibleUpdates.Add(visibleUpdate);
                DeviceSupportExtensions.EnsureSuccess(EGAVDS.GetVisibleUpdate(inHandle, i, visibleUpdate));
            }
        });
    }

    public List<EGAVDSFirmwareInfo> GetHiddenUpdates(FIRMWARE_UPDATE_HANDLE inHandle)
    {
        return RunWithList<EGAVDSFirmwareInfo>(hiddenUpdates =>
        {
            var numHiddenUpdatesAvailable = 0;
            EGAVDS.IsHiddenUpdateAvailable(inHandle, ref numHiddenUpdatesAvailable);
            for (var i = 0; i < numHiddenUpdatesAvailable; i++)
            {
                var visibleUpdate = new EGAVDSFirmwareInfo();
                hiddenUpdates.Add(visibleUpdate);
                DeviceSupportExtensions.EnsureSuccess(EGAVDS.GetHiddenUpdate(inHandle, i, visibleUpdate));
            }
        });
    }
    
    #endregion 
    
    #region - Diagnostic Data Functions -

    public EGAVDSResult OpenDevice(string inDeviceId, out EGAVDS_DEVICE_HANDLE outDeviceHandle) => RunWithGetClassResult(value => EGAVDS.OpenDevice(inDeviceId, value), out outDeviceHandle);

    public EGAVDSResult OpenLogicalDevice(DeviceGroupInfo groupInfo, out EGAVDS_DEVICE_HANDLE outDeviceHandle)
    {
        return RunWithGetClassResult(value =>
        {
            using var parent = new EGAVDS_LOGICAL_PARENT_INFO();
            using var dev = new EGAVDS_LOGICAL_DEVICE_INFO
            {
                devicePath = groupInfo.ParentDevicePath,
                vendorID = groupInfo.VendorID,
                productID = groupInfo.ProductID,
                deviceType = groupInfo.DeviceType,
                busType = groupInfo.BusType
            };
            parent.dev = dev;
            parent.childCount = groupInfo.ChildCount;

            return EGAVDS.EGAVDS_OpenLogicalDevice(parent, value);
        }, out outDeviceHandle);
    }

    public void CloseDevice(EGAVDS_DEVICE_HANDLE ioDeviceHandle) => Run(() => EGAVDS.CloseDevice(ioDeviceHandle));

    public bool IsDeviceOpen(EGAVDS_DEVICE_HANDLE inHandle) => RunWithStruct(() => EGAVDS.IsDeviceOpen(inHandle));
    
    #endregion


    #region - Enumeration Functions -
    
    public bool IsDeviceSupported(int inVID, int inPID, bool inIsUsb, int inBcd) => RunWithStruct(() => EGAVDS.CaptureManager_IsDeviceSupported(inVID, inPID, inIsUsb, inBcd));

    public bool IsDeviceAtPathSupported(string inDevicePath) => RunWithStruct(() => EGAVDS.CaptureManager_IsDeviceAtPathSupported(inDevicePath));

    public bool TryGetVidPid(string inDevicePath, out int outVid, out int outPid)
    {
        int vid = -1;
        int pid = -1;
        var success = RunWithStruct(() => EGAVDS.CaptureManager_GetVidPid(inDevicePath, ref vid, ref pid));
        outVid = vid;
        outPid = pid;
        return success;
    }
    
    #endregion

    #region - Device Functions -
    
    public bool SupportsVideoColorRange(EGAVDS_DEVICE_HANDLE inHandle) => RunWithStruct(() => EGAVDS.SupportsVideoColorRange(inHandle));

    public EGAVDSResult GetVideoColorRange(EGAVDS_DEVICE_HANDLE inHandle, out EGAVDS_COLOR_RANGE outColorRange)
    {
        return RunWithGetResult(value => (EGAVDS.GetVideoColorRange(inHandle, ref value), value), out outColorRange, EGAVDS_COLOR_RANGE.EGAVDS_COLOR_RANGE_BYPASS);
    }

    public EGAVDSResult SetVideoColorRange(EGAVDS_DEVICE_HANDLE inHandle, EGAVDS_COLOR_RANGE inColorRange) => RunWithResult(() => EGAVDS.SetVideoColorRange(inHandle, inColorRange));
    
    public bool SupportsEDIDMode(EGAVDS_DEVICE_HANDLE inHandle) => RunWithStruct(() => EGAVDS.SupportsEDIDMode(inHandle));

    public EGAVDSResult GetEDIDMode(EGAVDS_DEVICE_HANDLE inHandle, out EGAVDS_EDID_MODE edidMode)
    {
        return RunWithGetResult(value => (EGAVDS.GetEDIDMode(inHandle, ref value), value), out edidMode, EGAVDS_EDID_MODE.EGAVDS_EDID_MODE_INTERNAL);
    }

    public EGAVDSResult SetEDIDMode(EGAVDS_DEVICE_HANDLE inHandle, EGAVDS_EDID_MODE mode) => RunWithResult(() => EGAVDS.SetEDIDMode(inHandle, mode));

    public bool RequiresVRRSwitch(EGAVDS_DEVICE_HANDLE inHandle) => RunWithStruct(() => EGAVDS.RequiresVRRSwitch(inHandle));

    public EGAVDSResult GetEDIDVRRMode(EGAVDS_DEVICE_HANDLE inHandle, out EGAVDS_EDID_VRR_MODE vrrMode)
    {
        return RunWithGetResult(value => (EGAVDS.GetEDIDVRRMode(inHandle, ref value), value), out vrrMode, EGAVDS_EDID_VRR_MODE.EGAVDS_EDID_VRR_MODE_AUTO);
    }

    public EGAVDSResult SetEDIDVRRMode(EGAVDS_DEVICE_HANDLE inHandle, EGAVDS_EDID_VRR_MODE mode) => RunWithResult(() => EGAVDS.SetEDIDVRRMode(inHandle, mode));

    public EGAVDSResult SetEDID(EGAVDS_DEVICE_HANDLE inHandle, string filePath) => RunWithResult(() => EGAVDS.SetEDID(inHandle, filePath));
    
    public bool SupportsAudioInputSelection(EGAVDS_DEVICE_HANDLE inHandle) => RunWithStruct(() => EGAVDS.SupportsAudioInputSelection(inHandle));

    public EGAVDSResult GetAudioInputSelection(EGAVDS_DEVICE_HANDLE inHandle, out EGAVDS_AUDIO_INPUT outAudioInput)
    {
        return RunWithGetResult(value => (EGAVDS.GetAudioInputSelection(inHandle, ref value), value), out outAudioInput, EGAVDS_AUDIO_INPUT.EGAVDS_AUDIO_INPUT_INVALID);
    }

    public EGAVDSResult SetAudioInputSelection(EGAVDS_DEVICE_HANDLE inHandle, EGAVDS_AUDIO_INPUT audioInput) => RunWithResult(() => EGAVDS.SetAudioInputSelection(inHandle, audioInput));

    public bool SupportsVideoScaler(EGAVDS_DEVICE_HANDLE inHandle) => RunWithStruct(() => EGAVDS.SupportsVideoScaler(inHandle));

    public EGAVDSResult GetVideoScalerEnabled(EGAVDS_DEVICE_HANDLE inHandle, out bool outIsEnabled)
    {
        return RunWithGetResult(value => (EGAVDS.GetVideoScalerEnabled(inHandle, ref value), value), out outIsEnabled);
    }

    public EGAVDSResult SetVideoScalerEnabled(EGAVDS_DEVICE_HANDLE inHandle, bool enable) => RunWithResult(() => EGAVDS.SetVideoScalerEnabled(inHandle, enable));

    public bool SupportsLineInAudioGainControl(EGAVDS_DEVICE_HANDLE inHandle) => RunWithStruct(() => EGAVDS.SupportsLineInAudioGainControl(inHandle));

    public EGAVDSResult GetLineInAudioGain(EGAVDS_DEVICE_HANDLE inHandle, out long outAudioGain)
    {
        return RunWithGetResult(value => (EGAVDS.GetLineInAudioGain(inHandle, ref value), value), out outAudioGain);
    }

    public EGAVDSResult SetLineInAudioGain(EGAVDS_DEVICE_HANDLE inHandle, long inValue) => RunWithResult(() => EGAVDS.SetLineInAudioGain(inHandle, inValue));

    public bool SupportsPictureSettings(EGAVDS_DEVICE_HANDLE inHandle) => RunWithStruct(() => EGAVDS.SupportsPictureSettings(inHandle));

    public EGAVDSResult GetPictureSettingsBrightness(EGAVDS_DEVICE_HANDLE inHandle, out int outValue)
    {
        return RunWithGetResult(value => (EGAVDS.GetPictureSettingsBrightness(inHandle, ref value), value), out outValue);
    }

    public EGAVDSResult GetPictureSettingsBrightnessMin(EGAVDS_DEVICE_HANDLE inHandle, out int outMinValue)
    {
        return RunWithGetResult(value => (EGAVDS.GetPictureSettingsBrightnessMin(inHandle, ref value), value), out outMinValue);
    }

    public EGAVDSResult GetPictureSettingsBrightnessMax(EGAVDS_DEVICE_HANDLE inHandle, out int outMaxValue)
    {
        return RunWithGetResult(value => (EGAVDS.GetPictureSettingsBrightnessMax(inHandle, ref value), value), out outMaxValue);
    }

    public EGAVDSResult SetPictureSettingsBrightness(EGAVDS_DEVICE_HANDLE inHandle, int inValue) => RunWithResult(() => EGAVDS.SetPictureSettingsBrightness(inHandle, inValue));

    public EGAVDSResult GetPictureSettingsContrast(EGAVDS_DEVICE_HANDLE inHandle, out int outValue)
    {
        return RunWithGetResult(value => (EGAVDS.GetPictureSettingsContrast(inHandle, ref value), value), out outValue);
    }

    public EGAVDSResult GetPictureSettingsContrastMin(EGAVDS_DEVICE_HANDLE inHandle, out int outMinValue)
    {
        return RunWithGetResult(value => (EGAVDS.GetPictureSettingsContrastMin(inHandle, ref value), value), out outMinValue);
    }

    public EGAVDSResult GetPictureSettingsContrastMax(EGAVDS_DEVICE_HANDLE inHandle, out int outMaxValue)
    {
        return RunWithGetResult(value => (EGAVDS.GetPictureSettingsContrastMax(inHandle, ref value), value), out outMaxValue);
    }

    public EGAVDSResult SetPictureSettingsContrast(EGAVDS_DEVICE_HANDLE inHandle, int inValue) => RunWithResult(() => EGAVDS.SetPictureSettingsContrast(inHandle, inValue));

    public EGAVDSResult GetPictureSettingsSaturation(EGAVDS_DEVICE_HANDLE inHandle, out int outValue)
    {
        return RunWithGetResult(value => (EGAVDS.GetPictureSettingsSaturation(inHandle, ref value), value), out outValue);
    }

    public EGAVDSResult GetPictureSettingsSaturationMin(EGAVDS_DEVICE_HANDLE inHandle, out int outMinValue)
    {
        return RunWithGetResult(value => (EGAVDS.GetPictureSettingsSaturationMin(inHandle, ref value), value), out outMinValue);
    }

    public EGAVDSResult GetPictureSettingsSaturationMax(EGAVDS_DEVICE_HANDLE inHandle, out int outMaxValue)
    {
        return RunWithGetResult(value => (EGAVDS.GetPictureSettingsSaturationMax(inHandle, ref value), value), out outMaxValue);
    }

    public EGAVDSResult SetPictureSettingsSaturation(EGAVDS_DEVICE_HANDLE inHandle, int inValue) => RunWithResult(() => EGAVDS.SetPictureSettingsSaturation(inHandle, inValue));


    public EGAVDSResult SetPollingEnabled(EGAVDS_DEVICE_HANDLE inHandle, bool inEnable) => RunWithResult(() => EGAVDS.SetPollingEnabled(inHandle, inEnable));

    public EGAVDSResult SetPollingPaused(EGAVDS_DEVICE_HANDLE inHandle, bool inPaused) => RunWithResult(() => EGAVDS.SetPollingPaused(inHandle, inPaused));

    public bool IsPollingPaused(EGAVDS_DEVICE_HANDLE inHandle) => EGAVDS.IsPollingPaused(inHandle);

    public EGAVDSResult RebindDevice(EGAVDS_DEVICE_HANDLE inHandle) => RunWithResult(() => EGAVDS.RebindDevice(inHandle));

    public EGAVDSResult BeginDeviceOperation(EGAVDS_DEVICE_HANDLE inHandle, int timeoutMs) => RunWithResult(() => EGAVDS.BeginDeviceOperation(inHandle, timeoutMs));

    public EGAVDSResult EndDeviceOperation(EGAVDS_DEVICE_HANDLE inHandle) => RunWithResult(() => EGAVDS.EndDeviceOperation(inHandle));

    public bool IsRebinding(EGAVDS_DEVICE_HANDLE inHandle) => EGAVDS.IsRebinding(inHandle);

    public EGAVDSResult GetLineInAudioGainMin(EGAVDS_DEVICE_HANDLE inHandle, out long outAudioGainMin)
    {
        return RunWithGetResult(value => (EGAVDS.GetLineInAudioGainMin(inHandle, ref value), value), out outAudioGainMin);
    }

    public EGAVDSResult GetLineInAudioGainMax(EGAVDS_DEVICE_HANDLE inHandle, out long outAudioGainMax)
    {
        return RunWithGetResult(value => (EGAVDS.GetLineInAudioGainMax(inHandle, ref value), value), out outAudioGainMax);
    }

    public EGAVDSResult GetLineInAudioGainDefault(EGAVDS_DEVICE_HANDLE inHandle, out long outAudioGainDefault)
    {
        return RunWithGetResult(value => (EGAVDS.GetLineInAudioGainDefault(inHandle, ref value), value), out outAudioGainDefault);
    }

    public bool SupportsForceUSBSpeed10GSetting(EGAVDS_DEVICE_HANDLE inHandle) => RunWithStruct(() => EGAVDS.SupportsForceUSBSpeed10GSetting(inHandle));

    public EGAVDSResult Capture_GetBusConnectionInfo(EGAVDS_DEVICE_HANDLE inHandle, out EGAVDS_BUS_CONNECTION_INFO outInfo)
    {
        return RunWithGetClassResult(value => EGAVDS.Capture_GetBusConnectionInfo(inHandle, value), out outInfo);
    }

    public EGAVDSResult GetForceUSBSpeed10G(EGAVDS_DEVICE_HANDLE inHandle, out bool outIsEnabled)
    {
        return RunWithGetResult(value => (EGAVDS.GetForceUSBSpeed10G(inHandle, ref value), value), out outIsEnabled);
    }

    public EGAVDSResult SetForceUSBSpeed10G(EGAVDS_DEVICE_HANDLE inHandle, bool enable) => RunWithResult(() => EGAVDS.SetForceUSBSpeed10G(inHandle, enable));

    public bool SupportsUSBPipeModeSwitching(EGAVDS_DEVICE_HANDLE inHandle) => RunWithStruct(() => EGAVDS.SupportsUSBPipeModeSwitching(inHandle));

    public EGAVDSResult GetUSBPipeMode(EGAVDS_DEVICE_HANDLE inHandle, out EGAVDS_USB_PIPE_MODE outPipeMode)
    {
        return RunWithGetResult(value => (EGAVDS.GetUSBPipeMode(inHandle, ref value), value), out outPipeMode, EGAVDS_USB_PIPE_MODE.EGAVDS_USB_PIPE_MODE_UNDEFINED);
    }

    public EGAVDSResult SetUSBPipeMode(EGAVDS_DEVICE_HANDLE inHandle, EGAVDS_USB_PIPE_MODE inPipeMode) => RunWithResult(() => EGAVDS.SetUSBPipeMode(inHandle, inPipeMode));

    public EGAVDSResult GetSignalStatus(EGAVDS_DEVICE_HANDLE inHandle, out EGAVDS_SIGNAL_STATUS outSignalStatus)
    {
        return RunWithGetClassResult(value => EGAVDS.GetSignalStatus(inHandle, value), out outSignalStatus);
    }

    public EGAVDSResult GetIsVideoHDR(EGAVDS_DEVICE_HANDLE inHandle, out bool outIsHDR)
    {
        return RunWithGetResult(value => (EGAVDS.GetIsVideoHDR(inHandle, ref value), value), out outIsHDR);
    }

    public EGAVDSResult GetIsVideoVRR(EGAVDS_DEVICE_HANDLE inHandle, out bool outIsVRR)
    {
        return RunWithGetResult(value => (EGAVDS.GetIsVideoVRR(inHandle, ref value), value), out outIsVRR);
    }

    public bool SupportsHDRTonemapping(EGAVDS_DEVICE_HANDLE inHandle) => RunWithStruct(() => EGAVDS.SupportsHDRTonemapping(inHandle));

    public EGAVDSResult GetHDRTonemappingEnabled(EGAVDS_DEVICE_HANDLE inHandle, out bool outIsEnabled)
    {
        return RunWithGetResult(value => (EGAVDS.GetHDRTonemappingEnabled(inHandle, ref value), value), out outIsEnabled);
    }

    public EGAVDSResult SetHDRTonemappingEnabled(EGAVDS_DEVICE_HANDLE inHandle, bool inEnable) => RunWithResult(() => EGAVDS.SetHDRTonemappingEnabled(inHandle, inEnable));

    public EGAVDSResult GetDeviceInfo(string devicePath, out EGAVDS_DEVICE_INFO outDeviceInfo)
    {
        return RunWithGetClassResult(value => EGAVDS.CaptureManager_GetDeviceInfo(devicePath, value), out outDeviceInfo);
    }

    public EGAVDSResult GetCurrentCaptureDeviceInfo(EGAVDS_DEVICE_HANDLE inHandle, out EGAVDS_DEVICE_INFO outDeviceInfo)
    {
        return RunWithGetClassResult(value => EGAVDS.Capture_GetCurrentDeviceInfo(inHandle, value), out outDeviceInfo);
    }

    public List<EGAVDS_PREFERRED_COLOR_SPACE> GetPreferredColorSpaces(EGAVDS_DEVICE_HANDLE inHandle)
    {
        var result = RunWithGetClassResult(value => EGAVDS.GetPreferredColorSpaces(inHandle, value), out EGAVDS_PREFERRED_COLOR_SPACES preferredColorSpaces);
        using (preferredColorSpaces)
        {
            if (result.IsSuccess())
            {
                var preferredColorSpacesList = new List<EGAVDS_PREFERRED_COLOR_SPACE>((int)preferredColorSpaces.numColorSpaces);
                for (uint i = 0; i < preferredColorSpaces.numColorSpaces; i++)
                {
                    var preferredColorSpace = EGAVDS.EGAVDS_PREFERRED_COLOR_SPACE_ARRAY_getitem(preferredColorSpaces.colorSpaces, i);
                    preferredColorSpacesList.Add(preferredColorSpace);
                }
                return preferredColorSpacesList;
            }
            return [];
        }
    }

    public EGAVDSResult GetCustomEDIDList(EGAVDS_DEVICE_HANDLE inHandle, out EgavdsEdidVector edidList)
    {
        return RunWithGetClassResult(value =>
        {
            var count = 0;
            var result = EGAVDS.GetCustomEDIDCount(inHandle, ref count);
            if (!result.IsSuccess())
            {
                return result;
            }
            for (var i = 0; i < count; i++)
            {
                var edid = new EGAVDS_EDID();
                result = EGAVDS.GetCustomEDID(inHandle, i, edid);
                if (!result.IsSuccess())
                {
                    edid.Dispose();
                    return result;
                }
                value.Add(edid);
                edid.Dispose();
            }
            return result;
        }, out edidList);
    }

    public EGAVDSResult SetCustomEDID(EGAVDS_DEVICE_HANDLE inHandle, string edidFilePath) => RunWithResult(() => EGAVDS.SetEDID(inHandle, edidFilePath));

    public EGAVDSResult GetCustomEDID(EGAVDS_DEVICE_HANDLE inHandle, out EGAVDS_EDID edid)
    {
        return RunWithGetClassResult(value => EGAVDS.GetEDID(inHandle, value), out edid);
    }

    public EGAVDSResult GetDefaultEDID(EGAVDS_DEVICE_HANDLE inHandle, out EGAVDS_EDID edid)
    {
        return RunWithGetClassResult(value => EGAVDS.GetDefaultEDID(inHandle, value), out edid);
    }

    public EGAVDSResult GetSPDInfo(EGAVDS_DEVICE_HANDLE inHandle, out EGAVDS_SPD_INFO outSPDInfo)
    {
        return RunWithGetClassResult(value => EGAVDS.GetSPDInfo(inHandle, value), out outSPDInfo);
    }

    public bool SupportsPassThroughMonitorEDIDFunctions(EGAVDS_DEVICE_HANDLE inHandle) => RunWithStruct(() => EGAVDS.SupportsPassThroughMonitorEDIDFunctions(inHandle));

    public EGAVDSResult GetIsPassThroughMonitorConnected(EGAVDS_DEVICE_HANDLE inHandle, out bool isConnected)
    {
        return RunWithGetResult(value => (EGAVDS.GetIsPassThroughMonitorConnected(inHandle, ref value), value), out isConnected);
    }

    #endregion

    #region - Camera Functions -

    public EGAVDSResult CameraManager_Initialize() => RunWithResult(() => EGAVDS.CameraManager_Initialize());

    public void CameraManager_Deinitialize() => Run(() => EGAVDS.CameraManager_Deinitialize());

    public EGAVDSResult Camera_OpenDevice(CAMERA_DEVICE_ID inDeviceId, out CAMERA_DEVICE_HANDLE outDeviceHandle)
    {
        return RunWithGetClassResult(value =>
        {
            using var openParams = new CAMERA_OPEN_PARAMS();
            return EGAVDS.Camera_OpenDevice(inDeviceId, value, openParams);
        }, out outDeviceHandle);
    }

    public void Camera_CloseDevice(CAMERA_DEVICE_HANDLE ioDeviceHandle) => Run(() =>  EGAVDS.Camera_CloseDevice(ioDeviceHandle));

    public void Camera_FreeDevices(CAMERA_DEVICE_INFO inDeviceInfos) => Run(() => EGAVDS.Camera_FreeDevices(inDeviceInfos));

    public CAMERA_DEVICE_TYPE Camera_GetDeviceType(CAMERA_DEVICE_HANDLE inDeviceHandle) => RunWithStruct(() => EGAVDS.Camera_GetDeviceType(inDeviceHandle),  CAMERA_DEVICE_TYPE.CAMERA_DEVICE_TYPE_INVALID);

    public string Camera_GetDeviceName(CAMERA_DEVICE_HANDLE inDeviceHandle) => RunWithClass(() => EGAVDS.Camera_GetDeviceName(inDeviceHandle));

    public EGAVDSResult Camera_GetCapabilities(CAMERA_DEVICE_HANDLE inDeviceHandle, out uint outCapabilities)
    {
        return RunWithGetResult(value => (EGAVDS.Camera_GetCapabilities(inDeviceHandle, ref value), value), out outCapabilities);
    }

    public EGAVDSResult Camera_GetBusConnectionInfo(CAMERA_DEVICE_HANDLE inDeviceHandle, out EGAVDS_BUS_CONNECTION_INFO outInfo)
    {
        return RunWithGetClassResult(value => EGAVDS.Camera_GetBusConnectionInfo(inDeviceHandle, value), out outInfo);
    }

    public EGAVDSResult Camera_GetSupportedProperties(CAMERA_DEVICE_HANDLE inDeviceHandle, out CAMERA_UVC_PROPERTY_FLAGS outProperties)
    {
        return RunWithGetClassResult(value => EGAVDS.Camera_GetSupportedProperties(inDeviceHandle, value), out outProperties);
    }

    public EGAVDSResult Camera_GetUVCProperty(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_UVC_PROPERTY_ID inPropertyId, out CAMERA_UVC_PROPERTY? outProperty)
    {
        return RunWithGetClassResult(value => EGAVDS.Camera_GetUVCProperty(inDeviceHandle, inPropertyId, value), out outProperty, false);
    }

    public EGAVDSResult Camera_GetUVCPropertyUI(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_UVC_PROPERTY_ID inPropertyId, out CameraUiProperty outProperty)
    {
        outProperty = null;
        var result = RunWithGetClassResult(value => EGAVDS.Camera_GetUVCPropertyUI(inDeviceHandle, inPropertyId, value), out CAMERA_UI_PROPERTY? uiProperty, false);
        using var _ = uiProperty;
        if (!result.IsSuccess())
        {
            return result;
        }

        var optionValues = Array.Empty<int>();
        var optionLabels = Array.Empty<string>();
        var optionEnabled = Array.Empty<bool>();

        if (uiProperty.unit == CAMERA_UI_UNIT.CAMERA_UI_UNIT_OPTION_INDEX && uiProperty.optionCount > 0)
        {
            using var valuesVector = uiProperty.GetOptionValues();
            optionValues = valuesVector.ToArray();
            using var labelsVector = uiProperty.GetOptionLabels();
            optionLabels = labelsVector.ToArray();
            using var enabledVector = uiProperty.GetOptionEnabled();
            optionEnabled = enabledVector.ToArray();
        }

        outProperty = new CameraUiProperty(
            (CAMERA_UVC_PROPERTY_ID)uiProperty.propertyId,
            uiProperty.isSupported,
            uiProperty.unit,
            uiProperty.value,
            uiProperty.rangeMin,
            uiProperty.rangeMax,
            uiProperty.defaultValue,
            optionValues,
            optionLabels,
            uiProperty.secondaryUnit,
            uiProperty.secondaryValue,
            uiProperty.isEnabled,
            optionEnabled,
            uiProperty.stepSize,
            uiProperty.requiresValueEnumeration);
        return result;
    }

    public EGAVDSResult Camera_GetUVCPropertyUIValues(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_UVC_PROPERTY_ID inPropertyId, out IReadOnlyList<CameraUiReachableValue> outValues)
    {
        outValues = Array.Empty<CameraUiReachableValue>();

        EGAVDSResult result;
        double[]? primaryValues;
        double[]? secondaryValues;

        try
        {
            result = EGAVDS.Camera_GetUVCPropertyUIValues(inDeviceHandle, inPropertyId,
                out primaryValues, out secondaryValues);
            if (!result.IsSuccess())
            {
                LogNativeCallFailed(result, nameof(Camera_GetUVCPropertyUIValues));
                return result;
            }
        }
        catch (DeviceSupportException e)
        {
            LogNativeCallFailed(e.Result, nameof(Camera_GetUVCPropertyUIValues), e);
            return e.Result;
        }
        catch
        {
            _log.LogError($"{nameof(Camera_GetUVCPropertyUIValues)} failed");
            throw;
        }

        if (primaryValues is { Length: > 0 })
        {
            var list = new CameraUiReachableValue[primaryValues.Length];
            for (var i = 0; i < primaryValues.Length; i++)
            {
                list[i] = new CameraUiReachableValue(primaryValues[i], secondaryValues![i]);
            }

            outValues = list;
        }

        return result;
    }

    public EGAVDSResult Camera_SetUVCValue(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_UVC_PROPERTY_ID inPropertyId, int inValue) => RunWithResult(() => EGAVDS.Camera_SetUVCValue(inDeviceHandle, inPropertyId, inValue));

    public EGAVDSResult Camera_SetUVCValueUI(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_UVC_PROPERTY_ID inPropertyId,
        double inValue) => RunWithResult(() => EGAVDS.Camera_SetUVCValueUI(inDeviceHandle, inPropertyId, inValue));

    public EGAVDSResult Camera_SetUVCDefault(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_UVC_PROPERTY_ID inPropertyId)
    {
        var result = RunWithGetClassResult(value => EGAVDS.Camera_GetUVCProperty(inDeviceHandle, inPropertyId, value), out CAMERA_UVC_PROPERTY? property);
        using var _ = property;
        if (!result.IsSuccess())
        {
            return result;
        }

        return RunWithResult(() => EGAVDS.Camera_SetUVCValue(inDeviceHandle, inPropertyId, property.defaultValue));
    }

    public EGAVDSResult Camera_TriggerOneTimeAuto(CAMERA_DEVICE_HANDLE inDeviceHandle, uint inFlags) => RunWithResult(() => EGAVDS.Camera_TriggerOneTimeAuto(inDeviceHandle, inFlags));

    public EGAVDSResult Camera_GetSupportedOneTimeAutoFlags(CAMERA_DEVICE_HANDLE inDeviceHandle, out uint outFlags)
    {
        return RunWithGetResult(value => (EGAVDS.Camera_GetSupportedOneTimeAutoFlags(inDeviceHandle, ref value), value), out outFlags);
    }
    
    public EGAVDSResult Camera_Reboot(CAMERA_DEVICE_HANDLE inDeviceHandle) => RunWithResult(() => EGAVDS.Camera_Reboot(inDeviceHandle));

    public EGAVDSResult Camera_GetCameraState(CAMERA_DEVICE_HANDLE inDeviceHandle, out CAMERA_STATE outCameraState)
    {
        return RunWithGetClassResult(value => EGAVDS.Camera_GetCameraState(inDeviceHandle, value), out outCameraState);
    }

    public EGAVDSResult Camera_GetFeatures(CAMERA_DEVICE_HANDLE inDeviceHandle, out CAMERA_FEATURES outFeatures)
    {
        return RunWithGetClassResult(value => EGAVDS.Camera_GetFeatures(inDeviceHandle, value), out outFeatures);
    }

    public EGAVDSResult Camera_GetVideoMode(CAMERA_DEVICE_HANDLE inDeviceHandle, out CAMERA_VIDEO_MODE outVideoMode)
    {
        throw new NotSupportedException("Camera_GetVideoMode is not wired up to the EGAVDeviceSupport API yet.");
    }

    public EGAVDSResult Camera_SetVideoMode(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_VIDEO_MODE inVideoMode) => RunWithResult(() => EGAVDS.Camera_SetVideoMode(inDeviceHandle, inVideoMode));

    public EGAVDSResult Camera_SaveSettingsToDefault(CAMERA_DEVICE_HANDLE inDeviceHandle) => RunWithResult(() => EGAVDS.Camera_SaveSettingsToDefault(inDeviceHandle));

    public EGAVDSResult Camera_ResetToFactoryDefaults(CAMERA_DEVICE_HANDLE inDeviceHandle) => RunWithResult(() => EGAVDS.Camera_ResetToFactoryDefaults(inDeviceHandle));

    public EGAVDSResult Camera_IsPropertyAutoLockSupported(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_UVC_PROPERTY_ID inPropertyId, out bool outIsSupported)
    {
        return RunWithGetResult(value => (EGAVDS.Camera_IsPropertyAutoLockSupported(inDeviceHandle, inPropertyId, ref value), value),
            out outIsSupported, false, false);
    }

    public EGAVDSResult Camera_SetPropertyAutoLock(CAMERA_DEVICE_HANDLE inDeviceHandle,
        CAMERA_UVC_PROPERTY_ID inPropertyId, bool inEnable) => RunWithResult(() => EGAVDS.Camera_SetPropertyAutoLock(inDeviceHandle, inPropertyId, inEnable));

    public EGAVDSResult Camera_GetPropertyAutoLock(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_UVC_PROPERTY_ID inPropertyId, out bool outLocked)
    {
        return RunWithGetResult(value => (EGAVDS.Camera_GetPropertyAutoLock(inDeviceHandle, inPropertyId, ref value), value), out outLocked);
    }

    public EGAVDSResult Camera_SetFramePreset(CAMERA_DEVICE_HANDLE inDeviceHandle, int inIndex) => RunWithResult(() => EGAVDS.Camera_SetFramePreset(inDeviceHandle, inIndex));

    public EGAVDSResult Camera_SaveFramePreset(CAMERA_DEVICE_HANDLE inDeviceHandle, int inIndex) => RunWithResult(() => EGAVDS.Camera_SaveFramePreset(inDeviceHandle, inIndex));

    public EGAVDSResult Camera_GetFramePresetIndexFromPTZ(CAMERA_DEVICE_HANDLE inDeviceHandle, out int outIndex)
    {
        return RunWithGetResult(value => (EGAVDS.Camera_GetFramePresetIndexFromPTZ(inDeviceHandle, ref value), value), out outIndex);
    }

    public EGAVDSResult Camera_IsFramePresetTransitioning(CAMERA_DEVICE_HANDLE inDeviceHandle, out bool outTransitioning)
    {
        return RunWithGetResult(value => (EGAVDS.Camera_IsFramePresetTransitioning(inDeviceHandle, ref value), value), out outTransitioning);
    }

    public EGAVDSResult Camera_GetFramePreset(CAMERA_DEVICE_HANDLE inDeviceHandle, int inIndex, out CameraFramePreset outPreset)
    {
        outPreset = null;
        var result = RunWithGetClassResult(value => EGAVDS.Camera_GetFramePreset(inDeviceHandle, inIndex, value), out CAMERA_FRAME_PRESET? preset, false);
        using var _ = preset;
        if (!result.IsSuccess())
        {
            return result;
        }

        outPreset = new CameraFramePreset(
            preset.index,
            preset.isValid,
            preset.zoom,
            preset.pan,
            preset.tilt,
            preset.name);
        return result;
    }

    public EGAVDSResult Camera_SetFramePresetName(CAMERA_DEVICE_HANDLE inDeviceHandle, int inIndex, string inName) => RunWithResult(() => EGAVDS.Camera_SetFramePresetName(inDeviceHandle, inIndex, inName));

    public EGAVDSResult Camera_GetSelectedFramePresetIndex(CAMERA_DEVICE_HANDLE inDeviceHandle, out int outIndex)
    {
        return RunWithGetResult(value => (EGAVDS.Camera_GetSelectedFramePresetIndex(inDeviceHandle, ref value), value), out outIndex);
    }

    public EGAVDSResult Camera_SetFocusPreset(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_FOCUS_PRESET inPreset) => RunWithResult(() => EGAVDS.Camera_SetFocusPreset(inDeviceHandle, inPreset));

    public EGAVDSResult Camera_SaveFocusPreset(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_FOCUS_PRESET inPreset) => RunWithResult(() => EGAVDS.Camera_SaveFocusPreset(inDeviceHandle, inPreset));

    public EGAVDSResult Camera_GetFocusPresetIndexFromDevice(CAMERA_DEVICE_HANDLE inDeviceHandle, out CAMERA_FOCUS_PRESET outPreset)
    {
        return RunWithGetResult(value => (EGAVDS.Camera_GetFocusPresetIndexFromDevice(inDeviceHandle, ref value), value), out outPreset, CAMERA_FOCUS_PRESET.CAMERA_FOCUS_PRESET_NEAR);
    }
    
    public EGAVDSResult Camera_SetPollingPaused(CAMERA_DEVICE_HANDLE inDeviceHandle, bool inPause) => RunWithResult(() => EGAVDS.Camera_SetPollingPaused(inDeviceHandle, inPause));

    public bool Camera_IsPollingPaused(CAMERA_DEVICE_HANDLE inDeviceHandle) => RunWithStruct(() => EGAVDS.Camera_IsPollingPaused(inDeviceHandle));

    public bool Camera_IsDeviceReady(CAMERA_DEVICE_HANDLE inDeviceHandle) => RunWithStruct(() => EGAVDS.Camera_IsDeviceReady(inDeviceHandle));
    
    public EGAVDSResult Camera_GetBinningMode(CAMERA_DEVICE_HANDLE inDeviceHandle, out CAMERA_BINNING_MODE_SETTINGS outMode)
    {
        return RunWithGetClassResult(value => EGAVDS.Camera_GetBinningMode(inDeviceHandle, value), out outMode, false);
    }

    public EGAVDSResult Camera_SetBinningMode(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_BINNING_MODE_SETTINGS inMode) => RunWithResult(() => EGAVDS.Camera_SetBinningMode(inDeviceHandle, inMode));

    #endregion

    #region - Prompter Functions -

    public EGAVDSResult EnumerateDevices(out EGAVDS_DEVICE_LIST_HANDLE outList, out int outCount)
    {
        var list = new EGAVDS_DEVICE_LIST_HANDLE();
        outList = list;

        int capturedCount = 0;
        var result = RunWithResult(() =>
        {
            var count = 0;
            var r = EGAVDS.EGAVDS_EnumerateDevices(list, ref count);
            capturedCount = count;
            return r;
        });

        outCount = capturedCount;
        return result;
    }

    public EGAVDSResult GetDeviceInfoFromList(EGAVDS_DEVICE_LIST_HANDLE inList, int inIndex, out EGAVDS_LOGICAL_PARENT_INFO outInfo)
    {
        return RunWithGetClassResult(value => EGAVDS.EGAVDS_GetDeviceInfoFromList(inList, inIndex, value), out outInfo);
    }

    public EGAVDSResult GetDeviceTypeInfo(EGAVDS_OBVOTO_DEVICE_TYPE deviceType, out EGAVDS_DEVICE_TYPE_INFO outInfo)
    {
        return RunWithGetClassResult(value => EGAVDS.EGAVDS_GetDeviceTypeInfo(deviceType, value), out outInfo);
    }

    public EGAVDSResult GetChildCount(EGAVDS_DEVICE_LIST_HANDLE inList, int inParentIndex, out int outChildCount)
    {
        int count = 0;
        var result = RunWithResult(() =>
        {
            var localCount = 0;
            var r = EGAVDS.EGAVDS_GetChildCountFromList(inList, inParentIndex, ref localCount);
            count = localCount;
            return r;
        });

        outChildCount = count;
        return result;
    }

    public EGAVDSResult GetChildInfoFromList(EGAVDS_DEVICE_LIST_HANDLE inList, int inParentIndex, int inChildIndex, out EGAVDS_LOGICAL_CHILD_INFO outChildInfo)
    {
        return RunWithGetClassResult(value =>
            EGAVDS.EGAVDS_GetChildInfoFromList(inList, inParentIndex, inChildIndex, value), out outChildInfo);
    }

    public void FreeDeviceList(EGAVDS_DEVICE_LIST_HANDLE ioList)
    {
        Run(() => EGAVDS.EGAVDS_FreeDeviceList(ioList));
    }

    #endregion

    #region - Helper Functions -

[StackTraceHidden]
    private void Run(Action func, [CallerMemberName] string methodName = "")
    {
        try
        {
            func();
        }
        catch (DeviceSupportException e)
        {
            LogNativeCallFailed(e.Result, methodName, e);
        }
        catch
        {
            _log.LogError($"{methodName} failed");
            throw;
        }
    }

    private void LogNativeCallFailed(EGAVDSResult result, string methodName, System.Exception? exception = null)
    {
        if (result == EGAVDSResult.EGAVDS_ErrReconnecting)
        {
            _log.LogDebug("{MethodName} deferred: the device is being rebound", methodName);
            return;
        }

        _log.LogWarning(exception, "{MethodName} failed ({Result})", methodName, result);
    }

    [StackTraceHidden]
    private EGAVDSResult RunWithResult(Func<EGAVDSResult> func, [CallerMemberName] string methodName = "")
    {
        try
        {
            var result = func();
            if (!result.IsSuccess())
            {
                LogNativeCallFailed(result, methodName);
            }
            return result;
        }
        catch (DeviceSupportException e)
        {
            LogNativeCallFailed(e.Result, methodName, e);
            return e.Result;
        }
        catch
        {
            _log.LogError($"{methodName} failed");
            throw;
        }
    }

    [StackTraceHidden]
    private EGAVDSResult RunWithGetResult<T>(Func<T, (EGAVDSResult, T)> func, out T result, T defaultValue = default, bool logNotSupported = true,  [CallerMemberName] string methodName = "") where T : struct
    {
        // ReSharper disable once GenericEnumeratorNotDisposed
        try
        {
            var (eResult, tResult) = func(defaultValue);

            if (!eResult.IsSuccess())
            {
                if (logNotSupported || eResult != EGAVDSResult.EGAVDS_ErrNotSupported)
                {
                    LogNativeCallFailed(eResult, methodName);
                }
                result = defaultValue;
                return eResult;
            }
            
            result = tResult;
            return eResult;
        }
        catch (DeviceSupportException e)
        {
            LogNativeCallFailed(e.Result, methodName, e);
            result = defaultValue;
            return e.Result;
        }
        catch
        {
            _log.LogError($"{methodName} failed");
            throw;
        }
    }

    [StackTraceHidden]
    private EGAVDSResult RunWithGetClassResult<T>(Func<T, EGAVDSResult> func, out T result, bool logNotSupported = true, [CallerMemberName] string methodName = "") where T : class, new()
    {
        var t = new T();
        result = t;
        // ReSharper disable once GenericEnumeratorNotDisposed
        try
        {
            // ReSharper disable once UseAwaitUsing => objects that need disposing are passed out
            var eResult = func(t);

            if (!eResult.IsSuccess())
            {
                if (logNotSupported || eResult != EGAVDSResult.EGAVDS_ErrNotSupported)
                {
                    LogNativeCallFailed(eResult, methodName);
                }
            }

            return eResult;
        }
        catch (DeviceSupportException e)
        {
            if (logNotSupported || e.Result != EGAVDSResult.EGAVDS_ErrNotSupported)
            {
                LogNativeCallFailed(e.Result, methodName, e);
            }
            return e.Result;
        }
        catch
        {
            _log.LogError($"{methodName} failed");
            throw;
        }
    }

    [StackTraceHidden]
    private T RunWithStruct<T>(Func<T> func, T defaultValue = default, [CallerMemberName] string methodName = "") where T : struct
    {
        try
        {
            return func();
        }
        catch (DeviceSupportException e)
        {
            LogNativeCallFailed(e.Result, methodName, e);
            return defaultValue;
        }
        catch
        {
            _log.LogError($"{methodName} failed");
            throw;
        }
    }

    [StackTraceHidden]
    private T RunWithClass<T>(Func<T> func, T defaultValue = null, [CallerMemberName] string methodName = "") where T : class
    {
        try
        {
            return func();
        }
        catch (DeviceSupportException e)
        {
            LogNativeCallFailed(e.Result, methodName, e);
            return defaultValue;
        }
        catch
        {
            _log.LogError($"{methodName} failed");
            throw;
        }
    }

    [StackTraceHidden]
    private List<T> RunWithList<T>(Action<List<T>> func, [CallerMemberName] string methodName = "") where T : class, IDisposable
    {
        // ReSharper disable once GenericEnumeratorNotDisposed
        List<T> result = [];
        try
        {
            func(result);
            return result;
        }
        catch (DeviceSupportException e)
        {
            LogNativeCallFailed(e.Result, methodName, e);
            result.Dispose();
            return [];
        }
        catch
        {
            _log.LogError($"{methodName} failed");
            throw;
        }
    }

    #endregion
    
    #region - Logging -
    
    [LoggerMessage(
        Level = LogLevel.Information,
        Message = "Received EGAVDS event: {EventName} (type={EventType}, module={Module})")]
    private static partial void LogReceivedNativeEvent(ILogger logger, string eventName, EGAVDS_EVENT_TYPE eventType, EGAVDS_EVENT_MODULE module);

    [LoggerMessage(
        Level = LogLevel.Trace,
        Message = "Received EGAVDS camera property event: {EventName} (type={EventType}, dataType={DataType})")]
    private static partial void LogReceivedCameraPropertyEvent(ILogger logger, string eventName, EGAVDS_EVENT_TYPE eventType, EGAVDS_EVENT_DATA_TYPE dataType);

    [LoggerMessage(
        Level = LogLevel.Warning,
        Message = "Received EGAVDS event with unknown module: {Module}")]
    private static partial void LogUnknownNativeEventModule(ILogger logger, EGAVDS_EVENT_MODULE module);

    [GeneratedRegex(@"^(?<time>\d{4}-\d{2}-\d{2}T\d{2}:\d{2}:\d{2}.\d{3}(Z|[+-]\d{4}))\s+(?<thread>.{11}): (?<level>\w{3}) (?<message>.*)$", RegexOptions.Singleline)]
    private static partial Regex LogRegex { get; }

    #endregion
}

#endif
