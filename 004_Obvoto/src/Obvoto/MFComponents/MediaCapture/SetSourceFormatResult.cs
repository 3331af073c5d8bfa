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
        // Named as Studio's capture services return and compare them: the same outcomes under their names there,
        // and InvalidRequest for a request the service refuses before it reaches the engine.
        Succeeded = Applied,
        Success = Applied,
        Unchanged = AlreadyApplied,
        InUseByExclusiveApp = ControlledByOtherApp,
        WriterActive = RecordingInProgress,
        Unavailable = FormatUnavailable,
        UnknownError = Failed,
        InvalidRequest = 7,
    }
}
