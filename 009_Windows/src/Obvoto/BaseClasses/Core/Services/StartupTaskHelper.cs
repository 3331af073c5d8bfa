using System;
using System.Linq;
using System.Threading.Tasks;
using Windows.ApplicationModel;

namespace Obvoto.BaseClasses.Core.Services;

/// <summary>
/// Reads and switches the package's "start with Windows" task (windows.startupTask in the
/// manifest). Without package identity the task does not exist: the state reads as
/// <see cref="StartupTaskState.Disabled"/> and switching fails (returns false).
/// </summary>
public sealed class StartupTaskHelper
{
    private readonly string? _taskId;

    /// <summary>Uses the package's first startup task.</summary>
    public StartupTaskHelper() : this(null)
    {
    }

    /// <param name="taskId">The TaskId of the startup task in the manifest; null for the first one.</param>
    public StartupTaskHelper(string? taskId)
    {
        _taskId = taskId;
    }

    public StartupTaskState GetStartupTaskState()
        => Task.Run(GetTaskAsync).GetAwaiter().GetResult()?.State ?? StartupTaskState.Disabled;

    /// <returns>True when the task ends in the asked state.</returns>
    public async Task<bool> SetStartupTaskEnabledAsync(bool enabled)
    {
        var task = await GetTaskAsync().ConfigureAwait(false);
        if (task is null)
        {
            return false;
        }

        if (enabled)
        {
            var state = await task.RequestEnableAsync();
            return state is StartupTaskState.Enabled or StartupTaskState.EnabledByPolicy;
        }

        task.Disable();
        return task.State is StartupTaskState.Disabled or StartupTaskState.DisabledByUser or StartupTaskState.DisabledByPolicy;
    }

    private async Task<StartupTask?> GetTaskAsync()
    {
        if (!Helper.Package.HasPackageIdentity())
        {
            return null;
        }

        try
        {
            if (_taskId is not null)
            {
                return await StartupTask.GetAsync(_taskId);
            }

            return (await StartupTask.GetForCurrentPackageAsync()).FirstOrDefault();
        }
        catch (Exception e) when (e is ArgumentException or System.Runtime.InteropServices.COMException or InvalidOperationException)
        {
            return null;
        }
    }
}
