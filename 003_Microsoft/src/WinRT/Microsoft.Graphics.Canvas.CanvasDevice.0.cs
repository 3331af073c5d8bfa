/*
 * Forwards a native object's event to managed TypedEventHandler<CanvasDevice, object> handlers.
 * The constructor gives the base EventSource the object reference, the native add and remove
 * function pointers and an index. CreateMarshaler converts a handler for the native side, and
 * CreateEventSourceState builds an EventState whose invoker passes each raised event to the
 * current TargetDelegate.
 */
using System;

namespace WinRT
{
    internal sealed class _EventSource_global__Windows_Foundation_TypedEventHandler_global__Microsoft_Graphics_Canvas_CanvasDevice__object_ : ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.CanvasDevice, object>>
    {
        /// <summary>
        /// The constructor is unsafe only because of the function pointer parameters. addHandler
        /// takes the native this pointer, a handler pointer and a token out pointer. removeHandler
        /// takes the this pointer and that token. Both return an int status.
        /// </summary>
        internal unsafe _EventSource_global__Windows_Foundation_TypedEventHandler_global__Microsoft_Graphics_Canvas_CanvasDevice__object_(WinRT.IObjectReference obj, delegate* unmanaged[Stdcall]<IntPtr, IntPtr, global::WinRT.EventRegistrationToken*, int> addHandler, delegate* unmanaged[Stdcall]<IntPtr, global::WinRT.EventRegistrationToken, int> removeHandler, int index) : base(obj, addHandler, removeHandler, index)
        {
            // Reading the static field forces the class's static initialization, so
            // EnsureInitialized has run by the time the constructor returns.
            _ = initialized;
        }
        private static readonly bool initialized = global::WinRT.GenericTypeInstantiations.Windows_Foundation_TypedEventHandler_2_Microsoft_Graphics_Canvas_CanvasDevice__object.EnsureInitialized();
        protected override WinRT.ObjectReferenceValue CreateMarshaler(global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.CanvasDevice, object> handler)
        {
            return global::ABI.Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.CanvasDevice, object>.CreateMarshaler2(handler);
        }

        protected override ABI.WinRT.Interop.EventSourceState<Windows.Foundation.TypedEventHandler<Microsoft.Graphics.Canvas.CanvasDevice, object>> CreateEventSourceState() => new EventState(ObjectReference.ThisPtr, Index);

        [global::WinRT.WinRTExposedType(typeof(global::ABI.WinRT.Interop.EventSourceTypeDetails<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.CanvasDevice, object>>))]
        private sealed class EventState : ABI.WinRT.Interop.EventSourceState<Windows.Foundation.TypedEventHandler<Microsoft.Graphics.Canvas.CanvasDevice, object>>
        {
            public EventState(IntPtr obj, int index) : base(obj, index)
            {
            }

            protected override Windows.Foundation.TypedEventHandler<Microsoft.Graphics.Canvas.CanvasDevice, object> GetEventInvoke()
            {
                return delegate (global::Microsoft.Graphics.Canvas.CanvasDevice sender, object args)
                {
                    // TargetDelegate is copied into a local first, so a change from another thread
                    // between the null check and the call cannot lead to invoking null. With no
                    // target, the event is dropped.
                    var __this = this.TargetDelegate;
                    if (__this == null)
                    {
                        return;
                    }
                    __this(sender, args);
                };
            }
        }
    }
}
