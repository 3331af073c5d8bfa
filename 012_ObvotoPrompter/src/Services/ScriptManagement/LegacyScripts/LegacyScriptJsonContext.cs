using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Services.ScriptManagement.LegacyScripts;

/// <summary>
/// Source-generator–based JSON serialization context for <see cref="LegacyScript"/>.
/// Enables compile-time metadata with zero reflection at runtime and emits indented JSON.
/// </summary>
[JsonSourceGenerationOptions(WriteIndented = true)]
[JsonSerializable(typeof(LegacyScript))]
internal partial class LegacyScriptJsonContext : JsonSerializerContext
{
} // class
