/*
 * Links the native DisplayHdrStateChanged-style event, whose handler takes a MediaCaptureEngine
 * sender and MediaCaptureEngineDisplayHdrStateChangedEventArgs, to managed delegates. The base
 * class owns registration through the add and remove function pointers. This class only chooses
 * the handler marshaler and builds the EventState that holds the attached delegate.
 */
#pragma warning disable
namespace WinRT
{
    internal sealed partial class _EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngine__global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineDisplayHdrStateChangedEventArgs_ : global::ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs>>
    {
        /// <summary>
        /// Passes the object reference, both function pointers and the event index straight to the
        /// base. The body only references the static initialized flag.
        /// </summary>
        internal unsafe _EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngine__global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineDisplayHdrStateChangedEventArgs_(global::WinRT.IObjectReference obj, delegate* unmanaged[Stdcall]<nint, nint, global::WinRT.EventRegistrationToken*, int> addHandler, delegate* unmanaged[Stdcall]<nint, global::WinRT.EventRegistrationToken, int> removeHandler, int index) : base(obj, addHandler, removeHandler, index)
        {
            _ = initialized;
        }

        /// <summary>
        /// Executes once per type, calling EnsureInitialized for this exact TypedEventHandler
        /// instantiation and storing what it returns in initialized.
        /// </summary>
        static _EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngine__global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineDisplayHdrStateChangedEventArgs_()
        {
            initialized = global::WinRT.GenericTypeInstantiations.Windows_Foundation_TypedEventHandler_2_Obvoto_MFComponents_MediaCapture_MediaCaptureEngine__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineDisplayHdrStateChangedEventArgs.EnsureInitialized();
        }

        /// <summary>
        /// Converts a managed handler into its native representation through the marshaler specific
        /// to the engine sender and HDR-state args.
        /// </summary>
        protected override global::WinRT.ObjectReferenceValue CreateMarshaler(global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs> handler)
        {
            return global::ABI.Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs>.CreateMarshaler2(handler);
        }

        /// <summary>
        /// Builds the state from the native pointer held by ObjectReference and the index this
        /// source was created with.
        /// </summary>
        protected override global::ABI.WinRT.Interop.EventSourceState<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs>> CreateEventSourceState()
        {
            return new EventState(ObjectReference.ThisPtr, Index);
        }

        /// <summary>
        /// Stores the combined target delegate for this event. Nothing here captures it early, so
        /// the invoker always sees the current set of handlers.
        /// </summary>
        [global::WinRT.WinRTExposedType]
        private sealed class EventState : global::ABI.WinRT.Interop.EventSourceState<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs>>
        {
            public EventState(nint obj, int index) : base(obj, index)
            {
            }

            /// <summary>
            /// Reading TargetDelegate into a local before the test means a concurrent unsubscribe
            /// cannot null it mid-call. If several handlers are combined, they run in the order
            /// they were added, and an exception from one stops those after it.
            /// </summary>
            protected override global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs> GetEventInvoke()
            {
                return (global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine sender, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs args) =>
                {
                    global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs>? del = TargetDelegate;
                    if (del != null) { del(sender, args); }
                };
            }

            /// <summary>
            /// Performs the invoker's work as a named method: take one snapshot, skip if null,
            /// otherwise call with the same sender and args.
            /// </summary>
            private void InvokeTargetDelegate(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine sender, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs args)
            {
                var del = TargetDelegate;
                if (del != null) { del(sender, args); }
            }
        }
    }
}
