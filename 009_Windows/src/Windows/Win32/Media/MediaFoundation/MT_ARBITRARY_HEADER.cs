using System;
using System.CodeDom.Compiler;

using WinBool = global::Windows.Win32.Foundation.BOOL;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
#pragma warning disable CA1711 // Identifiers should not have incorrect suffix
public struct MT_ARBITRARY_HEADER
{
    public Guid majortype;
    public Guid subtype;
    public WinBool bFixedSizeSamples;
    public WinBool bTemporalCompression;
    public uint lSampleSize;
    public Guid formattype;
}
#pragma warning restore CA1711 // Identifiers should not have incorrect suffix
