/*
 * Provides the Windows background task that runs the update check, and gives its COM class GUID
 * and a way to create it. The provider's GUID and the task's COM Guid attribute both use the same
 * string constant. Both Run and the finalizer pass straight to static default implementations on
 * IBackgroundUpdateCheckTaskProvider.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Obvoto.BaseClasses.Core.Update;
using Windows.ApplicationModel.Background;

namespace Obvoto.Studio.Configuration;

public class BackgroundUpdateCheckTaskProvider : IBackgroundUpdateCheckTaskProvider
{
    /// <summary>
    /// This one constant feeds both the Guid attribute on BackgroundUpdateCheckTask and
    /// UniqueComTaskGUID, so the two cannot drift apart.
    /// </summary>
    public const string TaskGUID = "5B891BF5-E23E-40F7-8DBD-364A386F0890";

    /// <summary>
    /// Parses the constant into a new Guid on every read.
    /// </summary>
    public Guid UniqueComTaskGUID => new(TaskGUID);

    public IBackgroundTask CreateTask() => new BackgroundUpdateCheckTask();
}

/// <summary>
/// <see cref="IBackgroundTask"/> that runs the background update check.
/// Processing is kept to a minimum to reduce the possibility of an exception:
/// <see href="https://docs.microsoft.com/en-us/windows/uwp/launch-resume/create-and-register-a-background-task#best-practices-for-creating-background-tasks"/>
/// </summary>
[ExcludeFromCodeCoverage(Justification = "Minimal untestable dependencies required for WinRT background tasks")]
[ComVisible(true)]
[Guid(BackgroundUpdateCheckTaskProvider.TaskGUID)]
[ClassInterface(ClassInterfaceType.None)]
[ComSourceInterfaces(typeof(IBackgroundTask))]
internal sealed class BackgroundUpdateCheckTask : IBackgroundTask
{
    [MTAThread]
    public void Run(IBackgroundTaskInstance taskInstance) => IBackgroundUpdateCheckTaskProvider.DefaultRunImplementation(taskInstance);

    /// <summary>
    /// The finalizer does no work itself and only calls the shared default finalize implementation.
    /// </summary>
    ~BackgroundUpdateCheckTask() => IBackgroundUpdateCheckTaskProvider.DefaultFinalizeImplementation();
}
