/*
 * Describes one stream-output entry: the stream, the semantic given by name and index, the range
 * of components to write, and the output slot.
 */
using System.Diagnostics.CodeAnalysis;

namespace Windows.Win32.Graphics.Direct3D12
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public partial struct D3D12_SO_DECLARATION_ENTRY
    {
        public uint Stream;

        public global::Windows.Win32.Foundation.PCSTR SemanticName;

        public uint SemanticIndex;

        public byte StartComponent;

        public byte ComponentCount;

        public byte OutputSlot;
    }
}
