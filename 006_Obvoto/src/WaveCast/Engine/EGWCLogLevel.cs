namespace Obvoto.WaveCast.Engine;

/// <summary>
/// Log levels of the native Wave Cast engine, passed to and from it as their int values; they rise
/// with severity like EWLWLogLevel, and Off lets no message through.
/// </summary>
public enum EGWCLogLevel
{
    Trace = 0,
    Debug = 1,
    Info = 2,
    Warn = 3,
    Err = 4,
    Critical = 5,
    Off = 6,
}
