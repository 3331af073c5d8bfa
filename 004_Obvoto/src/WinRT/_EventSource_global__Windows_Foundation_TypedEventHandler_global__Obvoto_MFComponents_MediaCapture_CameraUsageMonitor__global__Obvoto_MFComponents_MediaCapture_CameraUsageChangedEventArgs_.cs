/*
 * Connects a native event whose handler takes a CameraUsageMonitor sender and
 * CameraUsageChangedEventArgs to managed delegates. The base EventSource receives the native add
 * and remove function pointers. This class supplies how a managed handler is turned into its
 * native form and which state object holds the attached delegate.
 */
#pragma warning disable
namespace WinRT
{
    internal sealed partial class _EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_MediaCapture_CameraUsageMonitor__global__Obvoto_MFComponents_MediaCapture_CameraUsageChangedEventArgs_ : global::ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.CameraUsageMonitor, global::Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs>>
    {
        /// <summary>
        /// The index goes to the base and is later handed to every EventState along with the native
        /// pointer. The discarded read references the initialized flag set by the static
        /// constructor.
        /// </summary>
        internal unsafe _EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_MediaCapture_CameraUsageMonitor__global__Obvoto_MFComponents_MediaCapture_CameraUsageChangedEventArgs_(global::WinRT.IObjectReference obj, delegate* unmanaged[Stdcall]<nint, nint, global::WinRT.EventRegistrationToken*, int> addHandler, delegate* unmanaged[Stdcall]<nint, global::WinRT.EventRegistrationToken, int> removeHandler, int index) : base(obj, addHandler, removeHandler, index)
        {
            _ = initialized;
        }

        /// <summary>
        /// Runs once for this type and ensures the generic handler instantiation for this sender
        /// and args pair is set up before any instance exists.
        /// </summary>
        static _EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_MediaCapture_CameraUsageMonitor__global__Obvoto_MFComponents_MediaCapture_CameraUsageChangedEventArgs_()
        {
            initialized = global::WinRT.GenericTypeInstantiations.Windows_Foundation_TypedEventHandler_2_Obvoto_MFComponents_MediaCapture_CameraUsageMonitor__Obvoto_MFComponents_MediaCapture_CameraUsageChangedEventArgs.EnsureInitialized();
        }

        /// <summary>
        /// Produces the native form of one managed handler, using the marshaler for exactly this
        /// sender and args pair.
        /// </summary>
        protected override global::WinRT.ObjectReferenceValue CreateMarshaler(global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.CameraUsageMonitor, global::Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs> handler)
        {
            return global::ABI.Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.CameraUsageMonitor, global::Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs>.CreateMarshaler2(handler);
        }

        /// <summary>
        /// Ties each new state to the native object's pointer and this source's event index.
        /// </summary>
        protected override global::ABI.WinRT.Interop.EventSourceState<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.CameraUsageMonitor, global::Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs>> CreateEventSourceState()
        {
            return new EventState(ObjectReference.ThisPtr, Index);
        }

        /// <summary>
        /// Keeps TargetDelegate, the managed handlers currently attached. The invoker reads it on
        /// each call, so later additions and removals take effect.
        /// </summary>
        [global::WinRT.WinRTExposedType]
        private sealed class EventState : global::ABI.WinRT.Interop.EventSourceState<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.CameraUsageMonitor, global::Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs>>
        {
            public EventState(nint obj, int index) : base(obj, index)
            {
            }

            /// <summary>
            /// The delegate is copied to a local once, so a removal that clears TargetDelegate
            /// between the null check and the call cannot cause a null dereference. With no
            /// handlers attached, a raised event does nothing.
            /// </summary>
            protected override global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.CameraUsageMonitor, global::Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs> GetEventInvoke()
            {
                return (global::Obvoto.MFComponents.MediaCapture.CameraUsageMonitor sender, global::Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs args) =>
                {
                    global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.CameraUsageMonitor, global::Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs>? del = TargetDelegate;
                    if (del != null) { del(sender, args); }
                };
            }

            /// <summary>
            /// Follows the same snapshot, check and call as the invoker lambda, passing sender and
            /// args through unchanged.
            /// </summary>
            private void InvokeTargetDelegate(global::Obvoto.MFComponents.MediaCapture.CameraUsageMonitor sender, global::Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs args)
            {
                var del = TargetDelegate;
                if (del != null) { del(sender, args); }
            }
        }
    }
}
