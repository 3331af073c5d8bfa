using System.Text.Json.Serialization.Metadata;

namespace Obvoto.BaseClasses.Core.Settings;

/// <summary>
/// Names one persisted value: its <see cref="Category"/> and <see cref="Name"/> locate it in the
/// settings file, and <see cref="DefaultValue"/> is what reading it gives while nothing is stored.
/// </summary>
public record Setting<T>
{
    /// <param name="category">The group the value is stored under.</param>
    /// <param name="name">The key of the value within its category.</param>
    /// <param name="defaultValue">The value read while none is stored.</param>
    /// <param name="typeInfo">Serialization metadata for <typeparamref name="T"/>; without it the service's resolver is used.</param>
    public Setting(string category, string name, T defaultValue, JsonTypeInfo<T>? typeInfo = null)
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

    /// <summary>
    /// Whether this setting is the one a <see cref="ISettingsService.Changed"/> event names; category and name
    /// compare without regard to case.
    /// </summary>
    public bool Equals((string Category, string Id) key)
        => string.Equals(Category, key.Category, StringComparison.OrdinalIgnoreCase)
           && string.Equals(Name, key.Id, StringComparison.OrdinalIgnoreCase);
}
