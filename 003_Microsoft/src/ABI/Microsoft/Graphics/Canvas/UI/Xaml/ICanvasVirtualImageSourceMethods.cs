/*
 * Keeps one RegionsInvalidated event source per managed virtual image source object, in a
 * ConditionalWeakTable keyed by that object so an entry goes away with it. The table is created
 * lazily and published with Interlocked.CompareExchange, so concurrent first calls share a single
 * table.
 */
using System.Runtime.CompilerServices;
using System.Threading;
using ABI.WinRT.Interop;
namespace ABI.Microsoft.Graphics.Canvas.UI.Xaml
{
    internal static partial class ICanvasVirtualImageSourceMethods
    {
        private static volatile ConditionalWeakTable<object, EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualImageSource, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs>>> _RegionsInvalidated_;
        /// <summary>
        /// When CompareExchange returns null this call's table was installed and the field is
        /// reread; otherwise the existing table wins.
        /// </summary>
        private static ConditionalWeakTable<object, EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualImageSource, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs>>> MakeRegionsInvalidatedTable() =>
            Interlocked.CompareExchange(ref _RegionsInvalidated_, new ConditionalWeakTable<object, EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualImageSource, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs>>>(), null) ??
            _RegionsInvalidated_;

        private static ConditionalWeakTable<object, EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualImageSource, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs>>> _RegionsInvalidated => _RegionsInvalidated_ ?? MakeRegionsInvalidatedTable();

        /// <summary>
        /// Repeated calls for the same object return one source; only the first call's _obj is used
        /// to build it.
        /// </summary>
        internal static EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualImageSource, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs>> Get_RegionsInvalidated2(global::WinRT.IObjectReference _obj, object _thisObj)
        {
            return _RegionsInvalidated.GetValue(_thisObj, (key) => NewRegionsInvalidatedEventSource(_obj));
        }
    }
}
