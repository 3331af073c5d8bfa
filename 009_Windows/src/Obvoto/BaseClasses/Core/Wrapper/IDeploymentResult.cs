using System;
using Windows.Foundation;
using Windows.Management.Deployment;

namespace Obvoto.BaseClasses.Core.Wrapper;

/// <summary>
/// Wraps a <see cref="DeploymentResult" /> and its <see cref="IAsyncOperationWithProgress{TResult, TProgress}" />.
/// </summary>
public interface IDeploymentResult
{
    /// <summary>
    /// Exposes the DeploymentResult fields. SetOperation must attach the operation before
    /// IsCompleted or EnsureSucceeded mean anything.
    /// </summary>
    Guid? ActivityId { get; }
    string ErrorText { get; }
    Exception ExtendedError { get; }
    bool IsCompleted { get; }

    void EnsureSucceeded();
    void SetOperation(IAsyncOperationWithProgress<DeploymentResult, DeploymentProgress> asyncOperation);
}
