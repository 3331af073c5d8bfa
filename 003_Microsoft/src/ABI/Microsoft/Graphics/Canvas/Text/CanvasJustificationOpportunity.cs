/*
 * Converts justification opportunity settings between the projected form and a flat native struct
 * of three floats, two priority bytes and four flag bytes. The floats and priorities are copied as
 * they are, and the four bool flags become bytes, so both directions are plain value copies and
 * need no cleanup. CreateMarshaler and FromManaged build the same native value; CreateMarshaler
 * wraps it in a Marshaler for use with GetAbi and CopyAbi.
 */
namespace ABI.Microsoft.Graphics.Canvas.Text
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct CanvasJustificationOpportunity
    {
        /// <summary>
        /// In the sequential layout the three floats take 12 bytes and the six bytes follow: 12 + 6
        /// = 18, padded to a 4-byte boundary for a 20-byte struct that CopyAbi and CopyManaged
        /// write in full.
        /// </summary>
        public float ExpansionMinimum;
        public float ExpansionMaximum;
        public float CompressionMaximum;
        /// <summary>
        /// Priorities are copied as byte values in both directions, with no range check.
        /// </summary>
        public byte ExpansionPriority;
        public byte CompressionPriority;
        /// <summary>
        /// Flags written from bools are 1 or 0, and FromAbi reads any nonzero byte as true.
        /// </summary>
        public byte AllowResidualExpansion;
        public byte AllowResidualCompression;
        public byte ApplyToLeadingEdge;
        public byte ApplyToTrailingEdge;
        public static unsafe CanvasJustificationOpportunity.Marshaler CreateMarshaler(global::Microsoft.Graphics.Canvas.Text.CanvasJustificationOpportunity arg) => new Marshaler
        { __abi = new()
        {
            ExpansionMinimum = arg.ExpansionMinimum,
            ExpansionMaximum = arg.ExpansionMaximum,
            CompressionMaximum = arg.CompressionMaximum,
            ExpansionPriority = arg.ExpansionPriority,
            CompressionPriority = arg.CompressionPriority,
            AllowResidualExpansion = (byte)(arg.AllowResidualExpansion ? 1 : 0),
            AllowResidualCompression = (byte)(arg.AllowResidualCompression ? 1 : 0),
            ApplyToLeadingEdge = (byte)(arg.ApplyToLeadingEdge ? 1 : 0),
            ApplyToTrailingEdge = (byte)(arg.ApplyToTrailingEdge ? 1 : 0),
        }};
        public static CanvasJustificationOpportunity GetAbi(CanvasJustificationOpportunity.Marshaler m) => m.__abi;
        public static global::Microsoft.Graphics.Canvas.Text.CanvasJustificationOpportunity FromAbi(CanvasJustificationOpportunity arg) => new global::Microsoft.Graphics.Canvas.Text.CanvasJustificationOpportunity()
        {
            ExpansionMinimum = arg.ExpansionMinimum,
            ExpansionMaximum = arg.ExpansionMaximum,
            CompressionMaximum = arg.CompressionMaximum,
            ExpansionPriority = arg.ExpansionPriority,
            CompressionPriority = arg.CompressionPriority,
            AllowResidualExpansion = arg.AllowResidualExpansion != 0,
            AllowResidualCompression = arg.AllowResidualCompression != 0,
            ApplyToLeadingEdge = arg.ApplyToLeadingEdge != 0,
            ApplyToTrailingEdge = arg.ApplyToTrailingEdge != 0,
        };
        public static CanvasJustificationOpportunity FromManaged(global::Microsoft.Graphics.Canvas.Text.CanvasJustificationOpportunity arg) => new CanvasJustificationOpportunity
        {
            ExpansionMinimum = arg.ExpansionMinimum,
            ExpansionMaximum = arg.ExpansionMaximum,
            CompressionMaximum = arg.CompressionMaximum,
            ExpansionPriority = arg.ExpansionPriority,
            CompressionPriority = arg.CompressionPriority,
            AllowResidualExpansion = (byte)(arg.AllowResidualExpansion ? 1 : 0),
            AllowResidualCompression = (byte)(arg.AllowResidualCompression ? 1 : 0),
            ApplyToLeadingEdge = (byte)(arg.ApplyToLeadingEdge ? 1 : 0),
            ApplyToTrailingEdge = (byte)(arg.ApplyToTrailingEdge ? 1 : 0),
        };
        public static unsafe void CopyAbi(CanvasJustificationOpportunity.Marshaler arg, global::System.IntPtr dest) => *(CanvasJustificationOpportunity*)dest = GetAbi(arg);
        public static unsafe void CopyManaged(global::Microsoft.Graphics.Canvas.Text.CanvasJustificationOpportunity arg, global::System.IntPtr dest) => *(CanvasJustificationOpportunity*)dest = FromManaged(arg);
        /// <summary>
        /// Empty because the marshaler holds only plain values and has nothing to release; the same
        /// holds for DisposeAbi below.
        /// </summary>
        public static unsafe void DisposeMarshaler(CanvasJustificationOpportunity.Marshaler m)
        {
        }
        public static void DisposeAbi(CanvasJustificationOpportunity abi)
        {
        }
        public struct Marshaler
        {
            /// <summary>
            /// The only state: the native copy that GetAbi returns and CopyAbi writes.
            /// </summary>
            public CanvasJustificationOpportunity __abi;
        }
    }
}
