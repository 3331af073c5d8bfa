// ABI *Methods of Win2D's bitmap, render-target, drawing-session and text-format classes that no file of this part
// held: each interface's IID and the vtable calls that the projected classes make, in CsWinRT's generated shape, and
// the ABI helpers of the runtime classes that had none. Win2D's metadata is not in the tree, so each IID is the
// name-based one (UUID v5 of the interface's full name in WinRT's namespace) and the vtable slot of each member
// follows the order in which the C# projection declares it (for the classes written here, the order of the members
// that the files call), after the six IInspectable slots. Win2D's native renderer is not rebuilt here.
namespace ABI.Microsoft.Graphics.Canvas
{
    internal static unsafe partial class ICanvasBitmapMethods
    {
        /// <summary>
        /// Returns a ref to the interface id read straight from 16 constant bytes. A
        /// ReadOnlySpan&lt;byte&gt; over a constant array literal points at data stored in the
        /// assembly, not at a new heap array. That lets Unsafe.As reinterpret its first byte as a
        /// Guid, and the returned ref stays valid after the getter ends. Every IID getter below
        /// works the same way.
        /// </summary>
        public static ref readonly global::System.Guid IID
        {
            get
            {
                // The bytes are taken in Guid's in-memory field order: one four-byte field, two
                // two-byte fields, then eight single bytes, the first three read in the machine's
                // byte order.
                global::System.ReadOnlySpan<byte> data = new byte[] { 0x50, 0xD2, 0x3F, 0xC4, 0x1D, 0x60, 0xF4, 0x58, 0xA4, 0xE5, 0x08, 0xF6, 0xB4, 0xF5, 0x51, 0x29 };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }

        /// <summary>
        /// Calls the bitmap interface's slot 6. The stream goes in as an IRandomAccessStream
        /// pointer, and an owned IAsyncAction pointer comes back, which is wrapped and then
        /// released.
        /// </summary>
        public static unsafe global::Windows.Foundation.IAsyncAction SaveAsync(global::WinRT.IObjectReference _obj, global::Windows.Storage.Streams.IRandomAccessStream stream, global::Microsoft.Graphics.Canvas.CanvasBitmapFileFormat fileFormat)
        {
            // ThisPtr is the raw interface pointer. Its first word is the vtable pointer, which
            // the cast below dereferences and indexes by slot.
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ObjectReferenceValue __stream = default;
            global::System.IntPtr __retval = default;
            try
            {
                // The stream is marshaled to IRandomAccessStream by that interface's IID, so the
                // native method receives that interface rather than a bare IInspectable. The
                // marshaler holds a reference until the finally block disposes it.
                __stream = global::WinRT.MarshalInterface<global::Windows.Storage.Streams.IRandomAccessStream>.CreateMarshaler2(stream, global::ABI.Windows.Storage.Streams.IRandomAccessStreamMethods.IID);
                // The function-pointer type must match the native signature exactly: ThisPtr, the
                // stream pointer, the format enum by value, then the out pointer. The int result
                // is an HRESULT, and ThrowExceptionForHR turns a failure code into an exception
                // before __retval is read.
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::Microsoft.Graphics.Canvas.CanvasBitmapFileFormat, global::System.IntPtr*, int>**)ThisPtr)[6](ThisPtr, global::WinRT.MarshalInspectable<object>.GetAbi(__stream), fileFormat, &__retval));
                // Keeps _obj reachable until after the native call returns, so a collection cannot
                // finalize it and release the pointer while ThisPtr is still in use.
                global::System.GC.KeepAlive(_obj);
                // FromAbi builds the managed IAsyncAction from the returned pointer. The finally
                // block still releases __retval, the reference the native call handed out, so the
                // wrapper has to keep a reference of its own.
                return global::WinRT.MarshalInterface<global::Windows.Foundation.IAsyncAction>.FromAbi(__retval);
            }
            finally
            {
                // Runs on success and on failure alike, releasing the stream marshaler's reference
                // and the returned action pointer.
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__stream);
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }
    }

    internal static unsafe partial class ICanvasRenderTargetMethods
    {
        /// <summary>
        /// This id is also the one CanvasRenderTarget.CreateMarshaler and CreateMarshaler2 below
        /// pass when marshaling a render target.
        /// </summary>
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0x01, 0x33, 0x7C, 0x87, 0xF5, 0x73, 0x36, 0x5D, 0xAF, 0x18, 0x49, 0x62, 0x65, 0xC7, 0x09, 0xC3 };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }

        /// <summary>
        /// Slot 6 takes only ThisPtr and fills one out pointer with a new drawing session. That
        /// pointer is wrapped through the CanvasDrawingSession ABI struct below and then released
        /// in finally.
        /// </summary>
        public static unsafe global::Microsoft.Graphics.Canvas.CanvasDrawingSession CreateDrawingSession(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[6](ThisPtr, &__retval));
                global::System.GC.KeepAlive(_obj);
                return global::ABI.Microsoft.Graphics.Canvas.CanvasDrawingSession.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }
    }

    internal static unsafe partial class ICanvasRenderTargetFactoryMethods
    {
        /// <summary>
        /// Holds only the factory interface's id; this class makes no vtable call through that
        /// interface.
        /// </summary>
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0xF2, 0xE2, 0x18, 0x1E, 0x4E, 0x6B, 0x9C, 0x50, 0x83, 0x78, 0x9A, 0xD0, 0xCE, 0xA0, 0x14, 0x65 };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }
    }

    internal static unsafe partial class ICanvasRenderTargetStaticsMethods
    {
        /// <summary>
        /// Id of the statics interface. Its three CreateFromDirect3D11Surface overloads below are
        /// separate vtable entries at slots 6, 7 and 8, each adding one argument to the one before.
        /// </summary>
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0xB5, 0xA5, 0x1E, 0xD6, 0xB2, 0xD0, 0x87, 0x51, 0xA8, 0x03, 0x7D, 0xD3, 0xFD, 0x2D, 0xB9, 0x50 };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }

        /// <summary>
        /// Wraps an existing Direct3D 11 surface in a render target. The resource creator is
        /// marshaled as a plain inspectable with no interface id, while the surface is marshaled to
        /// IDirect3DSurface by its IID.
        /// </summary>
        public static unsafe global::Microsoft.Graphics.Canvas.CanvasRenderTarget CreateFromDirect3D11Surface(global::WinRT.IObjectReference _obj, global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::Windows.Graphics.DirectX.Direct3D11.IDirect3DSurface surface)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ObjectReferenceValue __resourceCreator = default;
            global::WinRT.ObjectReferenceValue __surface = default;
            global::System.IntPtr __retval = default;
            try
            {
                __resourceCreator = global::WinRT.MarshalInspectable<object>.CreateMarshaler2(resourceCreator);
                __surface = global::WinRT.MarshalInterface<global::Windows.Graphics.DirectX.Direct3D11.IDirect3DSurface>.CreateMarshaler2(surface, global::ABI.Windows.Graphics.DirectX.Direct3D11.IDirect3DSurfaceMethods.IID);
                // Both pointer arguments come from their marshalers through GetAbi, and the new
                // render target arrives in the last, out argument.
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[6](ThisPtr, global::WinRT.MarshalInspectable<object>.GetAbi(__resourceCreator), global::WinRT.MarshalInspectable<object>.GetAbi(__surface), &__retval));
                global::System.GC.KeepAlive(_obj);
                return global::ABI.Microsoft.Graphics.Canvas.CanvasRenderTarget.FromAbi(__retval);
            }
            finally
            {
                // The two marshalers and the returned pointer are released here whether or not the
                // call succeeded.
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__resourceCreator);
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__surface);
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// Same as the overload above with a DPI value added, at slot 7. The float crosses by value
        /// between the surface pointer and the out pointer.
        /// </summary>
        public static unsafe global::Microsoft.Graphics.Canvas.CanvasRenderTarget CreateFromDirect3D11Surface(global::WinRT.IObjectReference _obj, global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::Windows.Graphics.DirectX.Direct3D11.IDirect3DSurface surface, float dpi)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ObjectReferenceValue __resourceCreator = default;
            global::WinRT.ObjectReferenceValue __surface = default;
            global::System.IntPtr __retval = default;
            try
            {
                __resourceCreator = global::WinRT.MarshalInspectable<object>.CreateMarshaler2(resourceCreator);
                __surface = global::WinRT.MarshalInterface<global::Windows.Graphics.DirectX.Direct3D11.IDirect3DSurface>.CreateMarshaler2(surface, global::ABI.Windows.Graphics.DirectX.Direct3D11.IDirect3DSurfaceMethods.IID);
                // The order of types in this cast is the native parameter order. Swapping dpi and
                // the surface in either the cast or the argument list would pass values into the
                // wrong native parameters.
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, float, global::System.IntPtr*, int>**)ThisPtr)[7](ThisPtr, global::WinRT.MarshalInspectable<object>.GetAbi(__resourceCreator), global::WinRT.MarshalInspectable<object>.GetAbi(__surface), dpi, &__retval));
                global::System.GC.KeepAlive(_obj);
                return global::ABI.Microsoft.Graphics.Canvas.CanvasRenderTarget.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__resourceCreator);
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__surface);
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// Adds the alpha mode at slot 8. CanvasAlphaMode is an enum, so it crosses by value as its
        /// underlying integer, with nothing to marshal or release.
        /// </summary>
        public static unsafe global::Microsoft.Graphics.Canvas.CanvasRenderTarget CreateFromDirect3D11Surface(global::WinRT.IObjectReference _obj, global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::Windows.Graphics.DirectX.Direct3D11.IDirect3DSurface surface, float dpi, global::Microsoft.Graphics.Canvas.CanvasAlphaMode alpha)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ObjectReferenceValue __resourceCreator = default;
            global::WinRT.ObjectReferenceValue __surface = default;
            global::System.IntPtr __retval = default;
            try
            {
                __resourceCreator = global::WinRT.MarshalInspectable<object>.CreateMarshaler2(resourceCreator);
                __surface = global::WinRT.MarshalInterface<global::Windows.Graphics.DirectX.Direct3D11.IDirect3DSurface>.CreateMarshaler2(surface, global::ABI.Windows.Graphics.DirectX.Direct3D11.IDirect3DSurfaceMethods.IID);
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, float, global::Microsoft.Graphics.Canvas.CanvasAlphaMode, global::System.IntPtr*, int>**)ThisPtr)[8](ThisPtr, global::WinRT.MarshalInspectable<object>.GetAbi(__resourceCreator), global::WinRT.MarshalInspectable<object>.GetAbi(__surface), dpi, alpha, &__retval));
                global::System.GC.KeepAlive(_obj);
                return global::ABI.Microsoft.Graphics.Canvas.CanvasRenderTarget.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__resourceCreator);
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__surface);
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }
    }

    internal static unsafe partial class ICanvasDrawingSessionMethods
    {
        /// <summary>
        /// This id also keys the CanvasDrawingSession marshalers below.
        /// </summary>
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0x08, 0x4B, 0x6B, 0x7C, 0xC9, 0x37, 0x35, 0x5F, 0x9C, 0x1D, 0x7D, 0xF4, 0xA5, 0x5B, 0xE7, 0x50 };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }

        /// <summary>
        /// Slot 6. Windows.UI.Color is a four-byte struct passed by value, so there is nothing to
        /// marshal or release and no try/finally is needed.
        /// </summary>
        public static unsafe void Clear(global::WinRT.IObjectReference _obj, global::Windows.UI.Color color)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::Windows.UI.Color, int>**)ThisPtr)[6](ThisPtr, color));
            global::System.GC.KeepAlive(_obj);
        }

        /// <summary>
        /// Slot 7 takes six floats by value, then the color. For example, (0, 0, 100, 40, 8, 8,
        /// color) fills a 100 by 40 rectangle at the origin with corner radii of 8 on both axes.
        /// </summary>
        public static unsafe void FillRoundedRectangle(global::WinRT.IObjectReference _obj, float x, float y, float w, float h, float radiusX, float radiusY, global::Windows.UI.Color color)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, float, float, float, float, float, float, global::Windows.UI.Color, int>**)ThisPtr)[7](ThisPtr, x, y, w, h, radiusX, radiusY, color));
            global::System.GC.KeepAlive(_obj);
        }

        /// <summary>
        /// Slot 8. The text layout is the only reference argument: it is passed as its inspectable
        /// pointer and its marshaler is released in finally. The Vector2 point and the color go by
        /// value.
        /// </summary>
        public static unsafe void DrawTextLayout(global::WinRT.IObjectReference _obj, global::Microsoft.Graphics.Canvas.Text.CanvasTextLayout textLayout, global::System.Numerics.Vector2 point, global::Windows.UI.Color color)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ObjectReferenceValue __textLayout = default;
            try
            {
                __textLayout = global::WinRT.MarshalInspectable<object>.CreateMarshaler2(textLayout);
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::System.Numerics.Vector2, global::Windows.UI.Color, int>**)ThisPtr)[8](ThisPtr, global::WinRT.MarshalInspectable<object>.GetAbi(__textLayout), point, color));
                global::System.GC.KeepAlive(_obj);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__textLayout);
            }
        }
    }

    /// <summary>
    /// Marshaling helpers for CanvasBitmap values in native signatures. Single values go through
    /// marshalers keyed by ICanvasBitmapMethods.IID, arrays go through MarshalInterfaceHelper with
    /// per-element delegates, and FromAbi hands back the projected CanvasBitmap.
    /// EditorBrowsable(Never) hides the type from IntelliSense.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct CanvasBitmap
    {
        /// <summary>
        /// A null bitmap returns null here before any marshaling. CreateMarshaler2 on the next line
        /// passes its argument on without a check of its own.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Microsoft.Graphics.Canvas.CanvasBitmap obj) => obj is null ? null : global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.CanvasBitmap>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, global::ABI.Microsoft.Graphics.Canvas.ICanvasBitmapMethods.IID);
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Microsoft.Graphics.Canvas.CanvasBitmap obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, global::ABI.Microsoft.Graphics.Canvas.ICanvasBitmapMethods.IID);
        public static nint GetAbi(global::WinRT.IObjectReference value) => value is null ? default : global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value);
        public static global::Microsoft.Graphics.Canvas.CanvasBitmap FromAbi(nint thisPtr) => global::Microsoft.Graphics.Canvas.CanvasBitmap.FromAbi(thisPtr);
        /// <summary>
        /// Detach takes the pointer out of the marshaler, so the returned reference belongs to the
        /// receiver and is not released here. A null bitmap gives a zero pointer.
        /// </summary>
        public static nint FromManaged(global::Microsoft.Graphics.Canvas.CanvasBitmap obj) => obj is null ? default : CreateMarshaler2(obj).Detach();
        /// <summary>
        /// Each array element is marshaled with CreateMarshaler2 or FromManaged, so elements follow
        /// the same reference rules as single values.
        /// </summary>
        public static global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.CanvasBitmap>.MarshalerArray CreateMarshalerArray(global::Microsoft.Graphics.Canvas.CanvasBitmap[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.CanvasBitmap>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.CanvasBitmap>.GetAbiArray(box);
        public static global::Microsoft.Graphics.Canvas.CanvasBitmap[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.CanvasBitmap>.FromAbiArray(box, FromAbi);
        public static void CopyAbiArray(global::Microsoft.Graphics.Canvas.CanvasBitmap[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.CanvasBitmap>.CopyAbiArray(array, box, FromAbi);
        public static (int length, nint data) FromManagedArray(global::Microsoft.Graphics.Canvas.CanvasBitmap[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.CanvasBitmap>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.CanvasBitmap>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.CanvasBitmap>.DisposeMarshalerArray(array);
        public static void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }

    /// <summary>
    /// When the runtime needs a managed object for a native CanvasBitmap, CreateInstance wraps the
    /// inspectable's object reference in a new projected CanvasBitmap.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class CanvasBitmapRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Microsoft.Graphics.Canvas.CanvasBitmap(inspectable.ObjRef);
    }

    /// <summary>
    /// The same helper set as CanvasBitmap, keyed by ICanvasRenderTargetMethods.IID. The three
    /// CreateFromDirect3D11Surface overloads above return through its FromAbi.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct CanvasRenderTarget
    {
        public static global::WinRT.IObjectReference CreateMarshaler(global::Microsoft.Graphics.Canvas.CanvasRenderTarget obj) => obj is null ? null : global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.CanvasRenderTarget>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, global::ABI.Microsoft.Graphics.Canvas.ICanvasRenderTargetMethods.IID);
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Microsoft.Graphics.Canvas.CanvasRenderTarget obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, global::ABI.Microsoft.Graphics.Canvas.ICanvasRenderTargetMethods.IID);
        public static nint GetAbi(global::WinRT.IObjectReference value) => value is null ? default : global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value);
        public static global::Microsoft.Graphics.Canvas.CanvasRenderTarget FromAbi(nint thisPtr) => global::Microsoft.Graphics.Canvas.CanvasRenderTarget.FromAbi(thisPtr);
        /// <summary>
        /// As with the bitmap, the detached pointer carries a reference the receiver must release.
        /// </summary>
        public static nint FromManaged(global::Microsoft.Graphics.Canvas.CanvasRenderTarget obj) => obj is null ? default : CreateMarshaler2(obj).Detach();
        public static global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.CanvasRenderTarget>.MarshalerArray CreateMarshalerArray(global::Microsoft.Graphics.Canvas.CanvasRenderTarget[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.CanvasRenderTarget>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.CanvasRenderTarget>.GetAbiArray(box);
        public static global::Microsoft.Graphics.Canvas.CanvasRenderTarget[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.CanvasRenderTarget>.FromAbiArray(box, FromAbi);
        public static void CopyAbiArray(global::Microsoft.Graphics.Canvas.CanvasRenderTarget[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.CanvasRenderTarget>.CopyAbiArray(array, box, FromAbi);
        public static (int length, nint data) FromManagedArray(global::Microsoft.Graphics.Canvas.CanvasRenderTarget[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.CanvasRenderTarget>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.CanvasRenderTarget>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.CanvasRenderTarget>.DisposeMarshalerArray(array);
        public static void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }

    /// <summary>
    /// Wraps an inspectable's object reference in a projected CanvasRenderTarget when a managed
    /// object is needed for a native render target.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class CanvasRenderTargetRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Microsoft.Graphics.Canvas.CanvasRenderTarget(inspectable.ObjRef);
    }

    /// <summary>
    /// The same helper set again, keyed by ICanvasDrawingSessionMethods.IID.
    /// ICanvasRenderTargetMethods.CreateDrawingSession returns through its FromAbi.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct CanvasDrawingSession
    {
        public static global::WinRT.IObjectReference CreateMarshaler(global::Microsoft.Graphics.Canvas.CanvasDrawingSession obj) => obj is null ? null : global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.CanvasDrawingSession>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, global::ABI.Microsoft.Graphics.Canvas.ICanvasDrawingSessionMethods.IID);
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Microsoft.Graphics.Canvas.CanvasDrawingSession obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, global::ABI.Microsoft.Graphics.Canvas.ICanvasDrawingSessionMethods.IID);
        public static nint GetAbi(global::WinRT.IObjectReference value) => value is null ? default : global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value);
        public static global::Microsoft.Graphics.Canvas.CanvasDrawingSession FromAbi(nint thisPtr) => global::Microsoft.Graphics.Canvas.CanvasDrawingSession.FromAbi(thisPtr);
        public static nint FromManaged(global::Microsoft.Graphics.Canvas.CanvasDrawingSession obj) => obj is null ? default : CreateMarshaler2(obj).Detach();
        public static global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.CanvasDrawingSession>.MarshalerArray CreateMarshalerArray(global::Microsoft.Graphics.Canvas.CanvasDrawingSession[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.CanvasDrawingSession>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.CanvasDrawingSession>.GetAbiArray(box);
        public static global::Microsoft.Graphics.Canvas.CanvasDrawingSession[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.CanvasDrawingSession>.FromAbiArray(box, FromAbi);
        public static void CopyAbiArray(global::Microsoft.Graphics.Canvas.CanvasDrawingSession[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.CanvasDrawingSession>.CopyAbiArray(array, box, FromAbi);
        public static (int length, nint data) FromManagedArray(global::Microsoft.Graphics.Canvas.CanvasDrawingSession[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.CanvasDrawingSession>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.CanvasDrawingSession>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.CanvasDrawingSession>.DisposeMarshalerArray(array);
        public static void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }

    /// <summary>
    /// Wraps an inspectable's object reference in a projected CanvasDrawingSession.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class CanvasDrawingSessionRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Microsoft.Graphics.Canvas.CanvasDrawingSession(inspectable.ObjRef);
    }
}

namespace ABI.Microsoft.Graphics.Canvas.Text
{
    internal static unsafe partial class ICanvasTextFormatMethods
    {
        /// <summary>
        /// Id of the text format interface. Its five properties follow as getter and setter pairs
        /// at slots 6 to 15: FontFamily at 6 and 7, FontSize at 8 and 9, HorizontalAlignment at 10
        /// and 11, VerticalAlignment at 12 and 13, and WordWrapping at 14 and 15.
        /// </summary>
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0xBC, 0x22, 0xAB, 0xB1, 0x63, 0x26, 0x4C, 0x5D, 0x9C, 0x67, 0x8E, 0x40, 0xD7, 0xCF, 0x96, 0x96 };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }

        /// <summary>
        /// The out argument is an HSTRING. MarshalString.FromAbi copies it into a managed string
        /// and the finally block frees it, so the returned string does not depend on the native
        /// one.
        /// </summary>
        public static unsafe string get_FontFamily(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[6](ThisPtr, &__retval));
                global::System.GC.KeepAlive(_obj);
                return global::WinRT.MarshalString.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalString.DisposeAbi(__retval);
            }
        }
        /// <summary>
        /// Pinnable with fixed hands the string over as an HSTRING that refers to the pinned
        /// managed characters instead of a copy. That HSTRING is valid only while the string stays
        /// pinned, so GetAbi and the call must stay inside the fixed block.
        /// </summary>
        public static unsafe void set_FontFamily(global::WinRT.IObjectReference _obj, string value)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.MarshalString.Pinnable __value = new(value);
            fixed (void* ___value = __value)
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, int>**)ThisPtr)[7](ThisPtr, global::WinRT.MarshalString.GetAbi(ref __value)));
                global::System.GC.KeepAlive(_obj);
            }
        }

        /// <summary>
        /// Value getters pass the address of a stack local as the out argument, so nothing is
        /// allocated or released. The enum getters below do the same.
        /// </summary>
        public static unsafe float get_FontSize(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            float __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, float*, int>**)ThisPtr)[8](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval;
        }
        /// <summary>
        /// Slot 9, the setter paired with slot 8. The float goes by value.
        /// </summary>
        public static unsafe void set_FontSize(global::WinRT.IObjectReference _obj, float value)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, float, int>**)ThisPtr)[9](ThisPtr, value));
            global::System.GC.KeepAlive(_obj);
        }

        /// <summary>
        /// Slot 10. Within this interface each getter takes the even slot of its pair and the
        /// setter the odd one after it.
        /// </summary>
        public static unsafe global::Microsoft.Graphics.Canvas.Text.CanvasHorizontalAlignment get_HorizontalAlignment(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::Microsoft.Graphics.Canvas.Text.CanvasHorizontalAlignment __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::Microsoft.Graphics.Canvas.Text.CanvasHorizontalAlignment*, int>**)ThisPtr)[10](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval;
        }
        /// <summary>
        /// Slot 11. The enum is passed by value as its integer.
        /// </summary>
        public static unsafe void set_HorizontalAlignment(global::WinRT.IObjectReference _obj, global::Microsoft.Graphics.Canvas.Text.CanvasHorizontalAlignment value)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::Microsoft.Graphics.Canvas.Text.CanvasHorizontalAlignment, int>**)ThisPtr)[11](ThisPtr, value));
            global::System.GC.KeepAlive(_obj);
        }

        /// <summary>
        /// Slot 12, the same out-local pattern as the other value getters.
        /// </summary>
        public static unsafe global::Microsoft.Graphics.Canvas.Text.CanvasVerticalAlignment get_VerticalAlignment(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::Microsoft.Graphics.Canvas.Text.CanvasVerticalAlignment __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::Microsoft.Graphics.Canvas.Text.CanvasVerticalAlignment*, int>**)ThisPtr)[12](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval;
        }
        /// <summary>
        /// Slot 13.
        /// </summary>
        public static unsafe void set_VerticalAlignment(global::WinRT.IObjectReference _obj, global::Microsoft.Graphics.Canvas.Text.CanvasVerticalAlignment value)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::Microsoft.Graphics.Canvas.Text.CanvasVerticalAlignment, int>**)ThisPtr)[13](ThisPtr, value));
            global::System.GC.KeepAlive(_obj);
        }

        /// <summary>
        /// Slot 14.
        /// </summary>
        public static unsafe global::Microsoft.Graphics.Canvas.Text.CanvasWordWrapping get_WordWrapping(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::Microsoft.Graphics.Canvas.Text.CanvasWordWrapping __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::Microsoft.Graphics.Canvas.Text.CanvasWordWrapping*, int>**)ThisPtr)[14](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval;
        }
        /// <summary>
        /// Slot 15, the last entry this class calls on the interface.
        /// </summary>
        public static unsafe void set_WordWrapping(global::WinRT.IObjectReference _obj, global::Microsoft.Graphics.Canvas.Text.CanvasWordWrapping value)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::Microsoft.Graphics.Canvas.Text.CanvasWordWrapping, int>**)ThisPtr)[15](ThisPtr, value));
            global::System.GC.KeepAlive(_obj);
        }
    }

    internal static unsafe partial class ICanvasTextLayoutMethods
    {
        /// <summary>
        /// Id of the text layout interface. LayoutBounds takes slot 6 and DrawBounds slot 7, both
        /// read-only here, and the Options pair follows at 8 and 9.
        /// </summary>
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0x91, 0xCE, 0xC3, 0x7F, 0x15, 0xC0, 0xBA, 0x5F, 0xBC, 0xA9, 0xCD, 0xAA, 0xEE, 0xF6, 0x25, 0xF1 };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }

        /// <summary>
        /// The Rect is filled through an out pointer to a stack local, so nothing needs releasing.
        /// </summary>
        public static unsafe global::Windows.Foundation.Rect get_LayoutBounds(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::Windows.Foundation.Rect __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::Windows.Foundation.Rect*, int>**)ThisPtr)[6](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval;
        }

        /// <summary>
        /// Slot 7, the same call shape as LayoutBounds one slot earlier.
        /// </summary>
        public static unsafe global::Windows.Foundation.Rect get_DrawBounds(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::Windows.Foundation.Rect __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::Windows.Foundation.Rect*, int>**)ThisPtr)[7](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval;
        }

        /// <summary>
        /// Slot 8. The options enum is read into a stack local.
        /// </summary>
        public static unsafe global::Microsoft.Graphics.Canvas.Text.CanvasDrawTextOptions get_Options(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::Microsoft.Graphics.Canvas.Text.CanvasDrawTextOptions __retval = default;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::Microsoft.Graphics.Canvas.Text.CanvasDrawTextOptions*, int>**)ThisPtr)[8](ThisPtr, &__retval));
            global::System.GC.KeepAlive(_obj);
            return __retval;
        }
        /// <summary>
        /// Slot 9. The setter passes the options enum by value.
        /// </summary>
        public static unsafe void set_Options(global::WinRT.IObjectReference _obj, global::Microsoft.Graphics.Canvas.Text.CanvasDrawTextOptions value)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::Microsoft.Graphics.Canvas.Text.CanvasDrawTextOptions, int>**)ThisPtr)[9](ThisPtr, value));
            global::System.GC.KeepAlive(_obj);
        }
    }

    internal static unsafe partial class ICanvasTextLayoutFactoryMethods
    {
        /// <summary>
        /// Holds only the factory interface's id; this class makes no vtable call through that
        /// interface.
        /// </summary>
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0x7E, 0x95, 0xF5, 0x33, 0x1D, 0x40, 0x53, 0x5C, 0xAF, 0x89, 0x93, 0x2F, 0x56, 0x08, 0x8C, 0x65 };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }
    }
}
