/*
 * Forwards a native object's event to managed TypedEventHandler<ICanvasAnimatedControl, object>
 * handlers, with the sender typed as the interface. The constructor gives the base EventSource the
 * object reference, the native add and remove function pointers and an index. CreateMarshaler
 * converts handlers for native use, and CreateEventSourceState makes an EventState. The
 * EventState's invoker relays each event to the current TargetDelegate.
 */
using System;

namespace WinRT
{
    internal sealed class _EventSource_global__Windows_Foundation_TypedEventHandler_global__Microsoft_Graphics_Canvas_UI_Xaml_ICanvasAnimatedControl__object_ : ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, object>>
    {
        /// <summary>
        /// Function pointers require unsafe. addHandler takes this, a handler pointer and a token
        /// out pointer, and removeHandler takes this and the token. Each returns int.
        /// </summary>
        internal unsafe _EventSource_global__Windows_Foundation_TypedEventHandler_global__Microsoft_Graphics_Canvas_UI_Xaml_ICanvasAnimatedControl__object_(WinRT.IObjectReference obj, delegate* unmanaged[Stdcall]<IntPtr, IntPtr, global::WinRT.EventRegistrationToken*, int> addHandler, delegate* unmanaged[Stdcall]<IntPtr, global::WinRT.EventRegistrationToken, int> removeHandler, int index) : base(obj, addHandler, removeHandler, index)
        {
            // Reading the static field runs its initializer, and with it EnsureInitialized, before
            // construction ends.
            _ = initialized;
        }
        private static readonly bool initialized = global::WinRT.GenericTypeInstantiations.Windows_Foundation_TypedEventHandler_2_Microsoft_Graphics_Canvas_UI_Xaml_ICanvasAnimatedControl__object.EnsureInitialized();
        protected override WinRT.ObjectReferenceValue CreateMarshaler(global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, object> handler)
        {
            return global::ABI.Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, object>.CreateMarshaler2(handler);
        }

        /// <summary>
        /// The state is built from the wrapped object's native pointer and the constructor's index.
        /// </summary>
        protected override ABI.WinRT.Interop.EventSourceState<Windows.Foundation.TypedEventHandler<Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, object>> CreateEventSourceState() => new EventState(ObjectReference.ThisPtr, Index);

        [global::WinRT.WinRTExposedType(typeof(global::ABI.WinRT.Interop.EventSourceTypeDetails<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, object>>))]
        private sealed class EventState : ABI.WinRT.Interop.EventSourceState<Windows.Foundation.TypedEventHandler<Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, object>>
        {
            public EventState(IntPtr obj, int index) : base(obj, index)
            {
            }

            protected override Windows.Foundation.TypedEventHandler<Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, object> GetEventInvoke()
            {
                // The sender parameter is the ICanvasAnimatedControl interface, matching the
                // handler's first type argument.
                return delegate (Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl sender, object args)
                {
                    // Copying TargetDelegate once keeps the check and the call on the same value
                    // under concurrent changes. With no target, the event is dropped.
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
