/*
 * Registers interop helpers for particular generic WinRT instantiations and supplies marshaling
 * entry points for three runtime classes. In the first namespace, each class's Initialized
 * property initializer calls Init, so a caller of EnsureInitialized forces that registration to
 * happen once. The completion-handler class instead exposes a native-callable method that wraps
 * the native async operation, forwards it to the generic handler helper, and turns any exception
 * into an HRESULT. The second namespace holds a lazily created weak table of event sources keyed
 * by the managed object. It also holds null-tolerant marshaler structs and factory attributes that
 * wrap an inspectable's object reference in the managed class.
 */
namespace WinRT.GenericTypeInstantiations
{
    using static WinRT.Platform;

    /// <summary>
    /// A class providing an implementation for the <see cref="global::Windows.Foundation.AsyncOperationCompletedHandler{Obvoto.MFComponents.MediaCapture.SetSourceFormatResult}"/> type.
    /// </summary>
    internal static partial class Windows_Foundation_AsyncOperationCompletedHandler_1_Obvoto_MFComponents_MediaCapture_SetSourceFormatResult
    {
        /// <summary>
        /// Ensures that the type is initialized.
        /// </summary>
        public static bool EnsureInitialized() => Initialized;

        /// <summary>
        /// The initializer runs once, as part of this type's static initialization, so Init runs
        /// once however many threads call EnsureInitialized; reading the property is what triggers
        /// it.
        /// </summary>
        private static bool Initialized { get; } = Init();

        /// <summary>
        /// UnmanagedCallersOnly with the stdcall convention makes this method's address callable
        /// straight from native code. Managed code cannot call it directly, and no exception may
        /// propagate out of it, which is why the whole body is guarded.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static int Do_Abi_Invoke(global::System.IntPtr thisPtr, global::System.IntPtr asyncInfo, global::Windows.Foundation.AsyncStatus asyncStatus)
        {
            // Initializes the matching async-operation instantiation before its native pointer is
            // converted below, so the conversion never runs ahead of that registration.
            Windows_Foundation_IAsyncOperation_1_Obvoto_MFComponents_MediaCapture_SetSourceFormatResult.EnsureInitialized();
            // Everything that can throw, including wrapping asyncInfo, sits inside the try so a
            // failure becomes a return code rather than an exception crossing into native code.
            try
            {
                // thisPtr identifies the native handler object; asyncInfo is wrapped as a managed
                // IAsyncOperation of the same result type, and the status value is passed through
                // unchanged.
                ABI.Windows.Foundation.AsyncOperationCompletedHandlerMethods<global::Obvoto.MFComponents.MediaCapture.SetSourceFormatResult, global::Obvoto.MFComponents.MediaCapture.SetSourceFormatResult>.Abi_Invoke(thisPtr, MarshalInterface<global::Windows.Foundation.IAsyncOperation<global::Obvoto.MFComponents.MediaCapture.SetSourceFormatResult>>.FromAbi(asyncInfo), asyncStatus);
            }
            catch (global::System.Exception __exception__)
            {
                // Stores the exception's details as the thread's error info so the native caller
                // can retrieve more than the bare code.
                ExceptionHelpers.SetErrorInfo(__exception__);
                // The exception is mapped to an HRESULT for the native caller; an exception that
                // maps to a failure code reports that failure instead of success.
                return ExceptionHelpers.GetHRForException(__exception__);
            }

            // Zero is S_OK, returned only when the forwarded invoke completed without throwing.
            return 0;
        }
    }
}
namespace WinRT.GenericTypeInstantiations
{
    using static WinRT.Platform;

    /// <summary>
    /// A class providing an implementation for the <see cref="global::System.Collections.Generic.IEnumerable{Obvoto.MFComponents.Multiview.MultiviewSlotInfo}"/> type.
    /// </summary>
    internal static partial class Windows_Foundation_Collections_IIterable_1_Obvoto_MFComponents_Multiview_MultiviewSlotInfo
    {
        /// <summary>
        /// Ensures that the type is initialized.
        /// </summary>
        public static bool EnsureInitialized() => Initialized;

        private static bool Initialized { get; } = Init();

        /// <summary>
        /// Marked unsafe because it takes the addresses of static methods as function pointers.
        /// </summary>
        private static unsafe bool Init()
        {
            // Passes the address of First to the enumerable helper for this element type. The
            // second type argument is the element's ABI form, a pointer here, since the managed
            // element is a reference type that can be null.
            ABI.System.Collections.Generic.IEnumerableMethods<global::Obvoto.MFComponents.Multiview.MultiviewSlotInfo, global::System.IntPtr>.InitRcwHelper(&First);

            // The value only becomes the cached Initialized result; registration either completes
            // or throws, which would fail type initialization.
            return true;
        }
    }
}
namespace WinRT.GenericTypeInstantiations
{
    using static WinRT.Platform;

    /// <summary>
    /// A class providing an implementation for the <see cref="global::System.Collections.Generic.IEnumerator{Obvoto.MFComponents.MediaCapture.CameraProcessUsage}"/> type.
    /// </summary>
    internal static partial class Windows_Foundation_Collections_IIterator_1_Obvoto_MFComponents_MediaCapture_CameraProcessUsage
    {
        /// <summary>
        /// Ensures that the type is initialized.
        /// </summary>
        public static bool EnsureInitialized() => Initialized;

        private static bool Initialized { get; } = Init();

        private static unsafe bool Init()
        {
            // Registers the Current getter and the batch-fetch method for this element type, with
            // a pointer as each element's ABI form.
            ABI.System.Collections.Generic.IEnumeratorMethods<global::Obvoto.MFComponents.MediaCapture.CameraProcessUsage, global::System.IntPtr>.InitRcwHelper(&get_Current, &GetMany);

            return true;
        }
    }
}
namespace WinRT.GenericTypeInstantiations
{
    using static WinRT.Platform;

    /// <summary>
    /// A class providing an implementation for the <see cref="global::System.Collections.Generic.IEnumerator{System.Guid}"/> type.
    /// </summary>
    internal static partial class Windows_Foundation_Collections_IIterator_1_Guid
    {
        /// <summary>
        /// Ensures that the type is initialized.
        /// </summary>
        public static bool EnsureInitialized() => Initialized;

        private static bool Initialized { get; } = Init();

        private static unsafe bool Init()
        {
            // Guid elements cross the boundary by value in the same layout, so the ABI type
            // argument is Guid itself rather than a pointer.
            ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Guid, global::System.Guid>.InitRcwHelper(&get_Current, &GetMany);

            return true;
        }
    }
}
namespace WinRT.GenericTypeInstantiations
{
    using static WinRT.Platform;

    /// <summary>
    /// A class providing an implementation for the <see cref="global::System.Collections.Generic.IEnumerator{string}"/> type.
    /// </summary>
    internal static partial class Windows_Foundation_Collections_IIterator_1_String
    {
        /// <summary>
        /// Ensures that the type is initialized.
        /// </summary>
        public static bool EnsureInitialized() => Initialized;

        private static bool Initialized { get; } = Init();

        private static unsafe bool Init()
        {
            // Strings cross as native string handles, hence a pointer as the ABI type.
            ABI.System.Collections.Generic.IEnumeratorMethods<string, global::System.IntPtr>.InitRcwHelper(&get_Current, &GetMany);

            return true;
        }
    }
}
namespace WinRT.GenericTypeInstantiations
{
    using static WinRT.Platform;

    /// <summary>
    /// A class providing an implementation for the <see cref="global::System.Collections.Generic.IEnumerator{uint}"/> type.
    /// </summary>
    internal static partial class Windows_Foundation_Collections_IIterator_1_UInt32
    {
        /// <summary>
        /// Ensures that the type is initialized.
        /// </summary>
        public static bool EnsureInitialized() => Initialized;

        private static bool Initialized { get; } = Init();

        private static unsafe bool Init()
        {
            // A uint needs no conversion, so the managed and ABI type arguments are the same.
            ABI.System.Collections.Generic.IEnumeratorMethods<uint, uint>.InitRcwHelper(&get_Current, &GetMany);

            return true;
        }
    }
}
namespace WinRT.GenericTypeInstantiations
{
    using static WinRT.Platform;

    /// <summary>
    /// A class providing an implementation for the <see cref="global::System.Collections.Generic.IEnumerator{Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo}"/> type.
    /// </summary>
    internal static partial class Windows_Foundation_Collections_IIterator_1_Obvoto_MFComponents_MediaCapture_MediaFoundationVideoEncoderInfo
    {
        /// <summary>
        /// Ensures that the type is initialized.
        /// </summary>
        public static bool EnsureInitialized() => Initialized;

        private static bool Initialized { get; } = Init();

        private static unsafe bool Init()
        {
            // Same registration for encoder-info elements, each carried as a pointer.
            ABI.System.Collections.Generic.IEnumeratorMethods<global::Obvoto.MFComponents.MediaCapture.MediaFoundationVideoEncoderInfo, global::System.IntPtr>.InitRcwHelper(&get_Current, &GetMany);

            return true;
        }
    }
}
namespace WinRT.GenericTypeInstantiations
{
    using static WinRT.Platform;

    /// <summary>
    /// A class providing an implementation for the <see cref="global::System.Collections.Generic.IEnumerator{Windows.Media.MediaProperties.IMediaEncodingProperties}"/> type.
    /// </summary>
    internal static partial class Windows_Foundation_Collections_IIterator_1_Windows_Media_MediaProperties_IMediaEncodingProperties
    {
        /// <summary>
        /// Ensures that the type is initialized.
        /// </summary>
        public static bool EnsureInitialized() => Initialized;

        private static bool Initialized { get; } = Init();

        private static unsafe bool Init()
        {
            // Elements are an interface type, so each one is marshaled as an interface pointer.
            ABI.System.Collections.Generic.IEnumeratorMethods<global::Windows.Media.MediaProperties.IMediaEncodingProperties, global::System.IntPtr>.InitRcwHelper(&get_Current, &GetMany);

            return true;
        }
    }
}
namespace WinRT.GenericTypeInstantiations
{
    using static WinRT.Platform;

    /// <summary>
    /// A class providing an implementation for the <see cref="global::System.Collections.Generic.IEnumerator{Obvoto.MFComponents.Multiview.MultiviewSlotInfo}"/> type.
    /// </summary>
    internal static partial class Windows_Foundation_Collections_IIterator_1_Obvoto_MFComponents_Multiview_MultiviewSlotInfo
    {
        /// <summary>
        /// Ensures that the type is initialized.
        /// </summary>
        public static bool EnsureInitialized() => Initialized;

        private static bool Initialized { get; } = Init();

        private static unsafe bool Init()
        {
            // Iterator counterpart of the enumerable registration for slot-info elements above;
            // both must be registered for enumeration to work through either.
            ABI.System.Collections.Generic.IEnumeratorMethods<global::Obvoto.MFComponents.Multiview.MultiviewSlotInfo, global::System.IntPtr>.InitRcwHelper(&get_Current, &GetMany);

            return true;
        }
    }
}
namespace ABI.Obvoto.MFComponents.Multiview
{
    using global::System.Linq;
    using global::System.Runtime.InteropServices.Marshalling;

    internal static partial class IMultiviewServiceMethods
    {
        /// <summary>
        /// Suppresses the naming-style rule for the underscore-wrapped member names used here.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006", Justification = "Member from ABI is partially mapped.")]
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.Multiview.MultiviewService, global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs>>> MakeSourceStateChangedTable()
        {
            // CompareExchange stores a fresh table only if the field is still null, so concurrent
            // first callers all end up with one shared table; a thread that loses the race simply
            // drops the table it built.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _SourceStateChanged_, new global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.Multiview.MultiviewService, global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs>>>(), null);
            // Re-reads the field instead of returning the local instance, so the losing thread
            // also returns the winner's table.
            return _SourceStateChanged_;
        }
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.Multiview.MultiviewService, global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs>>> _SourceStateChanged
        {
            // After the first call the field is non-null and the table is returned without
            // allocating.
            get => _SourceStateChanged_ is null ? MakeSourceStateChangedTable() : _SourceStateChanged_;
        }

        /// <summary>
        /// GetValue returns the event source already stored for _thisObj or runs the factory to
        /// create one. The table holds its keys weakly, so an entry lives only as long as its
        /// managed object and repeated subscriptions on one object reuse a single source.
        /// </summary>
        internal static unsafe ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.Multiview.MultiviewService, global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs>> Get_SourceStateChanged2(global::WinRT.IObjectReference _obj, object _thisObj) => _SourceStateChanged.GetValue(_thisObj, (key) => {
            var _objRef_Obvoto_MFComponents_Multiview_IMultiviewService = _obj;
            // ThisPtr is the native interface pointer whose vtable supplies the add and remove
            // functions read below.
            var ThisPtr = _objRef_Obvoto_MFComponents_Multiview_IMultiviewService.ThisPtr;
            // Vtable entries 9 and 10 are cast to an add signature (object, handler pointer, out
            // registration token) and a remove signature (object, token); the source keeps _obj so
            // the native object stays reachable while handlers are attached.
            return new global::WinRT._EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_Multiview_MultiviewService__global__Obvoto_MFComponents_Multiview_MultiviewSourceStateChangedEventArgs_(_objRef_Obvoto_MFComponents_Multiview_IMultiviewService,
            ((delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::WinRT.EventRegistrationToken*, int>**)ThisPtr)[0][9],
            ((delegate* unmanaged[Stdcall]<global::System.IntPtr, global::WinRT.EventRegistrationToken, int>**)ThisPtr)[0][10],
            0);
            });
    }
    /// <summary>
    /// Hidden from editor completion; the struct only groups static marshaling helpers for the
    /// composition-info class.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct MultiviewCompositionInfo
    {
        /// <summary>
        /// Null yields a null reference; otherwise the object is marshaled as a reference for the
        /// class's interface IID.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Obvoto.MFComponents.Multiview.MultiviewCompositionInfo obj) => obj is not null ? global::WinRT.MarshalInspectable<global::Obvoto.MFComponents.Multiview.MultiviewCompositionInfo>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, global::ABI.Obvoto.MFComponents.Multiview.IMultiviewCompositionInfoMethods.IID) : null;

        /// <summary>
        /// Returns a value-type reference for the same IID; a caller that keeps it must dispose it
        /// or detach its pointer.
        /// </summary>
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Obvoto.MFComponents.Multiview.MultiviewCompositionInfo obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2((object)obj, global::ABI.Obvoto.MFComponents.Multiview.IMultiviewCompositionInfoMethods.IID);

        /// <summary>
        /// A null reference gives IntPtr.Zero, so native code receives a null pointer instead of an
        /// exception being thrown.
        /// </summary>
        public static nint GetAbi(global::WinRT.IObjectReference value) => value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : global::System.IntPtr.Zero;

        /// <summary>
        /// Delegates to the managed class's own FromAbi, which builds the managed wrapper for the
        /// pointer.
        /// </summary>
        public static global::Obvoto.MFComponents.Multiview.MultiviewCompositionInfo FromAbi(nint thisPtr) => global::Obvoto.MFComponents.Multiview.MultiviewCompositionInfo.FromAbi(thisPtr);

        /// <summary>
        /// Detach hands the reference count out of the marshaler, so the returned pointer owns a
        /// reference that the receiver is responsible for; null maps to IntPtr.Zero.
        /// </summary>
        public static nint FromManaged(global::Obvoto.MFComponents.Multiview.MultiviewCompositionInfo obj) => obj is not null ? CreateMarshaler2(obj).Detach() : global::System.IntPtr.Zero;

        /// <summary>
        /// Builds each element's marshaler with CreateMarshaler2; DisposeMarshalerArray below
        /// releases them.
        /// </summary>
        public static global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.Multiview.MultiviewCompositionInfo>.MarshalerArray CreateMarshalerArray(global::Obvoto.MFComponents.Multiview.MultiviewCompositionInfo[] array) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.Multiview.MultiviewCompositionInfo>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        /// <summary>
        /// Reads the length and data pointer out of a boxed native array.
        /// </summary>
        public static global::System.ValueTuple<int, nint> GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.Multiview.MultiviewCompositionInfo>.GetAbiArray(box);

        /// <summary>
        /// Converts each native element back through FromAbi to produce a new managed array.
        /// </summary>
        public static global::Obvoto.MFComponents.Multiview.MultiviewCompositionInfo[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.Multiview.MultiviewCompositionInfo>.FromAbiArray(box, FromAbi);

        /// <summary>
        /// Fills the caller's existing array from the boxed native data instead of allocating a new
        /// one.
        /// </summary>
        public static void CopyAbiArray(global::Obvoto.MFComponents.Multiview.MultiviewCompositionInfo[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.Multiview.MultiviewCompositionInfo>.CopyAbiArray(array, box, FromAbi);

        /// <summary>
        /// Uses FromManaged per element so each native slot holds its own detached reference, with
        /// null elements becoming zero.
        /// </summary>
        public static global::System.ValueTuple<int, nint> FromManagedArray(global::Obvoto.MFComponents.Multiview.MultiviewCompositionInfo[] array) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.Multiview.MultiviewCompositionInfo>.FromManagedArray(array, (o) => FromManaged(o));
        /// <summary>
        /// Counterpart of CreateMarshaler; releases the reference it produced.
        /// </summary>
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);

        /// <summary>
        /// Releases every element marshaler created by CreateMarshalerArray.
        /// </summary>
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.Multiview.MultiviewCompositionInfo>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.Multiview.MultiviewCompositionInfo>.DisposeMarshalerArray(array);

        /// <summary>
        /// Releases a pointer produced by FromManaged.
        /// </summary>
        public static void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);

        /// <summary>
        /// Releases each element and the buffer of an array produced by FromManagedArray.
        /// </summary>
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }

    /// <summary>
    /// Factory that builds the managed composition-info object for a native inspectable.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class MultiviewCompositionInfoRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// Wraps the inspectable's existing object reference in a new managed instance, so no
        /// additional native object is created.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Obvoto.MFComponents.Multiview.MultiviewCompositionInfo(inspectable.ObjRef);
    }
    /// <summary>
    /// Same helper set as the composition-info struct, keyed to the service interface's IID.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct MultiviewService
    {
        /// <summary>
        /// Null stays null; a service object is marshaled for the service interface.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Obvoto.MFComponents.Multiview.MultiviewService obj) => obj is not null ? global::WinRT.MarshalInspectable<global::Obvoto.MFComponents.Multiview.MultiviewService>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, global::ABI.Obvoto.MFComponents.Multiview.IMultiviewServiceMethods.IID) : null;

        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Obvoto.MFComponents.Multiview.MultiviewService obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2((object)obj, global::ABI.Obvoto.MFComponents.Multiview.IMultiviewServiceMethods.IID);

        public static nint GetAbi(global::WinRT.IObjectReference value) => value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : global::System.IntPtr.Zero;

        public static global::Obvoto.MFComponents.Multiview.MultiviewService FromAbi(nint thisPtr) => global::Obvoto.MFComponents.Multiview.MultiviewService.FromAbi(thisPtr);

        /// <summary>
        /// Detached pointer owned by the receiver; null becomes zero.
        /// </summary>
        public static nint FromManaged(global::Obvoto.MFComponents.Multiview.MultiviewService obj) => obj is not null ? CreateMarshaler2(obj).Detach() : global::System.IntPtr.Zero;

        public static global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.Multiview.MultiviewService>.MarshalerArray CreateMarshalerArray(global::Obvoto.MFComponents.Multiview.MultiviewService[] array) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.Multiview.MultiviewService>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static global::System.ValueTuple<int, nint> GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.Multiview.MultiviewService>.GetAbiArray(box);

        public static global::Obvoto.MFComponents.Multiview.MultiviewService[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.Multiview.MultiviewService>.FromAbiArray(box, FromAbi);

        public static void CopyAbiArray(global::Obvoto.MFComponents.Multiview.MultiviewService[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.Multiview.MultiviewService>.CopyAbiArray(array, box, FromAbi);

        /// <summary>
        /// Each element goes through FromManaged, so nulls inside the array are allowed.
        /// </summary>
        public static global::System.ValueTuple<int, nint> FromManagedArray(global::Obvoto.MFComponents.Multiview.MultiviewService[] array) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.Multiview.MultiviewService>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);

        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.Multiview.MultiviewService>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.Multiview.MultiviewService>.DisposeMarshalerArray(array);

        public static void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);

        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }

    /// <summary>
    /// Builds the managed service wrapper; the event-source table above is keyed by such managed
    /// objects.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class MultiviewServiceRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// Reuses the inspectable's object reference for the new managed service instance.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Obvoto.MFComponents.Multiview.MultiviewService(inspectable.ObjRef);
    }
    /// <summary>
    /// Same helper set for slot-info objects, the element type registered with the enumerable and
    /// iterator helpers above.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct MultiviewSlotInfo
    {
        /// <summary>
        /// Uses the slot-info interface IID; null returns null.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Obvoto.MFComponents.Multiview.MultiviewSlotInfo obj) => obj is not null ? global::WinRT.MarshalInspectable<global::Obvoto.MFComponents.Multiview.MultiviewSlotInfo>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, global::ABI.Obvoto.MFComponents.Multiview.IMultiviewSlotInfoMethods.IID) : null;

        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Obvoto.MFComponents.Multiview.MultiviewSlotInfo obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2((object)obj, global::ABI.Obvoto.MFComponents.Multiview.IMultiviewSlotInfoMethods.IID);

        public static nint GetAbi(global::WinRT.IObjectReference value) => value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : global::System.IntPtr.Zero;

        public static global::Obvoto.MFComponents.Multiview.MultiviewSlotInfo FromAbi(nint thisPtr) => global::Obvoto.MFComponents.Multiview.MultiviewSlotInfo.FromAbi(thisPtr);

        /// <summary>
        /// Detached pointer owned by the receiver; null becomes zero.
        /// </summary>
        public static nint FromManaged(global::Obvoto.MFComponents.Multiview.MultiviewSlotInfo obj) => obj is not null ? CreateMarshaler2(obj).Detach() : global::System.IntPtr.Zero;

        public static global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.Multiview.MultiviewSlotInfo>.MarshalerArray CreateMarshalerArray(global::Obvoto.MFComponents.Multiview.MultiviewSlotInfo[] array) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.Multiview.MultiviewSlotInfo>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static global::System.ValueTuple<int, nint> GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.Multiview.MultiviewSlotInfo>.GetAbiArray(box);

        public static global::Obvoto.MFComponents.Multiview.MultiviewSlotInfo[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.Multiview.MultiviewSlotInfo>.FromAbiArray(box, FromAbi);

        public static void CopyAbiArray(global::Obvoto.MFComponents.Multiview.MultiviewSlotInfo[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.Multiview.MultiviewSlotInfo>.CopyAbiArray(array, box, FromAbi);

        /// <summary>
        /// Per-element FromManaged, matching how the registered iterator carries these elements as
        /// pointers.
        /// </summary>
        public static global::System.ValueTuple<int, nint> FromManagedArray(global::Obvoto.MFComponents.Multiview.MultiviewSlotInfo[] array) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.Multiview.MultiviewSlotInfo>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);

        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.Multiview.MultiviewSlotInfo>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Obvoto.MFComponents.Multiview.MultiviewSlotInfo>.DisposeMarshalerArray(array);

        public static void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);

        /// <summary>
        /// Releases the elements and the array buffer produced by FromManagedArray.
        /// </summary>
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }

    /// <summary>
    /// Factory for slot-info objects arriving from native code.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class MultiviewSlotInfoRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// Wraps the incoming object reference instead of creating a new native object.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Obvoto.MFComponents.Multiview.MultiviewSlotInfo(inspectable.ObjRef);
    }
}
