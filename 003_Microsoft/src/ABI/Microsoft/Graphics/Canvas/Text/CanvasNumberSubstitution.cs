/*
 * Marshals the number-substitution runtime class across the native boundary as an interface
 * pointer, for single objects and for arrays. Object references come from CreateMarshaler, which
 * maps null to null, or from CreateMarshaler2, which makes no null check of its own. GetAbi reads
 * the pointer out of such a reference, and FromManaged produces a detached pointer that the caller
 * owns. The array conversions pass this struct's FromAbi, FromManaged or CreateMarshaler2 to the
 * library helper, and the dispose methods release what those produced. The attribute class at the
 * end wraps a native object reference in the projected type.
 */
namespace ABI.Microsoft.Graphics.Canvas.Text
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct CanvasNumberSubstitution
    {
        public static global::WinRT.IObjectReference CreateMarshaler(global::Microsoft.Graphics.Canvas.Text.CanvasNumberSubstitution obj) => obj is not null ? global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Text.CanvasNumberSubstitution>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasNumberSubstitutionMethods.IID, true /* isAgile */) : null;
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Microsoft.Graphics.Canvas.Text.CanvasNumberSubstitution obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasNumberSubstitutionMethods.IID, true /* isAgile */);
        /// <summary>
        /// A null reference yields a zero pointer without calling into the helper.
        /// </summary>
        public static unsafe global::System.IntPtr GetAbi(global::WinRT.IObjectReference value) => value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : default;
        public static global::Microsoft.Graphics.Canvas.Text.CanvasNumberSubstitution FromAbi(global::System.IntPtr thisPtr) => global::Microsoft.Graphics.Canvas.Text.CanvasNumberSubstitution.FromAbi(thisPtr);
        /// <summary>
        /// Null gives zero; any other object gets a new reference through CreateMarshaler2, whose
        /// raw pointer is detached and returned, so releasing it with DisposeAbi falls to the
        /// caller.
        /// </summary>
        public static unsafe global::System.IntPtr FromManaged(global::Microsoft.Graphics.Canvas.Text.CanvasNumberSubstitution obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;
        /// <summary>
        /// The lambda lets the helper build one reference per element; DisposeMarshalerArray
        /// releases that set afterwards.
        /// </summary>
        public static global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasNumberSubstitution>.MarshalerArray CreateMarshalerArray(global::Microsoft.Graphics.Canvas.Text.CanvasNumberSubstitution[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasNumberSubstitution>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, global::System.IntPtr data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasNumberSubstitution>.GetAbiArray(box);
        public static unsafe global::Microsoft.Graphics.Canvas.Text.CanvasNumberSubstitution[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasNumberSubstitution>.FromAbiArray(box, FromAbi);
        public static unsafe void CopyAbiArray(global::Microsoft.Graphics.Canvas.Text.CanvasNumberSubstitution[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasNumberSubstitution>.CopyAbiArray(array, box, FromAbi);
        /// <summary>
        /// Each element goes through FromManaged and follows its null rule; the helper returns the
        /// element count together with the data pointer.
        /// </summary>
        public static unsafe (int length, global::System.IntPtr data) FromManagedArray(global::Microsoft.Graphics.Canvas.Text.CanvasNumberSubstitution[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasNumberSubstitution>.FromManagedArray(array, FromManaged);
        public static unsafe void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static unsafe void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasNumberSubstitution>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasNumberSubstitution>.DisposeMarshalerArray(array);
        public static void DisposeAbi(global::System.IntPtr abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class CanvasNumberSubstitutionRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// Creates the projected object from an inspectable by passing on its ObjRef.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Microsoft.Graphics.Canvas.Text.CanvasNumberSubstitution(inspectable.ObjRef);
    }
}
