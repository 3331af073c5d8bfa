/*
 * Lets managed code subscribe to the engine's native event whose args are
 * MediaCaptureEngineRecordingStoppedEventArgs. The base EventSource handles native registration
 * with the add and remove function pointers. This class provides the handler marshaler and an
 * EventState that stores the target delegate and produces the invoker called when the event fires.
 */
#pragma warning disable
namespace WinRT
{
    internal sealed partial class _EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngine__global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineRecordingStoppedEventArgs_ : global::ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs>>
    {
        /// <summary>
        /// The object reference, add and remove pointers, and event index all go to the base. The
        /// body only touches the static initialized flag.
        /// </summary>
        internal unsafe _EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngine__global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineRecordingStoppedEventArgs_(global::WinRT.IObjectReference obj, delegate* unmanaged[Stdcall]<nint, nint, global::WinRT.EventRegistrationToken*, int> addHandler, delegate* unmanaged[Stdcall]<nint, global::WinRT.EventRegistrationToken, int> removeHandler, int index) : base(obj, addHandler, removeHandler, index)
        {
            _ = initialized;
        }

        /// <summary>
        /// Executes once for the type and stores the result of EnsureInitialized for the
        /// TypedEventHandler of engine and recording-stopped args.
        /// </summary>
        static _EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngine__global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineRecordingStoppedEventArgs_()
        {
            initialized = global::WinRT.GenericTypeInstantiations.Windows_Foundation_TypedEventHandler_2_Obvoto_MFComponents_MediaCapture_MediaCaptureEngine__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineRecordingStoppedEventArgs.EnsureInitialized();
        }

        /// <summary>
        /// Returns the native form of a handler, built by the marshaler for exactly this sender and
        /// args pair.
        /// </summary>
        protected override global::WinRT.ObjectReferenceValue CreateMarshaler(global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs> handler)
        {
            return global::ABI.Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs>.CreateMarshaler2(handler);
        }

        /// <summary>
        /// The state is created from ObjectReference's native pointer and the index given at
        /// construction.
        /// </summary>
        protected override global::ABI.WinRT.Interop.EventSourceState<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs>> CreateEventSourceState()
        {
            return new EventState(ObjectReference.ThisPtr, Index);
        }

        /// <summary>
        /// Holds TargetDelegate for the recording-stopped event. Because the invoker reads it at
        /// call time, handlers attached after creation still run.
        /// </summary>
        [global::WinRT.WinRTExposedType]
        private sealed class EventState : global::ABI.WinRT.Interop.EventSourceState<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs>>
        {
            public EventState(nint obj, int index) : base(obj, index)
            {
            }

            /// <summary>
            /// Copying TargetDelegate to a local first means the check and the call see the same
            /// value even if another thread unsubscribes in between. A null value makes the call a
            /// no-op, and combined handlers run in the order they were added.
            /// </summary>
            protected override global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs> GetEventInvoke()
            {
                return (global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine sender, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs args) =>
                {
                    global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs>? del = TargetDelegate;
                    if (del != null) { del(sender, args); }
                };
            }

            /// <summary>
            /// Uses the same snapshot-then-call step as the lambda above, forwarding sender and
            /// args unchanged.
            /// </summary>
            private void InvokeTargetDelegate(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine sender, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs args)
            {
                var del = TargetDelegate;
                if (del != null) { del(sender, args); }
            }
        }
    }
}
