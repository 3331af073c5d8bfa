/*
 * Contract for installing execution providers listed in the catalogue. It checks whether this
 * machine is eligible for an entry, installs the entry with optional progress and cancellation,
 * and reports the installed version and local info by provider id.
 */
using Obvoto.Prompter.VoiceSync.Models.Records;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Obvoto.Prompter.VoiceSync.Models;

internal interface IExecutionProviderInstallService
{
    Task<bool> IsEligibleAsync(ExecutionProviderCatalogueEntry entry);

    Task EnsureInstalledAsync(ExecutionProviderCatalogueEntry entry, IProgress<double> progress = null, CancellationToken cancellationToken = default);

    bool IsInstalled(string executionProviderId, string version);

    string GetInstalledVersion(string executionProviderId);

    ExecutionProviderLocalInfo GetInstalledInfo(string executionProviderId);
}
