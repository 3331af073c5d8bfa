using System;

namespace Windows.Win32.Media.MediaFoundation
{
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct D3DCONTENTPROTECTIONCAPS
    {
        public uint Caps;
        public System.Guid KeyExchangeType;
        public uint BufferAlignmentStart;
        public uint BlockAlignmentSize;
        public ulong ProtectedMemorySize;
    }
}
