/*
 * Converts text-related projected values between their managed form and the flat form passed
 * across the Windows Runtime boundary. For the script-properties value, strings become string
 * handles and booleans become single bytes. There are two paths: a marshaler that borrows its
 * handles and must be disposed after the native call, and a copy path that produces handles the
 * receiver releases through DisposeAbi. The analyzer, format, layout, rendering-parameters and
 * typography classes travel as interface pointers instead. Each of their helper structs forwards
 * to the shared WinRT marshaling helpers, and each factory attribute builds a managed wrapper
 * around a native object.
 */
namespace ABI.Microsoft.Graphics.Canvas.Text
{
    using global::Microsoft.Graphics.Canvas.Text;
    using global::System.ComponentModel;

    /// <summary>
    /// ABI type for <see cref="CanvasScriptProperties"/>.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public struct CanvasScriptProperties
    {
        /// <summary>
        /// Keeps the two string marshalers alive alongside the flat struct built from them. The
        /// IntPtr fields of __abi point at strings owned by these marshalers, so __abi is usable
        /// only until Dispose runs.
        /// </summary>
        public struct Marshaler
        {
            /// <summary>
            /// Owns the native string behind IsoScriptCode for as long as this marshaler lives.
            /// </summary>
            public global::WinRT.MarshalString _IsoScriptCode;
            /// <summary>
            /// Owns the native string behind JustificationCharacter and is released together with
            /// _IsoScriptCode in Dispose.
            /// </summary>
            public global::WinRT.MarshalString _JustificationCharacter;
            /// <summary>
            /// Flat copy ready for a native call. Its two string fields are borrowed from the
            /// marshalers above and are never released on their own.
            /// </summary>
            public CanvasScriptProperties __abi;

            /// <summary>
            /// Releases both string marshalers, which invalidates the handles stored in __abi. Call
            /// it only once the native side no longer reads the value.
            /// </summary>
            public void Dispose()
            {
                global::WinRT.MarshalString.DisposeMarshaler(this._IsoScriptCode);
                global::WinRT.MarshalString.DisposeMarshaler(this._JustificationCharacter);
            }
        }

        /// <summary>
        /// Builds a marshaler whose flat value can be handed to native code. The strings are
        /// converted first so their handles can be read into the struct. If any step throws, the
        /// finally block disposes whatever was already created and the exception still propagates.
        /// On success the caller owns the marshaler and must dispose it after the call.
        /// </summary>
        public static Marshaler CreateMarshaler(global::Microsoft.Graphics.Canvas.Text.CanvasScriptProperties arg)
        {
            Marshaler __marshaler = new Marshaler();
            // Becomes true only after every field is filled, which lets the finally block tell a
            // completed build from one cut short by an exception.
            bool __success = false;
            try
            {
                // Created before the struct so that GetAbi below reads a handle that stays valid
                // for as long as the marshaler does.
                __marshaler._IsoScriptCode = global::WinRT.MarshalString.CreateMarshaler(arg.IsoScriptCode);
                // If this second conversion throws, the first string marshaler is already stored
                // in the struct and gets released through Dispose in the finally block.
                __marshaler._JustificationCharacter = global::WinRT.MarshalString.CreateMarshaler(arg.JustificationCharacter);
                // Each boolean is written as a byte, 1 for true and 0 for false, so every flag
                // occupies exactly one byte in the flat layout. For example, IsCursiveWriting true
                // and IsBlockWriting false give bytes 1 and 0.
                __marshaler.__abi = new CanvasScriptProperties
                {
                    IsoScriptCode = global::WinRT.MarshalString.GetAbi(__marshaler._IsoScriptCode),
                    IsoScriptNumber = arg.IsoScriptNumber,
                    ClusterLookahead = arg.ClusterLookahead,
                    JustificationCharacter = global::WinRT.MarshalString.GetAbi(__marshaler._JustificationCharacter),
                    RestrictCaretToClusters = (byte)(arg.RestrictCaretToClusters ? 1 : 0),
                    UsesWordDividers = (byte)(arg.UsesWordDividers ? 1 : 0),
                    IsDiscreteWriting = (byte)(arg.IsDiscreteWriting ? 1 : 0),
                    IsBlockWriting = (byte)(arg.IsBlockWriting ? 1 : 0),
                    IsDistributedWithinCluster = (byte)(arg.IsDistributedWithinCluster ? 1 : 0),
                    IsConnectedWriting = (byte)(arg.IsConnectedWriting ? 1 : 0),
                    IsCursiveWriting = (byte)(arg.IsCursiveWriting ? 1 : 0),
                };
                // Reached only when no earlier line threw. Once this is true, ownership passes to
                // the caller and the finally block leaves the marshaler untouched.
                __success = true;
                return __marshaler;
            }
            finally
            {
                // On the failure path the partly filled marshaler is disposed here, so its string
                // handles do not outlive the failed conversion.
                if (!__success)
                {
                    __marshaler.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns a copy of the flat struct whose string handles still belong to the marshaler.
        /// The result must not be passed to DisposeAbi and must not be used after DisposeMarshaler.
        /// </summary>
        public static CanvasScriptProperties GetAbi(Marshaler m) => m.__abi;

        /// <summary>
        /// Rebuilds the managed value from a flat struct, converting the two string handles back
        /// into strings and copying the numbers unchanged. Each flag is true for any nonzero byte,
        /// not only 1: a byte of 2 yields true and 0 yields false. The handles are only read, not
        /// released, so the caller still owns arg.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Text.CanvasScriptProperties FromAbi(CanvasScriptProperties arg) => new global::Microsoft.Graphics.Canvas.Text.CanvasScriptProperties
        {
            // Reads the handle into a managed string; the handle itself stays valid and owned by
            // whoever passed arg.
            IsoScriptCode = global::WinRT.MarshalString.FromAbi(arg.IsoScriptCode),
            IsoScriptNumber = arg.IsoScriptNumber,
            ClusterLookahead = arg.ClusterLookahead,
            JustificationCharacter = global::WinRT.MarshalString.FromAbi(arg.JustificationCharacter),
            RestrictCaretToClusters = arg.RestrictCaretToClusters != 0,
            UsesWordDividers = arg.UsesWordDividers != 0,
            IsDiscreteWriting = arg.IsDiscreteWriting != 0,
            IsBlockWriting = arg.IsBlockWriting != 0,
            IsDistributedWithinCluster = arg.IsDistributedWithinCluster != 0,
            IsConnectedWriting = arg.IsConnectedWriting != 0,
            IsCursiveWriting = arg.IsCursiveWriting != 0
        };

        /// <summary>
        /// Produces a standalone flat struct whose string handles come from
        /// MarshalString.FromManaged rather than from a marshaler, so no marshaler has to stay
        /// alive. The receiver releases those handles with DisposeAbi. Flags are encoded as in
        /// CreateMarshaler, so UsesWordDividers true becomes byte 1.
        /// </summary>
        public static CanvasScriptProperties FromManaged(global::Microsoft.Graphics.Canvas.Text.CanvasScriptProperties arg) => new CanvasScriptProperties
        {
            IsoScriptCode = global::WinRT.MarshalString.FromManaged(arg.IsoScriptCode),
            IsoScriptNumber = arg.IsoScriptNumber,
            ClusterLookahead = arg.ClusterLookahead,
            JustificationCharacter = global::WinRT.MarshalString.FromManaged(arg.JustificationCharacter),
            RestrictCaretToClusters = (byte)(arg.RestrictCaretToClusters ? 1 : 0),
            UsesWordDividers = (byte)(arg.UsesWordDividers ? 1 : 0),
            IsDiscreteWriting = (byte)(arg.IsDiscreteWriting ? 1 : 0),
            IsBlockWriting = (byte)(arg.IsBlockWriting ? 1 : 0),
            IsDistributedWithinCluster = (byte)(arg.IsDistributedWithinCluster ? 1 : 0),
            IsConnectedWriting = (byte)(arg.IsConnectedWriting ? 1 : 0),
            IsCursiveWriting = (byte)(arg.IsCursiveWriting ? 1 : 0),
        };

        /// <summary>
        /// Writes the marshaler's flat struct into unmanaged memory at dest, which must have room
        /// for one CanvasScriptProperties. The copied handles remain owned by the marshaler, so the
        /// data at dest is valid only until that marshaler is disposed.
        /// </summary>
        public static unsafe void CopyAbi(Marshaler arg, global::System.IntPtr dest) => *(CanvasScriptProperties*)dest.ToPointer() = GetAbi(arg);

        /// <summary>
        /// Writes an owned flat copy to dest through FromManaged. Whoever ends up holding that
        /// memory must call DisposeAbi on it to free the two string handles.
        /// </summary>
        public static unsafe void CopyManaged(global::Microsoft.Graphics.Canvas.Text.CanvasScriptProperties arg, global::System.IntPtr dest) => *(CanvasScriptProperties*)dest.ToPointer() = FromManaged(arg);

        /// <summary>
        /// Forwards to Marshaler.Dispose, releasing the strings that a value from CreateMarshaler
        /// borrowed.
        /// </summary>
        public static void DisposeMarshaler(Marshaler m) => m.Dispose();

        /// <summary>
        /// Releases the two string handles held by a flat struct from FromManaged or CopyManaged.
        /// The numeric and flag fields need no cleanup, and a struct obtained from GetAbi must not
        /// come here.
        /// </summary>
        public static void DisposeAbi(CanvasScriptProperties abi)
        {
            global::WinRT.MarshalString.DisposeAbi(abi.IsoScriptCode);
            global::WinRT.MarshalString.DisposeAbi(abi.JustificationCharacter);
        }

        /// <summary>
        /// The order and types of these fields fix the memory layout that CopyAbi and CopyManaged
        /// write through a pointer, so reordering or retyping one changes what native code reads.
        /// </summary>
        public global::System.IntPtr IsoScriptCode;
        /// <summary>
        /// Copied unchanged in both directions, with no range check.
        /// </summary>
        public int IsoScriptNumber;
        public int ClusterLookahead;
        public global::System.IntPtr JustificationCharacter;
        /// <summary>
        /// This and the flag fields below hold 0 or 1 when written by this code, while FromAbi
        /// treats any nonzero value as true.
        /// </summary>
        public byte RestrictCaretToClusters;
        public byte UsesWordDividers;
        public byte IsDiscreteWriting;
        public byte IsBlockWriting;
        public byte IsDistributedWithinCluster;
        public byte IsConnectedWriting;
        public byte IsCursiveWriting;
    }
}

namespace ABI.Microsoft.Graphics.Canvas.Text
{
    using global::Microsoft.Graphics.Canvas.Text;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Runtime.InteropServices;
    using global::System.Text;
    using global::WinRT;
    using global::WinRT.Interop;

    /// <summary>
    /// ABI type for <see cref="CanvasTextAnalyzer"/>.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public struct CanvasTextAnalyzer
    {
        /// <summary>
        /// Returns null for a null object. Otherwise it wraps obj in an object reference for the
        /// analyzer's interface IID, which the caller later releases with DisposeMarshaler.
        /// </summary>
        public static IObjectReference CreateMarshaler(global::Microsoft.Graphics.Canvas.Text.CanvasTextAnalyzer obj) => obj is not null ? MarshalInspectable<global::Microsoft.Graphics.Canvas.Text.CanvasTextAnalyzer>.CreateMarshaler<IUnknownVftbl>(obj, ICanvasTextAnalyzerMethods.IID, true) : null;
        /// <summary>
        /// Value-type counterpart of CreateMarshaler with no null check of its own. FromManaged
        /// checks for null before calling it, while CreateMarshalerArray passes each element as is.
        /// </summary>
        public static ObjectReferenceValue CreateMarshaler2(global::Microsoft.Graphics.Canvas.Text.CanvasTextAnalyzer obj) => MarshalInspectable<object>.CreateMarshaler2(obj, ICanvasTextAnalyzerMethods.IID, true);
        /// <summary>
        /// Reads the raw interface pointer from a marshaler and yields IntPtr.Zero for a null
        /// marshaler, which is what CreateMarshaler returns for a null object.
        /// </summary>
        public static IntPtr GetAbi(IObjectReference value) => value is not null ? MarshalInterfaceHelper<object>.GetAbi(value) : default;
        /// <summary>
        /// Leaves the creation of a wrapper for a native pointer to the projected class's own
        /// FromAbi.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Text.CanvasTextAnalyzer FromAbi(IntPtr thisPtr) => global::Microsoft.Graphics.Canvas.Text.CanvasTextAnalyzer.FromAbi(thisPtr);
        /// <summary>
        /// Detach hands the pointer out of the ObjectReferenceValue, so the returned IntPtr carries
        /// its own reference, which DisposeAbi later releases. A null object becomes IntPtr.Zero
        /// with nothing to release.
        /// </summary>
        public static IntPtr FromManaged(global::Microsoft.Graphics.Canvas.Text.CanvasTextAnalyzer obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;
        /// <summary>
        /// Builds one marshaler per element through CreateMarshaler2. The resulting array is
        /// released with DisposeMarshalerArray once the native call returns.
        /// </summary>
        public static MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasTextAnalyzer>.MarshalerArray CreateMarshalerArray(global::Microsoft.Graphics.Canvas.Text.CanvasTextAnalyzer[] array) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasTextAnalyzer>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        /// <summary>
        /// Yields the element count and data pointer of a boxed marshaler array, the pair a native
        /// call expects for an array argument.
        /// </summary>
        public static (int length, IntPtr data) GetAbiArray(object box) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasTextAnalyzer>.GetAbiArray(box);
        /// <summary>
        /// Turns each native pointer in the boxed array into a managed object through FromAbi.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Text.CanvasTextAnalyzer[] FromAbiArray(object box) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasTextAnalyzer>.FromAbiArray(box, FromAbi);
        /// <summary>
        /// Fills an existing managed array from the boxed native data, converting each element with
        /// FromAbi.
        /// </summary>
        public static void CopyAbiArray(global::Microsoft.Graphics.Canvas.Text.CanvasTextAnalyzer[] array, object box) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasTextAnalyzer>.CopyAbiArray(array, box, FromAbi);
        /// <summary>
        /// Gives every element its own detached pointer through FromManaged, so the native array
        /// owns its references and is freed with DisposeAbiArray.
        /// </summary>
        public static (int length, IntPtr data) FromManagedArray(global::Microsoft.Graphics.Canvas.Text.CanvasTextAnalyzer[] array) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasTextAnalyzer>.FromManagedArray(array, (o) => FromManaged(o));
        /// <summary>
        /// Pairs with CreateMarshaler and releases the reference that CreateMarshaler took.
        /// </summary>
        public static void DisposeMarshaler(IObjectReference value) => MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasTextAnalyzer>.MarshalerArray array) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasTextAnalyzer>.DisposeMarshalerArray(array);
        /// <summary>
        /// Pairs with FromManaged and releases the reference that the detached pointer carries.
        /// </summary>
        public static void DisposeAbi(IntPtr abi) => MarshalInspectable<object>.DisposeAbi(abi);
        /// <summary>
        /// Pairs with FromManagedArray and releases the references held by every element of the
        /// boxed array.
        /// </summary>
        public static void DisposeAbiArray(object box) => MarshalInspectable<object>.DisposeAbiArray(box);
    }
}

namespace ABI.Microsoft.Graphics.Canvas.Text
{
    using global::Microsoft.Graphics.Canvas.Text;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    using global::System.Runtime.InteropServices;
    using global::System.Threading;
    using global::WinRT;
    using global::WinRT.Interop;

    /// <summary>
    /// RCW factory for <see cref="global::Microsoft.Graphics.Canvas.Text.CanvasTextAnalyzer"/>.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal sealed class CanvasTextAnalyzerRcwFactoryAttribute : WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// Builds the managed analyzer directly around the inspectable's object reference, which is
        /// how a native analyzer is surfaced as a managed object.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Microsoft.Graphics.Canvas.Text.CanvasTextAnalyzer(inspectable.ObjRef);
    }
}

namespace ABI.Microsoft.Graphics.Canvas.Text
{
    using global::Microsoft.Graphics.Canvas.Text;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Runtime.InteropServices;
    using global::System.Text;
    using global::WinRT;
    using global::WinRT.Interop;

    /// <summary>
    /// ABI type for <see cref="CanvasTextFormat"/>.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public struct CanvasTextFormat
    {
        /// <summary>
        /// Same marshaling pattern as the analyzer helpers, keyed to the format interface IID. A
        /// null format gives a null marshaler.
        /// </summary>
        public static IObjectReference CreateMarshaler(global::Microsoft.Graphics.Canvas.Text.CanvasTextFormat obj) => obj is not null ? MarshalInspectable<global::Microsoft.Graphics.Canvas.Text.CanvasTextFormat>.CreateMarshaler<IUnknownVftbl>(obj, ICanvasTextFormatMethods.IID, true) : null;
        public static ObjectReferenceValue CreateMarshaler2(global::Microsoft.Graphics.Canvas.Text.CanvasTextFormat obj) => MarshalInspectable<object>.CreateMarshaler2(obj, ICanvasTextFormatMethods.IID, true);
        public static IntPtr GetAbi(IObjectReference value) => value is not null ? MarshalInterfaceHelper<object>.GetAbi(value) : default;
        public static global::Microsoft.Graphics.Canvas.Text.CanvasTextFormat FromAbi(IntPtr thisPtr) => global::Microsoft.Graphics.Canvas.Text.CanvasTextFormat.FromAbi(thisPtr);
        /// <summary>
        /// The detached pointer belongs to the caller and is released with DisposeAbi, while a null
        /// format yields IntPtr.Zero.
        /// </summary>
        public static IntPtr FromManaged(global::Microsoft.Graphics.Canvas.Text.CanvasTextFormat obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;
        /// <summary>
        /// Each element goes through CreateMarshaler2, so a null element reaches that method
        /// unchecked.
        /// </summary>
        public static MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasTextFormat>.MarshalerArray CreateMarshalerArray(global::Microsoft.Graphics.Canvas.Text.CanvasTextFormat[] array) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasTextFormat>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, IntPtr data) GetAbiArray(object box) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasTextFormat>.GetAbiArray(box);
        public static global::Microsoft.Graphics.Canvas.Text.CanvasTextFormat[] FromAbiArray(object box) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasTextFormat>.FromAbiArray(box, FromAbi);
        public static void CopyAbiArray(global::Microsoft.Graphics.Canvas.Text.CanvasTextFormat[] array, object box) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasTextFormat>.CopyAbiArray(array, box, FromAbi);
        /// <summary>
        /// Each element gets its own reference through FromManaged and is released later with
        /// DisposeAbiArray.
        /// </summary>
        public static (int length, IntPtr data) FromManagedArray(global::Microsoft.Graphics.Canvas.Text.CanvasTextFormat[] array) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasTextFormat>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(IObjectReference value) => MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasTextFormat>.MarshalerArray array) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasTextFormat>.DisposeMarshalerArray(array);
        /// <summary>
        /// Pairs with FromManaged for formats and releases the reference a detached pointer
        /// carries.
        /// </summary>
        public static void DisposeAbi(IntPtr abi) => MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => MarshalInspectable<object>.DisposeAbiArray(box);
    }
}

namespace ABI.Microsoft.Graphics.Canvas.Text
{
    using global::Microsoft.Graphics.Canvas.Text;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    using global::System.Runtime.InteropServices;
    using global::System.Threading;
    using global::WinRT;
    using global::WinRT.Interop;

    /// <summary>
    /// RCW factory for <see cref="global::Microsoft.Graphics.Canvas.Text.CanvasTextFormat"/>.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal sealed class CanvasTextFormatRcwFactoryAttribute : WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// Wraps the inspectable's object reference in a new managed text format when a native
        /// format has to be exposed.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Microsoft.Graphics.Canvas.Text.CanvasTextFormat(inspectable.ObjRef);
    }
}

namespace ABI.Microsoft.Graphics.Canvas.Text
{
    using global::Microsoft.Graphics.Canvas.Text;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Runtime.InteropServices;
    using global::System.Text;
    using global::WinRT;
    using global::WinRT.Interop;

    /// <summary>
    /// ABI type for <see cref="CanvasTextLayout"/>.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public struct CanvasTextLayout
    {
        /// <summary>
        /// Returns null for a null layout. Otherwise it wraps the layout in an object reference for
        /// the layout interface IID, released later with DisposeMarshaler.
        /// </summary>
        public static IObjectReference CreateMarshaler(global::Microsoft.Graphics.Canvas.Text.CanvasTextLayout obj) => obj is not null ? MarshalInspectable<global::Microsoft.Graphics.Canvas.Text.CanvasTextLayout>.CreateMarshaler<IUnknownVftbl>(obj, ICanvasTextLayoutMethods.IID, true) : null;
        public static ObjectReferenceValue CreateMarshaler2(global::Microsoft.Graphics.Canvas.Text.CanvasTextLayout obj) => MarshalInspectable<object>.CreateMarshaler2(obj, ICanvasTextLayoutMethods.IID, true);
        public static IntPtr GetAbi(IObjectReference value) => value is not null ? MarshalInterfaceHelper<object>.GetAbi(value) : default;
        public static global::Microsoft.Graphics.Canvas.Text.CanvasTextLayout FromAbi(IntPtr thisPtr) => global::Microsoft.Graphics.Canvas.Text.CanvasTextLayout.FromAbi(thisPtr);
        /// <summary>
        /// Hands out a detached pointer the caller owns and frees with DisposeAbi, or IntPtr.Zero
        /// for null.
        /// </summary>
        public static IntPtr FromManaged(global::Microsoft.Graphics.Canvas.Text.CanvasTextLayout obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;
        /// <summary>
        /// One marshaler per element through CreateMarshaler2, released together by
        /// DisposeMarshalerArray.
        /// </summary>
        public static MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasTextLayout>.MarshalerArray CreateMarshalerArray(global::Microsoft.Graphics.Canvas.Text.CanvasTextLayout[] array) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasTextLayout>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, IntPtr data) GetAbiArray(object box) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasTextLayout>.GetAbiArray(box);
        public static global::Microsoft.Graphics.Canvas.Text.CanvasTextLayout[] FromAbiArray(object box) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasTextLayout>.FromAbiArray(box, FromAbi);
        public static void CopyAbiArray(global::Microsoft.Graphics.Canvas.Text.CanvasTextLayout[] array, object box) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasTextLayout>.CopyAbiArray(array, box, FromAbi);
        /// <summary>
        /// Each element's pointer carries its own reference, so the whole array must go through
        /// DisposeAbiArray.
        /// </summary>
        public static (int length, IntPtr data) FromManagedArray(global::Microsoft.Graphics.Canvas.Text.CanvasTextLayout[] array) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasTextLayout>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(IObjectReference value) => MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasTextLayout>.MarshalerArray array) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasTextLayout>.DisposeMarshalerArray(array);
        /// <summary>
        /// Pairs with FromManaged for layouts.
        /// </summary>
        public static void DisposeAbi(IntPtr abi) => MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => MarshalInspectable<object>.DisposeAbiArray(box);
    }
}

namespace ABI.Microsoft.Graphics.Canvas.Text
{
    using global::Microsoft.Graphics.Canvas.Text;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    using global::System.Runtime.InteropServices;
    using global::System.Threading;
    using global::WinRT;
    using global::WinRT.Interop;

    /// <summary>
    /// RCW factory for <see cref="global::Microsoft.Graphics.Canvas.Text.CanvasTextLayout"/>.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal sealed class CanvasTextLayoutRcwFactoryAttribute : WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// Builds the managed layout around the inspectable's object reference when a native layout
        /// must appear as a managed object.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Microsoft.Graphics.Canvas.Text.CanvasTextLayout(inspectable.ObjRef);
    }
}

namespace ABI.Microsoft.Graphics.Canvas.Text
{
    using global::Microsoft.Graphics.Canvas.Text;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Runtime.InteropServices;
    using global::System.Text;
    using global::WinRT;
    using global::WinRT.Interop;

    /// <summary>
    /// ABI type for <see cref="CanvasTextRenderingParameters"/>.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public struct CanvasTextRenderingParameters
    {
        /// <summary>
        /// Follows the same pattern for rendering parameters, keyed to their interface IID, with
        /// null mapped to a null marshaler.
        /// </summary>
        public static IObjectReference CreateMarshaler(global::Microsoft.Graphics.Canvas.Text.CanvasTextRenderingParameters obj) => obj is not null ? MarshalInspectable<global::Microsoft.Graphics.Canvas.Text.CanvasTextRenderingParameters>.CreateMarshaler<IUnknownVftbl>(obj, ICanvasTextRenderingParametersMethods.IID, true) : null;
        public static ObjectReferenceValue CreateMarshaler2(global::Microsoft.Graphics.Canvas.Text.CanvasTextRenderingParameters obj) => MarshalInspectable<object>.CreateMarshaler2(obj, ICanvasTextRenderingParametersMethods.IID, true);
        public static IntPtr GetAbi(IObjectReference value) => value is not null ? MarshalInterfaceHelper<object>.GetAbi(value) : default;
        public static global::Microsoft.Graphics.Canvas.Text.CanvasTextRenderingParameters FromAbi(IntPtr thisPtr) => global::Microsoft.Graphics.Canvas.Text.CanvasTextRenderingParameters.FromAbi(thisPtr);
        /// <summary>
        /// Pointer ownership passes to the caller through Detach and ends with DisposeAbi, while
        /// null becomes IntPtr.Zero.
        /// </summary>
        public static IntPtr FromManaged(global::Microsoft.Graphics.Canvas.Text.CanvasTextRenderingParameters obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;
        public static MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasTextRenderingParameters>.MarshalerArray CreateMarshalerArray(global::Microsoft.Graphics.Canvas.Text.CanvasTextRenderingParameters[] array) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasTextRenderingParameters>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, IntPtr data) GetAbiArray(object box) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasTextRenderingParameters>.GetAbiArray(box);
        public static global::Microsoft.Graphics.Canvas.Text.CanvasTextRenderingParameters[] FromAbiArray(object box) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasTextRenderingParameters>.FromAbiArray(box, FromAbi);
        public static void CopyAbiArray(global::Microsoft.Graphics.Canvas.Text.CanvasTextRenderingParameters[] array, object box) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasTextRenderingParameters>.CopyAbiArray(array, box, FromAbi);
        /// <summary>
        /// Each element is converted with FromManaged, so the array needs DisposeAbiArray
        /// afterwards.
        /// </summary>
        public static (int length, IntPtr data) FromManagedArray(global::Microsoft.Graphics.Canvas.Text.CanvasTextRenderingParameters[] array) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasTextRenderingParameters>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(IObjectReference value) => MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasTextRenderingParameters>.MarshalerArray array) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasTextRenderingParameters>.DisposeMarshalerArray(array);
        /// <summary>
        /// Pairs with FromManaged for rendering parameters.
        /// </summary>
        public static void DisposeAbi(IntPtr abi) => MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => MarshalInspectable<object>.DisposeAbiArray(box);
    }
}

namespace ABI.Microsoft.Graphics.Canvas.Text
{
    using global::Microsoft.Graphics.Canvas.Text;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    using global::System.Runtime.InteropServices;
    using global::System.Threading;
    using global::WinRT;
    using global::WinRT.Interop;

    /// <summary>
    /// RCW factory for <see cref="global::Microsoft.Graphics.Canvas.Text.CanvasTextRenderingParameters"/>.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal sealed class CanvasTextRenderingParametersRcwFactoryAttribute : WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// Wraps the inspectable's object reference in a new managed rendering-parameters object.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Microsoft.Graphics.Canvas.Text.CanvasTextRenderingParameters(inspectable.ObjRef);
    }
}

namespace ABI.Microsoft.Graphics.Canvas.Text
{
    using global::Microsoft.Graphics.Canvas.Text;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Runtime.InteropServices;
    using global::System.Text;
    using global::WinRT;
    using global::WinRT.Interop;

    /// <summary>
    /// ABI type for <see cref="CanvasTypography"/>.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public struct CanvasTypography
    {
        /// <summary>
        /// Follows the same pattern for typography, keyed to its interface IID, with null mapped to
        /// a null marshaler released by nothing.
        /// </summary>
        public static IObjectReference CreateMarshaler(global::Microsoft.Graphics.Canvas.Text.CanvasTypography obj) => obj is not null ? MarshalInspectable<global::Microsoft.Graphics.Canvas.Text.CanvasTypography>.CreateMarshaler<IUnknownVftbl>(obj, ICanvasTypographyMethods.IID, true) : null;
        public static ObjectReferenceValue CreateMarshaler2(global::Microsoft.Graphics.Canvas.Text.CanvasTypography obj) => MarshalInspectable<object>.CreateMarshaler2(obj, ICanvasTypographyMethods.IID, true);
        public static IntPtr GetAbi(IObjectReference value) => value is not null ? MarshalInterfaceHelper<object>.GetAbi(value) : default;
        public static global::Microsoft.Graphics.Canvas.Text.CanvasTypography FromAbi(IntPtr thisPtr) => global::Microsoft.Graphics.Canvas.Text.CanvasTypography.FromAbi(thisPtr);
        /// <summary>
        /// Detach gives the caller a pointer that DisposeAbi later releases, while null becomes
        /// IntPtr.Zero.
        /// </summary>
        public static IntPtr FromManaged(global::Microsoft.Graphics.Canvas.Text.CanvasTypography obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;
        /// <summary>
        /// Builds one marshaler per typography element through CreateMarshaler2, disposed as a
        /// group by DisposeMarshalerArray.
        /// </summary>
        public static MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasTypography>.MarshalerArray CreateMarshalerArray(global::Microsoft.Graphics.Canvas.Text.CanvasTypography[] array) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasTypography>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, IntPtr data) GetAbiArray(object box) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasTypography>.GetAbiArray(box);
        public static global::Microsoft.Graphics.Canvas.Text.CanvasTypography[] FromAbiArray(object box) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasTypography>.FromAbiArray(box, FromAbi);
        public static void CopyAbiArray(global::Microsoft.Graphics.Canvas.Text.CanvasTypography[] array, object box) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasTypography>.CopyAbiArray(array, box, FromAbi);
        /// <summary>
        /// Each typography element gets its own reference through FromManaged, freed later by
        /// DisposeAbiArray.
        /// </summary>
        public static (int length, IntPtr data) FromManagedArray(global::Microsoft.Graphics.Canvas.Text.CanvasTypography[] array) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasTypography>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(IObjectReference value) => MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasTypography>.MarshalerArray array) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Text.CanvasTypography>.DisposeMarshalerArray(array);
        /// <summary>
        /// Pairs with FromManaged and releases the reference held by one detached typography
        /// pointer.
        /// </summary>
        public static void DisposeAbi(IntPtr abi) => MarshalInspectable<object>.DisposeAbi(abi);
        /// <summary>
        /// Pairs with FromManagedArray and releases every element reference in the boxed typography
        /// array.
        /// </summary>
        public static void DisposeAbiArray(object box) => MarshalInspectable<object>.DisposeAbiArray(box);
    }
}
