/*
 * Wraps a native Windows Runtime print document so managed code can use it through ordinary
 * methods, properties and events. Every public member forwards to a static ABI helper and passes
 * it an object reference for one interface of the native object. The main interface is held in
 * _inner from construction. The print-source, resource-creator and disposable interfaces are
 * queried from that object on first use and then cached. The two public constructors activate a
 * new native object through a cached factory, while FromAbi and the internal constructor wrap an
 * existing one; equality and hashing compare native pointers, not managed identity.
 */
namespace Microsoft.Graphics.Canvas.Printing
{
    [global::WinRT.WindowsRuntimeTypeAttribute("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(global::ABI.Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument))]
    [global::ABI.Microsoft.Graphics.Canvas.Printing.CanvasPrintDocumentRcwFactory]
    [global::WinRT.ProjectedRuntimeClassAttribute(typeof(ICanvasPrintDocument))]
    public sealed partial class CanvasPrintDocument : global::Windows.Graphics.Printing.IPrintDocumentSource, global::Microsoft.Graphics.Canvas.ICanvasResourceCreator, global::System.IDisposable, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument>
    {
        /// <summary>
        /// Reference to the native object's main print-document interface; the other interface
        /// references are all queried through NativeObject, which returns this field.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Cached print-source interface reference, null until first requested; volatile so another
        /// thread reading it sees the published reference.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Printing_IPrintDocumentSource;
        /// <summary>
        /// Queries the native object for the interface and stores the result only if the field is
        /// still null, so when two threads race the later reference is dropped and both return the
        /// one stored first.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Printing_IPrintDocumentSource()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Printing_IPrintDocumentSource, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Printing.IPrintDocumentSourceMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Printing_IPrintDocumentSource;
        }
        /// <summary>
        /// A non-null field is returned directly; only the first access pays for the query.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Printing_IPrintDocumentSource => ___objRef_global__Windows_Graphics_Printing_IPrintDocumentSource ?? Make___objRef_global__Windows_Graphics_Printing_IPrintDocumentSource();
        /// <summary>
        /// Same lazy, race-tolerant caching as the print-source reference, for the resource-creator
        /// interface that Device reads through.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_ICanvasResourceCreator;
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasResourceCreator()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_ICanvasResourceCreator, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.ICanvasResourceCreatorMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_ICanvasResourceCreator;
        }
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasResourceCreator => ___objRef_global__Microsoft_Graphics_Canvas_ICanvasResourceCreator ?? Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasResourceCreator();
        /// <summary>
        /// Lazily cached disposable interface; Dispose is its only user here, so a document that is
        /// never disposed never queries for it.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();
        /// <summary>
        /// Static activation factory cache shared by all instances and threads.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Printing_CanvasPrintDocument;
        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Printing_CanvasPrintDocument
        {
            get
            {
                // A cached factory is reused only when it belongs to the calling context;
                // otherwise a fresh one is fetched and overwrites the cache, so callers in
                // different contexts keep replacing each other's entry.
                if (___objRef_global__Microsoft_Graphics_Canvas_Printing_CanvasPrintDocument is { } objRef && objRef.IsInCurrentContext)
                {
                    return objRef;
                }
                return ___objRef_global__Microsoft_Graphics_Canvas_Printing_CanvasPrintDocument = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument");
            }
        }
        /// <summary>
        /// Separate static cache for the factory interface the device-taking constructor needs,
        /// since it is requested by its own IID rather than as the plain activation factory.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Printing_ICanvasPrintDocumentFactory;
        /// <summary>
        /// Creates a new native print document without a device.
        /// </summary>
        public CanvasPrintDocument()
        {
            // Activates through the cached factory and asks for the main interface directly, so
            // _inner is set before the registration below reads ThisPtr.
            this._inner = global::ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(CanvasPrintDocument._objRef_global__Microsoft_Graphics_Canvas_Printing_CanvasPrintDocument, global::ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPrintDocumentMethods.IID);
            // Registration needs the native pointer, which is why it must follow the assignment of
            // _inner.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, this.ThisPtr);
            global::WinRT.ComWrappersHelper.Init(this._inner, false);
        }
        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Printing_ICanvasPrintDocumentFactory
        {
            get
            {
                if (___objRef_global__Microsoft_Graphics_Canvas_Printing_ICanvasPrintDocumentFactory is { } objRef && objRef.IsInCurrentContext)
                {
                    return objRef;
                }
                return ___objRef_global__Microsoft_Graphics_Canvas_Printing_ICanvasPrintDocumentFactory = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument", global::ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPrintDocumentFactoryMethods.IID);
            }
        }
        /// <summary>
        /// Creates a native print document bound to the given device through the factory interface
        /// rather than plain activation.
        /// </summary>
        public CanvasPrintDocument(global::Microsoft.Graphics.Canvas.CanvasDevice device)
        {
            // The factory call returns a raw interface pointer that this constructor must dispose
            // once it is wrapped.
            global::System.IntPtr ptr = CanvasPrintDocument._ICanvasPrintDocumentFactoryMethods.CreateWithDevice(_objRef_global__Microsoft_Graphics_Canvas_Printing_ICanvasPrintDocumentFactory, device);
            try
            {
                this._inner = global::WinRT.ComWrappersSupport.GetObjectReferenceForInterface(ptr, global::ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPrintDocumentMethods.IID, false);
            }
            finally
            {
                // Runs whether or not wrapping throws, so the raw pointer from the factory is
                // always disposed.
                global::WinRT.MarshalInspectable<object>.DisposeAbi(ptr);
            }
            // The same registration and setup as the parameterless constructor, done only after
            // _inner is assigned.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, this.ThisPtr);
            global::WinRT.ComWrappersHelper.Init(this._inner, false);
        }
        /// <summary>
        /// A zero pointer yields null instead of a wrapper; any other pointer goes through the
        /// marshaler, which builds or finds the managed instance.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument FromAbi(global::System.IntPtr thisPtr)
        {
            if (thisPtr == default)
            {
                return null;
            }
            return global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument>.FromAbi(thisPtr);
        }
        /// <summary>
        /// Wraps an existing native object by querying the given reference for the main interface;
        /// unlike the public constructors it activates nothing and registers nothing.
        /// </summary>
        internal CanvasPrintDocument(global::WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPrintDocumentMethods.IID);
        }
        /// <summary>
        /// Instances are equal when they wrap the same native pointer, even if they are different
        /// managed objects; null counts as a zero pointer, so two nulls compare equal.
        /// </summary>
        public static bool operator ==(global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument x, global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);
        public static bool operator !=(global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument x, global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument y) => !(x == y);
        public bool Equals(global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument other) => this == other;
        public override bool Equals(object obj) => obj is CanvasPrintDocument that && this == that;
        /// <summary>
        /// Hashes the same pointer that equality compares, so equal instances hash alike.
        /// </summary>
        public override int GetHashCode() => this.ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        /// <summary>
        /// Per-instance dictionaries the interop layer fills when this object is cast to other
        /// interfaces; both are created on first access with the same compare-and-swap publishing
        /// as the interface references.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        /// <summary>
        /// Native pointer of the main interface, used by equality, hashing and registration.
        /// </summary>
        private global::System.IntPtr ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Printing_ICanvasPrintDocument => _inner;
        /// <summary>
        /// Forwards straight to the native object; no managed state changes, so each call crosses
        /// the interop boundary.
        /// </summary>
        public void InvalidatePreview() => global::ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPrintDocumentMethods.InvalidatePreview(_objRef_global__Microsoft_Graphics_Canvas_Printing_ICanvasPrintDocument);
        /// <summary>
        /// No range check is made here; the count reaches the native object as given, including 0.
        /// </summary>
        public void SetPageCount(uint count) => global::ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPrintDocumentMethods.SetPageCount(_objRef_global__Microsoft_Graphics_Canvas_Printing_ICanvasPrintDocument, count);
        public void SetIntermediatePageCount(uint count) => global::ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPrintDocumentMethods.SetIntermediatePageCount(_objRef_global__Microsoft_Graphics_Canvas_Printing_ICanvasPrintDocument, count);
        /// <summary>
        /// Each add and each remove fetches the event source for this instance from the main
        /// interface and subscribes or unsubscribes the handler there; Print and
        /// PrintTaskOptionsChanged below work the same way.
        /// </summary>
        public event global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument, global::Microsoft.Graphics.Canvas.Printing.CanvasPreviewEventArgs> Preview
        {
            add => global::ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPrintDocumentMethods.Get_Preview2(_objRef_global__Microsoft_Graphics_Canvas_Printing_ICanvasPrintDocument, this).Subscribe(value);
            remove => global::ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPrintDocumentMethods.Get_Preview2(_objRef_global__Microsoft_Graphics_Canvas_Printing_ICanvasPrintDocument, this).Unsubscribe(value);
        }
        public event global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument, global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs> Print
        {
            add => global::ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPrintDocumentMethods.Get_Print2(_objRef_global__Microsoft_Graphics_Canvas_Printing_ICanvasPrintDocument, this).Subscribe(value);
            remove => global::ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPrintDocumentMethods.Get_Print2(_objRef_global__Microsoft_Graphics_Canvas_Printing_ICanvasPrintDocument, this).Unsubscribe(value);
        }
        public event global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument, global::Microsoft.Graphics.Canvas.Printing.CanvasPrintTaskOptionsChangedEventArgs> PrintTaskOptionsChanged
        {
            add => global::ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPrintDocumentMethods.Get_PrintTaskOptionsChanged2(_objRef_global__Microsoft_Graphics_Canvas_Printing_ICanvasPrintDocument, this).Subscribe(value);
            remove => global::ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPrintDocumentMethods.Get_PrintTaskOptionsChanged2(_objRef_global__Microsoft_Graphics_Canvas_Printing_ICanvasPrintDocument, this).Unsubscribe(value);
        }
        /// <summary>
        /// Disposes the native object through its disposable interface, which triggers the query
        /// for that interface on first call.
        /// </summary>
        public void Dispose() => global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        /// <summary>
        /// Not cached: each read asks the native object through the resource-creator interface.
        /// </summary>
        public global::Microsoft.Graphics.Canvas.CanvasDevice Device => global::ABI.Microsoft.Graphics.Canvas.ICanvasResourceCreatorMethods.get_Device(_objRef_global__Microsoft_Graphics_Canvas_ICanvasResourceCreator);
        /// <summary>
        /// Always false, so IInspectable is the only IID the query below declines up front.
        /// </summary>
        private bool IsOverridableInterface(in global::System.Guid iid)
        {
            return false;
        }
        /// <summary>
        /// Answers the runtime's interface queries for this wrapper by asking the native object.
        /// </summary>
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out global::System.IntPtr ppv)
        {
            ppv = default;
            // IInspectable is left to the runtime's default handling.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // A non-negative HRESULT means the query succeeded and ppv holds the interface; a
            // negative failure code, such as the one for an unsupported interface, falls through
            // to NotHandled.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
