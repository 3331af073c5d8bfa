/*
 * Builds event-tracking records by calling into native code through ObvotoEventtrackingPINVOKE,
 * and also wraps one native factory object whose lifetime this class manages. Each static method
 * turns its wrapper arguments into native handles with their getCPtr, and casts enums to int. It
 * then calls the matching native entry point and wraps the returned pointer in a TrackingData
 * marked as owning that memory. Methods that take a wrapper object or a string check
 * SWIGPendingException afterwards; those taking only bool, enum or long values do not. The
 * instance members share swigCPtr and swigCMemOwn, so the native object is deleted at most once,
 * whether through Dispose, the finalizer or a swigRelease transfer.
 */
namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

public class EventDataFactory : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable while its pointer is inside a native call, so the
  /// finalizer cannot delete the object mid-call; a zero handle marks the wrapper as disposed or
  /// released.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper is responsible for deleting the native object; it is cleared before
  /// deletion and by swigRelease, so no path can delete twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose will delete the native object or merely forget the pointer,
  /// e.g. false for a pointer borrowed from native code that frees it itself.
  /// </summary>
  internal EventDataFactory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives native calls the raw handle without changing ownership; a null wrapper becomes a zero
  /// pointer rather than throwing, so native code receives a null object.
  /// </summary>
  internal static HandleRef getCPtr(EventDataFactory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership of the native object to the caller: the wrapper stops owning it, is disposed
  /// without deleting, and the original handle is returned. It throws for a non-owning wrapper,
  /// because that memory was never this wrapper's to give away; null yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(EventDataFactory obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      // Captured before Dispose, because Dispose overwrites swigCPtr with a zero handle.
      HandleRef ptr = obj.swigCPtr;
      // Clearing ownership first makes the Dispose below skip delete_EventDataFactory, so the
      // returned pointer stays valid for its new owner.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// Runs only when Dispose() was never called, since Dispose() suppresses finalization; it frees
  /// an owned native object the program forgot to dispose.
  /// </summary>
  ~EventDataFactory() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // After explicit disposal there is nothing left for the finalizer to do, so it is skipped.
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locks on this so a Dispose racing the finalizer or another thread cannot delete twice. Once
  /// the handle is zero, later calls do nothing, which makes repeated Dispose calls harmless.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the native delete, so even if that call throws, ownership is not
          // claimed again.
          swigCMemOwn = false;
          ObvotoEventtrackingPINVOKE.delete_EventDataFactory(swigCPtr);
        }
        // The handle is zeroed for owning and non-owning wrappers alike, so getCPtr on a disposed
        // wrapper yields a null pointer instead of a stale one.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Shared pattern of the factory methods: the native result is wrapped with ownership true, so
  /// the caller must dispose the TrackingData to free it. If the native side flagged an exception,
  /// it is thrown here instead of returning the record.
  /// </summary>
  public static TrackingData DeviceConnected(DeviceInfoBasic inDeviceInfo) {
    TrackingData ret = new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_DeviceConnected(DeviceInfoBasic.getCPtr(inDeviceInfo)), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TrackingData DeviceDisconnected(DeviceInfoBasic inDeviceInfo) {
    TrackingData ret = new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_DeviceDisconnected(DeviceInfoBasic.getCPtr(inDeviceInfo)), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TrackingData VideoDeviceInitialized(DeviceInfo inDeviceInfo) {
    TrackingData ret = new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_VideoDeviceInitialized(DeviceInfo.getCPtr(inDeviceInfo)), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// inElapsedInitTime is an int passed through unchanged; unlike PrompterDeviceInitialized, its
  /// unit is not fixed by the name.
  /// </summary>
  public static TrackingData VideoDeviceInitializedExtended(DeviceInfo inDeviceInfo, AdditionalDeviceInfo inAdditionalInfo, int inElapsedInitTime) {
    TrackingData ret = new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_VideoDeviceInitializedExtended(DeviceInfo.getCPtr(inDeviceInfo), AdditionalDeviceInfo.getCPtr(inAdditionalInfo), inElapsedInitTime), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TrackingData VideoDeviceInputFormatChanged(DeviceInfo inDeviceInfo, FormatInfo inFormatInfo) {
    TrackingData ret = new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_VideoDeviceInputFormatChanged(DeviceInfo.getCPtr(inDeviceInfo), FormatInfo.getCPtr(inFormatInfo)), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TrackingData VideoDeviceSignalStateChanged(DeviceInfo inDeviceInfo, bool inHasSignal) {
    TrackingData ret = new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_VideoDeviceSignalStateChanged(DeviceInfo.getCPtr(inDeviceInfo), inHasSignal), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload without a duration, mapped to the native entry ending in __SWIG_0. The enum reaches
  /// native code as its underlying int value, so enum values must match the native definition.
  /// </summary>
  public static TrackingData VideoDeviceStreamingStateChanged(DeviceInfo inDeviceInfo, StartStopPausedState inStartStopPaused) {
    TrackingData ret = new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_VideoDeviceStreamingStateChanged__SWIG_0(DeviceInfo.getCPtr(inDeviceInfo), (int)inStartStopPaused), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload with inDurationSec, mapped to the separate native entry __SWIG_1; the long duration
  /// is passed through unchanged.
  /// </summary>
  public static TrackingData VideoDeviceStreamingStateChanged(DeviceInfo inDeviceInfo, StartStopPausedState inStartStopPaused, long inDurationSec) {
    TrackingData ret = new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_VideoDeviceStreamingStateChanged__SWIG_1(DeviceInfo.getCPtr(inDeviceInfo), (int)inStartStopPaused, inDurationSec), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TrackingData VideoDeviceSettingsFlashedToDevice(DeviceInfo inDeviceInfo) {
    TrackingData ret = new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_VideoDeviceSettingsFlashedToDevice(DeviceInfo.getCPtr(inDeviceInfo)), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only an enum is passed, so no pending-exception check follows; the TrackingData is returned
  /// straight away.
  /// </summary>
  public static TrackingData CameraHudToggled(CameraHudMode inMode) {
    return new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_CameraHudToggled((int)inMode), true);
  }

  public static TrackingData AudioDeviceInitialized(DeviceInfo inDeviceInfo) {
    TrackingData ret = new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_AudioDeviceInitialized(DeviceInfo.getCPtr(inDeviceInfo)), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Variant taking inputs and outputs as array wrappers, routed to __SWIG_0; a null argument
  /// reaches native code as a zero pointer through getCPtr.
  /// </summary>
  public static TrackingData AudioDeviceInitializedExtended(DeviceInfo inDeviceInfo, AdditionalAudioDeviceInfo inAdditionalInfo, DSPSettingsArray inDSPSettings, AudioDeviceInputArray inInputsArray, AudioDeviceOutputArray inOutputsArray) {
    TrackingData ret = new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_AudioDeviceInitializedExtended__SWIG_0(DeviceInfo.getCPtr(inDeviceInfo), AdditionalAudioDeviceInfo.getCPtr(inAdditionalInfo), DSPSettingsArray.getCPtr(inDSPSettings), AudioDeviceInputArray.getCPtr(inInputsArray), AudioDeviceOutputArray.getCPtr(inOutputsArray)), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same event as the array variant, but inputs and outputs come as vector wrappers and go to the
  /// distinct entry __SWIG_1.
  /// </summary>
  public static TrackingData AudioDeviceInitializedExtended(DeviceInfo inDeviceInfo, AdditionalAudioDeviceInfo inAdditionalInfo, DSPSettingsArray inDSPSettings, AudioDeviceInputDataVector inInputs, AudioDeviceOutputDataVector inOutputs) {
    TrackingData ret = new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_AudioDeviceInitializedExtended__SWIG_1(DeviceInfo.getCPtr(inDeviceInfo), AdditionalAudioDeviceInfo.getCPtr(inAdditionalInfo), DSPSettingsArray.getCPtr(inDSPSettings), AudioDeviceInputDataVector.getCPtr(inInputs), AudioDeviceOutputDataVector.getCPtr(inOutputs)), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A bool-only event, so no pending check runs; true and false select the on and off state within
  /// the same event.
  /// </summary>
  public static TrackingData PrompterDeviceOnOffStateChanged(bool inIsOn) {
    return new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_PrompterDeviceOnOffStateChanged(inIsOn), true);
  }

  public static TrackingData PrompterModeChanged(PrompterMode inMode) {
    return new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_PrompterModeChanged((int)inMode), true);
  }

  public static TrackingData PrompterScrollModeChanged(PrompterScrollMode inMode) {
    return new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_PrompterScrollModeChanged((int)inMode), true);
  }

  /// <summary>
  /// Selection and add/remove of script channels are separate events built from the same
  /// PrompterSourceInfo argument.
  /// </summary>
  public static TrackingData PrompterScriptChannelSelected(PrompterSourceInfo inInfo) {
    TrackingData ret = new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_PrompterScriptChannelSelected(PrompterSourceInfo.getCPtr(inInfo)), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TrackingData PrompterScriptChannelAddedRemoved(PrompterSourceInfo inInfo) {
    TrackingData ret = new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_PrompterScriptChannelAddedRemoved(PrompterSourceInfo.getCPtr(inInfo)), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The provider enum is cast to int; no pending-exception check is made.
  /// </summary>
  public static TrackingData PrompterChatLogin(ChatProvider inProvider) {
    return new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_PrompterChatLogin((int)inProvider), true);
  }

  /// <summary>
  /// The display connection enum is cast to int, and the init time stays a long; the name says
  /// milliseconds, unlike the int used by VideoDeviceInitializedExtended.
  /// </summary>
  public static TrackingData PrompterDeviceInitialized(DeviceInfo inDeviceInfo, PrompterDisplayConnection inDisplayConnection, long inElapsedInitTimeMS) {
    TrackingData ret = new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_PrompterDeviceInitialized(DeviceInfo.getCPtr(inDeviceInfo), (int)inDisplayConnection, inElapsedInitTimeMS), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TrackingData VirtualPrompterInitialized(DeviceInfo inDeviceInfo) {
    TrackingData ret = new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_VirtualPrompterInitialized(DeviceInfo.getCPtr(inDeviceInfo)), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TrackingData PrompterSessionSummary(PrompterSessionSummaryData inSummary) {
    TrackingData ret = new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_PrompterSessionSummary(PrompterSessionSummaryData.getCPtr(inSummary)), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TrackingData ScriptImported(ScriptImportedData inScript) {
    TrackingData ret = new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_ScriptImported(ScriptImportedData.getCPtr(inScript)), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TrackingData ScriptSaved(ScriptSavedData inScript) {
    TrackingData ret = new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_ScriptSaved(ScriptSavedData.getCPtr(inScript)), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both StreamDeck events carry a single bool for started versus stopped or lost, and skip the
  /// pending check.
  /// </summary>
  public static TrackingData StreamDeckInterfaceStartedStopped(bool inHasStarted) {
    return new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_StreamDeckInterfaceStartedStopped(inHasStarted), true);
  }

  public static TrackingData StreamDeckCommunicationStartedOrLost(bool inHasStarted) {
    return new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_StreamDeckCommunicationStartedOrLost(inHasStarted), true);
  }

  public static TrackingData ControlActionsSummary(ControlActionsSummaryData inSummary) {
    TrackingData ret = new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_ControlActionsSummary(ControlActionsSummaryData.getCPtr(inSummary)), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TrackingData DeviceSelected(DeviceInfoBasic inDeviceInfo) {
    TrackingData ret = new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_DeviceSelected(DeviceInfoBasic.getCPtr(inDeviceInfo)), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// inHasStarted distinguishes the start and stop of recording within one event, and the
  /// RecordingInfo handle travels alongside it.
  /// </summary>
  public static TrackingData VideoStartStopRecording(bool inHasStarted, RecordingInfo inInfo) {
    TrackingData ret = new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_VideoStartStopRecording(inHasStarted, RecordingInfo.getCPtr(inInfo)), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The two extended recording overloads differ only by the optional DeviceInfo, and each goes to
  /// its own native entry.
  /// </summary>
  public static TrackingData VideoStartStopRecordingExtended(bool inHasStarted, RecordingInfo inInfo, AdditionalRecordingInfo inAdditionalRecording) {
    TrackingData ret = new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_VideoStartStopRecordingExtended__SWIG_0(inHasStarted, RecordingInfo.getCPtr(inInfo), AdditionalRecordingInfo.getCPtr(inAdditionalRecording)), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TrackingData VideoStartStopRecordingExtended(bool inHasStarted, RecordingInfo inInfo, AdditionalRecordingInfo inAdditionalRecording, DeviceInfo inDeviceInfo) {
    TrackingData ret = new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_VideoStartStopRecordingExtended__SWIG_1(inHasStarted, RecordingInfo.getCPtr(inInfo), AdditionalRecordingInfo.getCPtr(inAdditionalRecording), DeviceInfo.getCPtr(inDeviceInfo)), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Preview state is passed as the enum's int value, the same way as in
  /// VideoDeviceStreamingStateChanged.
  /// </summary>
  public static TrackingData VideoPreviewStartStopPause(StartStopPausedState inStartStopPaused) {
    return new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_VideoPreviewStartStopPause((int)inStartStopPaused), true);
  }

  public static TrackingData VideoPreviewDestinationChanged(PreviewRenderTarget inRenderTarget) {
    return new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_VideoPreviewDestinationChanged((int)inRenderTarget), true);
  }

  public static TrackingData VideoSnapShotTaken(VideoFormat inVideoFormat) {
    TrackingData ret = new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_VideoSnapShotTaken(VideoFormat.getCPtr(inVideoFormat)), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TrackingData RecordingSummary(RecordingSummaryData inSummary) {
    TrackingData ret = new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_RecordingSummary(RecordingSummaryData.getCPtr(inSummary)), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The four Performance methods each pass one long counted since start and skip the pending
  /// check. For example, a value of 1500 is handed to native code unchanged as 1500.
  /// </summary>
  public static TrackingData PerformanceVideoDeviceReady(long inTimeSinceStartMS) {
    return new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_PerformanceVideoDeviceReady(inTimeSinceStartMS), true);
  }

  public static TrackingData PerformancePrompterDeviceReady(long inTimeSinceStartMS) {
    return new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_PerformancePrompterDeviceReady(inTimeSinceStartMS), true);
  }

  public static TrackingData PerformanceUIReady(long inTimeSinceStartMS) {
    return new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_PerformanceUIReady(inTimeSinceStartMS), true);
  }

  public static TrackingData PerformanceAppLogicInitialized(long inTimeSinceStartMS) {
    return new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_PerformanceAppLogicInitialized(inTimeSinceStartMS), true);
  }

  /// <summary>
  /// The view name is a string marshalled by the P/Invoke declaration, which is why this method,
  /// unlike the other primitive-only ones, checks for a pending exception.
  /// </summary>
  public static TrackingData UsageViewSelected(string inViewName) {
    TrackingData ret = new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_UsageViewSelected(inViewName), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TrackingData SettingsSnapshot(SettingsSnapshotData inSnapshot) {
    TrackingData ret = new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_SettingsSnapshot(SettingsSnapshotData.getCPtr(inSnapshot)), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TrackingData WaveLinkSnapshot(WaveLinkSnapshotInfo inWaveLinkSnapshotInfo) {
    TrackingData ret = new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_WaveLinkSnapshot(WaveLinkSnapshotInfo.getCPtr(inWaveLinkSnapshotInfo)), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TrackingData WaveCastSnapshot(WaveCastSnapshotData inWaveCastSnapshotData) {
    TrackingData ret = new TrackingData(ObvotoEventtrackingPINVOKE.EventDataFactory_WaveCastSnapshot(WaveCastSnapshotData.getCPtr(inWaveCastSnapshotData)), true);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a fresh native factory object and owns it, so Dispose deletes it. The static factory
  /// methods do not need an instance.
  /// </summary>
  public EventDataFactory() : this(ObvotoEventtrackingPINVOKE.new_EventDataFactory(), true) {
  }

}

}
