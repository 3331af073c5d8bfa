/*
 * Keeps one event source per managed control object for its CreateResources and Draw events. Each
 * event has its own ConditionalWeakTable keyed by that object, so an entry lives only as long as
 * the object and is dropped when the object is collected. Each table is created lazily on first
 * access, and Interlocked.CompareExchange ensures that racing threads all end up using a single
 * table. The Get_ methods look up the object's event source and create it from the given object
 * reference on first use.
 */
using System.Runtime.CompilerServices;
using System.Threading;
using ABI.WinRT.Interop;
namespace ABI.Microsoft.Graphics.Canvas.UI.Xaml
{
    internal static partial class ICanvasControlMethods
    {
        /// <summary>
        /// Volatile, so a table published by one thread is seen by others without a stale read.
        /// </summary>
        private static volatile ConditionalWeakTable<object, EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl, global::Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs>>> _CreateResources_;
        private static volatile ConditionalWeakTable<object, EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasDrawEventArgs>>> _Draw_;
        /// <summary>
        /// CompareExchange installs the new table only if the field is still null and returns the
        /// old value: null means this call won, so the ?? rereads the field to return its own
        /// table; non-null means another thread won, and that table is returned while the spare is
        /// discarded.
        /// </summary>
        private static ConditionalWeakTable<object, EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl, global::Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs>>> MakeCreateResourcesTable() =>
            Interlocked.CompareExchange(ref _CreateResources_, new ConditionalWeakTable<object, EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl, global::Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs>>>(), null) ??
            _CreateResources_;

        /// <summary>
        /// Fast path: once the table exists, the CompareExchange path is skipped.
        /// </summary>
        private static ConditionalWeakTable<object, EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl, global::Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs>>> _CreateResources => _CreateResources_ ?? MakeCreateResourcesTable();

        internal static EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl, global::Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs>> Get_CreateResources2(global::WinRT.IObjectReference _obj, object _thisObj)
        {
            // The factory runs only when _thisObj has no entry yet, so the _obj from that first
            // call is the one captured; later calls for the same object get the same source and
            // their _obj is ignored.
            return _CreateResources.GetValue(_thisObj, (key) => NewCreateResourcesEventSource(_obj));
        }

        private static ConditionalWeakTable<object, EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasDrawEventArgs>>> MakeDrawTable() =>
            Interlocked.CompareExchange(ref _Draw_, new ConditionalWeakTable<object, EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasDrawEventArgs>>>(), null) ??
            _Draw_;

        private static ConditionalWeakTable<object, EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasDrawEventArgs>>> _Draw => _Draw_ ?? MakeDrawTable();

        /// <summary>
        /// Same lookup as Get_CreateResources2, but against the Draw table.
        /// </summary>
        internal static EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasDrawEventArgs>> Get_Draw2(global::WinRT.IObjectReference _obj, object _thisObj)
        {
            return _Draw.GetValue(_thisObj, (key) => NewDrawEventSource(_obj));
        }
    }
}
