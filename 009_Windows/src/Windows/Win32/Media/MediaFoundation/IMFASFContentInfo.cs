/*
 * Declares the COM interface that reads and writes ASF headers held in media buffers and ties them
 * to a profile. GetHeaderSize reads from the start of the content, ParseHeader takes a header at
 * an offset, and GenerateHeader writes one out. GeneratePresentationDescriptor and
 * GetEncodingConfigurationPropertyStore hand out per-file and per-stream-number views.
 */
#pragma warning disable CA1806, CA1812, CA1813, CS1591, CS8981, IDE0079, IDE1006, SYSLIB1054

namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("B1DCA5CD-D5DA-4451-8E9E-DB5C59914EAD")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IMFASFContentInfo
{
    void GetHeaderSize(IMFMediaBuffer pIStartOfContent, out ulong cbHeaderSize);

    void ParseHeader(IMFMediaBuffer pIHeaderBuffer, ulong cbOffsetWithinHeader);

    void GenerateHeader(IMFMediaBuffer pIHeader, out uint pcbHeader);

    void GetProfile(out IMFASFProfile ppIProfile);

    void SetProfile(IMFASFProfile pIProfile);

    void GeneratePresentationDescriptor(out IMFPresentationDescriptor ppIPresentationDescriptor);

    void GetEncodingConfigurationPropertyStore(ushort wStreamNumber, out global::Windows.Win32.UI.Shell.PropertiesSystem.IPropertyStore ppIStore);
}
