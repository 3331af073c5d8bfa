// The other halves of the partial event-source classes in this folder, in CsWinRT's generated shape: the flag that
// their static constructors set once the delegate instantiation behind each event is initialized.
namespace WinRT
{
    internal sealed partial class _EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_MediaCapture_CameraUsageMonitor__global__Obvoto_MFComponents_MediaCapture_CameraUsageChangedEventArgs_
    {
        private static readonly bool initialized;
    }

    internal sealed partial class _EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngine__global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineRecordingStoppedEventArgs_
    {
        private static readonly bool initialized;
    }

    internal sealed partial class _EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngine__global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineSourceFormatChangedEventArgs_
    {
        private static readonly bool initialized;
    }
}
