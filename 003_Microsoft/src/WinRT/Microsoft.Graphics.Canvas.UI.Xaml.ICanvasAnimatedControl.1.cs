/*
 * Connects a native object's update event to managed TypedEventHandler<ICanvasAnimatedControl,
 * CanvasAnimatedUpdateEventArgs> handlers. Construction gives the base EventSource the object
 * reference, native add and remove function pointers and an index. The base calls CreateMarshaler
 * to turn a managed handler into an ObjectReferenceValue, and CreateEventSourceState to get the
 * EventState for the object. That EventState's invoker forwards every raised event to whatever
 * TargetDelegate currently holds.
 */
using System;

namespace WinRT
{
    internal sealed class _EventSource_global__Windows_Foundation_TypedEventHandler_global__Microsoft_Graphics_Canvas_UI_Xaml_ICanvasAnimatedControl__global__Microsoft_Graphics_Canvas_UI_Xaml_CanvasAnimatedUpdateEventArgs_ : ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedUpdateEventArgs>>
    {
        /// <summary>
        /// The constructor is unsafe because of its unmanaged stdcall function pointers. The add
        /// pointer receives this, a handler pointer and an EventRegistrationToken out pointer. The
        /// remove pointer receives this and the token. Both return an int status.
        /// </summary>
        internal unsafe _EventSource_global__Windows_Foundation_TypedEventHandler_global__Microsoft_Graphics_Canvas_UI_Xaml_ICanvasAnimatedControl__global__Microsoft_Graphics_Canvas_UI_Xaml_CanvasAnimatedUpdateEventArgs_(WinRT.IObjectReference obj, delegate* unmanaged[Stdcall]<IntPtr, IntPtr, global::WinRT.EventRegistrationToken*, int> addHandler, delegate* unmanaged[Stdcall]<IntPtr, global::WinRT.EventRegistrationToken, int> removeHandler, int index) : base(obj, addHandler, removeHandler, index)
        {
            // The discard read triggers the static initializer, so EnsureInitialized has run
            // before the instance is used.
            _ = initialized;
        }
        private static readonly bool initialized = global::WinRT.GenericTypeInstantiations.Windows_Foundation_TypedEventHandler_2_Microsoft_Graphics_Canvas_UI_Xaml_ICanvasAnimatedControl__Microsoft_Graphics_Canvas_UI_Xaml_CanvasAnimatedUpdateEventArgs.EnsureInitialized();
        /// <summary>
        /// The base EventSource supplies the handler. CreateMarshaler2 on the ABI TypedEventHandler
        /// type wraps it for the native call.
        /// </summary>
        protected override WinRT.ObjectReferenceValue CreateMarshaler(global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedUpdateEventArgs> handler)
        {
            return global::ABI.Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedUpdateEventArgs>.CreateMarshaler2(handler);
        }

        /// <summary>
        /// Passes ObjectReference.ThisPtr and the constructor's index into the new state.
        /// </summary>
        protected override ABI.WinRT.Interop.EventSourceState<Windows.Foundation.TypedEventHandler<Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedUpdateEventArgs>> CreateEventSourceState() => new EventState(ObjectReference.ThisPtr, Index);

        [global::WinRT.WinRTExposedType(typeof(global::ABI.WinRT.Interop.EventSourceTypeDetails<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedUpdateEventArgs>>))]
        private sealed class EventState : ABI.WinRT.Interop.EventSourceState<Windows.Foundation.TypedEventHandler<Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedUpdateEventArgs>>
        {
            public EventState(IntPtr obj, int index) : base(obj, index)
            {
            }

            protected override Windows.Foundation.TypedEventHandler<Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedUpdateEventArgs> GetEventInvoke()
            {
                // The delegate holds a reference to this EventState and reads TargetDelegate on
                // every invocation.
                return delegate (global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl sender, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedUpdateEventArgs args)
                {
                    // A local copy means the null check and the call see one value even if
                    // TargetDelegate changes on another thread. A null value ends the call.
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
