/*
 * Describes line breaking at one text position as a WinRT-projected struct: the break condition
 * before and after it, and whether it is whitespace or a soft hyphen, compared field by field.
 */
namespace Microsoft.Graphics.Canvas.Text
{
    /// <summary>
    /// The signature string lists the fields' WinRT types in declaration order, two 32-bit enums
    /// then two booleans, so the fields below must keep that order and those types.
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas", "struct(Microsoft.Graphics.Canvas.Text.CanvasAnalyzedBreakpoint;enum(Microsoft.Graphics.Canvas.Text.CanvasLineBreakCondition;i4);enum(Microsoft.Graphics.Canvas.Text.CanvasLineBreakCondition;i4);b1;b1)")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(ABI.Microsoft.Graphics.Canvas.Text.CanvasAnalyzedBreakpoint))]
    [global::WinRT.WinRTExposedType(typeof(global::WinRT.StructTypeDetails<global::Microsoft.Graphics.Canvas.Text.CanvasAnalyzedBreakpoint, ABI.Microsoft.Graphics.Canvas.Text.CanvasAnalyzedBreakpoint>))]
    public struct CanvasAnalyzedBreakpoint : global::System.IEquatable<CanvasAnalyzedBreakpoint>
    {
        public global::Microsoft.Graphics.Canvas.Text.CanvasLineBreakCondition BreakBefore;
        public global::Microsoft.Graphics.Canvas.Text.CanvasLineBreakCondition BreakAfter;
        public bool IsWhitespace;
        public bool IsSoftHyphen;
        public CanvasAnalyzedBreakpoint(
            global::Microsoft.Graphics.Canvas.Text.CanvasLineBreakCondition _BreakBefore,
            global::Microsoft.Graphics.Canvas.Text.CanvasLineBreakCondition _BreakAfter,
            bool _IsWhitespace,
            bool _IsSoftHyphen        )
        {
            BreakBefore = _BreakBefore;
            BreakAfter = _BreakAfter;
            IsWhitespace = _IsWhitespace;
            IsSoftHyphen = _IsSoftHyphen;
        }

        public static bool operator ==(CanvasAnalyzedBreakpoint x, CanvasAnalyzedBreakpoint y) => x.BreakBefore == y.BreakBefore && x.BreakAfter == y.BreakAfter && x.IsWhitespace == y.IsWhitespace && x.IsSoftHyphen == y.IsSoftHyphen;
        public static bool operator !=(CanvasAnalyzedBreakpoint x, CanvasAnalyzedBreakpoint y) => !(x == y);
        public bool Equals(CanvasAnalyzedBreakpoint other) => this == other;
        public override bool Equals(object obj) => obj is CanvasAnalyzedBreakpoint that && this == that;
        /// <summary>
        /// A bool hashes to 1 or 0, so two true flags cancel and give the same hash as two false
        /// flags with the same break conditions.
        /// </summary>
        public override int GetHashCode() => BreakBefore.GetHashCode() ^ BreakAfter.GetHashCode() ^ IsWhitespace.GetHashCode() ^ IsSoftHyphen.GetHashCode();

    }
}
