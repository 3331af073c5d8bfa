using System.Text.Json.Serialization.Metadata;

namespace Obvoto.BaseClasses.Core.Settings;

/// <summary>
/// A setting kept once per scope (for example per device): <see cref="WithScope"/> gives the
/// <see cref="Setting{T}"/> of one scope, stored under the category "<c>Category.scope</c>" with the same name.
/// </summary>
public sealed record ScopedSetting<T>
{
    /// <param name="category">The group the values are stored under, before the scope is added.</param>
    /// <param name="name">The key of the value within its category.</param>
    /// <param name="defaultValue">The value read while none is stored for a scope.</param>
    /// <param name="typeInfo">Serialization metadata for <typeparamref name="T"/>.</param>
    public ScopedSetting(string category, string name, T defaultValue, JsonTypeInfo<T>? typeInfo = null)
    {
        Category = category;
        Name = name;
        DefaultValue = defaultValue;
        TypeInfo = typeInfo;
    }

    public string Category { get; init; }

    public string Name { get; init; }

    public T DefaultValue { get; init; }

    public JsonTypeInfo<T>? TypeInfo { get; init; }

    /// <summary>Returns this setting for <paramref name="scope"/>.</summary>
    public Setting<T> WithScope(string scope) => new($"{Category}.{scope}", Name, DefaultValue, TypeInfo);
}
