/*
 * Relays a native object's draw event to managed TypedEventHandler<ICanvasAnimatedControl,
 * CanvasAnimatedDrawEventArgs> handlers. The base EventSource receives the object reference, the
 * native add and remove function pointers and an index from the constructor. Two overrides serve
 * it: CreateMarshaler converts a handler for native use, and CreateEventSourceState builds an
 * EventState. That EventState's invoker forwards each event to the TargetDelegate current at raise
 * time.
 */
using System;

namespace WinRT
{
    internal sealed class _EventSource_global__Windows_Foundation_TypedEventHandler_global__Microsoft_Graphics_Canvas_UI_Xaml_ICanvasAnimatedControl__global__Microsoft_Graphics_Canvas_UI_Xaml_CanvasAnimatedDrawEventArgs_ : ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedDrawEventArgs>>
    {
        /// <summary>
        /// Marked unsafe for its function pointer parameters. addHandler gets the native this
        /// pointer, a handler pointer and a token out pointer. removeHandler gets this and the
        /// token. Each returns an int status.
        /// </summary>
        internal unsafe _EventSource_global__Windows_Foundation_TypedEventHandler_global__Microsoft_Graphics_Canvas_UI_Xaml_ICanvasAnimatedControl__global__Microsoft_Graphics_Canvas_UI_Xaml_CanvasAnimatedDrawEventArgs_(WinRT.IObjectReference obj, delegate* unmanaged[Stdcall]<IntPtr, IntPtr, global::WinRT.EventRegistrationToken*, int> addHandler, delegate* unmanaged[Stdcall]<IntPtr, global::WinRT.EventRegistrationToken, int> removeHandler, int index) : base(obj, addHandler, removeHandler, index)
        {
            // Accessing the field forces the static initializer to finish, running
            // EnsureInitialized, before construction completes.
            _ = initialized;
        }
        private static readonly bool initialized = global::WinRT.GenericTypeInstantiations.Windows_Foundation_TypedEventHandler_2_Microsoft_Graphics_Canvas_UI_Xaml_ICanvasAnimatedControl__Microsoft_Graphics_Canvas_UI_Xaml_CanvasAnimatedDrawEventArgs.EnsureInitialized();
        /// <summary>
        /// Wraps the given handler through CreateMarshaler2 and returns the ObjectReferenceValue to
        /// the base EventSource.
        /// </summary>
        protected override WinRT.ObjectReferenceValue CreateMarshaler(global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedDrawEventArgs> handler)
        {
            return global::ABI.Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedDrawEventArgs>.CreateMarshaler2(handler);
        }

        /// <summary>
        /// The new EventState pairs the wrapped object's native pointer with the index from the
        /// constructor.
        /// </summary>
        protected override ABI.WinRT.Interop.EventSourceState<Windows.Foundation.TypedEventHandler<Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedDrawEventArgs>> CreateEventSourceState() => new EventState(ObjectReference.ThisPtr, Index);

        [global::WinRT.WinRTExposedType(typeof(global::ABI.WinRT.Interop.EventSourceTypeDetails<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedDrawEventArgs>>))]
        private sealed class EventState : ABI.WinRT.Interop.EventSourceState<Windows.Foundation.TypedEventHandler<Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedDrawEventArgs>>
        {
            public EventState(IntPtr obj, int index) : base(obj, index)
            {
            }

            protected override Windows.Foundation.TypedEventHandler<Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedDrawEventArgs> GetEventInvoke()
            {
                // The anonymous delegate captures this state, so every invocation reads the
                // current TargetDelegate.
                return delegate (global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl sender, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedDrawEventArgs args)
                {
                    // The value is taken once into a local so a concurrent change cannot slip in
                    // between the null check and the call. With no target, nothing happens.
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
