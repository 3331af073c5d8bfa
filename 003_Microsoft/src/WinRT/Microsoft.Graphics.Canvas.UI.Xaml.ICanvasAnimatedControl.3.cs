/*
 * Bridges a native object's event to managed TypedEventHandler<ICanvasAnimatedControl,
 * ICanvasDevice> handlers, whose argument is an ICanvasDevice. The constructor passes the object
 * reference, native add and remove function pointers and an index to the base EventSource. That
 * base uses CreateMarshaler to convert handlers and CreateEventSourceState to build an EventState.
 * The EventState's invoker calls the current TargetDelegate for each raised event.
 */
using System;

namespace WinRT
{
    internal sealed class _EventSource_global__Windows_Foundation_TypedEventHandler_global__Microsoft_Graphics_Canvas_UI_Xaml_ICanvasAnimatedControl__global__Microsoft_Graphics_Canvas_ICanvasDevice_ : ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, global::Microsoft.Graphics.Canvas.ICanvasDevice>>
    {
        /// <summary>
        /// Unsafe is required for the function pointers. addHandler takes this, a handler pointer
        /// and a token out pointer, and removeHandler takes this and the token. Both return int.
        /// </summary>
        internal unsafe _EventSource_global__Windows_Foundation_TypedEventHandler_global__Microsoft_Graphics_Canvas_UI_Xaml_ICanvasAnimatedControl__global__Microsoft_Graphics_Canvas_ICanvasDevice_(WinRT.IObjectReference obj, delegate* unmanaged[Stdcall]<IntPtr, IntPtr, global::WinRT.EventRegistrationToken*, int> addHandler, delegate* unmanaged[Stdcall]<IntPtr, global::WinRT.EventRegistrationToken, int> removeHandler, int index) : base(obj, addHandler, removeHandler, index)
        {
            // The read forces static initialization, so EnsureInitialized runs before the object
            // is used.
            _ = initialized;
        }
        private static readonly bool initialized = global::WinRT.GenericTypeInstantiations.Windows_Foundation_TypedEventHandler_2_Microsoft_Graphics_Canvas_UI_Xaml_ICanvasAnimatedControl__Microsoft_Graphics_Canvas_ICanvasDevice.EnsureInitialized();
        /// <summary>
        /// CreateMarshaler2 turns the handler into the ObjectReferenceValue the base EventSource
        /// receives.
        /// </summary>
        protected override WinRT.ObjectReferenceValue CreateMarshaler(global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, global::Microsoft.Graphics.Canvas.ICanvasDevice> handler)
        {
            return global::ABI.Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, global::Microsoft.Graphics.Canvas.ICanvasDevice>.CreateMarshaler2(handler);
        }

        /// <summary>
        /// Builds the state from the wrapped object's native pointer and the constructor's index.
        /// </summary>
        protected override ABI.WinRT.Interop.EventSourceState<Windows.Foundation.TypedEventHandler<Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, Microsoft.Graphics.Canvas.ICanvasDevice>> CreateEventSourceState() => new EventState(ObjectReference.ThisPtr, Index);

        [global::WinRT.WinRTExposedType(typeof(global::ABI.WinRT.Interop.EventSourceTypeDetails<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, global::Microsoft.Graphics.Canvas.ICanvasDevice>>))]
        private sealed class EventState : ABI.WinRT.Interop.EventSourceState<Windows.Foundation.TypedEventHandler<Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, Microsoft.Graphics.Canvas.ICanvasDevice>>
        {
            public EventState(IntPtr obj, int index) : base(obj, index)
            {
            }

            protected override Windows.Foundation.TypedEventHandler<Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, Microsoft.Graphics.Canvas.ICanvasDevice> GetEventInvoke()
            {
                // The second parameter is the ICanvasDevice argument, passed through unchanged.
                return delegate (global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl sender, global::Microsoft.Graphics.Canvas.ICanvasDevice args)
                {
                    // Reading TargetDelegate once into a local keeps the null check and the call
                    // consistent. A null target drops the event.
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
