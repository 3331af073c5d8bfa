/*
 * Wraps a native event-tracking library for managed callers through the ObvotoEventtrackingPINVOKE
 * entry points. EET_TestEventDataFactory holds a native pointer together with an ownership flag.
 * Its static methods each ask the native side for a prebuilt sample event and hand the returned
 * pointer to a new TrackingData. ObvotoEventtracking is a set of static lookups that turn managed
 * enum values into display strings by passing each value's integer across the boundary. Every call
 * here forwards straight to native code, so event contents and string text come from there; the
 * managed side adds only casting, wrapping and lifetime handling.
 */
namespace Obvoto.EventTracking
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Owns or borrows one native factory object. The pointer lives in swigCPtr, and swigCMemOwn
	/// decides whether disposal deletes it. The sample-event methods are static and never touch
	/// that pointer, so they work without an instance.
	/// </summary>
	public class EET_TestEventDataFactory : IDisposable
	{
		/// <summary>
		/// HandleRef pairs the native pointer with this wrapper, so the wrapper stays reachable
		/// while the pointer is in use during a platform call. A zero handle marks the wrapper as
		/// disposed or released.
		/// </summary>
		private HandleRef swigCPtr;
		/// <summary>
		/// True when this wrapper is responsible for deleting the native object. Dispose and
		/// swigRelease clear it, so each wrapper attempts the native delete at most once.
		/// </summary>
		protected bool swigCMemOwn;
		/// <summary>
		/// Internal, so only code in this assembly can wrap an existing pointer. Pass cMemoryOwn
		/// false when another owner deletes the object; otherwise disposal will delete it.
		/// </summary>
		internal EET_TestEventDataFactory(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		/// <summary>
		/// Borrows the handle for a native call without changing ownership. A null wrapper becomes
		/// a zero handle, so native code receives a null pointer rather than the call throwing
		/// here.
		/// </summary>
		internal static HandleRef getCPtr(EET_TestEventDataFactory obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		/// <summary>
		/// Hands ownership of the native object to the caller. The returned handle still points at
		/// the live object, while this wrapper is left empty and will never delete it. A null
		/// wrapper yields a zero handle.
		/// </summary>
		internal static HandleRef swigRelease(EET_TestEventDataFactory obj) {
			if (obj != null) {
				// A borrowed object cannot be handed on, since this wrapper never had the right to
				// delete it.
				if (!obj.swigCMemOwn)
					throw new ApplicationException("Cannot release ownership as memory is not owned");
				HandleRef ptr = obj.swigCPtr;
				// Cleared before Dispose, so Dispose skips the native delete and only zeroes the
				// handle. In the reverse order the pointer being returned would already be freed.
				obj.swigCMemOwn = false;
				// Because ownership is already cleared, Dispose now only zeroes this wrapper's
				// handle and suppresses its finalizer. The local copy taken above keeps the
				// pointer for the return.
				obj.Dispose();
				return ptr;
			} else {
				return new HandleRef(null, IntPtr.Zero);
			}
		}

		/// <summary>
		/// Runs only when Dispose was never called, because Dispose suppresses finalization. It
		/// still deletes an owned native object so that object is not leaked.
		/// </summary>
		~EET_TestEventDataFactory() {
			Dispose(false);
		}

		public void Dispose() {
			Dispose(true);
			// Once the native object is gone the finalizer has nothing left to do, so suppressing
			// it avoids a needless pass on the finalizer thread.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The disposing argument is not read, so explicit disposal and finalization take the same
		/// path. An override should call this base method so the native object is still released.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			// Locking on the instance keeps two concurrent calls from both seeing an owned,
			// non-zero handle and deleting the native object twice.
			lock(this) {
				// A zero handle means the wrapper was already disposed or released, which makes
				// repeated Dispose calls do nothing.
				if (swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						// The flag is cleared before the delete, so even if the delete call
						// throws, a later Dispose will not try to delete again.
						swigCMemOwn = false;
						// The wrapper is passed as a HandleRef, so it stays reachable for the
						// duration of the native delete.
						ObvotoEventtrackingPINVOKE.delete_EET_TestEventDataFactory(swigCPtr);
					}
					// The handle is zeroed whether or not this wrapper owned the object, so a
					// borrowed pointer is dropped too. After this, getCPtr on this wrapper yields
					// a null pointer.
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
			}
		}

		/// <summary>
		/// Each static method of this shape calls one native factory function and wraps the
		/// returned pointer in a new TrackingData. It passes true as the second argument, the same
		/// value the public constructor below passes as cMemoryOwn for an object it creates. What
		/// the sample event contains is decided entirely on the native side.
		/// </summary>
		public static TrackingData DeviceConnectedDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_DeviceConnectedDummy(), true);
		}

		public static TrackingData DeviceDisconnectedDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_DeviceDisconnectedDummy(), true);
		}

		public static TrackingData VideoDeviceInitializedDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_VideoDeviceInitializedDummy(), true);
		}

		public static TrackingData VideoDeviceInitializedExtendedDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_VideoDeviceInitializedExtendedDummy(), true);
		}

		public static TrackingData VideoDeviceInputFormatChangedDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_VideoDeviceInputFormatChangedDummy(), true);
		}

		public static TrackingData VideoDeviceSignalStateChangedDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_VideoDeviceSignalStateChangedDummy(), true);
		}

		public static TrackingData VideoDeviceStreamingStateChangedDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_VideoDeviceStreamingStateChangedDummy(), true);
		}

		public static TrackingData VideoDeviceSettingsFlashedToDeviceDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_VideoDeviceSettingsFlashedToDeviceDummy(), true);
		}

		public static TrackingData AudioDeviceInitializedDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_AudioDeviceInitializedDummy(), true);
		}

		public static TrackingData AudioDeviceInitializedExtendedDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_AudioDeviceInitializedExtendedDummy(), true);
		}

		public static TrackingData PrompterDeviceOnOffStateChangedDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_PrompterDeviceOnOffStateChangedDummy(), true);
		}

		public static TrackingData PrompterModeChangedDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_PrompterModeChangedDummy(), true);
		}

		public static TrackingData PrompterScrollModeChangedDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_PrompterScrollModeChangedDummy(), true);
		}

		public static TrackingData PrompterScriptChannelSelectedDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_PrompterScriptChannelSelectedDummy(), true);
		}

		public static TrackingData PrompterScriptChannelAddedRemovedDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_PrompterScriptChannelAddedRemovedDummy(), true);
		}

		public static TrackingData StreamDeckInterfaceStartedStoppedDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_StreamDeckInterfaceStartedStoppedDummy(), true);
		}

		public static TrackingData StreamDeckCommunicationStartedOrLostDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_StreamDeckCommunicationStartedOrLostDummy(), true);
		}

		public static TrackingData DeviceSelectedDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_DeviceSelectedDummy(), true);
		}

		public static TrackingData VideoStartStopRecordingDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_VideoStartStopRecordingDummy(), true);
		}

		public static TrackingData VideoStartStopRecordingExtendedDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_VideoStartStopRecordingExtendedDummy(), true);
		}

		public static TrackingData VideoPreviewStartStopPauseDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_VideoPreviewStartStopPauseDummy(), true);
		}

		public static TrackingData VideoPreviewDestinationChangedDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_VideoPreviewDestinationChangedDummy(), true);
		}

		public static TrackingData VideoSnapShotTakenDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_VideoSnapShotTakenDummy(), true);
		}

		public static TrackingData PerformanceVideoDeviceReadyDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_PerformanceVideoDeviceReadyDummy(), true);
		}

		public static TrackingData PerformancePrompterDeviceReadyDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_PerformancePrompterDeviceReadyDummy(), true);
		}

		public static TrackingData PerformanceUIReadyDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_PerformanceUIReadyDummy(), true);
		}

		public static TrackingData PerformanceAppLogicInitializedDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_PerformanceAppLogicInitializedDummy(), true);
		}

		public static TrackingData UsageViewSelectedDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_UsageViewSelectedDummy(), true);
		}

		public static TrackingData WaveLinkSnapshotDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_WaveLinkSnapshotDummy(), true);
		}

		public static TrackingData WaveCastSnapshotDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_WaveCastSnapshotDummy(), true);
		}

		public static TrackingData PrompterChatLoginDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_PrompterChatLoginDummy(), true);
		}

		/// <summary>
		/// Variants ending in For take an enum and pass its integer value, so the managed enum
		/// values must line up with the native ones. The cast does no range check: a value outside
		/// the defined members reaches native code unchanged.
		/// </summary>
		public static TrackingData PrompterChatLoginDummyFor(ChatProvider inProvider) {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_PrompterChatLoginDummyFor((int)inProvider), true);
		}

		public static TrackingData VideoStartStopRecordingStoppedDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_VideoStartStopRecordingStoppedDummy(), true);
		}

		public static TrackingData VideoStartStopRecordingExtendedStoppedDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_VideoStartStopRecordingExtendedStoppedDummy(), true);
		}

		public static TrackingData VideoStartStopRecordingExtendedFullStoppedDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_VideoStartStopRecordingExtendedFullStoppedDummy(), true);
		}

		public static TrackingData VideoDeviceSignalStateChangedNoSignalDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_VideoDeviceSignalStateChangedNoSignalDummy(), true);
		}

		public static TrackingData PrompterDeviceOffDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_PrompterDeviceOffDummy(), true);
		}

		public static TrackingData StreamDeckInterfaceStoppedDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_StreamDeckInterfaceStoppedDummy(), true);
		}

		public static TrackingData StreamDeckCommunicationLostDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_StreamDeckCommunicationLostDummy(), true);
		}

		/// <summary>
		/// The same StartStopPausedState type drives both this preview sample and the
		/// streaming-state sample below. Each passes the state as an integer to its own native
		/// function.
		/// </summary>
		public static TrackingData VideoPreviewStartStopPauseDummyFor(StartStopPausedState inState) {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_VideoPreviewStartStopPauseDummyFor((int)inState), true);
		}

		public static TrackingData VideoDeviceStreamingStateChangedDummyFor(StartStopPausedState inState) {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_VideoDeviceStreamingStateChangedDummyFor((int)inState), true);
		}

		public static TrackingData PrompterModeChangedDummyFor(PrompterMode inMode) {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_PrompterModeChangedDummyFor((int)inMode), true);
		}

		public static TrackingData PrompterScrollModeChangedDummyFor(PrompterScrollMode inMode) {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_PrompterScrollModeChangedDummyFor((int)inMode), true);
		}

		public static TrackingData VideoPreviewDestinationChangedDummyFor(PreviewRenderTarget inTarget) {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_VideoPreviewDestinationChangedDummyFor((int)inTarget), true);
		}

		public static TrackingData AudioDeviceInitializedExtendedVectorDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_AudioDeviceInitializedExtendedVectorDummy(), true);
		}

		public static TrackingData VideoDeviceInitializedExtendedFullDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_VideoDeviceInitializedExtendedFullDummy(), true);
		}

		public static TrackingData VideoDeviceInputFormatChangedFullDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_VideoDeviceInputFormatChangedFullDummy(), true);
		}

		public static TrackingData AudioDeviceInitializedExtendedFullDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_AudioDeviceInitializedExtendedFullDummy(), true);
		}

		public static TrackingData VideoDeviceStreamingStateChangedEndedDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_VideoDeviceStreamingStateChangedEndedDummy(), true);
		}

		public static TrackingData VideoDeviceStreamingStateChangedCamLinkDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_VideoDeviceStreamingStateChangedCamLinkDummy(), true);
		}

		public static TrackingData PrompterDeviceInitializedDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_PrompterDeviceInitializedDummy(), true);
		}

		public static TrackingData PrompterDeviceInitializedDisplayLinkDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_PrompterDeviceInitializedDisplayLinkDummy(), true);
		}

		public static TrackingData VirtualPrompterInitializedDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_VirtualPrompterInitializedDummy(), true);
		}

		public static TrackingData RecordingSummaryDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_RecordingSummaryDummy(), true);
		}

		public static TrackingData PrompterSessionSummaryDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_PrompterSessionSummaryDummy(), true);
		}

		public static TrackingData PrompterSessionSummaryNoVoiceSyncDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_PrompterSessionSummaryNoVoiceSyncDummy(), true);
		}

		public static TrackingData ControlActionsSummaryDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_ControlActionsSummaryDummy(), true);
		}

		public static TrackingData UsageViewSelectedInfoScreenDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_UsageViewSelectedInfoScreenDummy(), true);
		}

		public static TrackingData VideoStartStopRecordingExtendedWithDeviceDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_VideoStartStopRecordingExtendedWithDeviceDummy(), true);
		}

		public static TrackingData VideoStartStopRecordingExtendedWithDeviceStoppedDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_VideoStartStopRecordingExtendedWithDeviceStoppedDummy(), true);
		}

		public static TrackingData VideoStartStopRecordingExtendedOutcomeStoppedDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_VideoStartStopRecordingExtendedOutcomeStoppedDummy(), true);
		}

		public static TrackingData VideoStartStopRecordingExtendedNoFileStoppedDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_VideoStartStopRecordingExtendedNoFileStoppedDummy(), true);
		}

		public static TrackingData VideoStartStopRecordingExtendedDeviceDisconnectedStoppedDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_VideoStartStopRecordingExtendedDeviceDisconnectedStoppedDummy(), true);
		}

		public static TrackingData SettingsSnapshotDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_SettingsSnapshotDummy(), true);
		}

		public static TrackingData SettingsSnapshotEmptyDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_SettingsSnapshotEmptyDummy(), true);
		}

		public static TrackingData ScriptImportedDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_ScriptImportedDummy(), true);
		}

		public static TrackingData ScriptImportedCameraHubDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_ScriptImportedCameraHubDummy(), true);
		}

		public static TrackingData ScriptSavedDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_ScriptSavedDummy(), true);
		}

		public static TrackingData ScriptSavedNewDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_ScriptSavedNewDummy(), true);
		}

		public static TrackingData VideoStartStopRecordingExtendedWaveLinkDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_VideoStartStopRecordingExtendedWaveLinkDummy(), true);
		}

		public static TrackingData VideoStartStopRecordingTracking2Dummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_VideoStartStopRecordingTracking2Dummy(), true);
		}

		public static TrackingData VideoStartStopRecordingTracking2StoppedDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_VideoStartStopRecordingTracking2StoppedDummy(), true);
		}

		public static TrackingData CameraHudToggledDummy() {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_CameraHudToggledDummy(), true);
		}

		/// <summary>
		/// Like CameraHudToggledDummy, but the caller chooses the mode, which is passed as its
		/// integer value. In the parameterless version the mode is chosen on the native side.
		/// </summary>
		public static TrackingData CameraHudToggledDummyFor(CameraHudMode inMode) {
			return new TrackingData(ObvotoEventtrackingPINVOKE.EET_TestEventDataFactory_CameraHudToggledDummyFor((int)inMode), true);
		}

		/// <summary>
		/// Creates a new native factory object and owns it, so Dispose deletes it. Chaining to the
		/// internal constructor keeps the pointer and flag setup in one place. None of the static
		/// sample methods need this instance.
		/// </summary>
		public EET_TestEventDataFactory() : this(ObvotoEventtrackingPINVOKE.new_EET_TestEventDataFactory(), true) {
		}

	}

	/// <summary>
	/// A stateless set of static lookups, apart from one read-only field, that map enum values to
	/// names. Each forwards the value's integer to a matching native function. The text for any
	/// value, including values outside an enum's defined members, is whatever the matching
	/// ObvotoEventtrackingPINVOKE function returns.
	/// </summary>
	public class ObvotoEventtracking {
		public static string GetStringForPrompterMode(PrompterMode inOption) {
			return ObvotoEventtrackingPINVOKE.GetStringForPrompterMode((int)inOption);
		}

		public static string GetStringForPrompterScrollMode(PrompterScrollMode inOption) {
			return ObvotoEventtrackingPINVOKE.GetStringForPrompterScrollMode((int)inOption);
		}

		public static string GetRenderTargetName(PreviewRenderTarget inTarget) {
			return ObvotoEventtrackingPINVOKE.GetRenderTargetName((int)inTarget);
		}

		public static string GetChatProviderName(ChatProvider inProvider) {
			return ObvotoEventtrackingPINVOKE.GetChatProviderName((int)inProvider);
		}

		public static string GetPrompterDisplayConnectionName(PrompterDisplayConnection inConnection) {
			return ObvotoEventtrackingPINVOKE.GetPrompterDisplayConnectionName((int)inConnection);
		}

		public static string GetScriptFormatName(ScriptFormat inFormat) {
			return ObvotoEventtrackingPINVOKE.GetScriptFormatName((int)inFormat);
		}

		public static string GetScriptOriginName(ScriptOrigin inOrigin) {
			return ObvotoEventtrackingPINVOKE.GetScriptOriginName((int)inOrigin);
		}

		public static string GetAudioDeviceTypeName(AudioDeviceType inDeviceType) {
			return ObvotoEventtrackingPINVOKE.GetAudioDeviceTypeName((int)inDeviceType);
		}

		public static string GetDeviceConnectionTypeName(DeviceConnection inConnection) {
			return ObvotoEventtrackingPINVOKE.GetDeviceConnectionTypeName((int)inConnection);
		}

		public static string GetDSPSettingTypeName(DSPSettingType inType) {
			return ObvotoEventtrackingPINVOKE.GetDSPSettingTypeName((int)inType);
		}

		/// <summary>
		/// Nested enums such as DSP_EQBandSettings.EQType and AudioDeviceInputData.FXSelectSetting
		/// are converted the same way, by their integer value.
		/// </summary>
		public static string GetEQTypeName(DSP_EQBandSettings.EQType inType) {
			return ObvotoEventtrackingPINVOKE.GetEQTypeName((int)inType);
		}

		public static string GetFXSelectSettingName(AudioDeviceInputData.FXSelectSetting inFXSelectSetting) {
			return ObvotoEventtrackingPINVOKE.GetFXSelectSettingName((int)inFXSelectSetting);
		}

		public static string GetReleaseChannelName(ReleaseChannel inReleaseChannel) {
			return ObvotoEventtrackingPINVOKE.GetReleaseChannelName((int)inReleaseChannel);
		}

		public static string GetColorThemeName(ColorTheme inColorTheme) {
			return ObvotoEventtrackingPINVOKE.GetColorThemeName((int)inColorTheme);
		}

		public static string GetEventName(EventId inId) {
			return ObvotoEventtrackingPINVOKE.GetEventName((int)inId);
		}

		public static string GetDeviceTypeName(DeviceType inDeviceType) {
			return ObvotoEventtrackingPINVOKE.GetDeviceTypeName((int)inDeviceType);
		}

		/// <summary>
		/// Takes the same DeviceType as GetDeviceTypeName but calls a different native function.
		/// One device value can therefore yield both a type name and a category name.
		/// </summary>
		public static string GetDeviceCategoryName(DeviceType inDeviceType) {
			return ObvotoEventtrackingPINVOKE.GetDeviceCategoryName((int)inDeviceType);
		}

		public static string GetStartStopPausedName(StartStopPausedState inState) {
			return ObvotoEventtrackingPINVOKE.GetStartStopPausedName((int)inState);
		}

		public static string GetAudioInputName(AudioInput inInput) {
			return ObvotoEventtrackingPINVOKE.GetAudioInputName((int)inInput);
		}

		public static string GetHDMIColorRangeName(HDMIColorRange inColorRange) {
			return ObvotoEventtrackingPINVOKE.GetHDMIColorRangeName((int)inColorRange);
		}

		public static string GetEDIDInputModeName(EDIDInputMode inMode) {
			return ObvotoEventtrackingPINVOKE.GetEDIDInputModeName((int)inMode);
		}

		/// <summary>
		/// Methods ending in String rather than Name follow the same path; only the native function
		/// called differs.
		/// </summary>
		public static string GetFileNumberingString(FileNumbering inFileNumbering) {
			return ObvotoEventtrackingPINVOKE.GetFileNumberingString((int)inFileNumbering);
		}

		public static string GetRecordingQualityString(RecordingQuality inRecordingQuality) {
			return ObvotoEventtrackingPINVOKE.GetRecordingQualityString((int)inRecordingQuality);
		}

		public static string GetAudioSourceName(AudioSource inSource) {
			return ObvotoEventtrackingPINVOKE.GetAudioSourceName((int)inSource);
		}

		public static string GetRecordingResultName(RecordingResult inResult) {
			return ObvotoEventtrackingPINVOKE.GetRecordingResultName((int)inResult);
		}

		public static string GetRecordingStopReasonName(RecordingStopReason inStopReason) {
			return ObvotoEventtrackingPINVOKE.GetRecordingStopReasonName((int)inStopReason);
		}

		public static string GetCameraHudModeName(CameraHudMode inMode) {
			return ObvotoEventtrackingPINVOKE.GetCameraHudModeName((int)inMode);
		}

		public static string GetControlSourceName(ControlSource inSource) {
			return ObvotoEventtrackingPINVOKE.GetControlSourceName((int)inSource);
		}

		public static string GetControlDeviceClassName(ControlDeviceClass inDeviceClass) {
			return ObvotoEventtrackingPINVOKE.GetControlDeviceClassName((int)inDeviceClass);
		}

		public static string GetControlActionKindName(ControlActionKind inKind) {
			return ObvotoEventtrackingPINVOKE.GetControlActionKindName((int)inKind);
		}

		public static string GetWaveCastNetworkTypeName(WaveCastNetworkType inNetworkType) {
			return ObvotoEventtrackingPINVOKE.GetWaveCastNetworkTypeName((int)inNetworkType);
		}

		/// <summary>
		/// Read once from native code when this class's static fields are initialized, no later
		/// than the first use of this field. Because it is readonly, a later change on the native
		/// side is not seen here. The managed side does not interpret the value.
		/// </summary>
		public readonly static int EET_ACTIVATE_TESTDUMMIES = ObvotoEventtrackingPINVOKE.EET_ACTIVATE_TESTDUMMIES_get();
	}

}
