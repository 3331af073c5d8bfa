namespace Obvoto.MFComponents.MediaCapture
{
    /// <summary>
    /// Outcome of a format request; only Applied and AlreadyApplied mean the requested format is in
    /// effect.
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Obvoto.MFComponents")]
    [global::WinRT.WinRTExposedType(typeof(global::WinRT.EnumTypeDetails<global::Obvoto.MFComponents.MediaCapture.SetSourceFormatResult>))]
    public enum SetSourceFormatResult
    {
        Applied = 0,
        AlreadyApplied = 1,
        ControlledByOtherApp = 2,
        RecordingInProgress = 3,
        OperationInProgress = 4,
        FormatUnavailable = 5,
        Failed = 6,
    }
}
