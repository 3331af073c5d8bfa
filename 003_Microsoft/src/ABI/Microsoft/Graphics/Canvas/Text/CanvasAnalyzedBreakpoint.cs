/*
 * Converts the managed CanvasAnalyzedBreakpoint value to and from a fixed layout used across the
 * native boundary, where the two flags are carried as bytes. CreateMarshaler and FromManaged build
 * that layout, writing 1 for true and 0 for false, and FromAbi reads it back. CopyAbi and
 * CopyManaged write the layout straight into memory the caller supplies. The Marshaler only wraps
 * the layout value and holds nothing to release, which is why both dispose methods are empty.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices.Marshalling;
using WinRT;
using WinRT.Interop;
using static WinRT.ExceptionHelpers;
namespace ABI.Microsoft.Graphics.Canvas.Text
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public struct CanvasAnalyzedBreakpoint
    {
        public global::Microsoft.Graphics.Canvas.Text.CanvasLineBreakCondition BreakBefore;
        public global::Microsoft.Graphics.Canvas.Text.CanvasLineBreakCondition BreakAfter;
        /// <summary>
        /// Written as 0 or 1 by the converters here; FromAbi treats any nonzero byte as true, so a
        /// native value of 2 reads back as true.
        /// </summary>
        public byte IsWhitespace;
        public byte IsSoftHyphen;
        public struct Marshaler
        {
            public CanvasAnalyzedBreakpoint __abi;
        }
        public static unsafe Marshaler CreateMarshaler(global::Microsoft.Graphics.Canvas.Text.CanvasAnalyzedBreakpoint arg) => new Marshaler { __abi = new CanvasAnalyzedBreakpoint {BreakBefore = arg.BreakBefore, BreakAfter = arg.BreakAfter, IsWhitespace = arg.IsWhitespace ? (byte)1 : (byte)0, IsSoftHyphen = arg.IsSoftHyphen ? (byte)1 : (byte)0 } };
        public static unsafe CanvasAnalyzedBreakpoint GetAbi(Marshaler m) => m.__abi;
        public static unsafe global::Microsoft.Graphics.Canvas.Text.CanvasAnalyzedBreakpoint FromAbi(CanvasAnalyzedBreakpoint arg) => new global::Microsoft.Graphics.Canvas.Text.CanvasAnalyzedBreakpoint {BreakBefore = arg.BreakBefore, BreakAfter = arg.BreakAfter, IsWhitespace = arg.IsWhitespace != 0, IsSoftHyphen = arg.IsSoftHyphen != 0};
        public static unsafe CanvasAnalyzedBreakpoint FromManaged(global::Microsoft.Graphics.Canvas.Text.CanvasAnalyzedBreakpoint arg) => new CanvasAnalyzedBreakpoint {BreakBefore = arg.BreakBefore, BreakAfter = arg.BreakAfter, IsWhitespace = arg.IsWhitespace ? (byte)1 : (byte)0, IsSoftHyphen = arg.IsSoftHyphen ? (byte)1 : (byte)0};
        /// <summary>
        /// No null or size check: dest must point to writable memory at least as large as this
        /// struct.
        /// </summary>
        public static unsafe void CopyAbi(Marshaler arg, IntPtr dest) => *(CanvasAnalyzedBreakpoint*)dest.ToPointer() = GetAbi(arg);
        public static unsafe void CopyManaged(global::Microsoft.Graphics.Canvas.Text.CanvasAnalyzedBreakpoint arg, IntPtr dest) => *(CanvasAnalyzedBreakpoint*)dest.ToPointer() = FromManaged(arg);
        public static void DisposeMarshaler(Marshaler m){}
        public static void DisposeAbi(CanvasAnalyzedBreakpoint abi){}
    }
}
