/*
 * Bridges a native MultiviewService event with MultiviewSourceStateChangedEventArgs to managed
 * handlers. The base EventSource registers and unregisters with the native object through the two
 * function pointers. This class decides how each managed handler is marshalled and builds an
 * EventState that keeps the current target delegate.
 */
#pragma warning disable
namespace WinRT
{
    internal sealed partial class _EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_Multiview_MultiviewService__global__Obvoto_MFComponents_Multiview_MultiviewSourceStateChangedEventArgs_ : global::ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.Multiview.MultiviewService, global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs>>
    {
        /// <summary>
        /// All arguments go to the base unchanged. The index later identifies this event when the
        /// state is built, and the body references the static initialized flag.
        /// </summary>
        internal unsafe _EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_Multiview_MultiviewService__global__Obvoto_MFComponents_Multiview_MultiviewSourceStateChangedEventArgs_(global::WinRT.IObjectReference obj, delegate* unmanaged[Stdcall]<nint, nint, global::WinRT.EventRegistrationToken*, int> addHandler, delegate* unmanaged[Stdcall]<nint, global::WinRT.EventRegistrationToken, int> removeHandler, int index) : base(obj, addHandler, removeHandler, index)
        {
            _ = initialized;
        }

        /// <summary>
        /// Runs once for the type, ensuring the generic handler instantiation for MultiviewService
        /// and its source-state args is ready before any instance exists.
        /// </summary>
        static _EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_Multiview_MultiviewService__global__Obvoto_MFComponents_Multiview_MultiviewSourceStateChangedEventArgs_()
        {
            initialized = global::WinRT.GenericTypeInstantiations.Windows_Foundation_TypedEventHandler_2_Obvoto_MFComponents_Multiview_MultiviewService__Obvoto_MFComponents_Multiview_MultiviewSourceStateChangedEventArgs.EnsureInitialized();
        }

        /// <summary>
        /// Creates the native representation of one managed handler using the marshaler for this
        /// sender and args pair.
        /// </summary>
        protected override global::WinRT.ObjectReferenceValue CreateMarshaler(global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.Multiview.MultiviewService, global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs> handler)
        {
            return global::ABI.Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.Multiview.MultiviewService, global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs>.CreateMarshaler2(handler);
        }

        /// <summary>
        /// The new state pairs the MultiviewService native pointer with this event's index.
        /// </summary>
        protected override global::ABI.WinRT.Interop.EventSourceState<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.Multiview.MultiviewService, global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs>> CreateEventSourceState()
        {
            return new EventState(ObjectReference.ThisPtr, Index);
        }

        /// <summary>
        /// Keeps the attached managed delegate for the source-state event, read fresh by the
        /// invoker each time the event is raised.
        /// </summary>
        [global::WinRT.WinRTExposedType]
        private sealed class EventState : global::ABI.WinRT.Interop.EventSourceState<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.Multiview.MultiviewService, global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs>>
        {
            public EventState(nint obj, int index) : base(obj, index)
            {
            }

            /// <summary>
            /// The local snapshot keeps the null check and the call consistent under concurrent
            /// unsubscription. With no handlers the event is ignored, and with several combined
            /// handlers an exception from one skips those added after it.
            /// </summary>
            protected override global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.Multiview.MultiviewService, global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs> GetEventInvoke()
            {
                return (global::Obvoto.MFComponents.Multiview.MultiviewService sender, global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs args) =>
                {
                    global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.Multiview.MultiviewService, global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs>? del = TargetDelegate;
                    if (del != null) { del(sender, args); }
                };
            }

            /// <summary>
            /// Performs the same one-read, null-check and call sequence as the lambda, with sender
            /// and args passed through as received.
            /// </summary>
            private void InvokeTargetDelegate(global::Obvoto.MFComponents.Multiview.MultiviewService sender, global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs args)
            {
                var del = TargetDelegate;
                if (del != null) { del(sender, args); }
            }
        }
    }
}
