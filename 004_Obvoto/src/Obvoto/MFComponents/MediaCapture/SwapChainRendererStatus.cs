/*
 * Lists the states passed to IPreviewContext.NotifySwapChainRendererStatusChanged. Running and
 * Playing are one value, 1, so a comparison with either name matches.
 */
namespace Obvoto.MFComponents.MediaCapture
{
    [global::WinRT.WindowsRuntimeType("Obvoto.MFComponents")]
    [global::WinRT.WinRTExposedType(typeof(global::WinRT.EnumTypeDetails<global::Obvoto.MFComponents.MediaCapture.SwapChainRendererStatus>))]
    public enum SwapChainRendererStatus
    {
        Stopped = 0,
        Playing = 1,
        // Named as Studio's preview context reads it.
        Running = Playing,
        Error = 2,
    }
}
