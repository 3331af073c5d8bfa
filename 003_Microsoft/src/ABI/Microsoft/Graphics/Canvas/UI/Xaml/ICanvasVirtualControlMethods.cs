/*
 * Keeps one event source per managed virtual-control object for its CreateResources and
 * RegionsInvalidated events. Each event has its own ConditionalWeakTable keyed by that object, so
 * a source is kept only while the object is alive. Each table is created lazily, and
 * Interlocked.CompareExchange ensures that concurrent first accesses settle on a single table. The
 * Get_ methods return the object's existing source or build one from the supplied object reference
 * the first time that object is seen.
 */
using System.Runtime.CompilerServices;
using System.Threading;
using ABI.WinRT.Interop;
namespace ABI.Microsoft.Graphics.Canvas.UI.Xaml
{
    internal static partial class ICanvasVirtualControlMethods
    {
        /// <summary>
        /// Volatile so threads read the published table rather than a cached null.
        /// </summary>
        private static volatile ConditionalWeakTable<object, EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl, global::Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs>>> _CreateResources_;
        private static volatile ConditionalWeakTable<object, EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs>>> _RegionsInvalidated_;
        /// <summary>
        /// Publishes a new table only if none exists; when another thread got there first,
        /// CompareExchange returns that table and the one built here is dropped; when this call
        /// wins it returns null, and the field is reread.
        /// </summary>
        private static ConditionalWeakTable<object, EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl, global::Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs>>> MakeCreateResourcesTable() =>
            Interlocked.CompareExchange(ref _CreateResources_, new ConditionalWeakTable<object, EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl, global::Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs>>>(), null) ??
            _CreateResources_;

        /// <summary>
        /// Reads the field first so the allocating path runs only until a table is set.
        /// </summary>
        private static ConditionalWeakTable<object, EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl, global::Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs>>> _CreateResources => _CreateResources_ ?? MakeCreateResourcesTable();

        internal static EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl, global::Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs>> Get_CreateResources2(global::WinRT.IObjectReference _obj, object _thisObj)
        {
            // GetValue invokes the factory only for an object with no entry, so repeated calls
            // share one source built from the first call's _obj.
            return _CreateResources.GetValue(_thisObj, (key) => NewCreateResourcesEventSource(_obj));
        }

        private static ConditionalWeakTable<object, EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs>>> MakeRegionsInvalidatedTable() =>
            Interlocked.CompareExchange(ref _RegionsInvalidated_, new ConditionalWeakTable<object, EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs>>>(), null) ??
            _RegionsInvalidated_;

        private static ConditionalWeakTable<object, EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs>>> _RegionsInvalidated => _RegionsInvalidated_ ?? MakeRegionsInvalidatedTable();

        /// <summary>
        /// Same per-object lookup, against the RegionsInvalidated table.
        /// </summary>
        internal static EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs>> Get_RegionsInvalidated2(global::WinRT.IObjectReference _obj, object _thisObj)
        {
            return _RegionsInvalidated.GetValue(_thisObj, (key) => NewRegionsInvalidatedEventSource(_obj));
        }
    }
}
