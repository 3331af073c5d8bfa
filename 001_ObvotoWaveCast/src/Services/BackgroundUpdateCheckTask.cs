/*
 * Lets the shared update framework create and run WaveCast's background update check as a
 * COM-activatable WinRT background task. The provider exposes the task's GUID and a factory. The
 * task class carries the same GUID through its Guid attribute, which is why TaskGUID is a const
 * that the attribute can reference. Run and the finalizer delegate entirely to the shared default
 * implementations on the provider interface.
 */
using System.Runtime.InteropServices;
using Windows.ApplicationModel.Background;
using Obvoto.BaseClasses.Core.Update;

namespace Obvoto.WaveCast.Services
{
    /// <summary>
    /// Background task provider for WaveCast driver's background update checks.
    /// </summary>
    public class BackgroundUpdateCheckTaskProvider : IBackgroundUpdateCheckTaskProvider
    {
        public const string TaskGUID = "B4A71322-4FF9-44D8-9AE3-D317A0EE686B";

        /// <summary>
        /// Builds a new Guid from the const string on each read; the value must equal the class's
        /// Guid attribute.
        /// </summary>
        public System.Guid UniqueComTaskGUID => new System.Guid(TaskGUID);

        public IBackgroundTask CreateTask() =>
            new BackgroundUpdateCheckTask();
    }

    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage(
        Justification = "Minimal untestable dependencies required for WinRT background tasks")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IBackgroundTask))]
    [Guid(BackgroundUpdateCheckTaskProvider.TaskGUID)]
    internal sealed class BackgroundUpdateCheckTask : IBackgroundTask
    {
        /// <summary>
        /// The background task Run entry point is marked to run in a multithreaded COM apartment.
        /// </summary>
        [System.MTAThread]
        public void Run(IBackgroundTaskInstance taskInstance)
        {
            IBackgroundUpdateCheckTaskProvider.DefaultRunImplementation(taskInstance);
        }

        /// <summary>
        /// Cleanup runs when the task object is finalized, not when Run returns.
        /// </summary>
        ~BackgroundUpdateCheckTask()
        {
            IBackgroundUpdateCheckTaskProvider.DefaultFinalizeImplementation();
        }
    }
}
