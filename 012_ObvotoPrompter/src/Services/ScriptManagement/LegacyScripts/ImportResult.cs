namespace Obvoto.Prompter.Services.ScriptManagement.LegacyScripts;

using Obvoto.Prompter.Datatypes;

/// <summary>
/// Represents the outcome of importing legacy scripts.
/// </summary>
public sealed record ImportResult(
    IReadOnlyList<IScriptEntry> ImportedEntries,
    int FailedCount,
    int TotalRequested);
