/*
 * Carries the invalidated-regions event of a native object to managed
 * TypedEventHandler<CanvasVirtualControl, CanvasRegionsInvalidatedEventArgs> handlers. The base
 * EventSource gets the object reference, the native add and remove function pointers and an index
 * from the constructor. Through CreateMarshaler it converts handlers for the native side, and
 * through CreateEventSourceState it obtains an EventState. That EventState's invoker calls the
 * current TargetDelegate for each raised event.
 */
using System;

namespace WinRT
{
    internal sealed class _EventSource_global__Windows_Foundation_TypedEventHandler_global__Microsoft_Graphics_Canvas_UI_Xaml_CanvasVirtualControl__global__Microsoft_Graphics_Canvas_UI_Xaml_CanvasRegionsInvalidatedEventArgs_ : ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs>>
    {
        /// <summary>
        /// The unsafe modifier is needed for the function pointer parameters. addHandler receives
        /// the native this pointer, a handler pointer and a token out pointer. removeHandler
        /// receives this and the token. Both return an int status.
        /// </summary>
        internal unsafe _EventSource_global__Windows_Foundation_TypedEventHandler_global__Microsoft_Graphics_Canvas_UI_Xaml_CanvasVirtualControl__global__Microsoft_Graphics_Canvas_UI_Xaml_CanvasRegionsInvalidatedEventArgs_(WinRT.IObjectReference obj, delegate* unmanaged[Stdcall]<IntPtr, IntPtr, global::WinRT.EventRegistrationToken*, int> addHandler, delegate* unmanaged[Stdcall]<IntPtr, global::WinRT.EventRegistrationToken, int> removeHandler, int index) : base(obj, addHandler, removeHandler, index)
        {
            // This read forces static initialization of the class, so the EnsureInitialized call
            // below has happened before the instance is used.
            _ = initialized;
        }
        private static readonly bool initialized = global::WinRT.GenericTypeInstantiations.Windows_Foundation_TypedEventHandler_2_Microsoft_Graphics_Canvas_UI_Xaml_CanvasVirtualControl__Microsoft_Graphics_Canvas_UI_Xaml_CanvasRegionsInvalidatedEventArgs.EnsureInitialized();
        /// <summary>
        /// Called by the base EventSource with the handler to attach. CreateMarshaler2 produces the
        /// ObjectReferenceValue form of that handler.
        /// </summary>
        protected override WinRT.ObjectReferenceValue CreateMarshaler(global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs> handler)
        {
            return global::ABI.Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs>.CreateMarshaler2(handler);
        }

        /// <summary>
        /// Uses the native pointer of the wrapped object and the index supplied at construction.
        /// </summary>
        protected override ABI.WinRT.Interop.EventSourceState<Windows.Foundation.TypedEventHandler<Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl, Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs>> CreateEventSourceState() => new EventState(ObjectReference.ThisPtr, Index);

        /// <summary>
        /// WinRTExposedType links EventState to EventSourceTypeDetails for the same handler
        /// instantiation.
        /// </summary>
        [global::WinRT.WinRTExposedType(typeof(global::ABI.WinRT.Interop.EventSourceTypeDetails<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs>>))]
        private sealed class EventState : ABI.WinRT.Interop.EventSourceState<Windows.Foundation.TypedEventHandler<Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl, Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs>>
        {
            public EventState(IntPtr obj, int index) : base(obj, index)
            {
            }

            protected override Windows.Foundation.TypedEventHandler<Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl, Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs> GetEventInvoke()
            {
                // Each call reads TargetDelegate afresh through the captured state, so the target
                // current at raise time is the one called.
                return delegate (global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl sender, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs args)
                {
                    // The local copy stops a concurrent change between the check and the call from
                    // causing a null invocation. A null target means the event is ignored.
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
