using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obvoto.BaseClasses.Core.DriverUpdate;
using Obvoto.BaseClasses.Core.FirmwareUpdate;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Models;
using Obvoto.Studio.Common.Models.AudioDevice;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Models.EDID;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Obvoto.Studio.Models.VideoDevice;

/// <summary>
/// Defines the current status of the device.
/// </summary>
internal enum VideoDeviceStatus
{
    /// <summary>
    /// Indicates that the device has not been initialized.
    /// </summary>
    Uninitialized,

    /// <summary>
    /// Indicates that the device is updating its firmware.
    /// </summary>
    UpdatingFirmware,

    /// <summary>
    /// Indicates that the device failed during the initialization process.
    /// </summary>
    InitializationFailed,

    /// <summary>
    /// Indicates that the device is initialized.
    /// </summary>
    Initialized,

    /// <summary>
    /// Indicates that the device is initialized with no capturing signal available.
    /// </summary>
    InitializedNoCaptureSignal
}

/// <summary>
/// Defines how the passthrough monitor should be used.
/// </summary>
internal enum PassthroughMonitorStatus
{
    /// <summary>
    /// Indicates that the status on the passthrough monitor is unknown.
    /// </summary>
    Unknown = 0,

    /// <summary>
    /// Indicates that the passthrough monitor is not connected.
    /// </summary>
    NotConnected = 1,

    /// <summary>
    /// Indicates that the passthrough monitor is connected.
    /// </summary>
    Connected = 2
}

/// <summary>
/// Defines the possible tonemapping modes for displaying HDR media.
/// </summary>
internal enum TonemappingMode
{
    /// <summary>
    /// Indicates that tonemapping should be applied automatically via software or hardware
    /// tonemapping depending on the color space of the input signal.
    /// In addition, it will be made sure the app will not do any duplicate tonemapping.
    /// This is the safe choice of the three available ones. The other two are for more
    /// professional workflows and can lead to unexpected incorrect results.
    /// </summary>
    Auto,

    /// <summary>
    /// Indicates that tonemapping should be applied by the hardware in the video device.
    /// </summary>
    HardwareOnly,

    /// <summary>
    /// Indicates that tonemapping should be applied by the application software.
    /// </summary>
    SoftwareOnly,

    /// <summary>
    /// Indicates that tonemapping is applied via the hardware and the software (both).
    /// This can be used for testing if the output signal is correctly tonemapped.
    /// </summary>
    Both
}

/// <summary>
/// Defines an abstraction for a video device model.
/// </summary>
internal partial interface IVideoDeviceModel : IDisposable
{
    /// <summary>
    /// Gets device information.
    /// </summary>
    VideoDeviceInfo Info { get; }

    /// <summary>
    /// Gets or sets the matching audio device attached to this video device (if available).
    /// </summary>
    IAudioDeviceModel? MatchingAudioDevice { get; }

    /// <summary>
    /// Gets the device status.
    /// </summary>
    VideoDeviceStatus Status { get; }

    /// <summary>
    /// Posted when the videodevice status has changed.
    /// </summary>
    event EventHandler<VideoDeviceStatus> StatusChanged;

    /// <summary>
    /// Determines whether the device is initialized or not.
    /// </summary>
    bool IsInitialized { get; }

    /// <summary>
    /// Determines whether this device is busy, e.g. performing some initialization or uninitialization.
    /// </summary>
    bool IsBusy { get; }

    /// <summary>
    /// Occurs when the busy state has changed.
    /// </summary>
    event EventHandler BusyStateChanged;

    /// <summary>
    /// Determines whether this device is updating its firmware.
    /// </summary>
    bool IsUpdatingFirmware { get; }

    /// <summary>
    /// Gets the connection of the device.
    /// </summary>
    Obvoto.Studio.Common.Models.DeviceConnection Connection { get; }

    /// <summary>
    /// Gets the video device's capabilities which are predefined based on the device type and
    /// the device's connection characteristics. All supported video preview and recording format
    /// combinations can be constructed with this.
    /// </summary>
    VideoDeviceCapabilities? Capabilities { get; }

    /// <summary>
    /// Gets the status of the input signal.
    /// </summary>
    InputSignalStatusModel SignalStatus { get; }

    /// <summary>
    /// Occurs when the <see cref="SignalStatus"/> has changed.
    /// </summary>
    event EventHandler? SignalStatusChanged;

    /// <summary>
    /// Gets the status of the output signal.
    /// </summary>
    OutputSignalStatusModel OutputStatus { get; }

    /// <summary>
    /// Occurs when the <see cref="OutputStatus"/> has changed.
    /// </summary>
    event EventHandler? OutputStatusChanged;

    /// <summary>
    /// Occurs when the capture device has been reconfigured.
    /// </summary>
    event EventHandler? CaptureConfigurationChanged;

    /// <summary>
    /// Requests a transport handoff into Media Foundation native mode.
    /// </summary>
    /// <returns>
    /// <c>true</c> when a native capture device exists, the active path changed, and verification passed;
    /// otherwise <c>false</c>.
    /// </returns>
    Task<bool> TryExchangeNativeTransportAsync();

    /// <summary>
    /// Retries the native capture path after safe waiting for a transient in-use condition to clear.
    /// </summary>
    /// <returns>
    /// <c>true</c> when native capture became ready; <c>false</c> if the device is busy or another attempt is in progress.
    /// </returns>
    Task<bool> TryRecoverNativeCaptureAsync();

    /// <summary>
    /// Gets the device's firmware updates.
    /// </summary>
    IFirmwareUpdateModel? FirmwareUpdates { get; }

    /// <summary>
    /// Gets the device's driver updates.
    /// </summary>
    IDriverUpdateModel? DriverUpdates { get; }

    /// <summary>
    /// Gets the current firmware version as string.
    /// </summary>
    /// <returns>The version of the firmware as string.</returns>
    string ObvotoFirmwareVersionString { get; }

    /// <summary>
    /// Gets or sets a value indicating whether this device is potentially in use by another app.
    /// This uses a workaround, since the MediaCapture API does not provide a list of potential processes
    /// using the device.
    /// (It uses the Enumeration of MediaFrameGroups - Powercycling the device seems to just pause it in Windows' world.)
    /// </summary>
    /// <value>
    /// <c>true</c> if this device is potentially in use by another app; otherwise, <c>false</c>.
    /// </value>
    bool IsPotentiallyInUseByOtherApp { get; set; }

    /// <summary>
    /// Occurs when the potential in use property changes.
    /// </summary>
    event EventHandler? IsPotentiallyInUseByOtherAppChanged;

    /// <summary>
    /// Initializes the device asynchronously.
    /// </summary>
    Task<VideoDeviceStatus> InitializeAsync();

    /// <summary>
    /// Uninitializes the device asynchronously.
    /// </summary>
    Task UninitializeAsync();

    /// <summary>
    /// Executes a method on the device handles. The timeout parameter defines how long the action should wait to access the device.
    /// If it couldn't be executed, an InvalidOperationException will be thrown.
    /// </summary>
    /// <param name="func">The function which executes behind the handles.</param>
    /// <param name="timeout">The timeout to wait for the device to execute the action or null for an unlimited wait.</param>
    Task<T> ExecuteOnDeviceAsync<T>(Func<EGAVDS_DEVICE_HANDLE, T> func, TimeSpan? timeout = default, [CallerMemberName] string callerMemberName = "");

    /// <summary>
    /// Tries to set the matching audio device, corresponding to this video device.
    /// </summary>
    /// <param name="audioDevice">The model to set as an audio device.</param>
    bool TrySetMatchingAudioDevice(IAudioDeviceModel audioDevice);

    /// <summary>
    /// Tries to clear the matching audio device, corresponding to this video device.
    /// </summary>
    /// <param name="audioDevice">The model to clear the matching audio device.</param>
    bool ClearMatchingAudioDevice(IAudioDeviceModel audioDevice);

    /// <summary>
    /// Updates the firmware updating state and cancels device operations if required.
    /// </summary>
    /// <param name="isUpdatingFirmware">Determines whether the device is currently updating its firmware.</param>
    /// <param name="cancellationToken"></param>
    Task UpdateFirmwareUpdateStatusAsync(bool isUpdatingFirmware, CancellationToken cancellationToken);

    /// <summary>
    /// Gets the audio input selection that most recently succeeded for this device. If this was not set before,
    /// returns <see cref="EGAVDS_AUDIO_INPUT.EGAVDS_Audio_Embedded"/>.
    /// </summary>
    EGAVDS_AUDIO_INPUT AudioInputSelection { get; }

    /// <summary>
    /// Reads the active audio input from the device. AudioInputSelection instead holds the last
    /// selection that succeeded.
    /// </summary>
    Task<EGAVDS_AUDIO_INPUT> GetAudioInputSelectionAsync();

    /// <summary>
    /// Current color range setting of the capture device.
    /// </summary>
    Task<EGAVDS_COLOR_RANGE> GetColorRangeAsync();

    /// <summary>
    /// Current EDID mode of the device.
    /// </summary>
    Task<EGAVDS_EDID_MODE> GetEDIDModeAsync();

    /// <summary>Whether the device's EDID offers a VRR switch.</summary>
    Task<bool> RequiresVRRSwitchAsync();

    /// <summary>Current VRR mode of the device's EDID.</summary>
    Task<EGAVDS_EDID_VRR_MODE> GetEDIDVRRModeAsync();

    /// <summary>Sets the VRR mode of the device's EDID; false when the device refused it.</summary>
    Task<bool> SetEDIDVRRModeAsync(EGAVDS_EDID_VRR_MODE vrrMode);

    /// <summary>
    /// Holds back camera property change events until the returned handle is disposed, e.g.
    /// while several properties are written at once.
    /// </summary>
    IDisposable DeferCameraPropertyChanged();

    /// <summary>
    /// Whether hardware HDR tonemapping is currently on in the device.
    /// </summary>
    Task<bool> GetIsHDRTonemappingEnabledAsync();

    /// <summary>
    /// Gain together with its min, max and default range, so the UI can scale a slider without
    /// another call.
    /// </summary>
    Task<(long gain, long min, long max, long @default)> GetLineInAudioGainAsync();

    /// <summary>
    /// The Is*SupportedAsync checks differ by device; call them before the matching get or set.
    /// </summary>
    Task<bool> IsAudioInputSelectionSupportedAsync();

    /// <summary>
    /// Whether the device supports selecting a color range.
    /// </summary>
    Task<bool> IsColorRangeSupportedAsync();

    /// <summary>
    /// Whether the device supports switching EDID mode.
    /// </summary>
    Task<bool> IsEDIDModeSupportedAsync();

    /// <summary>
    /// Whether the device can tonemap HDR in hardware.
    /// </summary>
    Task<bool> IsHDRTonemappingSupportedAsync();

    /// <summary>
    /// Whether line-in gain can be adjusted on this device.
    /// </summary>
    Task<bool> IsLineInAudioGainControlSupportedAsync();

    /// <summary>
    /// Returns false when the device rejects the input. AudioInputSelection changes only when this
    /// succeeds.
    /// </summary>
    Task<bool> SetAudioInputSelectionAsync(EGAVDS_AUDIO_INPUT audioInput);

    /// <summary>
    /// Returns false when the device rejects the color range.
    /// </summary>
    Task<bool> SetColorRangeAsync(EGAVDS_COLOR_RANGE colorRange);

    /// <summary>
    /// Returns false when the device rejects the mode.
    /// </summary>
    Task<bool> SetEDIDModeAsync(EGAVDS_EDID_MODE edidMode);

    /// <summary>
    /// Overload that applies the EDID from a file instead of a mode value.
    /// </summary>
    Task<bool> SetEDIDModeAsync(string file);

    /// <summary>
    /// Turns hardware tonemapping on or off; how it combines with software tonemapping follows
    /// TonemappingMode.
    /// </summary>
    Task<bool> SetIsHDRTonemappingEnabledAsync(bool isEnabled);

    /// <summary>
    /// The value is expected within the min and max from GetLineInAudioGainAsync.
    /// </summary>
    Task<bool> SetLineInAudioGainAsync(long audioGain);

    /// <summary>
    /// Check this before using the picture setting calls.
    /// </summary>
    Task<bool> IsPictureSettingsSupportedAsync();

    /// <summary>
    /// Returns null when the setting cannot be read; otherwise returns the value with its range.
    /// </summary>
    Task<(int value, int min, int max)?> GetPictureSettingAsync(CapturePictureSetting setting);

    /// <summary>
    /// The value is expected within the range from GetPictureSettingAsync.
    /// </summary>
    Task<bool> SetPictureSettingAsync(CapturePictureSetting setting, int value);

    /// <summary>
    /// Custom EDIDs stored on the device itself.
    /// </summary>
    Task<IList<EDIDRecord>> GetCustomEDIDListAsync();

    /// <summary>
    /// Writes an EDID to the device. The token allows an in-progress write to be cancelled.
    /// </summary>
    Task<bool> SetEDIDAsync(EDIDRecord edid, CancellationToken cancellationToken = default);

    /// <summary>
    /// The EDID that is currently active on the device.
    /// </summary>
    Task<EDIDRecord> GetEDIDAsync();

    /// <summary>
    /// The device factory EDID, used to mark IEDIDModel.IsDefault.
    /// </summary>
    Task<EDIDRecord> GetDefaultEDIDAsync();

    /// <summary>
    /// Whether hardware tonemapping is switched back on when the device is uninitialized.
    /// </summary>
    bool GetRestoreHardwareTonemappingOnUninitialize();

    /// <summary>
    /// Controls whether UninitializeAsync puts hardware tonemapping back for other apps.
    /// </summary>
    void SetRestoreHardwareTonemappingOnUninitialize(bool isEnabled);

    /// <summary>
    /// Clears a pending cold boot after the user dismissed its notice.
    /// </summary>
    Task DismissColdBootPendingAsync();

    /// <summary>
    /// Gets a value indicating whether this device is a camera.
    /// </summary>
    bool IsCameraDevice { get; }

    /// <summary>
    /// Gets a value indicating whether this device supports shared mode.
    /// </summary>
    bool IsSharedModeSupported { get; }

    /// <summary>
    /// Occurs when a camera property has changed.
    /// </summary>
    event EventHandler<CameraPropertyChangedEventArgs> CameraPropertyChanged;
}

internal partial interface IVideoDeviceModel
{
    /// <summary>
    /// Executes a method on the camera device handles. The timeout parameter defines how long the action should wait to access the device.
    /// If it couldn't be executed, an InvalidOperationException will be thrown.
    /// </summary>
    /// <param name="func">The function which executes behind the handles.</param>
    /// <param name="timeout">The timeout to wait for the device to execute the action or null for an unlimited wait.</param>
    Task<T> ExecuteOnDeviceAsync<T>(Func<CAMERA_DEVICE_HANDLE, T> func, TimeSpan? timeout = default, [CallerMemberName] string callerMemberName = "");

    /// <summary>
    /// Gets a value at runtime from the UVC Device parameters.
    /// </summary>
    /// <param name="inUVCPropertyId">The UVC command type. From an enum in Camera.h - enum CAMERA_UVC_PROPERTY_ID.</param>
    /// <returns>The value requested as an int, or -1 (for failed).</returns>
    Task<CAMERA_UVC_PROPERTY> Camera_GetUVCPropertyAsync(CAMERA_UVC_PROPERTY_ID inUVCPropertyId);

    /// <summary>
    /// Saves the current values of the UVC Device parameters to the devices' default settings.
    /// </summary>
    /// <returns>The saved value (true/false)</returns>
    Task<bool> Camera_SaveSettingsToDefaultAsync();

    /// <summary>
    /// Resets the device parameters to the factory defaults.
    /// </summary>
    /// <returns>The reset value (true/false)</returns>
    Task<bool> Camera_ResetToFactoryDefaultsAsync();

    /// <summary>
    /// True after UVC writes until the camera's default settings are saved.
    /// </summary>
    bool HasUnsavedCameraSettings { get; }

    /// <summary>
    /// Raised when <see cref="HasUnsavedCameraSettings"/> changes.
    /// </summary>
    event EventHandler UnsavedCameraSettingsChanged;

    /// <summary>
    /// Gets the behavior (read capabilities) as it relates to the C&amp;C Camera UI on a requested property.
    /// </summary>
    /// <param name="inUVCPropertyId">The UVC ip property.</param>
    /// <returns>The behavior of the UI omn a requested property.</returns>
    Task<Obvoto.Studio.Common.Services.CameraUiProperty> Camera_GetUVCPropertyUIAsync(CAMERA_UVC_PROPERTY_ID inUVCPropertyId);

    /// <summary>
    /// Gets the actual applied values (which will include min/max for sliders and defined values for Combo.
    /// Similar to the list that colors &amp; audio uses for combobox list.
    /// </summary>
    /// <param name="inUVCPropertyId">The UVC ip property.</param>
    /// <returns>A reachable value.</returns>
    Task<IReadOnlyList<Obvoto.Studio.Common.Services.CameraUiReachableValue>> Camera_GetUVCPropertyUIValuesAsync(CAMERA_UVC_PROPERTY_ID inUVCPropertyId);

    /// <summary>
    /// Sets a value which is immediately applied to the Device.
    /// </summary>
    /// <param name="inUVCPropertyId">The UVC command type. From an enum in Camera.h - enum CAMERA_UVC_PROPERTY_ID.</param>
    /// <param name="value">The value to set.</param>
    /// <returns>The value requested (true/false).</returns>
    Task<bool> Camera_SetUVCPropertyAsync(CAMERA_UVC_PROPERTY_ID inUVCPropertyId, int value);

    /// <summary>
    /// From the UI - sets a value based on what UI values are specified in HW UVC for the device.
    /// It's expected that an enum is used for these
    /// instead (i.e. -1 to +1), which is different from the native value in the UVC device (i.e. can be 0,500,1000  or 0,400,500 or whatever)
    /// This function will convert that for the caller requiring an enum as opposed to the native value.  
    /// Note: Also very similar to below function as well, but via the derived uses value.
    /// </summary>
    /// <param name="inUVCPropertyId">The UVC command type. From an enum in Camera.h - enum CAMERA_UVC_PROPERTY_ID.</param>
    /// <param name="value">The value to set. This is manually set using double for use with the slider from the derived UI</param> 
    /// <returns>The value requested (true/false)</returns>
    Task<bool> Camera_SetUVCValueUIAsync(CAMERA_UVC_PROPERTY_ID inUVCPropertyId, double value);

    /// <summary>
    /// Set a property's Manual or Auto flag.
    /// </summary>
    /// <param name="inUVCPropertyId">The UVC command type. From an enum in Camera.h - enum CAMERA_UVC_PROPERTY_ID.</param>
    /// <param name="value">The value to set.</param>
    /// <returns>The requested set value (true/false).</returns>
    Task<bool> Camera_SetUVCAutoAsync(CAMERA_UVC_PROPERTY_ID inUVCPropertyId, bool value);

    /// <summary>
    /// Gets the camera capabilities / what the device supports.
    /// </summary>
    /// <returns>The capabilities flags as a bitmask, or null on failure.</returns>
    Task<uint?> Camera_GetCapabilitiesAsync();

    /// <summary>
    /// True when the matching <see cref="CameraCapabilitiesFlags"/> bit is set.
    /// </summary>
    Task<bool> Camera_HasCapabilityAsync(uint capabilityFlag);

    /// <summary>
    /// Gets the supported capabilities on the camera.
    /// </summary>
    /// <returns>A boolean mask with the flags supported by the device.</returns>
    Task<uint?> Camera_GetSupportedOneTimeAutoFlagsAsync();

    /// <summary>
    /// Checks if the specified flag is supported.
    /// </summary>
    /// <param name="flag">The flag to check.</param>
    Task<bool> Camera_SupportsOneTimeAutoAsync(uint flag);

    /// <summary>
    /// Triggers immediate adjustments (“one-off auto”) for one OR MORE settings at once.
    ///
    /// How to use:
    ///   Pass a single dedicated flag (e.g. CAMERA_OT_AUTO_FLAG_WHITE_BALANCE) to update one setting, or
    ///   Pass multiple flags (by bitwise OR’ing them together) to update several at the exact same moment.
    ///
    /// In short: If you only need to recalibrate one thing, pass that one flag.
    /// </summary>
    /// <param name="flags">Flags which can be set via <see cref="CameraOneTimeFlags"/>' constants.</param>
    /// <returns>True if the request was sent successfully, otherwise false (e.g. not supported/not allowed to trigger).</returns>
    Task<bool> Camera_TriggerOneTimeAutoAsync(uint flags);

    /// <summary>
    /// Supported via auto-lock on a certain device on Cam Link 4K devices.
    /// This updates the UI element state accordingly.
    /// </summary>
    /// <param name="inUVCPropertyId">The UVC property to check the device for.</param>
    /// <returns>True if successful, otherwise false.</returns>
    Task<bool> Camera_IsPropertyAutoLockSupportedAsync(CAMERA_UVC_PROPERTY_ID inUVCPropertyId);

    /// <summary>
    /// Gets whether a specific property is locked to Auto.
    /// </summary>
    /// <param name="inUVCPropertyId">The UVC property to check the device for.</param>
    /// <returns>True if successful, otherwise false.</returns>
    Task<bool> Camera_GetPropertyAutoLockAsync(CAMERA_UVC_PROPERTY_ID inUVCPropertyId);

    /// <summary>
    /// Sets a specific UVC property to Auto on a certain device on Cam Link 4K devices.
    /// </summary>
    /// <param name="inUVCPropertyId">The property to lock.</param>
    /// <param name="value">True to lock to Auto, false to unlock and allow manual control.</param>
    /// <returns>True if successful, otherwise false.</returns>
    Task<bool> Camera_SetPropertyAutoLockAsync(CAMERA_UVC_PROPERTY_ID inUVCPropertyId, bool value);
}

/// <summary>
/// Frame preset (PTZ) API — kept separate from the UVC property API surface.
/// </summary>
internal partial interface IVideoDeviceModel
{
    /// <summary>
    /// Applies a frame preset (PTZ) with smooth transition.
    /// </summary>
    /// <param name="index">The index of the preset to apply</param>
    /// <returns>True on success, false otherwise.</returns>
    Task<bool> Camera_SetFramePresetAsync(int index);

    /// <summary>
    /// Saves the current framing to a frame preset.
    /// </summary>
    /// <param name="index">The index of the preset. (0-2)</param>
    /// <returns>True on success, false otherwise.</returns>
    Task<bool> Camera_SaveFramePresetAsync(int index);

    /// <summary>
    /// Gets the index of the current frame preset using current PTZ position.
    /// </summary>
    /// <returns>Index of the frame preset</returns>
    Task<int> Camera_GetFramePresetIndexFromPTZAsync();

    /// <summary>
    /// Gets whether PTZ transition is in progress.
    /// </summary>
    /// <returns>returns true if transition is progress else false</returns>
    Task<bool> Camera_IsFramePresetTransitioningAsync();

    /// <summary>
    /// Fetches the specified Frame preset from the device.
    /// </summary>
    /// <param name="index">The preset index.</param>
    /// <returns>A valid preset or null (error)</returns>
    Task<CameraFramePreset> Camera_GetFramePresetAsync(int index);

    /// <summary>
    /// Sets the name of the specified frame preset.
    /// </summary>
    /// <param name="index">The preset index.</param>
    /// <param name="name">The name to set.</param>
    /// <returns>True on success, false otherwise.</returns>
    Task<bool> Camera_SetFramePresetNameAsync(int index, string name);

    /// <summary>
    /// Gets the index of the currently selected frame preset.
    /// </summary>
    /// <returns>The frame preset index if a valid preset is active, otherwise -1.</returns>
    Task<int> Camera_GetSelectedFramePresetIndexAsync();

    /// <summary>
    /// Checks if the device supports frame presets.
    /// </summary>
    /// <returns>True if the device supports frame presets (id != -1), otherwise false.</returns>
    Task<bool> Camera_HasFramePresetsAsync();

    /// <summary>
    /// Sets the manual focus from a preset.
    /// </summary>
    /// <param name="preset">The preset to set.</param>
    /// <returns>True on success, false otherwise.</returns>
    Task<bool> Camera_SetFocusPresetAsync(CAMERA_FOCUS_PRESET preset);

    /// <summary>
    /// Saves the current manual focus as a preset.
    /// </summary>
    /// <param name="preset">The preset which should be overwritten.</param>
    /// <returns>True on success, false otherwise.</returns>
    Task<bool> Camera_SaveFocusPresetAsync(CAMERA_FOCUS_PRESET preset);

    /// <summary>
    /// Sets the manual focus from a preset.
    /// </summary>
    /// <returns>The preset that is currently in use; or null, if failure.</returns>
    Task<CAMERA_FOCUS_PRESET?> Camera_GetFocusPresetIndexFromDeviceAsync();
}

/// <summary>
/// Sensor binning — kept separate from the UVC property API surface.
/// </summary>
internal partial interface IVideoDeviceModel
{
    /// <summary>
    /// Gets the camera binning mode setting.
    /// </summary>
    /// <returns>
    /// Failure: WithData se_Unknown and sets 0 for bitfield. Success: se_None, -&gt; bit field has some value set.
    /// Use one or more of the <code>CAMERA_BIT_*</code> excluding it's mask value to set the bitfield and then pass it to SetBinningModeAsync.
    /// </returns>
    Task<CAMERA_BINNING_MODE_SETTINGS> Camera_GetBinningModeAsync();

    /// <summary>
    /// Sets the device's binning mode settings.
    /// </summary>
    /// <param name="bitfield">The desired binning mode, outlined in ObvotoUvcCommands.h; top bit as of now used to specify if you want this to overwrite
    /// the default settings on the device.</param>
    /// <returns>True on success, false otherwise.</returns>
    Task<bool> Camera_SetBinningModeAsync(ushort bitfield);
}
