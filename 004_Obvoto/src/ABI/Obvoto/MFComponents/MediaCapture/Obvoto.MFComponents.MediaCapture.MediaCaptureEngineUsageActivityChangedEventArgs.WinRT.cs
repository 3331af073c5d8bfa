/*
 * Lets the WinRT runtime build a projected MediaCaptureEngineUsageActivityChangedEventArgs from an
 * IInspectable it receives, by handing that object's reference to the projected class's
 * constructor.
 */
namespace ABI.Obvoto.MFComponents.MediaCapture
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class MediaCaptureEngineUsageActivityChangedEventArgsRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        public override object CreateInstance(global::WinRT.IInspectable inspectable)
        {
            return new global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineUsageActivityChangedEventArgs(inspectable.ObjRef);
        }
    }
}
