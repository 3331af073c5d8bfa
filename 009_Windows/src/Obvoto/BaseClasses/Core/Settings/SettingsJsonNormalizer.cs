/*
 * Rebuilds a parsed JSON object as a mutable JsonObject tree and detects repeated property names.
 * NormalizeElement and NormalizeValue recurse into each other over nested objects and arrays. When
 * a name repeats and both values are objects, MergeObjects combines them recursively; any other
 * repeat keeps only the later value. HasDuplicateProperties works directly on the JsonElement and
 * builds no nodes.
 */
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Obvoto.BaseClasses.Core.Settings;

internal static class SettingsJsonNormalizer
{
    /// <summary>
    /// The source must be a JSON object, since EnumerateObject throws for any other kind. For
    /// example, {"a":{"x":1},"a":{"y":2}} becomes {"a":{"x":1,"y":2}}, while {"a":1,"a":2} becomes
    /// {"a":2}.
    /// </summary>
    public static JsonObject NormalizeElement(JsonElement source, JsonNodeOptions jsonNodeOptions)
    {
        JsonObject normalized = new(jsonNodeOptions);

        foreach (JsonProperty property in source.EnumerateObject())
        {
            JsonNode? value = NormalizeValue(property.Value, jsonNodeOptions);
            if (value is JsonObject objectValue &&
                normalized.TryGetPropertyValue(property.Name, out JsonNode? existing) &&
                existing is JsonObject existingObject)
            {
                MergeObjects(existingObject, objectValue);
                continue;
            }

            normalized[property.Name] = value;
        }

        return normalized;
    }

    /// <summary>
    /// Names are compared case-insensitively, so "Key" and "key" count as a duplicate. Each object
    /// gets its own name set, so the same name in two sibling or nested objects is not reported.
    /// </summary>
    public static bool HasDuplicateProperties(JsonElement source)
    {
        switch (source.ValueKind)
        {
            case JsonValueKind.Object:
                HashSet<string> propertyNames = new(StringComparer.OrdinalIgnoreCase);
                foreach (JsonProperty property in source.EnumerateObject())
                {
                    if (!propertyNames.Add(property.Name))
                    {
                        return true;
                    }

                    if (HasDuplicateProperties(property.Value))
                    {
                        return true;
                    }
                }

                break;

            case JsonValueKind.Array:
                foreach (JsonElement item in source.EnumerateArray())
                {
                    if (HasDuplicateProperties(item))
                    {
                        return true;
                    }
                }

                break;

            default:
                break;
        }

        return false;
    }

    private static JsonNode? NormalizeValue(JsonElement element, JsonNodeOptions jsonNodeOptions)
    {
        switch (element.ValueKind)
        {
            case JsonValueKind.Object:
                return NormalizeElement(element, jsonNodeOptions);

            case JsonValueKind.Array:
                JsonArray array = new();
                foreach (JsonElement item in element.EnumerateArray())
                {
                    array.Add(NormalizeValue(item, jsonNodeOptions));
                }

                return array;

            case JsonValueKind.Null:
                return null;

            default:
                // Cloning lets the value stay valid after the source JsonDocument is disposed.
                return JsonValue.Create(element.Clone());
        }
    }

    private static void MergeObjects(JsonObject target, JsonObject source)
    {
        foreach (KeyValuePair<string, JsonNode?> property in source)
        {
            if (property.Value is JsonObject sourceObject &&
                target.TryGetPropertyValue(property.Key, out JsonNode? targetValue) &&
                targetValue is JsonObject targetObject)
            {
                MergeObjects(targetObject, sourceObject);
                continue;
            }

            // The value is deep-cloned because a JsonNode that already belongs to the source
            // object cannot be given a second parent.
            target[property.Key] = property.Value?.DeepClone();
        }
    }
}
