// ABI *Methods of Win2D's geometry classes that no file of this part held: each interface's IID and the vtable calls
// that the projected classes make, in CsWinRT's generated shape. Win2D's metadata is not in the tree, so each IID is
// the name-based one (UUID v5 of the interface's full name in WinRT's namespace) and the vtable slot of each member
// follows the order in which the C# projection declares it (for the classes written here, the order of the members
// that the files call), after the six IInspectable slots. Win2D's native renderer is not rebuilt here.
namespace ABI.Microsoft.Graphics.Canvas.Geometry
{
    internal static unsafe partial class ICanvasPathBuilderMethods
    {
        /// <summary>
        /// Returns a reference into constant data rather than a Guid copy. Every interface class
        /// below repeats this same pattern.
        /// </summary>
        public static ref readonly global::System.Guid IID
        {
            get
            {
                // A constant byte array assigned to ReadOnlySpan<byte> refers to read-only data in
                // the assembly image, not to a heap array. That is what lets the getter return a
                // ref that stays valid after it returns.
                global::System.ReadOnlySpan<byte> data = new byte[] { 0x07, 0xF3, 0xDE, 0x4C, 0x5C, 0x4C, 0xFC, 0x5B, 0x95, 0x6D, 0x20, 0x2A, 0x4B, 0x61, 0x57, 0xE6 };
                // Unsafe.As reinterprets the 16 bytes in place as a Guid. A Guid's first three
                // fields (one 4-byte and two 2-byte integers) are read in the process's native
                // byte order, so comparing this array with a GUID's text form needs those fields
                // byte-swapped on a little-endian machine.
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }

        /// <summary>
        /// BeginFigure's overloads each have their own slot, 6 to 9. Each overload must keep its
        /// own index, because calling a slot whose native signature differs puts the arguments in
        /// the wrong places, and the managed side raises no error.
        /// </summary>
        public static unsafe void BeginFigure(global::WinRT.IObjectReference _obj, global::System.Numerics.Vector2 startPoint, global::Microsoft.Graphics.Canvas.Geometry.CanvasFigureFill figureFill)
        {
            // ThisPtr is the raw native interface pointer. It holds no reference of its own, so
            // _obj has to stay reachable until the call returns.
            var ThisPtr = _obj.ThisPtr;
            // The first dereference reads the vtable pointer at the start of the native object,
            // [6] picks a function pointer from that table, and the object pointer goes back in as
            // the first argument. Vector2 and the enum travel by value, and ThrowExceptionForHR
            // turns a failing int HRESULT into an exception.
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.Numerics.Vector2, global::Microsoft.Graphics.Canvas.Geometry.CanvasFigureFill, int>**)ThisPtr)[6](ThisPtr, startPoint, figureFill));
            // Keeps the object reference, and so the native object it holds, from being collected
            // and released while the call above still uses ThisPtr.
            global::System.GC.KeepAlive(_obj);
        }

        /// <summary>
        /// Slot 7 is the overload without a fill argument, so the native side chooses the fill;
        /// nothing here supplies a default.
        /// </summary>
        public static unsafe void BeginFigure(global::WinRT.IObjectReference _obj, global::System.Numerics.Vector2 startPoint)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.Numerics.Vector2, int>**)ThisPtr)[7](ThisPtr, startPoint));
            global::System.GC.KeepAlive(_obj);
        }

        /// <summary>
        /// Takes the start point as two floats, so the function-pointer type lists float, float
        /// where the slot-6 form has one Vector2.
        /// </summary>
        public static unsafe void BeginFigure(global::WinRT.IObjectReference _obj, float startX, float startY, global::Microsoft.Graphics.Canvas.Geometry.CanvasFigureFill figureFill)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, float, float, global::Microsoft.Graphics.Canvas.Geometry.CanvasFigureFill, int>**)ThisPtr)[8](ThisPtr, startX, startY, figureFill));
            global::System.GC.KeepAlive(_obj);
        }

        public static unsafe void BeginFigure(global::WinRT.IObjectReference _obj, float startX, float startY)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, float, float, int>**)ThisPtr)[9](ThisPtr, startX, startY));
            global::System.GC.KeepAlive(_obj);
        }

        /// <summary>
        /// Slots 10 and 11 hold the two AddArc forms: this one by end point with sweep direction
        /// and arc size, the next by center point with start and sweep angles. Angle values are
        /// passed through unchanged in whatever unit the native side expects.
        /// </summary>
        public static unsafe void AddArc(global::WinRT.IObjectReference _obj, global::System.Numerics.Vector2 endPoint, float radiusX, float radiusY, float rotationAngle, global::Microsoft.Graphics.Canvas.Geometry.CanvasSweepDirection sweepDirection, global::Microsoft.Graphics.Canvas.Geometry.CanvasArcSize arcSize)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.Numerics.Vector2, float, float, float, global::Microsoft.Graphics.Canvas.Geometry.CanvasSweepDirection, global::Microsoft.Graphics.Canvas.Geometry.CanvasArcSize, int>**)ThisPtr)[10](ThisPtr, endPoint, radiusX, radiusY, rotationAngle, sweepDirection, arcSize));
            global::System.GC.KeepAlive(_obj);
        }

        public static unsafe void AddArc(global::WinRT.IObjectReference _obj, global::System.Numerics.Vector2 centerPoint, float radiusX, float radiusY, float startAngle, float sweepAngle)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.Numerics.Vector2, float, float, float, float, int>**)ThisPtr)[11](ThisPtr, centerPoint, radiusX, radiusY, startAngle, sweepAngle));
            global::System.GC.KeepAlive(_obj);
        }

        /// <summary>
        /// Three Vector2 values go by value in the order control1, control2, end. Because all three
        /// share one type, swapping them here compiles and silently changes the curve.
        /// </summary>
        public static unsafe void AddCubicBezier(global::WinRT.IObjectReference _obj, global::System.Numerics.Vector2 controlPoint1, global::System.Numerics.Vector2 controlPoint2, global::System.Numerics.Vector2 endPoint)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.Numerics.Vector2, global::System.Numerics.Vector2, global::System.Numerics.Vector2, int>**)ThisPtr)[12](ThisPtr, controlPoint1, controlPoint2, endPoint));
            global::System.GC.KeepAlive(_obj);
        }

        public static unsafe void AddLine(global::WinRT.IObjectReference _obj, global::System.Numerics.Vector2 endPoint)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.Numerics.Vector2, int>**)ThisPtr)[13](ThisPtr, endPoint));
            global::System.GC.KeepAlive(_obj);
        }

        /// <summary>
        /// The float-pair form of AddLine at slot 14, right after the Vector2 form at 13.
        /// </summary>
        public static unsafe void AddLine(global::WinRT.IObjectReference _obj, float x, float y)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, float, float, int>**)ThisPtr)[14](ThisPtr, x, y));
            global::System.GC.KeepAlive(_obj);
        }

        public static unsafe void AddQuadraticBezier(global::WinRT.IObjectReference _obj, global::System.Numerics.Vector2 controlPoint, global::System.Numerics.Vector2 endPoint)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.Numerics.Vector2, global::System.Numerics.Vector2, int>**)ThisPtr)[15](ThisPtr, controlPoint, endPoint));
            global::System.GC.KeepAlive(_obj);
        }

        /// <summary>
        /// Enum values cross as their underlying integer. Any value, including one the enum does
        /// not declare, reaches the native side with no check here.
        /// </summary>
        public static unsafe void SetFilledRegionDetermination(global::WinRT.IObjectReference _obj, global::Microsoft.Graphics.Canvas.Geometry.CanvasFilledRegionDetermination filledRegionDetermination)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::Microsoft.Graphics.Canvas.Geometry.CanvasFilledRegionDetermination, int>**)ThisPtr)[16](ThisPtr, filledRegionDetermination));
            global::System.GC.KeepAlive(_obj);
        }

        public static unsafe void SetSegmentOptions(global::WinRT.IObjectReference _obj, global::Microsoft.Graphics.Canvas.Geometry.CanvasFigureSegmentOptions figureSegmentOptions)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::Microsoft.Graphics.Canvas.Geometry.CanvasFigureSegmentOptions, int>**)ThisPtr)[17](ThisPtr, figureSegmentOptions));
            global::System.GC.KeepAlive(_obj);
        }

        /// <summary>
        /// Ends the figure opened by a BeginFigure slot. Any rule about call order between these
        /// methods lives in the native builder, and a broken order would come back as a failing
        /// HRESULT thrown by ThrowExceptionForHR.
        /// </summary>
        public static unsafe void EndFigure(global::WinRT.IObjectReference _obj, global::Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop figureLoop)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop, int>**)ThisPtr)[18](ThisPtr, figureLoop));
            global::System.GC.KeepAlive(_obj);
        }

        /// <summary>
        /// Unlike the value-only methods above, this one passes a runtime object. It therefore
        /// needs a marshaler that holds a native reference for the length of the call.
        /// </summary>
        public static unsafe void AddGeometry(global::WinRT.IObjectReference _obj, global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry geometry)
        {
            var ThisPtr = _obj.ThisPtr;
            // Set to default before the try, so the finally can dispose it even when
            // CreateMarshaler2 throws before assigning it.
            global::WinRT.ObjectReferenceValue __geometry = default;
            try
            {
                __geometry = global::ABI.Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreateMarshaler2(geometry);
                // GetAbi yields the raw pointer held by the marshaler, and the marshaler keeps the
                // geometry alive across the call.
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, int>**)ThisPtr)[19](ThisPtr, global::WinRT.MarshalInspectable<object>.GetAbi(__geometry)));
                global::System.GC.KeepAlive(_obj);
            }
            finally
            {
                // Releases the marshaler on both the success path and the throwing path, so a
                // failed AddGeometry does not leave the geometry's native reference held.
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__geometry);
            }
        }
    }

    internal static unsafe partial class ICanvasPathBuilderFactoryMethods
    {
        /// <summary>
        /// Only the IID is declared for this factory interface; no vtable call goes through it in
        /// this file.
        /// </summary>
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0x5A, 0x6F, 0xDB, 0xC0, 0x71, 0x78, 0x31, 0x56, 0x91, 0xA7, 0x21, 0x8A, 0x68, 0xE9, 0x19, 0x30 };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }
    }

    internal static unsafe partial class ICanvasGeometryMethods
    {
        /// <summary>
        /// Only the IID; no vtable call goes through it in this file.
        /// </summary>
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0x76, 0x96, 0x1C, 0xFA, 0xE2, 0x53, 0x79, 0x5F, 0x9C, 0x6A, 0x33, 0x11, 0x55, 0x2A, 0x77, 0x89 };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }
    }

    internal static unsafe partial class ICanvasGeometryStaticsMethods
    {
        /// <summary>
        /// CreatePath below uses slot 6 of this interface.
        /// </summary>
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0xFC, 0x7D, 0x9A, 0xDD, 0xAB, 0xDA, 0xA9, 0x58, 0x9C, 0x40, 0xD8, 0xE8, 0x5F, 0xE4, 0x63, 0xE8 };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }

        /// <summary>
        /// Marshals the builder in, receives a native geometry pointer out, and wraps that pointer
        /// as a projected CanvasGeometry.
        /// </summary>
        public static unsafe global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry CreatePath(global::WinRT.IObjectReference _obj, global::Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder pathBuilder)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ObjectReferenceValue __pathBuilder = default;
            // Holds the out pointer. It stays default if the call throws before writing it.
            global::System.IntPtr __retval = default;
            try
            {
                __pathBuilder = global::ABI.Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder.CreateMarshaler2(pathBuilder);
                // &__retval passes the address of a stack local for the native method to write
                // into; a local on the stack needs no pinning.
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[6](ThisPtr, global::WinRT.MarshalInspectable<object>.GetAbi(__pathBuilder), &__retval));
                global::System.GC.KeepAlive(_obj);
                // C# evaluates the return expression before the finally runs, so FromAbi builds
                // the wrapper while __retval is still valid. The DisposeAbi below therefore cannot
                // come first.
                return global::ABI.Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__pathBuilder);
                // Drops the reference the out parameter handed over. The pairing with FromAbi
                // above leaves the returned wrapper holding the geometry for the caller.
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }
    }

    internal static unsafe partial class ICanvasGradientMeshMethods
    {
        /// <summary>
        /// These methods use three return shapes: a struct written through a pointer, an object
        /// pointer, and a length-plus-pointer array.
        /// </summary>
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0xE4, 0xC9, 0x5E, 0x1C, 0xC2, 0x7B, 0x56, 0x50, 0xBB, 0x50, 0x0F, 0xF1, 0xC0, 0xA8, 0x78, 0xAA };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }

        /// <summary>
        /// resourceCreator is an interface type, so it goes through the general
        /// MarshalInspectable&lt;object&gt; marshaler rather than a class-specific one.
        /// </summary>
        public static unsafe global::Windows.Foundation.Rect GetBounds(global::WinRT.IObjectReference _obj, global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ObjectReferenceValue __resourceCreator = default;
            global::Windows.Foundation.Rect __retval = default;
            try
            {
                __resourceCreator = global::WinRT.MarshalInspectable<object>.CreateMarshaler2(resourceCreator);
                // The Rect is written through a pointer to a stack local and returned by value. It
                // holds no native reference, so only the marshaler needs cleanup.
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::Windows.Foundation.Rect*, int>**)ThisPtr)[6](ThisPtr, global::WinRT.MarshalInspectable<object>.GetAbi(__resourceCreator), &__retval));
                global::System.GC.KeepAlive(_obj);
                return __retval;
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__resourceCreator);
            }
        }

        /// <summary>
        /// Same as the slot-6 form, plus a Matrix3x2 passed by value.
        /// </summary>
        public static unsafe global::Windows.Foundation.Rect GetBounds(global::WinRT.IObjectReference _obj, global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::System.Numerics.Matrix3x2 transform)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ObjectReferenceValue __resourceCreator = default;
            global::Windows.Foundation.Rect __retval = default;
            try
            {
                __resourceCreator = global::WinRT.MarshalInspectable<object>.CreateMarshaler2(resourceCreator);
                // The Matrix3x2 sits between the creator pointer and the result pointer. The order
                // of types in the function-pointer signature must match the native method exactly,
                // or the transform and the result address are read from the wrong places.
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::System.Numerics.Matrix3x2, global::Windows.Foundation.Rect*, int>**)ThisPtr)[7](ThisPtr, global::WinRT.MarshalInspectable<object>.GetAbi(__resourceCreator), transform, &__retval));
                global::System.GC.KeepAlive(_obj);
                return __retval;
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__resourceCreator);
            }
        }

        /// <summary>
        /// Read accessor at slot 8; the get_ prefix is the ABI name of a property getter.
        /// </summary>
        public static unsafe global::Microsoft.Graphics.Canvas.CanvasDevice get_Device(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[8](ThisPtr, &__retval));
                global::System.GC.KeepAlive(_obj);
                // Wraps the returned pointer as CanvasDevice before the finally releases the out
                // reference, in the same order as in CreatePath.
                return global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.CanvasDevice>.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }

        /// <summary>
        /// Array return: the native method writes both an element count and a pointer to a buffer
        /// it allocated.
        /// </summary>
        public static unsafe global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMeshPatch[] get_Patches(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            int __retval_length = default;
            global::System.IntPtr __retval_data = default;
            try
            {
                // The length pointer comes before the data pointer. Both locals start at default,
                // so the cleanup sees an empty pair if the call throws.
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, int*, global::System.IntPtr*, int>**)ThisPtr)[9](ThisPtr, &__retval_length, &__retval_data));
                global::System.GC.KeepAlive(_obj);
                // MarshalBlittable treats CanvasGradientMeshPatch as plain data, so the managed
                // array is built from the native elements without per-element conversion.
                return global::WinRT.MarshalBlittable<global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMeshPatch>.FromAbiArray((__retval_length, __retval_data));
            }
            finally
            {
                // Frees the native buffer once the managed array has been built, on the failing
                // path as well.
                global::WinRT.MarshalBlittable<global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMeshPatch>.DisposeAbiArray((__retval_length, __retval_data));
            }
        }
    }

    internal static unsafe partial class ICanvasGradientMeshFactoryMethods
    {
        /// <summary>
        /// Only the IID is declared; no vtable call goes through it in this file.
        /// </summary>
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0x1F, 0x14, 0x3A, 0xFB, 0x8F, 0x6C, 0x89, 0x5C, 0x9B, 0xF4, 0xFA, 0x52, 0xBA, 0xB6, 0xC7, 0xB9 };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }
    }

    internal static unsafe partial class ICanvasGradientMeshStaticsMethods
    {
        /// <summary>
        /// Holds the two patch constructors, at slots 6 and 7.
        /// </summary>
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0xBF, 0x9C, 0xCE, 0x2E, 0xF3, 0xF3, 0xF4, 0x59, 0xAD, 0x93, 0x82, 0x07, 0xD3, 0x53, 0x07, 0x6C };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }

        /// <summary>
        /// Each input array is pinned and passed as a (length, pointer) pair. The resulting patch
        /// is a plain struct written through a pointer, so nothing needs releasing afterwards.
        /// </summary>
        public static unsafe global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMeshPatch CreateCoonsPatch(global::WinRT.IObjectReference _obj, global::System.Numerics.Vector2[] points, global::System.Numerics.Vector4[] colors, global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMeshPatchEdge[] edges)
        {
            var ThisPtr = _obj.ThisPtr;
            global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMeshPatch __retval = default;
            // fixed pins the array so the garbage collector cannot move it during the native call.
            // By C# rules, a null or empty array yields a null pointer.
            fixed (global::System.Numerics.Vector2* __points_data = points)
            {
                fixed (global::System.Numerics.Vector4* __colors_data = colors)
                {
                    fixed (global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMeshPatchEdge* __edges_data = edges)
                    {
                        // points?.Length ?? 0 sends 0 for a null array, so the native side sees a
                        // null array and an empty one the same way. For example, 12 points, 4
                        // colors and 4 edges go as 12 with a pointer, 4 with a pointer, and 4 with
                        // a pointer. Nothing here checks the counts against one another; any such
                        // check is left to the native method.
                        global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, int, global::System.IntPtr, int, global::System.IntPtr, int, global::System.IntPtr, global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMeshPatch*, int>**)ThisPtr)[6](ThisPtr, points?.Length ?? 0, (global::System.IntPtr)__points_data, colors?.Length ?? 0, (global::System.IntPtr)__colors_data, edges?.Length ?? 0, (global::System.IntPtr)__edges_data, &__retval));
                        global::System.GC.KeepAlive(_obj);
                        // Leaving the fixed blocks through this return unpins all three arrays.
                        // The patch has already been copied into __retval by then.
                        return __retval;
                    }
                }
            }
        }

        /// <summary>
        /// Marshals exactly like CreateCoonsPatch and differs only in slot 7. Exchanging the two
        /// indices would build the other kind of patch without any error.
        /// </summary>
        public static unsafe global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMeshPatch CreateTensorPatch(global::WinRT.IObjectReference _obj, global::System.Numerics.Vector2[] points, global::System.Numerics.Vector4[] colors, global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMeshPatchEdge[] edges)
        {
            var ThisPtr = _obj.ThisPtr;
            global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMeshPatch __retval = default;
            fixed (global::System.Numerics.Vector2* __points_data = points)
            {
                fixed (global::System.Numerics.Vector4* __colors_data = colors)
                {
                    fixed (global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMeshPatchEdge* __edges_data = edges)
                    {
                        // Same null and empty handling as the Coons form: every length is 0 for a
                        // null array, and the pointer is null for a null or empty one.
                        global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, int, global::System.IntPtr, int, global::System.IntPtr, int, global::System.IntPtr, global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMeshPatch*, int>**)ThisPtr)[7](ThisPtr, points?.Length ?? 0, (global::System.IntPtr)__points_data, colors?.Length ?? 0, (global::System.IntPtr)__colors_data, edges?.Length ?? 0, (global::System.IntPtr)__edges_data, &__retval));
                        global::System.GC.KeepAlive(_obj);
                        return __retval;
                    }
                }
            }
        }
    }

    internal static unsafe partial class ICanvasStrokeStyleMethods
    {
        /// <summary>
        /// Only the IID is declared for this interface; no vtable call goes through it in this
        /// file.
        /// </summary>
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0xAD, 0x8C, 0xE8, 0x6D, 0xD6, 0xE6, 0xFD, 0x51, 0xBE, 0x42, 0xF6, 0xA7, 0xC8, 0x42, 0x8E, 0x99 };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }
    }
}
