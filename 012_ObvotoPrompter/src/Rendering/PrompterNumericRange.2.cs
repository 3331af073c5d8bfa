/*
 * An integer range with a step, serialized as min, max and step; Max is nullable, so the upper
 * bound may be absent.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

public record PrompterNumericRange(
    [property: JsonPropertyName("min")] int Min,
    [property: JsonPropertyName("max")] int? Max,
    [property: JsonPropertyName("step")] int Step);
