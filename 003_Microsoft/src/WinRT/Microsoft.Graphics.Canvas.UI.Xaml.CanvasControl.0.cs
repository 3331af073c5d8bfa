/*
 * Relays the draw event of a native object to managed TypedEventHandler<CanvasControl,
 * CanvasDrawEventArgs> handlers. The base EventSource receives the object reference, the native
 * add and remove function pointers and an index at construction. It then uses CreateMarshaler to
 * turn a managed handler into a native-ready value and CreateEventSourceState to make an
 * EventState. That EventState's invoker forwards each event to the current TargetDelegate.
 */
using System;
using System.Runtime.InteropServices;
using WinRT;

namespace WinRT
{
    internal sealed class _EventSource_global__Windows_Foundation_TypedEventHandler_global__Microsoft_Graphics_Canvas_UI_Xaml_CanvasControl__global__Microsoft_Graphics_Canvas_UI_Xaml_CanvasDrawEventArgs_ : ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasDrawEventArgs>>
    {
        /// <summary>
        /// Function pointer parameters need an unsafe context. addHandler gets the native this
        /// pointer, a handler pointer and a token out pointer. removeHandler gets this and the
        /// token. Both return int.
        /// </summary>
        internal unsafe _EventSource_global__Windows_Foundation_TypedEventHandler_global__Microsoft_Graphics_Canvas_UI_Xaml_CanvasControl__global__Microsoft_Graphics_Canvas_UI_Xaml_CanvasDrawEventArgs_(WinRT.IObjectReference obj, delegate* unmanaged[Stdcall]<IntPtr, IntPtr, global::WinRT.EventRegistrationToken*, int> addHandler, delegate* unmanaged[Stdcall]<IntPtr, global::WinRT.EventRegistrationToken, int> removeHandler, int index) : base(obj, addHandler, removeHandler, index)
        {
            // The read of the static field makes the runtime run the field's initializer, and so
            // EnsureInitialized, before the object is used.
            _ = initialized;
        }
        private static readonly bool initialized = global::WinRT.GenericTypeInstantiations.Windows_Foundation_TypedEventHandler_2_Microsoft_Graphics_Canvas_UI_Xaml_CanvasControl__Microsoft_Graphics_Canvas_UI_Xaml_CanvasDrawEventArgs.EnsureInitialized();
        /// <summary>
        /// The base EventSource calls this with a managed handler. CreateMarshaler2 returns it as
        /// an ObjectReferenceValue.
        /// </summary>
        protected override WinRT.ObjectReferenceValue CreateMarshaler(global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasDrawEventArgs> handler)
        {
            return global::ABI.Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasDrawEventArgs>.CreateMarshaler2(handler);
        }

        /// <summary>
        /// Pairs ObjectReference.ThisPtr, the native pointer of the wrapped object, with the
        /// constructor's index.
        /// </summary>
        protected override ABI.WinRT.Interop.EventSourceState<Windows.Foundation.TypedEventHandler<Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl, Microsoft.Graphics.Canvas.UI.Xaml.CanvasDrawEventArgs>> CreateEventSourceState() => new EventState(ObjectReference.ThisPtr, Index);

        [global::WinRT.WinRTExposedType(typeof(global::ABI.WinRT.Interop.EventSourceTypeDetails<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasDrawEventArgs>>))]
        private sealed class EventState : ABI.WinRT.Interop.EventSourceState<Windows.Foundation.TypedEventHandler<Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl, Microsoft.Graphics.Canvas.UI.Xaml.CanvasDrawEventArgs>>
        {
            public EventState(IntPtr obj, int index) : base(obj, index)
            {
            }

            protected override Windows.Foundation.TypedEventHandler<Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl, Microsoft.Graphics.Canvas.UI.Xaml.CanvasDrawEventArgs> GetEventInvoke()
            {
                // The delegate reads TargetDelegate each time the event fires, so it reaches the
                // target present at that moment.
                return delegate (global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl sender, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasDrawEventArgs args)
                {
                    // A single read into a local keeps the null check and the call consistent
                    // under concurrent changes. A null target drops the event.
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
