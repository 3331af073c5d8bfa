/*
 * Connects managed handlers to native WinRT events whose sender is an IPreviewContext, with one
 * event-source class for each argument type: object, float, ulong and SizeInt32. Each class passes
 * its base EventSource a native object reference, stdcall add and remove function pointers, and an
 * index. The base calls CreateMarshaler to wrap a managed handler for native code and
 * CreateEventSourceState to build the per-event state. That state's GetEventInvoke produces a
 * forwarder that calls whatever TargetDelegate holds when the event is raised. Building any
 * instance first forces the matching GenericTypeInstantiations class to run its one-time setup.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using WinRT;

#pragma warning disable

namespace WinRT
{
    // Obvoto.MFComponents.MediaCapture.IPreviewContext
    // Windows.Foundation.TypedEventHandler<Obvoto.MFComponents.MediaCapture.IPreviewContext, object>
    internal sealed class _EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_MediaCapture_IPreviewContext__object_ : ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, object>>
    {
        /// <summary>
        /// addHandler and removeHandler are unmanaged stdcall function pointers that take the
        /// object pointer. The add call writes an EventRegistrationToken through its pointer
        /// argument, and the remove call takes that token back; each returns an int status. The
        /// index is stored by the base and later handed to EventState.
        /// </summary>
        internal unsafe _EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_MediaCapture_IPreviewContext__object_(global::WinRT.IObjectReference obj, delegate*unmanaged[Stdcall]<IntPtr, IntPtr, global::WinRT.EventRegistrationToken*, int> addHandler, delegate*unmanaged[Stdcall]<IntPtr, global::WinRT.EventRegistrationToken, int> removeHandler, int index) : base(obj, addHandler, removeHandler, index)
        {
            // Reading the static field forces this type's static initialization, so the
            // instantiation's EnsureInitialized has already run before the instance can be used.
            // The discard keeps the read without storing anything.
            _ = initialized;
        }

        /// <inheritdoc />
        protected override global::WinRT.ObjectReferenceValue CreateMarshaler(global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, object> handler)
        {
            // Turns the managed handler into an ObjectReferenceValue through the ABI
            // TypedEventHandler projection for exactly these type arguments, which is the form the
            // native add call works with.
            return global::ABI.Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, object>.CreateMarshaler2(handler);
        }

        /// <inheritdoc />
        protected override global::ABI.WinRT.Interop.EventSourceState<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, object>> CreateEventSourceState()
        {
            // ObjectReference.ThisPtr is the raw native pointer of the object that owns the event;
            // together with Index it ties the state to one event on one object.
            return new EventState(ObjectReference.ThisPtr, Index);
        }

        /// <summary>
        /// Evaluated once per type. The bool itself is never read for its value; only the side
        /// effect of EnsureInitialized running first matters.
        /// </summary>
        private static readonly bool initialized = global::WinRT.GenericTypeInstantiations.Windows_Foundation_TypedEventHandler_2_Obvoto_MFComponents_MediaCapture_IPreviewContext__object.EnsureInitialized();

        /// <summary>
        /// Per-event state kept by the base EventSource. The base constructor stores the object
        /// pointer and index, and this subclass adds only the invoke delegate.
        /// </summary>
        [global::WinRT.WinRTExposedType]
        private sealed class EventState : global::ABI.WinRT.Interop.EventSourceState<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, object>>
        {
            public EventState(IntPtr obj, int index) : base(obj, index)
            {
            }

            /// <summary>
            /// The returned forwarder captures no handler of its own and reads TargetDelegate on
            /// every raise, so handlers added or removed later still take effect.
            /// </summary>
            protected override global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, object> GetEventInvoke()
            {
                return delegate (global::Obvoto.MFComponents.MediaCapture.IPreviewContext sender, object args)
                {
                    // Copies TargetDelegate into a local so the null test and the call act on one
                    // snapshot. When no handler is attached, the raise is dropped without error.
                    var __targetDelegate = TargetDelegate;
                    __targetDelegate?.Invoke(sender, args);
                };
            }
        }
    }
}

namespace WinRT
{
    // Obvoto.MFComponents.MediaCapture.IPreviewContext
    // Windows.Foundation.TypedEventHandler<Obvoto.MFComponents.MediaCapture.IPreviewContext, float>
    internal sealed class _EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_MediaCapture_IPreviewContext__float_ : ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, float>>
    {
        /// <summary>
        /// Same wiring as the object-argument source, except that the event argument is a float
        /// passed by value.
        /// </summary>
        internal unsafe _EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_MediaCapture_IPreviewContext__float_(global::WinRT.IObjectReference obj, delegate*unmanaged[Stdcall]<IntPtr, IntPtr, global::WinRT.EventRegistrationToken*, int> addHandler, delegate*unmanaged[Stdcall]<IntPtr, global::WinRT.EventRegistrationToken, int> removeHandler, int index) : base(obj, addHandler, removeHandler, index)
        {
            // Forces static initialization so the Float instantiation's EnsureInitialized runs
            // before this instance is used.
            _ = initialized;
        }

        /// <inheritdoc />
        protected override global::WinRT.ObjectReferenceValue CreateMarshaler(global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, float> handler)
        {
            return global::ABI.Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, float>.CreateMarshaler2(handler);
        }

        /// <inheritdoc />
        protected override global::ABI.WinRT.Interop.EventSourceState<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, float>> CreateEventSourceState()
        {
            return new EventState(ObjectReference.ThisPtr, Index);
        }

        /// <summary>
        /// Points at the class with the Float suffix, which is the matching entry in
        /// GenericTypeInstantiations.
        /// </summary>
        private static readonly bool initialized = global::WinRT.GenericTypeInstantiations.Windows_Foundation_TypedEventHandler_2_Obvoto_MFComponents_MediaCapture_IPreviewContext__Float.EnsureInitialized();

        [global::WinRT.WinRTExposedType]
        private sealed class EventState : global::ABI.WinRT.Interop.EventSourceState<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, float>>
        {
            public EventState(IntPtr obj, int index) : base(obj, index)
            {
            }

            protected override global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, float> GetEventInvoke()
            {
                // The float argument needs no unmarshaling here. The snapshot-then-invoke step
                // matches the other sources.
                return delegate (global::Obvoto.MFComponents.MediaCapture.IPreviewContext sender, float args)
                {
                    var __targetDelegate = TargetDelegate;
                    __targetDelegate?.Invoke(sender, args);
                };
            }
        }
    }
}

namespace WinRT
{
    // Obvoto.MFComponents.MediaCapture.IPreviewContext
    // Windows.Foundation.TypedEventHandler<Obvoto.MFComponents.MediaCapture.IPreviewContext, ulong>
    internal sealed class _EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_MediaCapture_IPreviewContext__ulong_ : ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, ulong>>
    {
        /// <summary>
        /// Same wiring as the other sources; here the event argument is a ulong passed by value.
        /// </summary>
        internal unsafe _EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_MediaCapture_IPreviewContext__ulong_(global::WinRT.IObjectReference obj, delegate*unmanaged[Stdcall]<IntPtr, IntPtr, global::WinRT.EventRegistrationToken*, int> addHandler, delegate*unmanaged[Stdcall]<IntPtr, global::WinRT.EventRegistrationToken, int> removeHandler, int index) : base(obj, addHandler, removeHandler, index)
        {
            // Forces the UInt64 instantiation to initialize before this instance is used.
            _ = initialized;
        }

        /// <inheritdoc />
        protected override global::WinRT.ObjectReferenceValue CreateMarshaler(global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, ulong> handler)
        {
            return global::ABI.Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, ulong>.CreateMarshaler2(handler);
        }

        /// <inheritdoc />
        protected override global::ABI.WinRT.Interop.EventSourceState<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, ulong>> CreateEventSourceState()
        {
            return new EventState(ObjectReference.ThisPtr, Index);
        }

        /// <summary>
        /// Paired with the UInt64 class in GenericTypeInstantiations.
        /// </summary>
        private static readonly bool initialized = global::WinRT.GenericTypeInstantiations.Windows_Foundation_TypedEventHandler_2_Obvoto_MFComponents_MediaCapture_IPreviewContext__UInt64.EnsureInitialized();

        [global::WinRT.WinRTExposedType]
        private sealed class EventState : global::ABI.WinRT.Interop.EventSourceState<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, ulong>>
        {
            public EventState(IntPtr obj, int index) : base(obj, index)
            {
            }

            protected override global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, ulong> GetEventInvoke()
            {
                return delegate (global::Obvoto.MFComponents.MediaCapture.IPreviewContext sender, ulong args)
                {
                    // Takes a single read of TargetDelegate so a handler removed concurrently
                    // cannot make the call hit null.
                    var __targetDelegate = TargetDelegate;
                    __targetDelegate?.Invoke(sender, args);
                };
            }
        }
    }
}

namespace WinRT
{
    // Obvoto.MFComponents.MediaCapture.IPreviewContext
    // Windows.Foundation.TypedEventHandler<Obvoto.MFComponents.MediaCapture.IPreviewContext, Windows.Graphics.SizeInt32>
    internal sealed class _EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_MediaCapture_IPreviewContext__global__Windows_Graphics_SizeInt32_ : ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, global::Windows.Graphics.SizeInt32>>
    {
        /// <summary>
        /// Same wiring as the other sources, with a SizeInt32 struct as the event argument.
        /// </summary>
        internal unsafe _EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_MediaCapture_IPreviewContext__global__Windows_Graphics_SizeInt32_(global::WinRT.IObjectReference obj, delegate*unmanaged[Stdcall]<IntPtr, IntPtr, global::WinRT.EventRegistrationToken*, int> addHandler, delegate*unmanaged[Stdcall]<IntPtr, global::WinRT.EventRegistrationToken, int> removeHandler, int index) : base(obj, addHandler, removeHandler, index)
        {
            // Forces the SizeInt32 instantiation to initialize before this instance is used.
            _ = initialized;
        }

        /// <inheritdoc />
        protected override global::WinRT.ObjectReferenceValue CreateMarshaler(global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, global::Windows.Graphics.SizeInt32> handler)
        {
            return global::ABI.Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, global::Windows.Graphics.SizeInt32>.CreateMarshaler2(handler);
        }

        /// <inheritdoc />
        protected override global::ABI.WinRT.Interop.EventSourceState<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, global::Windows.Graphics.SizeInt32>> CreateEventSourceState()
        {
            return new EventState(ObjectReference.ThisPtr, Index);
        }

        /// <summary>
        /// Paired with the Windows_Graphics_SizeInt32 class in GenericTypeInstantiations.
        /// </summary>
        private static readonly bool initialized = global::WinRT.GenericTypeInstantiations.Windows_Foundation_TypedEventHandler_2_Obvoto_MFComponents_MediaCapture_IPreviewContext__Windows_Graphics_SizeInt32.EnsureInitialized();

        [global::WinRT.WinRTExposedType]
        private sealed class EventState : global::ABI.WinRT.Interop.EventSourceState<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, global::Windows.Graphics.SizeInt32>>
        {
            public EventState(IntPtr obj, int index) : base(obj, index)
            {
            }

            protected override global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, global::Windows.Graphics.SizeInt32> GetEventInvoke()
            {
                return delegate (global::Obvoto.MFComponents.MediaCapture.IPreviewContext sender, global::Windows.Graphics.SizeInt32 args)
                {
                    // The SizeInt32 arrives as a value copy. The snapshot-then-invoke pattern
                    // matches the sources above.
                    var __targetDelegate = TargetDelegate;
                    __targetDelegate?.Invoke(sender, args);
                };
            }
        }
    }
}
