/*
 * Translates GrayscaleEffect references, individually or in arrays, between the managed projected
 * class and native WinRT interface pointers. Outbound methods marshal against the IID from
 * IGrayscaleEffectMethods, and inbound ones defer to the projected class's FromAbi. The array
 * methods run those converters on each element through MarshalInterfaceHelper. Paired Dispose
 * methods free what the outbound side creates, and the attribute class turns a native object into
 * a new GrayscaleEffect.
 */
using static global::WinRT.ExceptionHelpers;

namespace ABI.Microsoft.Graphics.Canvas.Effects
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct GrayscaleEffect
    {
        /// <summary>
        /// Null in gives null out, so the library is never asked to marshal a missing object here.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Microsoft.Graphics.Canvas.Effects.GrayscaleEffect obj) => (obj is not null) ? global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Effects.GrayscaleEffect>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, IGrayscaleEffectMethods.IID, true) : null;
        /// <summary>
        /// Lacks the null guard of CreateMarshaler and yields an ObjectReferenceValue, the form
        /// that FromManaged detaches and CreateMarshalerArray uses on each element.
        /// </summary>
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Microsoft.Graphics.Canvas.Effects.GrayscaleEffect obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, IGrayscaleEffectMethods.IID, true);
        
        /// <summary>
        /// Turns a null marshaler into a zero pointer.
        /// </summary>
        public static nint GetAbi(global::WinRT.IObjectReference value) => (value is not null) ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : global::System.IntPtr.Zero;
        public static global::Microsoft.Graphics.Canvas.Effects.GrayscaleEffect FromAbi(nint thisPtr) => global::Microsoft.Graphics.Canvas.Effects.GrayscaleEffect.FromAbi(thisPtr);

        /// <summary>
        /// Detaching hands ownership of the native reference to the caller, who releases it with
        /// DisposeAbi; a null object yields zero and allocates nothing.
        /// </summary>
        public static nint FromManaged(global::Microsoft.Graphics.Canvas.Effects.GrayscaleEffect obj) => (obj is not null) ? CreateMarshaler2(obj).Detach() : global::System.IntPtr.Zero;

        // CA1416 is unsupported for arrays: https://github.com/dotnet/roslyn-analyzers/issues/5595
		#pragma warning disable CA1416
        public static global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.GrayscaleEffect>.MarshalerArray CreateMarshalerArray(global::Microsoft.Graphics.Canvas.Effects.GrayscaleEffect[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.GrayscaleEffect>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));

        public static (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.GrayscaleEffect>.GetAbiArray(box);
        /// <summary>
        /// Creates a new managed array, converting each element from native form with FromAbi.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Effects.GrayscaleEffect[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.GrayscaleEffect>.FromAbiArray(box, FromAbi);
        public static void CopyAbiArray(global::Microsoft.Graphics.Canvas.Effects.GrayscaleEffect[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.GrayscaleEffect>.CopyAbiArray(array, box, FromAbi);
        /// <summary>
        /// Converts each element with FromManaged, so elements become detached references just as
        /// in the single-object case.
        /// </summary>
        public static (int length, nint data) FromManagedArray(global::Microsoft.Graphics.Canvas.Effects.GrayscaleEffect[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.GrayscaleEffect>.FromManagedArray(array, (o) => FromManaged(o));
		#pragma warning restore CA1416
		
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) { global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value); }
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.GrayscaleEffect>.MarshalerArray array) { global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.GrayscaleEffect>.DisposeMarshalerArray(array); }
        public static void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        /// <summary>
        /// Releases a boxed native array such as the one FromManagedArray returns.
        /// </summary>
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
}

namespace ABI.Microsoft.Graphics.Canvas.Effects
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class GrayscaleEffectRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        public override object CreateInstance(global::WinRT.IInspectable inspectable)
        {
            // Every call builds a new GrayscaleEffect from the IInspectable's object reference.
            return new global::Microsoft.Graphics.Canvas.Effects.GrayscaleEffect(inspectable.ObjRef);
        }
    }
}
