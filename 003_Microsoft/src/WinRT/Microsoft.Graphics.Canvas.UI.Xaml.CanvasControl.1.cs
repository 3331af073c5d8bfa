/*
 * Bridges a native object's event to managed TypedEventHandler<CanvasControl,
 * CanvasCreateResourcesEventArgs> handlers. The constructor forwards the object reference, native
 * add and remove function pointers and an index to the base EventSource. That base relies on two
 * overrides: CreateMarshaler, which converts a managed handler for native use, and
 * CreateEventSourceState, which builds an EventState. The EventState's invoker calls whatever
 * TargetDelegate holds when the event is raised.
 */
using System;

namespace WinRT
{
    internal sealed class _EventSource_global__Windows_Foundation_TypedEventHandler_global__Microsoft_Graphics_Canvas_UI_Xaml_CanvasControl__global__Microsoft_Graphics_Canvas_UI_CanvasCreateResourcesEventArgs_ : ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl, global::Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs>>
    {
        /// <summary>
        /// The constructor is marked unsafe for the unmanaged stdcall function pointers. The add
        /// pointer takes this, a handler pointer and a token out pointer, and the remove pointer
        /// takes this and the token. Each returns an int status.
        /// </summary>
        internal unsafe _EventSource_global__Windows_Foundation_TypedEventHandler_global__Microsoft_Graphics_Canvas_UI_Xaml_CanvasControl__global__Microsoft_Graphics_Canvas_UI_CanvasCreateResourcesEventArgs_(WinRT.IObjectReference obj, delegate* unmanaged[Stdcall]<IntPtr, IntPtr, global::WinRT.EventRegistrationToken*, int> addHandler, delegate* unmanaged[Stdcall]<IntPtr, global::WinRT.EventRegistrationToken, int> removeHandler, int index) : base(obj, addHandler, removeHandler, index)
        {
            // Accessing the field guarantees the static initializer, which calls
            // EnsureInitialized, has run before construction completes.
            _ = initialized;
        }
        private static readonly bool initialized = global::WinRT.GenericTypeInstantiations.Windows_Foundation_TypedEventHandler_2_Microsoft_Graphics_Canvas_UI_Xaml_CanvasControl__Microsoft_Graphics_Canvas_UI_CanvasCreateResourcesEventArgs.EnsureInitialized();
        protected override WinRT.ObjectReferenceValue CreateMarshaler(global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl, global::Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs> handler)
        {
            // CreateMarshaler2 on the ABI TypedEventHandler type turns the handler into the
            // ObjectReferenceValue handed back to the base.
            return global::ABI.Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl, global::Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs>.CreateMarshaler2(handler);
        }

        /// <summary>
        /// The new state gets the native pointer of the wrapped object plus the index passed to the
        /// constructor.
        /// </summary>
        protected override ABI.WinRT.Interop.EventSourceState<Windows.Foundation.TypedEventHandler<Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl, Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs>> CreateEventSourceState() => new EventState(ObjectReference.ThisPtr, Index);

        [global::WinRT.WinRTExposedType(typeof(global::ABI.WinRT.Interop.EventSourceTypeDetails<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl, global::Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs>>))]
        private sealed class EventState : ABI.WinRT.Interop.EventSourceState<Windows.Foundation.TypedEventHandler<Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl, Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs>>
        {
            public EventState(IntPtr obj, int index) : base(obj, index)
            {
            }

            protected override Windows.Foundation.TypedEventHandler<Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl, Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs> GetEventInvoke()
            {
                // The delegate captures this state and looks up TargetDelegate on every call, not
                // once at creation.
                return delegate (global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl sender, global::Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs args)
                {
                    // A local copy ensures the value that passed the null check is the one
                    // invoked. When no target is set, the call returns without doing anything.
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
