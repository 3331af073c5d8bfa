using Obvoto.BaseClasses.Core.Helper.Processes;
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace Obvoto.BaseClasses.Core.Helper;

/// <summary>
/// Represents a service that downloads, verifies, prepares, and launches an installer in a trusted way.
/// </summary>
public interface ITrustedInstallerExecutor
{
    /// <summary>
    /// Downloads an installer payload from the provided Uri.
    /// </summary>
    /// <param name="downloadUri">The Uri containing the payload to download.</param>
    /// <param name="fileName">The final local file name.</param>
    /// <param name="progress">Optional progress callback.</param>
    /// <param name="cancellationToken">Cancellation token.</param>
    /// <returns>Prepared installer payload.</returns>
    Task<ITrustedInstallerPayload> DownloadInstallerAsync(
        Uri downloadUri,
        string fileName,
        IProgress<double> progress,
        CancellationToken cancellationToken);

    /// <summary>
    /// Prepares an existing local installer payload for verification and execution.
    /// </summary>
    /// <param name="installerPath">Path to the local installer executable.</param>
    /// <param name="deleteOnDispose">Whether the file should be deleted when the returned payload is disposed.</param>
    /// <returns>Prepared installer payload.</returns>
    ITrustedInstallerPayload PrepareInstaller(string installerPath, bool deleteOnDispose = false);

    /// <summary>
    /// Starts the installer after verifying the payload with the preconfigured verifier.
    /// </summary>
    /// <param name="processStartInfo">The process configuration to use for launching the installer.</param>
    /// <param name="installerPayload">Prepared installer payload.</param>
    /// <param name="cancellationToken">Cancellation token.</param>
    /// <returns>The started installer process.</returns>
    IProcessWrapper StartVerifiedInstaller(
        ProcessStartInfo processStartInfo,
        ITrustedInstallerPayload installerPayload,
        CancellationToken cancellationToken);
}
