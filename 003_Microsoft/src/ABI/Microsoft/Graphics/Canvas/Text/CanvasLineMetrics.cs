/*
 * Converts per-line text metrics between the projected form and a flat native struct, copying
 * counts and distances unchanged and turning the single trimmed flag into a byte. Every field is a
 * plain value, so the Marshaler just holds a ready native copy and the dispose methods have
 * nothing to free.
 */
namespace ABI.Microsoft.Graphics.Canvas.Text
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct CanvasLineMetrics
    {
        public int CharacterCount;
        public int TrailingWhitespaceCount;
        public int TerminalNewlineCount;
        public float Height;
        public float Baseline;
        /// <summary>
        /// This byte sits between floats, so three bytes of padding follow it in the sequential
        /// layout. The five 4-byte fields take offsets 0 to 19, IsTrimmed is at 20,
        /// LeadingWhitespaceBefore at 24, and the struct is 32 bytes; moving fields changes these
        /// offsets.
        /// </summary>
        public byte IsTrimmed;
        public float LeadingWhitespaceBefore;
        public float LeadingWhitespaceAfter;
        /// <summary>
        /// Produces the same native value as FromManaged, wrapped for use with GetAbi and CopyAbi.
        /// </summary>
        public static unsafe CanvasLineMetrics.Marshaler CreateMarshaler(global::Microsoft.Graphics.Canvas.Text.CanvasLineMetrics arg) => new Marshaler
        { __abi = new()
        {
            CharacterCount = arg.CharacterCount,
            TrailingWhitespaceCount = arg.TrailingWhitespaceCount,
            TerminalNewlineCount = arg.TerminalNewlineCount,
            Height = arg.Height,
            Baseline = arg.Baseline,
            IsTrimmed = (byte)(arg.IsTrimmed ? 1 : 0),
            LeadingWhitespaceBefore = arg.LeadingWhitespaceBefore,
            LeadingWhitespaceAfter = arg.LeadingWhitespaceAfter,
        }};
        public static CanvasLineMetrics GetAbi(CanvasLineMetrics.Marshaler m) => m.__abi;
        /// <summary>
        /// Reads IsTrimmed as true for any nonzero byte; the counts are copied without checks, so
        /// negative values pass through unchanged.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Text.CanvasLineMetrics FromAbi(CanvasLineMetrics arg) => new global::Microsoft.Graphics.Canvas.Text.CanvasLineMetrics()
        {
            CharacterCount = arg.CharacterCount,
            TrailingWhitespaceCount = arg.TrailingWhitespaceCount,
            TerminalNewlineCount = arg.TerminalNewlineCount,
            Height = arg.Height,
            Baseline = arg.Baseline,
            IsTrimmed = arg.IsTrimmed != 0,
            LeadingWhitespaceBefore = arg.LeadingWhitespaceBefore,
            LeadingWhitespaceAfter = arg.LeadingWhitespaceAfter,
        };
        public static CanvasLineMetrics FromManaged(global::Microsoft.Graphics.Canvas.Text.CanvasLineMetrics arg) => new CanvasLineMetrics
        {
            CharacterCount = arg.CharacterCount,
            TrailingWhitespaceCount = arg.TrailingWhitespaceCount,
            TerminalNewlineCount = arg.TerminalNewlineCount,
            Height = arg.Height,
            Baseline = arg.Baseline,
            IsTrimmed = (byte)(arg.IsTrimmed ? 1 : 0),
            LeadingWhitespaceBefore = arg.LeadingWhitespaceBefore,
            LeadingWhitespaceAfter = arg.LeadingWhitespaceAfter,
        };
        /// <summary>
        /// dest must point to at least 32 writable bytes, as the layout above gives.
        /// </summary>
        public static unsafe void CopyAbi(CanvasLineMetrics.Marshaler arg, global::System.IntPtr dest) => *(CanvasLineMetrics*)dest = GetAbi(arg);
        public static unsafe void CopyManaged(global::Microsoft.Graphics.Canvas.Text.CanvasLineMetrics arg, global::System.IntPtr dest) => *(CanvasLineMetrics*)dest = FromManaged(arg);
        public static unsafe void DisposeMarshaler(CanvasLineMetrics.Marshaler m)
        {
        }
        public static void DisposeAbi(CanvasLineMetrics abi)
        {
        }
        public struct Marshaler
        {
            public CanvasLineMetrics __abi;
        }
    }
}
