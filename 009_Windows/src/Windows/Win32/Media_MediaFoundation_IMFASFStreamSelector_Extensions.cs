using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Windows.Win32.Foundation;
using Windows.Win32.Media.MediaFoundation;
using Windows.Win32.System.Com.StructuredStorage;
using static Windows.Win32.PInvoke;

namespace Windows.Win32;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public static unsafe class Media_MediaFoundation_IMFASFStreamSelector_Extensions
{
    public static void GetOutputOverride(this IMFASFStreamSelector @this, uint dwOutputNum, out ASF_SELECTION_STATUS pSelection)
    {
        fixed (ASF_SELECTION_STATUS* pSelection_ = &pSelection)
        {
            @this.GetOutputOverride(dwOutputNum, pSelection_);
        }
    }

    public static void GetBandwidthStep(this IMFASFStreamSelector @this, uint dwStepNum, out uint pdwBitrate, out ushort rgwStreamNumbers, out ASF_SELECTION_STATUS rgSelections)
    {
        fixed (ASF_SELECTION_STATUS* rgSelections_ = &rgSelections)
        {
            @this.GetBandwidthStep(dwStepNum, out pdwBitrate, out rgwStreamNumbers, rgSelections_);
        }
    }
}
