/*
 * Holds five display strings under fixed camelCase JSON names for System.Text.Json; each defaults
 * to empty and is settable only at initialization.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering
{
    public record PrompterScriptStrings
    {
        /// <summary>
        /// The attributes, not the C# names, set the JSON keys, so renaming a property leaves its
        /// key unchanged.
        /// </summary>
        [JsonPropertyName("outlineAriaLabel")]
        public string OutlineAriaLabel { get; init; } = "";

        [JsonPropertyName("outlineStartFormat")]
        public string OutlineStartFormat { get; init; } = "";

        [JsonPropertyName("outlineStartFallback")]
        public string OutlineStartFallback { get; init; } = "";

        [JsonPropertyName("countdownPrimaryText")]
        public string CountdownPrimaryText { get; init; } = "";

        [JsonPropertyName("countdownSecondaryText")]
        public string CountdownSecondaryText { get; init; } = "";
    }
}
