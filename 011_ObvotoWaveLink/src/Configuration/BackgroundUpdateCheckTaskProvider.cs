/*
 * Supplies the background task that checks for updates. The provider exposes a fixed GUID and
 * creates a COM-visible WinRT background task, BackgroundUpdateCheckTask. That task's Run method
 * and its finalizer both forward to shared default implementations on
 * IBackgroundUpdateCheckTaskProvider.
 */
using Obvoto.BaseClasses.Core.Update;
using Windows.ApplicationModel.Background;

namespace Obvoto.WaveLink.Configuration;

public class BackgroundUpdateCheckTaskProvider : IBackgroundUpdateCheckTaskProvider
{
    /// <summary>
    /// Same text as the Guid attribute on BackgroundUpdateCheckTask below.
    /// </summary>
    public const string TaskGUID = "38716546-87D1-439A-A3E8-C8164E7A2D10";

    /// <summary>
    /// Parses TaskGUID into a new Guid on every read.
    /// </summary>
    public Guid UniqueComTaskGUID => new(TaskGUID);

    public IBackgroundTask CreateTask()
    {
        return new BackgroundUpdateCheckTask();
    }
}

[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage(Justification = "Minimal untestable dependencies required for WinRT background tasks")]
[global::System.Runtime.InteropServices.ComVisible(true)]
[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
[global::System.Runtime.InteropServices.ComSourceInterfaces(typeof(Windows.ApplicationModel.Background.IBackgroundTask))]
[global::System.Runtime.InteropServices.Guid("38716546-87D1-439A-A3E8-C8164E7A2D10")]
internal sealed class BackgroundUpdateCheckTask : Windows.ApplicationModel.Background.IBackgroundTask
{
    [MTAThread]
    public void Run(IBackgroundTaskInstance taskInstance)
    {
        IBackgroundUpdateCheckTaskProvider.DefaultRunImplementation(taskInstance);
    }

    ~BackgroundUpdateCheckTask()
    {
        IBackgroundUpdateCheckTaskProvider.DefaultFinalizeImplementation();
    }
}
