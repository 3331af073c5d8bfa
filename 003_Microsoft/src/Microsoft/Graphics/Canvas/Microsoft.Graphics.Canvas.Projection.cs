// Win2D's bitmap, drawing-session and text classes that no file of this part held, in CsWinRT's generated shape and
// with the members that the files call: CanvasBitmap (the base that CanvasRenderTarget derives from, saved as an image
// file), CanvasDrawingSession (what CanvasRenderTarget.CreateDrawingSession returns), CanvasTextFormat and
// CanvasTextLayout (laid out and drawn by the icon generator), their default interfaces (name-based IIDs, as Win2D's
// metadata is not in the tree) and CanvasRenderTarget's factory calls. The ABI helpers of the text classes stand in
// Text/Microsoft.Graphics.Canvas.Interop.Projections.cs, which stays out of the build, so the text classes name none.
// Win2D's native renderer is not rebuilt here.
namespace Microsoft.Graphics.Canvas
{
    /// <summary>
    /// Default interface of CanvasBitmap. The internal constructor narrows references to this IID
    /// through ICanvasBitmapMethods.IID.
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::System.Runtime.InteropServices.Guid("C43FD250-601D-58F4-A4E5-08F6B4F55129")]
    internal interface ICanvasBitmap
    {
    }

    /// <summary>
    /// Default interface of CanvasRenderTarget, declared without members like the other default
    /// interfaces here.
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::System.Runtime.InteropServices.Guid("877C3301-73F5-5D36-AF18-496265C709C3")]
    internal interface ICanvasRenderTarget
    {
    }

    /// <summary>
    /// Default interface of CanvasDrawingSession, which the ProjectedRuntimeClass attribute on that
    /// class names.
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::System.Runtime.InteropServices.Guid("7C6B4B08-37C9-5F35-9C1D-7DF4A55BE750")]
    internal interface ICanvasDrawingSession
    {
    }

    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.CanvasBitmap))]
    [global::ABI.Microsoft.Graphics.Canvas.CanvasBitmapRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Graphics.Canvas.ICanvasBitmap))]
    public partial class CanvasBitmap : global::System.IDisposable, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<global::Microsoft.Graphics.Canvas.CanvasBitmap>
    {
        /// <summary>
        /// Set by the internal constructor. The protected DerivedComposed constructor leaves it
        /// null, and the ICanvasBitmap reference below has a fallback for that case.
        /// </summary>
        private global::WinRT.IObjectReference _inner = null;
        /// <summary>
        /// Identity pointer for ==, Equals and GetHashCode. When _inner is null, it is read through
        /// NativeObject instead.
        /// </summary>
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        /// <summary>
        /// Uses _inner when it is set. When it is null, as for an instance built through the
        /// DerivedComposed constructor, the ICanvasBitmap reference is looked up by type through
        /// IWinRTObject.GetObjectReferenceForType instead.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasBitmap => _inner ?? ((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Microsoft.Graphics.Canvas.ICanvasBitmap).TypeHandle);
        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            // Queries for IDisposable only while the field is null, so concurrent first calls all
            // end up sharing one stored reference.
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }
        /// <summary>
        /// Dispose reads this field; the Make path runs only until a reference has been stored.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();

        /// <summary>
        /// A zero pointer returns null. Otherwise MarshalInspectable supplies a CanvasBitmap
        /// wrapper, or a wrapper of a derived type, for the native object.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.CanvasBitmap FromAbi(nint thisPtr) => thisPtr == default ? null : global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.CanvasBitmap>.FromAbi(thisPtr);

        internal CanvasBitmap(global::WinRT.IObjectReference objRef)
        {
            // Narrows the reference to ICanvasBitmap so that SaveAsync and identity checks use
            // that interface's pointer.
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.ICanvasBitmapMethods.IID);
        }

        /// <summary>
        /// Lets a derived class such as CanvasRenderTarget run the base constructor without a
        /// native reference. _inner stays null, so ICanvasBitmap calls take the
        /// GetObjectReferenceForType path.
        /// </summary>
        protected CanvasBitmap(global::WinRT.DerivedComposed _)
        {
        }

        /// <summary>
        /// Compares native pointers, with null as zero. For example, a null bitmap equals only
        /// another null.
        /// </summary>
        public static bool operator ==(CanvasBitmap x, CanvasBitmap y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
        public static bool operator !=(CanvasBitmap x, CanvasBitmap y) => !(x == y);
        public bool Equals(CanvasBitmap other) => this == other;
        public override bool Equals(object obj) => obj is CanvasBitmap other && this == other;
        /// <summary>
        /// Uses the same pointer that == compares, so wrappers that are equal also hash alike.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        /// <summary>
        /// Marks the wrapper as unwrappable to its native object when it is passed back to native
        /// code.
        /// </summary>
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Creates the query cache once; a dictionary made by a losing thread is discarded.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            // Creates the additional type data map once, with the same compare-and-swap step.
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// Asks the native bitmap to encode itself into stream in fileFormat. The call returns an
        /// IAsyncAction right away and the output is complete only when that action finishes, so
        /// the stream has to stay usable until then.
        /// </summary>
        public global::Windows.Foundation.IAsyncAction SaveAsync(global::Windows.Storage.Streams.IRandomAccessStream stream, global::Microsoft.Graphics.Canvas.CanvasBitmapFileFormat fileFormat) => global::ABI.Microsoft.Graphics.Canvas.ICanvasBitmapMethods.SaveAsync(_objRef_global__Microsoft_Graphics_Canvas_ICanvasBitmap, stream, fileFormat);

        /// <summary>
        /// Disposes the native bitmap through IDisposable. The same path serves derived render
        /// targets, since the reference is queried from NativeObject.
        /// </summary>
        public void Dispose() => global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);

        /// <summary>
        /// This class is not sealed, so the method is virtual. A derived class can return true for
        /// an IID it answers itself, and GetInterface then reports NotHandled for it instead of
        /// forwarding it to the native bitmap.
        /// </summary>
        protected virtual bool IsOverridableInterface(global::System.Guid iid) => false;

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // Skips both the IIDs a derived class claims and IInspectable, leaving them to managed
            // code and the runtime.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // All other IIDs go to the native object. A non-negative TryAs result marks the query
            // as Handled, with ppv set.
            return ((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0 ? global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled : global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }

    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.CanvasDrawingSession))]
    [global::ABI.Microsoft.Graphics.Canvas.CanvasDrawingSessionRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Graphics.Canvas.ICanvasDrawingSession))]
    public sealed partial class CanvasDrawingSession : global::System.IDisposable, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<global::Microsoft.Graphics.Canvas.CanvasDrawingSession>
    {
        /// <summary>
        /// Set by the internal constructor from a reference that native code produced, such as the
        /// session returned by CanvasRenderTarget.CreateDrawingSession.
        /// </summary>
        private global::WinRT.IObjectReference _inner = null;
        /// <summary>
        /// Raw ICanvasDrawingSession pointer that the equality members compare.
        /// </summary>
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasDrawingSession => _inner;
        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            // Race-tolerant lazy IDisposable query; the first reference stored is the one every
            // caller uses.
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();

        /// <summary>
        /// A zero pointer yields null; any other pointer yields a wrapper from MarshalInspectable.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.CanvasDrawingSession FromAbi(nint thisPtr) => thisPtr == default ? null : global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.CanvasDrawingSession>.FromAbi(thisPtr);

        internal CanvasDrawingSession(global::WinRT.IObjectReference objRef)
        {
            // Narrows the reference to ICanvasDrawingSession, which Clear, FillRoundedRectangle
            // and DrawTextLayout call through.
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.ICanvasDrawingSessionMethods.IID);
        }

        /// <summary>
        /// Two sessions are equal when they wrap the same native pointer, and a null session counts
        /// as zero.
        /// </summary>
        public static bool operator ==(CanvasDrawingSession x, CanvasDrawingSession y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
        public static bool operator !=(CanvasDrawingSession x, CanvasDrawingSession y) => !(x == y);
        public bool Equals(CanvasDrawingSession other) => this == other;
        public override bool Equals(object obj) => obj is CanvasDrawingSession other && this == other;
        /// <summary>
        /// Hash of the same pointer that == compares.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Keeps only the first query cache stored under concurrent creation.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            // Keeps only the first additional type data map stored under concurrent creation.
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// Fills the whole target with color, replacing what was drawn before. Like the other
        /// drawing calls here, it goes straight to the native session, and nothing is kept on the
        /// managed side.
        /// </summary>
        public void Clear(global::Windows.UI.Color color) => global::ABI.Microsoft.Graphics.Canvas.ICanvasDrawingSessionMethods.Clear(_objRef_global__Microsoft_Graphics_Canvas_ICanvasDrawingSession, color);

        /// <summary>
        /// Fills a rectangle whose top-left corner is (x, y), with width w and height h, rounding
        /// its corners by radiusX and radiusY. For example, a 32 by 32 tile at the origin with
        /// corner radius 6 is (0, 0, 32, 32, 6, 6, color).
        /// </summary>
        public void FillRoundedRectangle(float x, float y, float w, float h, float radiusX, float radiusY, global::Windows.UI.Color color) => global::ABI.Microsoft.Graphics.Canvas.ICanvasDrawingSessionMethods.FillRoundedRectangle(_objRef_global__Microsoft_Graphics_Canvas_ICanvasDrawingSession, x, y, w, h, radiusX, radiusY, color);

        /// <summary>
        /// Draws textLayout with the layout's origin at point, in color. The layout's own format
        /// and requested size decide where the lines fall from there.
        /// </summary>
        public void DrawTextLayout(global::Microsoft.Graphics.Canvas.Text.CanvasTextLayout textLayout, global::System.Numerics.Vector2 point, global::Windows.UI.Color color) => global::ABI.Microsoft.Graphics.Canvas.ICanvasDrawingSessionMethods.DrawTextLayout(_objRef_global__Microsoft_Graphics_Canvas_ICanvasDrawingSession, textLayout, point, color);

        /// <summary>
        /// In Win2D, drawing is finished when a session is closed, so a session drawing into a
        /// render target should be disposed before the target is saved with SaveAsync.
        /// </summary>
        public void Dispose() => global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);

        /// <summary>
        /// Claims no interface for managed code, so every query except IInspectable reaches the
        /// native session.
        /// </summary>
        private bool IsOverridableInterface(global::System.Guid iid) => false;

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // Reports Handled only when the native session supports the IID, that is, when TryAs
            // returns a non-negative HRESULT.
            return ((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0 ? global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled : global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }

    public sealed partial class CanvasRenderTarget
    {
        /// <summary>
        /// Raw calls on CanvasRenderTarget's activation factory interface. The four methods occupy
        /// vtable slots 6 to 9 in the order declared, and each returns a new target pointer whose
        /// reference the caller owns.
        /// </summary>
        private static class _ICanvasRenderTargetFactoryMethods
        {
            /// <summary>
            /// Calls slot 6 with a Windows.Foundation.Size passed by value. There is no dpi
            /// argument, so the DPI comes from the creator, which is why it is typed as
            /// ICanvasResourceCreatorWithDpi.
            /// </summary>
            public static unsafe global::System.IntPtr CreateWithSize(global::WinRT.IObjectReference _obj, global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Size size)
            {
                var ThisPtr = _obj.ThisPtr;
                global::WinRT.ObjectReferenceValue __resourceCreator = default;
                global::System.IntPtr __retval = default;
                try
                {
                    // Native reference for the creator. The finally block releases it even if the
                    // call fails.
                    __resourceCreator = global::WinRT.MarshalInspectable<object>.CreateMarshaler2(resourceCreator);
                    // A failing HRESULT throws here, before __retval is handed back.
                    global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::Windows.Foundation.Size, global::System.IntPtr*, int>**)ThisPtr)[6](ThisPtr, global::WinRT.MarshalInspectable<object>.GetAbi(__resourceCreator), size, &__retval));
                    // Keeps the factory reference alive until the native call has returned.
                    global::System.GC.KeepAlive(_obj);
                    return __retval;
                }
                finally
                {
                    global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__resourceCreator);
                }
            }

            /// <summary>
            /// Same as CreateWithSize, but width and height are separate floats and the call uses
            /// slot 7.
            /// </summary>
            public static unsafe global::System.IntPtr CreateWithWidthAndHeight(global::WinRT.IObjectReference _obj, global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, float width, float height)
            {
                var ThisPtr = _obj.ThisPtr;
                global::WinRT.ObjectReferenceValue __resourceCreator = default;
                global::System.IntPtr __retval = default;
                try
                {
                    __resourceCreator = global::WinRT.MarshalInspectable<object>.CreateMarshaler2(resourceCreator);
                    // Slot 7 takes creator, width, height and the out pointer, in that order.
                    global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, float, float, global::System.IntPtr*, int>**)ThisPtr)[7](ThisPtr, global::WinRT.MarshalInspectable<object>.GetAbi(__resourceCreator), width, height, &__retval));
                    global::System.GC.KeepAlive(_obj);
                    return __retval;
                }
                finally
                {
                    // Releases the creator's marshaler on every exit from this method.
                    global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__resourceCreator);
                }
            }

            /// <summary>
            /// Takes dpi explicitly, so a plain ICanvasResourceCreator is enough; the call uses
            /// slot 8.
            /// </summary>
            public static unsafe global::System.IntPtr CreateWithWidthAndHeightAndDpi(global::WinRT.IObjectReference _obj, global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, float width, float height, float dpi)
            {
                var ThisPtr = _obj.ThisPtr;
                global::WinRT.ObjectReferenceValue __resourceCreator = default;
                global::System.IntPtr __retval = default;
                try
                {
                    __resourceCreator = global::WinRT.MarshalInspectable<object>.CreateMarshaler2(resourceCreator);
                    // Arguments go in the order creator, width, height, dpi, then the out pointer.
                    global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, float, float, float, global::System.IntPtr*, int>**)ThisPtr)[8](ThisPtr, global::WinRT.MarshalInspectable<object>.GetAbi(__resourceCreator), width, height, dpi, &__retval));
                    global::System.GC.KeepAlive(_obj);
                    return __retval;
                }
                finally
                {
                    // Releases the creator's marshaler, including when ThrowExceptionForHR throws.
                    global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__resourceCreator);
                }
            }

            /// <summary>
            /// Adds a pixel format and an alpha mode after dpi and uses slot 9. Both enums cross as
            /// their underlying values.
            /// </summary>
            public static unsafe global::System.IntPtr CreateWithWidthAndHeightAndDpiAndFormatAndAlpha(global::WinRT.IObjectReference _obj, global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, float width, float height, float dpi, global::Windows.Graphics.DirectX.DirectXPixelFormat format, global::Microsoft.Graphics.Canvas.CanvasAlphaMode alpha)
            {
                var ThisPtr = _obj.ThisPtr;
                global::WinRT.ObjectReferenceValue __resourceCreator = default;
                global::System.IntPtr __retval = default;
                try
                {
                    __resourceCreator = global::WinRT.MarshalInspectable<object>.CreateMarshaler2(resourceCreator);
                    // The format and alpha arguments follow dpi and come before the out pointer,
                    // matching the function pointer's parameter list.
                    global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, float, float, float, global::Windows.Graphics.DirectX.DirectXPixelFormat, global::Microsoft.Graphics.Canvas.CanvasAlphaMode, global::System.IntPtr*, int>**)ThisPtr)[9](ThisPtr, global::WinRT.MarshalInspectable<object>.GetAbi(__resourceCreator), width, height, dpi, format, alpha, &__retval));
                    global::System.GC.KeepAlive(_obj);
                    return __retval;
                }
                finally
                {
                    // Releases the creator's marshaler on both the success and the failure path.
                    global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__resourceCreator);
                }
            }
        }
    }
}

namespace Microsoft.Graphics.Canvas.Text
{
    /// <summary>
    /// Default interface of CanvasTextFormat. The public constructor narrows the newly activated
    /// object to this IID.
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::System.Runtime.InteropServices.Guid("B1AB22BC-2663-5D4C-9C67-8E40D7CF9696")]
    internal interface ICanvasTextFormat
    {
    }

    /// <summary>
    /// Default interface of CanvasTextLayout. Both constructors narrow to this IID through
    /// ICanvasTextLayoutMethods.IID.
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::System.Runtime.InteropServices.Guid("7FC3CE91-C015-5FBA-BCA9-CDAAEEF625F1")]
    internal interface ICanvasTextLayout
    {
    }

    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Graphics.Canvas.Text.ICanvasTextFormat))]
    public sealed partial class CanvasTextFormat : global::System.IDisposable, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<global::Microsoft.Graphics.Canvas.Text.CanvasTextFormat>
    {
        /// <summary>
        /// Assigned by either constructor: the public one through activation, the internal one by
        /// narrowing a supplied reference.
        /// </summary>
        private global::WinRT.IObjectReference _inner = null;
        /// <summary>
        /// Pointer compared by the equality members. The public constructor also reads it to
        /// register the wrapper.
        /// </summary>
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextFormat => _inner;
        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            // Queries for IDisposable only while the field is null; later calls reuse the stored
            // reference.
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();

        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Text_CanvasTextFormat;
        /// <summary>
        /// Requests the factory without an IID, so the result is the plain activation factory that
        /// the default constructor activates through. As with the other static factories, the
        /// cached factory is replaced when the caller's COM context differs.
        /// </summary>
        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Text_CanvasTextFormat => ___objRef_global__Microsoft_Graphics_Canvas_Text_CanvasTextFormat is { } objRef && objRef.IsInCurrentContext ? objRef :
            ___objRef_global__Microsoft_Graphics_Canvas_Text_CanvasTextFormat = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Text.CanvasTextFormat");

        /// <summary>
        /// The order of steps matters: _inner must be set before ThisPtr is read for registration,
        /// and registration comes before the ComWrappers setup.
        /// </summary>
        public CanvasTextFormat()
        {
            // Activates a new native text format through the factory and narrows it to
            // ICanvasTextFormat in the same call.
            _inner = global::ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Microsoft_Graphics_Canvas_Text_CanvasTextFormat, global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextFormatMethods.IID);
            // Registers this wrapper against its native pointer, so a later FromAbi for that
            // pointer returns this instance rather than a second wrapper.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            // Completes the ComWrappers setup for _inner once the wrapper has been registered.
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }

        /// <summary>
        /// A zero pointer gives null; otherwise MarshalInspectable finds or creates the wrapper,
        /// which for this constructor's objects is the registered one.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Text.CanvasTextFormat FromAbi(nint thisPtr) => thisPtr == default ? null : global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Text.CanvasTextFormat>.FromAbi(thisPtr);

        internal CanvasTextFormat(global::WinRT.IObjectReference objRef)
        {
            // Used when a native text format arrives from elsewhere; it narrows the reference
            // without registering, unlike the public constructor.
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextFormatMethods.IID);
        }

        /// <summary>
        /// Compares native pointers, with null treated as zero.
        /// </summary>
        public static bool operator ==(CanvasTextFormat x, CanvasTextFormat y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
        public static bool operator !=(CanvasTextFormat x, CanvasTextFormat y) => !(x == y);
        public bool Equals(CanvasTextFormat other) => this == other;
        public override bool Equals(object obj) => obj is CanvasTextFormat other && this == other;
        /// <summary>
        /// Hashes the pointer that == compares.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Keeps the first query cache stored; a concurrent second dictionary is dropped.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            // Keeps the first additional type data map stored.
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// Each accessor here is a single native call, with no managed copy. Reading a property
        /// right after setting it therefore returns whatever the native object kept, not a cached
        /// value.
        /// </summary>
        public string FontFamily
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextFormatMethods.get_FontFamily(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextFormat);
            set => global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextFormatMethods.set_FontFamily(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextFormat, value);
        }

        /// <summary>
        /// Read and written as a float passed unchanged to the native object.
        /// </summary>
        public float FontSize
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextFormatMethods.get_FontSize(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextFormat);
            set => global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextFormatMethods.set_FontSize(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextFormat, value);
        }

        /// <summary>
        /// Horizontal placement of the lines within the layout box, read by layouts built from this
        /// format.
        /// </summary>
        public global::Microsoft.Graphics.Canvas.Text.CanvasHorizontalAlignment HorizontalAlignment
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextFormatMethods.get_HorizontalAlignment(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextFormat);
            set => global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextFormatMethods.set_HorizontalAlignment(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextFormat, value);
        }

        /// <summary>
        /// Vertical placement of the text block within the layout box.
        /// </summary>
        public global::Microsoft.Graphics.Canvas.Text.CanvasVerticalAlignment VerticalAlignment
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextFormatMethods.get_VerticalAlignment(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextFormat);
            set => global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextFormatMethods.set_VerticalAlignment(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextFormat, value);
        }

        /// <summary>
        /// Controls whether lines break to fit the layout's requested width.
        /// </summary>
        public global::Microsoft.Graphics.Canvas.Text.CanvasWordWrapping WordWrapping
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextFormatMethods.get_WordWrapping(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextFormat);
            set => global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextFormatMethods.set_WordWrapping(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextFormat, value);
        }

        /// <summary>
        /// Disposes the native text format through its lazily queried IDisposable reference.
        /// </summary>
        public void Dispose() => global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);

        private bool IsOverridableInterface(global::System.Guid iid) => false;

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // IInspectable is left to the runtime; every other IID goes on to the native object.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // Handled only when TryAs on the native format returns a non-negative HRESULT.
            return ((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0 ? global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled : global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }

    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Graphics.Canvas.Text.ICanvasTextLayout))]
    public sealed partial class CanvasTextLayout : global::System.IDisposable, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<global::Microsoft.Graphics.Canvas.Text.CanvasTextLayout>
    {
        /// <summary>
        /// Set by the public constructor from the factory's result, or by the internal constructor
        /// from a supplied reference.
        /// </summary>
        private global::WinRT.IObjectReference _inner = null;
        /// <summary>
        /// Native pointer used for identity and for the registration in the public constructor.
        /// </summary>
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextLayout => _inner;
        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            // Race-tolerant lazy IDisposable query: the first stored reference wins.
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();

        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextLayoutFactory;
        /// <summary>
        /// Factory cast to ICanvasTextLayoutFactory, whose Create method the public constructor
        /// calls. It is refreshed whenever the caller's COM context differs from the cached one.
        /// </summary>
        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextLayoutFactory => ___objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextLayoutFactory is { } objRef && objRef.IsInCurrentContext ? objRef :
            ___objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextLayoutFactory = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Text.CanvasTextLayout", global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextLayoutFactoryMethods.IID);

        /// <summary>
        /// Lays out textString with textFormat inside a box of requestedWidth by requestedHeight,
        /// on the device that resourceCreator supplies.
        /// </summary>
        public CanvasTextLayout(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, string textString, global::Microsoft.Graphics.Canvas.Text.CanvasTextFormat textFormat, float requestedWidth, float requestedHeight)
        {
            // Receives a raw layout pointer that carries a reference this constructor must
            // release.
            var __retval = _ICanvasTextLayoutFactoryMethods.Create(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextLayoutFactory, resourceCreator, textString, textFormat, requestedWidth, requestedHeight);
            try
            {
                // Wraps the returned pointer as an ICanvasTextLayout reference that holds its own
                // count.
                _inner = global::WinRT.ComWrappersSupport.GetObjectReferenceForInterface(__retval, global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextLayoutMethods.IID, false);
            }
            finally
            {
                // Releases the factory's reference in finally, so it is dropped whether or not
                // wrapping succeeded; the layout stays alive through _inner.
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
            // Registers this wrapper for its native pointer so that FromAbi on that pointer
            // returns this instance.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            // Completes the ComWrappers setup for _inner after registration, in the same order as
            // CanvasTextFormat's constructor.
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }

        /// <summary>
        /// A zero pointer gives null; any other pointer gives the registered or a new wrapper.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Text.CanvasTextLayout FromAbi(nint thisPtr) => thisPtr == default ? null : global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Text.CanvasTextLayout>.FromAbi(thisPtr);

        internal CanvasTextLayout(global::WinRT.IObjectReference objRef)
        {
            // Narrows a supplied reference to ICanvasTextLayout without registering it.
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextLayoutMethods.IID);
        }

        /// <summary>
        /// Equal when both sides wrap the same native pointer, with null counting as zero.
        /// </summary>
        public static bool operator ==(CanvasTextLayout x, CanvasTextLayout y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
        public static bool operator !=(CanvasTextLayout x, CanvasTextLayout y) => !(x == y);
        public bool Equals(CanvasTextLayout other) => this == other;
        public override bool Equals(object obj) => obj is CanvasTextLayout other && this == other;
        /// <summary>
        /// Hash of the pointer that == compares.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Keeps the first query cache stored under concurrent creation.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            // Keeps the first additional type data map stored under concurrent creation.
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// The box the text occupies by layout, as worked out from the format and the requested
        /// size; fetched from the native layout on every read.
        /// </summary>
        public global::Windows.Foundation.Rect LayoutBounds
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextLayoutMethods.get_LayoutBounds(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextLayout);
        }

        /// <summary>
        /// The area the drawn glyphs cover, which can differ from LayoutBounds, for instance when
        /// glyphs overhang their layout box.
        /// </summary>
        public global::Windows.Foundation.Rect DrawBounds
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextLayoutMethods.get_DrawBounds(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextLayout);
        }

        /// <summary>
        /// Drawing options kept on the native layout and applied when the layout is drawn; each get
        /// and set is a native call.
        /// </summary>
        public global::Microsoft.Graphics.Canvas.Text.CanvasDrawTextOptions Options
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextLayoutMethods.get_Options(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextLayout);
            set => global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextLayoutMethods.set_Options(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextLayout, value);
        }

        /// <summary>
        /// Raw calls on CanvasTextLayout's factory interface, used only by the public constructor.
        /// </summary>
        private static class _ICanvasTextLayoutFactoryMethods
        {
            /// <summary>
            /// Returns the new layout's raw pointer, whose reference the caller owns. Here the
            /// caller is the constructor, which releases it after wrapping.
            /// </summary>
            public static unsafe global::System.IntPtr Create(global::WinRT.IObjectReference _obj, global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, string textString, global::Microsoft.Graphics.Canvas.Text.CanvasTextFormat textFormat, float requestedWidth, float requestedHeight)
            {
                var ThisPtr = _obj.ThisPtr;
                global::WinRT.ObjectReferenceValue __resourceCreator = default;
                global::WinRT.ObjectReferenceValue __textFormat = default;
                global::System.IntPtr __retval = default;
                try
                {
                    // Native reference for the creator. The finally block releases it along with
                    // the format's reference.
                    __resourceCreator = global::WinRT.MarshalInspectable<object>.CreateMarshaler2(resourceCreator);
                    // Native reference for textFormat, created after the creator's. If this step
                    // throws, the finally block still releases the creator.
                    __textFormat = global::WinRT.MarshalInspectable<object>.CreateMarshaler2(textFormat);
                    // Describes textString as an HSTRING reference over the managed characters,
                    // without a copy. It is valid only while those characters are pinned.
                    global::WinRT.MarshalString.Pinnable __textString = new(textString);
                    // Pins the string's characters, so the native call and the return both happen
                    // inside this block.
                    fixed (void* ___textString = __textString)
                    {
                        // Slot 6 takes the creator, string, format, width, height and the out
                        // pointer, in that order. A failing HRESULT throws before __retval is
                        // returned.
                        global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, float, float, global::System.IntPtr*, int>**)ThisPtr)[6](ThisPtr, global::WinRT.MarshalInspectable<object>.GetAbi(__resourceCreator), global::WinRT.MarshalString.GetAbi(ref __textString), global::WinRT.MarshalInspectable<object>.GetAbi(__textFormat), requestedWidth, requestedHeight, &__retval));
                        // Keeps the factory reference alive until the native call has returned.
                        global::System.GC.KeepAlive(_obj);
                        return __retval;
                    }
                }
                finally
                {
                    // Both marshalers are released here on every exit, including when the native
                    // call fails.
                    global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__resourceCreator);
                    global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__textFormat);
                }
            }
        }

        /// <summary>
        /// Disposes the native layout through its IDisposable interface, queried on first use.
        /// </summary>
        public void Dispose() => global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);

        /// <summary>
        /// No IID is answered by managed code, so only IInspectable is held back from the native
        /// object.
        /// </summary>
        private bool IsOverridableInterface(global::System.Guid iid) => false;

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // IInspectable is left for the runtime to answer.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // Forwards the query and reports Handled when TryAs succeeds with a non-negative
            // HRESULT; otherwise it reports NotHandled.
            return ((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0 ? global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled : global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
