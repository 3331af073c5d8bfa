using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("197CD219-19CB-4DE1-A64C-ACF2EDCBE59E")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows6.0.6000")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IMFSequencerSource
{
    void AppendTopology(
        IMFTopology pTopology,
        uint dwFlags,
        out uint pdwId);
    void DeleteTopology(
        uint dwId);
    unsafe void GetPresentationContext(
        IMFPresentationDescriptor pPD,
        [Optional] uint* pId,
        [Optional] IMFTopology_unmanaged** ppTopology);
    void UpdateTopology(
        uint dwId,
        IMFTopology pTopology);
    void UpdateTopologyFlags(
        uint dwId,
        uint dwFlags);
}
