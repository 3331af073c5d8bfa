/*
 * Describes a preview surface for the capture engine, which takes it through
 * MediaCaptureEngine.SetPreviewContext. It exposes a panel, its pixel size, a DPI scale and a
 * ulong monitor value. Each of these can be read directly and has a change event whose payload has
 * the property's type. The two Notify methods take renderer status and frame width and height as
 * inputs.
 */
namespace Obvoto.MFComponents.MediaCapture
{
    #nullable enable
    [global::WinRT.WindowsRuntimeType("Obvoto.MFComponents")]
    [global::System.Runtime.InteropServices.Guid("7D6DFE61-3DF4-4C13-9F25-9C0B2E0D6ED2")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Obvoto.MFComponents.MediaCapture.IPreviewContext))]
    public interface IPreviewContext
    {
        void NotifySwapChainRendererStatusChanged(global::Obvoto.MFComponents.MediaCapture.SwapChainRendererStatus status);
        void NotifyVideoFrameSizeChanged(uint width, uint height);
        float DpiScale { get; }
        global::Windows.Graphics.SizeInt32 PanelSize { get; }
        ulong PreviewMonitor { get; }
        /// <summary>
        /// This property and its change event's payload are both nullable object, so callers must
        /// handle having no panel.
        /// </summary>
        object? SwapChainPanel { get; }
        event global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, float> DpiScaleChanged;
        event global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, global::Windows.Graphics.SizeInt32> PanelSizeChanged;
        event global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, ulong> PreviewMonitorChanged;
        event global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.IPreviewContext, object?> SwapChainPanelChanged;
    }
}
