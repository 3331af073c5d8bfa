using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// Defines a numeric range with minimum, optional maximum, and step values.
/// </summary>
public record PrompterNumericRange(
    [property: JsonPropertyName("min")] int Min,
    [property: JsonPropertyName("max")] int? Max,
    [property: JsonPropertyName("step")] int Step);
