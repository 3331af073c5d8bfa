using Obvoto.BaseClasses.Core.Wrapper;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using System;
using System.Collections.Generic;

namespace Obvoto.WaveLink.AppLogic.Services.DriverUpdate;

/// <summary>
/// One snapshot of the install result read from HKLM: the reported exit code
/// and the operation that wrote it.
/// </summary>
public sealed record TlSetupFxInstallResult(int ExitCode, string Operation);

/// <summary>
/// Reads the last reported install result from
/// <c>HKLM\Software\Obvoto Systems GmbH\Obvoto.WaveLink</c>.
/// A missing operation value, an unrecognized operation, or a missing or
/// non-int exit code all yield <c>null</c>.
/// </summary>
public sealed class TlSetupFxRegistryReader : ITlSetupFxRegistryReader
{
    private const string RegistryKeyPath = @"Software\Obvoto Systems GmbH\Obvoto.WaveLink";
    private const string ExitCodeValueName = "TlSetupFxExitCode";
    private const string OperationValueName = "TlSetupFxOperation";

    /// <summary>
    /// The set of operations that may be reported. Any other value is
    /// treated as "no signal".
    /// </summary>
    private static readonly HashSet<string> KnownOperations =
        new(StringComparer.Ordinal)
        {
            "Install",
            "InstallUSBEmu",
            "UninstallForUpdate",
        };

    private readonly IRegistryWrapper _registry;
    private readonly ILogger<TlSetupFxRegistryReader> _log;

    public TlSetupFxRegistryReader(IRegistryWrapper registry, ILogger<TlSetupFxRegistryReader> log)
    {
        _registry = registry;
        _log = log;
    }

    public TlSetupFxInstallResult? ReadLastResult()
    {
        // Both values are read from the LocalMachine hive, so the result is shared by every user
        // on the machine.
        var op = _registry.GetString(
            RegistryHive.LocalMachine,
            RegistryKeyPath,
            OperationValueName,
            null);

        // A null here means the operation value is absent; an absent value is treated as no
        // result, not as an error.
        if (op is null)
        {
            _log.LogInformation("TlSetupFx registry read: no '{ValueName}' value present (WL-1985)", OperationValueName);
            return null;
        }

        // The match is ordinal and case-sensitive, so "install" is rejected while "Install" is
        // accepted.
        if (!KnownOperations.Contains(op))
        {
            _log.LogWarning(
                "TlSetupFx registry read: unrecognized operation '{Operation}', ignoring result (WL-1985)",
                op);
            return null;
        }

        // The exit code is read only after the operation passed the known-operations check, so an
        // unknown operation never reaches this read.
        var exitCodeRaw = _registry.Get(
            RegistryHive.LocalMachine,
            RegistryKeyPath,
            ExitCodeValueName,
            null);

        // The pattern match rejects a missing value and any non-int type, such as a string "0", so
        // only a stored integer yields a result.
        if (exitCodeRaw is not int exitCode)
        {
            _log.LogWarning(
                "TlSetupFx registry read: operation '{Operation}' present but '{ValueName}' is missing or not an int (WL-1985)",
                op,
                ExitCodeValueName);
            return null;
        }

        _log.LogInformation(
            "TlSetupFx registry read: operation '{Operation}' exit code {ExitCode} (WL-1985)",
            op,
            exitCode);
        return new TlSetupFxInstallResult(exitCode, op);
    }
}
