using Obvoto.Prompter.Datatypes;

namespace Obvoto.Prompter.Services.ScriptManagement.LegacyScripts;

/// <summary>
/// Onboarding service that discovers scripts authored by the legacy
/// Obvoto Prompter and offers them for import into the current library.
/// </summary>
internal interface ILegacyScriptsService
{
    /// <summary>
    /// Returns metadata for every legacy script, without importing anything.
    /// </summary>
    Task<IReadOnlyList<LegacyScript>> EnumerateScriptsAsync();

    /// <summary>
    /// Imports one previously-enumerated legacy script into the library.
    /// </summary>
    Task<IScriptEntry> ImportScriptAsync(LegacyScript script);

    /// <summary>
    /// Imports the legacy scripts and reports the outcome.
    /// </summary>
    Task<ImportResult> ImportAllAsync();
}
