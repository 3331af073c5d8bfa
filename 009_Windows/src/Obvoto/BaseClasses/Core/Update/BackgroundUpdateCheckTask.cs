/*
 * Runs as a COM-activated WinRT background task that relaunches the packaged app with an
 * update-check argument. It looks up the app's own user model ID and asks the shell activation
 * manager to start it with CommandName. It then pauses before reporting completion. Completion is
 * signalled through BackgroundTaskComServer, on both success and failure.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Background;
using Windows.Win32;
using Windows.Win32.UI.Shell;
using Obvoto.BaseClasses.Core.Helper;

namespace Obvoto.BaseClasses.Core.Update;

[ComVisible(true)]
[ComSourceInterfaces(typeof(IBackgroundTask))]
[ClassInterface(ClassInterfaceType.None)]
[ExcludeFromCodeCoverage(Justification = "Minimal untestable dependencies required for WinRT background tasks")]
[Guid("918674B4-E2FF-4041-B23F-568F6B897473")]
public sealed class BackgroundUpdateCheckTask : IBackgroundTask
{
    public const string Name = nameof(BackgroundUpdateCheckTask);
    /// <summary>
    /// Passed as the activation arguments to the launched app instance.
    /// </summary>
    public const string CommandName = "/CheckForUpdate";

    [MTAThread]
    public void Run(IBackgroundTaskInstance taskInstance)
    {
        try
        {
            Trace.WriteLine("Starting background update task");

            var aumid = Windows.ApplicationModel.AppInfo.Current.AppUserModelId;
            var activationManager = (IApplicationActivationManager)new ApplicationActivationManager();

            unsafe
            {
                // AO_NOERRORUI keeps shell error dialogs from appearing for this unattended
                // launch.
                activationManager.ActivateApplication(aumid, CommandName, ACTIVATEOPTIONS.AO_NOERRORUI, out uint processId);
                Trace.WriteLine($"Launched update process with ID {processId}");
            }

            // Wait enough time such that the process has launched by then
            System.Threading.Thread.Sleep(TimeSpan.FromSeconds(5));
            Trace.WriteLine("Finishing background update task");

        }
        catch (Exception e)
        {
            Trace.WriteLine($"Error launching main app: {e}");
        }
        finally
        {
            // In finally so completion is signalled even after an exception. TrySetResult does not
            // throw if the source is already completed.
            BackgroundTaskComServer.TaskCompletionSource.TrySetResult();
        }
    }

    /// <summary>
    /// Signals a separate source once the garbage collector finalizes this task object.
    /// </summary>
    ~BackgroundUpdateCheckTask() => BackgroundTaskComServer.FinalizeCompletionSource.TrySetResult();
}
