/*
 * Serializes and deserializes values using only the type metadata registered in
 * PrompterRenderingJsonContext. Every public method resolves that metadata through GetTypeInfo.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;

namespace Obvoto.Prompter.Rendering;

public static class PrompterRenderingJson
{
    /// <summary>
    /// A type that is not in the context makes the cast yield null, which throws
    /// NotSupportedException here.
    /// </summary>
    public static JsonTypeInfo<T> GetTypeInfo<T>() =>
        PrompterRenderingJsonContext.Default.GetTypeInfo(typeof(T)) as JsonTypeInfo<T>
        ?? throw new NotSupportedException($"{typeof(T)} is not registered in {nameof(PrompterRenderingJsonContext)}.");

    public static string Serialize<T>(T value) =>
        JsonSerializer.Serialize(value, GetTypeInfo<T>());

    public static T? Deserialize<T>(string json) =>
        JsonSerializer.Deserialize(json, GetTypeInfo<T>());

    public static T? Deserialize<T>(JsonElement json) =>
        JsonSerializer.Deserialize(json, GetTypeInfo<T>());
}
