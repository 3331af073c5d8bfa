using Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast;

/// <summary>
/// The errors that the Wave Cast engine reports and clears. A new subscriber first gets the errors
/// that are still active, then every later report and clear, until it disposes the subscription.
/// </summary>
public interface IWaveCastErrorFeed
{
    IDisposable Subscribe(Action<WaveCastAppError> reporter, Action<WaveCastErrorCode> clearer);

    /// <summary>
    /// Only the errors reported while the engine starts (before it is ready to connect), which
    /// keep Wave Cast from running at all.
    /// </summary>
    IDisposable SubscribeStartupErrors(Action<WaveCastAppError> reporter, Action<WaveCastErrorCode> clearer);
}
