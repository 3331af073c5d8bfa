/*
 * Wraps the Windows PackageManager: it checks whether a package family is installed, and stages or
 * adds a package together with its dependency URIs under a cancellation token, reporting progress
 * percentages through an event.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Obvoto.BaseClasses.Core.Wrapper;

public enum AddPackageMode
{
    Default,
    ForceTargetAppShutdown,
    DeferUpdateUntilAppRestart,
}

/// <summary>
/// Wraps calls to <see cref="Windows.Management.Deployment.PackageManager"/>.
/// </summary>
public interface IPackageManagerWrapper
{
    event EventHandler<uint> UpdateProgressPercentageChanged;

    bool IsPackageInstalled(string packageFamilyName);

    /// <summary>
    /// Supplies the IDeploymentResult that StagePackageAsync and AddPackageAsync take as a
    /// parameter.
    /// </summary>
    IDeploymentResult CreateDeploymentResultWrapper();

    Task StagePackageAsync(Uri packageUri, List<Uri> dependencyUris, IDeploymentResult deploymentResult, CancellationToken cancellationToken);

    Task AddPackageAsync(Uri packageUri, List<Uri> dependencyUris, AddPackageMode addPackageMode, IDeploymentResult deploymentResult, CancellationToken cancellationToken);
}
