namespace Obvoto.SentryNative;

/// <summary>What <see cref="SentryNativeRuntime.InitializeForDotNet"/> starts native crash reporting with.</summary>
/// <param name="Dsn">Where reports are sent.</param>
/// <param name="CacheDirectory">Where reports wait to be sent (the native database).</param>
/// <param name="CurrentExePath">The executable; the WER handler module is looked up beside it.</param>
/// <param name="AppVersion">The release the reports name; empty for none.</param>
/// <param name="UniqueMachineId">The id of this computer the reports carry.</param>
/// <param name="IsDebug">Whether the native SDK logs for debugging.</param>
public sealed record SentryNativeConfiguration(
    string Dsn,
    string CacheDirectory,
    string CurrentExePath,
    string? AppVersion,
    string? UniqueMachineId,
    bool IsDebug);
