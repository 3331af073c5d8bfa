/*
 * Exposes static factory calls that each ask the native event-tracking library, through
 * ObvotoEventtrackingPINVOKE, for a ready-made value and hand it back as a managed object.
 * Object-returning factories wrap the returned pointer in the matching proxy type and pass true as
 * the second constructor argument, the same position this class's own constructor uses for its
 * memory-ownership flag. Enum-returning factories cast the native integer straight to the enum. An
 * instance of the class itself only holds a native handle plus an ownership flag. Dispose, the
 * finalizer and swigRelease all go through that shared pair to decide whether the native object is
 * deleted.
 */
namespace Obvoto.EventTracking {
    using System;
    using System.Runtime.InteropServices;

    public class EET_TestDataFactory : IDisposable {
        /// <summary>
        /// Native pointer for this instance, held as a HandleRef so the GC keeps this wrapper alive
        /// for the duration of any P/Invoke call that receives it. It becomes IntPtr.Zero once
        /// disposed or released.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// True when this wrapper is responsible for deleting the native object. Dispose clears it
        /// before calling delete, and swigRelease clears it to hand ownership away.
        /// </summary>
        protected bool swigCMemOwn;

        /// <summary>
        /// Both values are stored as given, without checks. A zero cPtr gives a wrapper that
        /// Dispose treats as already empty.
        /// </summary>
        internal EET_TestDataFactory(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// A null wrapper maps to a HandleRef with IntPtr.Zero, so callers can pass a null
        /// reference to native code as a null pointer instead of hitting a NullReferenceException.
        /// </summary>
        internal static HandleRef getCPtr(EET_TestDataFactory obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Transfers ownership of the native object to the caller and returns its handle. A wrapper
        /// that does not own its memory throws ApplicationException, and a null wrapper yields a
        /// zero handle.
        /// </summary>
        internal static HandleRef swigRelease(EET_TestDataFactory obj) {
            if (obj != null) {
                if (!obj.swigCMemOwn)
                    throw new ApplicationException("Cannot release ownership as memory is not owned");
                // The handle is captured before Dispose, because Dispose overwrites swigCPtr with
                // a zero handle.
                HandleRef ptr = obj.swigCPtr;
                // Clearing ownership first makes the following Dispose skip
                // delete_EET_TestDataFactory. The native object stays alive and this wrapper is
                // left empty.
                obj.swigCMemOwn = false;
                obj.Dispose();
                return ptr;
            } else {
                return new HandleRef(null, IntPtr.Zero);
            }
        }

        /// <summary>
        /// Runs only when Dispose was never called, since Dispose suppresses finalization. It
        /// follows the same path as explicit disposal.
        /// </summary>
        ~EET_TestDataFactory() {
            Dispose(false);
        }

        public void Dispose() {
            Dispose(true);
            // Once the native object has been released, the finalizer would find nothing left to
            // do, so it is skipped.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The body takes the same steps whatever the value of disposing. The lock serializes
        /// concurrent calls. A second call finds a zero handle and returns, so repeated disposal
        /// deletes at most once.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                  if (swigCMemOwn) {
                    // Ownership is cleared before delete, so even a reentrant or later call cannot
                    // issue a second delete for the same pointer.
                    swigCMemOwn = false;
                    ObvotoEventtrackingPINVOKE.delete_EET_TestDataFactory(swigCPtr);
                  }
                  // The handle is zeroed whether or not this wrapper owned it. Afterward, getCPtr
                  // returns a zero handle and native calls through this wrapper see a null
                  // pointer.
                  swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
            }
        }

        /// <summary>
        /// Each object factory from here on follows one pattern: call the native function, then
        /// wrap the pointer with the ownership argument set to true. The caller should dispose the
        /// result when the proxy type supports it.
        /// </summary>
        public static DeviceInfoBasic CreateDummyDeviceInfoBasic() {
            return new DeviceInfoBasic(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyDeviceInfoBasic(), true);
        }

        public static DeviceInfo CreateDummyDeviceInfo() {
            return new DeviceInfo(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyDeviceInfo(), true);
        }

        public static AdditionalDeviceInfo CreateDummyAdditionalDeviceInfo() {
            return new AdditionalDeviceInfo(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyAdditionalDeviceInfo(), true);
        }

        public static AdditionalAudioDeviceInfo CreateDummyAdditionalAudioDeviceInfo() {
            return new AdditionalAudioDeviceInfo(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyAdditionalAudioDeviceInfo(), true);
        }

        public static DSPSettingsArray CreateDummyDSPSettingsArray() {
            return new DSPSettingsArray(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyDSPSettingsArray(), true);
        }

        public static AudioDeviceInputArray CreateDummyAudioDeviceInputArray() {
            return new AudioDeviceInputArray(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyAudioDeviceInputArray(), true);
        }

        public static AudioDeviceOutputArray CreateDummyAudioDeviceOutputArray() {
            return new AudioDeviceOutputArray(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyAudioDeviceOutputArray(), true);
        }

        public static FormatInfo CreateDummyFormatInfo() {
            return new FormatInfo(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyFormatInfo(), true);
        }

        public static RecordingInfo CreateDummyRecordingInfo() {
            return new RecordingInfo(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyRecordingInfo(), true);
        }

        public static AdditionalRecordingInfo CreateDummyAdditionalRecordingInfo() {
            return new AdditionalRecordingInfo(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyAdditionalRecordingInfo(), true);
        }

        public static VideoFormat CreateDummyVideoFormat() {
            return new VideoFormat(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyVideoFormat(), true);
        }

        public static PrompterSourceInfo CreateDummyPrompterSourceInfo() {
            return new PrompterSourceInfo(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyPrompterSourceInfo(), true);
        }

        public static WaveLinkSnapshotInfo CreateDummyWaveLinkSnapshotInfo() {
            return new WaveLinkSnapshotInfo(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyWaveLinkSnapshotInfo(), true);
        }

        public static WaveCastSnapshotData CreateDummyWaveCastSnapshotData() {
            return new WaveCastSnapshotData(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyWaveCastSnapshotData(), true);
        }

        /// <summary>
        /// The native integer is cast without range checks, so a value outside the named members of
        /// StartStopPausedState still becomes an enum value. The same holds for the other enum
        /// factories.
        /// </summary>
        public static StartStopPausedState CreateDummyStartStopPausedState() {
            return (StartStopPausedState)ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyStartStopPausedState();
        }

        public static PrompterMode CreateDummyPrompterMode() {
            return (PrompterMode)ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyPrompterMode();
        }

        public static PrompterScrollMode CreateDummyPrompterScrollMode() {
            return (PrompterScrollMode)ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyPrompterScrollMode();
        }

        public static PreviewRenderTarget CreateDummyPreviewRenderTarget() {
            return (PreviewRenderTarget)ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyPreviewRenderTarget();
        }

        /// <summary>
        /// Allocates a new native instance and takes ownership of it, so disposing this object
        /// deletes that instance.
        /// </summary>
        public EET_TestDataFactory() : this(ObvotoEventtrackingPINVOKE.new_EET_TestDataFactory(), true) {
        }

        /// <summary>
        /// The enum is passed to native code as its underlying int value, so its numeric values
        /// must match the native side's numbering.
        /// </summary>
        public static DeviceInfoBasic CreateDummyDeviceInfoBasicForType(DeviceType inDeviceType) {
            return new DeviceInfoBasic(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyDeviceInfoBasicForType((int)inDeviceType), true);
        }

        public static DeviceInfo CreateDummyDeviceInfoForType(DeviceType inDeviceType) {
            return new DeviceInfo(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyDeviceInfoForType((int)inDeviceType), true);
        }

        public static DeviceInfo CreateDummyCaptureDeviceInfo() {
            return new DeviceInfo(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyCaptureDeviceInfo(), true);
        }

        public static DeviceInfo CreateDummyCameraDeviceInfo() {
            return new DeviceInfo(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyCameraDeviceInfo(), true);
        }

        public static DeviceInfo CreateDummyAudioDeviceInfo() {
            return new DeviceInfo(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyAudioDeviceInfo(), true);
        }

        public static DeviceInfo CreateDummyCamLinkDeviceInfo() {
            return new DeviceInfo(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyCamLinkDeviceInfo(), true);
        }

        public static DeviceInfo CreateDummyPrompterDeviceInfo() {
            return new DeviceInfo(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyPrompterDeviceInfo(), true);
        }

        public static DeviceInfo CreateDummyVirtualPrompterDeviceInfo() {
            return new DeviceInfo(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyVirtualPrompterDeviceInfo(), true);
        }

        public static AdditionalDeviceInfo CreateDummyAdditionalDeviceInfoFull() {
            return new AdditionalDeviceInfo(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyAdditionalDeviceInfoFull(), true);
        }

        public static AdditionalAudioDeviceInfo CreateDummyAdditionalAudioDeviceInfoForMicrophone() {
            return new AdditionalAudioDeviceInfo(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyAdditionalAudioDeviceInfoForMicrophone(), true);
        }

        public static DSPSettingsArray CreateDummyDSPSettingsArrayAllEQTypes() {
            return new DSPSettingsArray(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyDSPSettingsArrayAllEQTypes(), true);
        }

        /// <summary>
        /// Returns a vector proxy rather than the array proxy that CreateDummyAudioDeviceInputArray
        /// returns. Both are wrapped as owned.
        /// </summary>
        public static AudioDeviceInputDataVector CreateDummyAudioDeviceInputs() {
            return new AudioDeviceInputDataVector(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyAudioDeviceInputs(), true);
        }

        public static AudioDeviceOutputDataVector CreateDummyAudioDeviceOutputs() {
            return new AudioDeviceOutputDataVector(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyAudioDeviceOutputs(), true);
        }

        public static FormatInfo CreateDummyFormatInfoGameConsole() {
            return new FormatInfo(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyFormatInfoGameConsole(), true);
        }

        /// <summary>
        /// Quality goes to native code as an int, while the HDR flag is passed as a bool unchanged.
        /// </summary>
        public static RecordingInfo CreateDummyRecordingInfoWith(RecordingQuality inQuality, bool inIsHDR) {
            return new RecordingInfo(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyRecordingInfoWith((int)inQuality, inIsHDR), true);
        }

        public static AdditionalRecordingInfo CreateDummyAdditionalRecordingInfoWith(FileNumbering inFileNumbering) {
            return new AdditionalRecordingInfo(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyAdditionalRecordingInfoWith((int)inFileNumbering), true);
        }

        public static AdditionalRecordingInfo CreateDummyAdditionalRecordingInfoFull() {
            return new AdditionalRecordingInfo(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyAdditionalRecordingInfoFull(), true);
        }

        /// <summary>
        /// Both enums are converted to int in argument order (result, then stop reason) before the
        /// native call.
        /// </summary>
        public static AdditionalRecordingInfo CreateDummyAdditionalRecordingInfoWithOutcome(RecordingResult inResult, RecordingStopReason inStopReason) {
            return new AdditionalRecordingInfo(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyAdditionalRecordingInfoWithOutcome((int)inResult, (int)inStopReason), true);
        }

        /// <summary>
        /// The source and input enums travel as ints in that order. Swapping them would compile
        /// whenever both are plain ints on the native side.
        /// </summary>
        public static AdditionalRecordingInfo CreateDummyAdditionalRecordingInfoWithAudio(AudioSource inSource, AudioInput inDeviceAudioInput) {
            return new AdditionalRecordingInfo(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyAdditionalRecordingInfoWithAudio((int)inSource, (int)inDeviceAudioInput), true);
        }

        public static RecordingSummaryData CreateDummyRecordingSummaryData() {
            return new RecordingSummaryData(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyRecordingSummaryData(), true);
        }

        /// <summary>
        /// Uses the two enums nested in PrompterSourceInfo, both cast to int for the native call.
        /// </summary>
        public static PrompterSourceInfo CreateDummyPrompterSourceInfoWith(PrompterSourceInfo.SourceType inType, PrompterSourceInfo.SourceActionType inAction) {
            return new PrompterSourceInfo(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyPrompterSourceInfoWith((int)inType, (int)inAction), true);
        }

        /// <summary>
        /// Like the other enum factories, this one returns a plain value. No native memory is
        /// handed over, so there is nothing to dispose.
        /// </summary>
        public static ChatProvider CreateDummyChatProvider() {
            return (ChatProvider)ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyChatProvider();
        }

        public static PrompterSessionSummaryData CreateDummyPrompterSessionSummaryData() {
            return new PrompterSessionSummaryData(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyPrompterSessionSummaryData(), true);
        }

        public static ScriptImportedData CreateDummyScriptImportedData() {
            return new ScriptImportedData(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyScriptImportedData(), true);
        }

        public static ScriptSavedData CreateDummyScriptSavedData() {
            return new ScriptSavedData(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyScriptSavedData(), true);
        }

        public static ControlActionsSummaryData CreateDummyControlActionsSummaryData() {
            return new ControlActionsSummaryData(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyControlActionsSummaryData(), true);
        }

        public static SettingsSnapshotData CreateDummySettingsSnapshotData() {
            return new SettingsSnapshotData(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummySettingsSnapshotData(), true);
        }

        public static EET_AppInfo CreateDummyAppInfo() {
            return new EET_AppInfo(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyAppInfo(), true);
        }

        public static EET_MachineInfo CreateDummyMachineInfo() {
            return new EET_MachineInfo(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyMachineInfo(), true);
        }

        /// <summary>
        /// Shares the EET_MachineInfo result type with CreateDummyMachineInfo but calls a separate
        /// native function.
        /// </summary>
        public static EET_MachineInfo CreateDummyMachineInfoFull() {
            return new EET_MachineInfo(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyMachineInfoFull(), true);
        }

        public static EET_OsInfo CreateDummyOsInfo() {
            return new EET_OsInfo(ObvotoEventtrackingPINVOKE.EET_TestDataFactory_CreateDummyOsInfo(), true);
        }
    }
}
