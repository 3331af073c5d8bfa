/*
 * Marshals CanvasPrintTaskOptionsChangedEventArgs between managed and native form, and provides
 * the factory that wraps a native instance in a managed object. Single objects are converted by
 * MarshalInspectable using the ICanvasPrintTaskOptionsChangedEventArgsMethods IID. Array members
 * pass each element through CreateMarshaler2, FromManaged or FromAbi by way of
 * MarshalInterfaceHelper. Marshalers and pointers created here stay alive until the matching
 * Dispose member releases them, so a caller pairs CreateMarshaler with DisposeMarshaler,
 * CreateMarshalerArray with DisposeMarshalerArray, and FromManaged or FromManagedArray with
 * DisposeAbi or DisposeAbiArray.
 */
namespace ABI.Microsoft.Graphics.Canvas.Printing
{
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct CanvasPrintTaskOptionsChangedEventArgs
    {
        /// <summary>
        /// A null argument returns null. Any other argument is wrapped as a reference typed by the
        /// event-args interface IID.
        /// </summary>
        public static unsafe global::WinRT.IObjectReference CreateMarshaler(global::Microsoft.Graphics.Canvas.Printing.CanvasPrintTaskOptionsChangedEventArgs obj) => obj is not null ? global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintTaskOptionsChangedEventArgs>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPrintTaskOptionsChangedEventArgsMethods.IID, true) : null;
        /// <summary>
        /// No null test happens here. FromManaged guards its call with one, and
        /// CreateMarshalerArray passes each element straight in.
        /// </summary>
        public static unsafe global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Microsoft.Graphics.Canvas.Printing.CanvasPrintTaskOptionsChangedEventArgs obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, ABI.Microsoft.Graphics.Canvas.Printing.ICanvasPrintTaskOptionsChangedEventArgsMethods.IID, true);
        /// <summary>
        /// A null reference gives a zero pointer.
        /// </summary>
        public static unsafe nint GetAbi(global::WinRT.IObjectReference value) => value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : default;
        /// <summary>
        /// Delegates to the projected class's own FromAbi, which builds the managed object from the
        /// pointer.
        /// </summary>
        public static unsafe global::Microsoft.Graphics.Canvas.Printing.CanvasPrintTaskOptionsChangedEventArgs FromAbi(nint thisPtr) => global::Microsoft.Graphics.Canvas.Printing.CanvasPrintTaskOptionsChangedEventArgs.FromAbi(thisPtr);
        /// <summary>
        /// Detach extracts the raw pointer so that disposing the temporary value does not release
        /// it. The caller owns the reference afterwards. Null gives zero.
        /// </summary>
        public static unsafe nint FromManaged(global::Microsoft.Graphics.Canvas.Printing.CanvasPrintTaskOptionsChangedEventArgs obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;
        /// <summary>
        /// Wraps every element with CreateMarshaler2. The returned MarshalerArray must later go to
        /// DisposeMarshalerArray.
        /// </summary>
        public static global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintTaskOptionsChangedEventArgs>.MarshalerArray CreateMarshalerArray(global::Microsoft.Graphics.Canvas.Printing.CanvasPrintTaskOptionsChangedEventArgs[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintTaskOptionsChangedEventArgs>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintTaskOptionsChangedEventArgs>.GetAbiArray(box);
        /// <summary>
        /// FromAbi is applied to each pointer in the box to rebuild the managed array.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Printing.CanvasPrintTaskOptionsChangedEventArgs[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintTaskOptionsChangedEventArgs>.FromAbiArray(box, FromAbi);
        /// <summary>
        /// Fills the existing managed array from the box, using FromAbi per element, instead of
        /// allocating a new one.
        /// </summary>
        public static void CopyAbiArray(global::Microsoft.Graphics.Canvas.Printing.CanvasPrintTaskOptionsChangedEventArgs[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintTaskOptionsChangedEventArgs>.CopyAbiArray(array, box, FromAbi);
        /// <summary>
        /// FromManaged converts each element, so the caller owns every resulting pointer and
        /// releases them with DisposeAbiArray.
        /// </summary>
        public static (int length, nint data) FromManagedArray(global::Microsoft.Graphics.Canvas.Printing.CanvasPrintTaskOptionsChangedEventArgs[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintTaskOptionsChangedEventArgs>.FromManagedArray(array, (o) => FromManaged(o));
        public static unsafe void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static unsafe void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintTaskOptionsChangedEventArgs>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintTaskOptionsChangedEventArgs>.DisposeMarshalerArray(array);
        public static unsafe void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class CanvasPrintTaskOptionsChangedEventArgsRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// Always constructs a fresh CanvasPrintTaskOptionsChangedEventArgs around the ObjRef of
        /// the supplied inspectable.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Microsoft.Graphics.Canvas.Printing.CanvasPrintTaskOptionsChangedEventArgs(inspectable.ObjRef);
    }
}
