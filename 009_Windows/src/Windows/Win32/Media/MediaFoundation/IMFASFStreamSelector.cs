using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Windows.Win32.Media.MediaFoundation;

[SupportedOSPlatform("windows6.0.6000")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[Guid("D01BAD4A-4FA0-4A60-9349-C27E62DA9D41")]
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFASFStreamSelector
{
    void GetStreamCount(out uint pcStreams);
    void GetOutputCount(out uint pcOutputs);
    void GetOutputStreamCount(uint dwOutputNum, out uint pcStreams);
    void GetOutputStreamNumbers(uint dwOutputNum, out ushort rgwStreamNumbers);
    void GetOutputFromStream(ushort wStreamNum, out uint pdwOutput);
    unsafe void GetOutputOverride(uint dwOutputNum, ASF_SELECTION_STATUS* pSelection);
    void SetOutputOverride(uint dwOutputNum, ASF_SELECTION_STATUS Selection);
    void GetOutputMutexCount(uint dwOutputNum, out uint pcMutexes);

    void GetOutputMutex(
        uint dwOutputNum,
        uint dwMutexNum,
        [MarshalAs(UnmanagedType.IUnknown)]
        out object ppMutex
    );

    void SetOutputMutexSelection(uint dwOutputNum, uint dwMutexNum, ushort wSelectedRecord);
    void GetBandwidthStepCount(out uint pcStepCount);
    unsafe void GetBandwidthStep(uint dwStepNum, out uint pdwBitrate, out ushort rgwStreamNumbers, ASF_SELECTION_STATUS* rgSelections);
    void BitrateToStepNumber(uint dwBitrate, out uint pdwStepNum);
    void SetStreamSelectorFlags(uint dwStreamSelectorFlags);
}
