/*
 * Connects four native TypedEventHandler events to managed handlers: MediaCaptureEngine failure,
 * display HDR state and usage activity events, plus MultiviewService source state events. Each
 * class takes the native object with its add and remove functions and an index, and passes them to
 * its EventSource base. The base gets a marshaler from the class to turn a handler into a native
 * pointer, and an EventState that holds the native object pointer and index. EventState supplies
 * the invoke delegate, which forwards each raised event to whatever managed delegate is current in
 * TargetDelegate.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using WinRT.GenericTypeInstantiations;

namespace WinRT
{
    /// <summary>
    /// The type arguments fix both the handler signature and which GenericTypeInstantiations class
    /// must be initialized before use.
    /// </summary>
    internal sealed class _EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngine__global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineFailedEventArgs_
 : global::ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs>>
    {
        /// <summary>
        /// The field is static readonly, so EnsureInitialized runs once per class during type
        /// initialization, before any instance can be built. The bool it returns is kept only so
        /// the constructor has something to read.
        /// </summary>
        private static readonly bool initialized = global::WinRT.GenericTypeInstantiations.Windows_Foundation_TypedEventHandler_2_Obvoto_MFComponents_MediaCapture_MediaCaptureEngine__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineFailedEventArgs.EnsureInitialized();

        /// <summary>
        /// addHandler and removeHandler are native stdcall function pointers. Both take the object
        /// pointer. Add also takes the handler pointer and a token out-parameter, remove takes the
        /// token, and both return an int status. index is passed on untouched and later reaches
        /// each EventState.
        /// </summary>
        internal unsafe _EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngine__global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineFailedEventArgs_(global::WinRT.IObjectReference obj,
            delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::WinRT.EventRegistrationToken*, int> addHandler,
            delegate* unmanaged[Stdcall]<global::System.IntPtr, global::WinRT.EventRegistrationToken, int> removeHandler, int index) : base(obj,
                addHandler,
                removeHandler,
                index)
        {
            // Ensure the global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs> delegate type is initialized.
            _ = initialized;
        }

        /// <summary>
        /// Turns a managed handler into the ObjectReferenceValue whose pointer goes to the native
        /// add function.
        /// </summary>
        protected override global::WinRT.ObjectReferenceValue CreateMarshaler(global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs> value) => ABI.Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs>.CreateMarshaler2(value);

        protected override global::ABI.WinRT.Interop.EventSourceState<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs>> CreateEventSourceState()
        {
            // The state captures the raw ThisPtr rather than the object reference, together with
            // the same index given to the constructor.
            return new EventState(ObjectReference.ThisPtr, Index);
        }

        [global::WinRT.WinRTExposedType]
        private sealed class EventState : global::ABI.WinRT.Interop.EventSourceState<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs>>
        {
            /// <summary>
            /// Adds nothing to the base state; obj and index go straight through.
            /// </summary>
            public EventState(global::System.IntPtr obj, int index) : base(obj, index)
            {
            }

            /// <summary>
            /// The invoke delegate reads TargetDelegate each time the event is raised, so a handler
            /// changed later is seen without building a new invoke delegate.
            /// </summary>
            protected override global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs> GetEventInvoke() => (sender, args) =>
            {
                // When no handler is current, TargetDelegate fails the pattern test and the event
                // is dropped quietly instead of throwing.
                if (TargetDelegate is global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs> __targetDelegate)
                {
                    // The handler is called directly, so it runs on whatever thread raises the
                    // event, and any exception it throws propagates out of this lambda.
                    __targetDelegate(sender, args);
                }
            };
        }
    }

    /// <summary>
    /// Same shape as the failure event source, but the sender type is MultiviewService, so it
    /// relies on the Multiview instantiation class rather than a MediaCapture one.
    /// </summary>
    internal sealed class _EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_Multiview_MultiviewService__global__Obvoto_MFComponents_Multiview_MultiviewSourceStateChangedEventArgs_
 : global::ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.Multiview.MultiviewService, global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs>>
    {
        /// <summary>
        /// Runs the matching EnsureInitialized once for this type; a different handler signature
        /// needs its own initialized field.
        /// </summary>
        private static readonly bool initialized = global::WinRT.GenericTypeInstantiations.Windows_Foundation_TypedEventHandler_2_Obvoto_MFComponents_Multiview_MultiviewService__Obvoto_MFComponents_Multiview_MultiviewSourceStateChangedEventArgs.EnsureInitialized();

        /// <summary>
        /// Same parameter contract as the other sources: native add and remove accessors plus an
        /// index forwarded to each EventState.
        /// </summary>
        internal unsafe _EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_Multiview_MultiviewService__global__Obvoto_MFComponents_Multiview_MultiviewSourceStateChangedEventArgs_(global::WinRT.IObjectReference obj,
            delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::WinRT.EventRegistrationToken*, int> addHandler,
            delegate* unmanaged[Stdcall]<global::System.IntPtr, global::WinRT.EventRegistrationToken, int> removeHandler, int index) : base(obj,
                addHandler,
                removeHandler,
                index)
        {
            // Ensure the global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.Multiview.MultiviewService, global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs> delegate type is initialized.
            _ = initialized;
        }

        /// <summary>
        /// Marshals the MultiviewService handler; a handler with different type arguments could not
        /// share this override.
        /// </summary>
        protected override global::WinRT.ObjectReferenceValue CreateMarshaler(global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.Multiview.MultiviewService, global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs> value) => ABI.Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.Multiview.MultiviewService, global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs>.CreateMarshaler2(value);

        protected override global::ABI.WinRT.Interop.EventSourceState<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.Multiview.MultiviewService, global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs>> CreateEventSourceState()
        {
            // ThisPtr is read from the reference held by the base, and Index is the value given to
            // the constructor.
            return new EventState(ObjectReference.ThisPtr, Index);
        }

        [global::WinRT.WinRTExposedType]
        private sealed class EventState : global::ABI.WinRT.Interop.EventSourceState<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.Multiview.MultiviewService, global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs>>
        {
            /// <summary>
            /// Only forwards its arguments; all state lives in the base.
            /// </summary>
            public EventState(global::System.IntPtr obj, int index) : base(obj, index)
            {
            }

            protected override global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.Multiview.MultiviewService, global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs> GetEventInvoke() => (sender, args) =>
            {
                // A null or mismatched target means the raised source-state event goes nowhere.
                if (TargetDelegate is global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.Multiview.MultiviewService, global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs> __targetDelegate)
                {
                    __targetDelegate(sender, args);
                }
            };
        }
    }

    /// <summary>
    /// HDR state events from MediaCaptureEngine. Apart from the argument type, it repeats the
    /// failure source member for member.
    /// </summary>
    internal sealed class _EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngine__global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineDisplayHdrStateChangedEventArgs_
 : global::ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs>>
    {
        /// <summary>
        /// Each field names the instantiation class for its own handler type, here the one with
        /// DisplayHdrStateChangedEventArgs.
        /// </summary>
        private static readonly bool initialized = global::WinRT.GenericTypeInstantiations.Windows_Foundation_TypedEventHandler_2_Obvoto_MFComponents_MediaCapture_MediaCaptureEngine__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineDisplayHdrStateChangedEventArgs.EnsureInitialized();

        internal unsafe _EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngine__global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineDisplayHdrStateChangedEventArgs_(global::WinRT.IObjectReference obj,
            delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::WinRT.EventRegistrationToken*, int> addHandler,
            delegate* unmanaged[Stdcall]<global::System.IntPtr, global::WinRT.EventRegistrationToken, int> removeHandler, int index) : base(obj,
                addHandler,
                removeHandler,
                index)
        {
            // Ensure the global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs> delegate type is initialized.
            _ = initialized;
        }

        /// <summary>
        /// Same conversion as the other sources, typed for HDR state arguments.
        /// </summary>
        protected override global::WinRT.ObjectReferenceValue CreateMarshaler(global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs> value) => ABI.Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs>.CreateMarshaler2(value);

        protected override global::ABI.WinRT.Interop.EventSourceState<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs>> CreateEventSourceState()
        {
            return new EventState(ObjectReference.ThisPtr, Index);
        }

        [global::WinRT.WinRTExposedType]
        private sealed class EventState : global::ABI.WinRT.Interop.EventSourceState<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs>>
        {
            public EventState(global::System.IntPtr obj, int index) : base(obj, index)
            {
            }

            /// <summary>
            /// sender and args arrive as projected objects, and the lambda passes them on
            /// unchanged.
            /// </summary>
            protected override global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs> GetEventInvoke() => (sender, args) =>
            {
                if (TargetDelegate is global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs> __targetDelegate)
                {
                    __targetDelegate(sender, args);
                }
            };
        }
    }

    /// <summary>
    /// Usage-activity events. Its native entry point Do_Abi_Invoke is in
    /// WinRT_GenericTypeInstantiations, whose Initialized property the field below reads.
    /// </summary>
    internal sealed class _EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngine__global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineUsageActivityChangedEventArgs_
 : global::ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineUsageActivityChangedEventArgs>>
    {
        /// <summary>
        /// EnsureInitialized here returns that class's Initialized value, whose initializer calls
        /// Init once.
        /// </summary>
        private static readonly bool initialized = global::WinRT.GenericTypeInstantiations.Windows_Foundation_TypedEventHandler_2_Obvoto_MFComponents_MediaCapture_MediaCaptureEngine__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineUsageActivityChangedEventArgs.EnsureInitialized();

        internal unsafe _EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngine__global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineUsageActivityChangedEventArgs_(global::WinRT.IObjectReference obj,
            delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::WinRT.EventRegistrationToken*, int> addHandler,
            delegate* unmanaged[Stdcall]<global::System.IntPtr, global::WinRT.EventRegistrationToken, int> removeHandler, int index) : base(obj,
                addHandler,
                removeHandler,
                index)
        {
            // Ensure the global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineUsageActivityChangedEventArgs> delegate type is initialized.
            _ = initialized;
        }

        /// <summary>
        /// Produces the native handler pointer that the base registers through addHandler.
        /// </summary>
        protected override global::WinRT.ObjectReferenceValue CreateMarshaler(global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineUsageActivityChangedEventArgs> value) => ABI.Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineUsageActivityChangedEventArgs>.CreateMarshaler2(value);

        protected override global::ABI.WinRT.Interop.EventSourceState<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineUsageActivityChangedEventArgs>> CreateEventSourceState()
        {
            // Index travels unchanged from the constructor through the base to this state.
            return new EventState(ObjectReference.ThisPtr, Index);
        }

        [global::WinRT.WinRTExposedType]
        private sealed class EventState : global::ABI.WinRT.Interop.EventSourceState<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineUsageActivityChangedEventArgs>>
        {
            public EventState(global::System.IntPtr obj, int index) : base(obj, index)
            {
            }

            /// <summary>
            /// A new lambda is made on each call, capturing this state rather than a fixed handler.
            /// </summary>
            protected override global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineUsageActivityChangedEventArgs> GetEventInvoke() => (sender, args) =>
            {
                // If the current target is null, the pattern test fails, so a usage-activity event
                // raised with no handler does nothing.
                if (TargetDelegate is global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineUsageActivityChangedEventArgs> __targetDelegate)
                {
                    __targetDelegate(sender, args);
                }
            };
        }
    }
}
