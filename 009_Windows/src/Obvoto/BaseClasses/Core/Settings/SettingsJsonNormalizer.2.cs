/*
 * Turns a parsed settings JSON object into a mutable JsonObject tree, resolving repeated property
 * names instead of failing on them. NormalizeElement walks the properties, NormalizeValue converts
 * each value recursively, and MergeObjects combines a repeated key whose old and new values are
 * both objects; any other repeat is overwritten by the later value. HasDuplicateProperties
 * separately reports, case-insensitively and at any depth, whether such repeats exist.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Obvoto.BaseClasses.Core.Settings;

internal static class SettingsJsonNormalizer
{
    public static JsonObject NormalizeElement(JsonElement source, JsonNodeOptions jsonNodeOptions)
    {
        var target = new JsonObject(jsonNodeOptions);

        foreach (var property in source.EnumerateObject())
        {
            var normalizedValue = NormalizeValue(property.Value, jsonNodeOptions);

            // When a key repeats and both values are objects, they are merged, so
            // {"a":{"x":1},"a":{"y":2}} yields {"a":{"x":1,"y":2}}, while {"a":1,"a":2} yields
            // {"a":2}.
            if (normalizedValue is JsonObject sourceObject &&
                target.TryGetPropertyValue(property.Name, out var existingValue) &&
                existingValue is JsonObject existingObject)
            {
                MergeObjects(existingObject, sourceObject);
                continue;
            }

            target[property.Name] = normalizedValue;
        }

        return target;
    }

    public static bool HasDuplicateProperties(JsonElement source)
    {
        switch (source.ValueKind)
        {
            case JsonValueKind.Object:
                // Case-insensitive comparison means "Theme" and "theme" in one object count as a
                // duplicate.
                var propertyNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

                foreach (var property in source.EnumerateObject())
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

                return false;

            case JsonValueKind.Array:
                foreach (var element in source.EnumerateArray())
                {
                    if (HasDuplicateProperties(element))
                    {
                        return true;
                    }
                }

                return false;

            default:
                return false;
        }
    }

    private static JsonNode? NormalizeValue(JsonElement element, JsonNodeOptions jsonNodeOptions)
    {
        switch (element.ValueKind)
        {
            case JsonValueKind.Object:
                return NormalizeElement(element, jsonNodeOptions);

            case JsonValueKind.Array:
                var target = new JsonArray();

                foreach (var item in element.EnumerateArray())
                {
                    target.Add(NormalizeValue(item, jsonNodeOptions));
                }

                return target;

            // A JSON null becomes a null node, which the caller stores as a key holding null
            // rather than dropping the key.
            case JsonValueKind.Null:
                return null;

            default:
                // Clone detaches the element from its JsonDocument, so the value stays valid after
                // that document is disposed.
                return JsonValue.Create(element.Clone());
        }
    }

    private static void MergeObjects(JsonObject target, JsonObject source)
    {
        foreach (var sourceProperty in source)
        {
            if (sourceProperty.Value is JsonObject sourceObject &&
                target.TryGetPropertyValue(sourceProperty.Key, out var existingValue) &&
                existingValue is JsonObject existingObject)
            {
                MergeObjects(existingObject, sourceObject);
                continue;
            }

            // DeepClone is needed because a JsonNode can have only one parent, and this child is
            // still attached to source.
            target[sourceProperty.Key] = sourceProperty.Value?.DeepClone();
        }
    }
}
