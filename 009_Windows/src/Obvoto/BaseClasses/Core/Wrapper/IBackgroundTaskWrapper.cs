using Windows.ApplicationModel.Background;

namespace Obvoto.BaseClasses.Core.Wrapper;

/// <summary>
/// Wraps Windows background task registration. GetExistingTask returns null when no task has the
/// given name, so callers can check for it before registering. The CLSID overload takes no network
/// or condition-loss flags and, per its note, needs administrative rights.
/// EnsureTaskEntryPointClsid brings a registration made by either path to the same CLSID.
/// </summary>
public interface IBackgroundTaskWrapper
{
    /// <summary>
    ///     Gets an existing background task by the provided name.
    /// </summary>
    /// <param name="name">The name of the background task.</param>
    /// <returns>The existing background task, or null if no background task is found.</returns>
    IBackgroundTaskRegistration? GetExistingTask(string name);
    
    /// <summary>
    ///     Registers a new background task to be run by the Background Task Infrastructure.
    /// </summary>
    /// <param name="name">The name of the background task.</param>
    /// <param name="taskEntryPoint">The entry point of the task, which typically includes the namespace and class name of the IBackgroundTask implementation.</param>
    /// <param name="isNetworkRequested">Whether or not the background task requires network access.</param>
    /// <param name="cancelOnConditionLoss">Whether or not to cancel the task when the Condition is no longer satisfied.</param>
    /// <param name="trigger">The condition that causes the task to run.</param>
    /// <returns>The registered background task.</returns>
    IBackgroundTaskRegistration RegisterBackgroundTask(
        string name,
        string taskEntryPoint,
        bool isNetworkRequested,
        bool cancelOnConditionLoss,
        IBackgroundTrigger trigger);

    /// <summary>
    /// Registers a new background task to be run by the Background Task Infrastructure.
    /// NOTE: This method bypasses the AppContainer and will require administrative privileges to call.
    /// </summary>
    /// <param name="name">The name of the background task.</param>
    /// <param name="taskEntryPointClsid">The CLSID of the class that implements the IBackgroundTask interface. This value must match the value provided in the <see cref="Microsoft.Developer.Compilation.BackgroundTask"/> MSBuild item added to the project.</param>
    /// <param name="trigger">The condition that causes the task to run.</param>
    /// <returns>The registered background task.</returns>
    IBackgroundTaskRegistration RegisterBackgroundTask(
        string name,
        Guid taskEntryPointClsid,
        IBackgroundTrigger trigger);

    /// <summary>
    ///     Ensures the background task registration has the provided TaskEntryPointClsid.  This is necessary for all
    ///     BackgroundTask registrations where the IBackgroundTask does not live in an external executable, but we want support
    ///     upgrading from packaged to unpackaged applications.
    ///     This method is called whenever we retrieve or register the background task to ensure that clients that upgraded get
    ///     automatically use the new TaskEntryPointClsid attribute to level the playing field independent of how the app setup
    ///     the task the first time.
    /// </summary>
    /// <param name="registration">The <see cref="IBackgroundTaskRegistration"/> to register.</param>
    /// <param name="taskEntryPointClsid">The task entry point clsid.</param>
    void EnsureTaskEntryPointClsid(IBackgroundTaskRegistration registration, Guid taskEntryPointClsid);
}
