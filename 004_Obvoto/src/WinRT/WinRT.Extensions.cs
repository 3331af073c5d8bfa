/*
 * Connects .NET handlers to a native MediaCaptureEngine event whose arguments are
 * MediaCaptureEngineSourceFormatChangedEventArgs. The base EventSource registers and removes the
 * native handler through function pointers. This subclass supplies the marshaler that turns a .NET
 * delegate into a native one, and an EventState that stores the combined target delegate and calls
 * it when the native side raises the event.
 */
namespace WinRT
{
    internal sealed partial class _EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngine__global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineSourceFormatChangedEventArgs_ : global::ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs>>
    {
        /// <summary>
        /// addHandler and removeHandler are stdcall function pointers into the native object's
        /// interface; index identifies this event among others on the same object. Reading
        /// initialized ties construction to the static constructor.
        /// </summary>
        internal unsafe _EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngine__global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineSourceFormatChangedEventArgs_(global::WinRT.IObjectReference obj, delegate* unmanaged[Stdcall]<nint, nint, global::WinRT.EventRegistrationToken*, int> addHandler, delegate* unmanaged[Stdcall]<nint, global::WinRT.EventRegistrationToken, int> removeHandler, int index) :
            base(obj, addHandler, removeHandler, index) { _ = initialized; }

        protected override global::WinRT.ObjectReferenceValue CreateMarshaler(global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs> handler)
        {
            // Converts the .NET handler into a native delegate reference the add function can
            // take.
            return global::ABI.Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs>.CreateMarshaler2(handler);
        }

        protected override global::ABI.WinRT.Interop.EventSourceState<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs>> CreateEventSourceState()
        {
            // State is keyed by the native object's pointer and the event index.
            return new EventState(ObjectReference.ThisPtr, Index);
        }

        static _EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngine__global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineSourceFormatChangedEventArgs_()
        {
            // Makes sure the generic TypedEventHandler instantiation for these two types is set up
            // before any instance registers a handler.
            initialized = global::WinRT.GenericTypeInstantiations.Windows_Foundation_TypedEventHandler_2_Obvoto_MFComponents_MediaCapture_MediaCaptureEngine__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineSourceFormatChangedEventArgs.EnsureInitialized();
        }

        [global::WinRT.WinRTExposedType]
        private sealed class EventState : global::ABI.WinRT.Interop.EventSourceState<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs>>
        {
            public EventState(nint obj, int index) : base(obj, index) { }

            protected override global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs> GetEventInvoke()
            {
                // The returned delegate reads TargetDelegate on every call, so handlers added or
                // removed after it was created are still honored.
                return (global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine sender, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs args) =>
                {
                    var handler = TargetDelegate;
                    // No subscribers remain, so the event is ignored instead of invoking null.
                    if (handler is null) return;
                    handler.Invoke(sender, args);
                };
            }

            /// <summary>
            /// Same null-guarded dispatch as the delegate from GetEventInvoke.
            /// </summary>
            private void InvokeHandler(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine sender, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs args)
            {
                var handler = TargetDelegate;
                if (handler is null) return;
                handler.Invoke(sender, args);
            }
        }
    }
}
