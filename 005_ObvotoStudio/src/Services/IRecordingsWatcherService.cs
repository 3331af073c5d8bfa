using System;

namespace Obvoto.Studio.Services;

/// <summary>
/// Defines an abstraction for a service which watches all recordings within the recordings directory. 
/// Thus removing the need for updating the recordings list manually. 
/// Starts watching on a different thread.
/// </summary>
internal interface IRecordingsWatcherService : IDisposable
{
    /// <summary>
    /// Starts the watcher so the watcher will update the recordings list automatically.
    /// </summary>
    void Start();

    /// <summary>
    /// Stops the watcher so the watcher will not update the recordings list anymore.
    /// </summary>
    void Stop();
}
