/*
 * Combines per-feature states from every registered entitlement source by keeping the highest
 * state in enum order, unless an environment-variable override forces the free tier. StateChanged
 * events from the sources are re-raised with this service as sender until Dispose unsubscribes.
 * RefreshAsync refreshes all sources concurrently, logs non-cancellation failures and lets
 * cancellation reach the caller.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Extensions.Logging;

namespace Obvoto.BaseClasses.Core.Entitlements;

/// <summary>
/// Combines the registered entitlement sources, taking the strongest state any of them reports, and
/// applies the environment-variable override, which is checked first and forces every feature to
/// the free tier.
/// </summary>
public sealed class FeatureEntitlementService : IFeatureEntitlementService, IDisposable
{
    internal const string EntitlementOverrideEnvironmentVariable = "OBVOTO_ENTITLEMENT_OVERRIDE";
    internal const string FreeOverrideValue = "free";

    private readonly IReadOnlyList<IEntitlementSource> _sources;
    private readonly ILogger<FeatureEntitlementService> _log;
    private readonly bool _forceFree;

    [ExcludeFromCodeCoverage(Justification = "Constructed by the DI container; its behaviour is exercised through the public API")]
    public FeatureEntitlementService(
        IEnumerable<IEntitlementSource> sources, IEnvironmentVariableReader environment, ILogger<FeatureEntitlementService> log)
    {
        // Copies the injected sequence into a list once, so HasSources and every lookup see the
        // same fixed set of sources.
        _sources = [.. sources];
        _log = log;
        // The override is read only here, so changing the variable later has no effect on this
        // instance.
        _forceFree = ReadForceFreeOverride(environment);

        foreach (IEntitlementSource source in _sources)
        {
            source.StateChanged += OnSourceStateChanged;
        }

        if (_forceFree)
        {
            _log.LogWarning(
                "Entitlement override active: every feature is forced to the free tier ({Variable}={Value})",
                EntitlementOverrideEnvironmentVariable, FreeOverrideValue);
        }
    }

    /// <inheritdoc />
    public event EventHandler<IFeatureEntitlementService, EntitlementChangedEventArgs> StateChanged;

    /// <inheritdoc />
    public bool HasSources => _sources.Count > 0;

    /// <inheritdoc />
    public bool IsFreeTierForced => _forceFree;

    /// <inheritdoc />
    public EntitlementState GetState(string featureId)
    {
        if (_forceFree)
        {
            return EntitlementState.Free;
        }

        // With no sources, or if every source reports Unknown, the result is Unknown. A source
        // value ordered below Unknown never replaces it.
        EntitlementState combined = EntitlementState.Unknown;
        foreach (IEntitlementSource source in _sources)
        {
            EntitlementState state = source.GetState(featureId);
            if (state > combined)
            {
                combined = state; // strictly higher strength; first source wins ties
            }
        }

        return combined;
    }

    /// <inheritdoc />
    public async Task RefreshAsync(CancellationToken cancellationToken)
    {
        try
        {
            // Sources refresh concurrently, and one failing does not stop the others. Awaiting
            // WhenAll rethrows only the first fault.
            await Task.WhenAll(_sources.Select(source => source.RefreshAsync(cancellationToken)));
        }
        catch (Exception ex) when (ex is not OperationCanceledException)
        {
            // Other faults are swallowed after logging, so callers such as the scheduler only see
            // cancellation.
            _log.LogWarning(ex, "An entitlement source failed to refresh");
        }
    }

    /// <inheritdoc />
    public void Dispose()
    {
        foreach (IEntitlementSource source in _sources)
        {
            source.StateChanged -= OnSourceStateChanged;
        }
    }

    private void OnSourceStateChanged(IEntitlementSource sender, EntitlementChangedEventArgs e)
        => StateChanged?.Invoke(this, e);

    /// <summary>
    /// Trimmed and compared ignoring case, so " FREE " turns the override on. An unset variable
    /// gives null, which never matches.
    /// </summary>
    private static bool ReadForceFreeOverride(IEnvironmentVariableReader environment)
        => string.Equals(environment.Get(EntitlementOverrideEnvironmentVariable)?.Trim(),
                         FreeOverrideValue, StringComparison.OrdinalIgnoreCase);
}
