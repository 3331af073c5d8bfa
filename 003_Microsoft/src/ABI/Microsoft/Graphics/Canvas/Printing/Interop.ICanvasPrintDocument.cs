/*
 * Supplies, for each managed CanvasPrintDocument, one cached EventSource for each of its three
 * events: Preview, Print and PrintTaskOptionsChanged. Each event has its own ConditionalWeakTable,
 * created lazily and keyed by the managed object, so an entry lives only as long as that object
 * does. On the first request for an object, the table's factory reads the vtable pointer from the
 * native object and builds the EventSource. It passes the ABI invoke delegates, an invocation list
 * shared through EventRegistrationTokenTable, and the event's remove-handler from
 * CanvasPrintDocument.Vftbl. Later requests for the same object return that cached source.
 */
namespace ABI.Microsoft.Graphics.Canvas.Printing;

internal static unsafe class ICanvasPrintDocumentMethods
{
    /// <summary>
    /// This field stays null until first use. It is volatile so that a table published by one
    /// thread is seen by the others.
    /// </summary>
    static volatile global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument, global::Microsoft.Graphics.Canvas.Printing.CanvasPreviewEventArgs>>> _Preview_;
    private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument, global::Microsoft.Graphics.Canvas.Printing.CanvasPreviewEventArgs>>> MakePreviewTable()
    {
        // Only the first thread to find the field null stores its table. A table created by a
        // thread that loses the race is discarded.
        global::System.Threading.Interlocked.CompareExchange(ref _Preview_, new(), null);
        // Reads the field again instead of returning the new local table, so every caller ends up
        // with the single table that was stored.
        return _Preview_;
    }

    /// <summary>
    /// Skips the creation path once the table exists.
    /// </summary>
    private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument, global::Microsoft.Graphics.Canvas.Printing.CanvasPreviewEventArgs>>> _Preview => _Preview_ ?? MakePreviewTable();

    /// <summary>
    /// Returns the same EventSource for a given _thisObj on every call. Only the _obj from the
    /// first call is captured; later calls for that object with a different _obj get the cached
    /// source.
    /// </summary>
    internal static ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument, global::Microsoft.Graphics.Canvas.Printing.CanvasPreviewEventArgs>> Get_Preview2(global::WinRT.IObjectReference _obj, object _thisObj)
    {
        return _Preview.GetValue(_thisObj, (key) =>
        {
            // The first pointer-sized slot of a COM object holds its vtable pointer. That pointer
            // is read here from _obj.ThisPtr.
            global::WinRT.Interop.IUnknownVftbl* _defaultVftblPtr = ((global::WinRT.Interop.IUnknownVftbl**)_obj.ThisPtr)[0];
            // The invocation list comes from EventRegistrationTokenTable keyed by the same object,
            // so handlers for one document share one list. The constant 17 belongs to this event
            // only and is passed to EventSource as is.
            return new (
                _obj,
                _defaultVftblPtr,
                global::ABI.Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument, global::Microsoft.Graphics.Canvas.Printing.CanvasPreviewEventArgs>.AbiInvokeDelegates.Instance,
                global::WindowsRuntime.InteropServices.EventRegistrationTokenTable<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument, global::Microsoft.Graphics.Canvas.Printing.CanvasPreviewEventArgs>>.GetOrCreateInvocationList(key),
                17) { AddHandlerObjRef = _obj, RemoveHandler = global::ABI.Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument.Vftbl._remove__Preview_Handler };
        });
    }

    /// <summary>
    /// Same lazy, volatile table as Preview, but holding Print event sources.
    /// </summary>
    static volatile global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument, global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs>>> _Print_;
    private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument, global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs>>> MakePrintTable()
    {
        // The compare-exchange keeps the first stored table when threads race, as it does for
        // Preview.
        global::System.Threading.Interlocked.CompareExchange(ref _Print_, new(), null);
        return _Print_;
    }

    /// <summary>
    /// Creates the Print table only when the field is still null.
    /// </summary>
    private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument, global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs>>> _Print => _Print_ ?? MakePrintTable();

    /// <summary>
    /// Gives one cached Print EventSource per managed object. The factory runs only when the object
    /// has no entry yet.
    /// </summary>
    internal static ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument, global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs>> Get_Print2(global::WinRT.IObjectReference _obj, object _thisObj)
    {
        return _Print.GetValue(_thisObj, (key) =>
        {
            // Reads the vtable pointer from the start of the native object behind _obj.
            global::WinRT.Interop.IUnknownVftbl* _defaultVftblPtr = ((global::WinRT.Interop.IUnknownVftbl**)_obj.ThisPtr)[0];
            // Differs from the Preview source only in its argument types, the constant 24, and the
            // remove handler taken from Vftbl.
            return new (
                _obj,
                _defaultVftblPtr,
                global::ABI.Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument, global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs>.AbiInvokeDelegates.Instance,
                global::WindowsRuntime.InteropServices.EventRegistrationTokenTable<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument, global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs>>.GetOrCreateInvocationList(key),
                24) { AddHandlerObjRef = _obj, RemoveHandler = global::ABI.Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument.Vftbl._remove__Print_Handler };
        });
    }

    /// <summary>
    /// Lazily created table of PrintTaskOptionsChanged sources, keyed weakly by the managed object.
    /// </summary>
    static volatile global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument, global::Microsoft.Graphics.Canvas.Printing.CanvasPrintTaskOptionsChangedEventArgs>>> _PrintTaskOptionsChanged_;
    private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument, global::Microsoft.Graphics.Canvas.Printing.CanvasPrintTaskOptionsChangedEventArgs>>> MakePrintTaskOptionsChangedTable()
    {
        // The first non-null store wins. Other threads then read that stored table on the next
        // line.
        global::System.Threading.Interlocked.CompareExchange(ref _PrintTaskOptionsChanged_, new(), null);
        return _PrintTaskOptionsChanged_;
    }

    /// <summary>
    /// Reads the existing table or creates it on first use.
    /// </summary>
    private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument, global::Microsoft.Graphics.Canvas.Printing.CanvasPrintTaskOptionsChangedEventArgs>>> _PrintTaskOptionsChanged => _PrintTaskOptionsChanged_ ?? MakePrintTaskOptionsChangedTable();

    /// <summary>
    /// Returns the PrintTaskOptionsChanged EventSource for _thisObj, creating and caching it on the
    /// first call.
    /// </summary>
    internal static ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument, global::Microsoft.Graphics.Canvas.Printing.CanvasPrintTaskOptionsChangedEventArgs>> Get_PrintTaskOptionsChanged2(global::WinRT.IObjectReference _obj, object _thisObj)
    {
        return _PrintTaskOptionsChanged.GetValue(_thisObj, (key) =>
        {
            // Takes the vtable pointer from the first slot of the native object.
            global::WinRT.Interop.IUnknownVftbl* _defaultVftblPtr = ((global::WinRT.Interop.IUnknownVftbl**)_obj.ThisPtr)[0];
            // Built like the other two sources, with this event's handler types, the constant 31
            // and its own remove handler.
            return new (
                _obj,
                _defaultVftblPtr,
                global::ABI.Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument, global::Microsoft.Graphics.Canvas.Printing.CanvasPrintTaskOptionsChangedEventArgs>.AbiInvokeDelegates.Instance,
                global::WindowsRuntime.InteropServices.EventRegistrationTokenTable<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument, global::Microsoft.Graphics.Canvas.Printing.CanvasPrintTaskOptionsChangedEventArgs>>.GetOrCreateInvocationList(key),
                31) { AddHandlerObjRef = _obj, RemoveHandler = global::ABI.Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument.Vftbl._remove__PrintTaskOptionsChanged_Handler };
        });
    }
}
