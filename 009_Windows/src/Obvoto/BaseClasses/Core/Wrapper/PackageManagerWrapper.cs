/*
 * Installs and stages app packages for the current user through the Windows PackageManager, and
 * reports on them through a result object the caller gets first from
 * CreateDeploymentResultWrapper. StagePackageAsync and AddPackageAsync both hand their WinRT
 * operation to RunAsync. RunAsync attaches the operation to that result object, forwards progress
 * to UpdateProgressPercentageChanged and waits for the operation to end. Failures other than
 * cancellation do not surface as exceptions. After the await, the caller must read IsCompleted,
 * ErrorText or EnsureSucceeded on the same result object, which reads the operation's live status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Management.Deployment;

namespace Obvoto.BaseClasses.Core.Wrapper;

/// <summary>
/// Installs and looks up packages for the current user through <see cref="PackageManager"/>.
/// </summary>
public sealed class PackageManagerWrapper : IPackageManagerWrapper
{
    /// <summary>
    /// One PackageManager serves every call made through this instance.
    /// </summary>
    private readonly PackageManager _packageManager = new();

    /// <summary>
    /// All running operations of this instance raise this one event with their percentage, so
    /// reports from operations that overlap cannot be told apart.
    /// </summary>
    public event EventHandler<uint>? UpdateProgressPercentageChanged;

    /// <summary>
    /// The empty user id makes the lookup cover the current user, and the result is true as soon as
    /// one package of the family is found.
    /// </summary>
    public bool IsPackageInstalled(string packageFamilyName)
        => _packageManager.FindPackagesForUser(string.Empty, packageFamilyName).Any();

    /// <summary>
    /// The new object has no operation yet, so IsCompleted is false and ErrorText is empty until it
    /// is passed to StagePackageAsync or AddPackageAsync.
    /// </summary>
    public IDeploymentResult CreateDeploymentResultWrapper() => new DeploymentResultWrapper();

    public Task StagePackageAsync(Uri packageUri, List<Uri> dependencyUris, IDeploymentResult deploymentResult, CancellationToken cancellationToken)
        => RunAsync(_packageManager.StagePackageAsync(packageUri, dependencyUris), deploymentResult, cancellationToken);

    /// <summary>
    /// addPackageMode sets at most one flag: ForceTargetAppShutdown sets only
    /// ForceTargetAppShutdown, DeferUpdateUntilAppRestart sets only
    /// DeferRegistrationWhenPackagesAreInUse, and any other mode leaves both false.
    /// </summary>
    public Task AddPackageAsync(Uri packageUri, List<Uri> dependencyUris, AddPackageMode addPackageMode, IDeploymentResult deploymentResult, CancellationToken cancellationToken)
    {
        var options = new AddPackageOptions
        {
            ForceTargetAppShutdown = addPackageMode == AddPackageMode.ForceTargetAppShutdown,
            DeferRegistrationWhenPackagesAreInUse = addPackageMode == AddPackageMode.DeferUpdateUntilAppRestart,
        };
        // Dependencies are copied into the options' own collection; an empty list adds none, and a
        // null list throws before the deployment starts.
        foreach (var dependencyUri in dependencyUris)
        {
            options.DependencyPackageUris.Add(dependencyUri);
        }

        return RunAsync(_packageManager.AddPackageByUriAsync(packageUri, options), deploymentResult, cancellationToken);
    }

    private async Task RunAsync(IAsyncOperationWithProgress<DeploymentResult, DeploymentProgress> operation, IDeploymentResult deploymentResult, CancellationToken cancellationToken)
    {
        // The operation is stored before the await so the result object can read its status and
        // results after this method returns, even when the await threw.
        deploymentResult.SetOperation(operation);
        operation.Progress = (_, progress) => UpdateProgressPercentageChanged?.Invoke(this, progress.percentage);
        // Cancelling the token cancels the operation and rethrows to the caller; any other
        // exception is caught, so a failed deployment ends as a completed task.
        try
        {
            await operation.AsTask(cancellationToken);
        }
        catch (Exception ex) when (ex is not OperationCanceledException)
        {
            // A failed deployment is read from deploymentResult.
        }
    }

    /// <summary>
    /// Keeps nothing but the operation; every property reads the operation's current status, so
    /// values change as it runs.
    /// </summary>
    private sealed class DeploymentResultWrapper : IDeploymentResult
    {
        private IAsyncOperationWithProgress<DeploymentResult, DeploymentProgress>? _operation;

        // A failed deployment operation still hands out its result, which carries the error.
        private DeploymentResult? Result => _operation?.Status is AsyncStatus.Completed or AsyncStatus.Error ? _operation.GetResults() : null;

        public Guid? ActivityId => Result?.ActivityId;
        public string ErrorText => Result?.ErrorText ?? string.Empty;
        public Exception ExtendedError => Result?.ExtendedErrorCode!;
        /// <summary>
        /// True once the status is Completed, Error or Canceled; false before SetOperation and
        /// while the operation is still running.
        /// </summary>
        public bool IsCompleted => _operation is not null && _operation.Status != AsyncStatus.Started;

        /// <summary>
        /// Throws for every status but Completed, including no operation yet, still running and
        /// canceled; when canceled, Result is null, so the message has empty error text and no
        /// inner exception.
        /// </summary>
        public void EnsureSucceeded()
        {
            if (_operation?.Status != AsyncStatus.Completed)
            {
                throw new InvalidOperationException($"The deployment did not succeed: {ErrorText}", ExtendedError);
            }
        }

        public void SetOperation(IAsyncOperationWithProgress<DeploymentResult, DeploymentProgress> asyncOperation) => _operation = asyncOperation;
    }
}
