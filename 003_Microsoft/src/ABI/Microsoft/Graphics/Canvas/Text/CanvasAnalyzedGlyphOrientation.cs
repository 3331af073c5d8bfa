/*
 * Converts the managed CanvasAnalyzedGlyphOrientation value to and from a fixed layout for the
 * native boundary, where the orientation and bidi level are copied unchanged and the two flags
 * become bytes. CreateMarshaler and FromManaged write 1 for true and 0 for false, and FromAbi
 * reads any nonzero byte as true. CopyAbi and CopyManaged write the layout directly into
 * caller-supplied memory. The Marshaler just holds the layout value, so the dispose methods have
 * nothing to free.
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
    public struct CanvasAnalyzedGlyphOrientation
    {
        public global::Microsoft.Graphics.Canvas.Text.CanvasGlyphOrientation GlyphOrientation;
        /// <summary>
        /// Passed through as-is in both directions, with no range check.
        /// </summary>
        public uint AdjustedBidiLevel;
        public byte IsSideways;
        /// <summary>
        /// Like IsSideways, a byte where 0 is false and every other value reads back as true.
        /// </summary>
        public byte IsRightToLeft;
        public struct Marshaler
        {
            public CanvasAnalyzedGlyphOrientation __abi;
        }
        public static unsafe Marshaler CreateMarshaler(global::Microsoft.Graphics.Canvas.Text.CanvasAnalyzedGlyphOrientation arg) => new Marshaler { __abi = new CanvasAnalyzedGlyphOrientation {GlyphOrientation = arg.GlyphOrientation, AdjustedBidiLevel = arg.AdjustedBidiLevel, IsSideways = arg.IsSideways ? (byte)1 : (byte)0, IsRightToLeft = arg.IsRightToLeft ? (byte)1 : (byte)0} };
        public static unsafe CanvasAnalyzedGlyphOrientation GetAbi(Marshaler m) => m.__abi;
        public static unsafe global::Microsoft.Graphics.Canvas.Text.CanvasAnalyzedGlyphOrientation FromAbi(CanvasAnalyzedGlyphOrientation arg) => new global::Microsoft.Graphics.Canvas.Text.CanvasAnalyzedGlyphOrientation {GlyphOrientation = arg.GlyphOrientation, AdjustedBidiLevel = arg.AdjustedBidiLevel, IsSideways = arg.IsSideways != 0, IsRightToLeft = arg.IsRightToLeft != 0};
        public static unsafe CanvasAnalyzedGlyphOrientation FromManaged(global::Microsoft.Graphics.Canvas.Text.CanvasAnalyzedGlyphOrientation arg) => new CanvasAnalyzedGlyphOrientation {GlyphOrientation = arg.GlyphOrientation, AdjustedBidiLevel = arg.AdjustedBidiLevel, IsSideways = arg.IsSideways ? (byte)1 : (byte)0, IsRightToLeft = arg.IsRightToLeft ? (byte)1 : (byte)0};
        public static unsafe void CopyAbi(Marshaler arg, IntPtr dest) => *(CanvasAnalyzedGlyphOrientation*)dest.ToPointer() = GetAbi(arg);
        /// <summary>
        /// Writes through dest without checking it, so the caller must supply memory large enough
        /// for this struct.
        /// </summary>
        public static unsafe void CopyManaged(global::Microsoft.Graphics.Canvas.Text.CanvasAnalyzedGlyphOrientation arg, IntPtr dest) => *(CanvasAnalyzedGlyphOrientation*)dest.ToPointer() = FromManaged(arg);
        public static void DisposeMarshaler(Marshaler m){}
        public static void DisposeAbi(CanvasAnalyzedGlyphOrientation abi){}
    }
}
