/*
 * Keeps one event source per wrapper object for each of five events of an animated canvas control,
 * so that every subscribe and unsubscribe on the same wrapper reaches the same source. Each event
 * follows the same pattern: a volatile static field holds a ConditionalWeakTable, a Make method
 * creates that table lazily, and a property reads it. A Get_…2 method looks up or builds the
 * source for a wrapper, and Get_… splits that source into a subscribe and an unsubscribe delegate.
 * The static tables are the only shared state, and they hold their keys weakly, so an entry goes
 * away once its wrapper is collected. The last property forwards the vtable pointer of the
 * ICanvasAnimatedControl ABI type.
 */
#nullable enable
using System;
using System.Runtime.InteropServices;
using System.Threading;
using WinRT;
using WinRT.Interop;

namespace ABI.Microsoft.Graphics.Canvas.UI.Xaml
{
    using global::Microsoft.Graphics.Canvas.UI.Xaml;
    public static partial class ICanvasAnimatedControlMethods
    {
        /// <summary>
        /// Starts out null and is filled on first use through the _CreateResources property. It is
        /// volatile so that a thread reading the field sees a fully built table once another thread
        /// has published it. The ConditionalWeakTable keeps each source alive only as long as its
        /// key object lives.
        /// </summary>
        private static volatile System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedControl, global::Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs>>>? _CreateResources_;
        /// <summary>
        /// Builds the table at most once even when several threads race here. The loser's new table
        /// is discarded, and every caller returns whatever table won.
        /// </summary>
        private static System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedControl, global::Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs>>> MakeCreateResourcesTable()
        {
            // CompareExchange stores the new table only while the field is still null. If two
            // threads arrive together, one stores its table and the other's allocation is dropped,
            // so no subscriptions are split across two tables.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _CreateResources_, new System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedControl, global::Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs>>>(), null);
            // Reads the field again rather than returning the local allocation, because the stored
            // table may be another thread's. After the exchange the field can no longer be null.
            return _CreateResources_;
        }
        /// <summary>
        /// This is the fast path: once the field is set, no allocation or interlocked call happens.
        /// </summary>
        private static System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedControl, global::Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs>>> _CreateResources => _CreateResources_ ?? MakeCreateResourcesTable();
        /// <summary>
        /// Returns the source's Subscribe and Unsubscribe as two delegates, in that order. Because
        /// both come from the same source instance, a handler added through the first delegate can
        /// be removed through the second.
        /// </summary>
        public static (Action<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedControl, global::Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs>>, Action<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedControl, global::Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs>>) Get_CreateResources(global::WinRT.IObjectReference _obj, object _thisObj)
        {
            // The source is shared per _thisObj, so calling this twice for one wrapper yields
            // delegates bound to the same source.
            var h = Get_CreateResources2(_obj, _thisObj);
            // The handler type here uses CanvasAnimatedControl as its sender type, while the other
            // four events use ICanvasAnimatedControl. Delegates passed in must match this exact
            // TypedEventHandler type.
            return (new Action<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedControl, global::Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs>>(h.Subscribe), new Action<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedControl, global::Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs>>(h.Unsubscribe));
        }
        /// <summary>
        /// Hands out the source itself for callers that need the object rather than a delegate
        /// pair.
        /// </summary>
        public static ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedControl, global::Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs>> Get_CreateResources2(global::WinRT.IObjectReference _obj, object _thisObj)
        {
            // GetValue returns the existing entry for _thisObj, or runs the lambda to make one.
            // The lambda ignores its key and uses the _obj captured from this call. Only the first
            // successful call for a given _thisObj decides which _obj builds the source. For
            // example, if calls A(objRef1, w) and then B(objRef2, w) are made, both get the source
            // built from objRef1. Under a race the lambda may run more than once, but the table
            // stores and returns a single value.
            return _CreateResources.GetValue(_thisObj, (key) => NewCreateResourcesSource(_obj));
        }
        /// <summary>
        /// Table for the Draw event, keyed weakly by the wrapper. It is created lazily and
        /// published the same way as the CreateResources table.
        /// </summary>
        private static volatile System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedDrawEventArgs>>>? _Draw_;
        private static System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedDrawEventArgs>>> MakeDrawTable()
        {
            // As above, only the first table stored wins, and the field is read back afterwards.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _Draw_, new System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedDrawEventArgs>>>(), null);
            return _Draw_;
        }
        private static System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedDrawEventArgs>>> _Draw => _Draw_ ?? MakeDrawTable();
        /// <summary>
        /// The pair is Subscribe then Unsubscribe, both bound to the one Draw source of _thisObj.
        /// </summary>
        public static (Action<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedDrawEventArgs>>, Action<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedDrawEventArgs>>) Get_Draw(global::WinRT.IObjectReference _obj, object _thisObj)
        {
            var h = Get_Draw2(_obj, _thisObj);
            return (new Action<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedDrawEventArgs>>(h.Subscribe), new Action<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedDrawEventArgs>>(h.Unsubscribe));
        }
        public static ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedDrawEventArgs>> Get_Draw2(global::WinRT.IObjectReference _obj, object _thisObj)
        {
            // Same lookup rule as the other events: the first _obj seen for this wrapper builds
            // the source, and later calls reuse it.
            return _Draw.GetValue(_thisObj, (key) => NewDrawSource(_obj));
        }
        /// <summary>
        /// Table for GameLoopStarting. The handler's argument type is plain object, so no typed
        /// argument class applies to this event.
        /// </summary>
        private static volatile System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, object>>>? _GameLoopStarting_;
        private static System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, object>>> MakeGameLoopStartingTable()
        {
            // A thread that loses the race here only wastes one allocation. Every caller still
            // ends up with the same table.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _GameLoopStarting_, new System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, object>>>(), null);
            return _GameLoopStarting_;
        }
        private static System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, object>>> _GameLoopStarting => _GameLoopStarting_ ?? MakeGameLoopStartingTable();
        public static (Action<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, object>>, Action<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, object>>) Get_GameLoopStarting(global::WinRT.IObjectReference _obj, object _thisObj)
        {
            var h = Get_GameLoopStarting2(_obj, _thisObj);
            // Both delegates refer to one cached source, so pairing them across different calls on
            // the same wrapper still works.
            return (new Action<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, object>>(h.Subscribe), new Action<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, object>>(h.Unsubscribe));
        }
        public static ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, object>> Get_GameLoopStarting2(global::WinRT.IObjectReference _obj, object _thisObj)
        {
            // A wrapper that has been collected leaves no entry behind. A new wrapper for the same
            // native object gets a fresh source, because the key is the wrapper object and not the
            // native one.
            return _GameLoopStarting.GetValue(_thisObj, (key) => NewGameLoopStartingSource(_obj));
        }
        /// <summary>
        /// Table for GameLoopStopped, with the same weak keying and lazy setup as GameLoopStarting.
        /// It is a separate table, so the two events never share a source.
        /// </summary>
        private static volatile System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, object>>>? _GameLoopStopped_;
        private static System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, object>>> MakeGameLoopStoppedTable()
        {
            // Stores a new table only when none exists yet.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _GameLoopStopped_, new System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, object>>>(), null);
            return _GameLoopStopped_;
        }
        private static System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, object>>> _GameLoopStopped => _GameLoopStopped_ ?? MakeGameLoopStoppedTable();
        public static (Action<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, object>>, Action<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, object>>) Get_GameLoopStopped(global::WinRT.IObjectReference _obj, object _thisObj)
        {
            var h = Get_GameLoopStopped2(_obj, _thisObj);
            // Returns Subscribe first and Unsubscribe second.
            return (new Action<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, object>>(h.Subscribe), new Action<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, object>>(h.Unsubscribe));
        }
        public static ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, object>> Get_GameLoopStopped2(global::WinRT.IObjectReference _obj, object _thisObj)
        {
            // Builds the source from the captured _obj only when _thisObj has no entry yet.
            return _GameLoopStopped.GetValue(_thisObj, (key) => NewGameLoopStoppedSource(_obj));
        }
        /// <summary>
        /// Table for the Update event, created lazily on first access through the _Update property.
        /// </summary>
        private static volatile System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedUpdateEventArgs>>>? _Update_;
        private static System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedUpdateEventArgs>>> MakeUpdateTable()
        {
            // Here too, the first table stored is the one every thread uses.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _Update_, new System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedUpdateEventArgs>>>(), null);
            return _Update_;
        }
        /// <summary>
        /// The property does not lock: a non-null field is returned directly, and only a null field
        /// takes the CompareExchange path.
        /// </summary>
        private static System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedUpdateEventArgs>>> _Update => _Update_ ?? MakeUpdateTable();
        public static (Action<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedUpdateEventArgs>>, Action<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedUpdateEventArgs>>) Get_Update(global::WinRT.IObjectReference _obj, object _thisObj)
        {
            var h = Get_Update2(_obj, _thisObj);
            // Callers keep this pair to attach and detach Update handlers on one wrapper.
            return (new Action<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedUpdateEventArgs>>(h.Subscribe), new Action<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedUpdateEventArgs>>(h.Unsubscribe));
        }
        public static ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedUpdateEventArgs>> Get_Update2(global::WinRT.IObjectReference _obj, object _thisObj)
        {
            // All five Get_…2 methods follow this rule: one source per wrapper for the wrapper's
            // lifetime, built from the first reference passed in.
            return _Update.GetValue(_thisObj, (key) => NewUpdateSource(_obj));
        }
        /// <summary>
        /// Reads the pointer anew on each access from the ICanvasAnimatedControl ABI type instead
        /// of keeping a copy in this class.
        /// </summary>
        public static IntPtr AbiToProjectionVftablePtr => global::ABI.Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedControl.AbiToProjectionVftablePtr;
    }
}
