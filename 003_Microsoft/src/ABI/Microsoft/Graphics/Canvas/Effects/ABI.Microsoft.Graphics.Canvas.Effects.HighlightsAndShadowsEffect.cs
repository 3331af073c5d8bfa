/*
 * Marshals HighlightsAndShadowsEffect objects and arrays between the managed projected class and
 * native WinRT interface pointers. Outbound conversions use the IID from
 * IHighlightsAndShadowsEffectMethods, and native pointers come back through the projected class's
 * FromAbi. The array methods apply these single-object converters to each element via
 * MarshalInterfaceHelper. The Dispose methods release the marshalers, pointers and arrays that the
 * outbound methods produce.
 */
using static global::WinRT.ExceptionHelpers;

namespace ABI.Microsoft.Graphics.Canvas.Effects
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct HighlightsAndShadowsEffect
    {
        /// <summary>
        /// Returns null without calling into MarshalInspectable when the object is null; otherwise
        /// builds a marshaler for the effect's IID.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Microsoft.Graphics.Canvas.Effects.HighlightsAndShadowsEffect obj) => (obj is not null) ? global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Effects.HighlightsAndShadowsEffect>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, IHighlightsAndShadowsEffectMethods.IID, true) : null;
        /// <summary>
        /// Has no null guard of its own and returns a value-type marshaler, which FromManaged
        /// detaches and CreateMarshalerArray applies to each element.
        /// </summary>
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Microsoft.Graphics.Canvas.Effects.HighlightsAndShadowsEffect obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, IHighlightsAndShadowsEffectMethods.IID, true);
        
        /// <summary>
        /// A null marshaler maps to a zero pointer.
        /// </summary>
        public static nint GetAbi(global::WinRT.IObjectReference value) => (value is not null) ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : global::System.IntPtr.Zero;
        public static global::Microsoft.Graphics.Canvas.Effects.HighlightsAndShadowsEffect FromAbi(nint thisPtr) => global::Microsoft.Graphics.Canvas.Effects.HighlightsAndShadowsEffect.FromAbi(thisPtr);

        /// <summary>
        /// Detach transfers the reference to the caller as a raw pointer that the caller then owns
        /// and can free with DisposeAbi; a null object returns zero.
        /// </summary>
        public static nint FromManaged(global::Microsoft.Graphics.Canvas.Effects.HighlightsAndShadowsEffect obj) => (obj is not null) ? CreateMarshaler2(obj).Detach() : global::System.IntPtr.Zero;

        // CA1416 is unsupported for arrays: https://github.com/dotnet/roslyn-analyzers/issues/5595
		#pragma warning disable CA1416
        public static global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.HighlightsAndShadowsEffect>.MarshalerArray CreateMarshalerArray(global::Microsoft.Graphics.Canvas.Effects.HighlightsAndShadowsEffect[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.HighlightsAndShadowsEffect>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));

        public static (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.HighlightsAndShadowsEffect>.GetAbiArray(box);
        public static global::Microsoft.Graphics.Canvas.Effects.HighlightsAndShadowsEffect[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.HighlightsAndShadowsEffect>.FromAbiArray(box, FromAbi);
        /// <summary>
        /// Fills the existing array in place from the boxed native data, converting each element
        /// with FromAbi.
        /// </summary>
        public static void CopyAbiArray(global::Microsoft.Graphics.Canvas.Effects.HighlightsAndShadowsEffect[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.HighlightsAndShadowsEffect>.CopyAbiArray(array, box, FromAbi);
        public static (int length, nint data) FromManagedArray(global::Microsoft.Graphics.Canvas.Effects.HighlightsAndShadowsEffect[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.HighlightsAndShadowsEffect>.FromManagedArray(array, (o) => FromManaged(o));
		#pragma warning restore CA1416
		
        /// <summary>
        /// Frees a marshaler returned by CreateMarshaler through the object-typed
        /// MarshalInspectable helper.
        /// </summary>
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) { global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value); }
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.HighlightsAndShadowsEffect>.MarshalerArray array) { global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.HighlightsAndShadowsEffect>.DisposeMarshalerArray(array); }
        public static void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        /// <summary>
        /// Frees a boxed native array such as the one FromManagedArray produces.
        /// </summary>
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
}
