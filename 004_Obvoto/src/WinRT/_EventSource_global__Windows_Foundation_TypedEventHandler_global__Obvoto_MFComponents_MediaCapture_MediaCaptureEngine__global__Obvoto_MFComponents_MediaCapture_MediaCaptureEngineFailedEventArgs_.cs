/*
 * Routes the engine's native event that carries MediaCaptureEngineFailedEventArgs to managed
 * subscribers. The base EventSource calls the supplied add and remove function pointers. This
 * class contributes the handler marshaler and an EventState whose invoker forwards each raised
 * event to the current target delegate.
 */
#pragma warning disable
namespace WinRT
{
    internal sealed partial class _EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngine__global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineFailedEventArgs_ : global::ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs>>
    {
        /// <summary>
        /// The constructor forwards everything to the base. Its one statement reads the static
        /// initialized field, tying construction to the static setup.
        /// </summary>
        internal unsafe _EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngine__global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineFailedEventArgs_(global::WinRT.IObjectReference obj, delegate* unmanaged[Stdcall]<nint, nint, global::WinRT.EventRegistrationToken*, int> addHandler, delegate* unmanaged[Stdcall]<nint, global::WinRT.EventRegistrationToken, int> removeHandler, int index) : base(obj, addHandler, removeHandler, index)
        {
            _ = initialized;
        }

        /// <summary>
        /// Executes once, before the first instance, setting up the generic instantiation for this
        /// engine and failure-args handler pair.
        /// </summary>
        static _EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngine__global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineFailedEventArgs_()
        {
            initialized = global::WinRT.GenericTypeInstantiations.Windows_Foundation_TypedEventHandler_2_Obvoto_MFComponents_MediaCapture_MediaCaptureEngine__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineFailedEventArgs.EnsureInitialized();
        }

        /// <summary>
        /// Converts the given handler to a native-callable object reference using the marshaler for
        /// this sender and args pair.
        /// </summary>
        protected override global::WinRT.ObjectReferenceValue CreateMarshaler(global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs> handler)
        {
            return global::ABI.Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs>.CreateMarshaler2(handler);
        }

        /// <summary>
        /// Creates state keyed by the native object pointer and this event's index.
        /// </summary>
        protected override global::ABI.WinRT.Interop.EventSourceState<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs>> CreateEventSourceState()
        {
            return new EventState(ObjectReference.ThisPtr, Index);
        }

        /// <summary>
        /// Holds the managed delegate attached to the failure event. The invoker reads it on every
        /// call rather than capturing it once.
        /// </summary>
        [global::WinRT.WinRTExposedType]
        private sealed class EventState : global::ABI.WinRT.Interop.EventSourceState<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs>>
        {
            public EventState(nint obj, int index) : base(obj, index)
            {
            }

            /// <summary>
            /// A single read into a local avoids a null dereference if the last handler is removed
            /// between the check and the call. When no handler is attached, the raised event is
            /// dropped.
            /// </summary>
            protected override global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs> GetEventInvoke()
            {
                return (global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine sender, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs args) =>
                {
                    global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs>? del = TargetDelegate;
                    if (del != null) { del(sender, args); }
                };
            }

            /// <summary>
            /// Matches the lambda's behaviour as a private method, taking one snapshot of
            /// TargetDelegate and calling it only if it is non-null.
            /// </summary>
            private void InvokeTargetDelegate(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine sender, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs args)
            {
                var del = TargetDelegate;
                if (del != null) { del(sender, args); }
            }
        }
    }
}
