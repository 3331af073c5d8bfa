namespace Obvoto.Prompter.Services.ScriptManagement.LegacyScripts;

/// <summary>
/// A script as the legacy prompter stored it: one JSON file per script, with its id, the name
/// the user gave it and its text.
/// </summary>
internal sealed record LegacyScript(string Guid, string FriendlyName, string Content);
