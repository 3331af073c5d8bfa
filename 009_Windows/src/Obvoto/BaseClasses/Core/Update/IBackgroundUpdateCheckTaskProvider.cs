using Obvoto.BaseClasses.Core.Helper;
using Windows.ApplicationModel.Background;

namespace Obvoto.BaseClasses.Core.Update;

/// <summary>
/// Supplies the application's background update-check task: the COM class id it is registered under
/// and its instances. The task classes hand their work to the default implementations here.
/// </summary>
public interface IBackgroundUpdateCheckTaskProvider
{
    /// <summary>The COM class id of the task (the Guid attribute of its class).</summary>
    Guid UniqueComTaskGUID { get; }

    /// <summary>Creates a task instance.</summary>
    IBackgroundTask CreateTask();

    /// <summary>Starts the application to check for an update (see <see cref="BackgroundUpdateCheckTask.Run"/>).</summary>
    static void DefaultRunImplementation(IBackgroundTaskInstance taskInstance) => new BackgroundUpdateCheckTask().Run(taskInstance);

    /// <summary>Signals that the task object is gone, so the COM server may end.</summary>
    static void DefaultFinalizeImplementation() => BackgroundTaskComServer.FinalizeCompletionSource.TrySetResult();
}
